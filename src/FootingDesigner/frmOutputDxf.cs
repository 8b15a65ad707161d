/*
 * Lets the user choose which structural drawings to export as DXF files, and writes each checked
 * drawing into a folder they pick. The constructor builds an empty DataTable; the Load handler
 * fills it with one plan-view row plus one row per page of the footing-section list, binds it to
 * the grid, and only then attaches the button, link and grid handlers. SetFootingList fills
 * m_Footings, a three-dimensional array of footings arranged by page and by grid slot, which
 * AddRecord uses to count pages and btnOk_Click passes to FootingList. btnOk_Click reads the
 * edited table back in F_Order order, picks a template frame for each row's paper and scale, draws
 * the row through Plan or FootingList, and writes the file. Cancel stays true unless that export
 * loop runs to its end.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;
using C1.Win.C1FlexGrid;

namespace FootingDesigner {
    public partial class frmOutputDxf:Form {

        #region フィールド

        /// <summary>
        /// Design data passed in by the caller, used for the output folders, the CAD setting and
        /// MaxHeight, and handed on to the drawing classes.
        /// </summary>
        private Fd m_Fd = null;
        /// <summary>
        /// Drawing panel whose lines, points and polygons are searched for footing codes and for
        /// slab bar settings.
        /// </summary>
        private DrawingPanel m_Dp = null;
        /// <summary>
        /// One row per drawing, with columns F_Number, F_Title, F_Paper, F_Scale ("1/n"), F_Output,
        /// F_Type and F_Order; the grid edits these rows through a DataView.
        /// </summary>
        private DataTable m_Table = null;
        /// <summary>
        /// Becomes false only after every checked drawing has been processed; cancelling, an early
        /// return or an exception leaves it true.
        /// </summary>
        private bool m_Cancel = true;
        /// <summary>
        /// Indexed [page, horizontal slot, vertical slot]; a slot stays null when no footing line
        /// is found for its code.
        /// </summary>
        private Footing[,,] m_Footings = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// Read by the caller after the form closes, to tell whether the export finished.
        /// </summary>
        public bool Cancel {
            get { return m_Cancel; }
        }

        #endregion

        #region コンストラクター

        public frmOutputDxf(Fd fd, DrawingPanel dp) {
            InitializeComponent();
            m_Fd = fd;
            m_Dp = dp;
            // The table must exist before Load runs, because AddRecord and ShowTable both use it.
            CreateTable();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Runs in the form's Load event, the only handler the designer code attaches.
        /// </summary>
        private void frmOutputDxf_Load(object sender,EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName + "：構造図出力";
                // AddRecord must run before ShowTable, because the grid headers and column
                // settings assume the bound columns already exist.
                AddRecord();
                ShowTable();

            } catch(Exception ex) {
                MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            } finally {
                // Handlers are attached in finally, so the buttons and links still respond even
                // when loading the rows failed.
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Chooses the status-bar hint by the control's Name string, so renaming a control silently
        /// drops its hint.
        /// </summary>
        private void Control_MouseEnter(System.Object sender,EventArgs e) {
            Control control = (Control)sender;
            switch(control.Name) {
            case "lnkCheckOn":
                sl.Text = "全ての項目にﾁｪｯｸを入れます。";
                break;
            case "lnkCheckOff":
                sl.Text = "全ての項目のﾁｪｯｸをはずします。";
                break;
            case "btnOk":
                sl.Text = "CADﾃﾞｰﾀ(DXF)を出力します。";
                break;
            case "btnCancel":
                sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
                break;
            }
        }

        private void Control_MouseLeave(System.Object sender,EventArgs e) {
            sl.Text = string.Empty;
        }

        /// <summary>
        /// Writing to the bound DataTable rows is enough; the grid picks up the change through its
        /// DataView.
        /// </summary>
        private void lnkCheckOn_Click(object sender,EventArgs e) {
            try {
                for(int r = 0;r < m_Table.Rows.Count;r++) {
                    DataRow row = m_Table.Rows[r];
                    row["F_Output"] = true;
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        private void lnkCheckOff_Click(object sender,EventArgs e) {
            try {
                for(int r = 0;r < m_Table.Rows.Count;r++) {
                    DataRow row = m_Table.Rows[r];
                    row["F_Output"] = false;
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Renumbers the drawings, asks for a folder, then draws and writes one DXF per checked
        /// row, reporting progress in frmWaiting. A return inside the loop skips the last steps, so
        /// Cancel stays true and the form stays open, while the finally block still disposes the
        /// waiting form and the Drawing.
        /// </summary>
        private void btnOk_Click(object sender,EventArgs e) {
            frmWaiting frm = null;
            Drawing drawing = null;
            try {

                // Edition is read from the Fd type itself, not from m_Fd.
                if(Fd.Edition == "Sample") {
                    MessageBox.Show("サンプル版では利用できません。");
                    return;
                }

                fbd.Description = "図面ﾃﾞｰﾀ(Dxfﾌｧｲﾙ)の出力ﾌｫﾙﾀﾞを指定して下さい。";
                fbd.ShowNewFolderButton = true;
                // The folder dialog starts in the last output folder, then falls back to the job
                // folder, then to the desktop.
                if(Directory.Exists(m_Fd.RecentOutputFolder)) fbd.SelectedPath = m_Fd.RecentOutputFolder;
                else if(Directory.Exists(m_Fd.JobFolder)) fbd.SelectedPath = m_Fd.JobFolder;
                else fbd.RootFolder = Environment.SpecialFolder.Desktop;

                if(fbd.ShowDialog() == DialogResult.OK) {

                    //カーソルを砂時計に変更
                    this.Cursor = Cursors.WaitCursor;

                    //図番を振り直し
                    DataRow[] rows = m_Table.Select("F_Output = TRUE AND SUBSTRING(F_Number, 1, 2) = 'S-'","F_Order",DataViewRowState.CurrentRows);
                    // Only checked rows whose number starts with "S-" are renumbered, in F_Order
                    // order; for example, checked rows S-5, S-2 and S-9 become S-1, S-2 and S-3.
                    // Unchecked rows keep their numbers.
                    int no = 1;
                    for(int r = 0;r < rows.Length;r++) {
                        rows[r]["F_Number"] = "S-" + no.ToString("0");
                        no++;
                    }

                    // The chosen folder is remembered before any file is written, so it is kept
                    // even if the export later fails.
                    m_Fd.RecentOutputFolder = fbd.SelectedPath;

                    //SYRALIO.Drawing
                    drawing = new Drawing();
                    drawing.DimensionUseText = true;
                    drawing.Cad = m_Fd.Cad;


                    //データテーブルより出力する図面ﾃﾞｰﾀを取得
                    DataRow[] rows2 = m_Table.Select("F_Output = TRUE","F_Order",DataViewRowState.CurrentRows);

                    //待機用のﾌｫｰﾑを起こす
                    frm = new frmWaiting();
                    frm.ShowCancelButton = true;
                    frm.PgbMin = 0;
                    // The progress bar counts checked rows, including any that are later skipped
                    // because the user chose not to overwrite.
                    frm.PgbMax = rows2.Length;
                    frm.Show();

                    // Starts as No, so the first existing file always prompts; AllYes or AllNo
                    // then applies to every later file without asking.
                    OverWriteEnum overWrite = OverWriteEnum.No;
                    for(int r = 0;r < rows2.Length;r++) {

                        // One Drawing object is reused for every sheet and cleared at the start of
                        // each pass.
                        drawing.Clear();
                        string number = rows2[r]["F_Number"].ToString();
                        string title = rows2[r]["F_Title"].ToString();
                        string paper = rows2[r]["F_Paper"].ToString();
                        int pos = rows2[r]["F_Scale"].ToString().IndexOf("/");
                        // Takes the text after the slash as the scale denominator; "1/30" gives
                        // pos 1 and a scale of 30.
                        float scale = Convert.ToSingle(rows2[r]["F_Scale"].ToString().Substring(pos + 1));
                        string drawingType = rows2[r]["F_Type"].ToString();

                        string filePath = fbd.SelectedPath + "\\" + title + ".dxf";
                        // The template name joins paper and denominator; an A3 sheet at 1/30 looks
                        // for "A3_30.dxf", first in DrawingFrameFolder and then in the Template
                        // folder under the startup path.
                        string templatePath = m_Fd.DrawingFrameFolder + "\\" + paper + "_" + scale.ToString() + ".dxf";
                        if(File.Exists(templatePath) == false) templatePath = Application.StartupPath + "\\Template\\" + paper + "_" + scale.ToString() + ".dxf";
                        // A missing template throws; the catch below shows the message, and files
                        // already written for earlier rows stay on disk.
                        if(File.Exists(templatePath) == false) {
                            throw new FileNotFoundException("図枠ﾌｧｲﾙが見つかりません。" , templatePath);
                        }

                        //アプリケーションに処理を振る
                        Application.DoEvents();

                        //プログレスバーを進める
                        frm.PgbValue = r + 1;
                        // The DoEvents call above lets the waiting form handle a click on its
                        // cancel button before frm.Cancel is checked.
                        frm.Status = "処理中です・・・";

                        //確認
                        if(frm.Cancel) {
                            DialogResult dr = MessageBox.Show("処理を中止します。よろしいですか？" , Application.ProductName , MessageBoxButtons.OKCancel , MessageBoxIcon.Question);
                            // Choosing OK returns at once; Cancel lets processing continue with
                            // the current row.
                            if(dr == DialogResult.OK) return;
                        }


                        // Files that do not exist yet are always written; the overwrite choice
                        // only matters when the target file is already there.
                        bool execute = true;
                        if(File.Exists(filePath)) {
                            if(overWrite == OverWriteEnum.AllYes) execute = true;
                            else if(overWrite == OverWriteEnum.AllNo) execute = false;
                            else {
                                using(frmOverWrite fov = new frmOverWrite(title + ".dxf")) {
                                    fov.ShowDialog();
                                    // The answer is stored, so Yes or No affects only this file,
                                    // while AllYes or AllNo is reused by the checks above for
                                    // later files.
                                    overWrite = fov.Result;
                                    switch(overWrite) {
                                    case OverWriteEnum.Yes:
                                        execute = true;
                                        break;
                                    case OverWriteEnum.No:
                                        execute = false;
                                        break;
                                    case OverWriteEnum.AllYes:
                                        execute = true;
                                        break;
                                    case OverWriteEnum.AllNo:
                                        execute = false;
                                        break;
                                    case OverWriteEnum.Cancel:
                                        MessageBox.Show("処理を中止します。" , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                            }
                        }

                        //画面を更新しおわってから図面を出力するため直前に更新しないとﾌﾟﾛｸﾞﾚｽﾊﾞｰが埋まらない可能性あり
                        frm.Refresh();

                        // Dimension and text settings are applied to the Drawing before the sheet
                        // is drawn.
                        if(execute) {
                            drawing.Scale = scale;
                            drawing.DimensionOffset = 3f;
                            drawing.DimensionExtLength = 6.0f;

                            // A1 and A2 get larger text and their own dimension styles; every
                            // other paper, A3 included, uses the 2.5 style.
                            if(paper == "A1") {
                                drawing.TextStyle = "4x4";
                                drawing.TextHeight = 4.0f;
                                drawing.DimensionStyle = "DimStyle40";
                                drawing.DimensionTextHeight = 4.0f;
                            } else if(paper == "A2") {
                                drawing.TextStyle = "3.5x3.5";
                                drawing.TextHeight = 3.5f;
                                drawing.DimensionStyle = "DimStyle35";
                                drawing.DimensionTextHeight = 3.5f;
                            } else {
                                drawing.TextStyle = "2.5x2.5";
                                drawing.TextHeight = 2.5f;
                                drawing.DimensionStyle = "DimStyle25";
                                drawing.DimensionTextHeight = 2.5f;
                            }


                            // The drawing type is chosen by the title text, not by F_Type;
                            // AddRecord only creates these two kinds of title.
                            if(title == "基礎伏図") {
                                //伏図
                                Plan obj = new Plan(m_Fd , m_Dp , drawing);
                                obj.DrawingTitle = title;
                                obj.DrawingNumber = number;
                                obj.Paper = paper;
                                // Only the plan view gets an origin, from GetOrigin, which depends
                                // on paper and scale.
                                obj.Origin = GetOrigin(paper,scale);
                                obj.Scale = scale;
                                obj.Draw();

                            } else if(title.IndexOf("基礎断面リスト") != -1) {
                                //基礎断面ﾘｽﾄ
                                int page = 1;
                                pos = title.IndexOf("(");
                                // Reads the single character after "(" as the page number, so
                                // "基礎断面リスト(2)" draws page 2; a title without "(" draws page 1.
                                if(pos != -1) page = Convert.ToInt32(title.Substring(pos + 1,1));

                                FootingList obj = new FootingList(m_Fd , m_Dp , drawing);
                                obj.DrawingTitle = title;
                                obj.DrawingNumber = number;
                                obj.Paper = paper;
                                obj.Scale = scale;
                                obj.Footings = m_Footings;
                                obj.Page = page;
                                obj.Draw();

                            }

                            // Draws the content into the chosen template frame and writes it to
                            // the target path.
                            drawing.WriteDxf(templatePath,filePath);

                        }
                    }
                    // Reached only when the loop ends without a return or an exception.
                    m_Cancel = false;
                    this.Close();
                }

            } catch(Exception ex) {
                MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            } finally {
                if(frm != null) frm.Dispose();
                if(drawing != null) drawing.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender,EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Before a scale cell is edited, its choices depend on the drawing: section lists get 1/15
        /// to 1/30, and every other drawing gets 1/30 to 1/250.
        /// </summary>
        private void fg_BeforeEdit(object sender , RowColEventArgs e) {
            try {
                // Grid column 4 is the scale, because column 0 is the fixed row-header column and
                // the bound fields start at column 1.
                if(e.Col == 4) {
                    if(fg[e.Row,2].ToString().IndexOf("基礎断面リスト") == -1) fg.Cols[4].ComboList = "1/30|1/40|1/50|1/60|1/80|1/100|1/120|1/150|1/200|1/250";
                    else fg.Cols[4].ComboList = "1/15|1/20|1/25|1/30";
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sets the hint for the grid column under the mouse; sts.Items[0] is the same label as sl,
        /// so fg_MouseLeave clears it.
        /// </summary>
        private void fg_MouseMove(object sender , MouseEventArgs e) {
            switch(fg.MouseCol) {
            case 1:
                sts.Items[0].Text = "図面番号を入力します。";
                break;
            case 2:
                sts.Items[0].Text = "図面名称を入力します。";
                break;
            case 3:
                sts.Items[0].Text = "用紙ｻｲｽﾞ";
                break;
            case 4:
                sts.Items[0].Text = "ｽｹｰﾙを選択します。";
                break;
            case 5:
                sts.Items[0].Text = "出力する場合、ﾁｪｯｸを入れます。"; ;
                break;
            }
        }

        private void fg_MouseLeave(object sender , EventArgs e) {
            sl.Text = string.Empty;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// The OK, Cancel and link Click handlers are attached only here and not in the designer
        /// code, so this must run exactly once, or each click would fire its handler more than
        /// once.
        /// </summary>
        private void AddHandler() {
            this.lnkCheckOn.MouseEnter += new EventHandler(Control_MouseEnter);
            this.lnkCheckOff.MouseEnter += new EventHandler(Control_MouseEnter);
            this.btnOk.MouseEnter += new EventHandler(Control_MouseEnter);
            this.btnCancel.MouseEnter += new EventHandler(Control_MouseEnter);
            this.lnkCheckOn.MouseLeave += new EventHandler(Control_MouseLeave);
            this.lnkCheckOff.MouseLeave += new EventHandler(Control_MouseLeave);
            this.btnOk.MouseLeave += new EventHandler(Control_MouseLeave);
            this.btnCancel.MouseLeave += new EventHandler(Control_MouseLeave);
            this.lnkCheckOn.Click += new EventHandler(lnkCheckOn_Click);
            this.lnkCheckOff.Click += new EventHandler(lnkCheckOff_Click);
            this.btnOk.Click += new EventHandler(btnOk_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.fg.MouseMove += new MouseEventHandler(fg_MouseMove);
            this.fg.MouseLeave += new EventHandler(fg_MouseLeave);
            this.fg.BeforeEdit += new RowColEventHandler(fg_BeforeEdit);
        }

        /// <summary>
        /// F_Order is a string, so the rows sort as text; its values are zero-padded to a fixed
        /// width to keep that order correct.
        /// </summary>
        private void CreateTable() {
            DataColumn column = null;
            try {
                m_Table = new DataTable();

                column = new DataColumn("F_Number",typeof(string));
                m_Table.Columns.Add(column);

                column = new DataColumn("F_Title",typeof(string));
                m_Table.Columns.Add(column);

                column = new DataColumn("F_Paper",typeof(string));
                m_Table.Columns.Add(column);

                column = new DataColumn("F_Scale",typeof(string));
                m_Table.Columns.Add(column);

                column = new DataColumn("F_Output",typeof(bool));
                m_Table.Columns.Add(column);

                column = new DataColumn("F_Type",typeof(string));
                m_Table.Columns.Add(column);

                column = new DataColumn("F_Order",typeof(string));
                m_Table.Columns.Add(column);

            } catch(Exception ex) {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".CreateTable)");
            } finally {
                if(column != null) column.Dispose();
            }
        }

        /// <summary>
        /// Adds the plan-view row as drawing 1 on A3, then one row per section-list page, numbered
        /// from 2. Plan order "0100" sorts before the list pages "0101", "0102" and so on.
        /// </summary>
        private void AddRecord() {
            try {

                #region 基礎伏図の図情報を追加

                //用紙はA3固定
                string scale = GetScale(PaperEnum.A3.ToString());
                int no = 1;

                // SetFootingList must run here, before m_Footings is read below.
                SetFootingList();
                DataRow row = m_Table.NewRow();
                row = m_Table.NewRow();
                row["F_Number"] = no.ToString("0");
                row["F_Title"] = "基礎伏図";
                row["F_Paper"] = "A3";
                row["F_Scale"] = scale;
                row["F_Output"] = true;
                row["F_Type"] = "伏図";
                row["F_Order"] = "0100";
                m_Table.Rows.Add(row);


                //基礎断面ﾘｽﾄのﾍﾟｰｼﾞ数
                int page = m_Footings.GetLength(0);
                //基礎断面の数
                int footingCount = m_Footings.GetLength(1) * m_Footings.GetLength(2);
                // With no coded footings, m_Footings has zero pages and only the plan row is
                // added.
                for(int p = 0;p < page;p++) {
                    no++;
                    row = m_Table.NewRow();
                    row["F_Number"] = no.ToString("0");
                    if(page == 1) row["F_Title"] = "基礎断面リスト";
                    else row["F_Title"] = "基礎断面リスト" + (p + 1).ToString("(0)");
                    row["F_Paper"] = "A3";
                    // footingCount is the slot count per page (6 or 12), not the number of
                    // footings, so a 3x2 layout gives 1/20 and a 4x3 layout gives 1/25.
                    if(footingCount < 7) row["F_Scale"] = "1/20";
                    else row["F_Scale"] = "1/25";
                    row["F_Output"] = true;
                    row["F_Type"] = "基礎断面リスト";
                    // Page p+1 is padded to two digits, so pages up to 99 still sort in order as
                    // text.
                    row["F_Order"] = "01" + (p + 1).ToString("00");
                    m_Table.Rows.Add(row);
                }

                #endregion

            } catch(Exception ex) {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".AddRecord)");
            }
        }

        /// <summary>
        /// Picks the smallest listed scale that fits the plan area on the paper. The A3 default
        /// divisors are 280 and 175; for example, a width of 9000 and a height of 6000 give 32.1
        /// and 34.3, the larger ratio 34.3 wins, and the result is "1/40".
        /// </summary>
        private string GetScale(string paper) {
            try {
                DrawingArea drawingArea = new DrawingArea(m_Fd,m_Dp);
                drawingArea.SetPlan();

                float width = drawingArea.Area.Width;
                float height = drawingArea.Area.Height;
                // The height used is at least m_Fd.MaxHeight, even if the plan area is lower.
                if(m_Fd.MaxHeight > height) height = m_Fd.MaxHeight;
                float wRandRate = 280;
                float hRandRate = 175;
                if(paper == "A1") {
                    wRandRate = 560;
                    hRandRate = 480;
                } else if(paper == "A2"){
                    wRandRate = 395;
                    hRandRate = 310;
                }
                float scale = width / wRandRate;
                // Whichever of width and height needs the larger reduction decides the scale.
                if(height / hRandRate > width / wRandRate) scale = height / hRandRate;


                // Each threshold is strict, so a ratio of exactly 30 yields "1/40"; any ratio of
                // 150 or more yields "1/200".
                if(scale < 30f) return "1/30";
                else if(scale < 40f) return "1/40";
                else if(scale < 50f) return "1/50";
                else if(scale < 60f) return "1/60";
                else if(scale < 80f) return "1/80";
                else if(scale < 100f) return "1/100";
                else if(scale < 120f) return "1/120";
                else if(scale < 150f) return "1/150";
                else return "1/200";

            } catch(Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// Returns a fixed paper offset multiplied by the scale; an A3 sheet at 1/50 gives (-8250,
        /// -2925).
        /// </summary>
        private PointF GetOrigin(string paper,float scale) {
            try {
                if(paper == "A1") {
                    float x = -330f * scale;
                    float y = -117f * scale;
                    return new PointF(x,y);
                } else if(paper == "A2") {
                    float x = -232f * scale;
                    float y = -86f * scale;
                    return new PointF(x,y);
                } else {
                    float x = -165f * scale;
                    float y = -58.5f * scale;
                    return new PointF(x,y);
                }
            } catch(Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }

        //基礎田符符号のﾘｽﾄ作成
        private void SetFootingList() {
            // Gathers the distinct footing codes, sorts them, places each footing in a page and
            // slot of m_Footings, and records problems in the ErrorProvider.
            List<string> footings = new List<string>();
            try {


                #region 布基礎の符号をﾘｽﾄに登録

                // Codes come from lines on the LineFooting layer, in the order first met;
                // duplicates are skipped.
                string[] fLayers = new string[] { LayerEnum.LineFooting.ToString() };
                for(int i = 0;i < m_Dp.Lines.Count;i++) {
                    if(fLayers.Contains(m_Dp.Lines[i].Layer)) {
                        LineObject line = m_Dp.Lines[i];
                        if(line.Info.ContainsKey("Code")) {
                            string code = line.Info["Code"].ToString();
                            if(!footings.Contains(code)) footings.Add(code);
                        }
                    }
                }

                #endregion

                #region べた基礎の符号をﾘｽﾄに登録

                // Vent-hole points on the VentHole layer also add codes; a code already seen on a
                // line is not added again.
                string[] pLayers = new string[] { LayerEnum.VentHole.ToString() };
                for(int i = 0;i < m_Dp.Points.Count;i++) {
                    if(pLayers.Contains(m_Dp.Points[i].Layer)) {
                        PointObject point = m_Dp.Points[i];
                        if(point.Info.ContainsKey("Code")) {
                            string code = point.Info["Code"].ToString();
                            if(!footings.Contains(code)) footings.Add(code);
                        }
                    }
                }
                #endregion

                #region 並長順にｿｰティング

                // The final order of footings on the pages is set by CodeSortComparer.
                CodeSortComparer comparer = new CodeSortComparer();
                footings.Sort(comparer);
                #endregion

                #region 基礎断面詳細配列の作成

                //1枚に配置する基礎断面の数
                int hPlaceCount = 0;
                int vPlaceCount = 0;
                // Up to 6 codes use a 3-across, 2-down layout per page; 7 or more use 4 across and
                // 3 down.
                if(footings.Count < 7) {
                    hPlaceCount = 3;
                    vPlaceCount = 2;
                } else {
                    hPlaceCount = 4;
                    vPlaceCount = 3;
                }

                // This is the ceiling of count divided by slots per page: 13 codes with 12 slots
                // give 13/12+1 = 2 pages, while exactly 12 gives 2-1 = 1, and 0 codes give 0
                // pages.
                int page = footings.Count / (hPlaceCount*vPlaceCount) + 1;
                if(footings.Count % (hPlaceCount*vPlaceCount) == 0) page--;

                m_Footings = new Footing[page,hPlaceCount,vPlaceCount];
                for(int f = 0;f < footings.Count;f++) {

                    // Both steps together equal f divided by slots per page; with 6 slots, f=5
                    // gives 6/6=1, which is then decremented to page 0.
                    int i = (f + 1) / (hPlaceCount * vPlaceCount);
                    if((f + 1) % (hPlaceCount * vPlaceCount) == 0) i--;
                    // j is the horizontal slot, which cycles through 0 to hPlaceCount-1.
                    int j = f % hPlaceCount;
                    // vPlaceCount+1 equals hPlaceCount in both layouts, so this gives the row
                    // within the page; in the 4x3 layout, f=7 gives j=3 and k=1, and f=12 gives
                    // page 1 with k=0.
                    int k = f / (vPlaceCount + 1) - i * vPlaceCount;

                    //SYRALIO.LineObject
                    LineObject line = null;
                    // A code is first matched against footing lines; the first line found becomes
                    // the footing.
                    Lines lines = m_Dp.Lines.SearchByInfo(fLayers,"Code",footings[f]);
                    if(lines.Count > 0) line = lines[0];
                    if(line != null) {
                        m_Footings[i,j,k] = new Footing(m_Fd,m_Dp,line);
                    } else {
                        // Otherwise the code came from a vent-hole point, and the first such point
                        // is used; the footing is taken from the first footing line found at that
                        // point, passed through VentHole.
                        SYRALIO.Points hPoints = m_Dp.Points.SearchByInfo(pLayers,"Code",footings[f]);
                        SYRALIO.PointObject hPoint = hPoints[0];
                        // If no footing line is found at the point, the slot stays null.
                        SYRALIO.Lines hLines = m_Dp.Lines.SearchByPoint(fLayers,hPoint.Point,false);
                        if(hLines.Count > 0) {
                            Footing footing = new Footing(m_Fd,m_Dp,hLines[0]);
                            VentHole vent = new VentHole(m_Fd,m_Dp,hPoint,footing);
                            m_Footings[i,j,k] = vent.LineFooting;
                        }
                    }
                }
                #endregion

                #region ﾁｪｯｸ
                // Each SetError call on lblPrompt replaces the previous message, so only the last
                // problem found is shown; none of them stops the export.
                if(footings.Count == 0){
                    err.SetError(lblPrompt, "符号付された基礎がありません。");
                }

                // Every slab polygon must have horizontal and vertical bar text, and that text
                // must contain "@".
                for(int i = 0;i < m_Dp.Polygons.Count;i++) {
                    if(m_Dp.Polygons[i].Layer == LayerEnum.SlabArea.ToString()) {
                        PolygonObject polygon = m_Dp.Polygons[i];
                        if(polygon.Info.ContainsKey("HBar")) {
                            string text = polygon.Info["HBar"].ToString();
                            if(text.IndexOf("@") == -1) err.SetError(lblPrompt,"ｽﾗﾌﾞ筋(横)のﾋﾟｯﾁが確定していません。");
                        } else {
                            err.SetError(lblPrompt,"ｽﾗﾌﾞ筋(横)が設定されていません。");
                        }

                        if(polygon.Info.ContainsKey("VBar")) {
                            string text = polygon.Info["VBar"].ToString();
                            if(text.IndexOf("@") == -1) err.SetError(lblPrompt,"ｽﾗﾌﾞ筋(縦)のﾋﾟｯﾁが確定していません。");
                        } else {
                            err.SetError(lblPrompt,"ｽﾗﾌﾞ筋(縦)が設定されていません。");
                        }
                    }
                }

                #endregion

            } catch(Exception ex) {
                throw new ApplicationException(ex.Message);
            } finally {
                footings = null;
            }
        }

        /// <summary>
        /// Binds the table to the grid through a view sorted by F_Order, then sets headers,
        /// alignment, combo lists, editable columns and widths.
        /// </summary>
        private void ShowTable() {
            try {
                // Repainting is paused while columns are configured, and the finally block turns
                // it back on even after an error.
                this.fg.Redraw = false;

                //行形式のグリッドにﾃﾞｰﾀをｾｯﾄ
                DataView view = new DataView(m_Table ,string.Empty , "F_Order",DataViewRowState.CurrentRows);
                // The bound column order follows the table: number, title, paper, scale, output,
                // type and order, in grid columns 1 to 7.
                this.fg.DataSource = view;

                //ｸﾞﾘｯﾄﾞのﾌﾟﾛﾊﾟﾃｨ設定
                this.fg.ShowCursor = true;
                this.fg.ShowErrors = true;
                this.fg.ShowSortPosition = ShowSortPositionEnum.None;
                this.fg.HighLight = HighLightEnum.Always;
                this.fg.AllowAddNew = false;
                this.fg.AllowEditing = true;
                this.fg.AllowDelete = false;
                this.fg.AllowSorting = AllowSortingEnum.None;
                // Number, title and paper are read-only, so only the scale (column 4) and the
                // output check (column 5) can be edited.
                this.fg.Cols[1].AllowEditing = false;
                this.fg.Cols[2].AllowEditing = false;

                //見出しをｾｯﾄ
                this.fg[0,1] = "図番";
                this.fg[0,2] = "図面";
                this.fg[0,3] = "用紙";
                this.fg[0,4] = "ｽｹｰﾙ";
                this.fg[0,5] = "出力";
                this.fg[0,6] = "種別";
                this.fg[0,7] = "表示順";
                // Column 0 is the row-header column and is skipped.
                for(int c = 1;c < this.fg.Cols.Count;c++) {
                    this.fg.Cols[c].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.fg.Cols[c].TextAlign = TextAlignEnum.CenterCenter;
                }
                this.fg.Cols[2].TextAlign = TextAlignEnum.LeftCenter;

                //ｺﾝﾎﾞﾘｽﾄﾎﾞｯｸｽｾｯﾄ
                this.fg.Cols[3].ComboList = "A1|A2|A3";

                //編集不可列
                this.fg.Cols[3].AllowEditing = false;


                //ｸﾞﾘｯﾄﾞのｻｲｽﾞﾌｫｰﾏｯﾄ
                this.fg.Cols[0].Width = 20;
                this.fg.Cols[1].Width = 50;
                this.fg.Cols[2].Width = 150;
                this.fg.Cols[3].Width = 50;
                this.fg.Cols[4].Width = 50;
                this.fg.Cols[5].Width = 50;
                // Type and order are hidden but stay bound, because btnOk_Click reads F_Type and
                // sorts by F_Order.
                this.fg.Cols[6].Visible = false;
                this.fg.Cols[7].Visible = false;

                //行間隔
                this.fg.Rows.MinSize = 19;

            } catch(Exception ex) {
                string message = ex.Message + "(" + this.Name + ".ShowTable)";
                throw new ApplicationException(message,ex);
            } finally {
                this.fg.Redraw = true;
            }
        }
        #endregion
    }
    
}
