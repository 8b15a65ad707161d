/*
 * Wraps one drawn line segment as a wall and works out its kind, floor, length, height and load
 * figures once, in the constructor, from the segment's tag, layer name and Info dictionary. Most
 * properties then return those cached values, while the wall-mark and n values are recomputed from
 * NCLeft/NCRight on every read. DrawElevation projects the wall into an elevation view for one of
 * four directions and adds a rectangle, with optional value labels, to a DrawingPanel, offset by
 * Origin, which the caller sets beforehand. WallSortComparer orders walls first by orientation and
 * then by the position of their Left point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SYRALIO;
using System.Drawing.Drawing2D;

namespace FootingDesigner {
    public class Wall {
        #region メンバー

        /// <summary>
        /// クラス名
        /// </summary>
        private string m_ClassName = "Wall";

        /// <summary>
        /// メインクラスの参照
        /// </summary>
        private Fd m_Fd = null;

        /// <summary>
        /// 線分オブジェクトの参照
        /// </summary>
        private LineObject m_Object = null;

        /// <summary>
        /// 鉛直面材リスト配列のインデックス
        /// </summary>
        private int m_Index = -1;

        /// <summary>
        /// 始点
        /// </summary>
        private PointF m_Start = PointF.Empty;

        /// <summary>
        /// 終点
        /// </summary>
        private PointF m_End = PointF.Empty;

        /// <summary>
        /// 名前
        /// </summary>
        private string m_Name = string.Empty;

        /// <summary>
        /// 種別
        /// </summary>
        private WallTypeEnum m_Type = WallTypeEnum.Bearing;

        /// <summary>
        /// 階
        /// </summary>
        private int m_Floor = 1;

        /// <summary>
        /// 位置
        /// </summary>
        private string m_Location = string.Empty;

        /// <summary>
        /// 範囲
        /// </summary>
        private string m_Range = string.Empty;

        /// <summary>
        /// 耐力壁かどうか
        /// </summary>
        private bool m_IsBearing = false;

        /// <summary>
        /// 壁長さ
        /// </summary>
        private float m_Length = 0f;

        /// <summary>
        /// 壁上端
        /// </summary>
        private float m_Top = 0f;

        /// <summary>
        /// 壁下端
        /// </summary>
        private float m_Bottom = 0f;

        /// <summary>
        /// 負担荷重比
        /// </summary>
        private float m_Ratio = 1f;

        /// <summary>
        /// Read from the Info key "NL" only for types other than FrameBearing and NativeBearing,
        /// and otherwise left at 0; DrawElevation prints it as the green label centred near the top
        /// of the wall.
        /// </summary>
        private float m_NL = 0f;

        /// <summary>
        /// 外周部など[kN]
        /// </summary>
        private float m_NLLeft = 0f;

        /// <summary>
        /// 外周部など[kN]
        /// </summary>
        private float m_NLRight = 0f;

        /// <summary>
        /// 現場壁量[kN]
        /// </summary>
        private float m_NSLeft = 0f;

        /// <summary>
        /// 現場壁量[kN]
        /// </summary>
        private float m_NSRight = 0f;

        /// <summary>
        /// 現場壁量(たす)[kN]
        /// </summary>
        private float m_NSLeftPlus = 0f;

        /// <summary>
        /// 現場壁量(たす)[kN]
        /// </summary>
        private float m_NSRightPlus = 0f;

        /// <summary>
        /// 現場壁量(ひく)[kN/m]
        /// </summary>
        private float m_NSLeftMinus = 0f;

        /// <summary>
        /// 現場壁量(ひく)[kN/m]
        /// </summary>
        private float m_NSRightMinus = 0f;

        /// <summary>
        /// 基準耐力[kN/m]
        /// </summary>
        private float m_NCLeft = 0f;

        /// <summary>
        /// 基準耐力[kN/m]
        /// </summary>
        private float m_NCRight = 0f;

        /// <summary>
        /// 基準耐力[kN/m]
        /// </summary>
        private float m_NC = 0f;

        /// <summary>
        /// 描画用のドローイング
        /// </summary>
        private Drawing m_Drawing = null;

        /// <summary>
        /// 原点
        /// </summary>
        private PointF m_Origin = PointF.Empty;
        #endregion
        #region 公開メソッド

        /// <summary>
        /// Everything is read from the segment here and cached, so later changes to the segment are
        /// not reflected in Start, End, Name, Type, Floor, Location, Range, Length or the load
        /// fields. Every Info value that is present must convert with Convert.ToSingle, or
        /// construction throws.
        /// </summary>
        public Wall(Fd fd, DrawingPanel dp, LineObject wall) {
            m_Fd = fd;

            m_Object = wall;

            m_Start = m_Object.Left;
            m_End = m_Object.Right;

            m_Name = m_Object.Name;

            // The exact FrameBearing and NativeBearing matches come first because both names also
            // contain "Bearing" and would otherwise fall into the Bearing case. "Bearing" is
            // tested before "Support" and "Partition", so a tag containing several keywords counts
            // as Bearing. A tag matching none leaves the default Bearing.
            if (m_Object.Tag == WallTypeEnum.FrameBearing.ToString()) {
                m_Type = WallTypeEnum.FrameBearing;
            } else if (m_Object.Tag == WallTypeEnum.NativeBearing.ToString()) {
                m_Type = WallTypeEnum.NativeBearing;
            } else if (m_Object.Tag.IndexOf("Bearing") != -1 ||
                       m_Object.Tag.IndexOf("耐力壁") != -1) {
                m_Type = WallTypeEnum.Bearing;
            } else if (m_Object.Tag.IndexOf("Support") != -1 ||
                       m_Object.Tag.IndexOf("支持壁") != -1) {
                m_Type = WallTypeEnum.Support;
            } else if (m_Object.Tag.IndexOf("Partition") != -1 ||
                       m_Object.Tag.IndexOf("間仕切壁") != -1) {
                m_Type = WallTypeEnum.Partition;
            }

            // The floor is the last character of the layer name, so a layer "Wall2" gives 2. A
            // non-digit last character throws a FormatException, and an empty layer name throws
            // before parsing.
            m_Floor = Convert.ToInt32(m_Object.Layer.Substring(m_Object.Layer.Length - 1));

            // Location and range text are computed once against the given panel and are only
            // joined later by LocationAndRange.
            m_Location = Fd.GetLineLocation(dp, m_Object, false);
            m_Range = Fd.GetLineRange(dp, m_Object, false);

            // The length is fixed at construction and feeds Mh.
            m_Length = m_Object.GetLength();

            // This is true for FrameBearing, NativeBearing and any tag containing "Bearing" or
            // "耐力壁". It is false for a tag that matches neither, even though Type may then be Bearing.
            m_IsBearing = m_Object.Tag.IndexOf("Bearing") != -1 ||
                          m_Object.Tag.IndexOf("耐力壁") != -1;

            // Neither bottom nor top changes after this point, so Height is always 2400 and only
            // the absolute level follows Footing.StandardHeight at construction time.
            m_Bottom = Footing.StandardHeight;
            m_Top = m_Bottom + 2400f;

            // Each type reads its own set of Info keys, and any missing key leaves its field at 0.
            // Types other than FrameBearing and NativeBearing take the single NL and the NS pairs.
            // FrameBearing takes NLLeft/NLRight instead of NL/NSLeft/NSRight. NativeBearing takes
            // only the NC pair.
            if (m_Type != WallTypeEnum.FrameBearing && m_Type != WallTypeEnum.NativeBearing) {
                if (m_Object.Info.ContainsKey("NL"))
                    m_NL = Convert.ToSingle(m_Object.Info["NL"]);
                if (m_Object.Info.ContainsKey("NSLeft"))
                    m_NSLeft = Convert.ToSingle(m_Object.Info["NSLeft"]);
                if (m_Object.Info.ContainsKey("NSRight"))
                    m_NSRight = Convert.ToSingle(m_Object.Info["NSRight"]);
                if (m_Object.Info.ContainsKey("NSLeftPlus"))
                    m_NSLeftPlus = Convert.ToSingle(m_Object.Info["NSLeftPlus"]);
                if (m_Object.Info.ContainsKey("NSRightPlus"))
                    m_NSRightPlus = Convert.ToSingle(m_Object.Info["NSRightPlus"]);
                if (m_Object.Info.ContainsKey("NSLeftMinus"))
                    m_NSLeftMinus = Convert.ToSingle(m_Object.Info["NSLeftMinus"]);
                if (m_Object.Info.ContainsKey("NSRightMinus"))
                    m_NSRightMinus = Convert.ToSingle(m_Object.Info["NSRightMinus"]);
            } else if (m_Type == WallTypeEnum.FrameBearing) {
                // FrameBearing never reads NSLeft or NSRight, so DrawElevation's red labels and Mh
                // see 0 for such walls unless a caller sets them.
                if (m_Object.Info.ContainsKey("NLLeft"))
                    m_NLLeft = Convert.ToSingle(m_Object.Info["NLLeft"]);
                if (m_Object.Info.ContainsKey("NLRight"))
                    m_NLRight = Convert.ToSingle(m_Object.Info["NLRight"]);
                if (m_Object.Info.ContainsKey("NSLeftPlus"))
                    m_NSLeftPlus = Convert.ToSingle(m_Object.Info["NSLeftPlus"]);
                if (m_Object.Info.ContainsKey("NSRightPlus"))
                    m_NSRightPlus = Convert.ToSingle(m_Object.Info["NSRightPlus"]);
                if (m_Object.Info.ContainsKey("NSLeftMinus"))
                    m_NSLeftMinus = Convert.ToSingle(m_Object.Info["NSLeftMinus"]);
                if (m_Object.Info.ContainsKey("NSRightMinus"))
                    m_NSRightMinus = Convert.ToSingle(m_Object.Info["NSRightMinus"]);
            } else {
                // Only NativeBearing reaches this branch, because the first test excludes both
                // framed types and the second catches FrameBearing.
                if (m_Object.Info.ContainsKey("NCLeft"))
                    m_NCLeft = Convert.ToSingle(m_Object.Info["NCLeft"]);
                if (m_Object.Info.ContainsKey("NCRight"))
                    m_NCRight = Convert.ToSingle(m_Object.Info["NCRight"]);

                // NC keeps the larger side, so NCLeft 5.1 and NCRight 7.5 give NC 7.5; on a tie
                // the left value is taken. NC is set only here and through its setter, so it stays
                // 0 for the other types.
                if (m_NCLeft >= m_NCRight)
                    m_NC = m_NCLeft;
                else
                    m_NC = m_NCRight;
            }
        }

        #endregion
        #region プロパティ

        /// <summary>
        /// Replacing the segment does not refresh the cached fields, but MidPoint, IsHorizontal,
        /// IsVertical and WallSortComparer read the new segment directly.
        /// </summary>
        public LineObject Object {
            get { return m_Object; }
            set { m_Object = value; }
        }

        public PointF Start {
            get { return m_Start; }
        }

        public PointF End {
            get { return m_End; }
        }

        public float Sx {
            get { return m_Start.X; }
        }

        public float Sy {
            get { return m_Start.Y; }
        }

        public float Ex {
            get { return m_End.X; }
        }

        public float Ey {
            get { return m_End.Y; }
        }

        /// <summary>
        /// Read live from the segment rather than from the cached Start and End.
        /// </summary>
        public PointF MidPoint {
            get { return m_Object.MidPoint; }
        }

        public float Bottom {
            get { return m_Bottom; }
        }

        public float Top {
            get { return m_Top; }
        }

        /// <summary>
        /// Always 2400, since both ends are fixed in the constructor 2400 apart.
        /// </summary>
        public float Height {
            get { return m_Top - m_Bottom; }
        }

        /// <summary>
        /// Stays -1 until a caller assigns the wall's position in its list.
        /// </summary>
        public int Index {
            get { return m_Index; }
            set { m_Index = value; }
        }

        public string Name {
            get { return m_Name; }
        }

        public WallTypeEnum Type {
            get { return m_Type; }
        }

        public int Floor {
            get { return m_Floor; }
        }

        public string Location {
            get { return m_Location; }
        }

        public string Range {
            get { return m_Range; }
        }

        /// <summary>
        /// The two texts are joined with a single space, so an empty range still leaves a trailing
        /// space.
        /// </summary>
        public string LocationAndRange {
            get { return m_Location + " " + m_Range; }
        }

        public float Length {
            get { return m_Length; }
        }

        /// <summary>
        /// 耐力壁なのかどうかを返します
        /// </summary>
        public bool IsBearing {
            get { return m_IsBearing; }
        }

        /// <summary>
        /// 水平な線分かどうか
        /// </summary>
        public bool IsHorizontal {
            get { return m_Object.IsHorizontal; }
        }

        /// <summary>
        /// 垂直な線分かどうか
        /// </summary>
        public bool IsVertical {
            get { return m_Object.IsVertical; }
        }

        /// <summary>
        /// 負担荷重比
        /// </summary>
        public float Ratio {
            // Starts at 1 and is only stored here; nothing in this class uses it in a calculation.
            get { return m_Ratio; }
            set { m_Ratio = value; }
        }

        public float NL {
            get { return m_NL; }
            set { m_NL = value; }
        }

        public float NLLeft {
            get { return m_NLLeft; }
            set { m_NLLeft = value; }
        }

        public float NLRight {
            get { return m_NLRight; }
            set { m_NLRight = value; }
        }

        public float NSLeft {
            get { return m_NSLeft; }
            set { m_NSLeft = value; }
        }

        public float NSRight {
            get { return m_NSRight; }
            set { m_NSRight = value; }
        }

        public float NSLeftPlus {
            get { return m_NSLeftPlus; }
            set { m_NSLeftPlus = value; }
        }

        public float NSRightPlus {
            get { return m_NSRightPlus; }
            set { m_NSRightPlus = value; }
        }

        public float NSLeftMinus {
            get { return m_NSLeftMinus; }
            set { m_NSLeftMinus = value; }
        }

        public float NSRightMinus {
            get { return m_NSRightMinus; }
            set { m_NSRightMinus = value; }
        }

        /// <summary>
        /// Changing either side takes effect at once in NoticeLeft/NoticeRight and NLeft/NRight,
        /// but NC is not recalculated.
        /// </summary>
        public float NCLeft {
            get { return m_NCLeft; }
            set { m_NCLeft = value; }
        }

        public float NCRight {
            get { return m_NCRight; }
            set { m_NCRight = value; }
        }

        /// <summary>
        /// Independent of NCLeft and NCRight after construction; setting it does not change the
        /// per-side values.
        /// </summary>
        public float NC {
            get { return m_NC; }
            set { m_NC = value; }
        }

        /// <summary>
        /// Recomputed from NCLeft on every read through GetNotice, and NoticeRight does the same
        /// from NCRight.
        /// </summary>
        public string NoticeLeft {
            get { return GetNotice(true); }
        }

        public string NoticeRight {
            get { return GetNotice(false); }
        }

        /// <summary>
        /// Recomputed from the per-side NC on every read through GetN, so these follow the table or
        /// the division fallback.
        /// </summary>
        public float NLeft {
            get { return GetN(true); }
        }

        public float NRight {
            get { return GetN(false); }
        }

        /// <summary>
        /// The side whose NS has the larger magnitude is used, keeping the sign, and the left side
        /// wins ties.
        /// </summary>
        public float Mh {
            get {
                float ns = m_NSLeft;
                if (Math.Abs(m_NSRight) > Math.Abs(m_NSLeft))
                    ns = m_NSRight;

                // With NSLeft 2, NSRight -3 and Length 1820, ns is -3 and the result is 3 × 1820 /
                // 1000 = 5.46; the sign is the opposite of the chosen NS.
                return -ns * m_Length / 1000f;
            }
        }

        /// <summary>
        /// Only stored and returned here; DrawElevation does not use it.
        /// </summary>
        public Drawing Drawing {
            get { return m_Drawing; }
            set { m_Drawing = value; }
        }

        /// <summary>
        /// Every point DrawElevation emits is offset from this, so it must be set before drawing;
        /// it stays PointF.Empty otherwise.
        /// </summary>
        public PointF Origin {
            get { return m_Origin; }
            set { m_Origin = value; }
        }
        #endregion
        #region メソッド

        /// <summary>
        /// 表示記号を取得します
        /// </summary>
        /// <param name="isLeft">左か右か</param>
        public string GetNotice(bool isLeft) {
            // Picks one side's NC value and maps it to a one-character mark through the fixed
            // table below.
            float nc = m_NCLeft;
            if (!isLeft)
                nc = m_NCRight;

            // The tests use exact float equality, so only values that are exactly one of the
            // listed numbers (as 3.4 parsed into a float) match; anything else, including negative
            // values, returns an empty string.
            if (nc == 0) return "い";
            else if (nc == 3.4f) return "ろ";
            else if (nc == 5.1f) return "は";
            else if (nc == 7.5f) return "に";
            else if (nc == 8.5f) return "ほ";
            else if (nc == 10f) return "へ";
            else if (nc == 15f) return "と";
            else if (nc == 20f) return "ち";
            else if (nc == 25f) return "り";
            else if (nc == 30f) return "ぬ";
            else return string.Empty;
        }

        /// <summary>
        /// nを取得します
        /// </summary>
        /// <param name="isLeft">左か右か</param>
        public float GetN(bool isLeft) {
            // Uses the same side choice and the same NC values as GetNotice, so a value that has a
            // mark also has an entry here.
            float nc = m_NCLeft;
            if (!isLeft)
                nc = m_NCRight;

            // Listed values take the table entry ahead of the division, so 3.4 gives 0.65 even
            // though 3.4 / 5.3 is about 0.64. An unlisted value such as 12 falls through to 12 /
            // 5.3 ≈ 2.26, and 0 returns 0.
            if (nc == 0) return 0f;
            else if (nc == 3.4f) return 0.65f;
            else if (nc == 5.1f) return 1.0f;
            else if (nc == 7.5f) return 1.4f;
            else if (nc == 8.5f) return 1.6f;
            else if (nc == 10f) return 1.8f;
            else if (nc == 15f) return 2.8f;
            else if (nc == 20f) return 3.7f;
            else if (nc == 25f) return 4.7f;
            else if (nc == 30f) return 5.6f;
            else return nc / 5.3f;
        }

        /// <summary>
        /// Adds four lines outlining the wall between m_Bottom and m_Top to dp.Lines. When
        /// drawStress is true it also adds three labels to dp.Strings. The horizontal position
        /// comes from the segment's X for South and North and from its Y for East and the remaining
        /// case. North and that remaining case mirror the coordinate about Origin.X.
        /// </summary>
        public void DrawElevation(DrawingPanel dp, DirectionEnum direction, bool drawStress) {
            // Stays null unless stress labels are drawn, so the finally block disposes a Graphics
            // only when one was created.
            Graphics g = null;

            try {
                Color color = Color.Green;
                DashStyle style = DashStyle.Solid;
                // Every line and label goes on the Wall1 layer whatever the wall's floor.
                string layerName = LayerEnum.Wall1.ToString();

                // South keeps the plan X as drawn, so Left.X = 0 and Right.X = 910 place the wall
                // from Origin.X to Origin.X + 910.
                if (direction == DirectionEnum.South) {
                    PointF pointi = new PointF(m_Origin.X + m_Object.Left.X,
                                               m_Origin.Y + m_Bottom);
                    PointF pointj = new PointF(m_Origin.X + m_Object.Right.X,
                                               m_Origin.Y + m_Bottom);
                    // Bottom edge of the outline; the next three Add calls draw the top edge, then
                    // the vertical side at the Left end, then the one at the Right end.
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X + m_Object.Left.X,
                                        m_Origin.Y + m_Top);
                    pointj = new PointF(m_Origin.X + m_Object.Right.X,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X + m_Object.Left.X,
                                        m_Origin.Y + m_Bottom);
                    pointj = new PointF(m_Origin.X + m_Object.Left.X,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X + m_Object.Right.X,
                                        m_Origin.Y + m_Bottom);
                    pointj = new PointF(m_Origin.X + m_Object.Right.X,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    if (drawStress) {
                        // The Graphics is only used to measure label text; nothing is drawn
                        // through it.
                        g = dp.CreateGraphics();

                        // This temporary segment 200 below the top exists only to supply the
                        // midpoint for centring the NL label.
                        pointi = new PointF(m_Origin.X + m_Object.Left.X,
                                            m_Origin.Y + m_Top - 200f);
                        pointj = new PointF(m_Origin.X + m_Object.Right.X,
                                            m_Origin.Y + m_Top - 200f);
                        LineObject line = new LineObject(pointi, pointj);

                        string str = m_NL.ToString("0.0");
                        Font font = new Font("ＭＳ ゴシック", 8f);
                        // Text is measured in pixels, truncated to whole numbers, and passed
                        // through dp.ConvertToWcs so its width can be used as an offset among the
                        // drawing coordinates.
                        SizeF s = g.MeasureString(str, font);
                        Size Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        // Moving left by half the text width centres the label on the wall's
                        // midpoint.
                        PointF p = new PointF(line.MidPoint.X - s.Width / 2f,
                                              line.MidPoint.Y);
                        dp.Strings.Add(str, p, 0f, font, Color.Green, layerName);

                        str = m_NSLeft.ToString("0.0");
                        s = g.MeasureString(str, font);
                        Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        // The NSLeft label starts at the Left end, 500 below the top; its
                        // converted width is computed but not used for the position.
                        p = new PointF(m_Origin.X + m_Object.Left.X,
                                               m_Origin.Y + m_Top - 500f);
                        dp.Strings.Add(str, p, 0f, font, Color.Red, layerName);

                        str = m_NSRight.ToString("0.0");
                        s = g.MeasureString(str, font);
                        Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        // Subtracting the width makes the NSRight label end at the Right end, 800
                        // below the top, so both side labels sit inside the span when Left lies
                        // before Right.
                        p = new PointF(m_Origin.X + m_Object.Right.X - s.Width,
                                               m_Origin.Y + m_Top - 800f);
                        dp.Strings.Add(str, p, 0f, font, Color.Red, layerName);
                    }
                } else if (direction == DirectionEnum.North) {
                    // North mirrors X about Origin.X, so Left.X = 0 and Right.X = 910 span
                    // Origin.X down to Origin.X - 910.
                    PointF pointi = new PointF(m_Origin.X - m_Object.Left.X,
                                               m_Origin.Y + m_Bottom);
                    PointF pointj = new PointF(m_Origin.X - m_Object.Right.X,
                                               m_Origin.Y + m_Bottom);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X - m_Object.Left.X,
                                        m_Origin.Y + m_Top);
                    pointj = new PointF(m_Origin.X - m_Object.Right.X,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X - m_Object.Left.X,
                                        m_Origin.Y + m_Bottom);
                    pointj = new PointF(m_Origin.X - m_Object.Left.X,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X - m_Object.Right.X,
                                        m_Origin.Y + m_Bottom);
                    pointj = new PointF(m_Origin.X - m_Object.Right.X,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    if (drawStress) {
                        g = dp.CreateGraphics();

                        pointi = new PointF(m_Origin.X - m_Object.Left.X,
                                            m_Origin.Y + m_Top - 200f);
                        pointj = new PointF(m_Origin.X - m_Object.Right.X,
                                            m_Origin.Y + m_Top - 200f);
                        LineObject line = new LineObject(pointi, pointj);

                        string str = m_NL.ToString("0.0");
                        Font font = new Font("ＭＳ ゴシック", 8f);
                        SizeF s = g.MeasureString(str, font);
                        Size Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        PointF p = new PointF(line.MidPoint.X - s.Width / 2f,
                                              line.MidPoint.Y);
                        dp.Strings.Add(str, p, 0f, font, Color.Green, layerName);

                        str = m_NSLeft.ToString("0.0");
                        s = g.MeasureString(str, font);
                        Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        // Under mirroring the Left end lies on the right, so the label is shifted
                        // by its width to end there and stay inside the wall.
                        p = new PointF(m_Origin.X - m_Object.Left.X - s.Width,
                                               m_Origin.Y + m_Top - 500f);
                        dp.Strings.Add(str, p, 0f, font, Color.Red, layerName);

                        str = m_NSRight.ToString("0.0");
                        s = g.MeasureString(str, font);
                        Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        // Under mirroring the Right end lies on the left, so the NSRight label
                        // starts there without a width shift.
                        p = new PointF(m_Origin.X - m_Object.Right.X,
                                               m_Origin.Y + m_Top - 800f);
                        dp.Strings.Add(str, p, 0f, font, Color.Red, layerName);
                    }
                } else if (direction == DirectionEnum.East) {
                    // East uses the plan Y coordinate as the horizontal position, unmirrored.
                    PointF pointi = new PointF(m_Origin.X + m_Object.Left.Y,
                                               m_Origin.Y + m_Bottom);
                    PointF pointj = new PointF(m_Origin.X + m_Object.Right.Y,
                                               m_Origin.Y + m_Bottom);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X + m_Object.Left.Y,
                                        m_Origin.Y + m_Top);
                    pointj = new PointF(m_Origin.X + m_Object.Right.Y,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X + m_Object.Left.Y,
                                        m_Origin.Y + m_Bottom);
                    pointj = new PointF(m_Origin.X + m_Object.Left.Y,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X + m_Object.Right.Y,
                                        m_Origin.Y + m_Bottom);
                    pointj = new PointF(m_Origin.X + m_Object.Right.Y,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    if (drawStress) {
                        g = dp.CreateGraphics();

                        pointi = new PointF(m_Origin.X + m_Object.Left.Y,
                                            m_Origin.Y + m_Top - 200f);
                        pointj = new PointF(m_Origin.X + m_Object.Right.Y,
                                            m_Origin.Y + m_Top - 200f);
                        LineObject line = new LineObject(pointi, pointj);

                        string str = m_NL.ToString("0.0");
                        Font font = new Font("ＭＳ ゴシック", 8f);
                        SizeF s = g.MeasureString(str, font);
                        Size Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        PointF p = new PointF(line.MidPoint.X - s.Width / 2f,
                                              line.MidPoint.Y);
                        dp.Strings.Add(str, p, 0f, font, Color.Green, layerName);

                        str = m_NSLeft.ToString("0.0");
                        s = g.MeasureString(str, font);
                        Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        p = new PointF(m_Origin.X + m_Object.Left.Y,
                                               m_Origin.Y + m_Top - 500f);
                        dp.Strings.Add(str, p, 0f, font, Color.Red, layerName);

                        str = m_NSRight.ToString("0.0");
                        s = g.MeasureString(str, font);
                        Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        p = new PointF(m_Origin.X + m_Object.Right.Y - s.Width,
                                               m_Origin.Y + m_Top - 800f);
                        dp.Strings.Add(str, p, 0f, font, Color.Red, layerName);
                    }
                } else {
                    // Reached for every direction other than South, North and East. It mirrors the
                    // plan Y about Origin.X, and its label offsets follow the North branch.
                    PointF pointi = new PointF(m_Origin.X - m_Object.Left.Y,
                                               m_Origin.Y + m_Bottom);
                    PointF pointj = new PointF(m_Origin.X - m_Object.Right.Y,
                                               m_Origin.Y + m_Bottom);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X - m_Object.Left.Y,
                                        m_Origin.Y + m_Top);
                    pointj = new PointF(m_Origin.X - m_Object.Right.Y,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X - m_Object.Left.Y,
                                        m_Origin.Y + m_Bottom);
                    pointj = new PointF(m_Origin.X - m_Object.Left.Y,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    pointi = new PointF(m_Origin.X - m_Object.Right.Y,
                                        m_Origin.Y + m_Bottom);
                    pointj = new PointF(m_Origin.X - m_Object.Right.Y,
                                        m_Origin.Y + m_Top);
                    dp.Lines.Add(pointi, pointj, string.Empty, color, 1f, style, layerName);

                    if (drawStress) {
                        g = dp.CreateGraphics();

                        pointi = new PointF(m_Origin.X - m_Object.Left.Y,
                                            m_Origin.Y + m_Top - 200f);
                        pointj = new PointF(m_Origin.X - m_Object.Right.Y,
                                            m_Origin.Y + m_Top - 200f);
                        LineObject line = new LineObject(pointi, pointj);

                        string str = m_NL.ToString("0.0");
                        Font font = new Font("ＭＳ ゴシック", 8f);
                        SizeF s = g.MeasureString(str, font);
                        Size Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        PointF p = new PointF(line.MidPoint.X - s.Width / 2f,
                                              line.MidPoint.Y);
                        dp.Strings.Add(str, p, 0f, font, Color.Green, layerName);

                        str = m_NSLeft.ToString("0.0");
                        s = g.MeasureString(str, font);
                        Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        p = new PointF(m_Origin.X - m_Object.Left.Y - s.Width,
                                               m_Origin.Y + m_Top - 500f);
                        dp.Strings.Add(str, p, 0f, font, Color.Red, layerName);

                        str = m_NSRight.ToString("0.0");
                        s = g.MeasureString(str, font);
                        Size = new Size((int)s.Width, (int)s.Height);
                        s = dp.ConvertToWcs(Size);
                        p = new PointF(m_Origin.X - m_Object.Right.Y,
                                               m_Origin.Y + m_Top - 800f);
                        dp.Strings.Add(str, p, 0f, font, Color.Red, layerName);
                    }
                }
            } catch (Exception e) {
                // Any failure is rethrown with the message plus "(Wall.DrawElevation)". Lines and
                // strings already added to the panel before the failure remain there.
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".DrawElevation)");
            } finally {
                // Runs on both success and failure, so the measuring Graphics is released either
                // way.
                if (g != null)
                    g.Dispose();
            }
        }
        #endregion
    }

    /// <summary>
    /// Orders walls by orientation group first, then by the Left point of their segments. Defaults
    /// are CompareY true and Ascending.
    /// </summary>
    public class WallSortComparer : IComparer<Wall> {
        /// <summary>
        /// Ｙ方向かどうか
        /// </summary>
        private bool m_CompareY = true;

        /// <summary>
        /// 昇順か降順か
        /// </summary>
        private SortOrder m_SortOrder = SortOrder.Ascending;

        /// <summary>
        /// 引数なしのコンストラクタ
        /// </summary>
        public WallSortComparer() {
        }

        /// <summary>
        /// 昇順か降順かを指定するコンストラクタ
        /// </summary>
        /// <param name="sortOrder">昇順か降順か</param>
        public WallSortComparer(SortOrder sortOrder) {
            m_SortOrder = sortOrder;
        }

        /// <summary>
        /// Ｙ方向かどうかを指定するコンストラクタ
        /// </summary>
        public WallSortComparer(bool compareY, SortOrder sortOrder) {
            m_CompareY = compareY;
            m_SortOrder = sortOrder;
        }

        /// <summary>
        /// 昇順か降順か
        /// </summary>
        public SortOrder SortOrder {
            get { return m_SortOrder; }
            set { m_SortOrder = value; }
        }

        /// <summary>
        /// Ｙ方向かどうか
        /// </summary>
        public bool CompareY {
            get { return m_CompareY; }
            set { m_CompareY = value; }
        }

        /// <summary>
        /// 比較メソッド
        /// </summary>
        public int Compare(Wall wall1, Wall wall2) {
            LineObject l1 = wall1.Object;
            LineObject l2 = wall2.Object;

            int result = 0;
            // CompareY only decides which orientation group comes first; ordering within a group
            // is the same either way.
            if (m_CompareY) {
                // These early returns skip the SortOrder step at the end, so Descending reverses
                // order only within a group and never swaps the groups.
                if (l1.IsHorizontal && l2.IsVertical)
                    return -1;
                else if (l1.IsVertical && l2.IsHorizontal)
                    return 1;
                else if (l1.IsVertical && l2.IsVertical) {
                    // Vertical segments are ordered by the X of their Left point and then by its
                    // Y, so two walls at X = 0 with Left.Y 0 and 910 sort in that order.
                    float dif = l1.Left.X - l2.Left.X;
                    if (dif == 0)
                        dif = l1.Left.Y - l2.Left.Y;
                    if (dif > 0)
                        result = 1;
                    else if (dif < 0)
                        result = -1;
                } else {
                    // Reached when both segments are horizontal, and also when either one is
                    // neither horizontal nor vertical. Such pairs are ordered by the Y of the Left
                    // point and then by its X.
                    float dif = l1.Left.Y - l2.Left.Y;
                    if (dif == 0)
                        dif = l1.Left.X - l2.Left.X;
                    if (dif > 0)
                        result = 1;
                    else if (dif < 0)
                        result = -1;
                }
            } else {
                // With CompareY false, vertical walls come before horizontal ones, and the
                // tie-breaking below matches the CompareY branch.
                if (l1.IsHorizontal && l2.IsVertical)
                    return 1;
                else if (l1.IsVertical && l2.IsHorizontal)
                    return -1;
                else if (l1.IsVertical && l2.IsVertical) {
                    float dif = l1.Left.X - l2.Left.X;
                    if (dif == 0)
                        dif = l1.Left.Y - l2.Left.Y;
                    if (dif > 0)
                        result = 1;
                    else if (dif < 0)
                        result = -1;
                } else {
                    float dif = l1.Left.Y - l2.Left.Y;
                    if (dif == 0)
                        dif = l1.Left.X - l2.Left.X;
                    if (dif > 0)
                        result = 1;
                    else if (dif < 0)
                        result = -1;
                }
            }

            // The result is 0 only when both segments are in the same group and share a Left
            // point; descending order negates the within-group result.
            if (m_SortOrder == SortOrder.Ascending)
                return result;
            else
                return -result;
        }
    }
}
