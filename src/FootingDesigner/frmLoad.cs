/*
 * Edits the dead, live and snow load tables of an Fd in three grids, working on copies so that
 * Cancel leaves Fd unchanged. On Load, ShowTable copies the tables, adds any missing snow items
 * from Fd's current values, and binds each table to its grid through a view sorted by F_Order.
 * Only then does AddHandler attach the editing handlers. OK runs Check, accepts the pending
 * changes, hands the snow table back to Fd and clears m_Cancel. The caller then reads the three
 * table properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// 荷重設定ﾌｫｰﾑ（固定荷重・積載荷重・積雪荷重）
	/// </summary>
	public class frmLoad : Form
	{
		#region ﾌｫｰﾑ変数
		/// <summary>
		/// Supplies the source tables and the item lookups; on OK its SnowLoadTable is replaced by
		/// the edited copy.
		/// </summary>
		private Fd m_Fd = null;
		private bool m_Cancel = true;				// OKで閉じた時だけ false
		private DataTable m_DeadLoadTable = null;	// 固定荷重（編集用の写し）
		private DataTable m_LiveLoadTable = null;	// 積載荷重（編集用の写し）
		private DataTable m_SnowLoadTable = null;	// 積雪荷重（編集用の写し）
		// 積雪荷重の項目（主画面が読む項目）
		private static readonly string[] m_SnowItems = { "垂直積雪量(cm)", "単位荷重(N/cm/m2)", "屋根勾配(/10)", "長期積雪の低減率(%)", "短期積雪の低減率(%)" };

		private Label lblFile;
		private TextBox txtFile;
		private TabControl tab;
		private TabPage tpDead;
		private TabPage tpLive;
		private TabPage tpSnow;
		private C1FlexGridEx fgDead;
		private C1FlexGridEx fgLive;
		private C1FlexGridEx fgSnow;
		private Panel pnlItem;
		private Label lblItem;
		private ComboBox cboItem;
		private Button btnAddItem;
		private Button btnAdd;
		private Button btnDelete;
		private Button btnOk;
		private Button btnCancel;
		private IContainer components = null;
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ（fileName: 保存先の荷重ﾌｧｲﾙ）
		/// </summary>
		public frmLoad(Fd fd, string fileName)
		{
			InitializeComponent();
			m_Fd = fd;
			txtFile.Text = fileName;
		}
		#endregion

		#region ﾌﾟﾛﾊﾟﾃｨ
		//	ｷｬﾝｾﾙされたか
		public bool Cancel
		{
			get { return m_Cancel; }
		}

		//	固定荷重
		public DataTable DeadLoadTable
		{
			get { return m_DeadLoadTable; }
		}

		//	積載荷重
		public DataTable LiveLoadTable
		{
			get { return m_LiveLoadTable; }
		}

		//	積雪荷重
		public DataTable SnowLoadTable
		{
			get { return m_SnowLoadTable; }
		}
		#endregion

		#region ﾌｫｰﾑ・ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		private void frmLoad_Load(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				Text = Application.ProductName + "：荷重設定";
				ShowTable();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Runs in finally, so the handlers are attached even when ShowTable throws.
				// Because this happens after binding, events raised while the grids are filled
				// never reach them.
				AddHandler();
				Cursor = Cursors.Default;
			}
		}

		//	行追加・行削除は固定荷重と積載荷重だけ
		private void tab_SelectedIndexChanged(object sender, EventArgs e)
		{
			// btnAdd_Click and btnDelete_Click pick fgLive whenever the dead tab is not selected,
			// so disabling them here keeps the snow tab from editing the live grid.
			btnAdd.Enabled = btnDelete.Enabled = tab.SelectedTab != tpSnow;
		}

		//	固定荷重の種別に合う明細項目を一覧に
		private void cboItem_DropDown(object sender, EventArgs e)
		{
			try
			{
				cboItem.Items.Clear();
				// With no data row selected (header row or an empty grid), the list is left empty.
				if (fgDead.Row < fgDead.Rows.Fixed) return;
				// GetItemType maps the row's type to an item group, e.g. "2階床" to "床"; the
				// returned list is '|'-separated.
				string list = m_Fd.GetLoadItemString(m_Fd.DeadLoadItemTable, GetItemType(fgDead[fgDead.Row, "F_Type"]), true);
				if (list != string.Empty) cboItem.Items.AddRange(list.Split('|'));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//	固定荷重の内訳に明細項目を足す: "名称: 項目 値 + 項目 値 = 合計"
		private void btnAddItem_Click(object sender, EventArgs e)
		{
			try
			{
				int r = fgDead.Row;
				if (r < fgDead.Rows.Fixed || cboItem.Text.Trim() == string.Empty) return;
				string detail = Convert.ToString(fgDead[r, "F_Detail"]);
				// Detail text is "名称: a + b = total". Example: "屋根: A + B = 5" yields items "A + B
				// + ", and the chosen item is appended. If there is no ':' or no '=' after it, the
				// detail starts fresh from the chosen item alone.
				int s = detail.IndexOf(":");
				int t = detail.IndexOf("=");
				string items = (s != -1 && t > s) ? detail.Substring(s + 1, t - s - 1).Trim() + " + " : string.Empty;
				items += cboItem.Text.Trim();
				float total = 0f;
				// Each '+'-separated piece is looked up with GetItemLoad, and element [1] of the
				// result is summed into the total.
				foreach (string item in items.Split('+')) total += Convert.ToSingle(m_Fd.GetItemLoad(item)[1]);
				// The whole detail is rebuilt from the current F_Name, so a renamed row gets the
				// new prefix when the next item is added.
				fgDead[r, "F_Detail"] = Convert.ToString(fgDead[r, "F_Name"]) + ": " + items + " = " + total.ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//	用途の一覧は種別に合う積載荷重項目
		private void fgLive_BeforeEdit(object sender, RowColEventArgs e)
		{
			// The list is set just before editing so that it follows the row's current F_Type.
			// GetCol adds one for the fixed column.
			if (e.Col == GetCol(m_LiveLoadTable, "F_Use"))
				fgLive.Cols[e.Col].ComboList = m_Fd.GetLoadItemString(m_Fd.LiveLoadItemTable, GetItemType(fgLive[e.Row, "F_Type"]), false);
		}

		//	一覧の用途を選ぶと、その床用・架構用・地震用の値を設定
		private void fgLive_AfterEdit(object sender, RowColEventArgs e)
		{
			try
			{
				if (e.Col != GetCol(m_LiveLoadTable, "F_Use")) return;
				string use = Convert.ToString(fgLive[e.Row, e.Col]);
				// Only a value found as a whole '|'-bounded entry of the list counts, so free text
				// or an empty cell leaves the three load values as they are.
				if (use == string.Empty || !(fgLive.Cols[e.Col].ComboList + "|").Contains("|" + use + "|")) return;
				float[] values = m_Fd.GetLiveLoadArray(use);
				// values[0..2] go to the floor, structure and quake columns in that order.
				fgLive[e.Row, "F_Floor"] = values[0];
				fgLive[e.Row, "F_Structure"] = values[1];
				fgLive[e.Row, "F_Quake"] = values[2];
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//	行追加（表示順は最後）
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				C1FlexGridEx fg = tab.SelectedTab == tpDead ? fgDead : fgLive;
				DataView dv = (DataView)fg.DataSource;
				// Takes the last row in F_Order order; an empty view uses "000", which sets a
				// width of three digits.
				string last = dv.Count > 0 ? dv[dv.Count - 1]["F_Order"].ToString() : "000";
				DataRow dr = dv.Table.NewRow();
				// The new order is one past the last, padded to the last one's width: "007" gives
				// "008", "12" gives "13", and an empty view gives "001". A non-numeric last order
				// falls back to the row count plus one.
				dr["F_Order"] = (Information.IsNumeric(last) ? Convert.ToInt32(last) + 1 : dv.Count + 1).ToString(new string('0', last.Length));
				dv.Table.Rows.Add(dr);
				// The new row is expected at the bottom of the grid, since its order is one past
				// the current last.
				fg.Select(fg.Rows.Count - 1, 1, fg.Rows.Count - 1, 1);
				fg.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//	行削除
		private void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				C1FlexGridEx fg = tab.SelectedTab == tpDead ? fgDead : fgLive;
				// Grid row minus the fixed rows is the view index. Delete hides the row from the
				// CurrentRows view; a row that already existed is only dropped from the table by
				// AcceptChanges on OK.
				if (fg.Row < fg.Rows.Fixed) return;
				((DataView)fg.DataSource)[fg.Row - fg.Rows.Fixed].Row.Delete();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// Check marks each bad cell with a column error, which the grids show because
				// ShowErrors is on.
				if (!Check())
				{
					MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// Deleted rows are dropped here: the main window reads every row of the tables.
				m_DeadLoadTable.AcceptChanges();
				m_LiveLoadTable.AcceptChanges();
				m_SnowLoadTable.AcceptChanges();
				// The main window reads the snow values from Fd's table before it takes the dialog's.
				m_Fd.SnowLoadTable = m_SnowLoadTable;
				// The caller should read the tables only when Cancel is false.
				m_Cancel = false;
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// m_Cancel stays true, so the edited copies are ignored.
			Close();
		}

		//	ﾃﾞﾘｹﾞｰﾄを登録
		private void AddHandler()
		{
			// Each call adds another subscription, so this must run only once.
			tab.SelectedIndexChanged += new EventHandler(tab_SelectedIndexChanged);
			cboItem.DropDown += new EventHandler(cboItem_DropDown);
			btnAddItem.Click += new EventHandler(btnAddItem_Click);
			fgLive.BeforeEdit += new RowColEventHandler(fgLive_BeforeEdit);
			fgLive.AfterEdit += new RowColEventHandler(fgLive_AfterEdit);
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnDelete.Click += new EventHandler(btnDelete_Click);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
		}
		#endregion

		#region 共通ﾒｿｯﾄﾞ
		/// <summary>
		/// 荷重ﾃｰﾌﾞﾙの表示: the dialog edits copies, so Cancel leaves Fd's tables as they were.
		/// </summary>
		private void ShowTable()
		{
			m_DeadLoadTable = m_Fd.DeadLoadTable.Copy();
			m_LiveLoadTable = m_Fd.LiveLoadTable.Copy();
			m_SnowLoadTable = m_Fd.SnowLoadTable.Copy();

			// 積雪荷重の項目が無ければ現在の値で追加
			float[] values = { m_Fd.SnowDepth, m_Fd.SnowWeight, m_Fd.RoofPitchForSnow, m_Fd.LongDecreasingForSnow, m_Fd.ShortDecreasingForSnow };
			for (int i = 0; i < m_SnowItems.Length; i++)
			{
				// Existing snow rows keep their stored values and order; only missing items are
				// added.
				if (m_SnowLoadTable.Select("F_Item = '" + m_SnowItems[i] + "'").Length > 0) continue;
				DataRow dr = m_SnowLoadTable.NewRow();
				dr["F_Item"] = m_SnowItems[i];
				dr["F_Value"] = values[i].ToString();
				// New items get orders "001" to "005" by their position in m_SnowItems.
				dr["F_Order"] = (i + 1).ToString("000");
				m_SnowLoadTable.Rows.Add(dr);
			}

			// The array holds triples of column name, caption and width.
			ShowGrid(fgDead, m_DeadLoadTable, new string[] { "F_Type", "種別", "80", "F_Name", "名称", "110", "F_Detail", "内訳(N/m2)", "375" });
			fgDead.Cols[GetCol(m_DeadLoadTable, "F_Type")].ComboList = "屋根|天井|1階床|2階床|3階床|1階外壁|2階外壁|3階外壁|1階内壁|2階内壁|3階内壁|その他";
			ShowGrid(fgLive, m_LiveLoadTable, new string[] { "F_Type", "種別", "60", "F_Name", "名称", "100", "F_Use", "用途", "110",
				"F_Floor", "床用(N/m2)", "90", "F_Structure", "架構用(N/m2)", "90", "F_Quake", "地震用(N/m2)", "90" });
			fgLive.Cols[GetCol(m_LiveLoadTable, "F_Type")].ComboList = "屋根|1階|2階|3階|その他";
			ShowGrid(fgSnow, m_SnowLoadTable, new string[] { "F_Item", "項目", "200", "F_Value", "設定値", "100" });
			// Item names are the keys the main window looks rows up by, so only the value column
			// can be edited.
			fgSnow.Cols[GetCol(m_SnowLoadTable, "F_Item")].AllowEditing = false;
		}

		/// <summary>
		/// ｸﾞﾘｯﾄﾞに表を表示: items are column name, caption and width in threes; the other columns
		/// (F_Order) are hidden.
		/// </summary>
		private void ShowGrid(C1FlexGridEx fg, DataTable dt, string[] items)
		{
			fg.Redraw = false;
			// Sorting by F_Order sets the display order. CurrentRows hides deleted rows.
			fg.DataSource = new DataView(dt, string.Empty, "F_Order", DataViewRowState.CurrentRows);
			fg.ShowCursor = true;
			fg.ShowErrors = true;
			fg.HighLight = HighLightEnum.WithFocus;
			fg.Styles.Alternate.BackColor = Color.Beige;
			fg.AllowSorting = AllowSortingEnum.None;
			fg.Cols[0].Width = 20;
			fg.Rows.MinSize = 19;
			// All data columns are hidden first; only the columns listed in items are shown again.
			for (int c = fg.Cols.Fixed; c < fg.Cols.Count; c++) fg.Cols[c].Visible = false;
			for (int i = 0; i < items.Length; i += 3)
			{
				int c = GetCol(dt, items[i]);
				// Row 0 is the fixed header row, which holds the caption.
				fg[0, c] = items[i + 1];
				fg.Cols[c].Width = Convert.ToInt32(items[i + 2]);
				fg.Cols[c].Visible = true;
				fg.Cols[c].TextAlignFixed = TextAlignEnum.CenterCenter;
			}
			fg.Redraw = true;
		}

		//	表の列のｸﾞﾘｯﾄﾞ上の位置（固定列の次から）
		private static int GetCol(DataTable dt, string name)
		{
			// Grid column 0 is the fixed column, so table column n shows as grid column n+1. A
			// missing name gives -1 + 1 = 0.
			return dt.Columns.IndexOf(name) + 1;
		}

		//	荷重項目の種別: "2階床", "2階外壁" take the items of "床", "外壁"; a bare storey ("1階") those of "床".
		private static string GetItemType(object type)
		{
			string s = Convert.ToString(type);
			int i = s.IndexOf("階");
			// Only a numeric prefix before "階" is stripped, so "屋根" and "その他" pass through
			// unchanged. A null or empty type also yields "床".
			if (i > 0 && Information.IsNumeric(s.Substring(0, i))) s = s.Substring(i + 1);
			return s == string.Empty ? "床" : s;
		}

		/// <summary>
		/// 入力ﾁｪｯｸ: live loads (rows with a type) and snow values must be numbers.
		/// </summary>
		private bool Check()
		{
			bool rc = true;
			foreach (DataTable dt in new DataTable[] { m_LiveLoadTable, m_SnowLoadTable })
			{
				foreach (DataRow dr in dt.Select())
				{
					// Old errors are cleared first, so cells that have been corrected lose their
					// marks.
					dr.ClearErrors();
					if (dt == m_LiveLoadTable && dr["F_Type"].ToString().Trim() == string.Empty) continue;
					foreach (string col in new string[] { "F_Floor", "F_Structure", "F_Quake", "F_Value" })
					{
						// Each table holds only some of the four columns, and the Contains test
						// skips the rest. Checking continues after a failure so that every bad
						// cell gets marked.
						if (!dt.Columns.Contains(col) || Information.IsNumeric(dr[col])) continue;
						dr.SetColumnError(col, "数値を入力して下さい。");
						rc = false;
					}
				}
			}
			return rc;
		}
		#endregion

		#region 後始末
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 画面レイアウト
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLoad));
			this.lblFile = new Label();
			this.txtFile = new TextBox();
			this.tab = new TabControl();
			this.tpDead = new TabPage();
			this.tpLive = new TabPage();
			this.tpSnow = new TabPage();
			this.fgDead = new C1FlexGridEx();
			this.fgLive = new C1FlexGridEx();
			this.fgSnow = new C1FlexGridEx();
			this.pnlItem = new Panel();
			this.lblItem = new Label();
			this.cboItem = new ComboBox();
			this.btnAddItem = new Button();
			this.btnAdd = new Button();
			this.btnDelete = new Button();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.tab.SuspendLayout();
			this.tpDead.SuspendLayout();
			this.tpLive.SuspendLayout();
			this.tpSnow.SuspendLayout();
			this.pnlItem.SuspendLayout();
			((ISupportInitialize)this.fgDead).BeginInit();
			((ISupportInitialize)this.fgLive).BeginInit();
			((ISupportInitialize)this.fgSnow).BeginInit();
			this.SuspendLayout();
			// lblFile
			this.lblFile.ForeColor = Color.Navy;
			this.lblFile.Location = new Point(5, 10);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new Size(75, 20);
			this.lblFile.TabIndex = 7;
			this.lblFile.Text = "荷重ﾌｧｲﾙ:";
			this.lblFile.TextAlign = ContentAlignment.MiddleRight;
			// txtFile
			this.txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtFile.Location = new Point(80, 10);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new Size(545, 19);
			this.txtFile.TabIndex = 6;
			this.txtFile.TabStop = false;
			// tab
			this.tab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tab.Controls.Add(this.tpDead);
			this.tab.Controls.Add(this.tpLive);
			this.tab.Controls.Add(this.tpSnow);
			this.tab.Location = new Point(5, 35);
			this.tab.Name = "tab";
			this.tab.SelectedIndex = 0;
			this.tab.Size = new Size(620, 350);
			this.tab.TabIndex = 0;
			// tpDead
			this.tpDead.Controls.Add(this.fgDead);
			this.tpDead.Controls.Add(this.pnlItem);
			this.tpDead.Name = "tpDead";
			this.tpDead.Text = "固定荷重";
			// fgDead
			this.fgDead.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fgDead.Dock = DockStyle.Fill;
			this.fgDead.Name = "fgDead";
			this.fgDead.TabIndex = 0;
			// pnlItem
			this.pnlItem.Controls.Add(this.lblItem);
			this.pnlItem.Controls.Add(this.cboItem);
			this.pnlItem.Controls.Add(this.btnAddItem);
			this.pnlItem.Dock = DockStyle.Bottom;
			this.pnlItem.Name = "pnlItem";
			this.pnlItem.Size = new Size(612, 32);
			this.pnlItem.TabIndex = 1;
			// lblItem
			this.lblItem.ForeColor = Color.Navy;
			this.lblItem.Location = new Point(0, 6);
			this.lblItem.Name = "lblItem";
			this.lblItem.Size = new Size(75, 20);
			this.lblItem.TabIndex = 2;
			this.lblItem.Text = "内訳項目:";
			this.lblItem.TextAlign = ContentAlignment.MiddleRight;
			// cboItem
			this.cboItem.Location = new Point(75, 6);
			this.cboItem.Name = "cboItem";
			this.cboItem.Size = new Size(250, 20);
			this.cboItem.TabIndex = 0;
			// btnAddItem
			this.btnAddItem.Location = new Point(330, 4);
			this.btnAddItem.Name = "btnAddItem";
			this.btnAddItem.Size = new Size(90, 25);
			this.btnAddItem.TabIndex = 1;
			this.btnAddItem.Text = "内訳に追加";
			// tpLive
			this.tpLive.Controls.Add(this.fgLive);
			this.tpLive.Name = "tpLive";
			this.tpLive.Text = "積載荷重";
			// fgLive
			this.fgLive.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fgLive.Dock = DockStyle.Fill;
			this.fgLive.Name = "fgLive";
			this.fgLive.TabIndex = 0;
			// tpSnow
			this.tpSnow.Controls.Add(this.fgSnow);
			this.tpSnow.Name = "tpSnow";
			this.tpSnow.Text = "積雪荷重";
			// fgSnow
			this.fgSnow.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fgSnow.Dock = DockStyle.Fill;
			this.fgSnow.Name = "fgSnow";
			this.fgSnow.TabIndex = 0;
			// btnAdd
			this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnAdd.Location = new Point(5, 395);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(70, 25);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "行追加";
			// btnDelete
			this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDelete.Location = new Point(80, 395);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(70, 25);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "行削除";
			// btnOk
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new Point(480, 395);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(70, 25);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			// btnCancel
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(555, 395);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(70, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			// frmLoad
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(630, 430);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.tab);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLoad";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Load += new EventHandler(this.frmLoad_Load);
			((ISupportInitialize)this.fgDead).EndInit();
			((ISupportInitialize)this.fgLive).EndInit();
			((ISupportInitialize)this.fgSnow).EndInit();
			this.pnlItem.ResumeLayout(false);
			this.tpDead.ResumeLayout(false);
			this.tpLive.ResumeLayout(false);
			this.tpSnow.ResumeLayout(false);
			this.tab.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
