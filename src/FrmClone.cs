/*
 * Progress dialog for one clone session with the radio. It owns a Serial1, passes it the address
 * range and the read or write direction, and opens and starts the port when the form loads.
 * Serial1 reports back through the IProgress and IError methods from threads other than the UI
 * thread, so every control update goes through KuFunction.Invoke. The caller must set AddrBegin,
 * AddrEnd and CloneFlag before showing the form, and Common.dictLang must already be loaded
 * because the constructor reads texts from it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Ku;
using Ku.util;

namespace A588
{
    public class FrmClone : Form, IProgress, IError
    {
        Serial1 serial;
        /// <summary>
        /// These properties write straight into Serial1's fields, which the session reads once it
        /// starts in FrmClone_Load.
        /// </summary>
        public int AddrBegin { get { return serial.addrBegin; } set { serial.addrBegin = value; } }
        public int AddrEnd { get { return serial.addrEnd; } set { serial.addrEnd = value; } }
        public ECloneFlag CloneFlag { get { return serial.cloneFlag; } set { serial.cloneFlag = value; } }
        public FrmClone()
        {
            InitializeComponent();

            serial = new Serial1();
            serial.progress = this;

            progressBar1.Value = 0;

            this.Load += FrmClone_Load;
            this.FormClosing += FrmClone_FormClosing;

            Display();
        }

        private void FrmClone_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the placeholder text set by the designer.
                lblMsg.Text = "";
                serial.Baudrate = 9600;
                // The port name is built from the configured number, e.g. port 3 gives COM3. A
                // failure to open or start is shown in the label instead of being thrown.
                serial.Port = "COM" + Config.appConfig.port;
                serial.Open();
                serial.Start();
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        private void FrmClone_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serial.IsOpened)
            {
                serial.Close();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            serial.Close();
            this.Close();
        }

        private void ShowMsg(string text)
        {
            KuFunction.Invoke(this, new Action(() => {
                lblMsg.Text = text;
            }));
        }

        private void AddLog(string text)
        {
            KuFunction.Invoke(this, new Action(() => {
                txtLog.AppendText(text + "\r\n");
            }));
        }

        private void Display()
        {
            btnClose.Text = Common.dictLang["1032"] + "(&C)";
        }

        public void OnStart()
        {
            string str = CloneFlag == ECloneFlag.Read ? Common.dictLang["8001"] : Common.dictLang["8002"];
            ShowMsg(string.Format("{0} - {1}%", str, 0));
        }

        public void OnStop()
        {
            string str = CloneFlag == ECloneFlag.Read ? Common.dictLang["9009"] : Common.dictLang["9010"];
            ShowMsg(str);
            KuFunction.Invoke(this, new Action(() => {
                // When the session ends, the close button's text changes from the key 1032 text to
                // the key 1030 text, both here on success and in OnError.
                btnClose.Text = Common.dictLang["1030"] + "(&C)";
            }));
        }

        public void OnProgress(long current, long max, params object[] args)
        {
            // Whole percent of bytes done, e.g. 128 of 512 gives 25; the value is computed here
            // and captured by the action that runs on the UI thread.
            int value = (int)(current * 100 / max);
            KuFunction.Invoke(this, new Action(() => {
                progressBar1.Value = value;
            }));

            string str = CloneFlag == ECloneFlag.Read ? Common.dictLang["8001"] : Common.dictLang["8002"];
            ShowMsg(string.Format("{0} - {1}%", str, value));
        }

        public void OnError(System.Exception ex)
        {
            KuFunction.Invoke(this, new Action(() => {
                // Turns the label red for the error; nothing in this form sets it back to green.
                this.lblMsg.ForeColor = Color.Red;
            }));
            ShowMsg(KuFunction.GetError(ex));
            KuFunction.Invoke(this, new Action(() => {
                btnClose.Text = Common.dictLang["1030"] + "(&C)";
            }));
        }

        private System.ComponentModel.IContainer components = null;
        private ProgressBar progressBar1;
        private Button btnClose;
        private Label lblMsg;
        private TextBox txtLog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.btnClose = new Button();
            this.lblMsg = new Label();
            this.txtLog = new TextBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = Color.WhiteSmoke;
            this.progressBar1.Location = new Point(32, 27);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(480, 30);
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Value = 20;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(407, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(105, 27);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = SystemColors.Control;
            this.lblMsg.FlatStyle = FlatStyle.Flat;
            this.lblMsg.Font = new Font("Arial Narrow", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = Color.Green;
            this.lblMsg.Location = new Point(35, 74);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(347, 48);
            this.lblMsg.TabIndex = 6;
            this.lblMsg.Text = "读取完成";
            this.lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtLog
            // 
            this.txtLog.Location = new Point(0, 140);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new Size(544, 221);
            this.txtLog.TabIndex = 7;
            // 
            // FrmClone
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 131);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.progressBar1);
            this.DoubleBuffered = true;
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmClone";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
