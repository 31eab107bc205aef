using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>Port's replace and delete modes, through its own Main.</summary>
    public class PortTests
    {
        /// <summary>
        /// Port's Main is static and non-public, so it is reached by reflection and run in this
        /// process.
        /// </summary>
        static void RunPort(params string[] args)
        {
            var main = Assembly.Load("Port").GetType("Port.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void ReplaceModeMovesFirstFileOverSecond()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
            File.WriteAllText(a, "new");
            File.WriteAllText(b, "old");
            RunPort(a, b);
            Assert.False(File.Exists(a));
            Assert.Equal("new", File.ReadAllText(b));
        }

        [Fact]
        public void ReplaceModeKeepsTargetWhileSourceIsMissing()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
            File.WriteAllText(b, "old");
            // Port.exe as the installer starts it; stopped after its first tries.
            using (var port = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\"", Assembly.Load("Port").Location, a, b)) { UseShellExecute = false }))
            {
                Thread.Sleep(2500);
                port.Kill();
            }
            Assert.Equal("old", File.ReadAllText(b));
        }

        [Fact]
        public void DeleteModeRemovesServerFilesInCurrentFolder()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string[] names = { "Newtonsoft.Json.dll", "protobuf-net.dll", "srvGARRENIX.exe", "System.Data.SQLite.dll", "keep.txt" };
            foreach (var n in names) File.WriteAllText(Path.Combine(dir, n), n);
            var before = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                // /d works on the current folder, so it is switched there and restored in finally.
                RunPort("/d");
            }
            finally { Environment.CurrentDirectory = before; }
            // GetFiles returns full paths, so only keep.txt may remain of the five files.
            Assert.Equal(new[] { Path.Combine(dir, "keep.txt") }, Directory.GetFiles(dir));
        }
    }
}
