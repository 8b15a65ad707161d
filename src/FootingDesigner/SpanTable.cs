/*
 * Reads the span table XML into a DataSet once. It then computes a unit load-bearing area λ = area
 * / perimeter for each slab-area polygon in the drawing, or for each first-floor polygon when no
 * slab area exists. A beam's λ is the sum of the λ values of the areas that have a side lying on
 * the beam line; this depends on m_Areas and m_LambdaList sharing one index order. The lookup
 * methods filter named tables by region, by module (twice the grid pitch), by location and by beam
 * depth. They return copied tables, so callers can change rows without altering the loaded
 * DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Xml;
using SYRALIO;

namespace FootingDesigner
{
    /// <summary>
    /// 基礎スパン表（Fd.SpanTableFolderのSpanTable.xml）と、図面から求めた単位負担面積λ
    /// </summary>
    public class SpanTable
    {
        #region メンバ変数
        private Fd m_Fd = null;
        private DrawingPanel m_Dp = null;
        private DataSet m_Ds = null;                                        // スパン表
        private List<Lambda> m_LambdaList = new List<Lambda>();             // 負担区画ごとのλ
        /// <summary>
        /// GetLambda pairs this list with m_LambdaList by position, so both must be filled together
        /// in the constructor loop.
        /// </summary>
        private List<PolygonObject> m_Areas = new List<PolygonObject>();    // 負担区画（λと同じ順）
        #endregion

        #region コンストラクタ
        /// <summary>
        /// スパン表を読み、負担区画（スラブ範囲、無ければ1階床）ごとに λ = 面積 / 周囲の梁の長さ を求める
        /// </summary>
        public SpanTable(Fd fd, DrawingPanel dp)
        {
            m_Fd = fd;
            m_Dp = dp;
            m_Ds = new DataSet("FdSt");
            // The folder string is concatenated directly with the file name, so SpanTableFolder
            // must end with a path separator. The constructor throws if the file cannot be opened.
            using (System.IO.FileStream fs = new System.IO.FileStream(fd.SpanTableFolder + "SpanTable.xml", System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (XmlTextReader xtr = new XmlTextReader(fs))
            {
                // A null resolver stops the reader from fetching external DTDs or entities while
                // parsing.
                xtr.XmlResolver = null;
                m_Ds.ReadXml(xtr);
            }
            m_Areas.AddRange(GetPolygons(LayerEnum.SlabArea));
            // Falls back to the first-floor polygons only when no slab-area polygon exists, so the
            // two sources are never mixed.
            if (m_Areas.Count == 0) m_Areas.AddRange(GetPolygons(LayerEnum.Floor1));
            foreach (PolygonObject area in m_Areas)
            {
                // Drawing lengths are in mm: /1000 gives m and /1,000,000 gives m². Formula
                // records S divided by the sum of the four sides. Example: a 3640 × 2730 mm
                // rectangle gives S = 9.937 m², sides summing to 12.740 m, and λ ≈ 0.78.
                Lambda lambda = new Lambda(area.GravityCenter, 0f);
                lambda.Lx1 = area.Bottom.GetLength() / 1000f;
                lambda.Lx2 = area.Top.GetLength() / 1000f;
                lambda.Ly1 = area.Left.GetLength() / 1000f;
                lambda.Ly2 = area.Right.GetLength() / 1000f;
                lambda.S = area.GetArea() / 1000000f;
                lambda.Value = lambda.S / lambda.L;
                lambda.Formula = lambda.S.ToString("0.000") + " / (" + lambda.Lx1.ToString("0.000") + " + " + lambda.Lx2.ToString("0.000") + " + "
                    + lambda.Ly1.ToString("0.000") + " + " + lambda.Ly2.ToString("0.000") + ") = " + lambda.Value.ToString("0.00");
                m_LambdaList.Add(lambda);
            }
        }
        #endregion

        #region プロパティ
        public List<Lambda> LambdaList
        {
            get { return m_LambdaList; }
        }
        internal DrawingPanel Dp
        {
            get { return m_Dp; }
        }
        /// <summary>
        /// スラブ表の薄い方の底盤厚（一般地域150、それ以外200）
        /// </summary>
        internal float ThinThickness
        {
            // Any region string other than exactly 一般地域 takes the thicker 200 value.
            get { return m_Fd.BuildRegion == "一般地域" ? 150f : 200f; }
        }
        #endregion

        #region メソッド
        private List<PolygonObject> GetPolygons(LayerEnum layer)
        {
            List<PolygonObject> ret = new List<PolygonObject>();
            for (int i = 0; i < m_Dp.Polygons.Count; i++)
            {
                // Layers are matched by comparing against the enum name as text, so the match must
                // be exact.
                if (m_Dp.Polygons[i].Layer == layer.ToString()) ret.Add(m_Dp.Polygons[i]);
            }
            return ret;
        }

        /// <summary>
        /// 梁のλ：梁に辺が重なる負担区画のλの和
        /// </summary>
        internal float GetLambda(LineObject line)
        {
            float ret = 0f;
            for (int i = 0; i < m_Areas.Count; i++)
            {
                // A beam bordering two areas adds both λ values; a beam bordering no area gets 0.
                if (Array.Exists(m_Areas[i].Side, s => s.IsDuplicate(line))) ret += m_LambdaList[i].Value;
            }
            return ret;
        }

        /// <summary>
        /// 表tableのfilterに合う行。depthが正なら、梁せいF_Dがdepth以下で最も大きい行に限る。
        /// </summary>
        private DataTable Select(string table, string filter, float depth)
        {
            DataTable src = m_Ds.Tables[table];
            // With depth ≤ 0 the filter is used as given. Otherwise the largest F_D not above
            // depth is found among the matching rows, and the filter is narrowed to that exact
            // F_D. Example: F_D values 450, 600 and 750 with depth 700 pick 600. If every F_D
            // exceeds depth, d stays -1 and no row matches.
            if (depth > 0)
            {
                float d = -1f;
                foreach (DataRow dr in src.Select(filter))
                {
                    float v = Convert.ToSingle(dr["F_D"]);
                    if (v <= depth && v > d) d = v;
                }
                // Invariant culture keeps the decimal point a period, so the filter expression
                // parses the same in any locale.
                filter += (filter == string.Empty ? "" : " AND ") + "F_D = " + d.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // Clone copies only the schema and ImportRow copies each matching row, so the result
            // is detached from m_Ds.
            DataTable dt = src.Clone();
            foreach (DataRow dr in src.Select(filter)) dt.ImportRow(dr);
            return dt;
        }

        private string ModuleFilter
        {
            // Example: a grid pitch of 455 gives the filter F_Module = 910.
            get { return "F_Module = " + (2f * m_Fd.GridPitch).ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// べた基礎底盤の配筋表（建設地域と基準寸法に合う行）
        /// </summary>
        public DataTable GetSlabTable()
        {
            // Every region other than 一般地域 is mapped to the 多雪区域 rows.
            return Select("Slab", "F_Region = '" + (m_Fd.BuildRegion == "一般地域" ? "一般地域" : "多雪区域") + "' AND " + ModuleFilter, 0f);
        }

        /// <summary>
        /// 短辺長さを表の短辺長さ（以上で最小、無ければそのまま）に、底盤厚を表の薄い方か厚い方に合わせる
        /// </summary>
        public float[] GetAdjustedValue(float shortLength, float thickness)
        {
            // Finds the smallest table short length that is not below shortLength. Example: table
            // values 2730, 3640 and 4550 with an input of 3000 give 3640. An input above every
            // table value is returned unchanged. Thickness snaps to ThinThickness + 50 when it is
            // at or above that value, and to ThinThickness otherwise; in 一般地域, 190 becomes 150 and
            // 210 becomes 200.
            float length = float.MaxValue;
            foreach (DataRow dr in GetSlabTable().Rows)
            {
                float v = Convert.ToSingle(dr["F_SLength"]);
                if (v >= shortLength && v < length) length = v;
            }
            return new float[] { length == float.MaxValue ? shortLength : length, thickness >= ThinThickness + 50f ? ThinThickness + 50f : ThinThickness };
        }

        /// <summary>
        /// 布基礎底盤の幅と補強筋(D10)ピッチの表
        /// </summary>
        public DataTable GetBaseTable(float h1, float h2, string location)
        {
            // h1 + h2 is the depth that selects the F_D row set. location is placed inside single
            // quotes in the filter, so it must not contain one.
            return Select("Base", "F_Location = '" + location + "'", h1 + h2);
        }

        /// <summary>
        /// 基礎梁をdepth(mm)下げた場合の底盤幅：下げた分の鉄筋コンクリート重量だけ地耐力を減らし、幅を比例して広げる(50mm切上げ)
        /// </summary>
        public DataTable GetAdjustedBaseTable(float depth, float soilCapacity)
        {
            DataTable dt = new DataTable("AdjustedBase");
            foreach (string c in new string[] { "F_OriginalBaseWidth", "F_BaseWidth", "F_LowerDepth", "F_ApparentSoilCapacity", "F_b" }) dt.Columns.Add(c, typeof(float));
            // The apparent capacity removes the weight of the concrete added by lowering the beam,
            // SgRc × depth in m. Each width from 400 to 900, in steps of 100, is scaled by
            // soilCapacity / apparent and rounded up to a multiple of 50. Example: capacity 30,
            // SgRc 24 and depth 250 give an apparent capacity of 24, and width 600 becomes 750.
            float apparent = soilCapacity - Footing.SgRc * depth / 1000f;
            for (float width = 400f; width <= 900f; width += 100f)
            {
                // Every row takes its F_b value from a newly constructed default Footing.
                dt.Rows.Add(width, (float)Math.Ceiling(width * soilCapacity / apparent / 50f) * 50f, depth, apparent, new Footing().b);
            }
            return dt;
        }

        /// <summary>
        /// 長期荷重時の主筋量の表。useModuleなら基準寸法のｽﾊﾟﾝだけ。
        /// </summary>
        public DataTable GetBeamLongTable(float h1, float h2, string location, bool useModule)
        {
            // useModule adds the module filter, keeping only spans equal to twice the grid pitch.
            return Select("BeamLong", "F_Location = '" + location + "'" + (useModule ? " AND " + ModuleFilter : ""), h1 + h2);
        }

        /// <summary>
        /// 短期水平荷重時の主筋量の表（告示表三の接合部と耐力壁長さ）。useModuleなら基準寸法の壁長さだけ。
        /// </summary>
        public DataTable GetBeamShortTable(float h1, float h2, bool useModule)
        {
            // Without useModule the filter is empty, so only the depth narrowing applies.
            return Select("BeamShort", useModule ? ModuleFilter : string.Empty, h1 + h2);
        }

        /// <summary>
        /// 中間梁の短期荷重の低減係数Rgkの表
        /// </summary>
        public DataTable GetRgkTable()
        {
            // A depth of 0 skips the F_D narrowing, so the whole Rgk table is returned.
            return Select("Rgk", string.Empty, 0f);
        }
        #endregion
    }
}
