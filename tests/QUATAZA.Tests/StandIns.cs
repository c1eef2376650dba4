using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace QUATAZA.Tests
{
    /// <summary>
    /// Starts the device stand-ins (stubs/Units: units on cables, the dongle with units in range) for
    /// a test, as stubs/start.sh does, and talks to their control channel. One set runs at a time;
    /// Dispose stops it and removes its device links.
    /// Example: using (var units = new StandIns(new uint[] { 2370001 }, new uint[] { 2370002 })) { ... units.Get(2370001)["commits"] ... }
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        private static readonly SemaphoreSlim OneAtATime = new SemaphoreSlim(1);
        private readonly Process process;

        /// <summary>The cable port of each cable unit (/dev/ttyUSB<n>), in the order given.</summary>
        public readonly List<string> CablePorts = new List<string>();

        /// <summary>The dongle's port (/dev/ttyACM<n>).</summary>
        public string DonglePort { get; private set; }

        public StandIns(IEnumerable<uint> cable, IEnumerable<uint> ble)
        {
            OneAtATime.Wait();
            // CodeBase: the test run may load this assembly from a shadow copy without Units.exe beside it.
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StandIns).Assembly.CodeBase).LocalPath), "Units.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" --cable " + string.Join(",", cable) + ", --ble " + string.Join(",", ble) + ",")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            process = Process.Start(start);
            string line;
            while ((line = process.StandardOutput.ReadLine()) != "ready")
            {
                if (line == null)
                {
                    Dispose();
                    throw new InvalidOperationException("The stand-ins did not start.");
                }
                string[] words = line.Split(' ');
                if (words[2] == "dongle")
                {
                    DonglePort = words[1];
                }
                else
                {
                    CablePorts.Add(words[1]);
                }
            }
            if (!CablePorts.Concat(new[] { DonglePort }).All(File.Exists))
            {
                Dispose();
                throw new InvalidOperationException("The stand-ins' ports are missing.");
            }
        }

        /// <summary>Everything the unit keeps, by key (see stubs/Units/Unit.cs Describe).</summary>
        public Dictionary<string, string> Get(uint esn)
        {
            return Control("get " + esn).Split(' ').Select(pair => pair.Split('=')).ToDictionary(pair => pair[0], pair => pair[1]);
        }

        /// <summary>Changes what the unit keeps, e.g. Set(esn, "transmissions", 5) or Set(esn, "bootloader", 0).</summary>
        public void Set(uint esn, string key, object value)
        {
            string answer = Control("set " + esn + " " + key + " " + value);
            if (answer != "ok")
            {
                throw new ArgumentException(answer);
            }
        }

        private string Control(string command)
        {
            lock (process)
            {
                process.StandardInput.WriteLine(command);
                process.StandardInput.Flush();
                return process.StandardOutput.ReadLine();
            }
        }

        public void Dispose()
        {
            try
            {
                process.StandardInput.Close();
                if (!process.WaitForExit(10000))
                {
                    process.Kill();
                }
            }
            finally
            {
                OneAtATime.Release();
            }
        }
    }
}
