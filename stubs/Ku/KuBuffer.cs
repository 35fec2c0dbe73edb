// Stand-in for the maker's Ku library (no registry serves it): the bytes received and not yet decoded.
using System;
using System.Collections.Generic;

namespace Ku.io.serial
{
    public class KuBuffer
    {
        readonly List<byte> data = new List<byte>();

        public int DataCount => data.Count;

        internal void Add(byte[] bytes)
        {
            data.AddRange(bytes);
        }

        /// <summary>The index of the first <paramref name="value"/> at or after start, or -1.</summary>
        public int Find(byte value, int start)
        {
            return data.IndexOf(value, Math.Min(start, data.Count));
        }

        public byte Get(int index)
        {
            return data[index];
        }

        public byte[] GetArray(int length, int start)
        {
            return data.GetRange(start, length).ToArray();
        }

        /// <summary>Drops count bytes from the front.</summary>
        public void Remove(int count)
        {
            data.RemoveRange(0, count);
        }

        public void Clear()
        {
            data.Clear();
        }
    }

    public interface IProtocol
    {
        /// <summary>The next frame taken from the buffer, or null to wait for more bytes.</summary>
        byte[] Decode(KuBuffer buffer);

        List<byte[]> Encode(string name, params object[] args);
    }
}
