/// <summary>
/// A stand-in for the program's string table, which is not in the repository. Each hidden string
/// is looked up by an int key; here pk, Get and GetString all return the neutral token "s" plus
/// the key's digits without the sign, so pk(-1027713963) gives "s1027713963". The named strings
/// below are not hidden: they are the page frame, dialog filters and messages of ExportForm.
/// </summary>
public static class ResourceStrings
{
    public static string pk(int key)
    {
        return "s" + System.Math.Abs((long)key).ToString();
    }

    public static string Get(int key)
    {
        return pk(key);
    }

    public static string GetString(int key)
    {
        return pk(key);
    }

    // The saved page is STR_112 + button HTML + STR_043. STR_095 marks where the preload script
    // goes: it is replaced by STR_096 + script, or removed when no script is used.
    public const string STR_112 = "<!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">\r\n<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n<title></title>\r\n<!--SCRIPT-->\r\n</head>\r\n<body>\r\n";
    public const string STR_043 = "\r\n</body>\r\n</html>\r\n";
    public const string STR_095 = "<!--SCRIPT-->";
    public const string STR_096 = "<meta http-equiv=\"Content-Script-Type\" content=\"text/javascript\">\r\n";

    public const string STR_134 = "The button image file was not found.";
    public const string STR_135 = "The mouse over image file was not found.";
    public const string STR_136 = "The mouse down image file was not found.";

    public const string OFD_FILTER_HTML = "HTML files (*.html;*.htm)|*.html;*.htm|All files (*.*)|*.*";
    public const string OFD_DEFAULTEXT_HTML = "html";
    public const string OFD_FILTER = "Image files (*.gif;*.png;*.jpg;*.jpeg;*.bmp)|*.gif;*.png;*.jpg;*.jpeg;*.bmp|All files (*.*)|*.*";
    public const string OFD_DEFAULTEXT_IMG = "gif";
}
