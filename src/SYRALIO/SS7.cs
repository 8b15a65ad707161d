/*
 * Reads a comma-separated structural calculation export into an SS7 object and exposes the
 * building data it holds: grid lines, floor heights and areas, seismic and wind loads per floor,
 * columns, vertical braces and support reactions. Read walks the file once, gathers the lines of
 * each "name=" section and hands them to a private reader chosen by the section name; each reader
 * skips to the "<data>" line and parses the rows after it by column position. The readers fill
 * shared fields and lists, and later sections depend on earlier ones: force rows attach to
 * FloorInfo objects made from the floor section, and columns and braces are placed on grid lines
 * made from the span section. The public properties and GetSupportReaction derive totals,
 * per-floor arrays and governing reactions from that state, so they return defaults or zeros until
 * Read has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SYRALIO
{
    /// <summary>
    /// 構造ｿﾌﾄVer.7以降のｸﾗｽ
    /// </summary>
    public class SS7
    {
        #region "メンバー変数"
        /// <summary>
        /// Appended in parentheses, with the method name, to the messages that the readers and
        /// GetSupportReaction re-throw, for example "(SS7.ReadSpan)", so a caller can see which
        /// step failed.
        /// </summary>
        private string m_ClassName = "SS7";				///クラス識別名

        /// <summary>
        /// Path given to the constructor. Nothing opens it until Read, which reads it with
        /// Encoding.Default.
        /// </summary>
        private string m_FileName = string.Empty;		///ﾌｧｲﾙ名
        /// <summary>
        /// Read adds one entry per section header: the section name alone, or name_case once a case
        /// is known, such as 地震力_X加力. Read appends to it without clearing it first, so a second
        /// Read adds the entries again.
        /// </summary>
        private List<string> m_SectionList = new List<string>();		///指定ｾｸｼｮﾝ名一覧表
        /// <summary>
        /// Default text. ReadHeader replaces it with the second field of the second header line
        /// when that line splits into exactly two fields.
        /// </summary>
        private string m_Version = "1. 1. 1.15";		///使用しているFd.dllのバージョン
        /// <summary>
        /// Taken from the second field of the third header line. It stays empty when that line does
        /// not split into exactly two fields.
        /// </summary>
        private string m_JobTitle = string.Empty;		///工事名称

        /// <summary>
        /// Only the maximums are moved by ReadSpan. The minimums keep 0 because the first grid
        /// lines are always seeded at coordinate 0.
        /// </summary>
        private float m_Xmin = 0.0f;								///全体の左端位置 = 0
        private float m_Xmax = 0.0f;								///全体の右端位置
        private float m_Ymax = 0.0f;								///全体の上端位置
        private float m_Ymin = 0.0f;								///全体の下端位置 = 0

        /// <summary>
        /// Holds one entry per data row of the 構造階高 section, in file order. The per-floor
        /// properties look entries up by Name and the force readers look them up by ZName, so this
        /// list must be filled before those sections are read.
        /// </summary>
        private List<FloorInfo> m_FloorInfo = new List<FloorInfo>();		///各階情報
        /// <summary>
        /// Built by ReadSpan from points that run 0 to 10000 across the other axis. GetPoint, and
        /// through it the column and brace readers, find member positions by these line names.
        /// </summary>
        private List<LineObject> m_BaseLineX = new List<LineObject>();		///基準通芯位置（X方向）
        private List<LineObject> m_BaseLineY = new List<LineObject>();		///基準通芯位置（Y方向）
        /// <summary>
        /// ReadSpan sets this to 455 or 500, depending on which multiple fits most spans, or to 0
        /// when spans fitting neither are more common. 455 is kept if the file has no span section.
        /// </summary>
        private float m_GridPitch = 455.0f;						///基準通芯ピッチ(455 or 500)
        /// <summary>
        /// With these defaults the building is one storey with no basement or penthouse when the
        /// 建物情報 section is missing or its values are not numeric. FloorHeight, TotalArea and the
        /// force arrays size themselves from stories plus penthouses.
        /// </summary>
        private int m_NofStories = 1;							///地上階数
        private int m_NofBasements = 0;						///地下階数
        private int m_NofPenthouse = 0;						///ペントハウス階数
        private int m_NofSpanX = 0;							///X方向のスパン数
        private int m_NofSpanY = 0;							///Y方向のスパン数
        /// <summary>
        /// Text set from the floor-1 row of the floor section. It stays empty if that row's code is
        /// not S, RC, SRC or CFT.
        /// </summary>
        private string m_Construction = string.Empty;					///構造種別

        private List<Node> m_Nodes = new List<Node>();			///節点座標
        /// <summary>
        /// Filled by ReadColumn. Each column is placed where two grid lines from ReadSpan cross, so
        /// the span section must come earlier in the file than the column section.
        /// </summary>
        private List<PointObject> m_Columns = new List<PointObject>();			///柱位置(構造心)
        /// <summary>
        /// Filled by ReadVBrace, which likewise needs the grid lines to exist before its section is
        /// read.
        /// </summary>
        private List<LineObject> m_VBraces = new List<LineObject>();			///鉛直ブレース位置(構造心)

        /// <summary>
        /// Rows of the 支点反力表 section. GetSupportReaction searches this list by the three line names
        /// and uses the first match.
        /// </summary>
        private List<SupportReaction> m_SupportReactions = new List<SupportReaction>();	///支点反力表

        /// <summary>
        /// Stays 1.0 unless the quake base data has a row labelled 地域係数 Z.
        /// </summary>
        private float m_QuakeZoneCoef = 1.0f;				///地震地域係数

        /// <summary>
        /// Copied as text from the wind base data, with no parsing or check.
        /// </summary>
        private string m_Roughness = string.Empty;			///地表面粗さ区分
        /// <summary>
        /// Stays 0 unless the wind base data has a numeric speed row.
        /// </summary>
        private float m_WindSpeed = 0.0f;						///基準風速

        /// <summary>
        /// Holds the first numeric value found in the concrete material section; later rows do not
        /// change it.
        /// </summary>
        private float m_Fc = 0.0f;							///Fc値
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// Only stores the path. The file is not touched until Read, so a bad path surfaces there
        /// as an ApplicationException.
        /// </summary>
        public SS7(string fileName)
        {
            m_FileName = fileName;
        }
        #endregion

        #region "プロパティ"
        /// <summary>
        /// 構造計算ソフトのバージョン
        /// </summary>		
        public string Version
        {
            get { return m_Version; }
        }

        /// <summary>
        /// 工事名称
        /// </summary>
        public string JobTitle
        {
            get { return m_JobTitle; }
        }

        /// <summary>
        /// 全体の左端位置
        /// </summary>
        public float Xmin
        {
            get { return m_Xmin; }
        }

        /// <summary>
        /// 全体の下端位置
        /// </summary>
        public float Ymin
        {
            get { return m_Ymin; }
        }

        /// <summary>
        /// 全体の右端位置
        /// </summary>
        public float Xmax
        {
            get { return m_Xmax; }
        }

        /// <summary>
        /// 全体の上端位置
        /// </summary>
        public float Ymax
        {
            get { return m_Ymax; }
        }

        /// <summary>
        /// 基準通芯位置（X方向）
        /// </summary>
        public List<LineObject> BaseLineX
        {
            // Returns the live list, not a copy, so changes a caller makes also change what
            // GetPoint and the readers find.
            get { return m_BaseLineX; }
        }

        /// <summary>
        /// 基準通芯位置（Y方向）
        /// </summary>
        public List<LineObject> BaseLineY
        {
            get { return m_BaseLineY; }
        }

        /// <summary>
        /// 基準通芯ピッチ
        /// </summary>
        public float GridPitch
        {
            get { return m_GridPitch; }
        }

        /// <summary>
        /// 建物規模
        /// </summary>
        public string BuildSize
        {
            get
            {
                // With one storey the fixed one-storey text is returned. Otherwise StrConv with
                // VbStrConv.Wide turns the digits full-width, so 3 yields ３階建て and 12 yields
                // １２階建て.
                if (m_NofStories == 1)
                    return "平屋建て";
                else
                    return Microsoft.VisualBasic.Strings.StrConv(m_NofStories.ToString(), VbStrConv.Wide, 0) + "階建て";
            }
        }

        /// <summary>
        /// 地上階数
        /// </summary>
        public int NofStories
        {
            get { return m_NofStories; }
        }

        /// <summary>
        /// 地下階数
        /// </summary>
        public int NofBasements
        {
            get { return m_NofBasements; }
        }

        /// <summary>
        /// ペントハウス階数
        /// </summary>
        public int NofPenthouse
        {
            get { return m_NofPenthouse; }
        }

        /// <summary>
        /// 構造種別
        /// </summary>
        public string Construction
        {
            get { return m_Construction; }
        }

        /// <summary>
        /// 地震地域係数
        /// </summary>
        public float QuakeZoneCoef
        {
            get { return m_QuakeZoneCoef; }
        }

        /// <summary>
        /// 地表面粗さ区分
        /// </summary>
        public string Roughness
        {
            get { return m_Roughness; }
        }

        /// <summary>
        /// 基準風速
        /// </summary>
        public float WindSpeed
        {
            get { return m_WindSpeed; }
        }

        /// <summary>
        /// 各階高さ
        /// </summary>
        public float[] FloorHeight
        {
            get
            {
                // Floors are counted as stories plus penthouses; basements are left out. Slot i is
                // filled from the FloorInfo whose Name is i+1 as text, so with 2 stories and 1
                // penthouse the names 1, 2 and 3 are looked up. A name with no entry leaves 0 in
                // its slot, and when names repeat Find takes the first entry.
                int floorCount = m_NofStories;
                if (m_NofPenthouse > 0)
                    floorCount += m_NofPenthouse;

                float[] ret = new float[floorCount];
                for (int i = 0; i < floorCount; i++)
                {
                    string floor = (i + 1).ToString();
                    FloorInfo info = this.m_FloorInfo.Find((f) => f.Name == floor);
                    if (info != null)
                        ret[i] = info.Height;
                }
                return ret;
            }
        }

        /// <summary>
        /// 軒高さ
        /// </summary>
        public float EaveHeight
        {
            get
            {
                // Adds the fixed 400 base allowance to every FloorHeight slot. For example,
                // heights 3000 and 2800 give 400 + 3000 + 2800 = 6200. Floors missing from the
                // floor list add 0.
                float ret = 0.0f;

                // 基礎天端高さ(400mmと仮定)
                float anchorH = 400.0f;
                float[] hh = FloorHeight;
                ret += anchorH;
                for (int i = 0; i < hh.Length; i++)
                {
                    ret += hh[i];
                }
                return ret;
            }
        }

        /// <summary>
        /// 最高高さ
        /// </summary>
        public float MaxHeight
        {
            get
            {
                // Adds a fixed 1000 to EaveHeight, so the 6200 example gives 7200. The result
                // changes only through the floor heights.
                float ret = EaveHeight;

                // 棟高さ(1000mmと仮定)
                float ridgeHeight = 1000.0f;
                ret += ridgeHeight;
                return ret;
            }
        }

        /// <summary>
        /// 延床面積
        /// </summary>
        public float TotalArea
        {
            get
            {
                // Uses the same floor names 1..n as FloorHeight but sums the areas into one value.
                // Floors with no matching entry, or whose area column was not numeric, add 0.
                int floorCount = m_NofStories;
                if (m_NofPenthouse > 0)
                    floorCount += m_NofPenthouse;

                float ret = 0.0f;
                for (int i = 0; i < floorCount; i++)
                {
                    string floor = (i + 1).ToString();
                    FloorInfo info = this.m_FloorInfo.Find((f) => f.Name == floor);
                    if (info != null)
                        ret += info.Area;
                }
                return ret;
            }
        }

        /// <summary>
        /// 地震力（X方向）
        /// </summary>
        public float[] QuakeX
        {
            get
            {
                // Slots follow the floor names as in FloorHeight. A slot is nonzero only if
                // ReadQuakeForce matched that floor's ZName in an X加力 case; otherwise the
                // FloorInfo default of 0 shows through.
                int floorCount = m_NofStories;
                if (m_NofPenthouse > 0)
                    floorCount += m_NofPenthouse;

                float[] ret = new float[floorCount];
                for (int i = 0; i < floorCount; i++)
                {
                    string floor = (i + 1).ToString();
                    FloorInfo info = this.m_FloorInfo.Find((f) => f.Name == floor);
                    if (info != null)
                        ret[i] = info.QuakeX;
                }
                return ret;
            }
        }

        /// <summary>
        /// 地震力（Y方向）
        /// </summary>
        public float[] QuakeY
        {
            get
            {
                // Filled by every 地震力 section whose case is not X加力, so a section under any other
                // case name lands in these Y values.
                int floorCount = m_NofStories;
                if (m_NofPenthouse > 0)
                    floorCount += m_NofPenthouse;

                float[] ret = new float[floorCount];
                for (int i = 0; i < floorCount; i++)
                {
                    string floor = (i + 1).ToString();
                    FloorInfo info = this.m_FloorInfo.Find((f) => f.Name == floor);
                    if (info != null)
                        ret[i] = info.QuakeY;
                }
                return ret;
            }
        }

        /// <summary>
        /// 風圧力（X方向）
        /// </summary>
        public float[] WindX
        {
            get
            {
                // Only a 各階風圧力 section with case WX+ writes these values. Read skips other wind
                // cases, which leaves these slots at 0.
                int floorCount = m_NofStories;
                if (m_NofPenthouse > 0)
                    floorCount += m_NofPenthouse;

                float[] ret = new float[floorCount];
                for (int i = 0; i < floorCount; i++)
                {
                    string floor = (i + 1).ToString();
                    FloorInfo info = this.m_FloorInfo.Find((f) => f.Name == floor);
                    if (info != null)
                        ret[i] = info.WindX;
                }
                return ret;
            }
        }

        /// <summary>
        /// 風圧力（Y方向）
        /// </summary>
        public float[] WindY
        {
            get
            {
                // Written only by the WY+ case. Like the other per-floor arrays, a new array is
                // built on each get, so callers may change it without affecting the stored floors.
                int floorCount = m_NofStories;
                if (m_NofPenthouse > 0)
                    floorCount += m_NofPenthouse;

                float[] ret = new float[floorCount];
                for (int i = 0; i < floorCount; i++)
                {
                    string floor = (i + 1).ToString();
                    FloorInfo info = this.m_FloorInfo.Find((f) => f.Name == floor);
                    if (info != null)
                        ret[i] = info.WindY;
                }
                return ret;
            }
        }

        /// <summary>
        /// Fc値
        /// </summary>
        public float Fc
        {
            get { return m_Fc; }
        }

        /// <summary>
        /// 柱
        /// </summary>
        public List<PointObject> Columns
        {
            get { return m_Columns; }
        }

        /// <summary>
        /// 鉛直ブレース
        /// </summary>
        public List<LineObject> VBraces
        {
            get { return m_VBraces; }
        }

        /// <summary>
        /// 支点反力表
        /// </summary>
        public List<SupportReaction> SupportReactions
        {
            get { return m_SupportReactions; }
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// 構造計算データ読み込み
        /// </summary>
        /// <returns>読み込んだ行数</returns>
        public int Read()
        {
            // Starts as StreamReader.Null so the finally block can tell whether a real reader was
            // opened. If opening the file throws, nothing is closed.
            StreamReader sr = StreamReader.Null;
            try
            {
                // ファイル読み込み準備
                List<string> lst = new List<string>();
                // Counts every physical line read, blank lines included. The end-of-file pass does
                // not add to the count, and this count is the return value.
                int lineCnt = 0;
                // Lines before the first name= header belong to the HEADER pseudo-section, and
                // ReadHeader parses them.
                string sectionName = "HEADER";
                // Changed only by a header that carries case=. A later header without case= keeps
                // the previous case, and both the section list and the force dispatch then use
                // that kept case.
                string caseName = string.Empty;
                sr = new StreamReader(m_FileName, Encoding.Default);

                // Read() only ever knows a section is complete when the next "name=" line arrives,
                // so the lines gathered in lst are dispatched to the reader for the previous
                // section name. A section that is still open at end of file is dispatched by one
                // last pass that treats end of file as a "name=" line.
                bool eof = false;
                while (!eof)
                {
                    // Peek returns -1 at end of stream. At that point a synthetic name= line is
                    // processed so that the last open section is still dispatched.
                    eof = (sr.Peek() == -1);
                    // A file with no name= header ends here without calling ReadHeader, so Version
                    // and JobTitle keep their defaults and nothing else is read.
                    if (eof && sectionName == "HEADER") break;
                    if (!eof) lineCnt++;
                    // Lines are trimmed, so padded lines still match exact texts such as <data>.
                    // Blank lines are dropped and never reach the readers.
                    string line = eof ? "name=" : sr.ReadLine().Trim();
                    if (line != string.Empty)
                    {
                        // Any line containing name= anywhere is treated as a header, so a data
                        // value holding that text would also end the section.
                        if (line.IndexOf("name=") != -1)
                        {
                            // The chain dispatches on the name of the section that just finished,
                            // not on the new header. Section names not listed fall through, and
                            // their lines are discarded.
                            if (sectionName == "HEADER")
                            {
                                // ヘッダ部
                                ReadHeader(lst);
                            }
                            else if (sectionName == "構造階高")
                            {
                                // 構造階高
                                ReadFloorInfo(lst);
                            }
                            else if (sectionName == "構造スパン")
                            {
                                //構造スパン
                                ReadSpan(lst);
                            }
                            else if (sectionName == "建物情報")
                            {
                                // 建物情報
                                ReadBuildingInfo(lst);
                            }
                            else if (sectionName == "節点座標(構造心)")
                            {
                                // 節点座標(構造心)
                                ReadNode(lst);
                            }
                            else if (sectionName == "コンクリート材料")
                            {
                                // コンクリート材料                                
                                ReadConcreteInfo(lst);
                            }
                            else if (sectionName == "柱部材断面情報")
                            {
                                // 柱部材断面            
                                ReadColumn(lst);
                            }
                            else if (sectionName == "鉛直ブレース部材断面情報")
                            {
                                // 鉛直ブレース部材断面情報
                                ReadVBrace(lst);
                            }
                            else if (sectionName == "地震力基本データ")
                            {
                                // 地震力基本データ
                                ReadQuakeInfo(lst);
                            }
                            else if (sectionName == "地震力")
                            {
                                // 地震力
                                if (caseName == "X加力")
                                    ReadQuakeForce(lst, true);
                                else
                                    ReadQuakeForce(lst, false);
                            }
                            else if (sectionName == "風圧力基本データ")
                            {
                                // 風圧力基本データ
                                ReadWindInfo(lst);
                            }
                            else if (sectionName == "各階風圧力")
                            {
                                // 各階風圧力
                                if (caseName == "WX+")
                                    ReadWindForce(lst, true);
                                else if (caseName == "WY+")
                                    ReadWindForce(lst, false);
                            }
                            else if (sectionName == "支点反力表")
                            {
                                // 支点反力表
                                ReadSupportReaction(lst);
                            }

                            // Cleared after every dispatch so that each reader sees only the lines
                            // of its own section.
                            lst.Clear();
                            if (eof) break;
                            // For a header such as name=地震力,case=X加力, arr[0] gives the section
                            // name 地震力 and arr[1] the case X加力. Fields past the second are
                            // ignored, and case= is looked for only in the second field.
                            string[] arr = line.Split(',');
                            sectionName = arr[0].Replace("name=", "");
                            if (arr.Length > 1)
                            {
                                if (arr[1].IndexOf("case=") != -1)
                                    caseName = arr[1].Replace("case=", "");
                            }

                            // Every header is recorded, including headers the dispatch chain does
                            // not handle.
                            if (caseName != string.Empty)
                                m_SectionList.Add(sectionName + "_" + caseName);
                            else
                                m_SectionList.Add(sectionName);
                        }
                        else
                        {
                            lst.Add(line);
                        }
                    }
                }
                // Reached after the end-of-file pass, or after the early break for a file with no
                // header; an empty file returns 0.
                return lineCnt;
            }
            catch (Exception e)
            {
                // Errors from opening, reading or any reader are re-thrown as ApplicationException
                // with only the message kept, so callers catch one exception type. The readers'
                // messages already end with their method tag.
                throw new ApplicationException(e.Message);
            }
            finally
            {
                // Closes the file on both success and failure.
                if (sr != StreamReader.Null) sr.Close();
            }
        }

        /// <summary>
        /// 支点反力表
        /// </summary>
        /// <returns>配列（長期軸力、長期せん断力、X+、Y+、X-、Y-）</returns>
        public float[] GetSupportReaction(string nameX, string nameY, string nameZ)
        {
            try
            {
                // All six values stay 0 when no row matches the three names, so a zero array looks
                // the same as a real zero reaction.
                float[] ret = new float[6];
                // Names must match exactly, including case and spacing. With duplicate rows, the
                // first one read wins.
                SupportReaction sr = m_SupportReactions.Find((r) => r.NameX == nameX && r.NameY == nameY && r.NameZ == nameZ);
                if (sr != null)
                {
                    ret[0] = sr.GplusP;					// 長期軸力N
                    ret[1] = sr.S;						// 長期せん断力
                    // For each direction, the wind or seismic value with the larger magnitude is
                    // returned with its sign kept: WxPlus -12 and ExPlus 10 give -12. On equal
                    // magnitudes the seismic value is chosen, so WxPlus 10 and ExPlus -10 give
                    // -10.
                    if (Math.Abs(sr.WxPlus) > Math.Abs(sr.ExPlus))
                        ret[2] = sr.WxPlus;				// Wx+
                    else
                        ret[2] = sr.ExPlus;
                    if (Math.Abs(sr.WyPlus) > Math.Abs(sr.EyPlus))
                        ret[3] = sr.WyPlus;				// Wy+
                    else
                        ret[3] = sr.EyPlus;
                    if (Math.Abs(sr.WxMinus) > Math.Abs(sr.ExMinus))
                        ret[4] = sr.WxMinus;				// Wx-
                    else
                        ret[4] = sr.ExMinus;
                    if (Math.Abs(sr.WyMinus) > Math.Abs(sr.EyMinus))
                        ret[5] = sr.WyMinus;				// Wy-
                    else
                        ret[5] = sr.EyMinus;
                }
                return ret;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetSupportReaction)");
            }
        }
        #endregion

        #region "メソッド（その他）"
        /// <summary>
        /// ヘッダ読み込み
        /// </summary>
        /// <param name="lst">ヘッダ用文字列配列</param>
        private void ReadHeader(List<string> lst)
        {
            try
            {
                string[] arr = null;
                // Needs at least three header lines; the first is skipped. With fewer lines the
                // format error is raised, and the catch tags it with the method name.
                if (lst.Count > 2)
                {
                    // Each header line is split on commas and used only when it has exactly two
                    // fields. A title containing a comma makes more fields and leaves JobTitle
                    // empty.
                    arr = lst[1].Split(',');
                    if (arr.Length == 2)
                        m_Version = arr[1];
                    arr = lst[2].Split(',');
                    if (arr.Length == 2)
                        m_JobTitle = arr[1];
                }
                else
                    throw new ApplicationException("ﾃﾞｰﾀ形式が異なります。");
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadHeader)");
            }
        }

        /// <summary>
        /// 各階情報読み込み
        /// </summary>
        /// <param name="lst">各階情報用文字列配列</param>
        private void ReadFloorInfo(List<string> lst)
        {
            try
            {
                string[] arr = null;
                // Lines before the <data> line are section headings and are skipped; every line
                // after it is treated as a data row.
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        // Each data row needs at least 10 fields because the area is read from
                        // field 9. A shorter row throws and, through the catch, aborts the rest of
                        // the section; floors already added stay in the list.
                        arr = lst[i].Split(',');

                        // 地上階、ペントハウス階の荷重情報を作成
                        FloorInfo flr = new FloorInfo(arr[0]);	//Z通芯名称
                        flr.Name = arr[1];						//階名称
                        flr.Structure = arr[2];					//構造種別 ("S":鉄骨造 | "RC":鉄筋ｺﾝｸﾘｰﾄ造 | "SRC":鉄骨鉄筋ｺﾝｸﾘｰﾄ造 | "CFT":ｺﾝｸﾘｰﾄ充填鋼管構造)
                        // A non-numeric height or area leaves 0. That 0 then shows in FloorHeight
                        // and adds nothing to TotalArea.
                        if (Information.IsNumeric(arr[3]))
                            flr.Height = Convert.ToSingle(arr[3]);
                        if (Information.IsNumeric(arr[9]))
                            flr.Area = Convert.ToSingle(arr[9]);
                        m_FloorInfo.Add(flr);

                        // 構造種別はFloorInfoクラスを参照しないように、1階の構造種別で判断
                        if (arr[1] == "1")
                        {
                            // Only the row for floor 1 sets the construction text. An unknown code
                            // there leaves the previous value, and a later floor-1 row overrides
                            // an earlier one.
                            if (arr[2] == "S")
                                m_Construction = "鉄骨造";
                            else if (arr[2] == "RC")
                                m_Construction = "鉄筋ｺﾝｸﾘｰﾄ造";
                            else if (arr[2] == "SRC")
                                m_Construction = "鉄骨鉄筋ｺﾝｸﾘｰﾄ造";
                            else if (arr[2] == "CFT")
                                m_Construction = "ｺﾝｸﾘｰﾄ充填鋼管構造";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadFloorInfo)");
            }
        }

        /// <summary>
        /// スパン読み込み
        /// </summary>
        /// <param name="lst">スパン用文字列配列</param>
        private void ReadSpan(List<string> lst)
        {
            try
            {
                string[] arr = null;
                PointF p1 = PointF.Empty;
                PointF p2 = PointF.Empty;
                bool isData = false;
                // Each positive span is counted into one of three lists by what it is a whole
                // multiple of, and the counts decide m_GridPitch at the end.
                List<float> lst455 = new List<float>();
                List<float> lst500 = new List<float>();
                List<float> lstEtc = new List<float>();

                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');

                        // Rows need at least 13 fields; shorter rows are skipped silently. Fields
                        // 0, 1 and 2 give the X start line, end line and span, and fields 7, 8 and
                        // 9 give the same for Y.
                        if (arr.Length > 12)
                        {
                            float spanX = 0.0f;
                            float spanY = 0.0f;
                            if (Information.IsNumeric(arr[2]))				// スパン
                                spanX = Convert.ToSingle(arr[2]);
                            if (Information.IsNumeric(arr[9]))				// スパン
                                spanY = Convert.ToSingle(arr[9]);

                            // 一番もっとものスパンを参照
                            if (spanX > 0.0f)
                            {
                                // 455 is tested first, so a span that is a multiple of both goes
                                // to the 455 list. For example, 1820 and 45500 count as 455, 2000
                                // counts as 500, and 1200 goes to the others list. The test uses
                                // the float remainder, so a value such as 910.5 misses both.
                                if (spanX % 455.0f == 0.0f)
                                    lst455.Add(spanX);
                                else if (spanX % 500.0f == 0.0f)
                                    lst500.Add(spanX);
                                else
                                    lstEtc.Add(spanX);
                            }
                            if (spanY > 0.0f)
                            {
                                if (spanY % 455.0f == 0.0f)
                                    lst455.Add(spanY);
                                else if (spanY % 500.0f == 0.0f)
                                    lst500.Add(spanY);
                                else
                                    lstEtc.Add(spanY);
                            }

                            // The first usable row seeds both directions while both lists are
                            // empty. If that row has a positive span in only one direction, the
                            // other list stays empty, and later rows cannot chain from it because
                            // no start line exists.
                            if ((m_BaseLineX.Count == 0) && (m_BaseLineY.Count == 0))
                            {
                                // X軸位置配列生成
                                if (spanX > 0.0f)
                                {
                                    // For row X1,X2,1820, line X1 is built from points at x 0 and
                                    // line X2 from points at x 1820, each running from y 0 to
                                    // 10000, and Xmax becomes 1820.
                                    p1 = new PointF(0.0f, 0.0f);
                                    p2 = new PointF(0.0f, 10000.0f);
                                    LineObject lx = new LineObject(p1, p2, arr[0]);
                                    m_BaseLineX.Add(lx);

                                    p1 = new PointF(spanX, 0.0f);
                                    p2 = new PointF(spanX, 10000.0f);
                                    lx = new LineObject(p1, p2, arr[1]);
                                    m_BaseLineX.Add(lx);
                                    m_Xmax = spanX;
                                }

                                // Y軸位置配列生成
                                if (spanY > 0.0f)
                                {
                                    // Y lines are laid out the same way, from points at a fixed y
                                    // that run from x 0 to 10000.
                                    p1 = new PointF(0.0f, 0.0f);
                                    p2 = new PointF(10000.0f, 0.0f);
                                    LineObject ly = new LineObject(p1, p2, arr[7]);
                                    m_BaseLineY.Add(ly);

                                    p1 = new PointF(0.0f, spanY);
                                    p2 = new PointF(10000.0f, spanY);
                                    ly = new LineObject(p1, p2, arr[8]);
                                    m_BaseLineY.Add(ly);
                                    m_Ymax = spanY;
                                }
                            }
                            else
                            {
                                // Later rows chain from an existing line: the line named in field
                                // 0 is looked up, and the new line takes that line's Sx and Ex
                                // plus spanX. If X2's Sx is 1820, row X2,X3,3640 adds X3 at x 5460
                                // and raises Xmax to 5460. A row whose start line is not yet known
                                // is dropped, so rows must come in an order where each start line
                                // already exists.
                                LineObject tmpX = m_BaseLineX.Find((l) => l.Name == arr[0]);
                                if ((tmpX != null) && (spanX > 0.0f))
                                {
                                    p1 = new PointF(tmpX.Sx + spanX, 0.0f);
                                    p2 = new PointF(tmpX.Ex + spanX, 10000.0f);
                                    LineObject lx = new LineObject(p1, p2, arr[1]);
                                    m_BaseLineX.Add(lx);

                                    // m_Xmax and m_Ymax are first set by the seeding step and are
                                    // extended here as later rows add lines.
                                    if (p1.X > m_Xmax)
                                        m_Xmax = p1.X;
                                }

                                // Y lines chain the same way from the line named in field 7, using
                                // its Sy and Ey.
                                LineObject tmpY = m_BaseLineY.Find((l) => l.Name == arr[7]);
                                if ((tmpY != null) && (spanY > 0.0f))
                                {
                                    p1 = new PointF(0.0f, tmpY.Sy + spanY);
                                    p2 = new PointF(10000.0f, tmpY.Ey + spanY);
                                    LineObject ly = new LineObject(p1, p2, arr[8]);
                                    m_BaseLineY.Add(ly);

                                    if (p1.Y > m_Ymax)
                                        m_Ymax = p1.Y;
                                }
                            }
                        }
                    }
                }

                // 何通りを基本にするか？
                if (lst455.Count >= lst500.Count)
                {
                    // Ties go to 455 over 500, and to the chosen pitch over the others list. With
                    // counts 455:3, 500:3 and others:1 the pitch is 455; with 455:1, 500:2 and
                    // others:4 it is 0; a section with no positive spans gives 455.
                    if (lst455.Count >= lstEtc.Count)
                        m_GridPitch = 455.0f;
                    else
                        m_GridPitch = 0.0f;
                }
                else
                {
                    if (lst500.Count >= lstEtc.Count)
                        m_GridPitch = 500.0f;
                    else
                        m_GridPitch = 0.0f;
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSpan)");
            }
        }

        /// <summary>
        /// 建物情報読み込み
        /// </summary>
        /// <param name="lst">建物情報用文字列配列</param>
        private void ReadBuildingInfo(List<string> lst)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');
                        // Rows are key-value pairs with the key in field 1 and the value in field
                        // 2. Rows with fewer than three fields, unknown keys or non-numeric values
                        // leave the defaults.
                        if (arr.Length > 2)
                        {
                            // A repeated key overwrites the earlier value, so the last row read
                            // wins.
                            if (arr[1] == "PH階数" && Information.IsNumeric(arr[2]))
                                m_NofPenthouse = Convert.ToInt32(arr[2]);
                            else if (arr[1] == "地上階数" && Information.IsNumeric(arr[2]))
                                m_NofStories = Convert.ToInt32(arr[2]);
                            else if (arr[1] == "地下階数" && Information.IsNumeric(arr[2]))
                                m_NofBasements = Convert.ToInt32(arr[2]);
                            else if (arr[1] == "Xスパン数" && Information.IsNumeric(arr[2]))
                                m_NofSpanX = Convert.ToInt32(arr[2]);
                            else if (arr[1] == "Yスパン数" && Information.IsNumeric(arr[2]))
                                m_NofSpanY = Convert.ToInt32(arr[2]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadBuildingInfo)");
            }
        }

        /// <summary>
        /// 節点座標読み込み
        /// </summary>
        /// <param name="lst">節点座標用文字列配列</param>
        private void ReadNode(List<string> lst)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');
                        // Needs at least seven fields. Rows whose coordinates in fields 3 to 5 are
                        // not all numeric are skipped, while a non-numeric rotation in field 6
                        // only leaves Rotate at 0.
                        if (arr.Length > 6)
                        {
                            if (Information.IsNumeric(arr[3]) && Information.IsNumeric(arr[4]) && Information.IsNumeric(arr[5]))
                            {
                                Point3D p3 = new Point3D(Convert.ToSingle(arr[3]), Convert.ToSingle(arr[4]), Convert.ToSingle(arr[5]), false);
                                // Field 0 is the Z line name, field 1 the X name and field 2 the Y
                                // name, so the arguments are reordered to fit the Node
                                // constructor.
                                Node nd = new Node(arr[1], arr[2], arr[0], p3);	// 通芯名称X,通芯名称Y,通芯名称Z
                                if (Information.IsNumeric(arr[6]))
                                    nd.Rotate = Convert.ToSingle(arr[6]);					// 回転角度
                                m_Nodes.Add(nd);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadNode)");
            }
        }

        /// <summary>
        /// コンクリート材料読み込み
        /// </summary>
        /// <param name="lst">コンクリート材料用文字列配列</param>
        private void ReadConcreteInfo(List<string> lst)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');

                        // The first row with more than 10 fields and a numeric field 2 sets m_Fc,
                        // and the method returns at once, so later concrete rows are ignored. With
                        // no such row, m_Fc keeps 0.
                        if (arr.Length > 10)
                        {
                            if (Information.IsNumeric(arr[2]))
                            {
                                m_Fc = Convert.ToSingle(arr[2]);
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadConcreteInfo)");
            }
        }

        /// <summary>
        /// 柱部材断面情報読み込み
        /// </summary>
        /// <param name="lst">柱用文字列配列</param>
        private void ReadColumn(List<string> lst)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');

                        if (arr.Length > 8)
                        {
                            // Only rows whose field 0 is exactly 1 are placed; all other rows are
                            // skipped.
                            if (arr[0] == "1")
                            {
                                // Fields 1 and 2 name the X and Y grid lines, and GetPoint returns
                                // NaN when either is unknown. The check uses Equals because NaN ==
                                // NaN is false in C#, while float.Equals treats NaN as equal to
                                // NaN.
                                PointF p = GetPoint(arr[1], arr[2]);
                                if (!p.X.Equals(float.NaN))
                                {
                                    string name = arr[3];
                                    string shape = arr[4];
                                    // The size text is normalised to x, and the part after the
                                    // first hyphen is split into width and height: H-400*200
                                    // becomes 400x200, giving width 400 and height 200. A size
                                    // without a hyphen skips the column. A size with a hyphen but
                                    // no x, or with non-numeric parts, throws and aborts the rest
                                    // of the section.
                                    string size = arr[5].Replace("*", "x");
                                    int pos = size.IndexOf("-");
                                    if (pos != -1)
                                    {
                                        string[] wh = size.Substring(pos + 1).Split('x');
                                        float w = Convert.ToSingle(wh[0]);
                                        float h = Convert.ToSingle(wh[1]);

                                        SizeF sz = new SizeF(w, h);
                                        PointShapeEnum shp = PointShapeEnum.Rect;
                                        // Shape H gives an H-shaped point object; any other shape
                                        // text falls back to a rectangle.
                                        if (shape == "H")
                                            shp = PointShapeEnum.HShape;
                                        PointObject po = new PointObject(p, name, shp, sz);
                                        // Joins the two line names with a fixed Z01, for example
                                        // X1,Y2,Z01, and stores the result under the key Position.
                                        string position = arr[1] + "," + arr[2] + ",Z01";
                                        po.Info.Set("Position", position);
                                        m_Columns.Add(po);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadColumn)");
            }
        }

        /// <summary>
        /// 鉛直ブレース部材断面情報読み込み
        /// </summary>
        /// <param name="lst">鉛直ブレース用文字列配列</param>
        private void ReadVBrace(List<string> lst)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');

                        // Needs at least ten fields and, as for columns, a field 0 of exactly 1.
                        if (arr.Length > 9)
                        {
                            if (arr[0] == "1")
                            {
                                // Both ends are overwritten below; these starting values only keep
                                // the variables assigned.
                                PointF sp = (PointF)Point.Empty;
                                PointF ep = (PointF)Point.Empty;

                                // ②区間始端
                                if (arr[1].IndexOf("X") != -1)
                                {
                                    // Xだったら [Xスパン通り名称] [Yスパン通り名称]
                                    sp = GetPoint(arr[1], arr[2]);

                                    // ②区間終端
                                    ep = GetPoint(arr[1], arr[3]);
                                }
                                else
                                {
                                    // Yだったら [Yスパン通り名称] [Xスパン通り名称]
                                    sp = GetPoint(arr[2], arr[1]);

                                    // ②区間終端
                                    ep = GetPoint(arr[3], arr[1]);
                                }

                                // Field 1 is read as an X line name when it contains X anywhere.
                                // Both ends then share that X line and take their Y lines from
                                // fields 2 and 3; otherwise field 1 is a Y line and fields 2 and 3
                                // are X lines. A brace is kept only when all three names resolve,
                                // because a missing name gives NaN.
                                if (!sp.X.Equals(float.NaN) && !ep.X.Equals(float.NaN))
                                {
                                    string size = arr[4];
                                    string name = arr[5];
                                    // The brace line is labelled with the size text from field 4.
                                    LineObject lo = new LineObject(sp, ep, size);
                                    m_VBraces.Add(lo);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadVBrace)");
            }
        }

        /// <summary>
        /// 地震力_基本データ読み込み
        /// </summary>
        /// <param name="lst">地震力_基本データ用文字列配列</param>
        private void ReadQuakeInfo(List<string> lst)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');

                        // Only the row labelled 地域係数 Z is used, with its value in field 3. A row
                        // with that label but a missing or non-numeric field 3 throws and aborts
                        // the section.
                        if (arr[0] == "地域係数 Z")
                            m_QuakeZoneCoef = Convert.ToSingle(arr[3]);
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadQuakeInfo)");
            }
        }

        /// <summary>
        /// 地震力読み込み
        /// </summary>
        /// <param name="lst">地震力用文字列配列</param>
        /// <param name="isX">Xセットかどうか</param>
        private void ReadQuakeForce(List<string> lst, bool isX)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');

                        // Rows need at least 13 fields and a numeric field 8; field 8 holds the
                        // value stored on the floor.
                        if (arr.Length > 12)
                        {
                            if (Information.IsNumeric(arr[8]))
                            {
                                // Any text from the first ( onward is removed from the level name
                                // before matching, so Z2(2F) matches a floor with ZName Z2.
                                string nameZ = arr[0];
                                int index = nameZ.IndexOf("(");
                                if (index != -1)
                                    nameZ = nameZ.Substring(0, index);

                                // Floors come from the 構造階高 section, so that section must appear
                                // earlier in the file. Rows for levels with no floor entry are
                                // dropped.
                                FloorInfo fl = this.m_FloorInfo.Find((f) => f.ZName == nameZ);
                                if (fl != null)
                                {
                                    // The flag from Read picks the X or Y slot. A second section
                                    // for the same direction overwrites the earlier values.
                                    if (isX)
                                        fl.QuakeX = Convert.ToSingle(arr[8]);
                                    else
                                        fl.QuakeY = Convert.ToSingle(arr[8]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadQuakeForce)");
            }
        }

        /// <summary>
        /// 風圧力_基本データ読み込み
        /// </summary>
        /// <param name="lst">風圧力_基本データ用文字列配列</param>
        private void ReadWindInfo(List<string> lst)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');

                        // Both values sit in field 3. The roughness is kept as text, while the
                        // speed is taken only if it is numeric; a matching row with fewer than
                        // four fields throws.
                        if (arr[0] == "地表面粗度区分")
                            m_Roughness = arr[3];
                        else if (arr[0] == "基準風速 Vo" && Information.IsNumeric(arr[3]))
                            m_WindSpeed = Convert.ToSingle(arr[3]);
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadWindInfo)");
            }
        }

        /// <summary>
        /// 風圧力読み込み
        /// </summary>
        /// <param name="lst">風圧力用文字列配列</param>
        /// <param name="isX">Xセットかどうか</param>
        private void ReadWindForce(List<string> lst, bool isX)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');

                        // Matches floors the same way as ReadQuakeForce, but the value comes from
                        // field 10 and rows need at least 11 fields.
                        if (arr.Length > 10)
                        {
                            if (Information.IsNumeric(arr[10]))
                            {
                                string nameZ = arr[0];
                                int index = nameZ.IndexOf("(");
                                if (index != -1)
                                    nameZ = nameZ.Substring(0, index);

                                FloorInfo fl = this.m_FloorInfo.Find((f) => f.ZName == nameZ);
                                if (fl != null)
                                {
                                    if (isX)
                                        fl.WindX = Convert.ToSingle(arr[10]);
                                    else
                                        fl.WindY = Convert.ToSingle(arr[10]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadWindForce)");
            }
        }

        /// <summary>
        /// 支点反力表読み込み
        /// </summary>
        /// <param name="lst">支点反力表用文字列配列</param>
        private void ReadSupportReaction(List<string> lst)
        {
            try
            {
                string[] arr = null;
                bool isData = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] == "<data>")
                    {
                        isData = true;
                    }
                    else if (isData)
                    {
                        arr = lst[i].Split(',');
                        // Rows need at least 13 fields. Fields 3 to 12 are converted without a
                        // numeric check, so one bad value throws and ends the section, keeping
                        // only the rows added before it.
                        if (arr.Length > 12)
                        {
                            // Field 0 is the Z line name and fields 1 and 2 are the X and Y names,
                            // matching the lookup in GetSupportReaction.
                            SupportReaction sr = new SupportReaction(arr[1], arr[2], arr[0]);		// 通芯名称X, 通芯名称Y, 通芯名称Z
                            sr.GplusP = Convert.ToSingle(arr[3]);	// 長期軸力
                            sr.S = Convert.ToSingle(arr[4]);		// 長期せん断力
                            sr.WxPlus = Convert.ToSingle(arr[5]);	// Wx+
                            sr.WxMinus = Convert.ToSingle(arr[6]);	// Wx-
                            sr.WyPlus = Convert.ToSingle(arr[7]);	// Wy+
                            sr.WyMinus = Convert.ToSingle(arr[8]);	// Wy-
                            sr.ExPlus = Convert.ToSingle(arr[9]);	// Ex+
                            sr.ExMinus = Convert.ToSingle(arr[10]);	// Ex-
                            sr.EyPlus = Convert.ToSingle(arr[11]);	// Ey+
                            sr.EyMinus = Convert.ToSingle(arr[12]);	// Ey-
                            m_SupportReactions.Add(sr);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSupportReaction)");
            }
        }

        /// <summary>
        /// 座標を取得
        /// </summary>
        /// <param name="nameX">X方向通芯名称</param>
        /// <param name="nameY">Y方向通芯名称</param>
        /// <returns>PointF</returns>
        private PointF GetPoint(string nameX, string nameY)
        {
            // Combines the first X line named nameX with the first Y line named nameY, taking Sx
            // from one and Sy from the other. An empty grid or an unknown name gives NaN for both
            // coordinates, which callers test before use.
            LineObject lx = m_BaseLineX.Find((l) => l.Name == nameX);
            LineObject ly = m_BaseLineY.Find((l) => l.Name == nameY);
            if (lx != null && ly != null)
                return new PointF(lx.Sx, ly.Sy);
            else
                return new PointF(float.NaN, float.NaN);
        }
        #endregion
    }

    /// <summary>
    /// 階情報クラス
    /// </summary>
    public class FloorInfo
    {
        #region "メンバー変数"
        /// <summary>
        /// ReadQuakeForce and ReadWindForce match the trimmed level name against this key. It is
        /// set through the constructor from field 0 of the floor row.
        /// </summary>
        private string m_ZName = string.Empty;			/// Z通芯名称
        /// <summary>
        /// The SS7 per-floor properties match this against 1, 2 and so on, so only floors named
        /// with plain numbers appear in them.
        /// </summary>
        private string m_Name = string.Empty;			/// 階名称
        private string m_Structure = string.Empty;		/// 構造種別 ("S":鉄骨造 | "RC":鉄筋ｺﾝｸﾘｰﾄ造 | "SRC":鉄骨鉄筋ｺﾝｸﾘｰﾄ造 | "CFT":ｺﾝｸﾘｰﾄ充填鋼管構造)
        /// <summary>
        /// Height and area stay 0 when their columns were not numeric.
        /// </summary>
        private float m_Height = 0.0f;					/// 階高
        private float m_Area = 0.0f;					/// 面積（単位：m2）

        /// <summary>
        /// The load values stay 0 until a row in a force section matches this floor's ZName.
        /// </summary>
        private float m_QuakeX = 0.0f;					/// 地震力(X)
        private float m_QuakeY = 0.0f;					/// 地震力(Y)
        private float m_WindX = 0.0f;					/// 風圧力(X)
        private float m_WindY = 0.0f;					/// 風圧力(Y)
        #endregion

        #region "コンストラクタ"
        public FloorInfo(string zName)
        {
            m_ZName = zName;
        }
        #endregion

        #region "プロパティ"
        /// <summary>
        /// Z通芯名称
        /// </summary>
        public string ZName
        {
            get { return m_ZName; }
            set { m_ZName = value; }
        }

        /// <summary>
        /// 階名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 構造種別 ("S":鉄骨造 | "RC":鉄筋ｺﾝｸﾘｰﾄ造 | "SRC":鉄骨鉄筋ｺﾝｸﾘｰﾄ造 | "CFT":ｺﾝｸﾘｰﾄ充填鋼管構造)
        /// </summary>
        public string Structure
        {
            get { return m_Structure; }
            set { m_Structure = value; }
        }

        /// <summary>
        /// 階高
        /// </summary>
        public float Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        /// <summary>
        /// 面積（m2）
        /// </summary>
        public float Area
        {
            get { return m_Area; }
            set { m_Area = value; }
        }

        /// <summary>
        /// 地震力(X)
        /// </summary>
        public float QuakeX
        {
            get { return m_QuakeX; }
            set { m_QuakeX = value; }
        }

        /// <summary>
        /// 地震力(Y)
        /// </summary>
        public float QuakeY
        {
            get { return m_QuakeY; }
            set { m_QuakeY = value; }
        }

        /// <summary>
        /// 風圧力(X)
        /// </summary>
        public float WindX
        {
            get { return m_WindX; }
            set { m_WindX = value; }
        }

        /// <summary>
        /// 風圧力(Y)
        /// </summary>
        public float WindY
        {
            get { return m_WindY; }
            set { m_WindY = value; }
        }
        #endregion
    }

    /// <summary>
    /// 認識用節点情報クラス
    /// </summary>
    public class Node
    {
        #region "メンバー変数"
        private string m_NameX = string.Empty;		/// X通芯名称
        private string m_NameY = string.Empty;		/// Y通芯名称
        private string m_NameZ = String.Empty;		/// Z通芯名称
        /// <summary>
        /// Replaced by the point passed to the constructor.
        /// </summary>
        private Point3D m_Point = Point3D.Null;	///節点位置
        /// <summary>
        /// Stays 0 when the rotation column is not numeric.
        /// </summary>
        private float m_Rotate = 0.0f;			///回転角度
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// Takes the names in X, Y, Z order; ReadNode supplies them from fields 1, 2 and 0.
        /// </summary>
        public Node(string nameX, string nameY, string nameZ, Point3D point)
        {
            m_NameX = nameX;
            m_NameY = nameY;
            m_NameZ = nameZ;
            m_Point = point;
        }
        #endregion

        #region "プロパティ"
        /// <summary>
        /// X通芯名称
        /// </summary>
        public string NameX
        {
            get { return m_NameX; }
            set { m_NameX = value; }
        }

        /// <summary>
        /// Y通芯名称
        /// </summary>
        public string NameY
        {
            get { return m_NameY; }
            set { m_NameY = value; }
        }

        /// <summary>
        /// Z通芯名称
        /// </summary>
        public string NameZ
        {
            get { return m_NameZ; }
            set { m_NameZ = value; }
        }

        /// <summary>
        /// 節点位置
        /// </summary>
        public Point3D Point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }

        /// <summary>
        /// 回転角度
        /// </summary>
        public float Rotate
        {
            get { return m_Rotate; }
            set { m_Rotate = value; }
        }
        #endregion
    }

    /// <summary>
    /// 支点反力表情報クラス
    /// </summary>
    public class SupportReaction
    {
        #region "メンバー変数"
        private string m_NameX = string.Empty;		/// X通芯名称
        private string m_NameY = string.Empty;		/// Y通芯名称
        private string m_NameZ = string.Empty;		/// Z通芯名称
        /// <summary>
        /// All values are filled from one table row by ReadSupportReaction.
        /// </summary>
        private float m_GplusP = 0f;				/// 長期軸力
        private float m_S = 0f;						/// 長期せん断力
        /// <summary>
        /// GetSupportReaction pairs each wind value with the seismic value of the same axis and
        /// sign, Wx+ with Ex+ and so on, for its larger-magnitude choice.
        /// </summary>
        private float m_WxPlus = 0f;				// Wx+
        private float m_WxMinus = 0f;				// Wx-
        private float m_WyPlus = 0f;				// Wy+
        private float m_WyMinus = 0f;				// Wy-
        private float m_ExPlus = 0f;				// Ex+
        private float m_ExMinus = 0f;				// Ex-
        private float m_EyPlus = 0f;				// Ey+
        private float m_EyMinus = 0f;				// Ey-
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// Takes the names in X, Y, Z order; ReadSupportReaction passes fields 1, 2 and 0.
        /// </summary>
        public SupportReaction(string nameX, string nameY, string nameZ)
        {
            m_NameX = nameX;
            m_NameY = nameY;
            m_NameZ = nameZ;
        }
        #endregion

        #region "プロパティ"
        /// <summary>
        /// X通芯名称
        /// </summary>
        public string NameX
        {
            get { return m_NameX; }
            set { m_NameX = value; }
        }

        /// <summary>
        /// Y通芯名称
        /// </summary>
        public string NameY
        {
            get { return m_NameY; }
            set { m_NameY = value; }
        }

        /// <summary>
        /// Z通芯名称
        /// </summary>
        public string NameZ
        {
            get { return m_NameZ; }
            set { m_NameZ = value; }
        }

        /// <summary>
        /// 長期軸力
        /// </summary>
        public float GplusP
        {
            get { return m_GplusP; }
            set { m_GplusP = value; }
        }

        /// <summary>
        /// 長期せん断力
        /// </summary>
        public float S
        {
            get { return m_S; }
            set { m_S = value; }
        }

        /// <summary>
        /// WX+
        /// </summary>
        public float WxPlus
        {
            get { return m_WxPlus; }
            set { m_WxPlus = value; }
        }

        /// <summary>
        /// Wx-
        /// </summary>
        public float WxMinus
        {
            get { return m_WxMinus; }
            set { m_WxMinus = value; }
        }

        /// <summary>
        /// Wy+
        /// </summary>
        public float WyPlus
        {
            get { return m_WyPlus; }
            set { m_WyPlus = value; }
        }

        /// <summary>
        /// Wy-
        /// </summary>
        public float WyMinus
        {
            get { return m_WyMinus; }
            set { m_WyMinus = value; }
        }

        /// <summary>
        /// Ex+
        /// </summary>
        public float ExPlus
        {
            get { return m_ExPlus; }
            set { m_ExPlus = value; }
        }

        /// <summary>
        /// Ex-
        /// </summary>
        public float ExMinus
        {
            get { return m_ExMinus; }
            set { m_ExMinus = value; }
        }

        /// <summary>
        /// Ey+
        /// </summary>
        public float EyPlus
        {
            get { return m_EyPlus; }
            set { m_EyPlus = value; }
        }

        /// <summary>
        /// Ey-
        /// </summary>
        public float EyMinus
        {
            get { return m_EyMinus; }
            set { m_EyMinus = value; }
        }
        #endregion
    }
}
