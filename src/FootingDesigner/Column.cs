/*
 * Wraps a column point from the plan drawing. It copies the point's name, floor, location text and
 * load values and draws the column into an elevation view on a DrawingPanel. The constructor reads
 * the floor from the last character of the point's layer name and reads the optional NL, NSPlus
 * and NSMinus entries from its Info dictionary. Bottom is Footing.StandardHeight and Top is 2400
 * above it. Origin must be set before DrawElevation, because every elevation point is offset by
 * it. Drawing failures are rethrown as ApplicationException, tagged with the class and method
 * name.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
    public class Column
    {
        #region Field
        /// <summary>
        /// Appended to error messages, together with the method name, in DrawElevation.
        /// </summary>
        private string m_ClassName = "Column";
        private Fd m_Fd = null;
        private DrawingPanel m_Dp = null;
        private Drawing m_Drawing = null;
        /// <summary>
        /// Added to every coordinate DrawElevation produces; it stays PointF.Empty until a caller
        /// sets it.
        /// </summary>
        private PointF m_Origin = PointF.Empty;
        private string m_Layer = DxfLayerEnum.BODY.ToString();
        private string m_LineType = LineTypeEnum.SOLID.ToString();
        private PointObject m_Object = null;
        /// <summary>
        /// Stays -1 until a caller assigns it through Index.
        /// </summary>
        private int m_Index = -1;
        private string m_Name = string.Empty;
        private int m_Floor = 1;
        private string m_Location = string.Empty;
        private float m_Top = 0;
        private float m_Bottom = 0;
        /// <summary>
        /// NL, NSPlus and NSMinus stay zero when the point's Info has no matching key.
        /// </summary>
        private float m_NL = 0;
        private float m_NSPlus = 0;
        private float m_NSMinus = 0;
        #endregion
        #region Constructor
        public Column(Fd fd, DrawingPanel dp, PointObject column)
        {
            m_Fd = fd;
            m_Dp = dp;
            m_Object = column;
            m_Name = m_Object.Name;
            // Only the last character of the layer name is parsed, and it must be a digit, or
            // Convert.ToInt32 throws. Example: a layer ending in "2" gives floor 2.
            m_Floor = Convert.ToInt32(m_Object.Layer.Substring(m_Object.Layer.Length - 1));
            // The location text depends on m_Fd's IsReverse flag as it is at construction time.
            m_Location = Fd.GetPointInfo(dp, m_Object, m_Fd.IsReverse);
            m_Bottom = Footing.StandardHeight;
            // The column height is fixed at 2400 drawing units above the footing's standard
            // height.
            m_Top = m_Bottom + 2400;
            // Each stored Info value is parsed with Convert.ToSingle, so a value that is not
            // numeric throws during construction.
            if (m_Object.Info.ContainsKey("NL")) m_NL = Convert.ToSingle(m_Object.Info["NL"]);
            if (m_Object.Info.ContainsKey("NSPlus")) m_NSPlus = Convert.ToSingle(m_Object.Info["NSPlus"]);
            if (m_Object.Info.ContainsKey("NSMinus")) m_NSMinus = Convert.ToSingle(m_Object.Info["NSMinus"]);
        }
        #endregion
        #region Property
        public Drawing Drawing { get { return m_Drawing; } set { m_Drawing = value; } }
        public PointF Origin { get { return m_Origin; } set { m_Origin = value; } }
        public PointObject Object { get { return m_Object; } set { m_Object = value; } }
        /// <summary>
        /// Point, X and Y read through the current Object. Name, Floor, Location and the loads were
        /// copied at construction, so replacing Object leaves those unchanged.
        /// </summary>
        public PointF Point { get { return m_Object.Point; } }
        public float X { get { return m_Object.X; } }
        public float Y { get { return m_Object.Y; } }
        public float Bottom { get { return m_Bottom; } }
        public float Top { get { return m_Top; } }
        public int Index { get { return m_Index; } set { m_Index = value; } }
        public string Name { get { return m_Name; } }
        public int Floor { get { return m_Floor; } }
        public string Location { get { return m_Location; } }

        public float NL { get { return m_NL; } set { m_NL = value; } }
        public float NSPlus { get { return m_NSPlus; } set { m_NSPlus = value; } }
        public float NSMinus { get { return m_NSMinus; } set { m_NSMinus = value; } }
        #endregion
        #region Method
        /// <summary>
        /// The direction picks which plan coordinate becomes the horizontal axis of the elevation.
        /// South uses +X, North uses −X, East uses +Y and any other direction uses −Y. South and
        /// East draw a w-wide outline from Bottom to Top and can add a load label. North and the
        /// final branch draw a single vertical line, and their drawStress blocks add nothing.
        /// </summary>
        public void DrawElevation(DrawingPanel dp, DirectionEnum direction, bool drawStress)
        {
            Graphics objGraphics = null;
            try
            {
                Color color = Color.Aqua;
                DashStyle dashStyle = DashStyle.Solid;
                string layer = LayerEnum.Wall.ToString();
                // Outline width in drawing units. Example: with X = 3000 and a zero origin, the
                // vertical edges fall at 2955 and 3045.
                float w = 90;
                if (direction == DirectionEnum.South)
                {
                    // The four lines below are the left edge, right edge, bottom edge and top edge
                    // of the outline.
                    PointF p1 = new PointF(m_Origin.X + m_Object.X - w / 2, m_Origin.Y + m_Bottom);
                    PointF p2 = new PointF(m_Origin.X + m_Object.X - w / 2, m_Origin.Y + m_Top);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    p1 = new PointF(m_Origin.X + m_Object.X + w / 2, m_Origin.Y + m_Bottom);
                    p2 = new PointF(m_Origin.X + m_Object.X + w / 2, m_Origin.Y + m_Top);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    p1 = new PointF(m_Origin.X + m_Object.X - w / 2, m_Origin.Y + m_Bottom);
                    p2 = new PointF(m_Origin.X + m_Object.X + w / 2, m_Origin.Y + m_Bottom);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    p1 = new PointF(m_Origin.X + m_Object.X - w / 2, m_Origin.Y + m_Top);
                    p2 = new PointF(m_Origin.X + m_Object.X + w / 2, m_Origin.Y + m_Top);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    if (drawStress)
                    {
                        // The Graphics object is only used to measure the label; the finally block
                        // disposes it.
                        objGraphics = dp.CreateGraphics();
                        string stress = m_NL.ToString("0.0");
                        // Example: NL 12.5, NSPlus 3 and NSMinus -2 give "12.5(3.0/-2.0)". When
                        // both NS values are zero, the label is just "12.5".
                        if (m_NSPlus != 0 || m_NSMinus != 0) stress += "(" + m_NSPlus.ToString("0.0") + "/" + m_NSMinus.ToString("0.0") + ")";
                        Font fontS = new Font("ＭＳ ゴシック", 8);
                        SizeF size = objGraphics.MeasureString(stress, fontS);
                        // The measured pixel size is truncated to whole pixels and converted to
                        // world units, so the label offset follows the panel's current scale.
                        Size newSize = new Size((int)size.Width, (int)size.Height);
                        size = dp.ConvertToWcs(newSize);
                        // The text is drawn rotated -90 degrees, so its height spaces it off the
                        // left edge and its width is measured back from Top.
                        PointF pos = new PointF(m_Origin.X + m_Object.X - w / 2 - size.Height, m_Origin.Y + m_Top - size.Width);
                        dp.Strings.Add(stress, pos, -90, fontS, Color.Black, layer);
                    }
                }
                else if (direction == DirectionEnum.North)
                {
                    // The North view mirrors the plan X by subtracting it from the origin.
                    PointF p1 = new PointF(m_Origin.X - m_Object.X, m_Origin.Y + m_Bottom);
                    PointF p2 = new PointF(m_Origin.X - m_Object.X, m_Origin.Y + m_Top);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    if (drawStress)
                    {
                    }
                }
                else if (direction == DirectionEnum.East)
                {
                    // Same construction as South, with the plan Y as the horizontal position.
                    PointF p1 = new PointF(m_Origin.X + m_Object.Y - w / 2, m_Origin.Y + m_Bottom);
                    PointF p2 = new PointF(m_Origin.X + m_Object.Y - w / 2, m_Origin.Y + m_Top);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    p1 = new PointF(m_Origin.X + m_Object.Y + w / 2, m_Origin.Y + m_Bottom);
                    p2 = new PointF(m_Origin.X + m_Object.Y + w / 2, m_Origin.Y + m_Top);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    p1 = new PointF(m_Origin.X + m_Object.Y - w / 2, m_Origin.Y + m_Bottom);
                    p2 = new PointF(m_Origin.X + m_Object.Y + w / 2, m_Origin.Y + m_Bottom);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    p1 = new PointF(m_Origin.X + m_Object.Y - w / 2, m_Origin.Y + m_Top);
                    p2 = new PointF(m_Origin.X + m_Object.Y + w / 2, m_Origin.Y + m_Top);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    if (drawStress)
                    {
                        objGraphics = dp.CreateGraphics();
                        string stress = m_NL.ToString("0.0");
                        if (m_NSPlus != 0 || m_NSMinus != 0) stress += "(" + m_NSPlus.ToString("0.0") + "/" + m_NSMinus.ToString("0.0") + ")";
                        Font fontS = new Font("ＭＳ ゴシック", 8);
                        SizeF size = objGraphics.MeasureString(stress, fontS);
                        Size newSize = new Size((int)size.Width, (int)size.Height);
                        size = dp.ConvertToWcs(newSize);
                        PointF pos = new PointF(m_Origin.X + m_Object.Y - w / 2 - size.Height, m_Origin.Y + m_Top - size.Width);
                        dp.Strings.Add(stress, pos, -90, fontS, Color.Black, layer);
                    }
                }
                else
                {
                    // The remaining direction mirrors the plan Y.
                    PointF p1 = new PointF(m_Origin.X - m_Object.Y, m_Origin.Y + m_Bottom);
                    PointF p2 = new PointF(m_Origin.X - m_Object.Y, m_Origin.Y + m_Top);
                    dp.Lines.Add(p1, p2, string.Empty, color, 1, dashStyle, layer);
                    if (drawStress)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is carried over; it is not attached as
                // an inner exception.
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".DrawElevation)");
            }
            finally
            {
                // objGraphics is null when no label was drawn; otherwise it is disposed even after
                // a failure.
                if (objGraphics != null) objGraphics.Dispose();
            }
        }
        #endregion
    }
}
