// Stand-in for the maker's Ku library (no registry serves it): a serial port opened as a file, so that
// "COM1" is a device or link in the working folder, such as the radio stand-in's pseudo-terminal.
// Mono's SerialPort cannot open a pseudo-terminal, and a thread blocked in Read would outlive Close and
// take the next session's first bytes, so the reader waits with poll and reads only while open. Bytes
// go through libc's read and write: Mono's own file layer was seen to stall on the first write.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Ku.io.serial
{
    public class KuSerial
    {
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        static extern int poll(ref PollFd fds, uint count, int timeout);

        [DllImport("libc", SetLastError = true)]
        static extern int read(int fd, byte[] data, int count);

        [DllImport("libc", SetLastError = true)]
        static extern int write(int fd, byte[] data, int count);

        const int EINTR = 4;

        public string Port { get; set; }
        public int Baudrate { get; set; }
        public bool IsOpened { get; private set; }

        readonly KuBuffer buffer = new KuBuffer();
        IProtocol protocol;
        FileStream stream;

        public void Protocol(IProtocol protocol)
        {
            this.protocol = protocol;
        }

        public void Open()
        {
            stream = new FileStream(Port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            buffer.Clear();
            IsOpened = true;
            new Thread(ReadLoop) { IsBackground = true }.Start(stream);
        }

        /// <summary>The reader thread closes the file within 100 ms.</summary>
        public virtual void Close()
        {
            IsOpened = false;
        }

        public void Write(byte[] data)
        {
            int fd = (int)stream.SafeFileHandle.DangerousGetHandle();
            while (write(fd, data, data.Length) < 0 && Marshal.GetLastWin32Error() == EINTR)
            {
            }
            OnWrote(data);
        }

        void ReadLoop(object state)
        {
            FileStream file = (FileStream)state;
            PollFd fd = new PollFd { fd = (int)file.SafeFileHandle.DangerousGetHandle(), events = 1 };
            byte[] data = new byte[1024];
            try
            {
                while (IsOpened)
                {
                    if (poll(ref fd, 1, 100) <= 0 || !IsOpened) continue;
                    int count = read(fd.fd, data, data.Length);
                    if (count < 0 && Marshal.GetLastWin32Error() == EINTR) continue;
                    if (count <= 0) break;
                    byte[] received = new byte[count];
                    Array.Copy(data, received, count);
                    OnRead(received);
                    buffer.Add(received);
                    for (byte[] frame = protocol.Decode(buffer); frame != null && IsOpened; frame = protocol.Decode(buffer))
                    {
                        HandleRecv(frame);
                    }
                }
            }
            catch (Exception)
            {
            }
            IsOpened = false;
            file.Dispose();
        }

        protected virtual void HandleRecv(byte[] datas)
        {
        }

        protected virtual void OnRead(byte[] datas)
        {
        }

        protected virtual void OnWrote(byte[] datas)
        {
        }
    }
}
