/*
 * Builds a quantity estimate for the drawing and shows it in a read-only grid. On load,
 * CreateTable walks the slab-area polygons and the line-footing lines of the DrawingPanel, asks a
 * Slab or Footing for its parts, and merges them into one DataTable. ShowTable then binds a sorted
 * view of that table to the grid, adds sum rows and sets headings, alignment and number formats.
 * CreateTable must run before ShowTable, because ShowTable reads the table from m_Table. Mouse
 * handlers, attached after loading, put a longer column description in the status bar.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using SYRALIO;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace FootingDesigner
{
	/// <summary>
	/// Keeps the Fd and DrawingPanel given to the constructor and reads them only when the form
	/// loads.
	/// </summary>
	public class frmEstimate : System.Windows.Forms.Form
	{
#region フィールド
        private System.Windows.Forms.ContextMenuStrip ctm;
        private System.Windows.Forms.ToolStripMenuItem ctmCopy;
        private System.Windows.Forms.ToolStripMenuItem ctmSelectAll;
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private SYRALIO.C1FlexGridEx fg;
		/// <summary>
		/// Passed unchanged to every Slab and Footing built in CreateTable.
		/// </summary>
		private Fd m_Fd = null;
		/// <summary>
		/// Supplies the polygons and lines to estimate, and is also passed to each Slab and
		/// Footing.
		/// </summary>
		private DrawingPanel m_Dp = null;
		/// <summary>
		/// Holds one row per merged part. CreateTable fills it and ShowTable shows it through a
		/// DataView.
		/// </summary>
		private DataTable m_Table = null;
		private System.ComponentModel.IContainer components = null;
#endregion
#region コンストラクタ
		public frmEstimate(Fd fd,DrawingPanel dp)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			m_Fd = fd;
			m_Dp = dp;
		}
#endregion
#region イベントハンドラ
		/// <summary>
		/// Builds and shows the table. Any failure is reported in a message box rather than thrown,
		/// so the form still opens, possibly with an empty grid.
		/// </summary>
		private void frmEstimate_Load(object sender,System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + "：積算";

				CreateTable();
				ShowTable();
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,Application.ProductName,
					MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Runs in finally so that the status-bar hints work even when building the table
				// failed.
				AddHandler();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// MouseCol is the grid column under the pointer; columns 1 to 8 get a fuller description
		/// than their headings. Column 0, the hidden column 9 and positions off the columns leave
		/// the previous text unchanged.
		/// </summary>
		private void fg_MouseMove(object sender,MouseEventArgs e)
		{
			switch(fg.MouseCol)
			{
				case 1:
					sts.Items[0].Text = "部材区分";
					break;
				case 2:
					sts.Items[0].Text = "部材名称";
					break;
				case 3:
					sts.Items[0].Text = "ｺﾝｸﾘｰﾄ体積(m3)";
					break;
				case 4:
					sts.Items[0].Text = "鉄筋長さ(m)";
					break;
				case 5:
					sts.Items[0].Text = "鉄筋重量(kg)";
					break;
				case 6:
					sts.Items[0].Text = "鉄筋数量";
					break;
				case 7:
					sts.Items[0].Text = "鉄筋長さ小計(m)";
					break;
				case 8:
					sts.Items[0].Text = "鉄筋重量小計(kg)";
					break;
			}
		}
        /// <summary>
        /// Clears the same label that fg_MouseMove fills, because sl is the only item in sts.
        /// </summary>
        private void fg_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }
#endregion
#region プライベートメソッド
		private void AddHandler()
		{
			fg.MouseMove += new MouseEventHandler(fg_MouseMove);
			fg.MouseLeave += new EventHandler(fg_MouseLeave);
		}
        /// <summary>
        /// Doubles each single quote so a value stays inside the quoted literal of a
        /// DataTable.Select filter; for example, a name with one quote becomes a name with two.
        /// Null is returned as is.
        /// </summary>
        private static string EscapeFilter(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Recreates m_Table with nine columns and adds every part of every slab and footing into
        /// it. Parts with the same key share one row. Any exception is rethrown as an
        /// ApplicationException whose message ends with the form and method name.
        /// </summary>
        private void CreateTable()
        {
            DataColumn dc = null;
            DataRow dr = null;

            try
            {
                m_Table = new DataTable();

                dc = new DataColumn("F_Type", typeof(string));
                m_Table.Columns.Add(dc);
                dc = new DataColumn("F_Name", typeof(string));
                m_Table.Columns.Add(dc);
                dc = new DataColumn("F_Volume", typeof(float));
                m_Table.Columns.Add(dc);
                dc = new DataColumn("F_Length", typeof(float));
                m_Table.Columns.Add(dc);
                dc = new DataColumn("F_Weight", typeof(float));
                m_Table.Columns.Add(dc);
                dc = new DataColumn("F_Quantity", typeof(int));
                m_Table.Columns.Add(dc);
                dc = new DataColumn("F_LengthSum", typeof(float));
                m_Table.Columns.Add(dc);
                dc = new DataColumn("F_WeightSum", typeof(float));
                m_Table.Columns.Add(dc);
                dc = new DataColumn("F_Order", typeof(string));
                m_Table.Columns.Add(dc);

                // Only polygons on the SlabArea layer are estimated; every other polygon is
                // ignored.
                for (int i = 0; i < m_Dp.Polygons.Count; i++)
                {
                    if (m_Dp.Polygons[i].Layer == LayerEnum.SlabArea.ToString())
                    {
                        PolygonObject po = m_Dp.Polygons[i];
                        Slab slab = new Slab(m_Fd, m_Dp, po);
                        List<Parts> parts = slab.GetParts();

                        for (int ii = 0; ii < parts.Count; ii++)
                        {
                            string strType = parts[ii].Type;
                            string strName = parts[ii].Name;
                            float voVolume = parts[ii].Volume;
                            float ftLength = parts[ii].Length;
                            // Weight of one piece is the value Footing.GetBarWeight returns for
                            // the part name times its length. ftWeightSum multiplies that by the
                            // quantity.
                            float ftWeight = Footing.GetBarWeight(strName) * ftLength;
                            int iQuantity = parts[ii].Quantity;
                            float ftWeightSum = ftWeight * iQuantity;
                            string strOrder = parts[ii].Order;

                            // Concrete parts merge on type and name alone, whatever their length.
                            // Any other type also needs an equal F_Length, so the same bar cut to
                            // two lengths gets two rows.
                            string st = "F_Type = 'ｺﾝｸﾘｰﾄ' AND F_Name = '" + EscapeFilter(strName) + "'";
                            if (strType != "ｺﾝｸﾘｰﾄ")
                                st = "F_Type = '" + EscapeFilter(strType) + "' AND F_Name = '" + EscapeFilter(strName) + "' AND F_Length = " + ftLength.ToString();
                            DataRow[] drs = m_Table.Select(st, string.Empty, DataViewRowState.CurrentRows);

                            // A new key gets its own row holding all nine values of this part.
                            if (drs.Length == 0)
                            {
                                dr = m_Table.NewRow();
                                dr["F_Type"] = strType;
                                dr["F_Volume"] = voVolume;
                                dr["F_Name"] = strName;
                                dr["F_Length"] = ftLength;
                                dr["F_Weight"] = ftWeight;
                                dr["F_Quantity"] = iQuantity;
                                dr["F_LengthSum"] = ftLength * iQuantity;
                                dr["F_WeightSum"] = ftWeightSum;
                                dr["F_Order"] = strOrder;
                                m_Table.Rows.Add(dr);
                            }
                            else
                            {
                                // A merge adds volume, quantity, length subtotal and weight
                                // subtotal; F_Length, F_Weight and F_Order keep the first part's
                                // values. Example: a bar of length 3.5 with quantity 4, then one
                                // of the same key with quantity 6, gives quantity 10 and length
                                // subtotal 35.
                                drs[0]["F_Volume"] = Convert.ToSingle(drs[0]["F_Volume"]) + voVolume;
                                drs[0]["F_Quantity"] = Convert.ToInt32(drs[0]["F_Quantity"]) + iQuantity;
                                drs[0]["F_LengthSum"] = Convert.ToSingle(drs[0]["F_LengthSum"]) + ftLength * iQuantity;
                                drs[0]["F_WeightSum"] = Convert.ToSingle(drs[0]["F_WeightSum"]) + ftWeightSum;
                            }
                        }
                    }
                }
                // Same key and merge as for slabs, into the same table, so a footing part whose
                // key matches a slab part adds into that slab part's row.
                for (int i = 0; i < m_Dp.Lines.Count; i++)
                {
                    if (m_Dp.Lines[i].Layer == LayerEnum.LineFooting.ToString())
                    {
                        LineObject lo = m_Dp.Lines[i];
                        Footing footing = new Footing(m_Fd, m_Dp, lo);
                        List<Parts> parts = footing.GetParts();

                        for (int ii = 0; ii < parts.Count; ii++)
                        {
                            string strType = parts[ii].Type;
                            string strName = parts[ii].Name;
                            float voVolume = parts[ii].Volume;
                            float ftLength = parts[ii].Length;
                            float ftWeight = Footing.GetBarWeight(strName) * ftLength;
                            int iQuantity = parts[ii].Quantity;
                            float ftWeightSum = ftWeight * iQuantity;
                            string strOrder = parts[ii].Order;

                            string st = "F_Type = 'ｺﾝｸﾘｰﾄ' AND F_Name = '" + EscapeFilter(strName) + "'";
                            if (strType != "ｺﾝｸﾘｰﾄ")
                                st = "F_Type = '" + EscapeFilter(strType) + "' AND F_Name = '" + EscapeFilter(strName) + "' AND F_Length = " + ftLength.ToString();

                            DataRow[] drs = m_Table.Select(st, string.Empty, DataViewRowState.CurrentRows);

                            if (drs.Length == 0)
                            {
                                dr = m_Table.NewRow();
                                dr["F_Type"] = strType;
                                dr["F_Volume"] = voVolume;
                                dr["F_Name"] = strName;
                                dr["F_Length"] = ftLength;
                                dr["F_Weight"] = ftWeight;
                                dr["F_Quantity"] = iQuantity;
                                dr["F_LengthSum"] = ftLength * iQuantity;
                                dr["F_WeightSum"] = ftWeightSum;
                                dr["F_Order"] = strOrder;
                                m_Table.Rows.Add(dr);
                            }
                            else
                            {
                                drs[0]["F_Volume"] = Convert.ToSingle(drs[0]["F_Volume"]) + voVolume;
                                drs[0]["F_Quantity"] = Convert.ToInt32(drs[0]["F_Quantity"]) + iQuantity;
                                drs[0]["F_LengthSum"] = Convert.ToSingle(drs[0]["F_LengthSum"]) + ftLength * iQuantity;
                                drs[0]["F_WeightSum"] = Convert.ToSingle(drs[0]["F_WeightSum"]) + ftWeightSum;
                            }
                        }
                    }
                }
            }
            catch (Exception e) { throw new ApplicationException(e.Message + "(" + this.Name + ".CreateTable)"); }
            finally
            {
                if (dc!=null) dc.Dispose();
            }
        }
        /// <summary>
        /// Binds m_Table to the grid and formats it. Grid column 0 is the fixed column, and columns
        /// 1 to 9 follow the table's column order, ending with F_Order.
        /// </summary>
        private void ShowTable()
        {
            try
            {
                fg.Redraw = false;
                string st = string.Empty;
                // Rows are shown grouped by F_Order, then by name and length in descending order.
                // Insertion order, slabs first, does not set what is displayed.
                string sd = "F_Order, F_Name DESC, F_Length DESC";
                DataView dv = new DataView(m_Table, st, sd, DataViewRowState.CurrentRows);

                // The grid shows a view, so m_Table itself is not reordered.
                fg.DataSource = dv;
                fg.ShowCursor = true;
                fg.ShowSortPosition = ShowSortPositionEnum.None;
                fg.ShowErrors = true;
                fg.HighLight = HighLightEnum.WithFocus;
                fg.AllowAddNew = false;
                fg.AllowEditing = false;
                fg.AllowDelete = false;
                fg.AllowSorting = AllowSortingEnum.None;
                // Existing subtotal rows are cleared first, then grand-total rows captioned 合計 are
                // added below the data. They sum volume (column 3), length subtotal (column 7) and
                // weight subtotal (column 8).
                fg.Subtotal(AggregateEnum.Clear);
                fg.SubtotalPosition = SubtotalPositionEnum.BelowData;
                fg.Subtotal(AggregateEnum.Sum, 0, 1, 1, 3,"合計");
                fg.Subtotal(AggregateEnum.Sum, 0, 1, 1, 7,"合計");
                fg.Subtotal(AggregateEnum.Sum, 0, 1, 1, 8,"合計");

                // Replaces the bound column names in header row 0 with display captions.
                fg[0, 1] = "部材区分";
                fg[0, 2] = "名称";
                fg[0, 3] = "体積(m3)";
                fg[0, 4] = "長さ(m)";
                fg[0, 5] = "重量(kg)";
                fg[0, 6] = "数量";
                fg[0, 7] = "長さ小計(m)";
                fg[0, 8] = "重量小計(kg)";
                // Headings are centred and data is right-aligned. The two text columns are then
                // switched to left alignment.
                for (int i = 1; i < fg.Cols.Count; i++)
                {
                    fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                    fg.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                }
                fg.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
                fg.Cols[2].TextAlign = TextAlignEnum.LeftCenter;
                fg.Cols[3].Format = "0.000";
                fg.Cols[4].Format = "0.000";
                fg.Cols[5].Format = "0.000";
                fg.Cols[7].Format = "0.0";
                fg.Cols[8].Format = "0.0";
                fg.Cols[0].Width = 20;
                fg.Cols[1].Width = 80;
                fg.Cols[2].Width = 60;
                fg.Cols[3].Width = 60;
                fg.Cols[4].Width = 60;
                fg.Cols[5].Width = 60;
                fg.Cols[6].Width = 60;
                fg.Cols[7].Width = 80;
                fg.Cols[8].Width = 80;
                // F_Order is needed only for sorting, so its column is hidden.
                fg.Cols[9].Visible = false;
                fg.Rows.MinSize = 19;
            }
            catch (Exception e) { throw new ApplicationException(e.Message + "(" + this.Name + ".ShowTable)"); }
            finally
            {
                // In finally so that painting resumes even when binding or formatting throws.
                fg.Redraw = true;
            }
        }
#endregion
#region 自動生成コード
	    /// <summary>
	    /// Releases the designer components container, and then the form itself.
	    /// </summary>
	    protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEstimate));
            this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.fg = new SYRALIO.C1FlexGridEx();
            this.ctm.SuspendLayout();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
            this.SuspendLayout();
            // 
            // ctm
            // 
            this.ctm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmCopy,
            this.ctmSelectAll});
            this.ctm.Name = "ctm";
            this.ctm.Size = new System.Drawing.Size(177, 48);
            // 
            // ctmCopy
            // 
            this.ctmCopy.Name = "ctmCopy";
            this.ctmCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.ctmCopy.Size = new System.Drawing.Size(176, 22);
            this.ctmCopy.Text = "ｺﾋﾟｰ(&C)";
            // 
            // ctmSelectAll
            // 
            this.ctmSelectAll.Name = "ctmSelectAll";
            this.ctmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.ctmSelectAll.Size = new System.Drawing.Size(176, 22);
            this.ctmSelectAll.Text = "全て選択(&A)";
            // 
            // sts
            // 
            this.sts.BackColor = System.Drawing.Color.OldLace;
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 339);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(624, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 1;
            // 
            // sl
            // 
            this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            this.sl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fg
            // 
            this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fg.BackColor = System.Drawing.Color.FloralWhite;
            this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            this.fg.ContextMenuStrip = this.ctm;
            this.fg.Location = new System.Drawing.Point(5, 5);
            this.fg.Name = "fg";
            this.fg.Size = new System.Drawing.Size(612, 332);
            this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
            this.fg.TabIndex = 0;
            // 
            // frmEstimate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.fg);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.Chocolate;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEstimate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmEstimate_Load);
            this.ctm.ResumeLayout(false);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
#endregion
    }
}
