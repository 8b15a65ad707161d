/*
 * Holds a vertical stirrup's placement (a reference point and an angle in degrees about Z), its
 * height H and its hook sizes, and draws it with OpenGLX pipes and tori. Draw passes its counts to
 * DrawI. DrawI draws one vertical leg offset HookR from the point along the angle direction and,
 * when HasHook is set, a half-torus and return pipe at the top and bottom on the opposite side.
 * DrawR builds a variant with a bend and a 150-long diagonal pipe at the bottom and a hook only at
 * the top. Errors are rethrown as ApplicationException, with Draw appending the class name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace SYRALIO
{
    public class Stirrup
    {
        #region メンバ変数
        /// <summary>
        /// Appended to exception messages by Draw.
        /// </summary>
        private string m_ClassName = "Stirrup";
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
        private Point3D m_Point = Point3D.Null;
        private float m_Angle = 0;

        private float m_H = 0;
        private float m_A = 0;                                              //主筋の左側の始点から曲げて次の主筋の左側の終点まで鉛直方向に正の向きに移動した距離
        private float m_B = 0;                                              //主筋の右側の始点から曲げて次の主筋の右側の終点まで鉛直方向に負の向きに移動した距離
        private float m_C = 0;                                              //主筋の右側の始点から曲げて次の主筋の左側の終点まで水平方向に移動した距離
        private float m_D = 0;                                              //主筋の右側の始点から曲げて次の主筋の左側の終点まで斜め方向に移動した距離

        private bool m_IsBottomOuter = false;                               //四角形フープの下部外側のフープか否か

        private bool m_HasHook = true;
        private float m_HookR = 20;                                         //フックの半径(中心線基準, mm)
        private float m_HookL = 30;                                         //フック先の直線部の長さ(中心線基準, mm)
        private float m_BendR = 20;                                         //曲げ半径(mm)

        private Point3D m_DistPoint = Point3D.Empty;                        //Informationに表示する点 
        #endregion


        #region Constructor
        public Stirrup() { }
        /// <summary>
        /// Sets placement and shape only; H, the A–D values and the hook sizes keep their defaults
        /// until set through properties.
        /// </summary>
        public Stirrup(RebarShapeEnum shape, float radius, Point3D point, float angle, bool hasHook)
        {
            m_Shape = shape;
            m_Radius = radius;
            m_Point = point;
            m_Angle = angle;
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
        /// RGB comes from Color and alpha from m_Alpha, so the alpha inside Color is ignored.
        /// </summary>
        public Color4 Color4 { get { return new Color4(m_Color.R, m_Color.G, m_Color.B, m_Alpha); } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; } }
        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public RebarShapeEnum Shape { get { return m_Shape; } set { m_Shape = value; } }
        public float Radius { get { return m_Radius; } set { m_Radius = value; } }
        public Point3D Point { get { return m_Point; } set { m_Point = value; } }
        public float Angle { get { return m_Angle; } set { m_Angle = value; } }

        public float H { get { return m_H; } set { m_H = value; } }
        public float A { get { return m_A; } set { m_A = value; } }
        public float B { get { return m_B; } set { m_B = value; } }
        public float C { get { return m_C; } set { m_C = value; } }
        public float D { get { return m_D; } set { m_D = value; } }

        public bool IsBottomOuter { get { return m_IsBottomOuter; } set { m_IsBottomOuter = value; } }

        public bool HasHook { get { return m_HasHook; } set { m_HasHook = value; } }
        public float HookR { get { return m_HookR; } set { m_HookR = value; } }
        public float HookL { get { return m_HookL; } set { m_HookL = value; } }
        public float BendR { get { return m_BendR; } set { m_BendR = value; } }
        public Point3D DistPoint { get { return m_DistPoint; } set { m_DistPoint = value; } }        
        #endregion
        #region Functions


        /// <summary>
        /// nt defaults to 36 here and is passed on, so DrawI's own default of 40 is overridden on
        /// this path.
        /// </summary>
        public void Draw(int np = 12, int nt = 36)
        {
            try
            {
                DrawI(np, nt);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".Draw)");
            }
        }

        private void DrawI(int np = 12, int nt = 40)
        {
            try
            {
                float m = 3;

                // Sine and cosine smaller than 0.001 in size are snapped to 0 so axis-aligned
                // angles give exact offsets; e.g. at 90 degrees, x1 and x2 both equal m_Point.X.
                double R = m_Angle * Math.PI / 180;
                float SIN = (float)Math.Sin(R);
                float COS = (float)Math.Cos(R);
                if (Math.Abs(SIN) < 0.001) SIN = 0;
                if (Math.Abs(COS) < 0.001) COS = 0;

                // The leg sits HookR from the point along the angle direction and the return pipes
                // sit HookR on the other side, so the point is the centre of both half-tori.
                float x1 = m_Point.X + COS * m_HookR;
                float y1 = m_Point.Y + SIN * m_HookR;

                float x2 = m_Point.X - COS * m_HookR;
                float y2 = m_Point.Y - SIN * m_HookR;

                // Example: Z 1000, H 600 and HookR 20 give z3 420 and z4 980, so the leg is 566
                // long from z 417. Without a hook, z3 400 and z4 1000 give a leg 606 long from z
                // 397.
                float z3 = m_Point.Z - m_H + m_HookR;
                float z4 = m_Point.Z - m_HookR;

                if (!m_HasHook)
                {
                    z3 = m_Point.Z - m_H;
                    z4 = m_Point.Z;
                }

                // The extra 2*m in length, with the start lowered by m, makes the leg reach m past
                // both z3 and z4.
                OpenGLX.DrawPipe(m_Radius, z4 - z3 + 2 * m, Color4, x1, y1, z3 - m, 0, 0, m_Angle, np);

                if (m_HasHook)
                {
                    //Stirrup hook - top
                    OpenGLX.DrawTaurus(m_HookR + m_Radius, m_Radius, -90, 90, Color4, m_Point.X, m_Point.Y, z4, 0, 0, m_Angle, nt, np);
                    // The top return pipe starts HookL below z4 and is HookL + m long, so it
                    // reaches m above z4.
                    OpenGLX.DrawPipe(m_Radius, m_HookL + m, Color4, x2, y2, z4 - m_HookL, 0, 0, m_Angle, np);

                    //Stirrup hook - bottom
                    OpenGLX.DrawTaurus(m_HookR + m_Radius, m_Radius, 90, 270, Color4, m_Point.X, m_Point.Y, z3, 0, 0, m_Angle, nt, np);
                    // The bottom return pipe starts m below z3 and reaches HookL above it.
                    OpenGLX.DrawPipe(m_Radius, m_HookL + m, Color4, x2, y2, z3 - m, 0, 0, m_Angle, np);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        private void DrawR(int np = 12, int nt = 40)
        {
            try
            {
                float m = 3;

                double R = m_Angle * Math.PI / 180;
                float SIN = (float)Math.Sin(R);
                float COS = (float)Math.Cos(R);
                if (Math.Abs(SIN) < 0.001) SIN = 0;
                if (Math.Abs(COS) < 0.001) COS = 0;

                float x1 = m_Point.X + COS * m_HookR;
                float y1 = m_Point.Y + SIN * m_HookR;

                float x2 = m_Point.X - COS * m_HookR;
                float y2 = m_Point.Y - SIN * m_HookR;

                // x3 and y3 lie BendR/√2 from the point, on the side opposite the leg, where the
                // diagonal pipe starts; BendR 20 gives about 14.14.
                float x3 = m_Point.X - COS * m_BendR / (float)Math.Sqrt(2);
                float y3 = m_Point.Y - SIN * m_BendR / (float)Math.Sqrt(2);

                float z2 = m_Point.Z;
                // The bottom of the leg is placed with BendR instead of HookR. Only the top
                // changes when HasHook is false.
                float z3 = m_Point.Z - m_H + m_BendR;
                float z4 = m_Point.Z - m_HookR;

                if (!m_HasHook)
                {
                    z4 = m_Point.Z;
                }

                OpenGLX.DrawPipe(m_Radius, z4 - z3 + 2 * m, Color4, x1, y1, z3 - m, 0, 0, m_Angle, np);
                // The bottom arc from 90 to 225 covers 135 degrees and is sized with HookR +
                // Radius, like the top hook.
                OpenGLX.DrawTaurus(m_HookR + m_Radius, m_Radius, 90, 225, Color4, m_Point.X, m_Point.Y, z3, 0, 0, m_Angle, nt, np);

                // The diagonal's second rotation is -45 only when Angle is exactly 0 and +45 for
                // any other angle; its length is fixed at 150.
                if (m_Angle == 0) OpenGLX.DrawPipe(m_Radius, 150, Color4, x3, y3, z3 - m, 0, -45, m_Angle, np);
                else OpenGLX.DrawPipe(m_Radius, 150, Color4, x3, y3, z3 - m, 0, 45, m_Angle, np);

                if (m_HasHook)
                {
                    //Stirrup hook - top
                    OpenGLX.DrawTaurus(m_HookR + m_Radius, m_Radius, -90, 90, Color4, m_Point.X, m_Point.Y, z4, 0, 0, m_Angle, nt, np);
                    OpenGLX.DrawPipe(m_Radius, m_HookL + m, Color4, x2, y2, z4 - m_HookL, 0, 0, m_Angle, np);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
        public void DrawRectangle()
        {
            int np = 12;
            int nt = 36;
        }
        #endregion
    }

}
