/*
 * Keeps the footing designer's load data in DataTables held on Fd. It builds empty live-load,
 * snow-load and seismic tables, reads and writes a project's dead, live and snow tables as
 * Shift-JIS XML, and loads load-item and hardware catalogue files. A catalogue is first copied
 * from the application folder when the user's copy is absent. Lookup methods query these tables
 * with DataTable.Select filters and return single load values, name lists and per-item breakdowns.
 * GetDesignLoadTable combines dead, live and snow values for each first-floor polygon of a
 * DrawingPanel. The Read and Create methods must run first: while a table is null, most lookups
 * return zero or empty results, and GetLiveLoadList, GetHardwareList and GetAnchorBoltList throw.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Xml;
using System.Management;
using System.Windows.Forms;
using SYRALIO;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
    public partial class Fd : IDisposable
    {
        //'--------------------------------------------------
        public void CreateLiveLoadTable()
        {

            DataColumn dc = null;

            try
            {

                // Replaces any existing live-load table with a new empty one. F_Floor, F_Structure
                // and F_Quake are floats and are read by GetLiveLoad. F_Order is a string, so
                // sorting by it is textual, and "10" sorts before "9".
                m_LiveLoadTable = new DataTable("LiveLoad");
                dc = new DataColumn("F_Type", typeof(string));
                m_LiveLoadTable.Columns.Add(dc);
                dc = new DataColumn("F_Name", typeof(string));
                m_LiveLoadTable.Columns.Add(dc);
                dc = new DataColumn("F_Use", typeof(string));
                m_LiveLoadTable.Columns.Add(dc);
                dc = new DataColumn("F_Floor", typeof(float));
                m_LiveLoadTable.Columns.Add(dc);
                dc = new DataColumn("F_Structure", typeof(float));
                m_LiveLoadTable.Columns.Add(dc);
                dc = new DataColumn("F_Quake", typeof(float));
                m_LiveLoadTable.Columns.Add(dc);
                dc = new DataColumn("F_Order", typeof(string));
                m_LiveLoadTable.Columns.Add(dc);
            }
            catch (Exception ex)
            {
                // Wraps the failure in an ApplicationException whose message ends with the class
                // and method name in parentheses; most catch blocks in this class use the same
                // pattern.
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".CreateLiveLoadTable)");
            }
            finally
            {
                if (dc != null) dc.Dispose();
            }

        }

        //'--------------------------------------------------
        public void CreateSnowLoadTable()
        {

            DataColumn dc = null;

            try
            {

                // The snow table is a key/value list: F_Item holds a label and F_Value holds its
                // value as a string. ReadLoadTable and GetSnowLoad match the exact label and
                // convert the value with Convert.ToSingle.
                m_SnowLoadTable = new DataTable("SnowLoad");
                dc = new DataColumn("F_Item", typeof(string));
                m_SnowLoadTable.Columns.Add(dc);
                dc = new DataColumn("F_Value", typeof(string));
                m_SnowLoadTable.Columns.Add(dc);
                dc = new DataColumn("F_Order", typeof(string));
                m_SnowLoadTable.Columns.Add(dc);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".CreateSnowLoadTable)");
            }
            finally
            {
                if (dc != null) dc.Dispose();
            }

        }

        //'--------------------------------------------------
        public void ReadLoadItem()
        {

            DataSet ds = null;
            FileStream fs = null;
            XmlTextReader xtr = null;

            // Any exception in this block, such as a failed copy or malformed XML, is caught and
            // discarded. The method then returns normally and the item tables keep whatever they
            // held before, possibly null.
            try
            {

                // Makes sure a user copy of the load-item catalogue exists before reading. If its
                // folder is missing, the folder is created and LoadItem.xml is copied from the
                // startup folder. If the folder exists but the file doesn't, only the copy is
                // made. An existing user file is left as it is.
                string dn = System.IO.Path.GetDirectoryName(m_LoadItemFileName);
                string orgFile = System.Windows.Forms.Application.StartupPath + @"\LoadItem.xml";
                if (System.IO.Directory.Exists(dn))
                {
                    if (!System.IO.File.Exists(m_LoadItemFileName))
                    {
                        System.IO.File.Copy(orgFile, m_LoadItemFileName, true);
                    }
                }
                else
                {
                    System.IO.Directory.CreateDirectory(dn);
                    System.IO.File.Copy(orgFile, m_LoadItemFileName, true);
                }

                ds = new DataSet("FootingDesigner");
                fs = new FileStream(m_LoadItemFileName, FileMode.Open);
                xtr = new XmlTextReader(fs);
                // With a null resolver the reader does not fetch external DTDs or entities named
                // in the file.
                xtr.XmlResolver = null;
                ds.ReadXml(xtr);
                // Closing the reader and the stream here releases the file as soon as parsing
                // ends. The checks in finally handle the case where an exception skipped these
                // calls.
                xtr.Close();
                fs.Close();

                // A table replaces its field only when the file contains it, so a catalogue
                // without LiveLoad leaves m_LiveLoadItemTable unchanged.
                if (ds.Tables.Contains("DeadLoad")) this.m_DeadLoadItemTable = ds.Tables["DeadLoad"];
                if (ds.Tables.Contains("LiveLoad")) this.m_LiveLoadItemTable = ds.Tables["LiveLoad"];

            }
            catch
            {
            }
            finally
            {
                if (ds != null) ds.Dispose();

                if (xtr != null && xtr.ReadState != ReadState.Closed) xtr.Close();
                if (fs != null) fs.Close();
            }

        }

        //'--------------------------------------------------
        public string GetLoadItemString(DataTable dt, string type, bool isDropDownList)
        {
            try
            {
                // Joins the F_Item values of dt's rows whose F_Type equals type, ordered by
                // F_Order, into one '|'-separated string.
                StringBuilder strb = new StringBuilder();

                if (dt != null)
                {
                    string filter = "F_Type = '" + type + "'";
                    string sort = "F_Order";
                    // CurrentRows leaves out rows marked deleted, so rows removed by
                    // WriteLoadTable's cleanup are not listed.
                    DataRow[] drs = dt.Select(filter, sort, DataViewRowState.CurrentRows);

                    // Outside drop-down use, a leading '|' is added when any row matches, which
                    // gives an empty first entry. Items A and B produce "|A|B" here and "A|B" in
                    // drop-down mode. With no match or a null dt the result is an empty string.
                    if (!isDropDownList)
                        if (drs.Length > 0) strb.Append("|");

                    for (int i = 0; i < drs.Length; i++)
                    {
                        strb.Append(drs[i]["F_Item"].ToString());
                        if (i < drs.Length - 1) strb.Append("|");
                    }

                }

                return strb.ToString();

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetLoadItemString)");
            }

        }

        //'--------------------------------------------------
        public void ReadLoadTable(string fileName)
        {

            DataSet ds = null;
            FileStream fs = null;
            XmlTextReader xtr = null;

            try
            {

                ds = new DataSet("FootingDesigner");

                // Opens the project file for reading only, and lets other handles read or write it
                // while it is open here.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                xtr = new XmlTextReader(fs);
                xtr.XmlResolver = null;
                ds.ReadXml(xtr);
                xtr.Close();
                fs.Close();

                // Each table replaces its field only when present in the file. A file without
                // SnowLoad keeps the earlier snow table and snow fields.
                if (ds.Tables.Contains("DeadLoad")) this.m_DeadLoadTable = ds.Tables["DeadLoad"];
                if (ds.Tables.Contains("LiveLoad")) this.m_LiveLoadTable = ds.Tables["LiveLoad"];
                if (ds.Tables.Contains("SnowLoad"))
                {
                    this.m_SnowLoadTable = ds.Tables["SnowLoad"];
                    for (int i = 0; i < m_SnowLoadTable.Rows.Count; i++)
                    {
                        DataRow dr = m_SnowLoadTable.Rows[i];

                        // The labels must match exactly, including the unit in parentheses, and
                        // unknown labels are ignored. A non-numeric F_Value makes Convert.ToSingle
                        // throw, and the catch below wraps that exception.
                        if (dr["F_Item"].ToString() == "垂直積雪量(cm)")
                            this.m_SnowDepth = Convert.ToSingle(dr["F_Value"]);
                        else if (dr["F_Item"].ToString() == "単位荷重(N/cm/m2)")
                            this.m_SnowWeight = Convert.ToSingle(dr["F_Value"]);
                        else if (dr["F_Item"].ToString() == "屋根勾配(/10)")
                            this.m_RoofPitchForSnow = Convert.ToSingle(dr["F_Value"]);
                        else if (dr["F_Item"].ToString() == "屋根形状係数")
                            this.m_RoofCoef = Convert.ToSingle(dr["F_Value"]);
                        else if (dr["F_Item"].ToString() == "長期積雪の低減率(%)")
                            this.m_LongDecreasingForSnow = Convert.ToSingle(dr["F_Value"]);
                        else if (dr["F_Item"].ToString() == "短期積雪の低減率(%)")
                            this.m_ShortDecreasingForSnow = Convert.ToSingle(dr["F_Value"]);
                    }
                }

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".ReadLoadTable)");
            }
            finally
            {
                if (ds != null) ds.Dispose();

                if (xtr != null && xtr.ReadState != ReadState.Closed) xtr.Close();
                if (fs != null) fs.Close();
            }

        }

        //'--------------------------------------------------
        public void WriteLoadTable(string fileName)
        {

            DataSet ds = null;
            FileStream fs = null;
            XmlTextWriter xtw = null;

            try
            {

                //空データの削除
                for (int i = m_DeadLoadTable.Rows.Count - 1; i >= 0; i--)
                {
                    // Walks from the last row down so that rows removed outright by Delete (newly
                    // added ones) do not shift indices still to be visited. Rows with a blank or
                    // whitespace F_Type are deleted from the member tables themselves, not only
                    // from the written file.
                    DataRow dr = m_DeadLoadTable.Rows[i];
                    if (dr["F_Type"].ToString().Trim() == string.Empty) dr.Delete();
                }

                for (int i = m_LiveLoadTable.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = m_LiveLoadTable.Rows[i];
                    if (dr["F_Type"].ToString().Trim() == string.Empty) dr.Delete();
                }

                ds = new DataSet("FootingDesigner");
                // Copies are added because a DataTable can belong to only one DataSet. All three
                // member tables must already be set, or the resulting NullReferenceException is
                // wrapped by the catch.
                ds.Tables.Add(m_DeadLoadTable.Copy());
                ds.Tables.Add(m_LiveLoadTable.Copy());
                ds.Tables.Add(this.m_SnowLoadTable.Copy());
                // FileMode.Create truncates an existing file, so the previous content is lost even
                // if writing fails partway.
                fs = new FileStream(fileName, FileMode.Create);
                // The XML declaration written by WriteStartDocument carries this Shift-JIS
                // encoding.
                xtw = new XmlTextWriter(fs, System.Text.Encoding.GetEncoding("Shift-JIS"));
                xtw.Formatting = System.Xml.Formatting.Indented; //字下げ
                //XmlTextWriter独特の呼び出し.ファイルの開始を指示します
                xtw.WriteStartDocument();
                // The writer is closed in finally, which flushes its buffered output before the
                // underlying stream is closed. Closing the stream first would lose that output.
                ds.WriteXml(xtw);

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".WriteLoadTable)");
            }
            finally
            {
                if (ds != null) ds.Dispose();

                if (xtw != null && xtw.WriteState != WriteState.Closed) xtw.Close();
                if (fs != null) fs.Close();
            }

        }

        //'--------------------------------------------------
        public void ReadHardware()
        {

            DataSet ds = null;
            FileStream fs = null;
            XmlTextReader xtr = null;

            try
            {

                // Works like ReadLoadItem for the hardware catalogue, but also refreshes a user
                // copy that is older than the bundled one. Failures reach the caller here instead
                // of being swallowed.
                string dn = System.IO.Path.GetDirectoryName(m_HardwareFileName);
                string orgFile = System.Windows.Forms.Application.StartupPath + @"\Hardware.xml";
                if (System.IO.Directory.Exists(dn))
                {
                    if (System.IO.File.Exists(m_HardwareFileName))
                    {
                        DateTime lastWt = System.IO.File.GetLastWriteTime(m_HardwareFileName);
                        DateTime orgWt = System.IO.File.GetLastWriteTime(orgFile);
                        // When the bundled Hardware.xml is newer, the user copy is renamed with
                        // its own last-write date added as an underscore and six yyMMdd digits,
                        // and the bundled file is copied in its place. The old copy's edits
                        // therefore survive only in that renamed file.
                        if (lastWt < orgWt)
                        {
                            string fnOnly = GetFileNameWithoutExt(m_HardwareFileName);
                            string fnNewOnly = fnOnly + "_" + lastWt.ToString("yyMMdd");
                            string fnNewFull = m_HardwareFileName.Replace(fnOnly, fnNewOnly);
                            // File.Move fails if the target exists, so an earlier backup with the
                            // same date suffix is deleted first.
                            if (System.IO.File.Exists(fnNewFull)) System.IO.File.Delete(fnNewFull);
                            System.IO.File.Move(m_HardwareFileName, fnNewFull);
                            System.IO.File.Copy(orgFile, m_HardwareFileName, true);
                        }
                    }
                    else
                    {
                        System.IO.File.Copy(orgFile, m_HardwareFileName, true);
                    }
                }
                else
                {
                    System.IO.Directory.CreateDirectory(dn);
                    System.IO.File.Copy(orgFile, m_HardwareFileName, true);
                }

                ds = new DataSet("FootingDesigner");
                fs = new FileStream(m_HardwareFileName, FileMode.Open);
                xtr = new XmlTextReader(fs);
                xtr.XmlResolver = null;
                ds.ReadXml(xtr);
                xtr.Close();
                fs.Close();

                // The catalogue is expected to hold Hardware and AnchorBolt tables; a missing
                // table leaves its field unchanged.
                if (ds.Tables.Contains("Hardware")) this.m_HardwareTable = ds.Tables["Hardware"];
                if (ds.Tables.Contains("AnchorBolt")) this.m_AnchorBoltTable = ds.Tables["AnchorBolt"];

            }
            catch (Exception ex)
            {
                // Unlike the other wrappers in this class, this one keeps the original exception
                // as InnerException.
                string msg = ex.Message + "(" + this.m_ClassName + ".ReadHardware)";
                throw new ApplicationException(msg, ex);
            }
            finally
            {
                if (ds != null) ds.Dispose();

                if (xtr != null && xtr.ReadState != ReadState.Closed) xtr.Close();
                if (fs != null) fs.Close();
            }

        }

        //'--------------------------------------------------
        public float GetDeadLoad(string name)
        {

            try
            {

                float output = 0f;

                if (m_DeadLoadTable != null)
                {

                    string filter = "F_Name = '" + name + "'"; 
                    DataRow[] drs = m_DeadLoadTable.Select(filter, string.Empty, DataViewRowState.CurrentRows);

                    // Only the first matching row is used. Select is given no sort, so with
                    // duplicate names the table's row order decides which row that is.
                    if (drs.Length > 0)
                    {
                        string f_type = drs[0]["F_Type"].ToString();
                        string f_detail = drs[0]["F_Detail"].ToString();
                        // Takes the text after the first ':' in F_Detail. If that text is not
                        // numeric, the text after its first '=' is tried. For example, "x:
                        // 100+200=300" yields "100+200=300", which fails IsNumeric, and then
                        // "300", so 300 is returned. Any other form, an unmatched name or a null
                        // table returns 0.
                        int index = f_detail.IndexOf(":");
                        if (index != -1)
                        {
                            string output1 = f_detail.Substring(index + 1).Trim();
                            if (Information.IsNumeric(output1))
                            {
                                output = Convert.ToSingle(output1);
                            }
                            else
                            {
                                index = output1.IndexOf("=");
                                if (index != -1)
                                {
                                    output1 = output1.Substring(index + 1).Trim();
                                    if (Information.IsNumeric(output1))
                                    {
                                        output = Convert.ToSingle(output1);
                                    }
                                }
                            }
                        }
                    }
                }

                return output;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetDeadLoad)");
            }

        }

        //'--------------------------------------------------
        public string[] GetItemLoad(string s)
        {

            // Splits a string into a label and a trailing number: ["label", "number"], both
            // trimmed.
            var output = new string[] { string.Empty, "0" };
            s = s.Trim();

            // Inputs shorter than five characters after trimming are not split and give ["", "0"].
            // That default is also returned when no trailing slice is numeric.
            if (5 <= s.Length)
            {
                // Tries the longest trailing slice first, then 4, 3, 2 and 1 characters.
                // "Board200" fails on "rd200" and "d200" and succeeds on "200", giving ["Board",
                // "200"]. A longer number is cut: "abc123456" gives ["abc1", "23456"].
                string lastValue = s.Substring(s.Length - 5);
                if (Information.IsNumeric(lastValue))
                {
                    output[0] = s.Substring(0, s.Length - 5).Trim();
                    output[1] = lastValue.Trim();
                    return output;
                }
                else
                {
                    lastValue = s.Substring(s.Length - 4);
                    if (Information.IsNumeric(lastValue))
                    {
                        output[0] = s.Substring(0, s.Length - 4).Trim();
                        output[1] = lastValue.Trim();
                        return output;
                    }
                    else
                    {
                        lastValue = s.Substring(s.Length - 3);
                        if (Information.IsNumeric(lastValue))
                        {
                            output[0] = s.Substring(0, s.Length - 3).Trim();
                            output[1] = lastValue.Trim();
                            return output;
                        }
                        else
                        {
                            lastValue = s.Substring(s.Length - 2);
                            if (Information.IsNumeric(lastValue))
                            {
                                output[0] = s.Substring(0, s.Length - 2).Trim();
                                output[1] = lastValue.Trim();
                                return output;
                            }
                            else
                            {
                                lastValue = s.Substring(s.Length - 1);
                                if (Information.IsNumeric(lastValue))
                                {
                                    output[0] = s.Substring(0, s.Length - 1).Trim();
                                    output[1] = lastValue.Trim();
                                    return output;
                                }
                            }
                        }
                    }
                }
            }

            return output;

        }


        //'--------------------------------------------------
        public float[] GetLiveLoad(string name)
        {

            try
            {

                // The three values are floor, structure and seismic live loads, in that order.
                // They stay 0 when the name is unmatched or the table is null.
                float[] output = new float[3];

                if (m_LiveLoadTable != null)
                {

                    string filter = "F_Name = '" + name + "'";
                    DataRow[] drs = m_LiveLoadTable.Select(filter, string.Empty, DataViewRowState.CurrentRows);

                    if (drs.Length > 0)
                    {
                        output[0] = Convert.ToSingle(drs[0]["F_Floor"]);
                        output[1] = Convert.ToSingle(drs[0]["F_Structure"]);
                        output[2] = Convert.ToSingle(drs[0]["F_Quake"]);
                    }
                }

                return output;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetLiveLoad)");
            }

        }

        //'--------------------------------------------------
        public float GetLiveLoad(string name, LiveLoadTypeEnum type)
        {

            try
            {

                if (m_LiveLoadTable != null)
                {

                    string filter = "F_Name = '" + name + "'";
                    DataRow[] drs = m_LiveLoadTable.Select(filter, string.Empty, DataViewRowState.CurrentRows);

                    if (drs.Length > 0)
                    {                  
                        // Picks the column by the enum's integer value: 0 selects F_Floor, 1
                        // selects F_Structure and 2 selects F_Quake. Any other value throws
                        // IndexOutOfRangeException, which the catch wraps.
                        var index = (int)type;
                        string[] fkey = new string[] { "F_Floor", "F_Structure", "F_Quake" };
                        return Convert.ToSingle(drs[0][fkey[index]]);
                    }
                }

                // An unmatched name or a null table gives 0, the same as a stored zero.
                return 0f;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetLiveLoad)");
            }

        }

        //'--------------------------------------------------
        public float[] GetLiveLoadArray(string use)
        {

            try
            {

                // Reads the catalogue loaded by ReadLoadItem and matches on F_Item rather than
                // F_Name. Rows are sorted by F_Order, so with duplicate items the lowest-ordered
                // row supplies the values.
                float[] output = new float[3];

                if (m_LiveLoadItemTable != null)
                {

                    string filter = "F_Item = '" + use + "'";
                    string sort = "F_Order";
                    DataRow[] drs = m_LiveLoadItemTable.Select(filter, sort, DataViewRowState.CurrentRows);

                    if (drs.Length > 0)
                    {
                        output[0] = Convert.ToSingle(drs[0]["F_Floor"]);
                        output[1] = Convert.ToSingle(drs[0]["F_Structure"]);
                        output[2] = Convert.ToSingle(drs[0]["F_Quake"]);
                    }
                }

                return output;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetLiveLoad)");
            }

        }

        //'--------------------------------------------------
        public float GetSnowLoad()
        {

            try
            {

                float output = 0f;

                if (m_SnowLoadTable != null)
                {

                    float vb = 0f;
                    float qb = 0f;
                    float roofPitch = 0f;
                    float longReduction = 0f;
                    float shortReduction = 0f;

                    // Reads the snow parameters straight from the table with the same labels as
                    // ReadLoadTable. Edits to the table are therefore used even if they were never
                    // copied into the snow fields.
                    for (int i = 0; i < m_SnowLoadTable.Rows.Count; i++)
                    {
                        DataRow dr = m_SnowLoadTable.Rows[i];

                        if (dr["F_Item"].ToString() == "垂直積雪量(cm)")
                            vb = Convert.ToSingle(dr["F_Value"]);
                        else if (dr["F_Item"].ToString() == "単位荷重(N/cm/m2)")
                            qb = Convert.ToSingle(dr["F_Value"]);
                        else if (dr["F_Item"].ToString() == "屋根勾配(/10)")
                            roofPitch = Convert.ToSingle(dr["F_Value"]);
                        else if (dr["F_Item"].ToString() == "長期積雪の低減率(%)")
                            longReduction = Convert.ToSingle(dr["F_Value"]) / 100;
                        else if (dr["F_Item"].ToString() == "短期積雪の低減率(%)")
                            shortReduction = Convert.ToSingle(dr["F_Value"]) / 100;
                    }

                    // Roof pitch is given in tenths (rise per 10), so Atan(roofPitch / 10) is the
                    // roof angle in radians and 1.5 times it is the shape factor's argument. A
                    // pitch of 3 gives cos(0.437) ≈ 0.906 and a factor of about 0.952; a flat
                    // roof gives 1, and angles above 60 degrees give 0.
                    var cb = (float)Math.Sqrt(Math.Max(0.0, Math.Cos(1.5 * Math.Atan(roofPitch / 10))));
                    // With 30 cm of snow at 20 N/cm/m2 and a factor of 0.952, the load is 30 * 20
                    // * 0.952 ≈ 571.1 N/m2 before rounding.
                    output = vb * qb * cb;

                    // Rounds up to a multiple of 10 above the truncated tens digit: 571.1 / 10 =
                    // 57.11, truncated to 57, plus 1 gives 58, so the result is 580 N/m2.
                    output = ((int)(output / 10) + 1) * 10; // N/m2 to 10

                }

                // With no snow table, the result is 0 without rounding.
                return output;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetSnowLoad)");
            }

        }

        //'--------------------------------------------------
        public List<string> GetDeadLoadType(string name)
        {


            // Collects the distinct F_Type values recorded for one dead-load name, in the table's
            // row order. An empty list means the name is unknown or the table is null.
            List<string> output = new List<string>();

            if (m_DeadLoadTable != null)
            {

                string filter = "F_Name = '" + name + "'";
                DataRow[] drs = m_DeadLoadTable.Select(filter, string.Empty, DataViewRowState.CurrentRows);

                for (int i = 0; i < drs.Length; i++)
                {
                    string type = drs[i]["F_Type"].ToString();
                    if (!output.Contains(type)) output.Add(type);
                }

            }

            return output;

        }

        //'--------------------------------------------------
        public List<string> GetDeadLoadList(string type, bool addOther)
        {


            List<string> output = new List<string>();

            if (m_DeadLoadTable != null)
            {

                // An empty type leaves the filter empty, so every current row is listed. With
                // addOther, rows typed その他 are included alongside the requested type.
                string filter = string.Empty;
                if (type != string.Empty)
                {
                    if (addOther)
                        filter = "F_Type = '" + type + "' OR F_Type = 'その他'";
                    else
                        filter = "F_Type = '" + type + "'";
                }
                string sort = "F_Order";
                DataRow[] drs = m_DeadLoadTable.Select(filter, sort, DataViewRowState.CurrentRows);

                for (int i = 0; i < drs.Length; i++)
                {
                    output.Add(drs[i]["F_Name"].ToString());
                }

            }

            return output;

        }

        //'--------------------------------------------------
        public string[] GetLiveLoadList(string type, bool addOther)
        {

            try
            {

                string filter = string.Empty;
                if (type != string.Empty)
                {
                    if (addOther)
                        filter = "F_Type = '" + type + "' OR F_Type = 'その他'";
                    else
                        filter = "F_Type = '" + type + "'";
                }
                string sort = "F_Order";
                // Unlike GetDeadLoadList, there is no null check; a missing live-load table
                // throws, and the catch wraps the error.
                DataRow[] drs = m_LiveLoadTable.Select(filter, sort, DataViewRowState.CurrentRows);

                string[] output = new string[drs.Length];

                for (int i = 0; i < drs.Length; i++)
                {
                    output[i] = drs[i]["F_Name"].ToString();
                }

                return output;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetLiveLoadList)");
            }

        }

        //'--------------------------------------------------
        public List<string> GetHardwareList(string type)
        {

            try
            {

                List<string> output = new List<string>();

                // Only rows whose F_Show is true are listed, optionally narrowed to one F_Type.
                string filter = "F_Show = true";
                if (type != string.Empty) filter = "F_Show = true AND F_Type = '" + type + "'";
                string sort = "F_Order";
                DataRow[] drs = m_HardwareTable.Select(filter, sort, DataViewRowState.CurrentRows);

                for (int i = 0; i < drs.Length; i++)
                {
                    string name = drs[i]["F_Name"].ToString();
                    // A name appears once. Because rows are sorted by F_Order, the first
                    // occurrence decides its position.
                    if (!output.Contains(name)) output.Add(drs[i]["F_Name"].ToString());
                }

                return output;

            }
            catch (Exception ex)
            {
                // Rethrows with the message only, without the class and method suffix.
                throw new ApplicationException(ex.Message);
            }

        }

        //'--------------------------------------------------
        public List<string> GetAnchorBoltList()
        {

            try
            {

                List<string> output = new List<string>();

                string filter = "F_Show = true";
                string sort = "F_Order";
                // Requires m_AnchorBoltTable to have been loaded by ReadHardware, and removes
                // duplicate names the same way as GetHardwareList.
                DataRow[] drs = m_AnchorBoltTable.Select(filter, sort, DataViewRowState.CurrentRows);

                for (int i = 0; i < drs.Length; i++)
                {
                    string name = drs[i]["F_Name"].ToString();
                    if (!output.Contains(name)) output.Add(drs[i]["F_Name"].ToString());
                }

                return output;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }

        }

        //'--------------------------------------------------
        public string[] GetHoleDownList()
        {

            List<string> output = new List<string>();

            if (m_HardwareTable != null)
            {

                // Restricted to shown rows of type ホールダウン金物. Unlike GetHardwareList, duplicate
                // names are kept and a null table gives an empty array.
                string filter = "F_Type = 'ホールダウン金物' AND F_Show = 'true'";
                string sort = "F_Order";
                DataRow[] drs = m_HardwareTable.Select(filter, sort, DataViewRowState.CurrentRows);

                for (int i = 0; i < drs.Length; i++)
                {
                    output.Add(drs[i]["F_Name"].ToString());
                }
            }

            return output.ToArray();

        }

        //'--------------------------------------------------
        public DataTable GetDeadLoadDetailTable(DrawingPanel dp)
        {

            DataColumn dc = null;
            List<string> deadLoadNames = new List<string>();

            try
            {

                // Builds a new table on each call, with one row per load component of each
                // dead-load entry used.
                DataTable output = new DataTable("DeadLoadDetail");
                dc = new DataColumn("F_Type", typeof(string));
                output.Columns.Add(dc);
                dc = new DataColumn("F_Name", typeof(string));
                output.Columns.Add(dc);
                dc = new DataColumn("F_Item", typeof(string));
                output.Columns.Add(dc);
                dc = new DataColumn("F_Value", typeof(float));
                output.Columns.Add(dc);
                dc = new DataColumn("F_Order", typeof(string));
                output.Columns.Add(dc);

                // Collects every DeadLoadName assigned to the panel's lines and polygons.
                // Duplicates are harmless because the list is only checked with Contains.
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    if (dp.Lines[i].Info.ContainsKey("DeadLoadName"))
                        deadLoadNames.Add(dp.Lines[i].Info["DeadLoadName"].ToString());
                }
                for (int i = 0; i < dp.Polygons.Count; i++)
                {
                    if (dp.Polygons[i].Info.ContainsKey("DeadLoadName"))
                        deadLoadNames.Add(dp.Polygons[i].Info["DeadLoadName"].ToString());
                }

                if (m_DeadLoadTable != null)
                {

                    string[] types = new string[] { "1階床", "その他" };

                    for (int i = 0; i < types.Length; i++)
                    {
                        string filter = "F_Type = '" + types[i] + "'";
                        string sort = "F_Order";
                        DataRow[] drs = m_DeadLoadTable.Select(filter, sort, DataViewRowState.CurrentRows);

                        for (int j = 0; j < drs.Length; j++)
                        {
                            string type = drs[j]["F_Type"].ToString();
                            string name = drs[j]["F_Name"].ToString();
                            // Every 1階床 row is expanded, but その他 rows only when the drawing uses
                            // their name. The two types are processed in that order.
                            if (deadLoadNames.Contains(name) || type == "1階床")
                            {
                                string f_detail = drs[j]["F_Detail"].ToString();
                                int sIndex = f_detail.IndexOf(":");
                                int eIndex = f_detail.IndexOf("=");
                                if (sIndex != -1 && eIndex != -1)
                                {
                                    // Only the text between the first ':' and the first '=' is
                                    // split on '+'. A detail lacking either mark adds no rows.
                                    // Each part goes through GetItemLoad, so "x:
                                    // Board200+Tile50=250" gives the rows (Board, 200) and (Tile,
                                    // 50).
                                    var itemLoads = f_detail.Substring(sIndex + 1, eIndex - sIndex - 1).Split('+');
                                    for (int k = 0; k < itemLoads.Length; k++)
                                    {
                                        string[] msg = GetItemLoad(itemLoads[k]);
                                        DataRow newdr = output.NewRow();
                                        newdr["F_Type"] = type;
                                        newdr["F_Name"] = name;
                                        newdr["F_Item"] = msg[0];
                                        // A part without a trailing number gets the default "0"
                                        // from GetItemLoad, so its value is 0.
                                        newdr["F_Value"] = Convert.ToSingle(msg[1]);
                                        // F_Order is made of the type index, the row index and the
                                        // part index, two digits each. Type 1, row 3 and part 0
                                        // give "010300", so sorting keeps 1階床 rows before その他 rows
                                        // and parts in their written order.
                                        newdr["F_Order"] = i.ToString("00") + j.ToString("00") + k.ToString("00");
                                        output.Rows.Add(newdr);
                                    }
                                }
                            }
                        }
                    }
                }

                return output;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetDeadLoadDetailTable)");
            }
            finally
            {
                if (dc != null) dc.Dispose();
                deadLoadNames = null;
            }

        }

        //'--------------------------------------------------
        public DataTable GetDesignLoadTable(DrawingPanel dp)
        {

            DataColumn dc = null;

            try
            {

                // Builds a new table with four rows (固定, 積載, 積雪 and 合計) for each distinct
                // dead-load name found on first-floor polygons. Its columns hold long-term,
                // seismic and snow-case values.
                DataTable output = new DataTable("DesignLoad");
                dc = new DataColumn("F_Item", typeof(string));
                output.Columns.Add(dc);
                dc = new DataColumn("F_Name", typeof(string));
                output.Columns.Add(dc);
                dc = new DataColumn("F_Type", typeof(string));
                output.Columns.Add(dc);
                dc = new DataColumn("F_LongFloor", typeof(float));
                output.Columns.Add(dc);
                dc = new DataColumn("F_LongStructure", typeof(float));
                output.Columns.Add(dc);
                dc = new DataColumn("F_Quake", typeof(float));
                output.Columns.Add(dc);
                dc = new DataColumn("F_SnowFloor", typeof(float));
                output.Columns.Add(dc);
                dc = new DataColumn("F_SnowStructure", typeof(float));
                output.Columns.Add(dc);
                dc = new DataColumn("F_Order", typeof(string));
                output.Columns.Add(dc);

                for (int i = 0; i < dp.Polygons.Count; i++)
                {
                    // Uses only polygons whose layer string equals the Floor1 enum name and that
                    // carry DeadLoadName. Such a polygon is also read for LiveLoadName.
                    if (dp.Polygons[i].Layer == LayerEnum.Floor1.ToString())
                    {
                        PolygonObject pl = dp.Polygons[i];

                        string item = "1階床";
                        if (pl.Info.ContainsKey("DeadLoadName"))
                        {

                            string deadLoadName = pl.Info["DeadLoadName"].ToString();
                            string liveLoadName = pl.Info["LiveLoadName"].ToString();

                            var types = GetDeadLoadType(deadLoadName);
                            // A polygon goes to group 2 when its dead-load name is typed その他 or
                            // does not contain 階床, and to group 1 otherwise. The group digit leads
                            // F_Order, so group-1 rows sort first.
                            bool isOther = (types.Contains("その他") || deadLoadName.IndexOf("階床") == -1);
                            string grpNo = "1";
                            if (isOther) grpNo = "2";

                            float deadLoad = GetDeadLoad(deadLoadName);
                            float liveLoadFloor = GetLiveLoad(liveLoadName, LiveLoadTypeEnum.Floor);
                            float liveLoadStructure = GetLiveLoad(liveLoadName, LiveLoadTypeEnum.Structure);
                            float liveLoadQuake = GetLiveLoad(liveLoadName, LiveLoadTypeEnum.Quake);

                            float snowLoad = 0f;
                            // Only the presence of the SnowLoadName key matters. Its value is not
                            // read, and the load comes from the SnowLoad property.
                            if (pl.Info.ContainsKey("SnowLoadName"))
                                snowLoad = SnowLoad;

                            float longSnowLoad = 0f;
                            float shortSnowLoad = 0f;
                            // Long-term and seismic snow loads apply only when m_BuildRegion is
                            // exactly 多雪区域; in any other region they stay 0.
                            if (m_BuildRegion == "多雪区域")
                            {
                                longSnowLoad = LongSnowLoad;
                                shortSnowLoad = ShortSnowLoad;
                            }

                            string filter = "F_Item = '" + item + "' AND F_Name = '" + deadLoadName + "'"; 
                            // Rows are keyed by item and dead-load name, so only the first Floor1
                            // polygon with a given name adds rows. Later polygons with that name
                            // are skipped even if their live or snow loads differ.
                            DataRow[] drs = output.Select(filter, string.Empty, DataViewRowState.CurrentRows);

                            if (drs.Length == 0)
                            {

                                DataRow dr = output.NewRow();

                                dr["F_Item"] = item;
                                dr["F_Name"] = deadLoadName;
                                dr["F_Type"] = "固定";
                                dr["F_LongFloor"] = deadLoad;
                                dr["F_LongStructure"] = deadLoad;
                                dr["F_Quake"] = deadLoad;
                                dr["F_SnowFloor"] = deadLoad;
                                dr["F_SnowStructure"] = deadLoad;
                                // The suffixes 30 to 33 order the four rows within a polygon.
                                // Group 1 with polygon index 4 gives "10430" through "10433".
                                dr["F_Order"] = grpNo + i.ToString("00") + "30";
                                output.Rows.Add(dr);

                                dr = output.NewRow();
                                dr["F_Item"] = item;
                                dr["F_Name"] = deadLoadName;
                                dr["F_Type"] = "積載";
                                dr["F_LongFloor"] = liveLoadFloor;
                                dr["F_LongStructure"] = liveLoadStructure;
                                dr["F_Quake"] = liveLoadQuake;
                                dr["F_SnowFloor"] = liveLoadFloor;
                                dr["F_SnowStructure"] = liveLoadStructure;
                                dr["F_Order"] = grpNo + i.ToString("00") + "31";
                                output.Rows.Add(dr);

                                dr = output.NewRow();
                                dr["F_Item"] = item;
                                dr["F_Name"] = deadLoadName;
                                dr["F_Type"] = "積雪";

                                if (m_BuildRegion != "多雪区域")
                                {

                                    dr["F_LongFloor"] = 0f;
                                    dr["F_LongStructure"] = 0f;
                                    dr["F_Quake"] = 0f;

                                }
                                else
                                {

                                    dr["F_LongFloor"] = longSnowLoad;
                                    dr["F_LongStructure"] = longSnowLoad;
                                    dr["F_Quake"] = shortSnowLoad;

                                }

                                dr["F_SnowFloor"] = snowLoad;
                                dr["F_SnowStructure"] = snowLoad;
                                dr["F_Order"] = grpNo + i.ToString("00") + "32";
                                output.Rows.Add(dr);

                                dr = output.NewRow();
                                dr["F_Item"] = item;
                                dr["F_Name"] = deadLoadName;
                                dr["F_Type"] = "合計";

                                if (m_BuildRegion != "多雪区域")
                                {

                                    // Each total sums its column. For example, a dead load of 600
                                    // and a floor live load of 1800 outside 多雪区域 give an
                                    // F_LongFloor of 2400. The snow-case columns below add
                                    // snowLoad in every region.
                                    dr["F_LongFloor"] = deadLoad + liveLoadFloor;
                                    dr["F_LongStructure"] = deadLoad + liveLoadStructure;
                                    dr["F_Quake"] = deadLoad + liveLoadQuake;

                                }
                                else
                                {

                                    dr["F_LongFloor"] = deadLoad + liveLoadFloor + longSnowLoad;
                                    dr["F_LongStructure"] = deadLoad + liveLoadStructure + longSnowLoad;
                                    dr["F_Quake"] = deadLoad + liveLoadQuake + shortSnowLoad;

                                }

                                dr["F_SnowFloor"] = deadLoad + liveLoadFloor + snowLoad;
                                dr["F_SnowStructure"] = deadLoad + liveLoadStructure + snowLoad;
                                dr["F_Order"] = grpNo + i.ToString("00") + "33";
                                output.Rows.Add(dr);

                            }

                        }

                    }
                }

                return output;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".GetDesignLoadTable)");
            }
            finally
            {
                if (dc != null) dc.Dispose();
            }

        }

        //'--------------------------------------------------
        public void CreateQuakeTable()
        {

            DataColumn dc = null;

            try
            {

                // Replaces the seismic table with an empty one that has one row per direction and
                // floor, filled by AddQuake.
                m_QuakeTable = new DataTable("Quake");
                dc = new DataColumn("F_Direction", typeof(string));
                m_QuakeTable.Columns.Add(dc);
                dc = new DataColumn("F_Floor", typeof(int));
                m_QuakeTable.Columns.Add(dc);
                dc = new DataColumn("F_Pe", typeof(float));
                m_QuakeTable.Columns.Add(dc);
                dc = new DataColumn("F_Height", typeof(float));
                m_QuakeTable.Columns.Add(dc);

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".CreateQuakeTable)");
            }
            finally
            {
                if (dc != null) dc.Dispose();
            }

        }

        //'--------------------------------------------------
        public void AddQuake()
        {

            try
            {

                // Requires CreateQuakeTable to have run. The table is emptied first, so repeated
                // calls do not accumulate rows.
                m_QuakeTable.Clear();

                // A penthouse counts as one more top floor, so 2 stories plus a penthouse gives 3.
                // That produces the rows 3X, 3Y, 2X, 2Y, 1X and 1Y from the top down. m_QuakeX,
                // m_QuakeY and m_FloorHeight must hold at least that many entries, with floor 1 at
                // index 0.
                int index = m_NofStories;
                if (m_HasPentHouse) index++;
                for (int i = index; i > 0; i--)
                {
                    DataRow dr = m_QuakeTable.NewRow();
                    dr["F_Direction"] = "X";
                    dr["F_Floor"] = i;
                    dr["F_Pe"] = m_QuakeX[i - 1];
                    // Upper floors use their own floor height. The first floor also adds
                    // m_FloorLevel and Footing.StandardDepth. Every height is divided by 1000
                    // before it is stored.
                    if (i > 1)
                        dr["F_Height"] = m_FloorHeight[i - 1] / 1000;
                    else
                        dr["F_Height"] = (m_FloorHeight[i - 1] + m_FloorLevel + Footing.StandardDepth) / 1000;
                    m_QuakeTable.Rows.Add(dr);
                    dr = m_QuakeTable.NewRow();
                    dr["F_Direction"] = "Y";
                    dr["F_Floor"] = i;
                    dr["F_Pe"] = m_QuakeY[i - 1];
                    if (i > 1)
                        dr["F_Height"] = m_FloorHeight[i - 1] / 1000;
                    else
                        dr["F_Height"] = (m_FloorHeight[i - 1] + m_FloorLevel + Footing.StandardDepth) / 1000;
                    m_QuakeTable.Rows.Add(dr);
                }

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".AddQuake)");
            }

        }

    }
}
