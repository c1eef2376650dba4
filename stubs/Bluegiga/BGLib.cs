// Stands in for Bluegiga's BGLib C# library (not served by any registry): own code written from
// the callers and the BGAPI packet layout, with only the members the program uses.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace Bluegiga
{
    /// <summary>
    /// Builds BGAPI command packets, writes them to the dongle's port and parses the dongle's
    /// packets. A packet is a 4-byte header (type and length bits 10-8, length bits 7-0, class,
    /// id) followed by the payload, multi-byte fields little-endian. Builders keep no state;
    /// Parse keeps the packet being assembled.
    /// </summary>
    public class BGLib
    {
        /// <summary>
        /// This stub declares six events, while the BGLib class declares one for each BGAPI event
        /// and response.
        /// </summary>
        public event BLE.Events.GAP.ScanResponseEventHandler BLEEventGAPScanResponse;
        public event BLE.Events.Connection.StatusEventHandler BLEEventConnectionStatus;
        public event BLE.Events.ATTClient.GroupFoundEventHandler BLEEventATTClientGroupFound;
        public event BLE.Events.ATTClient.FindInformationFoundEventHandler BLEEventATTClientFindInformationFound;
        public event BLE.Events.ATTClient.ProcedureCompletedEventHandler BLEEventATTClientProcedureCompleted;
        public event BLE.Events.ATTClient.AttributeValueEventHandler BLEEventATTClientAttributeValue;

        private List<byte> packet = new List<byte>();

        public byte[] BLECommandConnectionDisconnect(byte connection)
        {
            return Command(3, 0, new byte[] { connection });
        }

        public byte[] BLECommandATTClientReadByGroupType(byte connection, ushort start, ushort end, byte[] uuid)
        {
            return Command(4, 1, new byte[] { connection }, U16(start), U16(end), U8Array(uuid));
        }

        public byte[] BLECommandATTClientFindInformation(byte connection, ushort start, ushort end)
        {
            return Command(4, 3, new byte[] { connection }, U16(start), U16(end));
        }

        public byte[] BLECommandATTClientAttributeWrite(byte connection, ushort atthandle, byte[] data)
        {
            return Command(4, 5, new byte[] { connection }, U16(atthandle), U8Array(data));
        }

        public byte[] BLECommandGAPDiscover(byte mode)
        {
            return Command(6, 2, new byte[] { mode });
        }

        public byte[] BLECommandGAPConnectDirect(byte[] address, byte addr_type, ushort conn_interval_min, ushort conn_interval_max, ushort timeout, ushort latency)
        {
            return Command(6, 3, address, new byte[] { addr_type }, U16(conn_interval_min), U16(conn_interval_max), U16(timeout), U16(latency));
        }

        public byte[] BLECommandGAPEndProcedure()
        {
            return Command(6, 4);
        }

        public byte[] BLECommandGAPSetScanParameters(ushort scan_interval, ushort scan_window, byte active)
        {
            return Command(6, 7, U16(scan_interval), U16(scan_window), new byte[] { active });
        }

        public void SendCommand(SerialPort port, byte[] cmd)
        {
            port.Write(cmd, 0, cmd.Length);
        }

        /// <summary>
        /// Takes the next received byte. Once a whole packet is in, raises the matching event on
        /// the calling thread; packets no event is written for are dropped.
        /// </summary>
        public void Parse(byte ch)
        {
            packet.Add(ch);
            if (packet.Count < 4 || packet.Count < 4 + ((packet[0] & 0x07) << 8 | packet[1]))
            {
                return;
            }

            byte[] p = packet.Skip(4).ToArray();
            bool isEvent = (packet[0] & 0x80) != 0;
            int id = packet[2] << 8 | packet[3];
            packet.Clear();
            // Response packets end here without raising anything, unlike BGLib, which raises the
            // matching BLEResponse event for each one. Event packets with any class and id not
            // listed below are dropped as well.
            if (!isEvent)
            {
                return;
            }

            switch (id)
            {
                case 0x0600:
                    if (BLEEventGAPScanResponse != null)
                    {
                        // The rssi byte (p[0]) and the bond byte (p[9]) are skipped and not passed
                        // on, because the args class here has no fields for them. BGLib's scan
                        // response args carry both.
                        BLEEventGAPScanResponse(this, new BLE.Events.GAP.ScanResponseEventArgs(p[1], Slice(p, 2, 6), p[8], Slice(p, 11, p[10])));
                    }
                    break;
                case 0x0300:
                    if (BLEEventConnectionStatus != null)
                    {
                        BLEEventConnectionStatus(this, new BLE.Events.Connection.StatusEventArgs(p[0], p[1], Slice(p, 2, 6), p[8], ToU16(p, 9), ToU16(p, 11), ToU16(p, 13), p[15]));
                    }
                    break;
                case 0x0402:
                    if (BLEEventATTClientGroupFound != null)
                    {
                        BLEEventATTClientGroupFound(this, new BLE.Events.ATTClient.GroupFoundEventArgs(p[0], Slice(p, 6, p[5])));
                    }
                    break;
                case 0x0404:
                    if (BLEEventATTClientFindInformationFound != null)
                    {
                        BLEEventATTClientFindInformationFound(this, new BLE.Events.ATTClient.FindInformationFoundEventArgs(ToU16(p, 1), Slice(p, 4, p[3])));
                    }
                    break;
                case 0x0401:
                    if (BLEEventATTClientProcedureCompleted != null)
                    {
                        // The connection (p[0]) and the result code (p[1..2]) are skipped, so
                        // subscribers get only the handle. In BGLib these args also carry
                        // connection and result.
                        BLEEventATTClientProcedureCompleted(this, new BLE.Events.ATTClient.ProcedureCompletedEventArgs(ToU16(p, 3)));
                    }
                    break;
                case 0x0405:
                    if (BLEEventATTClientAttributeValue != null)
                    {
                        BLEEventATTClientAttributeValue(this, new BLE.Events.ATTClient.AttributeValueEventArgs(Slice(p, 5, p[4])));
                    }
                    break;
            }
        }

        private static byte[] Command(byte classId, byte commandId, params byte[][] fields)
        {
            byte[] payload = fields.SelectMany(f => f).ToArray();
            byte[] header = { (byte)((payload.Length >> 8) & 0x07), (byte)payload.Length, classId, commandId };
            return header.Concat(payload).ToArray();
        }

        private static byte[] U16(ushort value)
        {
            return new byte[] { (byte)value, (byte)(value >> 8) };
        }

        private static byte[] U8Array(byte[] data)
        {
            return new byte[] { (byte)data.Length }.Concat(data).ToArray();
        }

        private static ushort ToU16(byte[] p, int offset)
        {
            return (ushort)(p[offset] | p[offset + 1] << 8);
        }

        private static byte[] Slice(byte[] p, int offset, int count)
        {
            byte[] slice = new byte[count];
            Array.Copy(p, offset, slice, 0, count);
            return slice;
        }
    }
}
