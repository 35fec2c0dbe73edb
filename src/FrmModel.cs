using System;
using System.Drawing;
using System.Windows.Forms;

namespace A588
{
    /// <summary>
    /// The band panel above the grid. FrmMain docks it borderless in the top panel of its split
    /// container.
    /// </summary>
    public class FrmModel : Form
    {
        private Label lblModel;
        private ComboBox cboModel;

        public FrmModel()
        {
            InitializeComponent();

            foreach (int[] range in Common.freqRanges)
            {
                cboModel.Items.Add(Common.FormatFreqRange(range));
            }
            cboModel.SelectionChangeCommitted += CboModel_SelectionChangeCommitted;
        }

        // Another band blanks the grid, since its channels lie outside the new band.
        private void CboModel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SaveData();
            FrmMain.pMain.NewFreqRange();
        }

        internal void Display()
        {
            lblModel.Text = Common.dictLang["1019"];
        }

        /// <summary>
        /// Also sets Common.freqRange, which the grid needs before it loads.
        /// </summary>
        internal void LoadData()
        {
            cboModel.SelectedIndex = ModData.LoadFreqRange();
        }

        internal void SaveData()
        {
            // NewFile calls this before the first LoadData, while no band is selected.
            if (cboModel.SelectedIndex >= 0)
            {
                ModData.SaveFreqRange(cboModel.SelectedIndex);
            }
        }

        private void InitializeComponent()
        {
            this.lblModel = new Label();
            this.cboModel = new ComboBox();
            this.SuspendLayout();
            // 
            // lblModel
            // 
            this.lblModel.Location = new Point(10, 20);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new Size(100, 22);
            this.lblModel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboModel
            // 
            this.cboModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboModel.Location = new Point(116, 20);
            this.cboModel.Name = "cboModel";
            this.cboModel.Size = new Size(150, 22);
            this.cboModel.TabIndex = 0;
            // 
            // FrmModel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 67);
            this.Controls.Add(this.cboModel);
            this.Controls.Add(this.lblModel);
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmModel";
            this.ResumeLayout(false);
        }
    }
}
