using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Tests
{
    /// <summary>
    /// Starts the RFID reader stand-in (stubs/rfid-reader/rfid_reader.py) on a pseudo-terminal and
    /// stops it on Dispose. Port is the path to open as the reader's port (a symlink whose name
    /// contains "COM", as the drivers require). Tags in the field are changed with Field/Epc.
    /// Opening the port from Mono needs the ioctl shim: run the tests through
    /// stubs/rfid-reader/with-shim.
    /// </summary>
    public sealed class ReaderStandIn : IDisposable
    {
        public string Port { get; private set; }
        private readonly Process _process;
        private readonly string _dir;

        /// <summary>A stand-in on a fresh temporary COM7 with these ISO 15693 UIDs in the field.</summary>
        public ReaderStandIn(params string[] uids) : this(null, uids, false) { }

        /// <summary>A stand-in whose port symlink is linkPath (e.g. "COM7" in the working folder,
        /// for a program configured with PORT=7).</summary>
        public static ReaderStandIn At(string linkPath, params string[] uids)
        {
            return new ReaderStandIn(linkPath, uids, false);
        }

        private ReaderStandIn(string linkPath, string[] uids, bool unused)
        {
            if (!File.ReadAllText("/proc/self/maps").Contains("ptyshim.so"))
                throw new InvalidOperationException("Mono's SerialPort cannot open a pty without the shim: run the tests through stubs/rfid-reader/with-shim");
            if (linkPath == null)
            {
                _dir = Path.Combine(Path.GetTempPath(), "rfid-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(_dir);
                linkPath = Path.Combine(_dir, "COM7");
            }
            string args = string.Format("\"{0}\" \"{1}\"", Script(), linkPath);
            foreach (string uid in uids) args += " --tag " + uid;
            _process = Process.Start(new ProcessStartInfo("python3", args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            string ready = ReadLine();
            if (ready == null || !ready.StartsWith("READY "))
                throw new InvalidOperationException("reader stand-in did not start: " + ready);
            Port = ready.Substring(6);
        }

        /// <summary>Puts these ISO 15693 tags (UIDs as the drivers print them) in the field.</summary>
        public void Field(params string[] uids) { Command("field " + string.Join(" ", uids)); }

        /// <summary>Puts these UHF tags (EPC text) in the field, for SerialRruReader.</summary>
        public void Epc(params string[] epcs) { Command("epc " + string.Join(" ", epcs)); }

        /// <summary>Makes the reader stop (true) or resume answering.</summary>
        public void Silent(bool on) { Command(on ? "silent 1" : "silent 0"); }

        private void Command(string line)
        {
            _process.StandardInput.WriteLine(line);
            _process.StandardInput.Flush();
            if (ReadLine() != "OK") throw new InvalidOperationException("reader stand-in: " + line);
        }

        private string ReadLine()
        {
            Task<string> t = _process.StandardOutput.ReadLineAsync();
            return t.Wait(10000) ? t.Result : null;
        }

        private static string Script()
        {
            foreach (string start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory })
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "stubs", "rfid-reader", "rfid_reader.py");
                    if (File.Exists(p)) return p;
                }
            throw new FileNotFoundException("stubs/rfid-reader/rfid_reader.py");
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited) _process.Kill();
                _process.WaitForExit(5000);
            }
            catch (InvalidOperationException) { }
            try { File.Delete(Port); } catch (IOException) { }
            if (_dir != null) try { Directory.Delete(_dir, true); } catch (IOException) { }
        }
    }
}
