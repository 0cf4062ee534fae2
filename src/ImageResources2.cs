/// <summary>
/// Gives lazy, static access to the assembly's resources and reads one binary entry from them.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
internal sealed class ImageResources2{
private static global::System.Resources.ResourceManager resourceMan;
private static global::System.Globalization.CultureInfo resourceCulture;
internal ImageResources2() {}
/// <summary>
/// Creates the ResourceManager on the first call and reuses it afterwards, so later calls return
/// the same instance.
/// </summary>
internal static global::System.Resources.ResourceManager GetResourceManager(){if((object.ReferenceEquals(resourceMan, null))){global::System.Resources.ResourceManager temp=new global::System.Resources.ResourceManager("button_shop.Properties.Resources", typeof(ImageResources2).Assembly);resourceMan=temp;}
return resourceMan;}
internal static global::System.Globalization.CultureInfo GetResourceCulture(){return resourceCulture;}
internal static void SetResourceCulture(global::System.Globalization.CultureInfo value){resourceCulture=value;}
/// <summary>
/// Looks up TCL_TEXT with the stored culture, which when left null makes ResourceManager use the
/// current UI culture; the cast throws if the entry isn't a byte array.
/// </summary>
internal static byte[] GetBinaryResource(){object obj=GetResourceManager().GetObject("TCL_TEXT", resourceCulture); return ((byte[])(obj));}}
