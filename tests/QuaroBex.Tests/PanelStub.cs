using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace QuaroBex.Tests
{
    /// <summary>
    /// A stand-in panel (stubs/panel.py, a pymodbus server) on address:502, for tests.
    ///   using (var panel = new PanelStub("127.0.0.11"))   // starts it and waits until it listens
    ///   {
    ///       panel.Set("ir 0 215", "di 576 1");            // live values: "ir|di|hr|co address value"
    ///       ... run the program ...
    ///       int v = panel.Holds("hr", 1009);              // what the panel holds (set or written)
    ///       panel.Writes                                  // every write it printed, "hr 0 25", in order (call Quiet() first)
    ///       panel.Stop();                                 // stops it (Start() starts it again); Dispose stops it too
    ///   }
    /// </summary>
    public sealed class PanelStub : IDisposable
    {
        public readonly string Address;
        public readonly List<string> Writes = new List<string>();
        readonly string values_file = Path.Combine(Path.GetTempPath(), "panel_" + Guid.NewGuid().ToString("N") + ".txt");
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        Process process;
        int loads, syncs;

        public PanelStub(string address)
        {
            Address = address;
            File.WriteAllText(values_file, "");
            Start();
        }

        /// <summary>The checkout's stubs/ folder, found upwards from the test build.</summary>
        public static string Stubs()
        {
            string dir = Path.GetDirectoryName(typeof(PanelStub).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "stubs", "panel.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, "stubs");
        }

        public void Start()
        {
            var info = new ProcessStartInfo("/usr/bin/python3", "-u " + Path.Combine(Stubs(), "panel.py") + " " + Address + " " + values_file)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                lock (Writes)
                {
                    if (e.Data.StartsWith("loaded")) loads++;
                    else if (!e.Data.StartsWith("panel on")) Writes.Add(e.Data);
                }
            };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Waits for a Modbus answer, so the program finds the panel at its first read.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var c = new MySample.Modbus_Client(Address, 502, 1)) { c.Read_Bits(2, 0, 1); return; }
                }
                catch (Exception) { Thread.Sleep(100); }
            }
            throw new Exception("panel stub did not start on " + Address);
        }

        /// <summary>Sets live values ("ir 0 215") and waits until the panel has loaded them.</summary>
        public void Set(params string[] lines)
        {
            foreach (string line in lines)
            {
                string[] w = line.Split(' ');
                values[w[0] + " " + w[1]] = line;
            }
            int before;
            lock (Writes) before = loads;
            // The count line makes each file differ from the last, so the panel always reloads it.
            File.WriteAllLines(values_file, values.Values.Concat(new[] { "# " + ++syncs }));
            for (int i = 0; i < 100; i++)
            {
                lock (Writes) if (loads > before) return;
                Thread.Sleep(50);
            }
            throw new Exception("panel stub on " + Address + " did not load its values");
        }

        /// <summary>The value the panel holds at table ("hr", "co", ...) and address: its last write, else the value set, else 0.</summary>
        public int Holds(string table, int address)
        {
            Quiet();
            string key = table + " " + address;
            string found = values.ContainsKey(key) ? values[key] : key + " 0";
            lock (Writes)
                foreach (string line in Writes)
                    if (line.StartsWith(key + " ")) found = line;
            return int.Parse(found.Split(' ')[2]);
        }

        /// <summary>Waits until every write the panel has answered so far is in Writes (its output is in order).</summary>
        public void Quiet()
        {
            if (process != null) Set();
        }

        public void Stop()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            process = null;
        }

        public void Dispose()
        {
            Stop();
            File.Delete(values_file);
        }
    }
}
