/*
 * Imports structural data from three external formats into the drawing and job information, and
 * saves the current design under a chosen name. The .Wdo import resets the drawing, copies job
 * fields, grid lines, walls, spandrels, columns, posts and load tables, then may chain into
 * mnuSave_Click and write a companion .Load.xml of three load tables. The output.csv import clears
 * the drawing, styles the grid lines, braces and unbraced columns the SS7 reader returns, attaches
 * support reactions and fills the job information. The Fkit_B_2.csv import turns beams that match
 * a section code into strip footings and joins continuous pieces through GetMergedFooting. The
 * three imports start with the same unsaved-change prompt and the same dialog-folder fallback,
 * read dp.Changed, and two of them set it to false once the import is done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using SYRALIO;

namespace FootingDesigner
{
    public partial class frmDesigner : Form
    {

        // ****************** 
        // MENU→Kizukuri2x4ﾃﾞｰﾀ取り込み
        // ****************** 
        private void mnuImportKizukuri2x4_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can release whatever was created
            // before an exception, including when the load file is only half written.
            DataSet ds = null;
            FileStream fs = null;
            XmlTextWriter tw = null;
            try
            {
                // 変更があるかどうかのﾁｪｯｸｪ←ﾍﾞｲﾀの変更には対抗出来ない
                if (dp.Changed == true)
                {
                    // Asks only while dp.Changed is true; choosing Cancel returns at once, but the
                    // finally block below still runs.
                    DialogResult result = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel) return;
                }
                // The dialog opens in the current job folder if it exists, otherwise in the job
                // folder, otherwise on the desktop; the other imports and mnuSave_Click use the
                // same order.
                ofd.Title = "KIZUKURI2x4ﾃﾞｰﾀ";
                ofd.FileName = string.Empty;
                ofd.Filter = "KIZUKURI2x4ﾌｧｲﾙ (*.Wdo)|*.Wdo";
                // 求評価計算書ﾌｫﾙﾀﾞ/Jobﾌｫﾙﾀﾞ
                if (Directory.Exists(m_Fd.CurrentJobFolder)) ofd.InitialDirectory = m_Fd.CurrentJobFolder;
                else
                {
                    if (Directory.Exists(m_Fd.JobFolder)) ofd.InitialDirectory = m_Fd.JobFolder;
                    else ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); // ﾃﾞｽｸﾄｯﾌﾟﾌｫﾙﾀﾞ
                }
                // Everything below runs only when a file was picked; cancelling the dialog still
                // passes through the finally block.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    dp.New();

                    // Clearing m_FileName here makes the File.Exists(m_FileName) check further
                    // down true only when the chained save actually stored a file name.
                    m_FileName = string.Empty;
                    // The structure is set to the fixed wall-structure value, matching the
                    // "Structure" entry written into the job information below.
                    m_Fd.Structure = "壁構造";

                    Wdo wdo = new Wdo();
                    // All later values come from this reader; any read error jumps to the catch
                    // block and shows only its message.
                    wdo.Read(ofd.FileName);

                    // The creation date is the import day, formatted as year/month/day with four,
                    // two and two digits.
                    dp.JobInfo.Set("CreationDate", DateTime.Today.ToString("yyyy/MM/dd"));
                    // A non-empty job title fills both JobTitle and Title, and Title gets the
                    // calculation-sheet suffix; an empty title leaves both keys untouched.
                    if (wdo.JobTitle != string.Empty)
                    {
                        dp.JobInfo.Set("JobTitle", wdo.JobTitle);
                        dp.JobInfo.Set("Title", wdo.JobTitle + " 計算書");
                    }
                    if (wdo.Client != string.Empty) dp.JobInfo.Set("Client", wdo.Client);
                    if (wdo.BuildAddress != string.Empty) dp.JobInfo.Set("BuildAddress", wdo.BuildAddress);
                    if (wdo.Office != string.Empty) dp.JobInfo.Set("Company", wdo.Office);
                    if (wdo.StructuralDesigner != string.Empty) dp.JobInfo.Set("Staff", wdo.StructuralDesigner);
                    if (wdo.StructuralDesignerInfo != string.Empty) dp.JobInfo.Set("StructuralDesignerInfo", wdo.StructuralDesignerInfo);
                    dp.JobInfo.Set("DrawingAreaX", wdo.DrawingArea.Width);
                    dp.JobInfo.Set("DrawingAreaY", wdo.DrawingArea.Height);
                    // The grid pitch is stored at half the file's value, so a file pitch of 910
                    // becomes 455.
                    dp.JobInfo.Set("GridPitch", wdo.GridPitch / 2f);
                    dp.JobInfo.Set("Construction", "枠組壁工法");
                    dp.JobInfo.Set("Structure", "壁構造");
                    dp.JobInfo.Set("BuildSize", wdo.BuildSize.Replace("小屋裏", "")); // ﾍﾟﾝﾄﾊｳｽがある場合「小屋裏」を削除
                    // The key is written only when a penthouse exists; a false value is never
                    // written here.
                    if (wdo.HasPentHouse) dp.JobInfo.Set("HasPentHouse", true);
                    if (wdo.BuildRegion != string.Empty) dp.JobInfo.Set("BuildRegion", wdo.BuildRegion);
                    dp.JobInfo.Set("QuakeZoneCoef", wdo.QuakeZoneCoef);
                    dp.JobInfo.Set("Roughness", wdo.Roughness);
                    dp.JobInfo.Set("WindSpeed", wdo.WindSpeed);
                    dp.JobInfo.Set("MaxHeight", wdo.MaxHeight);
                    dp.JobInfo.Set("EaveHeight", wdo.EaveHeight);

                    // Floor heights are joined with "|" and no trailing separator, so {2900, 2800}
                    // becomes "2900|2800" and an empty array becomes an empty string.
                    StringBuilder sbFH = new StringBuilder();
                    for (int i = 0; i < wdo.FloorHeight.Length; i++)
                    {
                        sbFH.Append(wdo.FloorHeight[i].ToString());
                        if (i < wdo.FloorHeight.Length - 1) sbFH.Append("|");
                    }

                    dp.JobInfo.Set("FloorHeight", sbFH.ToString());
                    dp.JobInfo.Set("FloorLevel", wdo.FloorLevel);
                    dp.JobInfo.Set("TotalArea", wdo.TotalArea);
                    // The wall height is the first floor height minus the floor thickness, for
                    // example 2900 - 250 = 2650, so FloorHeight needs at least one element here.
                    dp.JobInfo.Set("WallHeight", (wdo.FloorHeight[0] - wdo.FloorThickness));
                    // Only the first value of the inflection ratio array is kept.
                    dp.JobInfo.Set("Inflection", wdo.InflectionRatioForFooting[0]);
                    // The soil type is cut to its first three characters, and it is written only
                    // when the text is longer than three; text of three characters or fewer is not
                    // stored at all.
                    if (wdo.SoilType.Length > 3) dp.JobInfo.Set("SoilType", wdo.SoilType.Substring(0, 3));
                    dp.JobInfo.Set("FootingType", wdo.FootingType);
                    dp.JobInfo.Set("SoilCapacity", wdo.SoilCapacity);
                    dp.JobInfo.Set("FootingHeight", wdo.StandardFootingHeight);
                    dp.JobInfo.Set("FootingDepth", wdo.StandardFootingDepth);
                    dp.JobInfo.Set("Fc", wdo.ConcreteFc);

                    // 伏図表示領域
                    SizeF areaSize = wdo.DrawingArea;
                    // The grid count is the whole number of pitches in the area plus two, for
                    // example a width of 10000 with a pitch of 455 gives (int)21.97 + 2 = 23.
                    dp.XGrid = (int)(areaSize.Width / dp.XPitch) + 2; // 最後の2は余白を見るためのもの！
                    dp.YGrid = (int)(areaSize.Height / dp.YPitch) + 2;

                    // 基礎G通り芯
                    const float eDash = 2000f;
                    // Only X grid lines whose position lies within Xmin..Xmax are drawn; lines
                    // outside that range are dropped.
                    for (int i = 0; i < wdo.BaseLineX.Count; i++)
                    {
                        float x = wdo.BaseLineX[i].Sx;
                        if ((wdo.Xmin <= x) && (x <= wdo.Xmax))
                        {
                            // Each vertical line starts 0.4 of the bottom margin (converted with
                            // ConvertToWcs) below zero and ends eDash beyond Ymax, so with Ymax
                            // 9100 it ends at 11100.
                            PointF pt1 = new PointF(x, -0.4f * dp.ConvertToWcs(dp.BottomMargin));
                            PointF pt2 = new PointF(x, wdo.Ymax + eDash);

                            LineObject entity = new LineObject(pt1, pt2);
                            entity.Layer = LayerEnum.BaseLine.ToString();
                            entity.Name = wdo.BaseLineX[i].Name;
                            entity.Color = Color.SkyBlue;
                            entity.Width = 0.5f;
                            entity.Style = DashStyle.DashDot;
                            dp.BaseLines.Add(entity);
                        }
                    }

                    // Y grid lines follow the same rule on the other axis: kept only within
                    // Ymin..Ymax, starting 0.4 of the left margin before zero and ending eDash
                    // beyond Xmax.
                    for (int i = 0; i < wdo.BaseLineY.Count; i++)
                    {
                        float y = wdo.BaseLineY[i].Sy;
                        if ((wdo.Ymin <= y) && (y <= wdo.Ymax))
                        {
                            PointF pt1 = new PointF(-0.4f * dp.ConvertToWcs(dp.LeftMargin), y);
                            PointF pt2 = new PointF(wdo.Xmax + eDash, y);

                            LineObject entity = new LineObject(pt1, pt2);
                            entity.Layer = LayerEnum.BaseLine.ToString();
                            entity.Name = wdo.BaseLineY[i].Name;
                            entity.Color = Color.SkyBlue;
                            entity.Width = 0.5f;
                            entity.Style = DashStyle.DashDot;
                            dp.BaseLines.Add(entity);
                        }
                    }

                    // 耐力壁およびこれに類する壁線
                    for (int i = 0; i < wdo.Walls[0].Count; i++)
                    {
                        // Only the first list in Walls is read, and the same holds for Lintels,
                        // Columns and Posts below.
                        KWall wall = wdo.Walls[0][i];

                        float ratio = wall.Ratio;
                        float width = wall.NL;
                        // Shear values are divided by 1000 and stored as absolute values, so -2500
                        // becomes 2.5 and is written as "2.500".
                        float nsl = Math.Abs(wall.NSLeft / 1000f);
                        float nsr = Math.Abs(wall.NSRight / 1000f);
                        LineObject entity = new LineObject(wall.Start, wall.End);
                        entity.Layer = LayerEnum.Wall1.ToString();
                        entity.Name = Fd.GetLineName(entity);
                        if (ratio > 0f)
                        {// 耐力壁
                            // A positive ratio makes a filled bearing wall; the ratio is stored
                            // twice, as RatioInitial and as Ratio, together with NL and both shear
                            // values.
                            entity.Tag = WallTypeEnum.Bearing.ToString();
                            entity.Info.Set("RatioInitial", ratio);
                            entity.Info.Set("Ratio", ratio);
                            entity.Info.Set("NL", width.ToString("0.000"));
                            entity.Info.Set("NSLeft", nsl.ToString("0.000"));
                            entity.Info.Set("NSRight", nsr.ToString("0.000"));

                            entity.Thickness = 90f;
                            entity.IsFill = true;
                            entity.FillColor = Fd.ColorWall;
                        }
                        else
                        {// 耐力壁ではない
                            // A ratio of zero or below makes an unfilled support wall that keeps
                            // only NL and takes its stroke color and width instead of a fill.
                            entity.Tag = WallTypeEnum.Support.ToString();
                            entity.Info.Set("NL", width.ToString("0.000"));

                            entity.Color = Fd.ColorWall;
                            entity.Width = Fd.WidthWall;
                            entity.Thickness = 90f;
                            entity.IsFill = false;
                        }
                        // Both ends are pulled in by 75 when the wall is longer than 300 and by 50
                        // otherwise, so a 400-long wall gets -75 at each end and a 300-long wall
                        // gets -50.
                        if (entity.GetLength() > 300f)
                        {
                            entity.ExtLeftTopLength = -75f;
                            entity.ExtRightBottomLength = -75f;
                        }
                        else
                        {
                            entity.ExtLeftTopLength = -50f;
                            entity.ExtRightBottomLength = -50f;
                        }
                        dp.Lines.Add(entity);
                    }

                    // 腰壁およびこれに類する壁線
                    for (int i = 0; i < wdo.Lintels[0].Count; i++)
                    {
                        // Each spandrel becomes a line on the Lintel1 layer with the spandrel tag
                        // and no Info entries.
                        KLintel lintel = wdo.Lintels[0][i];
                        LineObject entity = new LineObject(lintel.Start, lintel.End);
                        entity.Layer = LayerEnum.Lintel1.ToString();
                        entity.Name = Fd.GetLineName(entity);
                        entity.Tag = LintelTypeEnum.Spandrel.ToString();
                        entity.Color = Fd.ColorLintel;
                        entity.Width = Fd.WidthSpandrel;
                        entity.Style = Fd.StyleSpandrel;
                        // The same end rule as for walls: -75 at each end above a length of 300,
                        // otherwise -50.
                        if (entity.GetLength() > 300f)
                        {
                            entity.ExtLeftTopLength = -75f;
                            entity.ExtRightBottomLength = -75f;
                        }
                        else
                        {
                            entity.ExtLeftTopLength = -50f;
                            entity.ExtRightBottomLength = -50f;
                        }
                        dp.Lines.Add(entity);
                    }

                    // 柱
                    for (int i = 0; i < wdo.Columns[0].Count; i++)
                    {
                        // Columns become 180 by 180 Circle2 points that carry NL formatted to
                        // three decimals.
                        KColumn column = wdo.Columns[0][i];
                        float nl = column.NL;
                        PointObject entity = new PointObject(column.Point);
                        entity.Layer = LayerEnum.Column1.ToString();
                        entity.Name = Fd.GetPointName(entity);
                        entity.Info.Set("NL", nl.ToString("0.000"));

                        entity.Shape = PointShapeEnum.Circle2;
                        entity.Size = new SizeF(180f, 180f);
                        entity.Color = Fd.ColorColumn;
                        entity.Width = Fd.WidthColumn;
                        entity.Style = Fd.StyleColumn;
                        dp.Points.Add(entity);
                    }

                    // 間柱
                    for (int i = 0; i < wdo.Posts[0].Count; i++)
                    {
                        // Posts become 150 by 150 rectangles and carry no Info values.
                        KPost post = wdo.Posts[0][i];
                        PointObject entity = new PointObject(post.Point);
                        entity.Layer = LayerEnum.Post.ToString();
                        entity.Name = Fd.GetPointName(entity);

                        entity.Shape = PointShapeEnum.Rectangle;
                        entity.Size = new SizeF(150f, 150f);
                        entity.Color = Fd.ColorPost;
                        entity.Width = Fd.WidthPost;
                        entity.Style = Fd.StylePost;
                        dp.Points.Add(entity);
                    }

                    // 荷重表
                    if (wdo.DeadLoad != null) m_Fd.DeadLoadTable = wdo.DeadLoad.Copy();
                    // Each load table is copied out of the reader only when it is not null; a null
                    // table leaves the table already held in m_Fd in place.
                    if (wdo.LiveLoad != null) m_Fd.LiveLoadTable = wdo.LiveLoad.Copy();
                    if (wdo.SnowLoad != null) m_Fd.SnowLoadTable = wdo.SnowLoad.Copy();
                    if (wdo.LiveLoadItem != null) m_Fd.LiveLoadItemTable = wdo.LiveLoadItem.Copy();

                    // 計算書情報
                    mnuInfo_Click(this, EventArgs.Empty);

                    // The automatic save, and with it the load file, happens only when
                    // m_Fd.JobTitle is not empty.
                    if (m_Fd.JobTitle != string.Empty)
                    {
                        // 自動保存
                        mnuSave_Click(this, EventArgs.Empty);

                        // A cancelled save dialog leaves m_FileName empty (it was cleared above),
                        // so File.Exists is false and no load file is written.
                        if (File.Exists(m_FileName))
                        {
                            // The load file sits next to the saved design, so "C:\Job\A.Ftd.xml"
                            // gives "C:\Job\A.Load.xml"; a name without ".Ftd.xml" is left
                            // unchanged.
                            string fileName = m_FileName.Replace(".Ftd.xml", ".Load.xml");

                            // 荷重表作成
                            ds = new DataSet("FootingDesigner");
                            // Copies are added, as Fd.WriteLoadTable does, so m_Fd's tables belong
                            // to no DataSet for the next import. This throws if one of the load
                            // tables is null, for example when the Wdo file had no such table.
                            ds.Tables.Add(m_Fd.DeadLoadTable.Copy());
                            ds.Tables.Add(m_Fd.LiveLoadTable.Copy());
                            ds.Tables.Add(m_Fd.SnowLoadTable.Copy());

                            // FileMode.Create replaces an existing load file of the same name.
                            fs = new FileStream(fileName, FileMode.Create);
                            // The load file is written in Shift-JIS, with an XML declaration
                            // written first.
                            tw = new XmlTextWriter(fs, System.Text.Encoding.GetEncoding("Shift-JIS"));
                            tw.Formatting = Formatting.Indented;
                            tw.WriteStartDocument();
                            // The DataSet writes its three tables under a root named
                            // FootingDesigner.
                            ds.WriteXml(tw);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the import, the chained save or the load-file writing ends up
                // here as a warning showing only the exception message.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Cleanup runs on success, on an exception and on an early Cancel alike.
                if (ds != null) ds.Dispose();
                // The writer is closed before the stream so buffered XML is flushed into the file
                // first; closing the XmlTextWriter also closes its stream, and the later fs.Close
                // does no harm.
                if ((tw != null) && (tw.WriteState != WriteState.Closed)) tw.Close();
                if (fs != null) fs.Close();

                // Layer status and the default cursor are restored on every path, including an
                // early return.
                SetLayerStatus();
                this.Cursor = Cursors.Default;
            }
        }

        // ****************** 
        // MENU→SS7出力ﾃﾞｰﾀ取り込み
        // ****************** 
        private void mnuImportSS7_Click(object sender, EventArgs e)
        {
            // Unlike the .Wdo import, this handler has no finally block and never changes the
            // cursor.
            try
            {
                // 変更があるかどうかのﾁｪｯｸｪ←ﾍﾞｲﾀの変更には対抗出来ない
                if (dp.Changed == true)
                {
                    // The same unsaved-change prompt as the other imports; Cancel returns before
                    // the dialog is shown.
                    DialogResult result = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel) return;
                }
                ofd.Title = "SS7出力ﾃﾞｰﾀ";
                ofd.FileName = string.Empty;
                ofd.Filter = "CSVﾌｧｲﾙ (output.csv)|output.csv";
                // 求評価計算書ﾌｫﾙﾀﾞ/Jobﾌｫﾙﾀﾞ
                if (Directory.Exists(m_Fd.CurrentJobFolder)) ofd.InitialDirectory = m_Fd.CurrentJobFolder;
                else
                {
                    if (Directory.Exists(m_Fd.JobFolder)) ofd.InitialDirectory = m_Fd.JobFolder;
                    else ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); // ﾃﾞｽｸﾄｯﾌﾟﾌｫﾙﾀﾞ
                }
                // The filter matches only files named exactly output.csv.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // SS7ﾌｧｲﾙ読み込み
                    SS7 ss7 = new SS7(ofd.FileName);
                    // All geometry, reactions and job values below come from this reader after
                    // Read.
                    int noError = ss7.Read();

                    // 伏図初期化
                    dp.ClearAll(false);


                    // 基礎G通り
                    Color color = Color.SkyBlue;
                    // One color, width and dash style is shared by every grid line in both
                    // directions.
                    float width = 0.5f;
                    DashStyle style = DashStyle.DashDot;

                    for (int i = 0; i < ss7.BaseLineX.Count; i++)
                    {
                        // The reader's own LineObject instances are restyled and added to the
                        // drawing directly, without copying them.
                        LineObject entity = ss7.BaseLineX[i];
                        entity.Layer = LayerEnum.BaseLine.ToString();
                        entity.Color = color;
                        entity.Width = width;
                        entity.Style = style;
                        dp.BaseLines.Add(entity);
                    }

                    for (int i = 0; i < ss7.BaseLineY.Count; i++)
                    {
                        LineObject entity = ss7.BaseLineY[i];
                        entity.Layer = LayerEnum.BaseLine.ToString();
                        entity.Color = color;
                        entity.Width = width;
                        entity.Style = style;
                        dp.BaseLines.Add(entity);
                    }

                    //伏図表示領域
                    SizeF areaSize = new SizeF(ss7.Xmax, ss7.Ymax);
                    // The drawing area is taken from the reader's maximum X and Y and passed to
                    // RedrawBaseLine before braces and columns are added.
                    RedrawBaseLine(areaSize);

                    // 筋かい
                    for (int i = 0; i < ss7.VBraces.Count; i++)
                    {
                        // Each brace is matched to the columns whose point equals its start and
                        // its end exactly; either match may be null.
                        LineObject brace = ss7.VBraces[i];

                        PointObject L = ss7.Columns.Find(c => c.Point == brace.Start);
                        PointObject R = ss7.Columns.Find(c => c.Point == brace.End);

                        // Braces go on the Wall1 layer as frame-bearing, dashed, unfilled lines of
                        // zero thickness with 150 by 150 aqua square ends.
                        brace.Layer = LayerEnum.Wall1.ToString();
                        brace.Tag = WallTypeEnum.FrameBearing.ToString();
                        brace.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                        brace.Width = 2f;
                        brace.Thickness = 0f;
                        brace.IsFill = false;

                        brace.StartShape = LineEndShapeEnum.LargeSquare;
                        brace.StartSize = new SizeF(150f, 150f);
                        brace.StartColor = Color.Aqua;
                        brace.StartWidth = 1f;

                        brace.EndShape = LineEndShapeEnum.LargeSquare;
                        brace.EndSize = new SizeF(150f, 150f);
                        brace.EndColor = Color.Aqua;
                        brace.EndWidth = 1f;

                        // Reactions are attached only when columns exist at both ends; otherwise
                        // the brace is still added with no force values.
                        if ((L != null) && (R != null))
                        {
                            // A column's Position info must be a comma-separated text with at
                            // least three parts, which are passed as the three arguments to
                            // GetSupportReaction.
                            string[] l = L.Info["Position"].ToString().Split(new char[] { ',' });
                            string[] r = R.Info["Position"].ToString().Split(new char[] { ',' });

                            float[] FL = ss7.GetSupportReaction(l[0], l[1], l[2]);
                            float[] FR = ss7.GetSupportReaction(r[0], r[1], r[2]);

                            brace.Info.Set("NLLeft", FL[0]);
                            brace.Info.Set("NLRight", FR[0]);

                            // Element 0 of each reaction array is added to the shear terms; a
                            // horizontal brace uses elements 2 and 4, others use 3 and 5. For
                            // example FL = {10, 0, 3, 4, -3, -4} on a horizontal brace gives
                            // NSLeftPlus 13 and NSLeftMinus 7.
                            if (brace.IsHorizontal)
                            {
                                brace.Info.Set("NSLeftPlus", FL[2] + FL[0]);
                                brace.Info.Set("NSRightPlus", FR[2] + FR[0]);
                                brace.Info.Set("NSLeftMinus", FL[4] + FL[0]);
                                brace.Info.Set("NSRightMinus", FR[4] + FR[0]);
                            }
                            else
                            {
                                brace.Info.Set("NSLeftPlus", FL[3] + FL[0]);
                                brace.Info.Set("NSRightPlus", FR[3] + FR[0]);
                                brace.Info.Set("NSLeftMinus", FL[5] + FL[0]);
                                brace.Info.Set("NSRightMinus", FR[5] + FR[0]);
                            }
                        }

                        dp.Lines.Add(brace);
                    }

                    // 柱（筋かいにより表示されていない柱）
                    for (int i = 0; i < ss7.Columns.Count; i++)
                    {
                        PointObject column = ss7.Columns[i];

                        // A column is drawn only when no brace starts or ends at its point, so
                        // columns under braces are represented by the brace end squares instead.
                        int n = ss7.VBraces.FindAll(b => b.Start == column.Point || b.End == column.Point).Count;
                        if (n == 0)  // ０本であれば
                        {
                            column.Layer = LayerEnum.Column1.ToString();
                            column.Color = Fd.ColorColumn;
                            column.Width = Fd.WidthColumn;
                            column.Style = Fd.StyleColumn;
                            column.Shape = PointShapeEnum.Circle;
                            column.Size = new SizeF(150f, 150f);

                            // The Position parts are used the same way as for braces, and only
                            // element 0 of the reaction is stored, as NL.
                            string[] p = column.Info["Position"].ToString().Split(new char[] { ',' });

                            float[] F = ss7.GetSupportReaction(p[0], p[1], p[2]);

                            column.Info.Set("NL", F[0]);

                            dp.Points.Add(column);
                        }
                    }

                    // 計算書情報を更新
                    dp.JobInfo.Set("CreationDate", DateTime.Today.ToString("yyyy/MM/dd"));
                    // Company, office, staff, build region, fire proofing and floor level come
                    // from the program settings in m_Fd, not from the csv file.
                    dp.JobInfo.Set("JobTitle", ss7.JobTitle);
                    dp.JobInfo.Set("Company", m_Fd.MyCompanyName);
                    dp.JobInfo.Set("Office", m_Fd.MyOfficeInfo);
                    dp.JobInfo.Set("Staff", m_Fd.MyName);
                    dp.JobInfo.Set("Title", ss7.JobTitle + " 構造計算書");
                    dp.JobInfo.Set("DrawingAreaX", areaSize.Width.ToString());
                    dp.JobInfo.Set("DrawingAreaY", areaSize.Height.ToString());
                    dp.JobInfo.Set("GridPitch", ss7.GridPitch);
                    dp.JobInfo.Set("Construction", ss7.Construction);
                    dp.JobInfo.Set("Structure", "軸組構造");
                    dp.JobInfo.Set("BuildSize", ss7.BuildSize);
                    // The penthouse key is removed when the count is zero, so no value can remain
                    // from earlier data.
                    if (ss7.NofPenthouse > 0) dp.JobInfo.Set("HasPentHouse", true);
                    else dp.JobInfo.Remove("HasPentHouse");
                    dp.JobInfo.Set("BuildRegion", m_Fd.BuildRegion);
                    dp.JobInfo.Set("FireProof", m_Fd.FireProof);
                    dp.JobInfo.Set("QuakeZoneCoef", ss7.QuakeZoneCoef);
                    dp.JobInfo.Set("Roughness", ss7.Roughness);
                    dp.JobInfo.Set("WindSpeed", ss7.WindSpeed);
                    dp.JobInfo.Set("MaxHeight", ss7.MaxHeight);
                    dp.JobInfo.Set("EaveHeight", ss7.EaveHeight);

                    dp.JobInfo.Set("FloorHeight", Fd.GetStringFromFloatArray(ss7.FloorHeight));
                    dp.JobInfo.Set("FloorLevel", m_Fd.FloorLevel);
                    dp.JobInfo.Set("TotalArea", ss7.TotalArea);
                    dp.JobInfo.Set("SoilType", Footing.SoilType);
                    dp.JobInfo.Set("FootingType", Footing.FootingType);
                    dp.JobInfo.Set("SoilCapacity", Footing.SoilCapacity);
                    dp.JobInfo.Set("FootingHeight", Footing.StandardHeight);
                    dp.JobInfo.Set("FootingDepth", Footing.StandardDepth);
                    if (Footing.FootingType == "べた基礎")
                    {
                        // Which footing keys are written depends on the shared
                        // Footing.FootingType, which the Fkit import sets to the strip value; a
                        // mat foundation stores slab level and thickness, any other type stores
                        // base thickness.
                        dp.JobInfo.Set("SlabLevel", Footing.StandardSlabLevel);
                        dp.JobInfo.Set("SlabThickness", Footing.StandardSlabThickness);
                    }
                    else
                    {
                        dp.JobInfo.Set("BaseThickness", Footing.StandardBaseThickness);
                    }
                    // Quake and wind arrays are turned into text through GetStringFromFloatArray,
                    // like the floor heights above.
                    dp.JobInfo.Set("Fc", ss7.Fc);
                    dp.JobInfo.Set("QuakeX", Fd.GetStringFromFloatArray(ss7.QuakeX));
                    dp.JobInfo.Set("QuakeY", Fd.GetStringFromFloatArray(ss7.QuakeY));
                    dp.JobInfo.Set("WindX", Fd.GetStringFromFloatArray(ss7.WindX));
                    dp.JobInfo.Set("WindY", Fd.GetStringFromFloatArray(ss7.WindY));

                    // レイヤ表示ONの作業
                    SetLayerStatus();

                    // 計算書情報
                    mnuInfo_Click(this, EventArgs.Empty);

                    // Marking the data unchanged keeps the next import or close from asking about
                    // discarding this freshly imported data.
                    dp.Changed = false;
                }
            }
            catch (Exception ex)
            {
                // Errors from reading or mapping are shown as a warning; the drawing may already
                // be partly filled at that point.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // ****************** 
        // MENU→AI-FRAME出力ﾃﾞｰﾀ取り込み
        // ****************** 
        private void mnuImportFkit_Click(object sender, EventArgs e)
        {
            // This import adds strip footings to the drawing and sets no job information.
            try
            {
                // 変更があるかどうかのﾁｪｯｸｪ←ﾍﾞｲﾀの変更には対抗出来ない
                if (dp.Changed == true)
                {
                    DialogResult result = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel) return;
                }
                ofd.Title = "AI-FRAME出力ﾃﾞｰﾀ";
                ofd.FileName = string.Empty;
                ofd.Filter = "CSVﾌｧｲﾙ (Fkit_B_2.csv)|Fkit_B_2.csv";
                // 求評価計算書ﾌｫﾙﾀﾞ/Jobﾌｫﾙﾀﾞ
                if (Directory.Exists(m_Fd.CurrentJobFolder)) ofd.InitialDirectory = m_Fd.CurrentJobFolder;
                else
                {
                    if (Directory.Exists(m_Fd.JobFolder)) ofd.InitialDirectory = m_Fd.JobFolder;
                    else ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); // ﾃﾞｽｸﾄｯﾌﾟﾌｫﾙﾀﾞ
                }
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // AI-FRAMEﾌｧｲﾙ読み込み
                    Fkit fkit = new Fkit(ofd.FileName);
                    // fkit.Beams and fkit.RcBeamSextions are both filled by Read.
                    int noError = fkit.Read();

                    // before collects the footing pieces that matched a section; after is the
                    // reader's own beam list, whose objects are modified in place.
                    List<LineObject> before = new List<LineObject>();
                    List<LineObject> after = fkit.Beams;

                    // This sets the shared Footing.FootingType for the rest of the program, not
                    // only for this import.
                    Footing.FootingType = "布基礎";
                    for (int i = 0; i < after.Count; i++)
                    {
                        LineObject entity = after[i];
                        string code = entity.Name;
                        // A beam's Name is used as its section code; beams with no section of that
                        // code are skipped and never drawn.
                        RcBeam bg = fkit.RcBeamSextions.Find(b => b.Code == code);
                        if (bg != null)
                        {
                            entity.Layer = LayerEnum.LineFooting.ToString();
                            entity.Name = Fd.GetLineName(entity);
                            entity.Color = Fd.ColorLineFooting;
                            entity.Width = Fd.WidthLineFooting;
                            entity.Style = Fd.StyleLineFooting;
                            // The footing width and the Info value "b" both take the section's b.
                            entity.Thickness = bg.b;

                            // The shape is NunoTi_W when the stirrup count N is 4 and NunoTi
                            // otherwise.
                            entity.Info.Set("Type", "布基礎");
                            //WwWが梁ｺｰﾄﾞに含まれていない為、補正かける
                            if (bg.Stirrup.N == 4)
                                entity.Info.Set("Shape", FootingShapeEnum.NunoTi_W.ToString());
                            else
                                entity.Info.Set("Shape", FootingShapeEnum.NunoTi.ToString());
                            entity.Info.Set("Code", bg.Code);
                            entity.Info.Set("b", bg.b);
                            entity.Info.Set("h1", Footing.StandardHeight);
                            // h2 is the section depth minus the standard footing height, for
                            // example 800 - 400 = 400.
                            entity.Info.Set("h2", bg.D - Footing.StandardHeight);
                            entity.Info.Set("t", Footing.StandardBaseThickness);
                            entity.Info.Set("UpperMainBar", bg.UpperMianBar);
                            entity.Info.Set("LowerMainBar", bg.LowerMianBar);
                            entity.Info.Set("Stirrup", bg.StirrupBar);
                            entity.Info.Set("BaseBar", bg.StirrupBar);
                            before.Add(entity);
                        }
                    }
                    // Pieces with the same code that continue each other are joined before
                    // anything is added to the drawing.
                    List<LineObject> lobj = GetMergedFooting(before);
                    for (int i = 0; i < lobj.Count; i++)
                    {
                        // Only the merged result goes into dp.Lines; the list before is emptied by
                        // GetMergedFooting.
                        dp.Lines.Add(lobj[i]);
                    }
                    // The imported footings are treated as saved, so the next import does not ask
                    // about discarding them.
                    dp.Changed = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //同じ基礎ｺｰﾄﾞを持つ梁を結合する
        #region GetMergedFooting
        public List<LineObject> GetMergedFooting(List<LineObject> lst)
        {
            try
            {
                // Takes the first remaining piece, removes it together with every piece that
                // continues it and has the same Code, and puts their merge back at the end so it
                // can join further pieces; a piece with no partner moves to the result. The list
                // passed in is emptied in the process.
                List<LineObject> footings = new List<LineObject>();
                int cnt = 0;
                while (lst.Count > 0)
                {
                    cnt++;
                    // A guard of 999 passes stops the loop; pieces still in lst at that point are
                    // not part of the returned list.
                    if (cnt > 999)
                    {
                        break;
                    }
                    LineObject footing = lst[0];
                    // Candidates must satisfy IsContinue against the current piece and share its
                    // Info "Code" value.
                    List<LineObject> cnFootings = lst.FindAll(
                        f => f.IsContinue(footing)
                        && f.Info["Code"] == footing.Info["Code"]
                    );
                    if (cnFootings.Count > 0)
                    {
                        lst.Remove(footing);
                        for (int i = 0; i < cnFootings.Count; i++)
                        {
                            lst.Remove(cnFootings[i]);
                        }
                        // The current piece is added last so GetMerged receives it together with
                        // all of its partners.
                        cnFootings.Add(footing);
                        LineObject merged = dp.GetMerged(cnFootings);
                        if (merged != null)
                        {
                            // The merged line takes its name, layer, style and thickness from the
                            // first piece of the group.
                            merged.Name = footing.Name;
                            merged.Layer = footing.Layer;
                            merged.Color = footing.Color;
                            merged.Width = footing.Width;
                            merged.Style = footing.Style;
                            merged.Thickness = footing.Thickness;
                            // Info is cloned so the merged line and the original piece do not
                            // share one Info object.
                            merged.Info = footing.Info.Clone();
                            // Only a non-null merge goes back into lst, where it is examined again
                            // as a new piece.
                            lst.Add(merged);
                        }
                    }
                    else
                    {
                        // A piece with no continuing partner is final and leaves the work list.
                        lst.Remove(footing);
                        footings.Add(footing);
                    }
                }
                return footings;
            }
            catch (Exception ex)
            {
                // Any error is rethrown as an ApplicationException carrying only the original
                // message.
                throw new ApplicationException(ex.Message);
            }
        }
        #endregion

        // ****************** 
        // MENU→名前を付けて保存
        // ****************** 
        private void mnuSave_Click(object sender, EventArgs e)
        {
            // Also called directly by the .Wdo import; its exceptions are shown here and do not
            // reach that caller.
            try
            {
                // 求評価計算書ﾌｫﾙﾀﾞ/Jobﾌｫﾙﾀﾞ
                if (Directory.Exists(m_Fd.CurrentJobFolder)) sfd.InitialDirectory = m_Fd.CurrentJobFolder;
                else
                {
                    if (Directory.Exists(m_Fd.JobFolder)) sfd.InitialDirectory = m_Fd.JobFolder;
                    else sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); // ﾃﾞｽｸﾄｯﾌﾟﾌｫﾙﾀﾞ
                }
                sfd.Filter = "ﾃﾞｻﾞｲﾅﾌｧｲﾙ (*.Ftd.xml)|*.Ftd.xml";
                // The dialog is prefilled with the job title when one is set.
                if (m_Fd.JobTitle != string.Empty) sfd.FileName = m_Fd.JobTitle;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The extension is normalised to ".Ftd.xml": "plan.FTD.XML" becomes
                    // "plan.Ftd.xml", "plan.xml" becomes "plan.Ftd.xml", and a name with neither
                    // stays as it is.
                    int index = sfd.FileName.ToUpper().IndexOf(".FTD.XML");
                    if (index == -1)
                    {
                        index = sfd.FileName.ToUpper().IndexOf(".XML");
                        if (index != -1) sfd.FileName = sfd.FileName.Substring(0, index) + ".Ftd.xml";
                    }
                    else
                    {
                        // The found extension is compared case-sensitively, so only different
                        // casing causes a rewrite.
                        string ext = sfd.FileName.Substring(index);
                        if (ext != ".Ftd.xml")
                            sfd.FileName = sfd.FileName.Substring(0, index) + ".Ftd.xml";
                    }
                    // 全ての筋かいの軸方力が入ってきているかどうかのﾁｪｯｸｺｰﾄﾞ取り外し
                    EraseCode();
                    // 断面情報内の軸方力取り外し
                    EraseAxForce();
                    // The two erase calls run before saving, so the stored file does not contain
                    // the values they remove.
                    dp.Save(sfd.FileName);
                    m_FileName = sfd.FileName;
                    //求評価計算書ﾌｫﾙﾀﾞｰを設定
                    m_Fd.CurrentJobFolder = Path.GetDirectoryName(m_FileName);
                    // 最近使用したﾌｧｲﾙを設定
                    if (m_Fd.RecentFiles.Contains(m_FileName)) m_Fd.RecentFiles.Remove(m_FileName);
                    // Removing the name before adding it keeps one entry per file and moves a
                    // re-saved file to the end of the list.
                    m_Fd.RecentFiles.Add(m_FileName);
                    UpdateRecentFileMenu();
                    // The window title shows the product name and the saved file name without its
                    // extension.
                    this.Text = Application.ProductName + "：" + Fd.GetFileNameWithoutExt(m_FileName);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The wait cursor set after the dialog is cleared on success and on error.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
