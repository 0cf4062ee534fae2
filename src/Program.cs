using System;
using System.Windows.Forms;

/// <summary>
/// The start: the document on the program's file (the settings keep its folder) and the user's
/// data folder, ending with a backslash as the settings add their file names to it; then the main
/// window with the page file given first, if any.
/// </summary>
public static class Program {
    [STAThread]
    public static void Main(string[] args) {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        DocumentModel document = new DocumentModel(Application.ExecutablePath, Application.UserAppDataPath + "\\");
        Application.Run(new ImageEditorForm(document, args.Length != 0 ? args[0] : string.Empty));
    }
}
