/*
 * Holds one bar's display attributes and geometry and draws it through OpenGLX: a straight pipe
 * between Start and End and, when HasHook is set, a torus arc and a short hook pipe at each end.
 * Draw runs DrawY with fixed counts 12 and 40. DrawY reads the current field values on every call,
 * so a property change shows on the next Draw. Failures are rethrown as ApplicationException
 * carrying only the original message, and Draw appends the class name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace SYRALIO
{
    public class BaseBar
    {
        #region メンバ変数
        /// <summary>
        /// Appended to exception messages by Draw to show which class failed.
        /// </summary>
        private string m_ClassName = "BaseBar";
        private string m_Name = string.Empty;
        private string m_Type = string.Empty;
        private string m_Layer = string.Empty;
        private string m_Tag = string.Empty;
        private Color m_Color = Color.Black;
        private byte m_Alpha = 255;
        private bool m_Visible = true;
        private bool m_Enabled = true;
        private RebarShapeEnum m_Shape = RebarShapeEnum.Default;
        private float m_Radius = 0;
        private Point3D m_Start = Point3D.Null;
        private Point3D m_End = Point3D.Null;
        private bool m_HasHook = true;
        private float m_HookR = 20;                                         //フックの半径(中心線基準, mm)
        private float m_HookL = 30;                                         //フック先の直線部の長さ(中心線基準, mm)
        private float m_BendR = 20;                                         //曲げ半径(mm)

        private Point3D m_DistPoint = Point3D.Empty;                        //Informationに表示する点 
        #endregion


        #region Constructor
        public BaseBar() { }
        /// <summary>
        /// Stores geometry only; colour, alpha and hook sizes keep their field defaults (black,
        /// 255, HookR 20, HookL 30) until they are set through properties.
        /// </summary>
        public BaseBar(RebarShapeEnum shape, float radius, Point3D start, Point3D end, bool hasHook)
        {
            m_Shape = shape;
            m_Radius = radius;
            m_Start = start;
            m_End = end;            
            m_HasHook = hasHook;
        }
        #endregion


        #region Properties
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public string Type { get { return m_Type; } set { m_Type = value; } }
        public string Layer { get { return m_Layer; } set { m_Layer = value; } }
        public string Tag { get { return m_Tag; } set { m_Tag = value; } }
        public Color Color { get { return m_Color; } set { m_Color = value; } }
        public byte Alpha { get { return m_Alpha; } set { m_Alpha = value; } }
        /// <summary>
        /// Builds a new OpenTK Color4 on each read from the RGB bytes of m_Color plus m_Alpha, so
        /// Color.A has no effect; e.g. Color.Red with Alpha 128 gives about (1, 0, 0, 0.5).
        /// </summary>
        public Color4 Color4 { get { return new Color4(m_Color.R, m_Color.G, m_Color.B, m_Alpha); } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; } }
        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public RebarShapeEnum Shape { get { return m_Shape; } set { m_Shape = value; } }
        public float Radius { get { return m_Radius; } set { m_Radius = value; } }
        public Point3D Start { get { return m_Start; } set { m_Start = value; } }
        public Point3D End { get { return m_End; } set { m_End = value; } }
        public bool HasHook { get { return m_HasHook; } set { m_HasHook = value; } }
        public float HookR { get { return m_HookR; } set { m_HookR = value; } }
        public float HookL { get { return m_HookL; } set { m_HookL = value; } }
        public float BendR { get { return m_BendR; } set { m_BendR = value; } }
        public Point3D DistPoint { get { return m_DistPoint; } set { m_DistPoint = value; } }
        #endregion


        #region Functions
        public void Draw()
        {
            try
            {
                DrawY(12, 40);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".Draw)");
            }
        }
        private void DrawY(int np = 12, int nt = 40)
        {
            try
            {                
                // The main pipe gets 2*m extra length and the hook pipes m extra, with start
                // coordinates moved back by m where applied, so each pipe reaches m past its
                // nominal end points.
                float m = 3;

                Point3D start = m_Start;
                Point3D end = m_End;

                float dx = 0;
                float dz = 0;
                // With a hook, the drawn endpoints come from GetExtendedLine on the original Start
                // and End with -HookR for both arguments; if HookR is 0 the test below fails and
                // the raw endpoints are used even though HasHook is true.
                if (m_HasHook)
                {
                    dx = -m_HookR;
                    dz = -m_HookR;
                }
                
                float L, xr, yr, zr;
                if (dx != 0 || dz != 0)
                {
                    Line3D line = new Line3D(m_Start, m_End);
                    Line3D line2 = line.GetExtendedLine(dx, dz);
                    start = line2.Start;
                    end = line2.End;
                }

                // Example without a hook: Start (0,0,0) and End (1000,0,0) give L = 1000 + 6 =
                // 1006, yr = 90 below, and a pipe start x of -3.
                L = Point3D.GetDistance3D(start, end) + 2 * m;
                xr = 0;
                yr = 0;
                zr = 0;
                // A rotation is chosen only for horizontal bars: equal Y (running along X, or a
                // zero-length bar) gets yr = 90, and equal X (running along Y) gets xr = -90.
                // Sloped bars and horizontal diagonals keep all three rotations at 0.
                if (start.Z == end.Z)
                {
                    if (start.Y == end.Y)
                    {
                        yr = 90;
                    }
                    else if (start.X == end.X)
                    {
                        xr = -90;
                    }
                    else
                    {
                    }
                }              
                
                // The start is shifted by -m in Y for bars running along Y, and in X otherwise.
                OpenGLX.DrawPipe(m_Radius, L, Color4, start.X - (xr == -90 ? 0 : m), start.Y - (xr == -90 ? m : 0), start.Z, xr, yr, zr, np);

                // Each end gets a torus centred HookR above the endpoint and a hook pipe 2*HookR
                // above it, parallel to the main pipe because it reuses xr, yr and zr.
                if (m_HasHook)
                {
                    // Bars along X use unrotated tori with arc ranges 180–360 at the start and
                    // 0–180 at the end; the end hook pipe starts at end.X - HookL.
                    if(start.Y == end.Y)
                    {
                        OpenGLX.DrawTaurus(m_HookR + m_Radius, m_Radius, 180, 360, Color4, start.X, start.Y, start.Z + m_HookR, 0, 0, 0, nt, np);
                        OpenGLX.DrawPipe(m_Radius, m_HookL + m, Color4, start.X - m, start.Y, start.Z + 2 * m_HookR, xr, yr, zr, np);

                        OpenGLX.DrawTaurus(m_HookR + m_Radius, m_Radius, 0, 180, Color4, end.X, end.Y, end.Z + m_HookR, 0, 0, 0, nt, np);
                        OpenGLX.DrawPipe(m_Radius, m_HookL + m, Color4, end.X - m_HookL, end.Y, end.Z + 2 * m_HookR, xr, yr, zr, np);
                    }
                    else
                    {
                        // Other bars rotate both tori 90 about the last axis and offset the hook
                        // pipes in Y instead of X.
                        OpenGLX.DrawTaurus(m_HookR + m_Radius, m_Radius, 180, 360, Color4, start.X, start.Y, start.Z + m_HookR, 0, 0, 90, nt, np);
                        OpenGLX.DrawPipe(m_Radius, m_HookL, Color4, start.X, start.Y - m, start.Z + 2 * m_HookR, xr, yr, zr, np);

                        OpenGLX.DrawTaurus(m_HookR + m_Radius, m_Radius, 0, 180, Color4, end.X, end.Y, end.Z + m_HookR, 0, 0, 90, nt, np);
                        OpenGLX.DrawPipe(m_Radius, m_HookL + m, Color4, end.X, end.Y - m_HookL, end.Z + 2 * m_HookR, xr, yr, zr, np);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message survives; the original exception type and stack trace are
                // dropped.
                throw new ApplicationException(ex.Message);
            }
        }
        #endregion
    }

}
