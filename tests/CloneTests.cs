/*
 * Runs Read and Write through the main window against Radio.exe, which is started under mono for
 * each test with a memory image file and a link named after the port. Each test sets the port
 * number, drives a menu item and reads the message of the clone dialog that follows; Dispose ends
 * the process after each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using A588.Model;
using Xunit;

namespace A588.Tests
{
    /// <summary>
    /// Read and Write over the serial port, with the radio stand-in on the other end of a
    /// pseudo-terminal linked at the port name.
    /// </summary>
    public class CloneTests : IDisposable
    {
        Process radio;

        /// <summary>Starts the radio stand-in as a process of its own, as the README does.</summary>
        void StartRadio(int port, byte[] memory)
        {
            string link = "COM" + port, image = Path.GetFullPath(link + ".img");
            File.Delete(link);
            File.WriteAllBytes(image, memory);
            radio = Process.Start(new ProcessStartInfo("mono", $"Radio.exe {link} {image}") { UseShellExecute = false });
            // Waits up to 200 × 50 ms, ten seconds, for the link to appear; the File.Delete above
            // removes an old link, so the wait sees only the new one.
            for (int i = 0; i < 200 && !File.Exists(link); i++) Thread.Sleep(50);
            Config.appConfig.port = port;
        }

        public void Dispose()
        {
            radio?.Kill();
            // Switches off the check that the timeout test turns on, so later tests run without
            // it.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>Runs Read or Write from its menu and closes the dialog once its message is up.</summary>
        static string Clone(FrmMain main, string menu, string closeText = "1030")
        {
            string message = null;
            // The dialog is answered only once its close button carries closeText's text and a
            // message is shown, so the message read is the final one.
            Ui.Answer(() => Ui.Click(main, menu), Ui.On<FrmClone>(dialog =>
            {
                message = Ui.Get<Label>(dialog, "lblMsg").Text;
                Ui.Get<Button>(dialog, "btnClose").PerformClick();
            }, dialog => Ui.Get<Button>(dialog, "btnClose").Text == Ui.Text(closeText) + "(&C)" && Ui.Get<Label>(dialog, "lblMsg").Text != ""));
            return message;
        }

        [Fact]
        public void ReadShowsTheRadiosChannelsBandAndSettings()
        {
            using (FrmMain main = Ui.Start())
            {
                ModData.SaveFreqRange(4);
                ModData.SaveCH(0, new MemoryChannel { RxFreq = "435.12500", TxFreq = "440.00000", Dec = "88.5", Enc = "D754I" });
                ModData.SaveSQL(5);
                StartRadio(8, ModData.dataBuffer);
                // New resets the program's own memory after the image has gone to the radio, so
                // whatever the grid shows after Read came from the radio.
                Ui.Click(main, "Menu_New_Click");

                Assert.Equal(Ui.Text("9009"), Clone(main, "Menu_Read_Click"));
                Assert.Equal("A588 [400 - 470 MHz]", main.Text);
                Assert.Equal("435.12500", Ui.Cell(main, 0, 0));
                Assert.Equal("440.00000", Ui.Cell(main, 1, 0));
                Assert.Equal("D754I", Ui.Cell(main, 3, 0));
                Assert.Equal("", Ui.Cell(main, 0, 1));
                Assert.Equal(5, ModData.LoadSQL());
            }
        }

        [Fact]
        public void WrittenChannelComesBackFromTheRadio()
        {
            using (FrmMain main = Ui.Start())
            {
                StartRadio(9, ModData.dataBuffer);
                Ui.Type(main, 0, 6, "146.5");
                // Write sends the typed channel to the radio; New then clears it locally, so its
                // return on Read shows it went through the radio.
                Assert.Equal(Ui.Text("9010"), Clone(main, "Menu_Write_Click"));

                Ui.Click(main, "Menu_New_Click");
                Assert.Equal("", Ui.Cell(main, 0, 6));
                Assert.Equal(Ui.Text("9009"), Clone(main, "Menu_Read_Click"));
                Assert.Equal("146.50000", Ui.Cell(main, 0, 6));
            }
        }

        [Fact]
        public void MissingPortShowsItsErrorAndSilentPortTimesOut()
        {
            using (FrmMain main = Ui.Start())
            {
                Config.appConfig.port = 77;
                File.Delete("COM77");
                // No link named COM77 exists, so opening fails and the dialog names the port, with
                // key 1032's text on its close button.
                Assert.Contains("COM77", Clone(main, "Menu_Read_Click", "1032"));

                Control.CheckForIllegalCrossThreadCalls = true;     // the timeout thread's error reaches the dialog
                Config.appConfig.port = 78;
                File.Delete("COM78");
                // A FIFO named COM78 opens but never answers, so Read ends with the 9003 message
                // and the grid keeps its default first channel.
                Process.Start("mkfifo", "COM78").WaitForExit();
                Assert.Equal(Ui.Text("9003"), Clone(main, "Menu_Read_Click"));
                Assert.Equal("149.02500", Ui.Cell(main, 0, 0));
            }
        }
    }
}
