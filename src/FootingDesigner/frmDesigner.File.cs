/*
 * Handles the File menu of the designer form: starting a new job, opening a saved .Ftd.xml job
 * directly or from the recent-files list, importing the body objects of another job, and importing
 * CSV or KIZUKURI .Jdo plan data. Each handler works on the drawing panel dp and the settings
 * object m_Fd, which together hold the job state. Opening goes through LoadData, which has dp.Load
 * fill dp.JobInfo and then copies each key it finds into m_Fd, Footing and Slab. After a load, the
 * companion .Load.xml table is read, the undo and redo stacks are emptied and the title bar shows
 * the file name. The CSV and KIZUKURI imports rebuild dp, show the info form through
 * mnuInfo_Click, and save through mnuSave_Click once a job title has been entered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using OpenTK;
using OpenTK.Graphics;
using System.Management;
using SYRALIO;

namespace FootingDesigner
{
    public partial class frmDesigner : Form
    {
        #region メニューファイル
        /// <summary>
        /// Resets the job to defaults for a new drawing. The header fields go back to empty or
        /// standard values, the per-floor arrays are recreated, the load tables are emptied, and
        /// the panel is cleared before base lines are drawn again.
        /// </summary>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Answering Cancel leaves the current job untouched; OK continues and drops the
                // unsaved changes. The same prompt guards each handler that replaces the job.
                if (dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.Cancel) return;
                }
                Cursor = Cursors.WaitCursor;
                m_Fd.CreationDate = DateTime.Today;
                m_Fd.JobTitle = string.Empty;
                m_Fd.Client = string.Empty;
                m_Fd.BuildAddress = string.Empty;
                m_Fd.Architect = string.Empty;
                m_Fd.Title = string.Empty;
                m_Fd.DrawingArea = SizeF.Empty;
                m_Fd.Memo = string.Empty;
                m_Fd.Construction = string.Empty;
                m_Fd.Structure = string.Empty;
                m_Fd.BuildSize = string.Empty;
                // These are the values a new job starts with. A later LoadData replaces each one
                // only when the opened file holds the matching key, so an absent key keeps the
                // value set here.
                m_Fd.BuildRegion = "一般地域";
                m_Fd.FireProof = "準耐火";
                m_Fd.QuakeZoneCoef = 1.0F;
                m_Fd.Roughness = "Ⅲ";
                m_Fd.WindSpeed = 46;
                m_Fd.MaxHeight = 0;
                m_Fd.EaveHeight = 0;
                // Each array gets four zeros. LoadData replaces such an array with one whose
                // length matches the file's '|' separated list, so the length is not fixed at
                // four.
                m_Fd.FloorHeight = new float[4];
                m_Fd.QuakeX = new float[4];
                m_Fd.QuakeY = new float[4];
                m_Fd.WindX = new float[4];
                m_Fd.WindY = new float[4];
                m_Fd.FloorLevel = 0;
                m_Fd.TotalArea = 0;
                m_Fd.WallHeight = 0;
                m_Fd.Inflection = 0;
                m_Fd.SnowSpec = string.Empty;
                m_Fd.BuildSpec = string.Empty;
                m_Fd.Policy = string.Empty;
                m_Fd.DeadLoadTable.Clear();
                m_Fd.LiveLoadTable.Clear();
                m_Fd.SnowLoadTable.Clear();

                // The location controls follow m_Fd.UseSpanTable, which this handler does not
                // change.
                rdoLocation.Enabled = m_Fd.UseSpanTable;
                chkLocation.Enabled = m_Fd.UseSpanTable;

                m_FileName = string.Empty;
                m_Fd.CurrentJobFolder = string.Empty;
                // DrawBaseLine runs on the fresh panel. Changed is reset only after that call, so
                // whatever it adds does not count as an unsaved edit.
                dp.New();
                DrawBaseLine();
                dp.Changed = false;
                // Clearing both stacks keeps undo and redo from reaching back into the previous
                // job.
                dp.UndoStack.Clear();
                dp.RedoStack.Clear();
                m_FileName = string.Empty;
                Text = Application.ProductName + "：新規";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a saved job chosen in a file dialog. After LoadData fills dp and m_Fd, AddQuake
        /// and AddWind run on the loaded values. The load tables are then cleared and refilled from
        /// a .Load.xml file next to the job if one exists. Finally, the path is moved to the end of
        /// the recent-files list.
        /// </summary>
        private void mnuOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.Cancel) return;
                }
                ofd.FileName = string.Empty;
                ofd.Filter = "ﾃﾞｻﾞｲﾅﾌｧｲﾙ (*.Ftd.xml)|*.Ftd.xml";
                // The dialog's start folder falls back in order: the current job's folder, then
                // the configured job folder, then the desktop.
                if (Directory.Exists(m_Fd.CurrentJobFolder))
                    ofd.InitialDirectory = m_Fd.CurrentJobFolder;
                else
                {
                    if (Directory.Exists(m_Fd.JobFolder))
                        ofd.InitialDirectory = m_Fd.JobFolder;
                    else
                        ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    // The command mode is reset and the button fonts restored before loading, so
                    // no drawing command stays active over the new data.
                    dp.Mode = ModeEnum.None;
                    SetDefaultCommandButtonFont();
                    LoadData(ofd.FileName);
                    m_Fd.AddQuake();
                    m_Fd.AddWind();
                    // The tables are cleared so that a job without its own .Load.xml file does not
                    // keep the previous job's loads.
                    m_Fd.DeadLoadTable.Clear();
                    m_Fd.LiveLoadTable.Clear();
                    m_Fd.SnowLoadTable.Clear();

                    rdoLocation.Enabled = m_Fd.UseSpanTable;
                    chkLocation.Enabled = m_Fd.UseSpanTable;

                    // The extension is found case-insensitively by upper-casing the path. For
                    // C:\Job\A.FTD.XML, the load table is looked up as C:\Job\A.Load.xml. Because
                    // the suffix differs from ".Ftd.xml", the stored name becomes
                    // C:\Job\A.Ftd.xml.
                    int n = ofd.FileName.ToUpper().IndexOf(".FTD.XML");
                    if (n != -1)
                    {
                        string fileName = ofd.FileName.Substring(0, n) + ".Load.xml";
                        if (File.Exists(fileName)) m_Fd.ReadLoadTable(fileName);
                        //旧ﾌｧｲﾙ名の処理
                        string sub = ofd.FileName.Substring(n);
                        // Any spelling other than exactly ".Ftd.xml" is rewritten, so m_FileName,
                        // the recent list and the title use the standard casing.
                        if (sub != ".Ftd.xml")
                            ofd.FileName = ofd.FileName.Substring(0, n) + ".Ftd.xml";
                    }

                    m_FileName = ofd.FileName;
                    m_Fd.CurrentJobFolder = Path.GetDirectoryName(m_FileName);
                    // Removing before adding moves an existing entry to the end instead of listing
                    // it twice.
                    if (m_Fd.RecentFiles.Contains(m_FileName))
                        m_Fd.RecentFiles.Remove(m_FileName);
                    m_Fd.RecentFiles.Add(m_FileName);
                    UpdateRecentFileMenu();
                    // A freshly loaded job counts as unchanged, so the discard prompt will not
                    // appear until the user edits it.
                    dp.Changed = false;
                    dp.UndoStack.Clear();
                    dp.RedoStack.Clear();
                    Text = Application.ProductName + "：" + Fd.GetFileNameWithoutExt(m_FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a job from a recent-files menu item, whose Tag holds the full path, using the same
        /// steps as mnuOpen_Click. Existence is checked before the unsaved-changes prompt, so a
        /// stale entry only shows a message and leaves the job as it was.
        /// </summary>
        private void mnuRecentFile_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem miFile = (ToolStripMenuItem)sender;
                string fileName = miFile.Tag.ToString();
                if (!File.Exists(fileName))
                {
                    MessageBox.Show("ﾌｧｲﾙが見つかりません。\n" + fileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.Cancel) return;
                }

                Cursor = Cursors.WaitCursor;
                dp.Mode = ModeEnum.None;
                SetDefaultCommandButtonFont();
                LoadData(fileName);
                m_Fd.AddQuake();
                m_Fd.AddWind();
                m_Fd.DeadLoadTable.Clear();
                m_Fd.LiveLoadTable.Clear();
                m_Fd.SnowLoadTable.Clear();

                rdoLocation.Enabled = m_Fd.UseSpanTable;
                chkLocation.Enabled = m_Fd.UseSpanTable;

                // This is the same suffix handling as in mnuOpen_Click, applied to the path taken
                // from the menu item.
                int n = fileName.ToUpper().IndexOf(".FTD.XML");
                if (n != -1)
                {
                    string loadFileName = fileName.Substring(0, n) + ".Load.xml";
                    if (File.Exists(loadFileName)) m_Fd.ReadLoadTable(loadFileName);
                    //旧ﾌｧｲﾙ名の処理
                    string sub = fileName.Substring(n);
                    if (sub != ".Ftd.xml")
                        fileName = fileName.Substring(0, n) + ".Ftd.xml";
                }
                m_FileName = fileName;
                if (m_Fd.RecentFiles.Contains(m_FileName))
                    m_Fd.RecentFiles.Remove(m_FileName);
                m_Fd.RecentFiles.Add(m_FileName);
                dp.Changed = false;
                dp.UndoStack.Clear();
                dp.RedoStack.Clear();
                Text = Application.ProductName + "：" + Fd.GetFileNameWithoutExt(m_FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Loads a job file into dp and copies its JobInfo entries into m_Fd, Footing and Slab.
        /// Each value is set only when its key exists, so missing keys keep the current values. Any
        /// exception is rethrown as an ApplicationException that carries the original message, and
        /// the callers show it in their message box.
        /// </summary>
        private void LoadData(string fileName)
        {
            try
            {
                dp.Load(fileName);
                // SetLayerStatus runs straight after dp.Load, before any JobInfo value is
                // converted, so it has already run even if a later conversion throws.
                SetLayerStatus();

                if (dp.JobInfo.ContainsKey("CreationDate"))
                    m_Fd.CreationDate = Convert.ToDateTime(dp.JobInfo["CreationDate"]);
                if (dp.JobInfo.ContainsKey("JobTitle"))
                    m_Fd.JobTitle = dp.JobInfo["JobTitle"].ToString();
                if (dp.JobInfo.ContainsKey("Client"))
                    m_Fd.Client = dp.JobInfo["Client"].ToString();
                if (dp.JobInfo.ContainsKey("BuildAddress"))
                    m_Fd.BuildAddress = dp.JobInfo["BuildAddress"].ToString();
                if (dp.JobInfo.ContainsKey("Company"))
                    m_Fd.Company = dp.JobInfo["Company"].ToString();
                if (dp.JobInfo.ContainsKey("Office"))
                    m_Fd.Office = dp.JobInfo["Office"].ToString();
                if (dp.JobInfo.ContainsKey("Staff"))
                    m_Fd.Staff = dp.JobInfo["Staff"].ToString();
                if (dp.JobInfo.ContainsKey("Architect"))
                    m_Fd.Architect = dp.JobInfo["Architect"].ToString();
                if (dp.JobInfo.ContainsKey("Title"))
                    m_Fd.Title = dp.JobInfo["Title"].ToString();
                // The drawing area is set only when both dimensions are present; a single
                // dimension leaves DrawingArea unchanged.
                if (dp.JobInfo.ContainsKey("DrawingAreaX") && dp.JobInfo.ContainsKey("DrawingAreaY"))
                {
                    float areaX = Convert.ToSingle(dp.JobInfo["DrawingAreaX"]);
                    float areaY = Convert.ToSingle(dp.JobInfo["DrawingAreaY"]);
                    m_Fd.DrawingArea = new SizeF(areaX, areaY);
                }
                if (dp.JobInfo.ContainsKey("GridPitch"))
                    m_Fd.GridPitch = Convert.ToSingle(dp.JobInfo["GridPitch"]);
                if (dp.JobInfo.ContainsKey("Memo"))
                    m_Fd.Memo = dp.JobInfo["Memo"].ToString();
                if (dp.JobInfo.ContainsKey("Construction"))
                    m_Fd.Construction = dp.JobInfo["Construction"].ToString();
                if (dp.JobInfo.ContainsKey("Structure"))
                    m_Fd.Structure = dp.JobInfo["Structure"].ToString();
                if (dp.JobInfo.ContainsKey("BuildSize"))
                    m_Fd.BuildSize = dp.JobInfo["BuildSize"].ToString();

                // HasPentHouse is a presence flag. It becomes true when the key exists, whatever
                // its value, and false otherwise, so every load overwrites it.
                m_Fd.HasPentHouse = dp.JobInfo.ContainsKey("HasPentHouse");

                if (dp.JobInfo.ContainsKey("BuildRegion"))
                    m_Fd.BuildRegion = dp.JobInfo["BuildRegion"].ToString();
                if (dp.JobInfo.ContainsKey("FireProof"))
                    m_Fd.FireProof = dp.JobInfo["FireProof"].ToString();
                if (dp.JobInfo.ContainsKey("QuakeZoneCoef"))
                    m_Fd.QuakeZoneCoef = Convert.ToSingle(dp.JobInfo["QuakeZoneCoef"]);
                if (dp.JobInfo.ContainsKey("Roughness"))
                    m_Fd.Roughness = dp.JobInfo["Roughness"].ToString();
                if (dp.JobInfo.ContainsKey("WindSpeed"))
                    m_Fd.WindSpeed = Convert.ToSingle(dp.JobInfo["WindSpeed"]);
                if (dp.JobInfo.ContainsKey("MaxHeight"))
                    m_Fd.MaxHeight = Convert.ToSingle(dp.JobInfo["MaxHeight"]);
                if (dp.JobInfo.ContainsKey("EaveHeight"))
                    m_Fd.EaveHeight = Convert.ToSingle(dp.JobInfo["EaveHeight"]);
                if (dp.JobInfo.ContainsKey("FloorHeight"))
                {
                    // The heights are stored as a '|' separated list, and the array takes the
                    // list's length: "3000|2900" gives {3000, 2900}. An empty entry makes
                    // Convert.ToSingle throw.
                    string[] array = (dp.JobInfo["FloorHeight"].ToString()).Split('|');
                    float[] height = new float[array.Length];
                    for (int i = 0; i < array.Length; i++)
                    {
                        height[i] = Convert.ToSingle(array[i]);
                    }
                    m_Fd.FloorHeight = height;
                }
                if (dp.JobInfo.ContainsKey("FloorLevel"))
                    m_Fd.FloorLevel = Convert.ToSingle(dp.JobInfo["FloorLevel"]);
                if (dp.JobInfo.ContainsKey("TotalArea"))
                    m_Fd.TotalArea = Convert.ToSingle(dp.JobInfo["TotalArea"]);
                if (dp.JobInfo.ContainsKey("WallHeight"))
                    m_Fd.WallHeight = Convert.ToSingle(dp.JobInfo["WallHeight"]);
                if (dp.JobInfo.ContainsKey("Inflection"))
                    m_Fd.Inflection = Convert.ToSingle(dp.JobInfo["Inflection"]);
                if (dp.JobInfo.ContainsKey("SnowSpec"))
                    m_Fd.SnowSpec = dp.JobInfo["SnowSpec"].ToString();
                if (dp.JobInfo.ContainsKey("BuildSpec"))
                    m_Fd.BuildSpec = dp.JobInfo["BuildSpec"].ToString();
                if (dp.JobInfo.ContainsKey("SoilType"))
                    Footing.SoilType = dp.JobInfo["SoilType"].ToString();
                if (dp.JobInfo.ContainsKey("FootingType"))
                    Footing.FootingType = dp.JobInfo["FootingType"].ToString();
                if (dp.JobInfo.ContainsKey("SoilCapacity"))
                    Footing.SoilCapacity = Convert.ToSingle(dp.JobInfo["SoilCapacity"]);
                if (dp.JobInfo.ContainsKey("FootingHeight"))
                    Footing.StandardHeight = Convert.ToSingle(dp.JobInfo["FootingHeight"]);
                if (dp.JobInfo.ContainsKey("FootingDepth"))
                    Footing.StandardDepth = Convert.ToSingle(dp.JobInfo["FootingDepth"]);
                if (dp.JobInfo.ContainsKey("SlabLevel"))
                    Slab.StandardLevel = Convert.ToSingle(dp.JobInfo["SlabLevel"]);
                if (dp.JobInfo.ContainsKey("SlabThickness"))
                    Slab.StandardThickness = Convert.ToSingle(dp.JobInfo["SlabThickness"]);
                if (dp.JobInfo.ContainsKey("BaseThickness"))
                    Footing.StandardBaseThickness = Convert.ToSingle(dp.JobInfo["BaseThickness"]);
                Footing.HasStirrupHook = dp.JobInfo.Contains("HasStirrupHook");
                Footing.HasBaseBarHook = dp.JobInfo.Contains("HasBaseBarHook");
                if (dp.JobInfo.ContainsKey("Fc"))
                    Footing.Fc = Convert.ToSingle(dp.JobInfo["Fc"]);
                // QuakeX, QuakeY, WindX and WindY use the same '|' list format as FloorHeight.
                // Each is replaced on its own, so a file can set the X values without the Y
                // values.
                if (dp.JobInfo.ContainsKey("QuakeX"))
                {
                    string[] array = (dp.JobInfo["QuakeX"].ToString()).Split('|');
                    float[] value = new float[array.Length];
                    for (int i = 0; i < array.Length; i++)
                    {
                        value[i] = Convert.ToSingle(array[i]);
                    }
                    m_Fd.QuakeX = value;
                }
                if (dp.JobInfo.ContainsKey("QuakeY"))
                {
                    string[] array = (dp.JobInfo["QuakeY"].ToString()).Split('|');
                    float[] value = new float[array.Length];
                    for (int i = 0; i < array.Length; i++)
                    {
                        value[i] = Convert.ToSingle(array[i]);
                    }
                    m_Fd.QuakeY = value;
                }
                if (dp.JobInfo.ContainsKey("WindX"))
                {
                    string[] array = (dp.JobInfo["WindX"].ToString()).Split('|');
                    float[] value = new float[array.Length];
                    for (int i = 0; i < array.Length; i++)
                    {
                        value[i] = Convert.ToSingle(array[i]);
                    }
                    m_Fd.WindX = value;
                }
                if (dp.JobInfo.ContainsKey("WindY"))
                {
                    string[] array = (dp.JobInfo["WindY"].ToString()).Split('|');
                    float[] value = new float[array.Length];
                    for (int i = 0; i < array.Length; i++)
                    {
                        value[i] = Convert.ToSingle(array[i]);
                    }
                    m_Fd.WindY = value;
                }
                if (dp.JobInfo.ContainsKey("Policy"))
                    m_Fd.Policy = dp.JobInfo["Policy"].ToString();
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept, with the form's Name and the
                // method name appended in parentheses.
                throw new ApplicationException(ex.Message + "(" + Name + ".LoadData)");
            }
        }

        /// <summary>
        /// Replaces the body objects of the current job (points on Column1, lines on Wall1 and
        /// polygons on Outline) with the objects on the same layers in another job file, and copies
        /// that file's quake and wind values. The source is loaded into a temporary DrawingPanel,
        /// which is disposed in finally. The confirmation is always asked, and the result is marked
        /// changed rather than saved.
        /// </summary>
        private void mnuImportBody_Click(object sender, EventArgs e)
        {
            DrawingPanel dp2 = null;
            try
            {
                DialogResult ret = MessageBox.Show("入力されている躯体を削除し、指定したﾌｧｲﾙから躯体ﾃﾞｰﾀをｲﾝﾎﾟｰﾄします。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (ret == DialogResult.Cancel) return;
                ofd.FileName = string.Empty;
                ofd.Filter = "ﾃﾞｻﾞｲﾅﾌｧｲﾙ (*.Ftd.xml)|*.Ftd.xml";
                if (Directory.Exists(m_Fd.CurrentJobFolder))
                    ofd.InitialDirectory = m_Fd.CurrentJobFolder;
                else
                {
                    if (Directory.Exists(m_Fd.JobFolder))
                        ofd.InitialDirectory = m_Fd.JobFolder;
                    else
                        ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    dp.Mode = ModeEnum.None;
                    SetDefaultCommandButtonFont();
                    string[] layerCol1 = new string[] { LayerEnum.Column1.ToString() };
                    string[] layerWall1 = new string[] { LayerEnum.Wall1.ToString() };
                    string[] layerOutline = new string[] { LayerEnum.Outline.ToString() };
                    // The source file loads before the old objects are cleared, so a file that
                    // cannot be loaded leaves the current job as it was.
                    dp2 = new DrawingPanel();
                    dp2.Load(ofd.FileName);  //躯体ﾃﾞｰﾀをﾛｰﾄﾞ
                    dp.Points.Clear(layerCol1); //入力されている躯体を削除
                    dp.Lines.Clear(layerWall1);
                    dp.Polygons.Clear(layerOutline);
                    //荷重情報をｺﾋﾟｰ
                    if (dp2.JobInfo.ContainsKey("QuakeX") && dp2.JobInfo.ContainsKey("QuakeY"))
                    {
                        dp.JobInfo.Set("QuakeX", dp2.JobInfo["QuakeX"].ToString());
                        dp.JobInfo.Set("QuakeY", dp2.JobInfo["QuakeY"].ToString());
                    }
                    if (dp2.JobInfo.ContainsKey("WindX") && dp2.JobInfo.ContainsKey("WindY"))
                    {
                        dp.JobInfo.Set("WindX", dp2.JobInfo["WindX"].ToString());
                        dp.JobInfo.Set("WindY", dp2.JobInfo["WindY"].ToString());
                    }
                    //躯体ﾃﾞｰﾀのｲﾝﾎﾟｰﾄ
                    foreach (PointObject p in dp2.Points)
                    {
                        if (layerCol1.Contains(p.Layer))
                        {
                            dp.Points.Add(p);
                        }
                    }
                    foreach (LineObject l in dp2.Lines)
                    {
                        if (layerWall1.Contains(l.Layer))
                        {
                            dp.Lines.Add(l);
                        }
                    }
                    foreach (PolygonObject po in dp2.Polygons)
                    {
                        if (layerOutline.Contains(po.Layer))
                        {
                            dp.Polygons.Add(po);
                        }
                    }
                    // Marking the job changed makes the discard prompt appear before anything else
                    // replaces it.
                    dp.Changed = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // SetLayerStatus runs even after a failure, because the body layers may already
                // have been cleared.
                SetLayerStatus();
                if (dp2 != null) dp2.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds a new job from a CSV plan file through LoadCsvData and shows the info form. If a
        /// job title was entered, it saves the job and writes the dead, live and snow load tables
        /// as XML into a .Load.xml file beside it. The stream, the writer and the DataSet are
        /// closed or disposed in finally, whether or not a step fails.
        /// </summary>
        private void mnuImportCsv_Click(object sender, EventArgs e)
        {
            DataSet ds = null;
            FileStream fs = null;
            XmlTextWriter tw = null;
            try
            {
                if (dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.Cancel) return;
                }
                ofd.Title = "CSVﾃﾞｰﾀ";
                ofd.FileName = string.Empty;
                ofd.Filter = "ﾌﾟﾗﾝﾃﾞｰﾀ (*.csv)|*.csv";
                if (Directory.Exists(m_Fd.CurrentJobFolder))
                    ofd.InitialDirectory = m_Fd.CurrentJobFolder;
                else
                {
                    if (Directory.Exists(m_Fd.JobFolder))
                        ofd.InitialDirectory = m_Fd.JobFolder;
                    else
                        ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // m_FileName is emptied before loading. If the save below leaves it empty,
                    // File.Exists on that name is false, and no load file is written.
                    m_FileName = string.Empty;
                    if (File.Exists(ofd.FileName))
                        LoadCsvData(ofd.FileName);
                    // The info form is shown so the job data can be entered. An empty JobTitle
                    // afterwards skips both the save and the load file.
                    mnuInfo_Click(this, EventArgs.Empty); //ﾃﾞｰﾀを設定するため、情報設定ﾌｫｰﾑを表示します。
                    if (m_Fd.JobTitle != string.Empty)
                    {
                        mnuSave_Click(this, EventArgs.Empty);
                        if (File.Exists(m_FileName))
                        {
                            // Replace is case-sensitive: "A.Ftd.xml" gives "A.Load.xml", which is
                            // the name the open handlers look for.
                            string loadFileName = m_FileName.Replace(".Ftd.xml", ".Load.xml");
                            ds = new DataSet("FootingDesigner");
                            // Copies are added, as Fd.WriteLoadTable does, so m_Fd's tables
                            // belong to no DataSet for the next import.
                            ds.Tables.Add(m_Fd.DeadLoadTable.Copy());
                            ds.Tables.Add(m_Fd.LiveLoadTable.Copy());
                            ds.Tables.Add(m_Fd.SnowLoadTable.Copy());
                            fs = new FileStream(loadFileName, FileMode.Create);
                            // The load file is written in Shift-JIS, indented, with an XML
                            // declaration. FileMode.Create overwrites any existing load file of
                            // the same name.
                            tw = new XmlTextWriter(fs, System.Text.Encoding.GetEncoding("Shift-JIS"));
                            tw.Formatting = Formatting.Indented;
                            tw.WriteStartDocument();
                            ds.WriteXml(tw);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (ds != null) ds.Dispose();
                // The writer is closed before the stream, and only if it is not already closed.
                // Closing it flushes the XML into the file.
                if (tw != null && tw.WriteState != WriteState.Closed) tw.Close();
                if (fs != null) fs.Close();
                SetLayerStatus();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Imports a KIZUKURI (Jdo) file as mnuImportKizukuri2x4_Click does a Wdo file: base lines,
        /// first-floor walls, columns and posts, then the project info and the automatic save.
        /// </summary>
        private void mnuImportKizukuri_Click(object sender, EventArgs e)
        {
            try
            {
                if (dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.Cancel) return;
                }
                ofd.Title = "KIZUKURIﾃﾞｰﾀ";
                ofd.FileName = string.Empty;
                ofd.Filter = "KIZUKURIﾌｧｲﾙ (*.Jdo)|*.Jdo";
                if (Directory.Exists(m_Fd.CurrentJobFolder))
                    ofd.InitialDirectory = m_Fd.CurrentJobFolder;
                else if (Directory.Exists(m_Fd.JobFolder))
                    ofd.InitialDirectory = m_Fd.JobFolder;
                else
                    ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (ofd.ShowDialog() != DialogResult.OK) return;

                Cursor = Cursors.WaitCursor;
                // The drawing is cleared before the .Jdo file is read, so a read failure leaves an
                // empty drawing rather than the previous job.
                dp.New();
                m_FileName = string.Empty;
                Jdo jdo = new Jdo();
                jdo.Read(ofd.FileName);
                // CreationDate is stored as yyyy/MM/dd text under the same key that LoadData later
                // parses with Convert.ToDateTime.
                dp.JobInfo.Set("CreationDate", DateTime.Today.ToString("yyyy/MM/dd"));
                dp.JobInfo.Set("DrawingAreaX", jdo.DrawingArea.Width);
                dp.JobInfo.Set("DrawingAreaY", jdo.DrawingArea.Height);
                if (jdo.HasPentHouse) dp.JobInfo.Set("HasPentHouse", true);
                // The grid counts cover the drawing area plus two pitches. A width of 9100 with
                // XPitch 910 gives 10 + 2 = 12. The cast truncates, so a width of 9500 also gives
                // 12.
                dp.XGrid = (int)(jdo.DrawingArea.Width / dp.XPitch) + 2;
                dp.YGrid = (int)(jdo.DrawingArea.Height / dp.YPitch) + 2;

                // 通り芯 (those within the building, reaching 2000 beyond it)
                foreach (KBaseLine b in jdo.BaseLineX)
                    if (jdo.Xmin <= b.Sx && b.Sx <= jdo.Xmax)
                        dp.BaseLines.Add(new LineObject(new PointF(b.Sx, -0.4f * dp.ConvertToWcs(dp.BottomMargin)), new PointF(b.Sx, jdo.Ymax + 2000f), b.Name, Color.SkyBlue, 0.5f, DashStyle.DashDot, LayerEnum.BaseLine.ToString()));
                // Y base lines follow the same rule as the X lines: lines outside jdo.Ymin..Ymax
                // are skipped. Each line starts left of the origin at 0.4 times the left margin
                // converted by dp.ConvertToWcs.
                foreach (KBaseLine b in jdo.BaseLineY)
                    if (jdo.Ymin <= b.Sy && b.Sy <= jdo.Ymax)
                        dp.BaseLines.Add(new LineObject(new PointF(-0.4f * dp.ConvertToWcs(dp.LeftMargin), b.Sy), new PointF(jdo.Xmax + 2000f, b.Sy), b.Name, Color.SkyBlue, 0.5f, DashStyle.DashDot, LayerEnum.BaseLine.ToString()));

                // 1階の壁: a positive ratio makes a bearing wall
                foreach (KWall wall in jdo.Walls[0])
                {
                    // Each first-floor wall becomes a 90-thick line on Wall1, named by
                    // Fd.GetLineName. Its NL is kept as text with three decimals.
                    LineObject entity = new LineObject(wall.Start, wall.End);
                    entity.Layer = LayerEnum.Wall1.ToString();
                    entity.Name = Fd.GetLineName(entity);
                    entity.Info.Set("NL", wall.NL.ToString("0.000"));
                    entity.Thickness = 90f;
                    if (wall.Ratio > 0f)
                    {
                        entity.Tag = WallTypeEnum.Bearing.ToString();
                        entity.Info.Set("RatioInitial", wall.Ratio);
                        entity.Info.Set("Ratio", wall.Ratio);
                        // NSLeft and NSRight are stored as absolute values divided by 1000 with
                        // three decimals, so -2500 becomes "2.500". The ratio is kept twice, as
                        // RatioInitial and Ratio. Bearing walls are filled, while support walls
                        // are drawn as lines in the wall colour and width.
                        entity.Info.Set("NSLeft", Math.Abs(wall.NSLeft / 1000f).ToString("0.000"));
                        entity.Info.Set("NSRight", Math.Abs(wall.NSRight / 1000f).ToString("0.000"));
                        entity.IsFill = true;
                        entity.FillColor = Fd.ColorWall;
                    }
                    else
                    {
                        entity.Tag = WallTypeEnum.Support.ToString();
                        entity.Color = Fd.ColorWall;
                        entity.Width = Fd.WidthWall;
                    }
                    // Both wall ends get the same negative extension: -75 for a wall longer than
                    // 300, otherwise -50. A 910 wall gets -75, and a wall of exactly 300 gets -50.
                    entity.ExtLeftTopLength = entity.ExtRightBottomLength = entity.GetLength() > 300f ? -75f : -50f;
                    dp.Lines.Add(entity);
                }

                // 1階の柱, 束
                foreach (KColumn column in jdo.Columns[0])
                {
                    // Columns become 180 by 180 Circle2 points on Column1 with NL kept to three
                    // decimals. Posts become 150 by 150 rectangles on the Post layer, without NL.
                    PointObject entity = new PointObject(column.Point, string.Empty, PointShapeEnum.Circle2, new SizeF(180f, 180f), Fd.ColorColumn, Fd.WidthColumn, Fd.StyleColumn, LayerEnum.Column1.ToString());
                    entity.Name = Fd.GetPointName(entity);
                    entity.Info.Set("NL", column.NL.ToString("0.000"));
                    dp.Points.Add(entity);
                }
                foreach (KPost post in jdo.Posts[0])
                {
                    PointObject entity = new PointObject(post.Point, string.Empty, PointShapeEnum.Rectangle, new SizeF(150f, 150f), Fd.ColorPost, Fd.WidthPost, Fd.StylePost, LayerEnum.Post.ToString());
                    entity.Name = Fd.GetPointName(entity);
                    dp.Points.Add(entity);
                }

                // As in the CSV import, the info form is shown and the job is saved only when a
                // title exists. No load table file is written after this save.
                mnuInfo_Click(this, EventArgs.Empty);
                if (m_Fd.JobTitle != string.Empty) mnuSave_Click(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // SetLayerStatus runs in finally, so the layer state reflects whatever was added,
                // even when the import stops partway.
                SetLayerStatus();
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
