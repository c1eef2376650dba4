using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using QUATAZA.Serial;
using Xunit;

namespace QUATAZA.Tests
{
    /// <summary>SerialUtil.runSerialCommand, which every read of Read Configuration runs, against a line that answers as scripted.</summary>
    public class SerialCommandTests : IDisposable
    {
        // The program runs serial commands once its main window has made its log folder.
        private readonly geminiConfigToolForm main = Ui.OpenMainWindow();

        private static readonly byte[] QueryEsn = { 0xAA, 0x05, 0x01, 0x50, 0xD5 };

        /// <summary>
        /// Each reply answers one request: good = the ESN reply, crc = with a wrong CRC, echo =
        /// echoing another command, noise = bytes before the frame's 0xAA, silent = no answer.
        /// </summary>
        [Theory]
        [InlineData("good", 1, true)]
        [InlineData("noise", 1, true)]
        [InlineData("crc echo good", 3, true)]
        [InlineData("silent silent", 2, false)]
        public void ReplyIsTakenOnlyWhenWholeWithItsCrcAndEchoElseTheRequestIsRetried(string replies, int requests, bool answered)
        {
            byte[] good = Frame(0x01, 0x00, 0x24, 0x29, 0xD1);
            Dictionary<string, byte[]> script = new Dictionary<string, byte[]>
            {
                { "good", good },
                { "noise", new byte[] { 0x00, 0x55 }.Concat(good).ToArray() },
                { "crc", good.Take(8).Concat(new byte[] { (byte)(good[8] ^ 1) }).ToArray() },
                { "echo", Frame(0x02, 0x00, 0x24, 0x29, 0xD1) },
                { "silent", new byte[0] },
            };
            ScriptedLine line = new ScriptedLine(replies.Split(' ').Select(name => script[name]));
            try
            {
                DateTime start = DateTime.Now;
                byte[] reply = SerialUtil.runSerialCommand(QueryEsn, line.Port, 2 + requests, 300, "test", false);
                TimeSpan waited = DateTime.Now - start;
                Thread.Sleep(300);

                Assert.Equal(50, reply.Length);
                Assert.Equal(answered ? good : new byte[9], reply.Take(9).ToArray());
                Assert.Equal(answered ? requests : 2 + requests, line.Requests);
                if (!answered)
                {
                    // Every attempt waited its timeout for the first byte.
                    Assert.True(waited >= TimeSpan.FromMilliseconds(4 * 300));
                }
            }
            finally
            {
                line.Close();
            }
        }

        public void Dispose()
        {
            Ui.Run(() => main.Dispose());
        }

        /// <summary>A frame: AA, length, command, payload, CRC low byte first.</summary>
        private static byte[] Frame(byte command, params byte[] payload)
        {
            byte[] frame = new byte[] { 0xAA, (byte)(payload.Length + 5), command }.Concat(payload).Concat(new byte[2]).ToArray();
            ushort crc = Program.GetChecksum(frame, 0, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        /// <summary>The far end of a cable: answers each request frame with the next scripted reply, then stays silent.</summary>
        private sealed class ScriptedLine
        {
            public readonly string Port = Path.Combine(Path.GetTempPath(), "quataza-line-" + Guid.NewGuid().ToString("N"));
            public int Requests;
            private readonly Units.Pty pty;

            public ScriptedLine(IEnumerable<byte[]> replies)
            {
                Queue<byte[]> script = new Queue<byte[]>(replies);
                List<byte> request = new List<byte>();
                pty = new Units.Pty(Port);
                new Thread(() => pty.Run(b =>
                {
                    request.Add(b);
                    if (request.Count >= 2 && request.Count >= request[1])
                    {
                        request.Clear();
                        Interlocked.Increment(ref Requests);
                        pty.Write(script.Count > 0 ? script.Dequeue() : new byte[0]);
                    }
                }, request.Clear)) { IsBackground = true }.Start();
            }

            public void Close()
            {
                pty.RemoveLink();
            }
        }
    }
}
