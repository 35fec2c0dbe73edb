/*
 * Lets the user view and edit the whole of ModData.dataBuffer as text. Form_Load prints the buffer
 * as hex lines, and BtnOk_Click parses the edited lines into a copy, which it copies back only if
 * every line parses. On success flagChanged is set for the caller; Cancel closes with the buffer
 * untouched.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace A588
{
    /// <summary>
    /// Edits the memory image ModData.dataBuffer as hex, a line of 16 bytes after its address.
    /// </summary>
    public class FrmMemory : Form
    {
        /// <summary>
        /// Set when OK wrote the bytes back, so that FrmMain reloads its forms.
        /// </summary>
        public bool flagChanged = false;

        private TextBox txtData;
        private Button btnOk;
        private Button btnCancel;

        public FrmMemory()
        {
            InitializeComponent();

            Load += Form_Load;
            btnOk.Click += BtnOk_Click;
            btnCancel.Click += (sender, e) => Close();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Text = Common.dictLang["1018"];
            btnOk.Text = Common.dictLang["1031"] + "(&O)";
            btnCancel.Text = Common.dictLang["1032"] + "(&C)";

            StringBuilder text = new StringBuilder();
            for (int addr = 0; addr < ModData.dataBuffer.Length; addr += 16)
            {
                // Example: the 16 bytes from 0x1000 print as "1000: 00 25 90 14 ...", because the
                // dashes that BitConverter puts between bytes become spaces.
                text.AppendFormat("{0:X4}: {1}\r\n", addr, BitConverter.ToString(ModData.dataBuffer, addr, 16).Replace('-', ' '));
            }
            txtData.Text = text.ToString();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The lines are read into a copy first, so text that is not hex changes nothing.
            byte[] data = (byte[])ModData.dataBuffer.Clone();
            foreach (string line in txtData.Lines)
            {
                if (line.Trim().Length == 0) continue;
                try
                {
                    string[] parts = line.Split(':');
                    // The address comes from the text before the colon and the bytes are written
                    // from there onward, so a line may hold fewer than 16 bytes, lines may come in
                    // any order, and a repeated address overwrites the earlier one.
                    int addr = Convert.ToInt32(parts[0], 16);
                    string[] bytes = parts[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        data[addr + i] = Convert.ToByte(bytes[i], 16);
                    }
                }
                catch (Exception)
                {
                    // A line without a colon, a value that is not hex, or an address past the end
                    // of the buffer lands here; the dialog stays open and nothing has been copied
                    // back.
                    MessageBox.Show(Common.dictLang["9011"] + line);
                    return;
                }
            }
            Buffer.BlockCopy(data, 0, ModData.dataBuffer, 0, data.Length);
            flagChanged = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.txtData = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // txtData
            // 
            this.txtData.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.txtData.Location = new Point(10, 10);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = ScrollBars.Vertical;
            this.txtData.Size = new Size(460, 400);
            this.txtData.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(240, 420);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(105, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(365, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(105, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmMemory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 460);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtData);
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmMemory";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
