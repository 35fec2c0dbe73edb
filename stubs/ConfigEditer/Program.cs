// Plain stand-in for ConfigEditer.exe, another program that A588 starts on Ctrl+Shift+Alt+N and that
// can't be had: a window that names itself and the folder it was started from, nothing more.
using System;
using System.IO;
using System.Windows.Forms;

namespace ConfigEditer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "ConfigEditer (stand-in)", Width = 500, Height = 120 };
            form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = "ConfigEditer stand-in, started from " + Directory.GetCurrentDirectory() });
            Application.Run(form);
        }
    }
}
