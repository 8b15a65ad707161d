/*
 * Reads and writes user settings, setup values and design parameters as DataSet XML files in the
 * roaming application data folder, applying stored text to properties by reflection. It also
 * prepares the wind table and the text helpers used in reports. The checking methods first compute
 * required reinforcement into Footing, VentHole and Slab objects, then compare it with the placed
 * bars. They return either report text whose result lines end in " OK" or " NG", or DataTables for
 * grids. The span-table checks look values up in tables instead and store the table positions they
 * used on the checked objects, while geometry helpers find the outline, the span-table location
 * and crossing points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SYRALIO;

namespace FootingDesigner
{
    public partial class Fd : IDisposable
    {
        #region 変数定義
        private static string m_SetupDate = string.Empty;                  // 設定日
        private static string m_SetupPath = string.Empty;                  // プログラムファイルのパス
        private static string m_SerialCode = string.Empty;                 // シリアルコード
        private static string m_LicenseKey = string.Empty;                 // ライセンスキー
        private static DateTime m_ExpirationDate;                          // 有効期限
        private static string m_OfflineCode = string.Empty;                // オフラインコード
        private static bool m_IsFraud = false;                             // 不正使用フラグ（前回起動日より今日が前）
        private string m_MyCompanyPhone = string.Empty;                    //　自社電話番号

        // 設定ファイルに保存するプロパティ
        private static readonly string[] m_ConfigKeys = { "MyCompanyName", "MyCompanyAddress", "MyCompanyPhone", "MyCompanyUrl", "MyName", "MyOfficeInfo", "MyArchitectInfo",
            "JobFolder", "DrawingFrameFolder", "Cad", "TextSize", "IsReverse", "CurrentJobFolder", "RecentOutputFolder" };

        // パラメータ表の項目（ｺｰﾄﾞ, 名称）
        private static readonly string[] m_ParameterItems = {
            "ConcreteType", "ｺﾝｸﾘｰﾄ種別", "SmallBar", "細径(D10～D16)鉄筋種別", "LargeBar", "太径(D19～)鉄筋種別",
            "SgRc", "鉄筋ｺﾝｸﾘｰﾄの比重(kN/m3)", "SgC", "ｺﾝｸﾘｰﾄの比重(kN/m3)", "SgSoil", "土の比重(kN/m3)", "EarthPressureCoef", "土圧係数",
            "AlphaMax", "せん断ｽﾊﾟﾝ比αの最大値(1≦α≦4)", "BaseExtRatio", "ﾍﾞｰｽの跳ね出し寸法/ﾍﾞｰｽ厚の最大値", "BaseMax", "布基礎ﾍﾞｰｽ幅の最大値(mm)",
            "StirrupPitchMax", "ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最大値(mm)", "StirrupPitchMin", "ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最小値(mm)",
            "BaseBarPitchMax", "布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最大値(mm)", "BaseBarPitchMin", "布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最小値(mm)",
            "StirrupKt", "ｽﾀｰﾗｯﾌﾟ上部のかぶり厚(mm)", "StirrupKb", "ｽﾀｰﾗｯﾌﾟ下部のかぶり厚(mm)", "StirrupKl", "ﾍﾞｰｽ下部のかぶり厚(mm)",
            "StirrupKs", "ｽﾀｰﾗｯﾌﾟ横のかぶり厚(mm)", "StirrupKsDouble", "ｽﾀｰﾗｯﾌﾟ(ﾀﾞﾌﾞﾙ)の横方向かぶり厚(mm)", "TransmitBarKs", "布基礎配力筋の横方向かぶり厚(mm)",
            "UpperBarCenter", "1段筋の場合の基礎梁上面～上端筋中心(mm)", "LowerBarCenter", "1段筋の場合の基礎梁下面～下端筋中心(mm)",
            "DualUpperBarCenter", "2段筋の場合の基礎梁上面～上端筋中心(mm)", "DualLowerBarCenter", "2段筋の場合の基礎梁下面～下端筋中心(mm)",
            "DualMainBarPitch", "2段筋の場合の主筋ﾋﾟｯﾁ(mm)", "UpperBarCenterFromStpTop", "ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ上端～上端筋中心(mm)",
            "LowerBarCenterFromStpBottom", "ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ下端～下端筋中心(mm)", "MainBarMin", "主筋最小径", "MainBarMax", "主筋最大径",
            "StirrupPitchRound", "ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの丸め寸法(mm)", "BaseBarPitchRound", "布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの丸め寸法(mm)",
            "UseBeamAtMin", "主筋鉄筋量の算定に最小鉄筋量を考慮するか否か", "UseBarCenter", "主筋位置を鉄筋中心で押さえるか否か",
            "HasStirrupHook", "ｽﾀｰﾗｯﾌﾟがﾌｯｸ付きか否か", "IsMainBarDualSame", "主筋が2段の場合、鉄筋径を揃えるか否か",
            "IsMainBarSame", "上端筋・下端筋の鉄筋径をそろえるか否か", "IsFulcrumCrossPoint", "基礎梁の十字交差部を支点とするか否か",
            "DesignLoad", "べた基礎基礎梁の設計荷重の取り方(Average…平均, Peak…最大値)", "TriangleRatio", "亀甲分割時の三角形ｴﾘｱの負担幅割増係数",
            "JointMainBar", "主筋同士に継手を設けるか否か", "JointMidBar", "腹筋同士に継手を設けるか否か", "JointTransmitBar", "配力筋同士に継手を設けるか否か",
            "LevelingConcreteThickness", "捨てｺﾝｸﾘｰﾄ厚(mm)", "LevelingConcreteExtLength", "捨てｺﾝｸﾘｰﾄ出寸法(mm)", "CobbleStoneThickness", "割栗厚(mm)",
            "StandardThickness", "標準ｽﾗﾌﾞ厚(mm)", "StandardLevel", "標準ｽﾗﾌﾞ天端ﾚﾍﾞﾙ(GL+)", "SlabBarMinPitch", "ｽﾗﾌﾞ筋ﾋﾟｯﾁの最小値(mm)",
            "SlabBarMaxPitch", "ｽﾗﾌﾞ筋ﾋﾟｯﾁの最大値(mm)", "SlabUpperBarCenter", "ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)",
            "SlabLowerBarCenter", "ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)", "SlabDoubleUpperBarCenter", "ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)",
            "SlabDoubleLowerBarCenter", "ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)", "SlabEndLength", "ｽﾗﾌﾞ筋の端部曲げ長さ(mm)",
            "SlabPitchRound", "ｽﾗﾌﾞ筋ﾋﾟｯﾁの丸め寸法(mm)", "SlabMinBar", "ｽﾗﾌﾞ筋最小径", "SlabMaxBar", "ｽﾗﾌﾞ筋最大径",
            "SlabUseBarCenter", "ｽﾗﾌﾞ筋位置を鉄筋中心で押さえるか否か", "VentHoleWidth", "人通口幅(mm)", "VentHoleHeight", "人通口高さ(mm)",
            "IgnoreVentHoleUnderWall", "壁下の人通口を最小鉄筋量とするか否か", "UseUnit", "ﾕﾆｯﾄ鉄筋を使用するか否か", "UnitMaxLength", "ﾕﾆｯﾄ鉄筋の最大寸法(mm)",
            "CutLengthD10", "D10の定尺", "CutLengthD13", "D13の定尺", "CutLengthD16", "D16の定尺", "CutLengthD19", "D19の定尺", "CutLengthD22", "D22の定尺", "CutLengthD25", "D25の定尺",
            "LapLengthD10", "D10の重ね継手長さ", "LapLengthD13", "D13の重ね継手長さ", "LapLengthD16", "D16の重ね継手長さ",
            "LapLengthD19", "D19の重ね継手長さ", "LapLengthD22", "D22の重ね継手長さ", "LapLengthD25", "D25の重ね継手長さ",
            "SJointLengthD10", "D10のｽﾄﾚｰﾄ継手筋長さ", "SJointLengthD13", "D13のｽﾄﾚｰﾄ継手筋長さ", "SJointLengthD16", "D16のｽﾄﾚｰﾄ継手筋長さ",
            "SJointLengthD19", "D19のｽﾄﾚｰﾄ継手筋長さ", "SJointLengthD22", "D22のｽﾄﾚｰﾄ継手筋長さ", "SJointLengthD25", "D25のｽﾄﾚｰﾄ継手筋長さ",
            "CJointLengthD10", "D10のｺｰﾅｰ継手筋長さ", "CJointLengthD13", "D13のｺｰﾅｰ継手筋長さ", "CJointLengthD16", "D16のｺｰﾅｰ継手筋長さ",
            "CJointLengthD19", "D19のｺｰﾅｰ継手筋長さ", "CJointLengthD22", "D22のｺｰﾅｰ継手筋長さ", "CJointLengthD25", "D25のｺｰﾅｰ継手筋長さ" };

        // パラメータ項目と静的プロパティの名前が一致しないもの（既定は Footing.項目、Slab～ は Slab.～）
        private static readonly string[] m_ParameterMap = { "SlabBarMinPitch=Slab.MinPitch", "SlabBarMaxPitch=Slab.MaxPitch", "TriangleRatio=Slab.TriangleRatio",
            "StandardThickness=Slab.StandardThickness", "StandardLevel=Slab.StandardLevel", "VentHoleWidth=VentHole.StandardWidth",
            "VentHoleHeight=VentHole.StandardHeight", "IgnoreVentHoleUnderWall=VentHole.IgnoreUnderWall" };

        // スパン表の主筋量の記号と配筋
        private static readonly string[] m_MarkBars = { "①1-D13", "②2-D13", "③1-D13,1-D16", "④2-D16", "⑤1-D16,1-D19", "⑥2-D19" };
        #endregion

        #region 設定ファイル
        /// <summary>
        /// ApplicationData\FootingDesigner のファイル名
        /// </summary>
        private static string GetAppDataFile(string name)
        {
            // Joins the roaming application data folder, a FootingDesigner subfolder and the name.
            // The folder is not created here; WriteDataSet creates it before writing.
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FootingDesigner"), name);
        }

        /// <summary>
        /// DataSet XMLを読む（ファイルが無ければ空のDataSet）
        /// </summary>
        private static DataSet ReadDataSet(string fileName)
        {
            DataSet ds = new DataSet("FootingDesigner");
            // A missing file is not an error: callers get an empty DataSet and fall back to their
            // defaults.
            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (XmlTextReader xtr = new XmlTextReader(fs))
                {
                    // With no resolver, the reader does not fetch external resources referenced by
                    // the file.
                    xtr.XmlResolver = null;
                    ds.ReadXml(xtr);
                }
            }
            return ds;
        }

        /// <summary>
        /// Configテーブル(F_Key, F_Value)の値（無ければdefaultValue）
        /// </summary>
        private static string GetConfigValue(DataSet ds, string key, string defaultValue)
        {
            // Scans the rows in order and returns the first F_Value whose F_Key matches. With no
            // Config table or no match, the default comes back; ReadConfig passes null as the
            // default to tell a missing key from an empty one.
            if (ds.Tables.Contains("Config"))
            {
                foreach (DataRow dr in ds.Tables["Config"].Rows)
                {
                    if (dr["F_Key"].ToString() == key) return dr["F_Value"].ToString();
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Configテーブル(F_Key, F_Value)とテーブルtablesをDataSet XMLで書く
        /// </summary>
        private static void WriteDataSet(string fileName, string[] keyValues, params DataTable[] tables)
        {
            using (DataSet ds = new DataSet("FootingDesigner"))
            {
                DataTable dt = ds.Tables.Add("Config");
                dt.Columns.Add("F_Key", typeof(string));
                dt.Columns.Add("F_Value", typeof(string));
                // keyValues holds keys and values in turn, so its length must be even. For
                // example, { "A", "1", "B", "2" } writes two rows.
                for (int i = 0; i < keyValues.Length; i += 2) dt.Rows.Add(keyValues[i], keyValues[i + 1]);
                foreach (DataTable table in tables) ds.Tables.Add(table);
                // Creates the FootingDesigner folder on the first save.
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                using (XmlTextWriter xtw = new XmlTextWriter(fileName, Encoding.UTF8))
                {
                    xtw.Formatting = Formatting.Indented;
                    xtw.WriteStartDocument();
                    ds.WriteXml(xtw);
                }
                // A DataTable can belong to only one DataSet, so the caller's tables are detached
                // again before this DataSet is disposed. This leaves them free to be added
                // elsewhere.
                foreach (DataTable table in tables) ds.Tables.Remove(table);
            }
        }

        /// <summary>
        /// ユーザー設定と最近使用したファイルを読む。ファイルが無ければ初期値のまま（MyNameが空＝初回起動）。
        /// 前回終了日が今日より後なら、システムクロックの不正としてIsFraudを立てる。
        /// </summary>
        public void ReadConfig()
        {
            try
            {
                DataSet ds = ReadDataSet(GetAppDataFile("Config.xml"));
                foreach (string key in m_ConfigKeys)
                {
                    // null marks a key absent from the file, which leaves the property's current
                    // value in place.
                    string value = GetConfigValue(ds, key, null);
                    if (value == null) continue;
                    PropertyInfo pi = typeof(Fd).GetProperty(key);
                    // Enum properties are parsed by member name, and others use Convert.ChangeType
                    // with the current culture. WriteConfig formats with Convert.ToString, so both
                    // sides use the current culture.
                    pi.SetValue(this, pi.PropertyType.IsEnum ? Enum.Parse(pi.PropertyType, value) : Convert.ChangeType(value, pi.PropertyType), null);
                }
                // The recent list is replaced by the rows of the RecentFile table, not merged with
                // them.
                m_RecentFiles.Clear();
                if (ds.Tables.Contains("RecentFile"))
                {
                    foreach (DataRow dr in ds.Tables["RecentFile"].Rows) m_RecentFiles.Add(dr["F_FileName"].ToString());
                }
                string lastDate = GetConfigValue(ds, "LastDate", string.Empty);
                // LastDate is read in the same invariant yyyy/MM/dd format that WriteConfig
                // writes. A date later than today sets the flag, and an empty value clears it. A
                // malformed date throws and is wrapped below.
                m_IsFraud = lastDate != string.Empty && DateTime.ParseExact(lastDate, "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) > DateTime.Today;
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as an ApplicationException with the class and method
                // name appended to the message.
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".ReadConfig)");
            }
        }

        /// <summary>
        /// ユーザー設定、最近使用したファイルと今日の日付を書く
        /// </summary>
        public void WriteConfig()
        {
            try
            {
                List<string> keyValues = new List<string>();
                foreach (string key in m_ConfigKeys)
                {
                    keyValues.Add(key);
                    // A null property value becomes an empty string.
                    keyValues.Add(Convert.ToString(typeof(Fd).GetProperty(key).GetValue(this, null)));
                }
                keyValues.Add("LastDate");
                // Today's date is saved so the next ReadConfig can compare against it.
                keyValues.Add(DateTime.Today.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture));
                DataTable recent = new DataTable("RecentFile");
                recent.Columns.Add("F_FileName", typeof(string));
                foreach (string fileName in m_RecentFiles) recent.Rows.Add(fileName);
                // The RecentFile table is attached only for the write; WriteDataSet detaches it
                // again.
                WriteDataSet(GetAppDataFile("Config.xml"), keyValues.ToArray(), recent);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".WriteConfig)");
            }
        }

        /// <summary>
        /// プロファイル（オフラインコード）を読む
        /// </summary>
        public static void ReadProfile()
        {
            // An absent file or key leaves the code empty.
            m_OfflineCode = GetConfigValue(ReadDataSet(GetAppDataFile("Profile.xml")), "OfflineCode", string.Empty);
        }

        /// <summary>
        /// シリアルコード、ライセンスキー、設定日、設定パスを読む
        /// </summary>
        public static void ReadSetup()
        {
            // Missing values are read as empty strings.
            DataSet ds = ReadDataSet(GetAppDataFile("Setup.xml"));
            m_SerialCode = GetConfigValue(ds, "SerialCode", string.Empty);
            m_LicenseKey = GetConfigValue(ds, "LicenseKey", string.Empty);
            m_SetupDate = GetConfigValue(ds, "SetupDate", string.Empty);
            m_SetupPath = GetConfigValue(ds, "SetupPath", string.Empty);
        }

        /// <summary>
        /// シリアルコード、ライセンスキー、設定日、設定パスを書く
        /// </summary>
        public static void WriteSetup()
        {
            // The first save fixes SetupDate, and later saves keep whatever m_SetupDate already
            // holds. SetupPath is refreshed to the current startup folder on every save.
            if (m_SetupDate == string.Empty) m_SetupDate = DateTime.Today.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            m_SetupPath = Application.StartupPath;
            WriteDataSet(GetAppDataFile("Setup.xml"), new string[] { "SerialCode", m_SerialCode, "LicenseKey", m_LicenseKey, "SetupDate", m_SetupDate, "SetupPath", m_SetupPath });
        }

        /// <summary>
        /// パラメータ項目の静的プロパティ
        /// </summary>
        private static PropertyInfo GetParameterProperty(string item)
        {
            // Items starting with Slab go to the Slab type without that prefix, so SlabEndLength
            // becomes Slab.EndLength. All other items go to Footing under the same name, so
            // StirrupKt becomes Footing.StirrupKt.
            string target = item.StartsWith("Slab") ? "Slab." + item.Substring(4) : "Footing." + item;
            foreach (string map in m_ParameterMap)
            {
                // An explicit mapping overrides the default. For example, SlabBarMinPitch becomes
                // Slab.MinPitch and VentHoleWidth becomes VentHole.StandardWidth.
                if (map.StartsWith(item + "=")) target = map.Substring(item.Length + 1);
            }
            string[] s = target.Split('.');
            // Only public static properties of a type in the FootingDesigner namespace are found.
            // An unknown type or property ends in an exception, which ReadParameter wraps as an
            // ApplicationException.
            return typeof(Fd).Assembly.GetType("FootingDesigner." + s[0]).GetProperty(s[1], BindingFlags.Public | BindingFlags.Static);
        }

        /// <summary>
        /// パラメータ表を作る。ApplicationData\FootingDesigner\Parameter.xml があればその値を静的プロパティに設定する。
        /// </summary>
        public void ReadParameter()
        {
            try
            {
                DataSet ds = ReadDataSet(GetAppDataFile("Parameter.xml"));
                // The table is rebuilt from m_ParameterItems on every call. The saved file only
                // supplies values; it never adds or drops items.
                DataTable dt = new DataTable("Parameter");
                dt.Columns.Add("F_Item", typeof(string));
                dt.Columns.Add("F_Name", typeof(string));
                dt.Columns.Add("F_Value", typeof(string));
                dt.Columns.Add("F_Show", typeof(bool));
                dt.Columns.Add("F_Order", typeof(string));
                for (int i = 0; i < m_ParameterItems.Length; i += 2)
                {
                    PropertyInfo pi = GetParameterProperty(m_ParameterItems[i]);
                    // The saved row is looked up by item code through a DataTable filter
                    // expression. Rows for codes no longer listed are ignored.
                    DataRow saved = ds.Tables.Contains("Parameter") ? ds.Tables["Parameter"].Select("F_Item = '" + m_ParameterItems[i] + "'").FirstOrDefault() : null;
                    if (saved != null)
                    {
                        string value = saved["F_Value"].ToString();
                        // The saved text is parsed as in ReadConfig, by enum name or
                        // Convert.ChangeType, and written to the static property before the row is
                        // built.
                        pi.SetValue(null, pi.PropertyType.IsEnum ? Enum.Parse(pi.PropertyType, value) : Convert.ChangeType(value, pi.PropertyType), null);
                    }
                    // F_Value shows the property after any saved override, so an item absent from
                    // the file shows its built-in value. F_Order is the pair index padded to three
                    // digits; for example, the fourth pair gives 003.
                    dt.Rows.Add(m_ParameterItems[i], m_ParameterItems[i + 1], Convert.ToString(pi.GetValue(null, null)), true, (i / 2).ToString("000"));
                }
                m_ParameterTable = dt;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".ReadParameter)");
            }
        }

        /// <summary>
        /// プログラムと一緒に配布されるスパン表(StartupPath\FdSt)を ApplicationData\FdSt にコピーする（無いか古い場合）
        /// </summary>
        public void CopySpanTableFile()
        {
            try
            {
                string orgFolder = Path.Combine(Application.StartupPath, "FdSt");
                if (!Directory.Exists(orgFolder)) return;
                // m_SpanTableFolder is joined to file names by plain concatenation, so it has to
                // end with a directory separator.
                Directory.CreateDirectory(m_SpanTableFolder);
                foreach (string orgFile in Directory.GetFiles(orgFolder))
                {
                    string fileName = m_SpanTableFolder + Path.GetFileName(orgFile);
                    // A file is copied when the local copy is missing or its last write time is
                    // older than the shipped file's. A newer local copy is kept.
                    if (!File.Exists(fileName) || File.GetLastWriteTime(fileName) < File.GetLastWriteTime(orgFile)) File.Copy(orgFile, fileName, true);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".CopySpanTableFile)");
            }
        }
        #endregion

        #region 風圧力
        /// <summary>
        /// Creates the empty Wind table with direction, floor, wind force and height columns.
        /// AddWind fills it and calls Clear on it, so this must run first.
        /// </summary>
        public void CreateWindTable()
        {
            try
            {
                m_WindTable = new DataTable("Wind");
                m_WindTable.Columns.Add("F_Direction", typeof(string));
                m_WindTable.Columns.Add("F_Floor", typeof(int));
                m_WindTable.Columns.Add("F_Pw", typeof(float));
                m_WindTable.Columns.Add("F_Height", typeof(float));
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".CreateWindTable)");
            }
        }

        /// <summary>
        /// AddQuakeと同じく、最上階から各階のX方向とY方向の風圧力を追加する
        /// </summary>
        public void AddWind()
        {
            try
            {
                // Earlier rows are dropped so that repeated calls do not duplicate floors.
                m_WindTable.Clear();
                int index = m_NofStories;
                // A penthouse counts as one more level on top. With 2 stories and a penthouse,
                // floors 3, 2 and 1 are written, so m_FloorHeight, m_WindX and m_WindY need at
                // least that many entries.
                if (m_HasPentHouse) index++;
                for (int i = index; i > 0; i--)
                {
                    // Heights are held in mm and written in m. The lowest floor also adds the
                    // floor level and the standard footing depth; for example, 2900 + 500 + 300
                    // gives 3.7.
                    float height = m_FloorHeight[i - 1] / 1000;
                    if (i == 1) height = (m_FloorHeight[i - 1] + m_FloorLevel + Footing.StandardDepth) / 1000;
                    // Each floor gets an X row and then a Y row with the same height.
                    m_WindTable.Rows.Add("X", i, m_WindX[i - 1], height);
                    m_WindTable.Rows.Add("Y", i, m_WindY[i - 1], height);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".AddWind)");
            }
        }
        #endregion

        #region 文字列
        /// <summary>
        /// ファイル名の拡張子。isDoubleなら二重拡張子（plan.Ftd.xml → Ftd.xml）。
        /// </summary>
        public static string GetFileExtension(string fileName, bool isDouble)
        {
            // Only the last path segment is split, so dots in folder names are ignored. Examples:
            // plan.Ftd.xml gives xml, or Ftd.xml when isDouble is set. plan.xml gives xml either
            // way, and a name without a dot gives an empty string.
            string[] s = fileName.Split('\\', '/').Last().Split('.');
            if (s.Length < 2) return string.Empty;
            if (isDouble && s.Length > 2) return s[s.Length - 2] + "." + s[s.Length - 1];
            return s[s.Length - 1];
        }

        /// <summary>
        /// フォルダと拡張子（二重拡張子を含む）を除いたファイル名
        /// </summary>
        public static string GetFileNameWithoutExt(string fileName)
        {
            string name = fileName.Split('\\', '/').Last();
            string ext = GetFileExtension(name, true);
            // The extension and its dot are cut off. For example, C:\jobs\plan.Ftd.xml gives plan,
            // and a.b.c.d loses its last two parts, giving a.b.
            return ext == string.Empty ? name : name.Substring(0, name.Length - ext.Length - 1);
        }

        /// <summary>
        /// 配列を'|'で連結する
        /// </summary>
        public static string GetStringFromFloatArray(float[] values)
        {
            // Each value is formatted with the current culture, so the decimal mark depends on the
            // machine's settings.
            return string.Join("|", values.Select(v => v.ToString()).ToArray());
        }

        /// <summary>
        /// 半角英数記号を全角にする
        /// </summary>
        public static string ToWideString(string text)
        {
            StringBuilder sb = new StringBuilder();
            // Printable ASCII from '!' to '~' shifts by 0xFEE0 into the Unicode full-width block,
            // so 'A' (0x41) becomes U+FF21. A space becomes the ideographic space U+3000, and all
            // other characters pass through unchanged.
            foreach (char c in text) sb.Append(c == ' ' ? '\u3000' : ('!' <= c && c <= '~') ? (char)(c + 0xFEE0) : c);
            return sb.ToString();
        }

        /// <summary>
        /// 数値を書式formatで幅widthに右詰めし、後ろにspace文字の空白を付ける
        /// </summary>
        public static string ToFormatString(float value, string format, int width, int space)
        {
            // PadLeft only pads, so a value longer than width is kept whole. For example, 3.5 with
            // format 0.00, width 6 and space 2 gives two spaces, then 3.50, then two more spaces.
            return value.ToString(format).PadLeft(width) + new string(' ', space);
        }

        /// <summary>
        /// 文字列を最大width文字とし、後ろにspace文字の空白を付ける
        /// </summary>
        public static string ToFormatString(string text, int width, int space)
        {
            // Text longer than width is cut, and a negative space is treated as zero.
            if (text.Length > width) text = text.Substring(0, width);
            return text + new string(' ', Math.Max(space, 0));
        }
        #endregion

        #region 画面
        /// <summary>
        /// レイヤの表示色
        /// </summary>
        public static Color GetLayerColor(LayerEnum layer)
        {
            // Layers without a case here, such as Outline and Location2, draw in black.
            switch (layer)
            {
                case LayerEnum.LineFooting: return ColorLineFooting;
                case LayerEnum.PointFooting: return ColorPointFooting;
                case LayerEnum.SlabArea: return ColorSlabArea;
                case LayerEnum.SlabBlock: return ColorSlabBlock;
                case LayerEnum.VentHole: return ColorVentHole;
                case LayerEnum.AnchorBolt1: return ColorAnchorBolt;
                case LayerEnum.Column: case LayerEnum.Column1: return ColorColumn;
                case LayerEnum.Post: return ColorPost;
                case LayerEnum.Wall: case LayerEnum.Wall1: return ColorWall;
                case LayerEnum.Lintel1: return ColorLintel;
                case LayerEnum.Floor1: return ColorFloor;
                default: return Color.Black;
            }
        }

        /// <summary>
        /// フォーム上の全コントロールのエラーアイコンを消す
        /// </summary>
        public static void ClearErrIcon(ErrorProvider err, Control form)
        {
            // The provider drops all its icons at once: setting an empty text on each control would,
            // under Mono, add an icon window to the form for every control visited, without end.
            err.Clear();
        }

        /// <summary>
        /// テーブルの全行のエラー情報を消す
        /// </summary>
        public static void ClearGridErr(DataTable dt)
        {
            // Clears both the row error and every column error of each row.
            foreach (DataRow dr in dt.Rows) dr.ClearErrors();
        }
        #endregion

        #region 検定（計算書）
        /// <summary>
        /// The leading space makes result lines end in " OK" or " NG"; the brief mode of CheckSlab
        /// filters on exactly those endings.
        /// </summary>
        private static string Judge(bool ok)
        {
            return ok ? " OK" : " NG";
        }

        /// <summary>
        /// 鉄筋の許容引張応力度（D19以上は太径の値）
        /// </summary>
        private static float Ft(string bar, bool isShort)
        {
            // Bars of 19 mm diameter and up use the large-bar allowable stress, and smaller bars
            // use the small-bar value. isShort picks the short-term value over the long-term one.
            bool isLarge = Footing.GetBarDiameter(bar) >= 19;
            if (isShort) return isLarge ? Footing.ftsLarge : Footing.ftsSmall;
            return isLarge ? Footing.ftlLarge : Footing.ftlSmall;
        }

        /// <summary>
        /// 必要ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁ（ｺﾝｸﾘｰﾄだけでせん断力を負担できる場合は最大ﾋﾟｯﾁ）
        /// </summary>
        private static float GetStirrupPitch(Footing f, float q, bool isShort)
        {
            float pitch = Footing.GetStirrupPitch(f, q, f.Alpha, isShort);
            // A pitch of zero or less falls back to Footing.StirrupPitchMax.
            return pitch > 0 ? pitch : Footing.StirrupPitchMax;
        }

        /// <summary>
        /// ｽﾀｰﾗｯﾌﾟ1組の断面積（複筋は2本）
        /// </summary>
        private static float GetStirrupArea(Footing f)
        {
            // The first three characters name the bar, such as D10 from D10@200. A double stirrup
            // doubles the area.
            return Footing.GetBarArea(f.Stirrup.Substring(0, 3)) * (f.IsDouble ? 2 : 1);
        }

        /// <summary>
        /// 配筋量と必要量の比較行（配筋量 ≧ 必要量でOK）
        /// </summary>
        private static string GetAtLine(string title, string bar, float at, float need, string unit)
        {
            // Example: title 上端筋, bar 2-D13, at 253.4 and need 180.2 with unit (mm²) give "  上端筋
            // 2-D13 at = 253.4 ≧ 180.2 (mm²) OK" followed by CR LF.
            bool ok = at >= need;
            return "  " + title + " " + bar + " at = " + at.ToString("0.0") + (ok ? " ≧ " : " < ") + need.ToString("0.0") + " " + unit + Judge(ok) + "\r\n";
        }

        /// <summary>
        /// 基礎梁の設計応力(BeamML上下, QL, MS上下, QS)から、Footingのトレース式で応力中心距離、必要鉄筋量、
        /// 必要ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁを求めて設定し、配筋と比較した行を返す。useMinなら最小鉄筋量(0.4%bd)を下限とする。
        /// </summary>
        private static string CheckBeamSection(Footing f, bool useMin)
        {
            // The lever arm j is 0.875 of the effective depth, which is D minus the cover. The
            // minimum bar area is 0.4% of b times that same depth.
            f.BeamUpperJ = 0.875f * (f.D - f.ct);
            f.BeamLowerJ = 0.875f * (f.D - f.cb);
            f.BeamUpperAtMin = 0.004f * f.b * (f.D - f.ct);
            f.BeamLowerAtMin = 0.004f * f.b * (f.D - f.cb);
            // The factor 1,000,000 turns kN･m into N･mm so that the area comes out in mm².
            // Example: |M| = 10, ft = 200 and j = 350 give 10,000,000 / 70,000 = 142.9.
            f.BeamUpperAtlOrigin = 1000000f * Math.Abs(f.BeamMLupper) / (Ft(f.UpperMainBar, false) * f.BeamUpperJ);
            f.BeamLowerAtlOrigin = 1000000f * Math.Abs(f.BeamMLlower) / (Ft(f.LowerMainBar, false) * f.BeamLowerJ);
            // Only the long-term need is raised to the minimum when useMin is set; the short-term
            // need is left as computed.
            f.BeamUpperAtl = useMin ? Math.Max(f.BeamUpperAtlOrigin, f.BeamUpperAtMin) : f.BeamUpperAtlOrigin;
            f.BeamLowerAtl = useMin ? Math.Max(f.BeamLowerAtlOrigin, f.BeamLowerAtMin) : f.BeamLowerAtlOrigin;
            f.BeamUpperAts = 1000000f * Math.Abs(f.BeamMSupper) / (Ft(f.UpperMainBar, true) * f.BeamUpperJ);
            f.BeamLowerAts = 1000000f * Math.Abs(f.BeamMSlower) / (Ft(f.LowerMainBar, true) * f.BeamLowerJ);
            // The governing need is the larger of the long-term and short-term values. AddBeamRow
            // later reads the separate long and short values set here, so this method has to run
            // before it.
            f.BeamUpperAt = Math.Max(f.BeamUpperAtl, f.BeamUpperAts);
            f.BeamLowerAt = Math.Max(f.BeamLowerAtl, f.BeamLowerAts);
            float ag = GetStirrupArea(f);
            float pitchL = GetStirrupPitch(f, f.BeamQL, false);
            float pitchS = GetStirrupPitch(f, f.BeamQS, true);
            // pw is the stirrup ratio ag / (b x pitch), and the area per metre is 1000 x ag /
            // pitch. For example, ag = 71.3 and a pitch of 200 give 356.5 mm²/m.
            f.pwL = ag / (f.b * pitchL);
            f.pwS = ag / (f.b * pitchS);
            f.BeamStirrupAtl = 1000f * ag / pitchL;
            f.BeamStirrupAts = 1000f * ag / pitchS;
            f.BeamStirrupAt = Math.Max(f.BeamStirrupAtl, f.BeamStirrupAts);

            StringBuilder sb = new StringBuilder();
            sb.Append("  j上 = " + f.TraceUpperJ() + "  j下 = " + f.TraceLowerJ());
            sb.Append("  atL上 = " + f.TraceUpperAtl() + "  atS上 = " + f.TraceUpperAts());
            sb.Append("  atL下 = " + f.TraceLowerAtl() + "  atS下 = " + f.TraceLowerAts());
            sb.Append(GetAtLine("上端筋", f.UpperMainBar, Footing.GetAt(f.UpperMainBar), f.BeamUpperAt, "(mm²)"));
            sb.Append(GetAtLine("下端筋", f.LowerMainBar, Footing.GetAt(f.LowerMainBar), f.BeamLowerAt, "(mm²)"));
            sb.Append("  長期 b x j x α x fs = " + f.TraceBjafsL() + "  短期 b x j x α x fs = " + f.TraceBjafsS());
            sb.Append("  必要ﾋﾟｯﾁ p = 長期 " + pitchL.ToString("0.0") + " / 短期 " + pitchS.ToString("0.0") + " (mm)  pw = 長期 " + f.pwL.ToString("0.0000") + " / 短期 " + f.pwS.ToString("0.0000") + "\r\n");
            // The placed stirrup area per metre uses the actual pitch. A pitch of zero or less
            // counts as no stirrups and compares as 0.
            sb.Append(GetAtLine("ｽﾀｰﾗｯﾌﾟ", f.Stirrup, f.StirrupPitch > 0 ? 1000f * ag / f.StirrupPitch : 0f, f.BeamStirrupAt, "(mm²/m)"));
            return sb.ToString();
        }

        private static string GetBeamTitle(Footing f)
        {
            // The code part is dropped when Code is empty.
            return "■" + f.LocationAndRange + (f.Code != string.Empty ? "  符号 " + f.Code : "") + "  " + Footing.GetShape(f.Type, f.Shape) + "  b = " + f.b + "  D = " + f.D + " (mm)\r\n";
        }

        private static string GetBeamStress(Footing f)
        {
            return "  設計応力 ML上 = " + f.BeamMLupper.ToString("0.000") + "  ML下 = " + f.BeamMLlower.ToString("0.000") + "  QL = " + f.BeamQL.ToString("0.000")
                + "  MS上 = " + f.BeamMSupper.ToString("0.000") + "  MS下 = " + f.BeamMSlower.ToString("0.000") + "  QS = " + f.BeamQS.ToString("0.000") + " (kN･m, kN)\r\n";
        }

        /// <summary>
        /// 基礎梁の詳細検定（壁構造）
        /// </summary>
        public string CheckFooting(Footing footing)
        {
            // This is the same check as CheckFootingJiku, except that each opening also lists its
            // MF moments.
            return CheckBeam(footing, true);
        }

        /// <summary>
        /// 基礎梁の詳細検定（軸組構造：MFなし）
        /// </summary>
        public string CheckFootingJiku(Footing footing)
        {
            return CheckBeam(footing, false);
        }

        /// <summary>
        /// Writes the design load, then for each opening its length in m, its load and its traced
        /// moments and shears. It then writes the beam's design stresses and the results of
        /// CheckBeamSection. Errors from both public callers are reported under the CheckFooting
        /// name.
        /// </summary>
        private string CheckBeam(Footing f, bool isWall)
        {
            try
            {
                StringBuilder sb = new StringBuilder(GetBeamTitle(f));
                sb.Append("  設計荷重 w = " + f.TraceW() + "\r\n");
                for (int i = 0; i < f.Openings.Count; i++)
                {
                    Opening op = f.Openings[i];
                    sb.Append("  [" + (i + 1) + "] l = " + (op.Length / 1000f).ToString("0.000") + " (m)  " + op.EndString + "\r\n");
                    sb.Append("    w = " + op.TraceW + op.w.ToString("0.000") + " (kN/m)\r\n");
                    sb.Append("    ML中 = " + op.TraceMLmid + "    ML左 = " + op.TraceMLleft + "    ML右 = " + op.TraceMLright + "    QL = " + op.TraceQL);
                    sb.Append("    MH左 = " + op.TraceMHleft + "    MH右 = " + op.TraceMHright + "    QH = " + op.TraceQH);
                    if (isWall) sb.Append("    MF左 = " + op.TraceMFleft + "    MF右 = " + op.TraceMFright);
                    sb.Append("    MS左 = " + op.TraceMSleft + "    MS右 = " + op.TraceMSright + "    QS = " + op.TraceQS);
                }
                sb.Append(GetBeamStress(f));
                sb.Append(CheckBeamSection(f, Footing.UseBeamAtMin));
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".CheckFooting)");
            }
        }

        /// <summary>
        /// 布基礎ﾍﾞｰｽの応力と必要量をFootingのトレース式で求めて設定する
        /// </summary>
        private static void SetBase(Footing f)
        {
            // The projecting length is given in mm and used in m.
            float l = f.BaseExtLength / 1000f;
            // Net upward pressure is the ground pressure minus the footing and soil weight spread
            // over the base area, for long and short term alike.
            f.BaseSigmaL = f.GpLong - (f.Wfu + f.Wd) / f.Af;
            f.BaseSigmaS = f.GpShort - (f.Wfu + f.Wd) / f.Af;
            // The projection acts as a cantilever, with M = σ l² / 2 and Q = σ l. For example, σ =
            // 50 and l = 0.4 give M = 4.0 and Q = 20.0.
            f.BaseML = f.BaseSigmaL * l * l / 2f;
            f.BaseMS = f.BaseSigmaS * l * l / 2f;
            f.BaseQL = f.BaseSigmaL * l;
            f.BaseQS = f.BaseSigmaS * l;
            // j is 0.875 of the base thickness t minus the bottom cover cl. Bar area and bond
            // perimeter per metre follow from M and Q, using the long-term or short-term allowable
            // stress.
            f.BaseJ = 0.875f * (f.t - f.cl);
            f.BaseAtl = 1000000f * Math.Abs(f.BaseML) / (Ft(f.BaseBar, false) * f.BaseJ);
            f.BaseAts = 1000000f * Math.Abs(f.BaseMS) / (Ft(f.BaseBar, true) * f.BaseJ);
            f.BaseCll = 1000f * Math.Abs(f.BaseQL) / (Footing.falU * f.BaseJ);
            f.BaseCls = 1000f * Math.Abs(f.BaseQS) / (Footing.fasU * f.BaseJ);
            f.BaseAt = Math.Max(f.BaseAtl, f.BaseAts);
            f.BaseCl = Math.Max(f.BaseCll, f.BaseCls);
            // The governing area and perimeter are turned into the pitches the same base bar would
            // need to supply them.
            f.BasePitchByAt = Footing.GetBaseBarPitchByAt(f.BaseBar, f.BaseAt);
            f.BasePitchByCl = Footing.GetBaseBarPitchByCl(f.BaseBar, f.BaseCl);
        }

        /// <summary>
        /// ﾍﾞｰｽ筋の周長(mm/m)
        /// </summary>
        private static float GetBaseCl(Footing f)
        {
            // Only the part before '@' names the bar. For example, a bar of 30 mm perimeter at a
            // 200 mm pitch gives 150 mm/m, and a pitch of zero or less gives 0.
            return f.BaseBarPitch > 0 ? 1000f * Footing.GetBarCircLength(f.BaseBar.Split('@')[0]) / f.BaseBarPitch : 0f;
        }

        /// <summary>
        /// 布基礎ﾍﾞｰｽの検討：接地圧（長期 ≦ fe、短期 ≦ 2fe）とﾍﾞｰｽ筋
        /// </summary>
        public string CheckBase(List<Footing> footings)
        {
            try
            {
                float fe = Footing.SoilCapacity;
                // Only footings that are not IsBeta have a base to check.
                List<Footing> list = footings.FindAll(f => !f.IsBeta);
                StringBuilder sb = new StringBuilder("<<接地圧の検討>>  長期許容地耐力 fe = " + fe + " (kN/m²)\r\n");
                foreach (Footing f in list)
                {
                    // SetBase runs in this first loop, before the base-bar section below reads the
                    // traced values it sets.
                    SetBase(f);
                    sb.Append("■" + f.LocationAndRange + "  B = " + f.B + " (mm)  Gp = " + f.GpLong.ToString("0.0") + (f.GpLong <= fe ? " ≦ " : " > ") + fe + " (kN/m²)" + Judge(f.GpLong <= fe) + "\r\n");
                }
                sb.Append("<<転倒及び短期の検討>>  短期許容地耐力 2 x fe = " + (2f * fe) + " (kN/m²)\r\n");
                if (Footing.Ixy != null) sb.Append("  ΣI = " + Footing.TraceIxy(list));
                sb.Append("  Mt = " + Footing.Mt.ToString("0.0") + " (kN･m)\r\n");
                foreach (Footing f in list)
                {
                    // Short-term pressure passes up to twice fe.
                    sb.Append("■" + f.LocationAndRange + "  Gp = " + f.GpShort.ToString("0.0") + (f.GpShort <= 2f * fe ? " ≦ " : " > ") + (2f * fe) + " (kN/m²)" + Judge(f.GpShort <= 2f * fe) + "\r\n");
                }
                sb.Append("<<ﾍﾞｰｽ筋の検討>>\r\n");
                foreach (Footing f in list)
                {
                    sb.Append("■" + f.LocationAndRange + "  ﾍﾞｰｽ筋 " + f.BaseBar + "  l = " + f.BaseExtLength + " (mm)\r\n");
                    sb.Append("  σL = " + f.TraceBaseSigmaL() + "  σS = " + f.TraceBaseSigmaS() + "  ML = " + f.TraceBaseML() + "  MS = " + f.TraceBaseMS());
                    sb.Append("  QL = " + f.TraceBaseQL() + "  QS = " + f.TraceBaseQS() + "  j = " + f.TraceBaseJ() + "  atl = " + f.TraceBaseAtl() + "  ats = " + f.TraceBaseAts());
                    sb.Append("  cll = " + f.TraceBaseCll() + "  cls = " + f.TraceBaseCls() + "  ﾋﾟｯﾁ(at) = " + f.TraceBaseBarPitchByAt() + "  ﾋﾟｯﾁ(cl) = " + f.TraceBaseBarPitchByCl());
                    // The base passes only when both the bar area and the bar perimeter per metre
                    // meet their needs.
                    sb.Append(GetAtLine("ﾍﾞｰｽ筋", f.BaseBar, Footing.GetSlabAt(f.BaseBar), f.BaseAt, "(mm²/m)"));
                    sb.Append(GetAtLine("ﾍﾞｰｽ筋周長", f.BaseBar, GetBaseCl(f), f.BaseCl, "(mm/m)"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".CheckBase)");
            }
        }

        /// <summary>
        /// 人通口の断面(LineFooting)に基礎梁の最大応力を設定して検定する。壁下の人通口(IgnoreUnderWall)は最小鉄筋量とする。
        /// </summary>
        private static string SetVentHole(VentHole vh)
        {
            Footing lf = vh.LineFooting;
            Footing fg = vh.Footing;
            // Stresses are zeroed only when the hole lies under a wall and
            // VentHole.IgnoreUnderWall is on.
            bool isMin = vh.IsUnderWall && VentHole.IgnoreUnderWall;
            // Otherwise, the section at the hole takes the full stresses of the beam it belongs
            // to.
            lf.BeamMLupper = isMin ? 0f : fg.BeamMLupper;
            lf.BeamMLlower = isMin ? 0f : fg.BeamMLlower;
            lf.BeamQL = isMin ? 0f : fg.BeamQL;
            lf.BeamMSupper = isMin ? 0f : fg.BeamMSupper;
            lf.BeamMSlower = isMin ? 0f : fg.BeamMSlower;
            lf.BeamQS = isMin ? 0f : fg.BeamQS;
            string text = isMin ? "  壁下の人通口のため、最小鉄筋量を適用する。\r\n" : GetBeamStress(lf);
            // With zero stresses and useMin forced on, the long-term need becomes the 0.4% bd
            // minimum of the hole's section. CheckBeamSection writes its results into
            // vh.LineFooting.
            return text + CheckBeamSection(lf, isMin || Footing.UseBeamAtMin);
        }

        /// <summary>
        /// 人通口の詳細検定
        /// </summary>
        public string CheckVentHole(VentHole vh)
        {
            try
            {
                // The header gives the code, location and size, adds 壁下 when the hole is under a
                // wall, then names the owning beam and the section's b and D.
                return "■人通口 " + vh.Code + "  " + vh.Location + "  " + vh.Width + " x " + vh.Height + " (mm)" + (vh.IsUnderWall ? "  壁下" : "") + "\r\n"
                    + "  基礎梁 " + vh.Footing.LocationAndRange + "  断面 b = " + vh.b + "  D = " + vh.D + " (mm)\r\n" + SetVentHole(vh);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".CheckVentHole)");
            }
        }

        private static void SetCheck(DataRow dr, string column, string judge, float at, float atl, float ats)
        {
            // Writes the placed value and its long-term and short-term needs into column,
            // column+"l" and column+"s", such as F_UpperAt, F_UpperAtl and F_UpperAts. The judge
            // column reads OK when the placed value reaches the larger need.
            dr[column] = at;
            dr[column + "l"] = atl;
            dr[column + "s"] = ats;
            dr[judge] = at >= Math.Max(atl, ats) ? "OK" : "NG";
        }

        private static DataRow AddBeamRow(DataTable dt, string type, string order, string location, string code, Footing f)
        {
            DataRow dr = dt.NewRow();
            dr["F_Type"] = type;
            dr["F_Order"] = order;
            dr["F_Location"] = location;
            dr["F_Code"] = code;
            dr["F_Spec"] = Footing.GetShape(f.Type, f.Shape) + ",b=" + f.b + ",D=" + f.D;
            dr["F_UpperMainBar"] = f.UpperMainBar;
            dr["F_LowerMainBar"] = f.LowerMainBar;
            dr["F_Stirrup"] = f.Stirrup;
            SetCheck(dr, "F_UpperAt", "F_UpperJudge", Footing.GetAt(f.UpperMainBar), f.BeamUpperAtl, f.BeamUpperAts);
            SetCheck(dr, "F_LowerAt", "F_LowerJudge", Footing.GetAt(f.LowerMainBar), f.BeamLowerAtl, f.BeamLowerAts);
            SetCheck(dr, "F_StirrupAt", "F_StirrupJudge", f.StirrupPitch > 0 ? 1000f * GetStirrupArea(f) / f.StirrupPitch : 0f, f.BeamStirrupAtl, f.BeamStirrupAts);
            dt.Rows.Add(dr);
            return dr;
        }

        /// <summary>
        /// 基礎梁と人通口の検定結果一覧
        /// </summary>
        public DataTable GetCheckFootingTable(List<Footing> footings)
        {
            try
            {
                DataTable dt = new DataTable("CheckFooting");
                // Text columns hold names and judgements, while float columns hold the placed and
                // needed amounts that SetCheck writes.
                foreach (string c in "F_Type,F_Order,F_Location,F_Code,F_Spec,F_UpperMainBar,F_UpperJudge,F_LowerMainBar,F_LowerJudge,F_Stirrup,F_StirrupJudge,F_BaseBar,F_BaseAtJudge,F_BaseClJudge".Split(','))
                    dt.Columns.Add(c, typeof(string));
                foreach (string c in "F_UpperAt,F_UpperAtl,F_UpperAts,F_LowerAt,F_LowerAtl,F_LowerAts,F_StirrupAt,F_StirrupAtl,F_StirrupAts,F_BaseAt,F_BaseAtl,F_BaseAts,F_BaseCl,F_BaseCll,F_BaseCls".Split(','))
                    dt.Columns.Add(c, typeof(float));
                for (int i = 0; i < footings.Count; i++)
                {
                    Footing f = footings[i];
                    // CheckBeamSection is run here only for the values it sets on f; its text is
                    // discarded.
                    CheckBeamSection(f, Footing.UseBeamAtMin);
                    // Beam rows get an order of 1 plus a three-digit index, and vent-hole rows 2
                    // plus the beam index and a two-digit hole index. For the fourth beam and its
                    // first hole this gives 1003 and 200300, so sorting as text puts every beam
                    // first.
                    DataRow dr = AddBeamRow(dt, "基礎梁", "1" + i.ToString("000"), f.LocationAndRange, f.Code, f);
                    // The base columns stay empty for footings marked IsBeta.
                    if (!f.IsBeta)
                    {
                        SetBase(f);
                        dr["F_BaseBar"] = f.BaseBar;
                        SetCheck(dr, "F_BaseAt", "F_BaseAtJudge", Footing.GetSlabAt(f.BaseBar), f.BaseAtl, f.BaseAts);
                        SetCheck(dr, "F_BaseCl", "F_BaseClJudge", GetBaseCl(f), f.BaseCll, f.BaseCls);
                    }
                    for (int j = 0; j < f.VentHoles.Count; j++)
                    {
                        VentHole vh = f.VentHoles[j];
                        // The text from SetVentHole is discarded; only its results in
                        // vh.LineFooting are used.
                        SetVentHole(vh);
                        AddBeamRow(dt, "人通口", "2" + i.ToString("000") + j.ToString("00"), vh.Location, vh.Code, vh.LineFooting);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetCheckFootingTable)");
            }
        }

        /// <summary>
        /// スラブの詳細検定：接地圧（長期 ≦ fe）、転倒を含む短期接地圧（≦ 2fe）、配筋。isBriefなら判定行だけを返す。
        /// </summary>
        public string CheckSlab(List<Slab> slabs, Slab all, bool isBrief)
        {
            try
            {
                float fe = Footing.SoilCapacity;
                StringBuilder sb = new StringBuilder("<<接地圧の検討>>  長期許容地耐力 fe = " + fe + " (kN/m²)\r\n");
                // Without an overall slab, the whole-building lines are skipped.
                if (all != null)
                {
                    sb.Append("■全体  Ws = " + all.TraceWs + "\r\n  ΣWy = " + all.TraceWy + "\r\n");
                    sb.Append("  σ = " + all.TraceWl + (all.wl <= fe ? " ≦ " : " > ") + fe + Judge(all.wl <= fe) + "\r\n");
                }
                foreach (Slab s in slabs)
                {
                    sb.Append("■" + s.Name + " " + s.Location + "  σ = " + s.TraceWl + (s.wl <= fe ? " ≦ " : " > ") + fe + Judge(s.wl <= fe) + "\r\n");
                }
                sb.Append("<<転倒及び短期の検討>>  短期許容地耐力 2 x fe = " + (2f * fe) + " (kN/m²)\r\n");
                if (all != null)
                {
                    // The outline size is turned from mm into m. Z = w x h x min(w, h) / 6; for
                    // example, w = 10 and h = 8 give 10 x 8 x 8 / 6 = 106.667.
                    float w = (all.Object.Xmax - all.Object.Xmin) / 1000f;
                    float h = (all.Object.Ymax - all.Object.Ymin) / 1000f;
                    float z = w * h * Math.Min(w, h) / 6f;
                    // Short-term pressure adds the overturning moment over Z to the long-term
                    // pressure, and passes up to twice fe.
                    float ss = all.wl + all.Mt / z;
                    sb.Append("  Mt = " + all.Mt.ToString("0.0") + " (kN･m)  地震時 " + all.MtQuake.ToString("0.0") + "  風時 " + all.MtWind.ToString("0.0") + "\r\n");
                    sb.Append("  Z = " + w.ToString("0.000") + " x " + h.ToString("0.000") + " x " + Math.Min(w, h).ToString("0.000") + " / 6 = " + z.ToString("0.000") + " (m³)\r\n");
                    sb.Append("  σs = wl + Mt / Z = " + all.wl.ToString("0.0") + " + " + all.Mt.ToString("0.0") + " / " + z.ToString("0.000") + " = " + ss.ToString("0.0")
                        + (ss <= 2f * fe ? " ≦ " : " > ") + (2f * fe) + Judge(ss <= 2f * fe) + "\r\n");
                }
                sb.Append("<<配筋>>\r\n");
                foreach (Slab s in slabs)
                {
                    sb.Append("■" + s.Name + " " + s.Location + "  t = " + s.Thickness + " (mm)\r\n");
                    sb.Append(GetAtLine("横筋", s.HBar, Footing.GetSlabAt(s.HBar), s.atH, "(mm²/m)"));
                    sb.Append(GetAtLine("縦筋", s.VBar, Footing.GetSlabAt(s.VBar), s.atV, "(mm²/m)"));
                }
                if (!isBrief) return sb.ToString();
                // Brief mode splits the text at carriage returns and drops the line feeds. It
                // keeps only the lines ending in " OK" or " NG" and rejoins them with CR LF.
                return string.Join("\r\n", sb.ToString().Split('\r').Select(l => l.Trim('\n')).Where(l => l.EndsWith(" OK") || l.EndsWith(" NG")).ToArray());
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".CheckSlab)");
            }
        }

        /// <summary>
        /// スラブの検定結果一覧：スラブごとの接地圧の行（F_Blockが空）と、ブロックごとの配筋の行
        /// </summary>
        public DataTable GetCheckSlabTable(List<Slab> slabs)
        {
            try
            {
                float fe = Footing.SoilCapacity;
                DataTable dt = new DataTable("CheckSlab");
                foreach (string c in "F_Order,F_Area,F_Block,F_Location,F_GroundPressure,F_JudgeGroundPressure,F_HBar,F_AtH,F_JudgeH,F_VBar,F_AtV,F_JudgeV".Split(','))
                    dt.Columns.Add(c, typeof(string));
                for (int i = 0; i < slabs.Count; i++)
                {
                    Slab s = slabs[i];
                    float atH = Footing.GetSlabAt(s.HBar);
                    float atV = Footing.GetSlabAt(s.VBar);
                    // Each slab gets one pressure row, with an order of i followed by 00 and an
                    // empty F_Block. All numbers are stored as text.
                    dt.Rows.Add(i.ToString("000") + "00", s.Name, "", s.Location, s.wl.ToString(), s.wl <= fe ? "OK" : "NG", s.HBar, "", "", s.VBar, "", "");
                    // A slab without blocks still gets one bar row, using the slab's own size. For
                    // example, slab 2 with three blocks yields the orders 00200, 00201, 00202 and
                    // 00203.
                    for (int j = 0; j < Math.Max(s.Blocks.Count, 1); j++)
                    {
                        SizeF size = j < s.Blocks.Count ? s.Blocks[j].Object.MaxSize : s.Size;
                        // Every bar row compares the placed area of the slab's bar spec with the
                        // slab-wide needs s.atH and s.atV.
                        dt.Rows.Add(i.ToString("000") + (j + 1).ToString("00"), s.Name, "[" + (j + 1) + "]", size.Width + "x" + size.Height, "", "",
                            atH.ToString(), s.atH.ToString(), atH >= s.atH ? "OK" : "NG", atV.ToString(), s.atV.ToString(), atV >= s.atV ? "OK" : "NG");
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetCheckSlabTable)");
            }
        }
        #endregion

        #region スパン表による検定
        /// <summary>
        /// スパン表の主筋量の記号の配筋（記号が無ければ空）
        /// </summary>
        private static string GetMarkBars(string mark)
        {
            // The empty mark has to be excluded, because every string starts with it. For example,
            // ③ gives 1-D13,1-D16, and an unknown mark gives an empty string.
            string bars = m_MarkBars.FirstOrDefault(m => mark != string.Empty && m.StartsWith(mark));
            return bars == null ? string.Empty : bars.Substring(1);
        }

        /// <summary>
        /// λをスパン表の列(1.0～2.6の0.2刻み)に切り上げる
        /// </summary>
        private static float GetLambdaColumn(float lambda)
        {
            // λ x 5 is rounded to three decimals before the ceiling so that float noise cannot
            // push an exact value up a column. For example, 1.33 x 5 = 6.65 rounds up to 7, giving
            // column 1.4, and anything at or below 1.0 gives 1.0. Values above 2.6 are not capped
            // here; callers treat them as out of range.
            return Math.Max(1f, (float)Math.Ceiling(Math.Round(lambda * 5f, 3)) / 5f);
        }

        private static string GetColumnName(float value)
        {
            // 1.4 gives F_14, and 1.0 gives F_10.
            return "F_" + (value * 10f).ToString("00");
        }

        /// <summary>
        /// スパン表による基礎梁（または人通口）の主筋の検定。長期は梁のｽﾊﾟﾝとλ、短期は梁上の告示耐力壁の接合部(Nc)と壁長さ、
        /// 中間梁ではRgkを乗じる。par:計算書の表の枠位置(0部位,1長期記号,2ｽﾊﾟﾝ,3λ,4N,5Lw,6短期記号,7Rgkｽﾊﾟﾝ,8荷重位置)
        /// </summary>
        private string Check4GoBeam(SpanTable st, Footing fg, float h1, float h2, string upper, string lower, out string[] par, out string longBars, out string shortBars)
        {
            // Nine empty slots are filled as the check proceeds; an early return leaves the later
            // slots empty.
            par = Enumerable.Repeat(string.Empty, 9).ToArray();
            // The module is two grid pitches, and wall lengths and spans are measured in it.
            float module = 2f * m_GridPitch;
            PolygonObject outline = GetOutline(st.Dp);
            // A beam that overlaps the outline is an outer beam, and any other beam is an inner
            // beam; with no outline, every beam is inner. This and SpanL are written onto fg
            // itself.
            fg.BeamType = outline != null && outline.GetDuplicatedLocation(fg.LObject) != PolygonLocationEnum.NoLine ? "外周梁" : "中間梁";
            // The span is the longest opening, or the whole beam length when there are no
            // openings.
            fg.SpanL = fg.Openings.Count > 0 ? fg.Openings.Max(o => o.Length) : fg.Length;
            float lambda = st.GetLambda(fg.LObject);
            float column = GetLambdaColumn(lambda);
            par[0] = fg.SpanTableLocation;
            StringBuilder sb = new StringBuilder("  部位 " + par[0] + "  " + fg.BeamType + "  ｽﾊﾟﾝ Lg = " + fg.SpanL + " (mm)  λ = " + lambda.ToString("0.00") + " (m²/m)  D = " + (h1 + h2) + " (mm)\r\n");
            // Takes the row with the smallest F_Span that is not shorter than the span. The span
            // is formatted with the invariant culture so that the filter parses on any locale.
            DataRow row = st.GetBeamLongTable(h1, h2, par[0], true).Select("F_Span >= " + fg.SpanL.ToString(System.Globalization.CultureInfo.InvariantCulture), "F_Span").FirstOrDefault();
            // No row, or a λ column beyond 2.6, leaves the mark empty; longBars is then empty and
            // the check ends as out of range.
            if (row != null && column <= 2.6f) par[1] = row[GetColumnName(column)].ToString();
            longBars = GetMarkBars(par[1]);
            shortBars = string.Empty;
            if (longBars == string.Empty)
            {
                sb.Append("  長期：ｽﾊﾟﾝ表の適用範囲外です。 NG\r\n");
                return sb.ToString();
            }
            par[2] = row["F_Span"].ToString();
            par[3] = column.ToString("0.0");
            sb.Append("  長期：ｽﾊﾟﾝ表 Lg = " + par[2] + "  λ = " + par[3] + " → " + par[1] + " " + longBars + "\r\n");
            // Top and bottom bars are both checked against the same long-term bar set.
            sb.Append(GetAtLine("上端筋", upper, Footing.GetAt(upper), Footing.GetAt(longBars), "(mm²)"));
            sb.Append(GetAtLine("下端筋", lower, Footing.GetAt(lower), Footing.GetAt(longBars), "(mm²)"));

            Wall wall = null;
            for (int i = 0; i < st.Dp.Lines.Count; i++)
            {
                LineObject l = st.Dp.Lines[i];
                // Only lines on the Wall1 layer that are tagged NativeBearing and overlap the beam
                // are considered. The one with the largest NC is used.
                if (l.Layer != LayerEnum.Wall1.ToString() || l.Tag != WallTypeEnum.NativeBearing.ToString() || !l.IsDuplicate(fg.LObject)) continue;
                Wall w = new Wall(this, st.Dp, l);
                if (wall == null || w.NC > wall.NC) wall = w;
            }
            // With no such wall, or an NC of zero, the short-term part is skipped and shortBars
            // stays empty.
            if (wall == null || wall.NC == 0) return sb.ToString();
            // The wall length rounds up to 1, 1.5 or 2 modules. A longer wall gives 0, which falls
            // outside the table.
            float lw = new float[] { module, 1.5f * module, 2f * module }.FirstOrDefault(v => v >= wall.Length);
            DataRow rowS = st.GetBeamShortTable(h1, h2, true).Select("F_N = " + wall.NC.ToString(System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault();
            // The column index is 2 x lw / module - 2: one module picks F_0910, 1.5 modules F_1365
            // and two modules F_1820.
            if (lw > 0 && rowS != null) par[6] = rowS[new string[] { "F_0910", "F_1365", "F_1820" }[(int)(2f * lw / module) - 2]].ToString();
            shortBars = GetMarkBars(par[6]);
            if (shortBars == string.Empty)
            {
                sb.Append("  短期：ｽﾊﾟﾝ表の適用範囲外です。(Nc = " + wall.NC + " kN  Lw = " + wall.Length + " mm) NG\r\n");
                return sb.ToString();
            }
            par[4] = wall.NC.ToString();
            par[5] = lw.ToString();
            float rgk = 1f;
            string rgkText = string.Empty;
            // The span in modules is rounded up to half a module, with a minimum of 2. Example:
            // module 1820 and span 5000 give 2 x 5000 / 1820 = 5.49, ceiling 6, so a span of 3.0.
            float span = (float)Math.Max(2.0, Math.Ceiling(2f * fg.SpanL / module) / 2f);
            // Rgk applies only to inner beams of at most five modules; otherwise it stays 1.
            if (fg.BeamType == "中間梁" && span <= 5f)
            {
                // The load position is the length beside the wall, measured from the nearer end,
                // rounded up to half a module and kept between 0.5 and 2.5. Example: span 5000,
                // wall 1820 and module 1820 give a = 1.747, min(1.747, 1.253) = 1.253, rounded to
                // 1.5, so par[7] is 3.0P and par[8] is 1.5P.
                float a = (fg.SpanL - wall.Length) / module;
                a = (float)Math.Min(2.5, Math.Max(0.5, Math.Ceiling(2f * Math.Min(a, span - a)) / 2f));
                par[7] = span.ToString("0.0") + "P";
                par[8] = a.ToString("0.0") + "P";
                DataRow rowR = st.GetRgkTable().Select("F_Span = '" + par[7] + "'").FirstOrDefault();
                // When the table has no row for the span, rgk stays 1 but is still reported in the
                // text.
                if (rowR != null) rgk = Convert.ToSingle(rowR[GetColumnName(a)], System.Globalization.CultureInfo.InvariantCulture);
                rgkText = "  Rgk(" + par[7] + ", " + par[8] + ") = " + rgk.ToString("0.00");
            }
            sb.Append("  短期：" + rowS["F_Kokuji"] + " Nc = " + par[4] + " (kN)  Lw = " + wall.Length + " → " + par[5] + " (mm) → " + par[6] + " " + shortBars + rgkText + "\r\n");
            // The short-term need is the table's bar area scaled by Rgk.
            sb.Append(GetAtLine("上端筋", upper, Footing.GetAt(upper), rgk * Footing.GetAt(shortBars), "(mm²)"));
            sb.Append(GetAtLine("下端筋", lower, Footing.GetAt(lower), rgk * Footing.GetAt(shortBars), "(mm²)"));
            return sb.ToString();
        }

        /// <summary>
        /// スパン表による基礎梁の検定
        /// </summary>
        public string Check4GoFooting(SpanTable st, Footing footing)
        {
            try
            {
                string[] par;
                string longBars, shortBars;
                string text = GetBeamTitle(footing) + Check4GoBeam(st, footing, footing.h1, footing.h2, footing.UpperMainBar, footing.LowerMainBar, out par, out longBars, out shortBars);
                // The table positions and both bar sets are stored on the beam even after an early
                // out-of-range return, with the unfilled parts left empty.
                footing.BeamParameter = par;
                footing.MainBarLong = longBars;
                footing.MainBarShort = shortBars;
                return text;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".Check4GoFooting)");
            }
        }

        /// <summary>
        /// スパン表による人通口の検定（人通口の断面と補強筋、所属する基礎梁のｽﾊﾟﾝとλ）
        /// </summary>
        public string Check4GoVentHole(SpanTable st, VentHole vh)
        {
            try
            {
                string[] par;
                string longBars, shortBars;
                // Span and λ come from the owning beam, but the heights and bars are the vent
                // hole's own. Check4GoBeam also overwrites the owning beam's BeamType and SpanL.
                string text = "■人通口 " + vh.Code + "  " + vh.Location + "  " + vh.Width + " x " + vh.Height + " (mm)  " + vh.UpperMainBar + " / " + vh.LowerMainBar + "\r\n"
                    + Check4GoBeam(st, vh.Footing, vh.h1, vh.h2, vh.UpperMainBar, vh.LowerMainBar, out par, out longBars, out shortBars);
                vh.Parameter = par;
                vh.MainBarLong = longBars;
                vh.MainBarShort = shortBars;
                return text;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".Check4GoVentHole)");
            }
        }

        /// <summary>
        /// スパン表による布基礎底盤の検定（底盤幅とﾍﾞｰｽ筋）。基礎梁の下げ深さ(h2 - 標準根入れ深さ)があれば見かけの地耐力の底盤幅とする。
        /// par:計算書の表の枠位置(0部位,2必要底盤幅,3ﾋﾟｯﾁ,4地耐力,5λ,7下げ深さ,8元の底盤幅)
        /// </summary>
        public string Check4GoBase(SpanTable st, Footing footing)
        {
            try
            {
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
                string[] par = Enumerable.Repeat(string.Empty, 9).ToArray();
                float fe = Footing.SoilCapacity;
                float lambda = st.GetLambda(footing.LObject);
                float column = GetLambdaColumn(lambda);
                par[0] = footing.SpanTableLocation;
                StringBuilder sb = new StringBuilder("■" + footing.LocationAndRange + "  部位 " + par[0] + "  λ = " + lambda.ToString("0.00") + " (m²/m)  fe = " + fe + " (kN/m²)  B = " + footing.B + " (mm)  ﾍﾞｰｽ筋 " + footing.BaseBar + "\r\n");
                // The rows cover soil capacities not above fe, highest first. Within one capacity
                // the width row sorts before the pitch row, so rows[0] supplies the width and
                // rows[1] the pitch.
                DataRow[] rows = st.GetBaseTable(footing.h1, footing.h2, par[0]).Select("F_SoilCapacity <= " + fe.ToString(ci), "F_SoilCapacity DESC, F_IsWidth DESC");
                // The array is stored before it is filled; since arrays are references, later
                // writes to par still reach the footing.
                footing.BaseParameter = par;
                float width, pitch;
                // Fewer than two rows, a λ column above 2.6 or a cell that is not a number ends
                // the check as out of range.
                if (rows.Length < 2 || column > 2.6f || !float.TryParse(rows[0][GetColumnName(column)].ToString(), System.Globalization.NumberStyles.Float, ci, out width)
                    || !float.TryParse(rows[1][GetColumnName(column)].ToString(), System.Globalization.NumberStyles.Float, ci, out pitch))
                {
                    sb.Append("  ｽﾊﾟﾝ表の適用範囲外です。 NG\r\n");
                    return sb.ToString();
                }
                par[2] = width.ToString();
                par[3] = pitch.ToString();
                par[4] = rows[0]["F_SoilCapacity"].ToString();
                par[5] = column.ToString("0.0");
                sb.Append("  ｽﾊﾟﾝ表 地耐力 " + par[4] + "  λ = " + par[5] + " → 底盤幅 " + par[2] + "  ﾍﾞｰｽ筋 D10@" + par[3] + "\r\n");
                // Only a positive depth below the standard depth switches to the adjusted width.
                float depth = footing.h2 - Footing.StandardDepth;
                if (depth > 0)
                {
                    // The table width is rounded up to a whole 100 mm with a floor of 400, so 450
                    // gives 500 and 320 gives 400. That value keys the adjusted table.
                    float original = (float)Math.Max(400.0, Math.Ceiling(width / 100f) * 100f);
                    DataRow row = st.GetAdjustedBaseTable(depth, fe).Select("F_OriginalBaseWidth = " + original.ToString(ci)).FirstOrDefault();
                    if (row == null)
                    {
                        sb.Append("  下げ深さ " + depth + " (mm)：底盤幅の表の適用範囲外です。 NG\r\n");
                        return sb.ToString();
                    }
                    par[7] = depth.ToString();
                    par[8] = original.ToString();
                    // The adjusted width replaces the table width in the B check below.
                    width = Convert.ToSingle(row["F_BaseWidth"]);
                    sb.Append("  下げ深さ " + depth + " (mm)  見かけの地耐力 " + Convert.ToSingle(row["F_ApparentSoilCapacity"]).ToString("0.0") + " (kN/m²) → 底盤幅 " + width + "\r\n");
                }
                sb.Append("  底盤幅 B = " + footing.B + (footing.B >= width ? " ≧ " : " < ") + width + " (mm)" + Judge(footing.B >= width) + "\r\n");
                // The required base bar is D10 at the table pitch, compared as area per metre.
                sb.Append(GetAtLine("ﾍﾞｰｽ筋", footing.BaseBar, Footing.GetSlabAt(footing.BaseBar), Footing.GetSlabAt("D10@" + par[3]), "(mm²/m)"));
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".Check4GoBase)");
            }
        }

        /// <summary>
        /// スパン表によるスラブ（べた基礎底盤）の配筋の検定。短辺方向の筋は、横長のスラブなら縦筋、縦長なら横筋。
        /// </summary>
        public string Check4GoSlab(SpanTable st, Slab slab)
        {
            try
            {
                // val[0] is the adjusted short side that keys the table, and val[1] the adjusted
                // thickness that picks the thick or thin column.
                float[] val = st.GetAdjustedValue(slab.Object.ShortLength, slab.Thickness);
                DataRow row = st.GetSlabTable().Select("F_Location = '" + slab.SpanTableLocation + "' AND F_SLength = " + val[0].ToString(System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault();
                StringBuilder sb = new StringBuilder("■" + slab.Name + "  部位 " + slab.SpanTableLocation + "  短辺 " + slab.Object.ShortLength + " → " + val[0] + " (mm)  t = " + slab.Thickness + " → " + val[1] + " (mm)\r\n");
                // A slab thinner than ThinThickness, or one without a table row, is out of range.
                if (row == null || slab.Thickness < st.ThinThickness)
                {
                    sb.Append("  ｽﾊﾟﾝ表の適用範囲外です。 NG\r\n");
                    return sb.ToString();
                }
                // The column names are this prefix plus S for the short side or L for the long
                // side.
                string column = val[1] > st.ThinThickness ? "F_Thick" : "F_Thin";
                string shortBar = slab.IsLandscape ? slab.VBar : slab.HBar;
                string longBar = slab.IsLandscape ? slab.HBar : slab.VBar;
                sb.Append(GetAtLine("短辺方向", shortBar, Footing.GetSlabAt(shortBar), Footing.GetSlabAt(row[column + "S"].ToString()), "(mm²/m) ｽﾊﾟﾝ表 " + row[column + "S"]));
                sb.Append(GetAtLine("長辺方向", longBar, Footing.GetSlabAt(longBar), Footing.GetSlabAt(row[column + "L"].ToString()), "(mm²/m) ｽﾊﾟﾝ表 " + row[column + "L"]));
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".Check4GoSlab)");
            }
        }
        #endregion

        #region 図形
        /// <summary>
        /// 建物の外形線。無ければ基礎線を囲む矩形、基礎線も無ければnull。
        /// </summary>
        public PolygonObject GetOutline(DrawingPanel dp)
        {
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < dp.Polygons.Count; i++)
            {
                // The first polygon on the Outline layer wins and is returned as it is.
                if (dp.Polygons[i].Layer == LayerEnum.Outline.ToString()) return dp.Polygons[i];
            }
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                if (dp.Lines[i].Layer == LayerEnum.LineFooting.ToString()) points.AddRange(new PointF[] { dp.Lines[i].Start, dp.Lines[i].End });
            }
            if (points.Count == 0) return null;
            // The fallback is the bounding rectangle of all LineFooting end points, with corners
            // running from (min X, min Y) round to (min X, max Y). It is a new polygon set to the
            // Outline layer.
            float x0 = points.Min(p => p.X), x1 = points.Max(p => p.X), y0 = points.Min(p => p.Y), y1 = points.Max(p => p.Y);
            PolygonObject outline = new PolygonObject(new PointF[] { new PointF(x0, y0), new PointF(x1, y0), new PointF(x1, y1), new PointF(x0, y1) });
            outline.Layer = LayerEnum.Outline.ToString();
            return outline;
        }

        /// <summary>
        /// スパン表の部位：２階部を示す多角形(Location2)の中なら"２階部"、それ以外は"平屋部"
        /// </summary>
        public string GetSlabLocation(DrawingPanel dp, PolygonObject slab)
        {
            Polygons polygons = dp.Polygons.SearchByLayer(LayerEnum.Location2.ToString());
            for (int i = 0; i < polygons.Count; i++)
            {
                // Unlike GetFootingLocation, this tests the whole slab polygon against each
                // Location2 polygon, not a single point.
                if (polygons[i].IsInsideOrOnline(slab)) return "２階部";
            }
            return "平屋部";
        }

        /// <summary>
        /// スパン表の部位：基礎梁の中点が２階部を示す多角形(Location2)の中か線上なら"２階部"、それ以外は"平屋部"
        /// </summary>
        public string GetFootingLocation(DrawingPanel dp, LineObject footing)
        {
            Polygons polygons = dp.Polygons.SearchByLayer(LayerEnum.Location2.ToString());
            for (int i = 0; i < polygons.Count; i++)
            {
                if (polygons[i].GetLocation(footing.MidPoint) != PolygonLocationEnum.Outside) return "２階部";
            }
            return "平屋部";
        }

        /// <summary>
        /// lineの端点以外で、layersの線が交わる（または接する）点
        /// </summary>
        public List<PointF> GetCrossingPoint(DrawingPanel dp, string[] layers, LineObject line)
        {
            List<PointF> ret = new List<PointF>();
            // Intersections are solved in parametric form: a point on line is its start + t x (dx,
            // dy), and a point on other is its start + u x (ox, oy).
            float dx = line.Ex - line.Sx, dy = line.Ey - line.Sy;
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                LineObject other = dp.Lines[i];
                if (other == line || Array.IndexOf(layers, other.Layer) == -1) continue;
                float ox = other.Ex - other.Sx, oy = other.Ey - other.Sy;
                float den = dx * oy - dy * ox;
                // Parallel or collinear lines, where the cross product is zero, give no point.
                if (den == 0) continue;
                float t = ((other.Sx - line.Sx) * oy - (other.Sy - line.Sy) * ox) / den;
                float u = ((other.Sx - line.Sx) * dy - (other.Sy - line.Sy) * dx) / den;
                // Requiring t strictly between 0 and 1 excludes line's own end points, while u may
                // be 0 or 1, so another line ending on this one still counts. Example: line
                // (0,0)-(10,0) and other (5,-5)-(5,5) give den = 100, t = 0.5, u = 0.5 and the
                // point (5, 0).
                if (t <= 0 || t >= 1 || u < 0 || u > 1) continue;
                // Coordinates are rounded to three decimals so that the same crossing found
                // through two lines is stored only once.
                PointF p = new PointF((float)Math.Round(line.Sx + t * dx, 3), (float)Math.Round(line.Sy + t * dy, 3));
                if (!ret.Contains(p)) ret.Add(p);
            }
            return ret;
        }
        #endregion
    }
}
