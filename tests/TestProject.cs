using System;
using System.IO;
using Xunit;

// The program keeps one shared database connection, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EditLorlarix.Tests
{
    /// <summary>
    /// A new empty project database in a folder of its own, opened the way the program opens one.
    /// </summary>
    static class TestProject
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "EditLorlarixTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Create(string name = "project")
        {
            string folder = NewFolder();
            Assert.True(clsDataConnect.CreateAccessFile(folder, name));
            string path = Path.Combine(folder, name + ".mdb");
            clsDataConnect.closeDataConnect();
            Assert.True(clsDataConnect.initDataBase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path, 0));
            ControlTableObject.createEmptyTable();
            return path;
        }
    }
}
