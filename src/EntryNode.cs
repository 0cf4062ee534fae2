/*
 * Holds five text fields, a separator flag and a list of child entries, and turns them into XML
 * and back through XmlSettingsStore. Write and Load both call DeclareLayout on a fresh store
 * before loading it, so both sides use the same element names. Write then stores each field under
 * its element and puts the children, serialized recursively by SerializeChildren, into sections.
 * Load resets the entry and reads back only the flat fields. Clone makes a deep copy so that a
 * copy's child tree can change without touching the original.
 */
#region Using
using System.Collections;
using System.Windows.Forms;
using System.IO;
#endregion //Using

#region EntryNode

/// <summary>
/// An entry with five text fields, a separator flag and a list of child EntryNode items, written to
/// and read from XML through XmlSettingsStore.
/// </summary>
public sealed class EntryNode
{
	#region Instance Variables (7)
	private bool isSeparator;
	/// <summary>
	/// Child entries. SerializeChildren casts every element to EntryNode, so any other type in the
	/// list throws InvalidCastException there.
	/// </summary>
	private ArrayList alChildren;
	private string strName = string.Empty;
	private string strDescription = string.Empty;
	private string strSource = string.Empty;
	private string strTarget = string.Empty;
	private string strComment = string.Empty;
	#endregion //Instance Variables


	#region Constructor (1)

	public EntryNode()
	{
		Reset();
	} //EntryNode

	#endregion //Constructor

	#region Methods (21)

	/// <summary>
	/// Sets every field through its setter to an empty string, false or a new empty list; the
	/// constructor calls it, so a new entry starts with a non-null child list.
	/// </summary>
	public void Reset()
	{
		this.SetName(string.Empty);
		this.SetDescription(string.Empty);
		this.SetSource(string.Empty);
		this.SetTarget(string.Empty);
		this.SetComment(string.Empty);
		this.SetIsSeparator(false);
		this.SetChildren(new System.Collections.ArrayList());
	} //Reset

	#region Production
	public string SerializeChildren(string pFileName)
	{
		string strResult = string.Empty;
		foreach (EntryNode child in this.GetChildren())
		{
			// Children are appended in list order, each wrapped in entry tags. With children A and
			// B the result is <entry>A-xml</entry><entry>B-xml</entry>, and an empty list gives
			// the empty string. Each child's Write calls this again for its own children, so
			// nesting follows the tree.
			strResult = strResult + "<entry>" + child.Write(pFileName) + "</entry>";
		}
		return strResult;
	} //SerializeChildren

	/// <summary>
	/// Registers the seven element names in one section; callers run it before the store loads.
	/// </summary>
	public void DeclareLayout(XmlSettingsStore store)
	{
		store.BeginSection("Button_Shop_Layout");
		store.AddElement("name");
		store.AddElement("descriptions");
		store.AddElement("version");
		store.AddElement("createdby");
		store.AddElement("emailaddress");
		store.AddElement("isdefaultlayout");
		store.AddElement("sections");
		store.EndSection("Button_Shop_Layout");
	} //DeclareLayout

	public string Write(string pFileName)
	{
		XmlSettingsStore store = new XmlSettingsStore(pFileName);
		this.DeclareLayout(store);
		store.LoadFromPendingXml();
		// The mapping is Source to version, Target to createdby, Comment to emailaddress and the
		// separator flag to isdefaultlayout; Load reads these same names.
		store.WriteValue("name", this.GetName(), string.Empty);
		store.WriteValue("descriptions", this.GetDescription(), string.Empty);
		store.WriteValue("version", this.GetSource(), string.Empty);
		store.WriteValue("createdby", this.GetTarget(), string.Empty);
		store.WriteValue("emailaddress", this.GetComment(), string.Empty);
		store.WriteValue("isdefaultlayout", this.IsSeparator(), string.Empty);
		// Every nested store gets the same file name as this one.
		store.WriteValue("sections", this.SerializeChildren(pFileName), string.Empty);
		return store.GetBodyXml();
	} //Write

	public bool LoadFile(string pFileName)
	{
		string strContent = string.Empty;
		// A missing or unreadable file throws from the StreamReader constructor rather than
		// returning false; the reader is closed before the text is parsed.
		using (StreamReader reader = new StreamReader(pFileName))
		{
			strContent = reader.ReadToEnd();
		}
		return this.Load(strContent, pFileName);
	} //LoadFile

	public bool Load(string pContent, string pFileName)
	{
		bool isLoaded = false;
		XmlSettingsStore store = new XmlSettingsStore(pFileName, pContent);
		// Reset also empties the child list, and only the flat fields are read back below; the
		// page's ReadNodes reads the entries under sections into the child list after this.
		this.Reset();
		this.DeclareLayout(store);
		isLoaded = store.TryLoad();
		this.SetName((string)store.ReadValue("name", string.Empty));
		this.SetDescription((string)store.ReadValue("descriptions", string.Empty));
		this.SetSource((string)store.ReadValue("version", string.Empty));
		this.SetTarget((string)store.ReadValue("createdby", string.Empty));
		this.SetComment((string)store.ReadValue("emailaddress", string.Empty));
		this.SetIsSeparator((bool)store.ReadValue("isdefaultlayout", false));
		store = null;
		// False when the content could not be parsed; the fields then hold their defaults.
		return isLoaded;
	} //Load

	public EntryNode Clone()
	{
		// MemberwiseClone copies the strings and the flag, but at first the copy shares this
		// entry's child list. Replacing that list with recursive clones keeps edits to the copy's
		// children from reaching the original. A null list stays null in the copy.
		EntryNode copy = (EntryNode)this.MemberwiseClone();
		if (this.GetChildren() != null)
		{
			copy.SetChildren(new ArrayList());
			foreach (EntryNode child in this.GetChildren())
			{
				copy.GetChildren().Add(child.Clone());
			}
		}
		return copy;
	} //Clone
	#endregion //Production

	#region Accessors

	public string GetName() 
	{
		return strName;
	} //GetName

	public void SetName(string pName) 
	{
		strName = pName;
	} //SetName

	public string GetDescription() 
	{
		return strDescription;
	} //GetDescription

	public void SetDescription(string pDescription) 
	{
		strDescription = pDescription;
	} //SetDescription

	public string GetSource() 
	{
		return strSource;
	} //GetSource

	public void SetSource(string pSource) 
	{
		strSource = pSource;
	} //SetSource

	public string GetTarget() 
	{
		return strTarget;
	} //GetTarget

	public void SetTarget(string pTarget) 
	{
		strTarget = pTarget;
	} //SetTarget

	public string GetComment() 
	{
		return strComment;
	} //GetComment

	public void SetComment(string pComment) 
	{
		strComment = pComment;
	} //SetComment

	public bool IsSeparator() 
	{
		return isSeparator;
	} //IsSeparator

	public void SetIsSeparator(bool pIsSeparator) 
	{
		isSeparator = pIsSeparator;
	} //SetIsSeparator

	public ArrayList GetChildren() 
	{
		return alChildren;
	} //GetChildren

	/// <summary>
	/// Keeps the given reference without copying it, so the caller and this entry share the list.
	/// </summary>
	public void SetChildren(ArrayList pChildren) 
	{
		alChildren = pChildren;
	} //SetChildren
	#endregion //Accessors

	#endregion //Methods
} //EntryNode

#endregion //EntryNode
