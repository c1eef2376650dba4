// Stand-in for the Bluegiga BLED112 dongle and the radio link to the units in range: answers the
// BGAPI commands the program sends (scan, connect, GATT discovery, attribute writes, disconnect)
// with the responses and events a dongle sends, and carries the unit protocol over the Nordic
// UART service: request frames written to RX, reply frames notified on TX in pieces of at most
// 20 bytes. BGAPI packet: header (type/length high, length, class, id) + little-endian payload.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Units
{
    class Dongle
    {
        private const byte Connection = 0;
        private const ushort DfuHandle = 0x1D, RxHandle = 0x21, TxHandle = 0x23, TxConfigHandle = 0x24;

        private static byte[] Nordic(byte id)
        {
            return new byte[] { 0x9E, 0xCA, 0xDC, 0x24, 0x0E, 0xE5, 0xA9, 0xE0, 0x93, 0xF3, 0xA3, 0xB5, id, 0x00, 0x40, 0x6E };
        }

        // Primary services: start, end, uuid (GAP, GATT, Nordic DFU, Nordic UART).
        private static readonly Tuple<ushort, ushort, byte[]>[] Services =
        {
            Tuple.Create((ushort)0x01, (ushort)0x07, new byte[] { 0x00, 0x18 }),
            Tuple.Create((ushort)0x08, (ushort)0x0B, new byte[] { 0x01, 0x18 }),
            Tuple.Create((ushort)0x1B, (ushort)0x1E, new byte[] { 0x59, 0xFE }),
            Tuple.Create((ushort)0x1F, (ushort)0x24, Nordic(0x01)),
        };

        // Attribute handles and types from the DFU service on (the program starts discovery at 0x1B).
        private static readonly Tuple<ushort, byte[]>[] Attributes =
        {
            Tuple.Create((ushort)0x1B, new byte[] { 0x00, 0x28 }),
            Tuple.Create((ushort)0x1C, new byte[] { 0x03, 0x28 }),
            Tuple.Create(DfuHandle, new byte[] { 0x50, 0xEA, 0xDA, 0x30, 0x88, 0x83, 0xB8, 0x9F, 0x60, 0x4F, 0x15, 0xF3, 0x03, 0x00, 0xC9, 0x8E }),
            Tuple.Create((ushort)0x1E, new byte[] { 0x02, 0x29 }),
            Tuple.Create((ushort)0x1F, new byte[] { 0x00, 0x28 }),
            Tuple.Create((ushort)0x20, new byte[] { 0x03, 0x28 }),
            Tuple.Create(RxHandle, Nordic(0x02)),
            Tuple.Create((ushort)0x22, new byte[] { 0x03, 0x28 }),
            Tuple.Create(TxHandle, Nordic(0x03)),
            Tuple.Create(TxConfigHandle, new byte[] { 0x02, 0x29 }),
        };

        private readonly Pty pty;
        private readonly List<Unit> units;
        private readonly object sync = new object();
        private readonly List<byte> packet = new List<byte>();
        private readonly FrameReader frames = new FrameReader();
        private bool scanning;
        private bool notify;
        private Unit connected;

        public Dongle(Pty pty, List<Unit> units)
        {
            this.pty = pty;
            this.units = units;
        }

        /// <summary>
        /// A unit's Bluetooth address (6 bytes, least significant first): the ESN in 7-bit pieces,
        /// then BB 04, the bytes the program's firmware update looks for.
        /// </summary>
        public static byte[] Address(Unit unit)
        {
            return new byte[] { (byte)(unit.Esn & 0x7F), (byte)((unit.Esn >> 7) & 0x7F), (byte)((unit.Esn >> 14) & 0x7F), (byte)((unit.Esn >> 21) & 0x7F), 0xBB, 0x04 };
        }

        public void Run()
        {
            new Thread(Advertise) { IsBackground = true }.Start();
            pty.Run(Received, Reset);
        }

        /// <summary>The program closed the port: the radio falls idle.</summary>
        private void Reset()
        {
            lock (sync)
            {
                scanning = false;
                connected = null;
                packet.Clear();
            }
        }

        private void Received(byte b)
        {
            // A command packet starts with 0 in the type bit and the technology bits (BLE).
            if (packet.Count == 0 && (b & 0xF8) != 0)
            {
                return;
            }
            packet.Add(b);
            if (packet.Count < 4 || packet.Count < 4 + (((packet[0] & 7) << 8) | packet[1]))
            {
                return;
            }
            byte[] command = packet.ToArray();
            packet.Clear();
            List<byte[]> output = new List<byte[]>();
            lock (sync)
            {
                Command(command[2], command[3], command.Skip(4).ToArray(), output);
            }
            output.ForEach(pty.Write);
        }

        private void Command(byte cls, byte id, byte[] p, List<byte[]> output)
        {
            byte[] ok = { 0, 0 };
            byte[] notConnected = { 0x86, 0x01 };
            if (cls == 3 && id == 0)
            {
                output.Add(Packet(false, 3, 0, new[] { p[0] }, ok));
                if (connected != null)
                {
                    connected = null;
                    output.Add(Packet(true, 3, 4, new[] { p[0] }, new byte[] { 0x16, 0x02 }));
                }
            }
            else if (cls == 6 && (id == 7 || id == 2 || id == 4))
            {
                // set_scan_parameters, discover, end_procedure
                output.Add(Packet(false, 6, id, ok));
                scanning = id == 2;
            }
            else if (cls == 6 && id == 3)
            {
                output.Add(Packet(false, 6, 3, ok, new[] { Connection }));
                scanning = false;
                Unit unit = units.FirstOrDefault(u => !u.InBootloader && Address(u).SequenceEqual(p.Take(6)));
                if (unit != null)
                {
                    connected = unit;
                    notify = false;
                    frames.Clear();
                    // connection, flags (connected | completed), address, type, interval (the
                    // requested maximum), timeout, latency, bonding (none)
                    output.Add(Packet(true, 3, 0, new byte[] { Connection, 0x05 }, p.Take(7).ToArray(), p.Skip(9).Take(6).ToArray(), new byte[] { 0xFF }));
                }
            }
            else if (cls == 4 && (id == 1 || id == 3))
            {
                // read_by_group_type / find_information over [start, end]
                output.Add(Packet(false, 4, id, new[] { p[0] }, connected == null ? notConnected : ok));
                if (connected == null)
                {
                    return;
                }
                ushort start = (ushort)(p[1] | p[2] << 8), end = (ushort)(p[3] | p[4] << 8);
                if (id == 1)
                {
                    foreach (var service in Services.Where(s => s.Item1 >= start && s.Item2 <= end))
                    {
                        output.Add(Packet(true, 4, 2, new[] { p[0] }, U16(service.Item1), U16(service.Item2), Array(service.Item3)));
                    }
                }
                else
                {
                    foreach (var attribute in Attributes.Where(a => a.Item1 >= start && a.Item1 <= end))
                    {
                        output.Add(Packet(true, 4, 4, new[] { p[0] }, U16(attribute.Item1), Array(attribute.Item2)));
                    }
                }
                output.Add(Packet(true, 4, 1, new[] { p[0] }, ok, U16(end)));
            }
            else if (cls == 4 && id == 5)
            {
                output.Add(Packet(false, 4, 5, new[] { p[0] }, connected == null ? notConnected : ok));
                if (connected != null)
                {
                    Written((ushort)(p[1] | p[2] << 8), p.Skip(4).Take(p[3]).ToArray(), output);
                }
            }
        }

        /// <summary>An attribute write reached the connected unit.</summary>
        private void Written(ushort handle, byte[] data, List<byte[]> output)
        {
            output.Add(Packet(true, 4, 1, new[] { Connection }, new byte[] { 0, 0 }, U16(handle)));
            if (handle == TxConfigHandle && data.Length > 0)
            {
                notify = (data[0] & 1) != 0;
            }
            else if (handle == RxHandle)
            {
                foreach (byte b in data)
                {
                    byte[] request = frames.Add(b);
                    byte[] reply = request == null ? null : connected.Answer(request, true);
                    for (int i = 0; reply != null && notify && i < reply.Length; i += 20)
                    {
                        output.Add(Packet(true, 4, 5, new[] { Connection }, U16(TxHandle), new byte[] { 1 }, Array(reply.Skip(i).Take(20).ToArray())));
                    }
                }
            }
            else if (handle == DfuHandle && data.SequenceEqual(new byte[] { 0x01 }))
            {
                // Buttonless DFU: the unit restarts into its bootloader and drops the link.
                connected.InBootloader = true;
                connected = null;
                output.Add(Packet(true, 3, 4, new[] { Connection }, new byte[] { 0x13, 0x02 }));
            }
        }

        /// <summary>While scanning, every unit in range advertises its name and answers the scan request twice a second.</summary>
        private void Advertise()
        {
            while (true)
            {
                List<byte[]> output = new List<byte[]>();
                lock (sync)
                {
                    foreach (Unit unit in units.Where(u => scanning && !u.InBootloader && u != connected))
                    {
                        byte[] name = Encoding.ASCII.GetBytes("0-" + unit.Esn);
                        byte[] advertisement = new byte[] { 2, 0x01, 0x06, (byte)(name.Length + 1), 0x09 }.Concat(name).ToArray();
                        // Manufacturer data: company 0x0576, ESN, 2 reserved bytes, flags (bit 0
                        // beaconing), firmware (4 bytes).
                        byte[] esn = { (byte)(unit.Esn >> 24), (byte)(unit.Esn >> 16), (byte)(unit.Esn >> 8), (byte)unit.Esn };
                        byte[] scanResponse = new byte[] { 14, 0xFF, 0x76, 0x05 }.Concat(esn).Concat(new byte[] { 0, 0, (byte)(unit.Beaconing ? 1 : 0) }).Concat(unit.AdvertisedFirmware()).ToArray();
                        // rssi, packet type (0 advertisement, 4 scan response), sender, address type, bond
                        output.Add(Packet(true, 6, 0, new byte[] { 0xC4, 0 }, Address(unit), new byte[] { 0, 0xFF }, Array(advertisement)));
                        output.Add(Packet(true, 6, 0, new byte[] { 0xC4, 4 }, Address(unit), new byte[] { 0, 0xFF }, Array(scanResponse)));
                    }
                }
                output.ForEach(pty.Write);
                Thread.Sleep(500);
            }
        }

        private static byte[] U16(ushort value)
        {
            return new[] { (byte)value, (byte)(value >> 8) };
        }

        /// <summary>A BGAPI uint8array: length, then the bytes.</summary>
        private static byte[] Array(byte[] bytes)
        {
            return new[] { (byte)bytes.Length }.Concat(bytes).ToArray();
        }

        private static byte[] Packet(bool isEvent, byte cls, byte id, params byte[][] parts)
        {
            byte[] payload = parts.SelectMany(part => part).ToArray();
            return new[] { (byte)((isEvent ? 0x80 : 0) | (payload.Length >> 8)), (byte)payload.Length, cls, id }.Concat(payload).ToArray();
        }
    }
}
