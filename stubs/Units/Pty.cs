// Stand-in for the far end of a serial line (USB serial cable, BLED112 dongle): a Linux
// pseudo-terminal whose slave end is linked under the device name the program opens
// (/dev/ttyUSB<n>, /dev/ttyACM<n>). The program talks to the slave; this side reads and
// writes the master.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Units
{
    public class Pty
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, EIO = 5, EINTR = 4, TCSANOW = 0, TCIFLUSH = 0;

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern int tcflush(int fd, int queue);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int unlink(string path);
        [DllImport("libc")] private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        public readonly string Link;
        private readonly string slaveName;
        private readonly int master;
        private readonly object writeLock = new object();

        /// <summary>
        /// Opens a pseudo-terminal and links its slave as link. A stale link left by an earlier run
        /// is replaced; a real device under that name is never touched (throws).
        /// </summary>
        public Pty(string link)
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                throw new IOException("posix_openpt failed, errno " + Marshal.GetLastWin32Error());
            }
            slaveName = Marshal.PtrToStringAnsi(ptsname(master));
            ClearSlaveInput();
            if (LinkTarget(link) != null)
            {
                unlink(link);
            }
            else if (File.Exists(link))
            {
                throw new IOException(link + " is a real device");
            }
            if (symlink(slaveName, link) != 0)
            {
                throw new IOException("cannot link " + link + ", errno " + Marshal.GetLastWin32Error());
            }
            Link = link;
        }

        /// <summary>The target of the symbolic link at path, or null when path is no link.</summary>
        public static string LinkTarget(string path)
        {
            byte[] buffer = new byte[256];
            long length = readlink(path, buffer, (IntPtr)buffer.Length).ToInt64();
            return length < 0 ? null : Encoding.ASCII.GetString(buffer, 0, (int)length);
        }

        /// <summary>Removes /dev links matching pattern whose pseudo-terminal is gone (left by stand-ins that were killed).</summary>
        public static void RemoveDeadLinks(string pattern)
        {
            foreach (string path in Directory.GetFiles("/dev", pattern))
            {
                string target = LinkTarget(path);
                if (target != null && target.StartsWith("/dev/pts/") && !File.Exists(target))
                {
                    unlink(path);
                }
            }
        }

        /// <summary>
        /// Sets the slave raw and drops what the last user left unread: bytes written while nobody
        /// has the port open would otherwise reach its next user.
        /// </summary>
        private void ClearSlaveInput()
        {
            int slave = open(slaveName, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (slave < 0)
            {
                return;
            }
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, TCSANOW, termios);
            tcflush(slave, TCIFLUSH);
            close(slave);
        }

        /// <summary>
        /// Reads what the program writes, byte by byte, until the process ends. closed runs each
        /// time the program closes the port (the pty reports EIO while nobody has it open).
        /// </summary>
        public void Run(Action<byte> received, Action closed)
        {
            byte[] buffer = new byte[256];
            bool open = false;
            while (true)
            {
                long count = read(master, buffer, (IntPtr)buffer.Length).ToInt64();
                if (count > 0)
                {
                    open = true;
                    for (int i = 0; i < count; i++)
                    {
                        received(buffer[i]);
                    }
                    continue;
                }
                int errno = Marshal.GetLastWin32Error();
                if (count < 0 && errno != EIO && errno != EINTR)
                {
                    return;
                }
                if (open)
                {
                    open = false;
                    closed();
                    ClearSlaveInput();
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>Sends bytes to the program; one call's bytes are never interleaved with another's.</summary>
        public void Write(byte[] data)
        {
            lock (writeLock)
            {
                int done = 0;
                while (done < data.Length)
                {
                    byte[] rest = new byte[data.Length - done];
                    Array.Copy(data, done, rest, 0, rest.Length);
                    long count = write(master, rest, (IntPtr)rest.Length).ToInt64();
                    if (count <= 0)
                    {
                        return;
                    }
                    done += (int)count;
                }
            }
        }

        /// <summary>Removes the link if it is still ours.</summary>
        public void RemoveLink()
        {
            if (LinkTarget(Link) == slaveName)
            {
                unlink(Link);
            }
        }
    }
}
