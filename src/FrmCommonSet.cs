/*
 * Runs a settings dialog that shows the radio's general options and writes the user's choices back
 * through ModData. The constructor fills every drop-down with a fixed list of choices, some of
 * them localized through Common.dictLang. When the form loads, RefreshAll sets the localized
 * captions and then selects each control's stored value. Each combo value is the position of an
 * item in its list, and each checkbox value is 1 or 0. OK saves every control and closes the form,
 * while Cancel closes it without saving. The lists must be filled before LoadData runs, because
 * stored indices are only meaningful against that exact item order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A588
{
    public class FrmCommonSet : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox3;
        private ComboBox cboVoxDelay;
        private Label lblVoxDelay;
        private ComboBox cboVoxLevel;
        private Label lblVoxLevel;
        private Label lblTot;
        private ComboBox cboTot;
        private Label lblSQL;
        private ComboBox cboSQL;
        private Label lblVoice;
        private ComboBox cboVoice;
        private Label lblRogerTone;
        private ComboBox cboRogerTone;
        private CheckBox chkBeep;
        private CheckBox chkNOAA;
        private GroupBox groupBox2;
        private CheckBox chkDualWatch;
        private ComboBox cboWorkMode;
        private Label lblWorkMode;
        private ComboBox cboSideKey;
        private Label lblSideKey;
        private ComboBox cboBackLightDuration;
        private Label lblBackLight;
        private CheckBox chkElectronicClock;
        private ComboBox cboPowSaveMode;
        private Label lblPowerSave;
        private ComboBox cboScanMode;
        private Label lblScanMode;
        private ComboBox cboKeylock;
        private Label lblKeyLock;
        private CheckBox chkHouseMonitor;
        private CheckBox chkWhisper;
        private Button btnCancel;
        private Button btnOk;
        private ComboBox cboAlarmType;
        private Label lblAlarmType;

        /// <summary>
        /// The order in which items are added matters: ModData stores and returns the item's index,
        /// not its text, so inserting or reordering items shifts the meaning of every saved value
        /// after that point.
        /// </summary>
        public FrmCommonSet()
        {
            InitializeComponent();

            Load += Form_Load;
            btnOk.Click += Btn_Click;
            btnCancel.Click += Btn_Click;

            // Index 0 is the localized entry, and indices 1 to 10 map to 30 to 300 seconds in
            // steps of 30, so index 3 is 90.
            cboTot.Items.Add(Common.dictLang["1020"]);
            for (int i = 1; i <= 10; i++)
            {
                cboTot.Items.Add(i * 30);
            }

            // The index equals the level shown, from 0 to 9.
            for (int i = 0; i <= 9; i++)
            {
                cboSQL.Items.Add(i);
            }

            cboVoice.Items.Add(Common.dictLang["1020"]);
            cboVoice.Items.Add(Common.dictLang["1021"]);

            cboRogerTone.Items.Add(Common.dictLang["1020"]);
            for (int i = 1; i <= 10; i++)
            {
                cboRogerTone.Items.Add(i);
            }

            cboSideKey.Items.Add(Common.dictLang["1020"]);
            cboSideKey.Items.Add(Common.dictLang["1203"]);
            cboSideKey.Items.Add(Common.dictLang["1204"]);
            cboSideKey.Items.Add(Common.dictLang["1216"]);
            cboSideKey.Items.Add(Common.dictLang["1322"]);
            cboSideKey.Items.Add(Common.dictLang["1328"]);

            cboWorkMode.Items.Add(Common.dictLang["1212"]);
            cboWorkMode.Items.Add(Common.dictLang["1213"]);
            cboWorkMode.Items.Add(Common.dictLang["1214"]);
            cboWorkMode.Items.Add(Common.dictLang["1215"]);

            cboScanMode.Items.Add(Common.dictLang["1210"]);
            cboScanMode.Items.Add(Common.dictLang["1209"]);
            cboScanMode.Items.Add(Common.dictLang["1211"]);

            cboKeylock.Items.Add(Common.dictLang["1020"]);
            cboKeylock.Items.Add(Common.dictLang["1021"]);

            // Index 0 is the localized entry, index 1 is 1:4 and index 2 is 1:8.
            cboPowSaveMode.Items.Add(Common.dictLang["1020"]);
            cboPowSaveMode.Items.Add("1:4");
            cboPowSaveMode.Items.Add("1:8");

            cboBackLightDuration.Items.Add("5");
            cboBackLightDuration.Items.Add("10");
            cboBackLightDuration.Items.Add("30");
            cboBackLightDuration.Items.Add(Common.dictLang["1332"]);

            cboAlarmType.Items.Add(Common.dictLang["1334"]);
            cboAlarmType.Items.Add(Common.dictLang["1333"]);

            cboVoxLevel.Items.Add(Common.dictLang["1020"]);
            for (int i = 1; i <= 9; i++)
            {
                cboVoxLevel.Items.Add(i);
            }

            // The list mixes a string with doubles: index 0 is 0.3, and index i from 1 to 5 is i
            // times 0.5, so index 2 shows 1 and index 5 shows 2.5. Only the index is saved.
            cboVoxDelay.Items.Add("0.3");
            for (int i = 1; i <= 5; i++)
            {
                cboVoxDelay.Items.Add(i * 0.5);
            }
        }

        /// <summary>
        /// This runs after the constructor has filled the lists, so the stored indices in LoadData
        /// fall within populated item lists.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            RefreshAll();
        }

        /// <summary>
        /// Dispatches on the Name string assigned in InitializeComponent, so renaming either button
        /// silently disables it. A sender that is not a Button makes the cast yield null and
        /// throws.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            switch ((sender as Button).Name)
            {
                case "btnOk":
                    // Saving happens before Close, so the values are written while the controls
                    // still hold the user's selections.
                    SaveData();
                    Close();
                    break;
                case "btnCancel":
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Every caption is looked up in Common.dictLang by key, which replaces the designer's
        /// placeholder text. The "(&amp;O)" and "(&amp;C)" suffixes keep the Alt+O and Alt+C
        /// mnemonics in every language.
        /// </summary>
        internal void Display()
        {
            SuspendLayout();
            Text = Common.dictLang["1017"];
            btnOk.Text = Common.dictLang["1031"] + "(&O)";
            btnCancel.Text = Common.dictLang["1032"] + "(&C)";
            lblSQL.Text = Common.dictLang["1301"];
            lblTot.Text = Common.dictLang["1302"];
            lblVoice.Text = Common.dictLang["1313"];
            lblRogerTone.Text = Common.dictLang["1327"];
            lblSideKey.Text = Common.dictLang["1325"];
            lblWorkMode.Text = Common.dictLang["1329"];
            lblScanMode.Text = Common.dictLang["1312"];
            lblKeyLock.Text = Common.dictLang["1330"];
            lblPowerSave.Text = Common.dictLang["1318"];
            lblBackLight.Text = Common.dictLang["1331"];
            lblAlarmType.Text = Common.dictLang["1335"];
            groupBox3.Text = Common.dictLang["1204"];
            lblVoxLevel.Text = Common.dictLang["1303"];
            lblVoxDelay.Text = Common.dictLang["1304"];
            chkBeep.Text = Common.dictLang["1317"];
            chkDualWatch.Text = Common.dictLang["1320"];
            chkWhisper.Text = Common.dictLang["1321"];
            chkNOAA.Text = Common.dictLang["1322"];
            chkHouseMonitor.Text = Common.dictLang["1323"];
            chkElectronicClock.Text = Common.dictLang["1324"];
            ResumeLayout();
        }

        /// <summary>
        /// For each combo, a stored index at or past the item count falls back to 0. For example, a
        /// TOT value of 12 against 11 items selects index 0. An index of -1 leaves the combo with
        /// nothing selected, and lower values make SelectedIndex throw.
        /// </summary>
        internal void LoadData()
        {
            SuspendLayout();
            #region 加载
            int index = ModData.LoadTOT();
            cboTot.SelectedIndex = index >= cboTot.Items.Count ? 0 : index;

            index = ModData.LoadSQL();
            cboSQL.SelectedIndex = index >= cboSQL.Items.Count ? 0 : index;

            index = ModData.LoadVoice();
            cboVoice.SelectedIndex = index >= cboVoice.Items.Count ? 0 : index;

            index = ModData.LoadRogerTone();
            cboRogerTone.SelectedIndex = index >= cboRogerTone.Items.Count ? 0 : index;

            index = ModData.LoadSideKey();
            cboSideKey.SelectedIndex = index >= cboSideKey.Items.Count ? 0 : index;

            index = ModData.LoadWorkMode();
            cboWorkMode.SelectedIndex = index >= cboWorkMode.Items.Count ? 0 : index;

            index = ModData.LoadScanMode();
            cboScanMode.SelectedIndex = index >= cboScanMode.Items.Count ? 0 : index;

            index = ModData.LoadKeyLock();
            cboKeylock.SelectedIndex = index >= cboKeylock.Items.Count ? 0 : index;

            index = ModData.LoadPowSaveMode();
            cboPowSaveMode.SelectedIndex = index >= cboPowSaveMode.Items.Count ? 0 : index;

            index = ModData.LoadBackLightDuration();
            cboBackLightDuration.SelectedIndex = index >= cboBackLightDuration.Items.Count ? 0 : index;

            index = ModData.LoadAlarmType();
            cboAlarmType.SelectedIndex = index >= cboAlarmType.Items.Count ? 0 : index;

            index = ModData.LoadBeep();
            // Only the value 1 checks a box; 0 or any other stored value leaves it unchecked.
            chkBeep.Checked = index == 1;

            index = ModData.LoadDualWatch();
            chkDualWatch.Checked = index == 1;

            index = ModData.LoadWhisper();
            chkWhisper.Checked = index == 1;

            index = ModData.LoadNOAA();
            chkNOAA.Checked = index == 1;

            index = ModData.LoadHouseMonitor();
            chkHouseMonitor.Checked = index == 1;

            // chkWhisper, chkHouseMonitor and chkElectronicClock are hidden in the designer, yet
            // their stored values are still loaded here and written back on OK.
            index = ModData.LoadElectronicClock();
            chkElectronicClock.Checked = index == 1;

            index = ModData.LoadVoxLevel();
            cboVoxLevel.SelectedIndex = index >= cboVoxLevel.Items.Count ? 0 : index;

            index = ModData.LoadVoxDelay();
            cboVoxDelay.SelectedIndex = index >= cboVoxDelay.Items.Count ? 0 : index;
            #endregion

            ResumeLayout();
        }

        /// <summary>
        /// Writes each combo's SelectedIndex as is, so a combo with no selection passes -1.
        /// Checkboxes are written as 1 when checked and 0 otherwise, matching the test in LoadData.
        /// </summary>
        internal void SaveData()
        {
            #region 保存

            ModData.SaveTOT(cboTot.SelectedIndex);
            ModData.SaveSQL(cboSQL.SelectedIndex);
            ModData.SaveVoice(cboVoice.SelectedIndex);
            ModData.SaveRogerTone(cboRogerTone.SelectedIndex);
            ModData.SaveSideKey(cboSideKey.SelectedIndex);
            ModData.SaveWorkMode(cboWorkMode.SelectedIndex);
            ModData.SaveScanMode(cboScanMode.SelectedIndex);
            ModData.SaveKeyLock(cboKeylock.SelectedIndex);
            ModData.SavePowSaveMode(cboPowSaveMode.SelectedIndex);
            ModData.SaveBackLightDuration(cboBackLightDuration.SelectedIndex);
            ModData.SaveAlarmType(cboAlarmType.SelectedIndex);
            ModData.SaveBeep(chkBeep.Checked ? 1 : 0);
            ModData.SaveDualWatch(chkDualWatch.Checked ? 1 : 0);
            ModData.SaveWhisper(chkWhisper.Checked ? 1 : 0);
            ModData.SaveNOAA(chkNOAA.Checked ? 1 : 0);
            ModData.SaveHouseMonitor(chkHouseMonitor.Checked ? 1 : 0);
            ModData.SaveElectronicClock(chkElectronicClock.Checked ? 1 : 0);
            ModData.SaveVoxLevel(cboVoxLevel.SelectedIndex);
            ModData.SaveVoxDelay(cboVoxDelay.SelectedIndex);
            #endregion
        }

        /// <summary>
        /// Captions are set before values so that the whole form is refreshed in one pass.
        /// </summary>
        internal void RefreshAll()
        {
            Display();
            LoadData();
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag limits release of managed components to explicit disposal.
            // Finalization skips them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: groupBox3 holds the two vox controls and sits inside groupBox2 with
        /// the rest of the settings. Every combo uses DropDownList, so the user can only pick
        /// listed items, which keeps SelectedIndex the only value that is saved. The button Name
        /// values set here are the strings Btn_Click compares against.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboVoxDelay = new System.Windows.Forms.ComboBox();
            this.lblVoxDelay = new System.Windows.Forms.Label();
            this.cboVoxLevel = new System.Windows.Forms.ComboBox();
            this.lblVoxLevel = new System.Windows.Forms.Label();
            this.lblTot = new System.Windows.Forms.Label();
            this.cboTot = new System.Windows.Forms.ComboBox();
            this.lblSQL = new System.Windows.Forms.Label();
            this.cboSQL = new System.Windows.Forms.ComboBox();
            this.lblVoice = new System.Windows.Forms.Label();
            this.cboVoice = new System.Windows.Forms.ComboBox();
            this.lblRogerTone = new System.Windows.Forms.Label();
            this.cboRogerTone = new System.Windows.Forms.ComboBox();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.chkNOAA = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboAlarmType = new System.Windows.Forms.ComboBox();
            this.lblAlarmType = new System.Windows.Forms.Label();
            this.cboSideKey = new System.Windows.Forms.ComboBox();
            this.lblSideKey = new System.Windows.Forms.Label();
            this.cboBackLightDuration = new System.Windows.Forms.ComboBox();
            this.lblBackLight = new System.Windows.Forms.Label();
            this.chkElectronicClock = new System.Windows.Forms.CheckBox();
            this.cboPowSaveMode = new System.Windows.Forms.ComboBox();
            this.lblPowerSave = new System.Windows.Forms.Label();
            this.cboScanMode = new System.Windows.Forms.ComboBox();
            this.lblScanMode = new System.Windows.Forms.Label();
            this.cboKeylock = new System.Windows.Forms.ComboBox();
            this.lblKeyLock = new System.Windows.Forms.Label();
            this.chkHouseMonitor = new System.Windows.Forms.CheckBox();
            this.chkWhisper = new System.Windows.Forms.CheckBox();
            this.chkDualWatch = new System.Windows.Forms.CheckBox();
            this.cboWorkMode = new System.Windows.Forms.ComboBox();
            this.lblWorkMode = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cboVoxDelay);
            this.groupBox3.Controls.Add(this.lblVoxDelay);
            this.groupBox3.Controls.Add(this.cboVoxLevel);
            this.groupBox3.Controls.Add(this.lblVoxLevel);
            this.groupBox3.Location = new System.Drawing.Point(273, 29);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(237, 97);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Vox";
            // 
            // cboVoxDelay
            // 
            this.cboVoxDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoxDelay.FormattingEnabled = true;
            this.cboVoxDelay.Location = new System.Drawing.Point(122, 57);
            this.cboVoxDelay.Name = "cboVoxDelay";
            this.cboVoxDelay.Size = new System.Drawing.Size(100, 22);
            this.cboVoxDelay.TabIndex = 11;
            // 
            // lblVoxDelay
            // 
            this.lblVoxDelay.Location = new System.Drawing.Point(16, 57);
            this.lblVoxDelay.Name = "lblVoxDelay";
            this.lblVoxDelay.Size = new System.Drawing.Size(100, 23);
            this.lblVoxDelay.TabIndex = 22;
            this.lblVoxDelay.Text = "Vox Delay[s]";
            this.lblVoxDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboVoxLevel
            // 
            this.cboVoxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoxLevel.FormattingEnabled = true;
            this.cboVoxLevel.Location = new System.Drawing.Point(122, 30);
            this.cboVoxLevel.Name = "cboVoxLevel";
            this.cboVoxLevel.Size = new System.Drawing.Size(100, 22);
            this.cboVoxLevel.TabIndex = 10;
            // 
            // lblVoxLevel
            // 
            this.lblVoxLevel.Location = new System.Drawing.Point(16, 30);
            this.lblVoxLevel.Name = "lblVoxLevel";
            this.lblVoxLevel.Size = new System.Drawing.Size(100, 22);
            this.lblVoxLevel.TabIndex = 21;
            this.lblVoxLevel.Text = "Vox Level";
            this.lblVoxLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTot
            // 
            this.lblTot.Location = new System.Drawing.Point(13, 20);
            this.lblTot.Name = "lblTot";
            this.lblTot.Size = new System.Drawing.Size(110, 22);
            this.lblTot.TabIndex = 8;
            this.lblTot.Text = "Time Out Timer[s]";
            this.lblTot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTot
            // 
            this.cboTot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTot.FormattingEnabled = true;
            this.cboTot.Location = new System.Drawing.Point(137, 21);
            this.cboTot.Name = "cboTot";
            this.cboTot.Size = new System.Drawing.Size(120, 22);
            this.cboTot.TabIndex = 0;
            // 
            // lblSQL
            // 
            this.lblSQL.Location = new System.Drawing.Point(13, 48);
            this.lblSQL.Name = "lblSQL";
            this.lblSQL.Size = new System.Drawing.Size(110, 22);
            this.lblSQL.TabIndex = 9;
            this.lblSQL.Text = "Squelch level";
            this.lblSQL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboSQL
            // 
            this.cboSQL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSQL.FormattingEnabled = true;
            this.cboSQL.Location = new System.Drawing.Point(137, 48);
            this.cboSQL.Name = "cboSQL";
            this.cboSQL.Size = new System.Drawing.Size(120, 22);
            this.cboSQL.TabIndex = 1;
            // 
            // lblVoice
            // 
            this.lblVoice.Location = new System.Drawing.Point(14, 75);
            this.lblVoice.Name = "lblVoice";
            this.lblVoice.Size = new System.Drawing.Size(117, 22);
            this.lblVoice.TabIndex = 24;
            this.lblVoice.Text = "Voice Annunciation";
            this.lblVoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboVoice
            // 
            this.cboVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoice.FormattingEnabled = true;
            this.cboVoice.Location = new System.Drawing.Point(137, 75);
            this.cboVoice.Name = "cboVoice";
            this.cboVoice.Size = new System.Drawing.Size(120, 22);
            this.cboVoice.TabIndex = 2;
            // 
            // lblRogerTone
            // 
            this.lblRogerTone.Location = new System.Drawing.Point(13, 104);
            this.lblRogerTone.Name = "lblRogerTone";
            this.lblRogerTone.Size = new System.Drawing.Size(110, 22);
            this.lblRogerTone.TabIndex = 39;
            this.lblRogerTone.Text = "Roger Tone";
            this.lblRogerTone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRogerTone
            // 
            this.cboRogerTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRogerTone.FormattingEnabled = true;
            this.cboRogerTone.Location = new System.Drawing.Point(137, 105);
            this.cboRogerTone.Name = "cboRogerTone";
            this.cboRogerTone.Size = new System.Drawing.Size(120, 22);
            this.cboRogerTone.TabIndex = 3;
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Location = new System.Drawing.Point(295, 216);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(83, 18);
            this.chkBeep.TabIndex = 12;
            this.chkBeep.Text = "Beep Tone";
            this.chkBeep.UseVisualStyleBackColor = true;
            // 
            // chkNOAA
            // 
            this.chkNOAA.AutoSize = true;
            this.chkNOAA.Location = new System.Drawing.Point(295, 273);
            this.chkNOAA.Name = "chkNOAA";
            this.chkNOAA.Size = new System.Drawing.Size(56, 18);
            this.chkNOAA.TabIndex = 15;
            this.chkNOAA.Text = "NOAA";
            this.chkNOAA.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboAlarmType);
            this.groupBox2.Controls.Add(this.lblAlarmType);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.cboSideKey);
            this.groupBox2.Controls.Add(this.lblSideKey);
            this.groupBox2.Controls.Add(this.cboBackLightDuration);
            this.groupBox2.Controls.Add(this.lblBackLight);
            this.groupBox2.Controls.Add(this.chkElectronicClock);
            this.groupBox2.Controls.Add(this.cboPowSaveMode);
            this.groupBox2.Controls.Add(this.lblPowerSave);
            this.groupBox2.Controls.Add(this.cboScanMode);
            this.groupBox2.Controls.Add(this.lblScanMode);
            this.groupBox2.Controls.Add(this.cboKeylock);
            this.groupBox2.Controls.Add(this.lblKeyLock);
            this.groupBox2.Controls.Add(this.chkHouseMonitor);
            this.groupBox2.Controls.Add(this.chkWhisper);
            this.groupBox2.Controls.Add(this.chkDualWatch);
            this.groupBox2.Controls.Add(this.cboWorkMode);
            this.groupBox2.Controls.Add(this.lblWorkMode);
            this.groupBox2.Controls.Add(this.chkNOAA);
            this.groupBox2.Controls.Add(this.chkBeep);
            this.groupBox2.Controls.Add(this.cboRogerTone);
            this.groupBox2.Controls.Add(this.lblRogerTone);
            this.groupBox2.Controls.Add(this.cboVoice);
            this.groupBox2.Controls.Add(this.lblVoice);
            this.groupBox2.Controls.Add(this.cboSQL);
            this.groupBox2.Controls.Add(this.lblSQL);
            this.groupBox2.Controls.Add(this.cboTot);
            this.groupBox2.Controls.Add(this.lblTot);
            this.groupBox2.Location = new System.Drawing.Point(13, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(530, 338);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // cboAlarmType
            // 
            this.cboAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlarmType.FormattingEnabled = true;
            this.cboAlarmType.Location = new System.Drawing.Point(137, 300);
            this.cboAlarmType.Name = "cboAlarmType";
            this.cboAlarmType.Size = new System.Drawing.Size(120, 22);
            this.cboAlarmType.TabIndex = 60;
            // 
            // lblAlarmType
            // 
            this.lblAlarmType.Location = new System.Drawing.Point(13, 300);
            this.lblAlarmType.Name = "lblAlarmType";
            this.lblAlarmType.Size = new System.Drawing.Size(131, 22);
            this.lblAlarmType.TabIndex = 61;
            this.lblAlarmType.Text = "Alarm Type";
            this.lblAlarmType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboSideKey
            // 
            this.cboSideKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSideKey.FormattingEnabled = true;
            this.cboSideKey.Location = new System.Drawing.Point(137, 133);
            this.cboSideKey.Name = "cboSideKey";
            this.cboSideKey.Size = new System.Drawing.Size(120, 22);
            this.cboSideKey.TabIndex = 4;
            // 
            // lblSideKey
            // 
            this.lblSideKey.Location = new System.Drawing.Point(13, 132);
            this.lblSideKey.Name = "lblSideKey";
            this.lblSideKey.Size = new System.Drawing.Size(110, 22);
            this.lblSideKey.TabIndex = 59;
            this.lblSideKey.Text = "Side Key";
            this.lblSideKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBackLightDuration
            // 
            this.cboBackLightDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBackLightDuration.FormattingEnabled = true;
            this.cboBackLightDuration.Location = new System.Drawing.Point(137, 272);
            this.cboBackLightDuration.Name = "cboBackLightDuration";
            this.cboBackLightDuration.Size = new System.Drawing.Size(120, 22);
            this.cboBackLightDuration.TabIndex = 9;
            // 
            // lblBackLight
            // 
            this.lblBackLight.Location = new System.Drawing.Point(13, 272);
            this.lblBackLight.Name = "lblBackLight";
            this.lblBackLight.Size = new System.Drawing.Size(131, 22);
            this.lblBackLight.TabIndex = 57;
            this.lblBackLight.Text = "Backlight Duration[s]";
            this.lblBackLight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkElectronicClock
            // 
            this.chkElectronicClock.AutoSize = true;
            this.chkElectronicClock.Location = new System.Drawing.Point(401, 220);
            this.chkElectronicClock.Name = "chkElectronicClock";
            this.chkElectronicClock.Size = new System.Drawing.Size(109, 18);
            this.chkElectronicClock.TabIndex = 17;
            this.chkElectronicClock.Text = "Electronic clock";
            this.chkElectronicClock.UseVisualStyleBackColor = true;
            this.chkElectronicClock.Visible = false;
            // 
            // cboPowSaveMode
            // 
            this.cboPowSaveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPowSaveMode.FormattingEnabled = true;
            this.cboPowSaveMode.Location = new System.Drawing.Point(137, 244);
            this.cboPowSaveMode.Name = "cboPowSaveMode";
            this.cboPowSaveMode.Size = new System.Drawing.Size(120, 22);
            this.cboPowSaveMode.TabIndex = 8;
            // 
            // lblPowerSave
            // 
            this.lblPowerSave.Location = new System.Drawing.Point(13, 243);
            this.lblPowerSave.Name = "lblPowerSave";
            this.lblPowerSave.Size = new System.Drawing.Size(110, 22);
            this.lblPowerSave.TabIndex = 54;
            this.lblPowerSave.Text = "PowerSave";
            this.lblPowerSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboScanMode
            // 
            this.cboScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScanMode.FormattingEnabled = true;
            this.cboScanMode.Location = new System.Drawing.Point(137, 188);
            this.cboScanMode.Name = "cboScanMode";
            this.cboScanMode.Size = new System.Drawing.Size(120, 22);
            this.cboScanMode.TabIndex = 6;
            // 
            // lblScanMode
            // 
            this.lblScanMode.Location = new System.Drawing.Point(13, 188);
            this.lblScanMode.Name = "lblScanMode";
            this.lblScanMode.Size = new System.Drawing.Size(80, 22);
            this.lblScanMode.TabIndex = 52;
            this.lblScanMode.Text = "Scan Mode";
            this.lblScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboKeylock
            // 
            this.cboKeylock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKeylock.FormattingEnabled = true;
            this.cboKeylock.Location = new System.Drawing.Point(137, 216);
            this.cboKeylock.Name = "cboKeylock";
            this.cboKeylock.Size = new System.Drawing.Size(120, 22);
            this.cboKeylock.TabIndex = 7;
            // 
            // lblKeyLock
            // 
            this.lblKeyLock.Location = new System.Drawing.Point(13, 215);
            this.lblKeyLock.Name = "lblKeyLock";
            this.lblKeyLock.Size = new System.Drawing.Size(110, 22);
            this.lblKeyLock.TabIndex = 50;
            this.lblKeyLock.Text = "Key Lock";
            this.lblKeyLock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkHouseMonitor
            // 
            this.chkHouseMonitor.AutoSize = true;
            this.chkHouseMonitor.Location = new System.Drawing.Point(403, 244);
            this.chkHouseMonitor.Name = "chkHouseMonitor";
            this.chkHouseMonitor.Size = new System.Drawing.Size(107, 18);
            this.chkHouseMonitor.TabIndex = 16;
            this.chkHouseMonitor.Text = "House Monitor";
            this.chkHouseMonitor.UseVisualStyleBackColor = true;
            this.chkHouseMonitor.Visible = false;
            // 
            // chkWhisper
            // 
            this.chkWhisper.AutoSize = true;
            this.chkWhisper.Location = new System.Drawing.Point(403, 268);
            this.chkWhisper.Name = "chkWhisper";
            this.chkWhisper.Size = new System.Drawing.Size(75, 18);
            this.chkWhisper.TabIndex = 14;
            this.chkWhisper.Text = "Whisper ";
            this.chkWhisper.UseVisualStyleBackColor = true;
            this.chkWhisper.Visible = false;
            // 
            // chkDualWatch
            // 
            this.chkDualWatch.AutoSize = true;
            this.chkDualWatch.Location = new System.Drawing.Point(295, 244);
            this.chkDualWatch.Name = "chkDualWatch";
            this.chkDualWatch.Size = new System.Drawing.Size(89, 18);
            this.chkDualWatch.TabIndex = 13;
            this.chkDualWatch.Text = "Dual Watch";
            this.chkDualWatch.UseVisualStyleBackColor = true;
            // 
            // cboWorkMode
            // 
            this.cboWorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorkMode.FormattingEnabled = true;
            this.cboWorkMode.Location = new System.Drawing.Point(137, 161);
            this.cboWorkMode.Name = "cboWorkMode";
            this.cboWorkMode.Size = new System.Drawing.Size(120, 22);
            this.cboWorkMode.TabIndex = 5;
            // 
            // lblWorkMode
            // 
            this.lblWorkMode.Location = new System.Drawing.Point(13, 161);
            this.lblWorkMode.Name = "lblWorkMode";
            this.lblWorkMode.Size = new System.Drawing.Size(80, 22);
            this.lblWorkMode.TabIndex = 45;
            this.lblWorkMode.Text = "Work Mode";
            this.lblWorkMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(286, 377);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Location = new System.Drawing.Point(148, 377);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(105, 27);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // FrmCommonSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 423);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmCommonSet";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmCommonSet";
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    #endregion
}
