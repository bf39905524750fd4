using System;
using System.IO;

namespace grapher.Tests
{
    /// <summary>
    /// A new temporary folder made the working directory until disposed, since the code reads
    /// dependencies/... and writes output/ relative to it.
    /// </summary>
    sealed class TestFolder : IDisposable
    {
        public static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        readonly string previous = Directory.GetCurrentDirectory();
        public string Dir { get; } = Path.Combine(Path.GetTempPath(), "grapher-" + Guid.NewGuid().ToString("N")) + "/";

        public TestFolder()
        {
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
        }

        public string Write(string relativePath, string text)
        {
            string path = Dir + relativePath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(Dir, true);
        }
    }
}
