/*
 * A Windows Forms dialog that lists the sections of a structural calculation report, lets the user
 * tick which ones to output, and lets them pick font sizes for the plan and stress drawings. The
 * constructor creates an empty four-column table. On Load, AddRecord fills it with rows that
 * depend on m_Fd and Footing.FootingType, ShowTable binds it to the grid sorted by F_Group, and
 * AddHandler then wires the events. In the grid, ticking a section header applies the same tick to
 * that section's items. OK renumbers the ticked items and clears the cancel flag; the caller then
 * reads Cancel, the item arrays and the font sizes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SYRALIO;

namespace FootingDesigner
{
	public class frmCalculate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.ErrorProvider err;
		private SYRALIO.C1FlexGridEx fg;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.LinkLabel lnkCheckOff;
		private System.Windows.Forms.LinkLabel lnkCheckOn;
        private ComboBox cboPlanFont;
        private Label lblPlanFont;
        private ComboBox cboStressFont;
        private Label lblStressFont;
        /// <summary>
        /// Must be set before Load runs, because AddRecord reads its Policy and UseSpanTable.
        /// </summary>
        private Fd m_Fd = null;
		/// <summary>
		/// The single store of report items, which the grid edits through a DataView. F_Group is a
		/// four-character code: the first two characters name the section and the last two the
		/// item, and "00" marks the section header (for example "0200" heads "0201" to "0203").
		/// </summary>
		private DataTable m_Table = null;
		/// <summary>
		/// Starts true, so closing by Cancel, Esc or the window box reports a cancel; only
		/// btnOk_Click sets it to false.
		/// </summary>
		private bool m_Cancel = true;
		private System.ComponentModel.IContainer components = null;

		public frmCalculate(Fd fd)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			m_Fd = fd;
			CreateTable();
		}
		#region プロパティ
		public bool Cancel
		{
			get {return m_Cancel;}
		}
		/// <summary>
		/// Returns every row, ticked or not, ordered by F_Group, each as number + " " + item (e.g.
		/// "  1.1 建物概要"); the cover row, whose number is empty, gives " 表紙".
		/// </summary>
		public string[] AllItems
		{
			get
			{
				ArrayList list = new ArrayList();
				string strFilter = string.Empty;
				string strSort = "F_Group";
				DataRow[] rows = m_Table.Select(strFilter, strSort, DataViewRowState.CurrentRows);
				for (int i = 0; i < rows.Length; i++)
				{
					string number = rows[i]["F_Number"].ToString();
					string item = rows[i]["F_Item"].ToString();
					list.Add(number + " " + item);
				}
				return (string[])list.ToArray(typeof(string));
			}
		}
		/// <summary>
		/// Same format as AllItems but only ticked rows, section headers included.
		/// </summary>
		public string[] Selected
		{
			get
			{
				ArrayList list = new ArrayList();
				string strFilter = "F_Output = true";
				string strSort = "F_Group";
				DataRow[] rows = m_Table.Select(strFilter, strSort, DataViewRowState.CurrentRows);
				for (int i = 0; i < rows.Length; i++)
				{
					string number = rows[i]["F_Number"].ToString();
					string item = rows[i]["F_Item"].ToString();
					list.Add(number + " " + item);
				}
				return (string[])list.ToArray(typeof(string));
			}
		}
		public string[] OutputItems
		{
			get
			{
				ArrayList list = new ArrayList();
				// SUBSTRING in a DataColumn expression is 1-based, so (3, 2) takes the last two
				// characters: "0100" is dropped as a header, while "0001" (cover) gives "01" and
				// is kept.
				string strFilter = "F_Output = true AND SUBSTRING(F_Group, 3, 2) <> '00'";
				string strSort = "F_Group";
				DataRow[] rows = m_Table.Select(strFilter, strSort, DataViewRowState.CurrentRows);
				for (int i = 0; i < rows.Length; i++)
				{
					string number = rows[i]["F_Number"].ToString();
					string item = rows[i]["F_Item"].ToString();
					list.Add(number + " " + item);
				}
				return (string[])list.ToArray(typeof(string));
			}
		}
        /// <summary>
        /// Load sets both combo boxes to "8", and their lists hold only 5 to 12, so the text parses
        /// as a number.
        /// </summary>
        public float PlanFontSize
        {
            get { return Convert.ToSingle(cboPlanFont.Text); }
        }
        public float StressFontSize
        {
            get { return Convert.ToSingle(cboStressFont.Text); }
        }
		#endregion

		#region イベント
		/// <summary>
		/// AddRecord must run before ShowTable so the grid binds to a filled view; AddHandler sits
		/// in finally so the controls are wired even if filling fails.
		/// </summary>
		private void frmCalculate_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + "：計算項目";
                cboPlanFont.Text = "8";
                cboStressFont.Text = "8";
				AddRecord();
				ShowTable();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				AddHandler();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Picks the status text by the control's Name; a name not listed leaves the text as it
		/// was.
		/// </summary>
		private void Control_MouseEnter(object sender, System.EventArgs e)
		{
			Control ctl = (Control)sender;
			switch (ctl.Name)
			{
				case "lnkCheckOn":
					sl.Text = "全ての項目にﾁｪｯｸを入れます。";
					break;
				case "lnkCheckOff":
					sl.Text = "全ての項目のﾁｪｯｸをはずします。";
					break;
				case "btnOk":
					sl.Text = "構造計算書を出力します。";
					break;
				case "btnCancel":
					sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
					break;
			}
		}
		private void Control_MouseLeave(object sender, System.EventArgs e)
		{
			sl.Text = string.Empty;
		}
		/// <summary>
		/// Ticks every row, headers included; the bound grid shows the change through the view.
		/// </summary>
		private void lnkCheckOn_Click(object sender, System.EventArgs e)
		{
			try
			{
				for (int i = 0; i < m_Table.Rows.Count; i++)
				{
					DataRow row = m_Table.Rows[i];
					row["F_Output"] = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		private void lnkCheckOff_Click(object sender, System.EventArgs e)
		{
			try
			{
				for (int i = 0; i < m_Table.Rows.Count; i++)
				{
					DataRow row = m_Table.Rows[i];
					row["F_Output"] = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		private void ctmCopy_Click(object sender, System.EventArgs e)
		{
			Clipboard.SetDataObject(fg.SetClipEx(true, ""));
		}
		private void ctmSelectAll_Click(object sender, System.EventArgs e)
		{
			fg.SelectAllEx();
		}
		/// <summary>
		/// Renumber runs before Close so the numbers that Selected and OutputItems return follow
		/// only the ticked items.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			Renumber();
			m_Cancel = false;
			Close();
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();	
		}
		/// <summary>
		/// Grid column 0 is the fixed row header and column 4 is hidden, so only columns 1 to 3 set
		/// a hint; sts.Items[0] is the label sl.
		/// </summary>
		private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (fg.MouseCol)
			{
				case 1:
					sts.Items[0].Text = "計算項目No";
					break;
				case 2:
					sts.Items[0].Text = "計算項目";
					break;
				case 3:
					sts.Items[0].Text = "出力する場合、ﾁｪｯｸを入れます。";
					break;
			}
		}
		private void fg_MouseLeave(object sender, System.EventArgs e)
		{
			sl.Text = string.Empty;
		}
		/// <summary>
		/// Column 3 is the output tick and the hidden column 4 holds F_Group. When a header row
		/// ("xx00") changes, every later row whose code starts with the same two characters gets
		/// the same value. For example, unticking "0200" also unticks 0201, 0202 and 0203. Rows are
		/// sorted by F_Group, so a section's items come after its header.
		/// </summary>
		private void fg_AfterEdit(object sender, RowColEventArgs e)
		{
			try
			{
				if (e.Col == 3)
				{
					string group = fg[e.Row, 4].ToString();
					string sect = group.Substring(0, 2);
					string subs = group.Substring(2);
					if (subs == "00")
					{
						bool flag = Convert.ToBoolean(fg[e.Row, 3]);
						for (int i = e.Row + 1; i < fg.Rows.Count; i++)
						{
							if (fg[i, 4].ToString().Substring(0, 2) == sect)
								fg[i, 3] = flag;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// Each call adds a further subscription to every event, so this should run only once; Load
		/// calls it.
		/// </summary>
		private void AddHandler()
		{
			lnkCheckOn.MouseEnter += new System.EventHandler(Control_MouseEnter);
			lnkCheckOff.MouseEnter += new System.EventHandler(Control_MouseEnter);
			btnOk.MouseEnter += new System.EventHandler(Control_MouseEnter);
			btnCancel.MouseEnter += new System.EventHandler(Control_MouseEnter);

			lnkCheckOn.MouseLeave += new System.EventHandler(Control_MouseLeave);
			lnkCheckOff.MouseLeave += new System.EventHandler(Control_MouseLeave);
			btnOk.MouseLeave += new System.EventHandler(Control_MouseLeave);
			btnCancel.MouseLeave += new System.EventHandler(Control_MouseLeave);

			lnkCheckOn.Click += new System.EventHandler(lnkCheckOn_Click);
			lnkCheckOff.Click += new System.EventHandler(lnkCheckOff_Click);
			btnOk.Click += new System.EventHandler(btnOk_Click);
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			fg.MouseMove += new MouseEventHandler(fg_MouseMove);
			fg.MouseLeave += new EventHandler(fg_MouseLeave);
			fg.AfterEdit += new RowColEventHandler(fg_AfterEdit);
		}
		/// <summary>
		/// The order in which the columns are added sets grid columns 1 to 4, and ShowTable and
		/// fg_AfterEdit index the grid by those positions.
		/// </summary>
		private void CreateTable()
		{
			DataColumn column = null;

			try
			{
				m_Table = new DataTable();
				column = new DataColumn("F_Number", typeof(string));
				m_Table.Columns.Add(column);
				column = new DataColumn("F_Item", typeof(string));
				m_Table.Columns.Add(column);
				column = new DataColumn("F_Output", typeof(bool));
				m_Table.Columns.Add(column);
				column = new DataColumn("F_Group", typeof(string));
				m_Table.Columns.Add(column);
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + this.Name + ".CreateTable)");
			}
			finally
			{
				if (column != null)
					column.Dispose();
			}
		}
		/// <summary>
		/// Rows are added in F_Group order. Design policy starts ticked only when Policy is
		/// non-empty. With a span table, section 1 ends at 1.4 (column and wall plan); otherwise it
		/// runs to 1.6. Footing type changes only the 2.2 caption, and its code stays 0202.
		/// </summary>
		private void AddRecord()
		{
			try
			{
				DataRow row = m_Table.NewRow();
				row["F_Number"] = "";
				row["F_Item"] = "表紙";
				row["F_Output"] = true;
				row["F_Group"] = "0001";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["F_Number"] = "";
				row["F_Item"] = "目次";
				row["F_Output"] = true;
				row["F_Group"] = "0002";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["F_Number"] = "1.";
				row["F_Item"] = "一般事項";
				row["F_Output"] = true;
				row["F_Group"] = "0100";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["F_Number"] = "  1.1";
				row["F_Item"] = "建物概要";
				row["F_Output"] = true;
				row["F_Group"] = "0101";
                m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["F_Number"] = "  1.2";
				row["F_Item"] = "設計方針";
				row["F_Output"] = (m_Fd.Policy != string.Empty);
				row["F_Group"] = "0102";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["F_Number"] = "  1.3";
				row["F_Item"] = "許容応力度";
				row["F_Output"] = true;
				row["F_Group"] = "0103";
				m_Table.Rows.Add(row);

				if (m_Fd.UseSpanTable == false)
				{
					row = m_Table.NewRow();
					row["F_Number"] = "  1.4";
					row["F_Item"] = "設計荷重";
					row["F_Output"] = true;
					row["F_Group"] = "0104";
					m_Table.Rows.Add(row);

					row = m_Table.NewRow();
					row["F_Number"] = "  1.5";
					row["F_Item"] = "軸力図";
					row["F_Output"] = true;
					row["F_Group"] = "0105";
					m_Table.Rows.Add(row);
				}
				else
				{
					row = m_Table.NewRow();
					row["F_Number"] = "  1.4";
					row["F_Item"] = "柱・壁配置図";
					row["F_Output"] = true;
					row["F_Group"] = "0104";
					m_Table.Rows.Add(row);
				}
				
				if (m_Fd.UseSpanTable == false)
				{
					row = m_Table.NewRow();
					row["F_Number"] = "  1.6";
					row["F_Item"] = "地震力・風圧力";
					row["F_Output"] = true;
					row["F_Group"] = "0106";
					m_Table.Rows.Add(row);
				}

				row = m_Table.NewRow();
				row["F_Number"] = "2.";
				row["F_Item"] = "基礎の設計";
				row["F_Output"] = true;
				row["F_Group"] = "0200";
                m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["F_Number"] = "  2.1";
				row["F_Item"] = "基礎伏図";
				row["F_Output"] = true;
				row["F_Group"] = "0201";
				m_Table.Rows.Add(row);

                if (Footing.FootingType == "べた基礎")
                {
                    row = m_Table.NewRow();
                    row["F_Number"] = "  2.2";
                    row["F_Item"] = "スラブの検討";
                    row["F_Output"] = true;
                    row["F_Group"] = "0202";
                    m_Table.Rows.Add(row);
                }
                else
                {
                    row = m_Table.NewRow();
                    row["F_Number"] = "  2.2";
                    row["F_Item"] = "ベースの検討";
                    row["F_Output"] = true;
                    row["F_Group"] = "0202";
                    m_Table.Rows.Add(row);
                }

				row = m_Table.NewRow();
				row["F_Number"] = "  2.3";
				row["F_Item"] = "基礎梁の検討";
				row["F_Output"] = true;
				row["F_Group"] = "0203";
				m_Table.Rows.Add(row);
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + this.Name + ".AddRecord)");
			}
		}
		/// <summary>
		/// Numbers the ticked items of sections 01 and 02 from 1 in F_Group order, leaving headers,
		/// cover and contents as they are. For example, if 1.2 is unticked, 0103 becomes "  1.2"
		/// and 0104 "  1.3". Unticked rows keep their old numbers.
		/// </summary>
		private void Renumber()
		{
			try
			{
				// 一般事項
				string filter = "F_Group LIKE '01%' AND F_GRoup <> '0100' AND F_Output = true";
				DataRow[] rows = m_Table.Select(filter, "F_Group", DataViewRowState.CurrentRows);
				int number = 1;
				for (int i = 0; i < rows.Length; i++)
				{
					rows[i]["F_Number"] = "  1." + number.ToString();
					number ++;
				}
				// 基礎の設計
                filter = "F_Group LIKE '02%' AND F_GRoup <> '0200' AND F_Output = true";
                rows = m_Table.Select(filter, "F_Group", DataViewRowState.CurrentRows);
                number = 1;
				for (int i = 0; i < rows.Length; i++)
				{
					rows[i]["F_Number"] = "  2."+ number.ToString();
					number ++;
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}
		/// <summary>
		/// Redraw stays off while the grid is set up and is turned back on in finally, even if a
		/// step fails.
		/// </summary>
		private void ShowTable()
		{
			try
			{
				fg.Redraw = false;

				// The view sorts by F_Group, which keeps each header above its items; fg_AfterEdit
				// relies on that.
				DataView view = new DataView(m_Table, string.Empty, "F_Group", DataViewRowState.CurrentRows);

				fg.DataSource = view;
				fg.ShowCursor = true;
				fg.ShowErrors = true;
				fg.ShowSortPosition = ShowSortPositionEnum.None;
				fg.HighLight = HighLightEnum.Always;

				fg.AllowAddNew = false;
				fg.AllowEditing = true;
				fg.AllowDelete = false;
				fg.AllowSorting = AllowSortingEnum.None;
				
				fg[0, 1] = "No.";
				fg[0, 2] = "項目";
				fg[0, 3] = "出力";
				fg[0, 4] = "Group";
				for (int i = 1; i < fg.Cols.Count; i++)
				{
					fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
					fg.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
				}
				fg.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
				fg.Cols[0].Width = 20;
				fg.Cols[1].Width = 50;
				fg.Cols[2].Width = 280;
				fg.Cols[3].Width = 40;
				// Hidden but still read by fg_AfterEdit and by the header styling below.
				fg.Cols[4].Visible = false;
				fg.Rows.MinSize = 19;

				fg.Styles.Add("Section");
				fg.Styles["Section"].BackColor = SystemColors.ControlLight;
				fg.Styles["Section"].Font = new Font(fg.Font, FontStyle.Bold);
				// Row 0 is the caption row, so the loop starts at 1; rows whose code ends in "00"
				// get the bold Section style across columns 1 to 4.
				for (int i = 1; i < fg.Rows.Count; i++)
				{
					if  (fg[i, "F_Group"].ToString().Substring(2) == "00")
					{
						CellRange cr = fg.GetCellRange(i, 1, i, 4);
						cr.Style = fg.Styles["Section"];
					}
				}
			}
			catch (Exception ex)
			{
				string strMessage = ex.Message + "(" + this.Name + ".ShowTable)"; 
				throw new ApplicationException(strMessage, ex);
			}
			finally
			{
				fg.Redraw = true;
			}
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{ 
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalculate));
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblPrompt = new System.Windows.Forms.Label();
            this.fg = new SYRALIO.C1FlexGridEx();
            this.lnkCheckOff = new System.Windows.Forms.LinkLabel();
            this.lnkCheckOn = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblPlanFont = new System.Windows.Forms.Label();
            this.cboPlanFont = new System.Windows.Forms.ComboBox();
            this.cboStressFont = new System.Windows.Forms.ComboBox();
            this.lblStressFont = new System.Windows.Forms.Label();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
            this.SuspendLayout();
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 379);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(454, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 6;
            // 
            // sl
            // 
            this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(293, 12);
            this.lblPrompt.TabIndex = 2;
            this.lblPrompt.Text = "出力したい項目をﾁｪｯｸし、OKﾎﾞﾀﾝをｸﾘｯｸして下さい。";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fg
            // 
            this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            this.fg.Location = new System.Drawing.Point(5, 35);
            this.fg.Name = "fg";
            this.fg.Size = new System.Drawing.Size(443, 277);
            this.fg.TabIndex = 3;
            // 
            // lnkCheckOff
            // 
            this.lnkCheckOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkCheckOff.AutoSize = true;
            this.lnkCheckOff.Location = new System.Drawing.Point(375, 322);
            this.lnkCheckOff.Name = "lnkCheckOff";
            this.lnkCheckOff.Size = new System.Drawing.Size(65, 12);
            this.lnkCheckOff.TabIndex = 5;
            this.lnkCheckOff.TabStop = true;
            this.lnkCheckOff.Text = "全てﾁｪｯｸｵﾌ";
            // 
            // lnkCheckOn
            // 
            this.lnkCheckOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkCheckOn.AutoSize = true;
            this.lnkCheckOn.Location = new System.Drawing.Point(305, 322);
            this.lnkCheckOn.Name = "lnkCheckOn";
            this.lnkCheckOn.Size = new System.Drawing.Size(53, 12);
            this.lnkCheckOn.TabIndex = 4;
            this.lnkCheckOn.TabStop = true;
            this.lnkCheckOn.Text = "全てﾁｪｯｸ";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(370, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(295, 345);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            // 
            // lblPlanFont
            // 
            this.lblPlanFont.Location = new System.Drawing.Point(10, 325);
            this.lblPlanFont.Name = "lblPlanFont";
            this.lblPlanFont.Size = new System.Drawing.Size(110, 20);
            this.lblPlanFont.TabIndex = 7;
            this.lblPlanFont.Text = "伏図の文字ｻｲｽﾞ:";
            this.lblPlanFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPlanFont
            // 
            this.cboPlanFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlanFont.FormattingEnabled = true;
            this.cboPlanFont.Items.AddRange(new object[] {"5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cboPlanFont.Location = new System.Drawing.Point(120, 325);
            this.cboPlanFont.Name = "cboPlanFont";
            this.cboPlanFont.Size = new System.Drawing.Size(50, 20);
            this.cboPlanFont.TabIndex = 8;
            // 
            // cboStressFont
            // 
            this.cboStressFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStressFont.FormattingEnabled = true;
            this.cboStressFont.Items.AddRange(new object[] {"5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cboStressFont.Location = new System.Drawing.Point(120, 350);
            this.cboStressFont.Name = "cboStressFont";
            this.cboStressFont.Size = new System.Drawing.Size(50, 20);
            this.cboStressFont.TabIndex = 10;
            // 
            // lblStressFont
            // 
            this.lblStressFont.Location = new System.Drawing.Point(10, 350);
            this.lblStressFont.Name = "lblStressFont";
            this.lblStressFont.Size = new System.Drawing.Size(110, 20);
            this.lblStressFont.TabIndex = 9;
            this.lblStressFont.Text = "応力図の文字ｻｲｽﾞ:";
            this.lblStressFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmCalculate
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(454, 401);
            this.Controls.Add(this.cboStressFont);
            this.Controls.Add(this.lblStressFont);
            this.Controls.Add(this.cboPlanFont);
            this.Controls.Add(this.lblPlanFont);
            this.Controls.Add(this.lnkCheckOff);
            this.Controls.Add(this.lnkCheckOn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.fg);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalculate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmCalculate_Load);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
