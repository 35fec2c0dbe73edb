/*
 * Presents the channels as a read-only grid of eleven columns and edits one cell at a time through
 * a single floating text box or drop-down list laid over that cell. A left click or Enter calls
 * EditGrid, which records the cell in bakRow and bakCol and its old text in strBak, then shows the
 * editor. When the editor loses focus, its Leave handler writes the text back and, for the RX and
 * TX columns, fills or clears dependent cells. LoadData fills the grid from ModData.LoadCH, and
 * SaveData writes every row back through ModData.SaveCH, so between those calls the grid holds the
 * edit state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ku.util;
using System.Resources;
using A588.Model;

namespace A588
{
    public partial class FrmChannel : Form
    {
        /// <summary>
        /// Rows are created in the constructor from this value, and LoadData and SaveData loop up
        /// to it, so it must not exceed the row count.
        /// </summary>
        public int channelCount = 128;
        /// <summary>
        /// bakRow and bakCol are set by EditGrid when editing starts and read by the Leave handlers
        /// when it ends, so they name the cell that receives the edited text.
        /// </summary>
        int bakRow = 0; //编辑行
        int bakCol = 0; //编辑列
        /// <summary>
        /// TxtInput_Leave compares against this to skip unchanged input, and Esc copies it back
        /// into the text box.
        /// </summary>
        string strBak; //编辑备份

		public FrmChannel()
        {
            InitializeComponent();
            // Mouse clicks and Enter are the only ways into EditGrid; the grid is read-only, so
            // cell text changes only through the overlay controls.
            gridData.CellMouseClick += new DataGridViewCellMouseEventHandler(GridData_CellMouseClick);
            gridData.KeyDown += new KeyEventHandler(GridData_KeyDown);

            txtInput.KeyPress += new KeyPressEventHandler(TxtInput_KeyPress);
            txtInput.Leave += new EventHandler(TxtInput_Leave);
            // SaveChName keeps at most 10 encoded bytes of a name, whatever this character limit
            // allows.
            txtInput.MaxLength = 10;
            txtInput.TextAlign = HorizontalAlignment.Center;

            cboInput.Leave += new EventHandler(CboInput_Leave);
            cboInput.KeyPress += new KeyPressEventHandler(CboInput_KeyPress);

            gridData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridData.ColumnHeadersHeight = 28;
            gridData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            gridData.RowHeadersWidth = 58;
            gridData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridData.Scroll += new ScrollEventHandler(GridData_Scroll);
            gridData.Columns.Clear();
            // Eleven columns, 0 to 10, filled by LoadData in this order: RX, TX, DEC, ENC, WIDE,
            // POWER, SCAN, BCL, OPT, scramble group, name.
            for (int i = 0; i <= 10; i++)
            {
                DataGridViewColumn col = new DataGridViewTextBoxColumn();
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = 70;
                gridData.Columns.Add(col);
            }

            gridData.Rows.Clear();
            for (int i = 0; i < channelCount; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                // The header shows a 1-based channel number, while the row index i is the 0-based
                // index passed to ModData.
                row.HeaderCell.Value = (i + 1).ToString();
                gridData.Rows.Add(row);
            }

            gridData.Columns[8].Width = 112;
            gridData.Columns[9].Width = 112;
        }

         /// <summary>
         /// Every cell becomes an empty string, so a later SaveData sees a blank RX on each row and
         /// SaveCH erases each record and its name.
         /// </summary>
         internal void ClearCH()
        {
            for (int row = 0; row < gridData.Rows.Count; row++)
            {
                for (int col = 0; col < gridData.Columns.Count; col++)
                {
                    gridData[col, row].Value = "";
                }
            }
        }

        void CboInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Moving focus to the grid fires CboInput_Leave, which commits the choice.
            if (e.KeyChar == '\r') gridData.Focus();
        }

        void CboInput_Leave(object sender, EventArgs e)
        {
            cboInput.Visible = false;
            string data = cboInput.Text;
            // 修改DEC值后，若ENC为“无”，则自动联动为DEC的值
            if ((bakCol == 2) && gridData[2, bakRow].Value.Equals(MemoryChannel.QtDqtCode[0])
                && gridData[3, bakRow].Value.Equals(MemoryChannel.QtDqtCode[0]))
            {
                // The test reads both cells before DEC is overwritten, so ENC follows only when
                // DEC and ENC both held QtDqtCode[0]; an ENC that already differed is left alone.
                gridData[3, bakRow].Value = data;
            }
            gridData[bakCol, bakRow].Value = data;
        }

        void TxtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits by moving focus, which fires TxtInput_Leave. Esc only restores the old
            // text, so the later Leave finds it equal to strBak and returns early.
            if (e.KeyChar == '\r') gridData.Focus();
            if (e.KeyChar == (char)0x1B) txtInput.Text = strBak;

            // Backspace and '.' always pass, and the name column accepts any character; in the
            // other columns only digits pass, and everything else is swallowed through Handled.
            if (e.KeyChar == '.' || e.KeyChar == '\b') return;
            if (bakCol == 10) return;
            if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
            if (e.KeyChar == '.') return;

            e.Handled = true;
        }

        void TxtInput_Leave(object sender, EventArgs e)
        {
            txtInput.Visible = false;
            string data = txtInput.Text;
            // An unchanged value returns here, before dependent cells are touched and before focus
            // moves.
            if (data.Equals(strBak)) return;
            if (bakCol == 0)        //RX
            {
                // Clearing RX blanks columns 1 to 10 of the row; this is how a channel is deleted,
                // and SaveCH later writes 0xFF over its record.
                if (string.IsNullOrEmpty(data))
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        gridData[i, bakRow].Value = "";
                    }
                }
                else
                {
                    // The typed text goes through MemoryChannel.AdjustFreq before it is stored or
                    // copied into TX.
                    data = MemoryChannel.AdjustFreq(data);
                    // An empty DEC cell marks a row with no channel, so a new RX is copied to TX
                    // and the option cells get fixed entries of their lists. Existing rows keep
                    // their other cells.
                    if ("".Equals(gridData[2, bakRow].FormattedValue))
                    {
                        gridData[1, bakRow].Value = data;
                        gridData[2, bakRow].Value = MemoryChannel.QtDqtCode[0];
                        gridData[3, bakRow].Value = MemoryChannel.QtDqtCode[0];
                        gridData[4, bakRow].Value = MemoryChannel.WideItems[1];
                        gridData[5, bakRow].Value = MemoryChannel.PowerItems[2];
                        gridData[6, bakRow].Value = MemoryChannel.ScanItems[1];
                        gridData[7, bakRow].Value = MemoryChannel.BclItems[0];
                        gridData[8, bakRow].Value = MemoryChannel.OptionItems[0];
                        gridData[9, bakRow].Value = MemoryChannel.ScrbGroupItems[0];
                    }
                }
            }
            else if (bakCol == 1)   //TX
            {
                if (string.IsNullOrEmpty(data))
                {
                    // A blank TX also blanks ENC, matching LoadCH, which leaves Enc empty for a
                    // channel without TX.
                    gridData[3, bakRow].Value = "";
                }
                else
                {
                    data = MemoryChannel.AdjustFreq(data);
                    // A TX set on a row whose ENC is empty gives ENC the first tone code, so no
                    // frequency sits beside a blank ENC.
                    if ("".Equals(gridData[3, bakRow].FormattedValue))
                    {
                        gridData[3, bakRow].Value = MemoryChannel.QtDqtCode[0];
                    }
                }
            }
            // Writes to bakCol, which EditGrid may have redirected from the clicked column.
            gridData[bakCol, bakRow].Value = data;
            gridData.Focus();
        }

        void GridData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return; // e.g., right button click
            EditGrid();
        }

        void GridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled stops the grid's default Enter move to the next row, so
                // the editor opens on the current cell.
                e.Handled = true;
                EditGrid();
            }
        }

        void GridData_Scroll(object sender, ScrollEventArgs e)
        {
            // The overlays are placed at the cell's position when editing began, so after a scroll
            // they would no longer line up with it.
            if (txtInput.Visible) txtInput.Hide();
            if (cboInput.Visible) cboInput.Hide();
        }

        void EditGrid()
        {
            // The test reads only the cell's own style, so a color set on a row or column default
            // style does not lock the cell.
            if (gridData.CurrentCell.Style.BackColor == Color.SlateGray) return;        //编辑保护的记录不允许编辑

            bakRow = gridData.CurrentCell.RowIndex;
            bakCol = gridData.CurrentCell.ColumnIndex;

            if (bakRow < 0) return;
            if (bakCol < 0) return;

            // An empty RX redirects any column to RX, and ENC with an empty TX redirects to TX.
            // For example, clicking ENC on a row with RX but no TX opens column 1.
            if ((bakCol != 0) && "".Equals(gridData[0, bakRow].FormattedValue)) bakCol = 0;
            if ((bakCol == 3) && "".Equals(gridData[1, bakRow].FormattedValue)) bakCol = 1;
            // Selection moves to the redirected cell so the highlight matches what is being
            // edited.
            gridData.CurrentCell = gridData[bakCol, bakRow];
            strBak = gridData.CurrentCell.FormattedValue.ToString();

            // The rectangle is relative to the grid, so the grid's Left and Top are added to place
            // the overlay in form coordinates.
            Rectangle rect = gridData.GetCellDisplayRectangle(bakCol, bakRow, true);

            // Columns 0, 1 and 10 take free text; the others pick from lists.
            if (bakCol <= 1 || bakCol == 10)             // 0, 1, 10
            {
                txtInput.Left = rect.Left + gridData.Left;
                txtInput.Top = rect.Top + gridData.Top;
                txtInput.Size = new Size(rect.Width, rect.Height);
                txtInput.Text = strBak;
                txtInput.MaxLength = 10;
                txtInput.Visible = true;
                txtInput.Focus();
                txtInput.SelectAll();
            }
            else
            {
                cboInput.Left = rect.Left + gridData.Left;
                cboInput.Top = rect.Top + gridData.Top;
                cboInput.Size = new Size(rect.Width, rect.Height);
                cboInput.DropDownWidth = rect.Width;
                // One combo box serves every list column, so its items are rebuilt for each edit.
                cboInput.Items.Clear();
                switch (bakCol)
                {
                    case 2: //DEC
                    case 3:  //ENC
                        cboInput.Items.AddRange(MemoryChannel.QtDqtCode);
                        break;
                    case 5: //POWER
                        cboInput.Items.AddRange(MemoryChannel.PowerItems);
                        break;
                    case 6: //SCAN
                        cboInput.Items.AddRange(MemoryChannel.ScanItems);
                        break;
                    case 9: //扫描组
                        cboInput.Items.AddRange(MemoryChannel.ScrbGroupItems);
                        break;
                    case 4: //WIDE
						cboInput.Items.AddRange(MemoryChannel.WideItems);
						break;
					case 7: //BCL
						cboInput.Items.AddRange(MemoryChannel.BclItems);
						break;
					case 8: //OPT
						cboInput.Items.AddRange(MemoryChannel.OptionItems);
						break;
					default:
                        cboInput.Items.AddRange(MemoryChannel.CommonItems);
						break;
                }
                // The old text selects the matching list item before the box is shown.
                cboInput.Text = strBak;
                cboInput.Visible = true;
                cboInput.Focus();
            }
        }

        internal void Display()
        {
            // Headers are set by column index, so key 1104 goes to column 7 (BCL) even though it
            // is listed between ENC and WIDE.
            gridData.Columns[0].HeaderText = Common.dictLang["1100"];
            gridData.Columns[1].HeaderText = Common.dictLang["1101"];
            gridData.Columns[2].HeaderText = Common.dictLang["1102"];
            gridData.Columns[3].HeaderText = Common.dictLang["1103"];
            gridData.Columns[7].HeaderText = Common.dictLang["1104"];
            gridData.Columns[4].HeaderText = Common.dictLang["1105"];
            gridData.Columns[5].HeaderText = Common.dictLang["1106"];
            gridData.Columns[6].HeaderText = Common.dictLang["1107"];
            gridData.Columns[8].HeaderText = Common.dictLang["1111"];
            gridData.Columns[9].HeaderText = Common.dictLang["1110"];
            gridData.Columns[10].HeaderText = Common.dictLang["1112"];
            // Mono repaints the column headers only when told to.
            gridData.Invalidate();
        }

        internal void LoadData()
        {
            // Layout is suspended while up to 128 rows by 11 cells are written, and resumed once
            // at the end.
            SuspendLayout();

            for (int i = 0; i < channelCount; i++)
            {
                // LoadCH hands back ch.Clear() for a slot whose RX is unreadable or out of band.
                MemoryChannel ch = ModData.LoadCH(i);
                gridData[0, i].Value = ch.RxFreq;
                gridData[1, i].Value = ch.TxFreq;
                gridData[2, i].Value = ch.Dec;
                gridData[3, i].Value = ch.Enc;
                gridData[7, i].Value = ch.Bcl;
                gridData[4, i].Value = ch.Wide;
                gridData[5, i].Value = ch.Power;
                gridData[6, i].Value = ch.Scan;
                gridData[8, i].Value = ch.Opt;
                gridData[9, i].Value = ch.ScrbGroup;
                gridData[10, i].Value = ch.ChName;
            }

            ResumeLayout();
        }

        internal void SaveData()
        {
            // Moving focus to the grid makes an open overlay lose focus, so its Leave handler
            // commits the pending edit before the rows are read.
            gridData.Focus();

            for (int i = 0; i < channelCount; i++)
            {
                MemoryChannel ch = new MemoryChannel();
                // FormattedValue is used so that empty cells come back as strings for the empty-RX
                // and empty-TX checks in SaveCH.
                ch.RxFreq = gridData[0, i].FormattedValue.ToString();
                ch.TxFreq = gridData[1, i].FormattedValue.ToString();
                ch.Dec = gridData[2, i].FormattedValue.ToString();
                ch.Enc = gridData[3, i].FormattedValue.ToString();
                ch.Wide = gridData[4, i].FormattedValue.ToString();
                ch.Power = gridData[5, i].FormattedValue.ToString();
                ch.Scan = gridData[6, i].FormattedValue.ToString();
                ch.Bcl = gridData[7, i].FormattedValue.ToString();
                ch.Opt = gridData[8, i].FormattedValue.ToString();
                ch.ScrbGroup = gridData[9, i].FormattedValue.ToString();
                ch.ChName = gridData[10, i].FormattedValue.ToString();
                ModData.SaveCH(i, ch);
            }
        }

        internal void RefreshAll()
        {
            // Headers are set before the rows are filled from the memory image.
            Display();
            LoadData();
        }

        internal void TransferFocus()
        {
            // Moving focus to the grid commits any open overlay edit through its Leave handler.
            gridData.Focus();
        }
    }
}
