/*
 * Shows the program's name with the version and date from Config.appConfig, labelled with texts
 * from Common.dictLang; the only button closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A588
{
    /// <summary>
    /// Shows the name, version and date from res/config.json.
    /// </summary>
    public class FrmAbout : Form
    {
        private Label lblInfo;
        private Button btnClose;

        public FrmAbout()
        {
            InitializeComponent();

            Load += Form_Load;
            btnClose.Click += (sender, e) => Close();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Captions are looked up on every Load, so they follow whichever language table is in
            // place when the dialog opens.
            Text = Common.dictLang["1016"];
            btnClose.Text = Common.dictLang["1030"] + "(&C)";
            lblInfo.Text = string.Format("{0}\r\n{1}: {2}\r\n{3}: {4}", Config.appConfig.softname,
                Common.dictLang["1022"], Config.appConfig.version, Common.dictLang["1023"], Config.appConfig.date);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(20, 15);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(230, 60);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(145, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(105, 27);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(270, 125);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblInfo);
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
