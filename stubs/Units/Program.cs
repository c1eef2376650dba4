// Stand-ins for the devices the program talks to, which this machine lacks: tracker units on USB
// serial cables (Prolific PL2303, 067b:2303), each on a pseudo-terminal linked as /dev/ttyUSB<n>,
// and a Bluegiga BLED112 dongle (/dev/ttyACM<n>) with tracker units in Bluetooth range. The
// ports are listed, with their description and USB ids, in the ports file read by the
// System.Management stand-in (stubs/System.Management).
//
//   mono Units.exe [--cable ESN[,ESN...]] [--ble ESN[,ESN...]]
//
// Prints "port <device> <ESN or dongle>" per port, then "ready". Then reads commands on stdin,
// one answer line each:
//   get ESN              the unit's state as key=value pairs (see Unit.Describe)
//   set ESN KEY VALUE    changes it ("ok" or "error: ...")
//   quit                 removes the links and the ports file and exits (so does end of input)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Units
{
    static class Program
    {
        public static readonly string PortsFile = Path.Combine(Path.GetTempPath(), "quataza-ports.txt");

        static int Main(string[] args)
        {
            List<Unit> cable = new List<Unit>(), ble = new List<Unit>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                List<Unit> list = args[i] == "--cable" ? cable : args[i] == "--ble" ? ble : null;
                if (list == null)
                {
                    Console.Error.WriteLine("usage: Units.exe [--cable ESN[,ESN...]] [--ble ESN[,ESN...]]");
                    return 2;
                }
                list.AddRange(args[i + 1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(esn => new Unit(uint.Parse(esn))));
            }

            Pty.RemoveDeadLinks("ttyUSB*");
            Pty.RemoveDeadLinks("ttyACM*");
            List<Pty> ptys = new List<Pty>();
            List<string> ports = new List<string>();
            try
            {
                foreach (Unit unit in cable)
                {
                    Pty pty = new Pty(FreeName("/dev/ttyUSB"));
                    ptys.Add(pty);
                    unit.Port = pty.Link;
                    ports.Add(pty.Link + "\tProlific USB-to-Serial Comm Port\tVid_067b&Pid_2303");
                    FrameReader frames = new FrameReader();
                    Start(() => pty.Run(b =>
                    {
                        byte[] request = frames.Add(b);
                        byte[] reply = request == null ? null : unit.Answer(request, false);
                        if (reply != null)
                        {
                            pty.Write(reply);
                        }
                    }, frames.Clear));
                    Console.WriteLine("port " + pty.Link + " " + unit.Esn);
                }
                Pty donglePty = new Pty(FreeName("/dev/ttyACM"));
                ptys.Add(donglePty);
                ports.Add(donglePty.Link + "\tBluegiga Bluetooth Low Energy\tVid_2458&Pid_0001");
                ble.ForEach(unit => unit.Port = donglePty.Link);
                Start(new Dongle(donglePty, ble).Run);
                Console.WriteLine("port " + donglePty.Link + " dongle");
                File.WriteAllLines(PortsFile, ports);
                Console.WriteLine("ready");

                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    Console.WriteLine(Control(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), cable.Concat(ble)));
                }
                return 0;
            }
            finally
            {
                ptys.ForEach(pty => pty.RemoveLink());
                File.Delete(PortsFile);
            }
        }

        private static string Control(string[] words, IEnumerable<Unit> units)
        {
            try
            {
                Unit unit = units.First(u => u.Esn == uint.Parse(words[1]));
                if (words[0] == "get")
                {
                    return unit.Describe();
                }
                if (words[0] == "set" && words.Length == 4)
                {
                    unit.Set(words[2], words[3]);
                    return "ok";
                }
                return "error: unknown command";
            }
            catch (Exception e)
            {
                return "error: " + e.Message;
            }
        }

        /// <summary>The first prefix<n> that is no real device (links from earlier runs are reused).</summary>
        private static string FreeName(string prefix)
        {
            for (int n = 0; ; n++)
            {
                string name = prefix + n;
                if (Pty.LinkTarget(name) == null ? !File.Exists(name) : !Used.Contains(name))
                {
                    Used.Add(name);
                    return name;
                }
            }
        }

        private static readonly HashSet<string> Used = new HashSet<string>();

        private static void Start(ThreadStart run)
        {
            new Thread(run) { IsBackground = true }.Start();
        }
    }
}
