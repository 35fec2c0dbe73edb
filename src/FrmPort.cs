/*
 * Lets the user pick one of COM1 to COM32 and, on OK only, stores its number in
 * Config.appConfig.port.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A588
{
    /// <summary>
    /// Chooses the number of the serial port; FrmMain writes it to res/config.json when it closes.
    /// </summary>
    public class FrmPort : Form
    {
        private ComboBox cboPort;
        private Button btnOk;
        private Button btnCancel;

        public FrmPort()
        {
            InitializeComponent();

            Load += Form_Load;
            btnOk.Click += BtnOk_Click;
            btnCancel.Click += (sender, e) => Close();

            // Item i-1 is COMi, so port 3 shows as index 2 on Load, and index 2 is stored back as
            // 3 on OK.
            for (int i = 1; i <= 32; i++)
            {
                cboPort.Items.Add("COM" + i);
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Text = Common.dictLang["1011"];
            btnOk.Text = Common.dictLang["1031"] + "(&O)";
            btnCancel.Text = Common.dictLang["1032"] + "(&C)";
            cboPort.SelectedIndex = Config.appConfig.port - 1;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Cancel never reaches this line, so the stored port stays as it was.
            Config.appConfig.port = cboPort.SelectedIndex + 1;
            Close();
        }

        private void InitializeComponent()
        {
            this.cboPort = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // cboPort
            // 
            this.cboPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPort.Location = new Point(20, 20);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new Size(230, 22);
            this.cboPort.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(20, 60);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(105, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(145, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(105, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmPort
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(270, 105);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cboPort);
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPort";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
