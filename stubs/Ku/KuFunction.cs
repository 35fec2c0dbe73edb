// Stand-in for the maker's Ku library (no registry serves it): UI-thread calls and bit fields.
using System;
using System.Windows.Forms;

namespace Ku.util
{
    public static class KuFunction
    {
        /// <summary>Runs the action on the control's thread and waits for it.</summary>
        public static void Invoke(Control control, Action action)
        {
            if (control.InvokeRequired) control.Invoke(action);
            else action();
        }

        /// <summary>The value of <paramref name="width"/> bits from bit <paramref name="start"/> (0 is the lowest).</summary>
        public static int GetBit(byte data, int start, int width)
        {
            return (data >> start) & ((1 << width) - 1);
        }

        /// <summary>Puts the low <paramref name="width"/> bits of value at bit <paramref name="start"/>; the other bits stay.</summary>
        public static void SetBit(ref byte data, int start, int value, int width)
        {
            int mask = ((1 << width) - 1) << start;
            data = (byte)((data & ~mask) | ((value << start) & mask));
        }

        public static string GetError(Exception ex)
        {
            return ex.InnerException == null ? ex.Message : ex.Message + " " + GetError(ex.InnerException);
        }
    }
}
