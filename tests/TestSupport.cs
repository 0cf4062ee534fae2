using System;
using System.IO;
using Xunit;

// Windows Forms under Mono wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestSupport
{
    /// <summary>A new empty folder under the temp folder, ending with a backslash as the program's paths do.</summary>
    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "bd-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir + "\\";
    }

    /// <summary>The program's document on a fresh application and data folder, as the start creates it.</summary>
    public static DocumentModel NewModel()
    {
        string dir = NewFolder();
        return new DocumentModel(dir + "app\\", dir + "data\\");
    }
}
