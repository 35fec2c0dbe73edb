// Plain stand-in for the radio, a device: it makes a pseudo-terminal, links it at the port name that
// A588 opens ("COM1" in the folder A588 runs in) and answers the clone protocol from an 8192-byte memory
// image file, created erased (0xFF) when missing and saved after each write.
//   mono Radio.exe [port link, default COM1] [image file, default radio.img]
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Radio
{
    public static class Program
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] static extern int read(int fd, byte[] buffer, int count);
        [DllImport("libc")] static extern int write(int fd, byte[] buffer, int count);

        const int O_RDWR = 2, O_NOCTTY = 0x100, EINTR = 4;
        static readonly byte[] Identity = Encoding.ASCII.GetBytes("A588V100");

        public static void Main(string[] args)
        {
            string link = args.Length > 0 ? args[0] : "COM1";
            string image = args.Length > 1 ? args[1] : "radio.img";
            if (!File.Exists(image)) File.WriteAllBytes(image, Erased());
            byte[] memory = File.ReadAllBytes(image);

            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new IOException("No pseudo-terminal: " + Marshal.GetLastWin32Error());
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            // Holding the slave open keeps the terminal raw and readable between A588's sessions.
            int hold = open(slave, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(hold, termios);
            cfmakeraw(termios);
            tcsetattr(hold, 0, termios);
            File.Delete(link);
            symlink(slave, link);
            Console.WriteLine("Radio on {0} ({1}), memory {2}", link, slave, Path.GetFullPath(image));

            List<byte> received = new List<byte>();
            byte[] chunk = new byte[1024];
            int count;
            // A read that a signal interrupts (Mono stops threads so for its collector) is tried again.
            while ((count = read(master, chunk, chunk.Length)) > 0 || (count < 0 && Marshal.GetLastWin32Error() == EINTR))
            {
                for (int i = 0; i < count; i++) received.Add(chunk[i]);
                byte[] reply;
                while ((reply = Answer(received, memory, image)) != null)
                {
                    write(master, reply, reply.Length);
                }
            }
        }

        static byte[] Erased()
        {
            byte[] memory = new byte[8192];
            for (int i = 0; i < memory.Length; i++) memory[i] = 0xFF;
            return memory;
        }

        /// <summary>
        /// Takes one whole command from the front of the received bytes and returns its answer, or
        /// null while the command is incomplete. Bytes that start no command are dropped.
        /// </summary>
        static byte[] Answer(List<byte> received, byte[] memory, string image)
        {
            while (received.Count > 0)
            {
                int length;
                switch ((char)received[0])
                {
                    case '\x02': length = 7; break;      // the clone header
                    case 'M': length = 2; break;
                    case '\x06': length = 1; break;
                    case 'R': length = 4; break;
                    case 'W': length = received.Count < 4 ? 4 : 4 + received[3]; break;
                    default: received.RemoveAt(0); continue;
                }
                if (received.Count < length) return null;
                byte[] frame = received.GetRange(0, length).ToArray();
                received.RemoveRange(0, length);
                int addr = length >= 4 ? frame[1] * 256 + frame[2] : 0;
                if (frame[0] == 'M') return Identity;
                if (frame[0] == 'R')
                {
                    byte[] reply = new byte[4 + frame[3]];
                    Array.Copy(frame, reply, 4);
                    reply[0] = (byte)'W';
                    Array.Copy(memory, addr, reply, 4, frame[3]);
                    return reply;
                }
                if (frame[0] == 'W')
                {
                    Array.Copy(frame, 4, memory, addr, frame[3]);
                    File.WriteAllBytes(image, memory);
                }
                return new byte[] { 0x06 };
            }
            return null;
        }
    }
}
