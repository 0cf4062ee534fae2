using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Collections;

/// <summary>
/// Clase que permite manejar archivos XML
/// </summary>
public sealed class XmlSettingsStore
{
    // Nombre del fichero y XML inicial
    private string _fileName = string.Empty;
    private string _documentXML = string.Empty;
    // Texto a agregar
    private string _newText = string.Empty;
    // Instancia de documento XML
    private XmlDocument _XmlDoc = new XmlDocument();


    public XmlSettingsStore(string fileName)
    {
        _fileName = fileName;
        _documentXML = string.Empty;
        _newText = string.Empty;
    }

    public XmlSettingsStore(string fileName, string xml)
    {
        _fileName = fileName;
        _documentXML = xml;
        _newText = string.Empty;
    }
    /// <summary>
    /// Configuración como esta en el fichero
    /// </summary>
    public string GetBodyXml()
    {
        // Returns empty unless the document has at least two top-level nodes. The body is the
        // second node's inner XML, with &lt;, &gt; and then &amp; turned back into characters, so
        // each is decoded once.
        if (this._XmlDoc != null && this._XmlDoc.ChildNodes != null && this._XmlDoc.ChildNodes.Count >= 2)
        {
            return _XmlDoc.ChildNodes[1].InnerXml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }
        return string.Empty;

    }
    /// <summary>
    /// XML obtenido despues de inicializar
    /// </summary>
    public string GetOuterXml()
    {
        if (this._XmlDoc != null)
        {
            return this._XmlDoc.OuterXml;
        }
        return string.Empty;
    }
    /// <summary>
    /// Retorna el valor de un elemento XML
    /// </summary>
    /// <param name="Element">nombre del elemento</param>
    /// <param name="def">valor por defecto</param>
    public object ReadValue(string Element, object def)
    {
        // Every path that finds no usable value returns def, so the result always has def's
        // runtime type. def must not be null, because its type selects the branch.
        object result = def;

        XmlNode root = this._XmlDoc.DocumentElement;
        if (root != null)
        {
            // A root with no children gives def without any lookup.
            if (root.FirstChild != null && root.ChildNodes.Count > 0)
            {
                XmlNode elementData;
                if (def.GetType() == typeof(int))
                {
                    // Names are lower-cased and looked up under cat/, so stored tags must be lower
                    // case to be found.
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        try
                        {
                            result = int.Parse(elementData.InnerText.Trim());
                        }
                        catch (Exception ex)
                        {
                            result = def;
                        }
                    }
                    else
                    {
                        result = def;
                    }
                }
                // This is a separate if, not an else-if. An int default also passes the bool test
                // into the chain below, but nothing there matches, so the int result stands.
                if (def.GetType() == typeof(string))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        result = elementData.InnerText;
                    }
                    else
                    {
                        result = def;
                    }
                }
                if (def.GetType() == typeof(bool))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        try
                        {
                            result = bool.Parse(elementData.InnerText.Trim());
                        }
                        catch (Exception ex)
                        {
                            result = def;
                        }
                    }
                    else
                    {
                        result = def;
                    }
                }
                else if (def.GetType() == typeof(System.Drawing.Color))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        try
                        {
                            // Malformed text and a component outside 0–255 both throw, and def
                            // is used.
                            result = ParseColor(elementData.InnerText);
                        }
                        catch (Exception ex)
                        {
                            result = def;
                        }
                    }
                    else
                    {
                        result = def;
                    }
                }
                else if (def.GetType() == typeof(System.Drawing.Font))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        try
                        {
                            // Malformed text throws in ParseFont, and def is used.
                            result = ParseFont(elementData.InnerText);
                        }
                        catch (Exception ex)
                        {
                            result = def;
                        }
                    }
                    else
                    {
                        result = def;
                    }
                }
                else if (def.GetType() == typeof(ArrayList))
                {
                    // A new list is built so def is never modified. def itself is returned only
                    // when the element is missing.
                    result = new ArrayList();
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        // WriteValue wraps the items in one els element.
                        foreach (XmlNode item in elementData.SelectNodes("els/*"))
                        {
                            ((ArrayList)result).Add(item.InnerText);
                        }
                    }
                    else
                    {
                        result = def;
                    }
                }
                else if (def.GetType() == typeof(bool[]) )
                {
                    // The length comes from def, not from the file. Extra stored items are
                    // ignored.
                    int cnt = ((bool[])def).GetUpperBound(0) + 1;
                    result = new bool[cnt];
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        try
                        {
                            // A failure at item i keeps the items already parsed and leaves the
                            // rest false. def is not used as a fallback here.
                            XmlNodeList items = elementData.SelectNodes("els/*");
                            for (int i = 0; i < cnt; i++)
                            {
                                ((bool[])result)[i] = bool.Parse(items[i].InnerText.Trim());
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else
                    {
                        result = def;
                    }
                }
            }
            else
            {
                result = def;
            }
        }
        return result;
    }
    /// <summary>
    /// Asigna el valor de un elemento XML
    /// </summary>
    /// <param name="Element">Nombre del elemento</param>
    /// <param name="value">Valor del elemento</param>
    public void WriteValue(string Element, object value, string itemTag)
    {
        // Only elements that already exist are rewritten. A missing element, an empty document or
        // an unlisted value type is silently ignored. value must not be null.
        XmlNode root = this._XmlDoc.DocumentElement;
        if (root != null)
        {
            if (root.FirstChild != null && root.ChildNodes.Count > 0)
            {
                XmlNode elementData;
                if (value.GetType() == typeof(int))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        elementData.InnerText = ((int)value).ToString();
                    }
                }
                if (value.GetType() == typeof(string))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        elementData.InnerText = (string)value;
                    }
                }
                if (value.GetType() == typeof(bool))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        // bool.ToString gives "True" or "False", which bool.Parse in ReadValue
                        // reads back.
                        elementData.InnerText = ((bool)value).ToString();
                    }
                }
                else if (value.GetType() == typeof(System.Drawing.Color))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        elementData.InnerText = FormatColor((System.Drawing.Color)value);
                    }
                }
                else if (value.GetType() == typeof(System.Drawing.Font))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        elementData.InnerText = FormatFont((System.Drawing.Font)value);
                    }
                }
                else if (value.GetType() == typeof(ArrayList))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        // Item text is escaped before it goes into InnerXml, so ReadValue's
                        // InnerText gives it back as written.
                        string str = string.Empty;
                        // An empty list writes an empty string, which removes all children of the
                        // element.
                        if (((ArrayList)value).Count > 0)
                            str += "<els>";
                        // foreach casts each entry to string, so a non-string item throws
                        // InvalidCastException.
                        foreach (string item in ((ArrayList)value))
                        {
                            str += "<" + itemTag.ToLower() + ">" + System.Security.SecurityElement.Escape(item) + "</" + itemTag.ToLower() + ">";
                        }
                        if (((ArrayList)value).Count > 0)
                            str += "</els>";

                        elementData.InnerXml = str;
                    }
                }
                else if (value.GetType() == typeof(bool[]))
                {
                    elementData = root.SelectSingleNode("cat/" + Element.ToLower());
                    if (elementData != null)
                    {
                        int cnt = ((bool[])value).GetUpperBound(0) + 1;
                        string str = string.Empty;
                        if (cnt > 0)
                            str += "<els>";
                        foreach (bool item in (bool[])value)
                        {
                            str += "<" + itemTag.ToLower() + ">" + item.ToString() + "</" + itemTag.ToLower() + ">";
                        }
                        if (cnt > 0)
                            str += "</els>";

                        elementData.InnerXml = str;
                    }

                }

            }
        }
    }
    /// <summary>
    /// Carga el xml de los parametros del codigo
    /// </summary>
    public void LoadFromPendingXml()
    {
        // Parse errors are swallowed here; TryLoad parses the same text and reports them.
        try
        {
            _XmlDoc.LoadXml(this._newText);
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Inicializa la sección
    /// </summary>
    public void BeginSection(string root)
    {
        // This discards any pending text, so it must be the first call when building a document.
        // The declaration is the first top-level node and the root the second, the one GetBodyXml
        // reads; ReadValue and WriteValue look up elements under the root's cat node.
        this._newText = string.Empty;
        this._newText += "<?xml version=\"1.0\" encoding=\"utf-8\"?><" + root.ToLower() + "><cat>";
    }
    /// <summary>
    /// Agrega un elemento vacío a la sección
    /// </summary>
    public void AddElement(string name)
    {
        // Each name declared here is an element that WriteValue can fill and ReadValue can find.
        this._newText += "<" + name.ToLower() + "></" + name.ToLower() + ">";
    }
    /// <summary>
    /// Cierra la sección que abrió BeginSection
    /// </summary>
    public void EndSection(string root)
    {
        this._newText += "</cat></" + root.ToLower() + ">";
    }
    /// <summary>
    /// Carga los datos del XML
    /// </summary>
    public bool TryLoad()
    {
        bool blnResult = false;
        try
        {
            // With no resolver, external DTDs and entities are not fetched while loading.
            this._XmlDoc.XmlResolver = null;
            // Precedence: a non-empty XML string from the constructor, then the file, then, if the
            // file does not exist, the text built by BeginSection, AddElement and EndSection.
            if (_documentXML.Length > 0)
            {
                this._XmlDoc.LoadXml(this._documentXML);
            }
            else
            {
                if (!File.Exists(this._fileName))
                {
                    // A parse error of this text makes TryLoad return false.
                    this._XmlDoc.LoadXml(this._newText);

                }
                else
                {
                    this._XmlDoc.Load(this._fileName);
                }
            }
            blnResult = true;
        }
        catch (Exception ex)
        {
            blnResult = false;
        }
        return blnResult;
    }
    /// <summary>
    /// Guarda el contenido del XML
    /// </summary>
    public bool TrySave()
    {
        bool blnResult = false;
        try
        {
            // Always writes to the constructor's file name, even when the document came from an
            // XML string. Any error is reported only as false.
            this._XmlDoc.Save(this._fileName);
            blnResult = true;
        }
        catch (Exception ex)
        {
            blnResult = false;
        }
        return blnResult;

    }

    public static string FormatFont(Font font)
    {
        string strResult = string.Empty;
        try
        {
            // Size is truncated to whole points and style is written as its flag value. For
            // example, 9.75pt Bold Italic Arial gives "Arial,9,3". No decimal separator is
            // written, so float.Parse in ParseFont reads the size back under any culture.
            strResult = string.Format("{0},{1},{2}", font.Name, (int)font.Size, ((int)font.Style).ToString());
        }
        catch (Exception ex)
        {
        }
        return strResult;
    }
    public static string FormatColor(Color color)
    {
        string strResult = string.Empty;
        try
        {
            // Alpha comes first, the order ParseColor expects. For example, opaque red gives
            // "255,255,0,0".
            strResult = string.Format("{0},{1},{2},{3}", (int)color.A, (int)color.R, (int)color.G, (int)color.B);
        }
        catch (Exception ex)
        {
        }
        return strResult;
    }
    /// <summary>
    /// Retorna un font a partir de la cadena
    /// </summary>
    public static Font ParseFont(string value)
    {
        // Empty fields are dropped, so "Arial,,9,1" still yields three fields.
        string[] arrValue = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        string name = string.Empty;
        float size = 0;
        FontStyle style;
        // Any failure, including fewer than three fields, throws, so ReadValue uses its default.
        name = arrValue[0].Trim();
        size = float.Parse(arrValue[1].Trim());
        style = ((FontStyle)int.Parse(arrValue[2].Trim()));
        return new Font(name, size, style);
    }
    /// <summary>
    /// Retorna el color a partir de la variable del fichero
    /// </summary>
    public static Color ParseColor(string value)
    {
        string[] arrValue = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        // A missing or unparsable field throws, so callers fall back to their own default. For
        // example, "255,10" is not a colour.
        int a = int.Parse(arrValue[0].Trim());
        int r = int.Parse(arrValue[1].Trim());
        int g = int.Parse(arrValue[2].Trim());
        int b = int.Parse(arrValue[3].Trim());
        // FromArgb throws ArgumentException for a component outside 0–255, and that too reaches
        // the caller.
        return Color.FromArgb(a, r, g, b);
    }
}
