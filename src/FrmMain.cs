/*
 * Runs the main window of an editor whose whole working state is the byte array
 * ModData.dataBuffer. The window hosts a model form and a channel form as borderless children, and
 * routes file, read, write, port and language commands to them. Data moves in one loop: OpenFile
 * or a clone fills the buffer, RefreshAll and LoadData push it into the child forms, and SaveData
 * pulls their edits back before every new, save, language change or clone. The UI language is
 * stored in the buffer too, so loading data can switch it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Ku.util;

namespace A588
{
    public partial class FrmMain : Form
    {
        internal FrmChannel frmChannel;
        private FrmModel frmModel;
        /// <summary>
        /// Static handle to the main form, assigned in the constructor.
        /// </summary>
        internal static FrmMain pMain;
        public String curPath = "";
        /// <summary>
        /// Its UTF-8 bytes, Base64-encoded, form the header that every .data file must start with;
        /// SaveFile writes it and OpenFile rejects content without it.
        /// </summary>
        String authString = "Quarelor,A588";    //文件格式无加密标记；版本号变动在前；不向下兼容  　

        public FrmMain()
        {
            InitializeComponent();
            this.Icon = new Icon(Common.LogoPath);

            pMain = this;
            // Lets the form see key presses before child controls do, which the Ctrl+Shift+Alt
            // shortcuts in FrmMain_KeyDown depend on.
            this.KeyPreview = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.DoubleBuffered = true;

            this.Load += FrmMain_Load;
            this.FormClosing += FrmMain_FormClosing;
            this.KeyDown += FrmMain_KeyDown;
            tool_New.Click += Menu_New_Click;
            tool_Open.Click += Menu_Open_Click;
            tool_Save.Click += Menu_Save_Click;
            tool_Read.Click += Menu_Read_Click;
            tool_Write.Click += Menu_Write_Click;
            tool_About.Click += Menu_About_Click;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            Common.Init();
            frmChannel = new FrmChannel();
            // A Form can only be given a Parent control once it is no longer top-level, so this
            // must come before the Parent assignment.
            frmChannel.TopLevel = false;
            frmChannel.Parent = container.Panel2;
            frmChannel.FormBorderStyle = FormBorderStyle.None;
            frmChannel.Dock = DockStyle.Fill;

            frmModel = new FrmModel();
            frmModel.TopLevel = false;
            frmModel.Parent = container.Panel1;
            frmModel.FormBorderStyle = FormBorderStyle.None;
            frmModel.Dock = DockStyle.Fill;

            // Must come after both child forms exist, because NewFile starts with SaveData, which
            // calls into frmModel and frmChannel.
            NewFile();

            frmChannel.Show();
            frmModel.Show();

            lblPort.Text = "COM" + Config.appConfig.port;
            lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A background thread does not keep the process alive once the main window closes.
            Thread t = new Thread(UpdateTime);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Refreshes the clock label once per second until an exception ends the loop; the catch
        /// ends it silently.
        /// </summary>
        private void UpdateTime()
        {
            try
            {
                while (true)
                {
                    KuFunction.Invoke(this, () =>
                    {
                        lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    });
                    Thread.Sleep(1000);
                }
            }
            catch (Exception) { }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists application settings such as the port shown in the status bar.
            Config.SaveAppConfig();
        }

        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.Control && e.Alt)
            {
                //记忆按钮
                if (e.KeyCode == Keys.M)
                {
                    FrmMemory frm = new FrmMemory();
                    frm.ShowDialog(this);
                    // The buffer is reloaded into the child forms only when the memory dialog
                    // reports a change.
                    if (frm.flagChanged)
                    {
                        LoadData();
                    }
                }
                //打开数据编辑界面
                if (e.KeyCode == Keys.N)
                {
                    System.Diagnostics.Process.Start("ConfigEditer.exe");
                    // The current process is ended right after the external editor starts.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
        }

        //新建
        private void Menu_New_Click(object sender, EventArgs e)
        {
            NewFile();
        }
        /// <summary>
        /// Commits current edits, then loads the bundled default data file and clears curPath, so
        /// the next Save goes through Save As.
        /// </summary>
        internal void NewFile()
        {
            SaveData();

            curPath = "";
            String path = Path.Combine(Common.appDir, "res", "default.data");
            OpenFile(path);
            RefreshAll();
            UpdateTitle();
        }

        //打开
        private void Menu_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Open file...";
            openFileDialog1.Filter = "data files (*.data)|*.data";
            openFileDialog1.DefaultExt = ".data";
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    OpenFile(openFileDialog1.FileName);
                    // curPath is updated only after OpenFile succeeds; if OpenFile throws, the
                    // previous path and title stay.
                    curPath = openFileDialog1.FileName;
                    RefreshAll();
                    UpdateTitle();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        //保存
        private void Menu_Save_Click(object sender, EventArgs e)
        {
            // An empty path, as after NewFile, makes Save behave as Save As.
            if (string.IsNullOrEmpty(curPath))
            {
                Menu_SaveAs_Click(sender, e);
                return;
            }
            SaveFile(curPath);
        }

        //另存为
        private void Menu_SaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "SaveAs...";
            saveFileDialog1.Filter = "data files (*.data)|*.data";
            saveFileDialog1.DefaultExt = ".data";
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // SaveFile shows its own success or error message.
                SaveFile(saveFileDialog1.FileName);
                curPath = saveFileDialog1.FileName;
                UpdateTitle();
            }
        }

        //退出
        private void Menu_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //读频
        private void Menu_Read_Click(object sender, EventArgs e)
        {
            // Commits edits so the buffer is current before the clone dialog runs.
            SaveData();
            FrmClone frm = new FrmClone()
            {
                CloneFlag = ECloneFlag.Read,
                AddrBegin = ModData.addrChName,
                AddrEnd = 0x1800
            };
            frm.ShowDialog(this);

            // Reloads the forms and title from whatever the read left in the buffer, including a
            // possibly changed language and frequency range.
            RefreshAll();
            UpdateTitle();
        }

        //写频
        private void Menu_Write_Click(object sender, EventArgs e)
        {
            // Without this the radio would receive the buffer as it was before the latest edits.
            SaveData();
            FrmClone frm = new FrmClone()
            {
                CloneFlag = ECloneFlag.Write,
                AddrBegin = ModData.addrChName,
                AddrEnd = 0x1800
            };
            frm.ShowDialog(this);
        }

        //功能选择
        private void menu_CommonSet_Click(object sender, EventArgs e)
        {
            FrmCommonSet frm = new FrmCommonSet();
            frm.ShowDialog(this);
        }

        //串口
        private void Menu_Port_Click(object sender, EventArgs e)
        {
            FrmPort frm = new FrmPort();
            frm.ShowDialog(this);
            lblPort.Text = "COM" + Config.appConfig.port;
        }

        //中文
        private void Menu_CHS_Click(object sender, EventArgs e)
        {
            SetLang("CHS");
        }

        //英语
        private void Menu_ENG_Click(object sender, EventArgs e)
        {
            SetLang("ENG");
        }

        /// <summary>
        /// Because the language items use CheckOnClick, clicking the already active language would
        /// uncheck it, so that case only re-checks the item. Otherwise the choice is written into
        /// the buffer as 1 for CHS and 0 for ENG, and RefreshAll then reads it back and applies it.
        /// </summary>
        public void SetLang(String lang)
        {
            if (Config.lang.Equals(lang)) {
                if (lang.Equals("CHS"))
                {
                    menu_CHS.Checked = true;
                }
                else
                {
                    menu_ENG.Checked = true;
                }
                return;
            }
            ModData.SaveLang(lang.Equals("CHS") ? 1 : 0);
            // Runs after SaveLang so the edits from the forms are committed before RefreshAll
            // reloads them.
            SaveData();
            RefreshAll();
        }

        //关于
        private void Menu_About_Click(object sender, EventArgs e)
        {
            FrmAbout frm = new FrmAbout();
            frm.ShowDialog(this);
        }

        //显示
        private void Display()
        {
            // Rebuilds every menu and tool tip text from Common.dictLang, adding the access-key
            // suffixes itself, then lets both child forms relabel their own controls.
            this.SuspendLayout();

            menu_File.Text = Common.dictLang["1001"] + "(&F)";
            menu_New.Text = Common.dictLang["1002"] + "(&N)";
            menu_Open.Text = Common.dictLang["1003"] + "(&O)";
            menu_Save.Text = Common.dictLang["1004"] + "(&S)";
            menu_SaveAs.Text = Common.dictLang["1005"] + "(&A)";
            menu_Exit.Text = Common.dictLang["1006"] + "(&Q)";
            menu_Program.Text = Common.dictLang["1007"] + "(&P)";
            menu_Read.Text = Common.dictLang["1008"] + "(&R)";
            menu_Write.Text = Common.dictLang["1009"] + "(&W)";
            menu_CommonSet.Text = Common.dictLang["1017"];
            menu_Set.Text = Common.dictLang["1010"] + "(&S)";
            menu_Port.Text = Common.dictLang["1011"] + "(&P)";
            menu_Lang.Text = Common.dictLang["1012"] + "(&L)";
            menu_CHS.Text = Common.dictLang["1013"];
            menu_ENG.Text = Common.dictLang["1014"];
            menu_Help.Text = Common.dictLang["1015"];
            menu_About.Text = Common.dictLang["1016"];

            tool_New.ToolTipText = Common.dictLang["1002"];
            tool_Open.ToolTipText = Common.dictLang["1003"];
            tool_Save.ToolTipText = Common.dictLang["1004"];
            tool_Read.ToolTipText = Common.dictLang["1008"];
            tool_Write.ToolTipText = Common.dictLang["1009"];
            tool_About.ToolTipText = Common.dictLang["1016"];

            frmChannel.Display();
            frmModel.Display();

            this.ResumeLayout();
        }

        //刷新数据
        public void LoadData()
        {
            frmModel.LoadData();
            frmChannel.LoadData();
        }

        //保存数据
        public void SaveData()
        {
            // Model first, then channels; LoadData uses the same order.
            frmModel.SaveData();
            frmChannel.SaveData();
        }

        //显示刷新
        public void RefreshAll()
        {
            //语言处理
            String lang = ModData.LoadLang() == 1 ? "CHS" : "ENG";
            // The UI is re-translated only when the stored language differs from Config.lang. For
            // example, opening a file that stores 0 while Config.lang is "CHS" switches the checks
            // to English, reloads the dictionary and calls Display.
            if (!lang.Equals(Config.lang))
            {
                Config.lang = lang;
                if (lang.Equals("CHS"))
                {
                    menu_CHS.Checked = true;
                    menu_ENG.Checked = false;
                }
                else
                {
                    menu_CHS.Checked = false;
                    menu_ENG.Checked = true;
                }
                Common.InitLang();
                Display();
            }
            // Runs on every call, whether or not the language changed.
            LoadData();
        }

        //标题刷新
        private void UpdateTitle()
        {
            // For example, this gives "name [range]", and with a saved path "name [range]
            // [C:\a.data]"; the range part is taken from Common.freqRange.
            this.Text = String.Format("{0} [{1}]", Config.appConfig.softname, Common.FormatFreqRange(Common.freqRange));
            if (!String.IsNullOrEmpty(curPath))
            {
                this.Text = String.Format("{0} [{1}]", this.Text, curPath);
            }
        }

        //载入空白频率范围
        internal void NewFreqRange()
        {
            // The title is rebuilt because it shows the frequency range.
            frmChannel.ClearCH();
            UpdateTitle();
        }
        #region 文件存取操作

        //打开文件
        private void OpenFile(String path)
        {
            String content = File.ReadAllText(path);
            // The 13-byte authString encodes to 20 Base64 characters. The file is those characters
            // followed by the Base64 of the whole data buffer.
            String head = Convert.ToBase64String(Encoding.UTF8.GetBytes(authString));
            if (!content.StartsWith(head)) throw new Exception(Common.dictLang["9007"]);//文件格式错误

            // Everything after the header is decoded as one Base64 block; invalid text makes
            // FromBase64String throw, which Menu_Open_Click turns into a message box.
            String text = content.Substring(head.Length);
            byte[] data = Convert.FromBase64String(text);
            // A payload shorter than the buffer overwrites only its leading bytes and the rest
            // keeps its earlier contents; a longer one makes BlockCopy throw.
            Buffer.BlockCopy(data, 0, ModData.dataBuffer, 0, data.Length);
        }

        //保存文件
        private void SaveFile(String path)
        {
            // Commits the forms' edits first so the file matches what is on screen.
            SaveData(); //保存当前数据
            try
            {
                String head = Convert.ToBase64String(Encoding.UTF8.GetBytes(authString));
                // The whole buffer is written, so its length is exactly what OpenFile later copies
                // back.
                String content = head + Convert.ToBase64String(ModData.dataBuffer);
                File.WriteAllText(path, content);
                MessageBox.Show(Common.dictLang["9008"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
