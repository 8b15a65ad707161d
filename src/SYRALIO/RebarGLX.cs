/*
 * Builds the 3D geometry of reinforcing bars. RebarGLX holds one bar's style and either a single
 * straight span (Start/End), which Draw sends to OpenGLX.DrawPipe after moving bent or hooked
 * ends, or a chain of Line3D legs whose ends ToList cuts back at each bend so that arcs can fit.
 * HoopGLX builds a closed hoop as float lists gathered from PipeGLX straight legs and TaurusGLX
 * arcs. The hoop is either rectangular, from four bend centres, or circular, from a centre and
 * radius. GetVertices returns the whole hoop with its end caps, while GetVbo and GetEndVbo return
 * the body and the caps separately.
 */
using SYRALIO;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;

namespace SYRALIO
{
    /// <summary>
    /// 立体鉄筋
    /// </summary>
    public class RebarGLX
    {
        /// <summary>
        /// Appended to exception messages in Draw and ToList so that a failure names this class and
        /// the method.
        /// </summary>
        private string m_ClassName = "RebarGLX";

        /// <summary>
        /// 部材名称
        /// </summary>
        private string m_Name = string.Empty;
        /// <summary>
        /// 鋼材規格
        /// </summary>
        private string m_Type = string.Empty;
        /// <summary>
        /// レイヤー
        /// </summary>
        private string m_Layer = string.Empty;
        /// <summary>
        /// 色
        /// </summary>
        private System.Drawing.Color m_Color = System.Drawing.Color.Black;
        /// <summary>
        /// 鉄筋太さ
        /// </summary>
        private float m_Raduis = 0f;
        /// <summary>
        /// 透明感
        /// </summary>
        private byte m_Alpha = 255;
        /// <summary>
        /// 表示可否
        /// </summary>
        private bool m_Visible = true;
        /// <summary>
        /// 選択可否
        /// </summary>
        private bool m_Enabled = true;
        /// <summary>
        /// 管理用文字列
        /// </summary>
        private string m_Tag = string.Empty;

        /// <summary>
        /// Draw reads these by the text of the enum name: a name containing "L" moves that end by
        /// m_BendR, one containing "F" by m_HookR, and the default S leaves it where it is.
        /// </summary>
        private RebarEndEnum m_StartShape = RebarEndEnum.S;
        private RebarEndEnum m_EndShape = RebarEndEnum.S;
        /// <summary>
        /// Used only by Draw and the coordinate properties; ToList works on m_Bars instead.
        /// </summary>
        private Point3D m_Start = Point3D.Null;
        private Point3D m_End = Point3D.Null;
        private float m_L = 0f;
        /// <summary>
        /// Draw reads m_BendR for "L" ends and m_HookR for "F" ends.
        /// </summary>
        private float m_BendR = 20f;
        private float m_HookR = 20f;
        private float m_HookL = 30;
        /// <summary>
        /// ToList reads m_BendRs[i] as the bend radius at the joint between bar i-1 and bar i. With
        /// n bars it reads entries 1 to n-1, so entry 0 is never read and the array needs at least
        /// n entries when n &gt; 1.
        /// </summary>
        private Line3D[] m_Bars = null;
        private float[] m_BendRs = null;

        private Point3D m_DistPoint = Point3D.Empty;

        public RebarGLX()
        {
        }

        /// <summary>
        /// Single straight bar. Both shapes start as S, so Draw uses start and end unchanged unless
        /// the shapes are set afterwards.
        /// </summary>
        public RebarGLX(float radius, Point3D start, Point3D end)
        {
            m_Raduis = radius;
            m_Start = start;
            m_End = end;
        }

        /// <summary>
        /// Chain of legs for ToList. The array reference is stored, and ToList assigns Start and
        /// End on the Line3D objects inside it, so the caller's legs change too.
        /// </summary>
        public RebarGLX(float radius, Line3D[] bars, float[] bendRs)
        {
            m_Raduis = radius;
            m_Bars = bars;
            m_BendRs = bendRs;
        }

        #region プロパティ
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public string Layer
        {
            get { return m_Layer; }
            set { m_Layer = value; }
        }

        public string Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        public System.Drawing.Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
        public byte Alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = value; }
        }

        /// <summary>
        /// Built from the byte channels of Color with m_Alpha in place of Color's own alpha;
        /// OpenTK's byte constructor scales each channel to 0..1.
        /// </summary>
        public OpenTK.Graphics.Color4 Color4
        {
            get { return new OpenTK.Graphics.Color4(m_Color.R, m_Color.G, m_Color.B, m_Alpha); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// 鉄筋半径
        /// </summary>
        public float Radius
        {
            get { return m_Raduis; }
            set { m_Raduis = value; }
        }

        public Point3D Start
        {
            set { m_Start = value; }
            get { return m_Start; }
        }

        public Point3D End
        {
            set { m_End = value; }
            get { return m_End; }
        }

        public float Sx
        {
            get { return m_Start.X; }
        }

        public float Sy
        {
            get { return m_Start.Y; }
        }

        public float Sz
        {
            get { return m_Start.Z; }
        }

        public float Ex
        {
            get { return m_End.X; }
        }

        public float Ey
        {
            get { return m_End.Y; }
        }

        public float Ez
        {
            get { return m_End.Z; }
        }

        public Point3D MidPoint
        {
            // Plain average of the stored Start and End, computed on each call; the end moves that
            // Draw makes are not reflected here.
            get { return new Point3D((m_Start.X + m_End.X) / 2, (m_Start.Y + m_End.Y) / 2, (m_Start.Z + m_End.Z) / 2, false); }
        }

        public RebarEndEnum StartShape
        {
            get { return m_StartShape; }
            set { m_StartShape = value; }
        }

        public RebarEndEnum EndShape
        {
            get { return m_EndShape; }
            set { m_EndShape = value; }
        }

        public float L
        {
            get { return m_L; }
            set { m_L = value; }
        }

        public float BendR
        {
            get { return m_BendR; }
            set { m_BendR = value; }
        }

        public float HookR
        {
            get { return m_HookR; }
            set { m_HookR = value; }
        }

        public float HookL
        {
            get { return m_HookL; }
            set { m_HookL = value; }
        }

        public Line3D[] Bars
        {
            get { return m_Bars; }
            set { m_Bars = value; }
        }

        public float[] BendRs
        {
            get { return m_BendRs; }
            set { m_BendRs = value; }
        }

        public Point3D DistPoint
        {
            get { return m_DistPoint; }
            set { m_DistPoint = value; }
        }
        #endregion

        /// <summary>
        /// 三次元描画
        /// </summary>
        /// <param name="np">分割数</param>
        public void Draw(int np = 12)
        {
            // Draw only reassigns the locals start and end, so Start and End keep their stored
            // values from one call to the next.
            try
            {
                Point3D start = m_Start;
                Point3D end = m_End;

                float extSt = 0f;
                float extEn = 0f;
                // A name containing both letters takes the "L" branch. The amount is negative, so
                // with BendR 20 an "L" start gives extSt = -20, passed to GetExtendedLine as the
                // extension at that end.
                if (m_StartShape.ToString().IndexOf("L") != -1) extSt = -m_BendR;
                else if (m_StartShape.ToString().IndexOf("F") != -1) extSt = -m_HookR;

                if (m_EndShape.ToString().IndexOf("L") != -1) extEn = -m_BendR;
                else if (m_EndShape.ToString().IndexOf("F") != -1) extEn = -m_HookR;

                // The Line3D is built only when at least one end has a shape to apply; otherwise
                // the stored points are drawn as they are.
                if (extSt != 0 || extEn != 0)
                {
                    Line3D l3 = new Line3D(m_Start, m_End);
                    Line3D ln = l3.GetExtendedLine(extSt, extEn);
                    start = ln.Start;
                    end = ln.End;
                }

                // The length is measured after the ends are moved, so the pipe covers only the
                // span between the adjusted points.
                float l = Point3D.GetDistance3D(start, end);
                // DrawPipe builds the pipe along +Z and turns it first about X by ax, then about Y
                // by ay, so that it runs from start to end. For example, a bar along +X gives
                // ay = 90, one along -X ay = -90, and one along +Y ax = -90.
                float ax = -(float)(Math.Atan2(end.Y - start.Y, Math.Sqrt((end.X - start.X) * (end.X - start.X) + (end.Z - start.Z) * (end.Z - start.Z))) * 180 / Math.PI);
                float ay = (float)(Math.Atan2(end.X - start.X, end.Z - start.Z) * 180 / Math.PI);
                // No turn about the pipe's own axis is passed.
                float az = 0f;
                // DrawPipe gets the start point, the length and the two angles rather than an end
                // point; np is the division count from the parameter.
                OpenGLX.DrawPipe(m_Raduis, l, this.Color4, start.X, start.Y, start.Z, ax, ay, az, np);
            }
            catch (Exception e)
            {
                // Only the message is carried over, with the class and method appended, into a new
                // ApplicationException.
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".Draw)");
            }
        }

        /// <summary>
        /// 曲げ半径分だけ各鉄筋の端部を短縮する
        /// </summary>
        public void ToList()
        {
            // Bars are handled in order, so bar i-1 has already had its end cut when bar i reads
            // it as prev; only its direction vector is used for the angle.
            try
            {
                for (int i = 0; i < m_Bars.Length; i++)
                {
                    Line3D bar = m_Bars[i];
                    Line3D prev = null;
                    Line3D next = null;
                    float bendR = 0f;
                    float bendNx = 0f;

                    // The first bar has no joint before it, so bendR stays 0 and its start is
                    // never cut.
                    if (i > 0)
                    {
                        prev = m_Bars[i - 1];
                        bendR = m_BendRs[i];

                    }

                    // The last bar has no joint after it, so bendNx stays 0 and its end is never
                    // cut.
                    if (i < m_Bars.Length - 1)
                    {
                        next = m_Bars[i + 1];
                        bendNx = m_BendRs[i + 1];
                    }
                    // A radius of zero or less leaves a sharp joint and the bar is not shortened.
                    if (bendR > 0)
                    {
                        // A null leg on either side of the joint skips the cut instead of
                        // throwing.
                        if (prev != null && bar != null)
                        {
                            // Both vectors run start to end, so the angle is the turn at the
                            // joint: 0 when the bars continue straight on, 90° at a right-angle
                            // bend.
                            float vaX1 = prev.Ex - prev.Sx; float vaY1 = prev.Ey - prev.Sy; float vaZ1 = prev.Ez - prev.Sz;
                            float vaX2 = bar.Ex - bar.Sx; float vaY2 = bar.Ey - bar.Sy; float vaZ2 = bar.Ez - bar.Sz;

                            double sPro = vaX1 * vaX2 + vaY1 * vaY2 + vaZ1 * vaZ2;
                            double sMag1 = System.Math.Sqrt(vaX1 * vaX1 + vaY1 * vaY1 + vaZ1 * vaZ1);
                            double sMag2 = System.Math.Sqrt(vaX2 * vaX2 + vaY2 * vaY2 + vaZ2 * vaZ2);
                            // The value held in "cos" is the angle between the two bar directions
                            // in radians, not a cosine. A zero-length bar makes it NaN; a ratio
                            // rounded past 1 for collinear bars is held at 1, giving 0.
                            double cos = System.Math.Acos(System.Math.Min(1.0, sPro / (sMag1 * sMag2)));
                            // This is the setback from the joint to where the arc meets the bar, r
                            // · tan(θ/2). With r = 20: θ = 90° gives 20, and θ = 60° gives about
                            // 11.5. Parallel bars (θ = 0) make tan zero and the setback zero.
                            float delta = bendR * (float)System.Math.Tan(cos / 2);
                            // tan(π/2 − θ/2) equals 1 / tan(θ/2), so this gives the same setback
                            // as the line above, written as a quotient for angles past 90°.
                            if (cos > System.Math.PI / 2) delta = bendR / (float)System.Math.Tan(System.Math.PI / 2 - cos / 2);
                            // A negative extension at the start end pulls the bar's start back
                            // toward its end by delta.
                            bar.Start = bar.GetExtendedPoint(true, -delta);
                        }
                    }

                    // Mirrors the start case for the joint with the next bar. It uses the same two
                    // bars, in the same order, and the same radius m_BendRs[i+1] that bar i+1 will
                    // use as bendR, so both sides of a joint are cut by the same delta.
                    if (bendNx > 0)
                    {
                        if (bar != null && next != null)
                        {
                            float vaX1 = bar.Ex - bar.Sx; float vaY1 = bar.Ey - bar.Sy; float vaZ1 = bar.Ez - bar.Sz;
                            float vaX2 = next.Ex - next.Sx; float vaY2 = next.Ey - next.Sy; float vaZ2 = next.Ez - next.Sz;

                            double sPro = vaX1 * vaX2 + vaY1 * vaY2 + vaZ1 * vaZ2;
                            double sMag1 = System.Math.Sqrt(vaX1 * vaX1 + vaY1 * vaY1 + vaZ1 * vaZ1);
                            double sMag2 = System.Math.Sqrt(vaX2 * vaX2 + vaY2 * vaY2 + vaZ2 * vaZ2);
                            double cos = System.Math.Acos(System.Math.Min(1.0, sPro / (sMag1 * sMag2)));
                            float delta = bendNx * (float)System.Math.Tan(cos / 2);
                            if (cos > System.Math.PI / 2) delta = bendNx / (float)System.Math.Tan(System.Math.PI / 2 - cos / 2);
                            // A negative extension at the end pulls the bar's end back by delta,
                            // leaving room for the arc before the next bar.
                            bar.End = bar.GetExtendedPoint(false, -delta);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Same wrapping as Draw, naming ToList in the message.
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ToList)");
            }
        }
    }

    /// <summary>
    /// 後打ち帯筋
    /// </summary>
    public class HoopGLX
    {
        /// <summary>
        /// Set only by the circular constructor; every public method branches on it to choose the
        /// rectangular or circular geometry.
        /// </summary>
        private bool m_IsCircleColumn = false;
        /// <summary>
        /// The rectangle code reads indices 0 to 3. Judging by the leg offsets, these are the bend
        /// centres at (-X,-Y), (+X,-Y), (+X,+Y) and (-X,+Y) in that order.
        /// </summary>
        private Point3D[] m_Corner = null;
        private Point3D m_Center = Point3D.Null;
        private float m_R = 0;

        /// <summary>
        /// Used as the pipe and arc size, as the Z rise between the two laps of a rectangular hoop,
        /// and as the base of the hook length.
        /// </summary>
        private float m_D = 0;
        private float m_BendR = 0;
        private float m_HookAngle = 0;
        private float m_HookLength = 0;
        private string m_Shape = string.Empty;
        private string m_HookPos = string.Empty;

        private System.Drawing.Color m_Color = System.Drawing.Color.Black;

        /// <summary>
        /// Rectangular hoop. The hook length is hookRatio times d, so d = 10 with the default ratio
        /// 6 gives hooks 60 long.
        /// </summary>
        public HoopGLX(Point3D[] corner, float d, float bendR, System.Drawing.Color color, float hookRatio = 6, string shape = "O型", string hookPos = "右上")
        {
            m_Corner = corner;
            m_D = d;
            m_BendR = bendR;
            m_Color = color;
            m_HookLength = hookRatio * d;
            m_Shape = shape;
            m_HookPos = hookPos;
        }

        /// <summary>
        /// Circular hoop. hookAngle is the angle at which the ring is split into two arcs; 0 means
        /// one unbroken ring.
        /// </summary>
        public HoopGLX(Point3D center, float r, float d, float bendR, System.Drawing.Color color, float hookAngle, float hookRatio = 6, string shape = "O型")
        {
            m_IsCircleColumn = true;
            m_Center = center;
            m_R = r;
            m_D = d;
            m_BendR = bendR;
            m_Color = color;
            m_HookAngle = hookAngle;
            m_HookLength = hookRatio * d;
            m_Shape = shape;
        }

        /// <summary>
        /// Returns the full hoop, caps included; GetVbo plus GetEndVbo give the same parts split
        /// into body and caps.
        /// </summary>
        public System.Collections.Generic.List<float> GetVertices()
        {
            try
            {
                if (!m_IsCircleColumn)
                {
                    return GetRectangleBandVertices();
                }
                else
                {
                    return GetCircleBandVertices();
                }
            }
            catch (Exception ex)
            {
                // Only the message of the inner exception is kept.
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// WithoutEndCap
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<float> GetVbo()
        {
            // Body only, without the caps at the hook tips; pair it with GetEndVbo for the caps.
            try
            {
                if (!m_IsCircleColumn)
                {
                    return GetRectangleBandVbo();
                }
                else
                {
                    return GetCircleBandVbo();
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// OnlyEndCap
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<float> GetEndVbo()
        {
            try
            {
                // A circular hoop has no caps. Otherwise this builds the two rectangular hook
                // caps.
                if (m_IsCircleColumn) return new System.Collections.Generic.List<float>();
                // The rectangular caps are the two hook tips, built by GetRectangleBandEndVbo.
                return GetRectangleBandEndVbo();
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }


        /// <summary>
        /// 四角形帯筋の頂点取得
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<float> GetRectangleBandVertices()
        {
            // Walks the hoop once clockwise: a hook at corner 2, then arcs and legs through
            // corners 1, 0 and 3, then a second arc and hook at corner 2 one m_D higher. The same
            // points are repeated in GetRectangleBandVbo and GetRectangleBandEndVbo, so a change
            // to one set must be made in all three.
            try
            {
                System.Collections.Generic.List<float> vertices = new System.Collections.Generic.List<float>();
                // 0.707 is the rounded cosine and sine of 45°, used to place points on the 45°
                // diagonals of the bend circle.
                float cos45 = 0.707f;
                float sin45 = cos45;

                // The 135° point of the bend circle around corner 2, where the first arc ends.
                // With BendR 20 it lies 14.14 toward -X and 14.14 toward +Y from the corner.
                Point3D p1 = new Point3D(m_Corner[2].X - m_BendR * cos45, m_Corner[2].Y + m_BendR * sin45, m_Corner[2].Z);
                // The hook tip lies HookLength along (-0.707, -0.707), the tangent to the arc at
                // 135°, pointing into the hoop. With HookLength 60 that is 42.42 back in both X
                // and Y.
                Point3D p2 = new Point3D(p1.X - m_HookLength * sin45, p1.Y - m_HookLength * cos45, p1.Z);
                // The pipe runs from the tip to the arc, so CloseStart caps the free tip and not
                // the joint with the arc.
                PipeGLX pipe = new PipeGLX(p2, p1, m_D, m_Color, false, false, 12);
                pipe.CloseStart = true;
                vertices.AddRange(pipe.GetVertices());
                // GetEndVertices adds the cap set up by CloseStart; the middle legs add none.
                vertices.AddRange(pipe.GetEndVertices());

                // The 0..135° arc at corner 2 joins the hook to the right leg, which starts at the
                // 0° point (corner 2 + BendR in X).
                TaurusGLX t1 = new TaurusGLX(m_Corner[2], m_BendR, m_D, m_Color, 0, 0, 0, 0, 135f, false, false, 12, 12);
                vertices.AddRange(t1.GetVertices());

                // Right leg, offset +BendR in X, from corner 1 to corner 2.
                p2 = new Point3D(m_Corner[1].X + m_BendR, m_Corner[1].Y, m_Corner[1].Z);
                p1 = new Point3D(m_Corner[2].X + m_BendR, m_Corner[2].Y, m_Corner[2].Z);
                pipe = new PipeGLX(p2, p1, m_D, m_Color, false, false, 12);
                vertices.AddRange(pipe.GetVertices());

                // The 270..360° arc turns from the bottom leg into the right leg at corner 1.
                t1 = new TaurusGLX(m_Corner[1], m_BendR, m_D, m_Color, 0, 0, 0, 270f, 360f, false, false, 12, 12);
                vertices.AddRange(t1.GetVertices());

                // Bottom leg, offset -BendR in Y, from corner 0 to corner 1.
                p2 = new Point3D(m_Corner[0].X, m_Corner[0].Y - m_BendR, m_Corner[0].Z);
                p1 = new Point3D(m_Corner[1].X, m_Corner[1].Y - m_BendR, m_Corner[1].Z);
                pipe = new PipeGLX(p2, p1, m_D, m_Color, false, false, 12);
                vertices.AddRange(pipe.GetVertices());

                // The 180..270° arc at corner 0 joins the left and bottom legs.
                t1 = new TaurusGLX(m_Corner[0], m_BendR, m_D, m_Color, 0, 0, 0, 180f, 270f, false, false, 12, 12);
                vertices.AddRange(t1.GetVertices());

                // The left leg rises by m_D in Z between corner 0 and corner 3, so the closing lap
                // at corner 2 sits one m_D above the opening lap it overlaps.
                p1 = new Point3D(m_Corner[0].X - m_BendR, m_Corner[0].Y, m_Corner[0].Z);
                p2 = new Point3D(m_Corner[3].X - m_BendR, m_Corner[3].Y, m_Corner[3].Z + m_D);

                pipe = new PipeGLX(p1, p2, m_D, m_Color, false, false, 12);
                vertices.AddRange(pipe.GetVertices());

                // From here on every point is at the raised height of corner 3 and corner 2.
                t1 = new TaurusGLX(new Point3D(m_Corner[3].X, m_Corner[3].Y, m_Corner[3].Z + m_D), m_BendR, m_D, m_Color, 0, 0, 0, 90, 180f, false, false, 12, 12);
                vertices.AddRange(t1.GetVertices());

                // Top leg, offset +BendR in Y, from corner 3 to corner 2 at the raised height.
                p1 = new Point3D(m_Corner[3].X, m_Corner[3].Y + m_BendR, m_Corner[3].Z + m_D);
                p2 = new Point3D(m_Corner[2].X, m_Corner[2].Y + m_BendR, m_Corner[2].Z + m_D);
                pipe = new PipeGLX(p1, p2, m_D, m_Color, false, false, 12);
                vertices.AddRange(pipe.GetVertices());

                // The -45..90° arc overlaps the first arc's 0..90° span one m_D higher and ends at
                // the -45° point, where the second hook starts.
                t1 = new TaurusGLX(new Point3D(m_Corner[2].X, m_Corner[2].Y, m_Corner[2].Z + m_D), m_BendR, m_D, m_Color, 0, 0, 0, -45, 90f, false, false, 12, 12);
                vertices.AddRange(t1.GetVertices());

                // The -45° point of the raised bend circle. The hook again runs along (-0.707,
                // -0.707), which is tangent to the arc there and points into the hoop.
                p1 = new Point3D(m_Corner[2].X + m_BendR * cos45, m_Corner[2].Y - m_BendR * sin45, m_Corner[2].Z + m_D);
                p2 = new Point3D(p1.X - m_HookLength * sin45, p1.Y - m_HookLength * cos45, p1.Z);
                pipe = new PipeGLX(p1, p2, m_D, m_Color, false, false, 12);
                // This pipe runs from the arc to the tip, so CloseEnd caps its free tip.
                pipe.CloseEnd = true;
                vertices.AddRange(pipe.GetVertices());
                vertices.AddRange(pipe.GetEndVertices());

                return vertices;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// 円形帯筋の頂点取得
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<float> GetCircleBandVertices()
        {
            // The circular hoop stays in one plane: there is no Z rise and there are no hook
            // pipes, only TaurusGLX arcs around m_Center.
            try
            {
                System.Collections.Generic.List<float> vertices = new System.Collections.Generic.List<float>();

                // An angle of exactly 0 gives a single 0..360 ring. Any other angle gives two
                // arcs, 0 to m_HookAngle and m_HookAngle to 360, which together close the circle,
                // built with the two segment counts swapped.
                if (m_HookAngle == 0f)
                {
                    TaurusGLX t1 = new TaurusGLX(m_Center, m_R, m_D, m_Color, 0, 0, 0, 0, 360, false, false, 18, 36);
                    vertices.AddRange(t1.GetVertices());
                }
                else
                {
                    TaurusGLX t1 = new TaurusGLX(m_Center, m_R, m_D, m_Color, 0, 0, 0, 0, m_HookAngle, false, false, 36, 18);
                    vertices.AddRange(t1.GetVertices());

                    TaurusGLX t2 = new TaurusGLX(m_Center, m_R, m_D, m_Color, 0, 0, 0, m_HookAngle, 360, false, false, 36, 18);
                    vertices.AddRange(t2.GetVertices());
                }

                return vertices;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// 四角形帯筋の頂点取得
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<float> GetRectangleBandVbo()
        {
            // Same legs and arcs as GetRectangleBandVertices, taken with GetVbo and without
            // GetEndVertices, so no caps are included.
            try
            {
                System.Collections.Generic.List<float> vertices = new System.Collections.Generic.List<float>();
                float cos45 = 0.707f;
                float sin45 = cos45;

                Point3D p1 = new Point3D(m_Corner[2].X - m_BendR * cos45, m_Corner[2].Y + m_BendR * sin45, m_Corner[2].Z);
                Point3D p2 = new Point3D(p1.X - m_HookLength * sin45, p1.Y - m_HookLength * cos45, p1.Z);
                PipeGLX pipe = new PipeGLX(p2, p1, m_D, m_Color, false, false, 12);
                pipe.CloseStart = true;
                vertices.AddRange(pipe.GetVbo());

                TaurusGLX t1 = new TaurusGLX(m_Corner[2], m_BendR, m_D, m_Color, 0, 0, 0, 0, 135f, false, false, 12, 12);
                vertices.AddRange(t1.GetVbo());

                p2 = new Point3D(m_Corner[1].X + m_BendR, m_Corner[1].Y, m_Corner[1].Z);
                p1 = new Point3D(m_Corner[2].X + m_BendR, m_Corner[2].Y, m_Corner[2].Z);
                pipe = new PipeGLX(p2, p1, m_D, m_Color, false, false, 12);
                vertices.AddRange(pipe.GetVbo());

                t1 = new TaurusGLX(m_Corner[1], m_BendR, m_D, m_Color, 0, 0, 0, 270f, 360f, false, false, 12, 12);
                vertices.AddRange(t1.GetVbo());

                p2 = new Point3D(m_Corner[0].X, m_Corner[0].Y - m_BendR, m_Corner[0].Z);
                p1 = new Point3D(m_Corner[1].X, m_Corner[1].Y - m_BendR, m_Corner[1].Z);
                pipe = new PipeGLX(p2, p1, m_D, m_Color, false, false, 12);
                vertices.AddRange(pipe.GetVbo());

                t1 = new TaurusGLX(m_Corner[0], m_BendR, m_D, m_Color, 0, 0, 0, 180f, 270f, false, false, 12, 12);
                vertices.AddRange(t1.GetVbo());

                p1 = new Point3D(m_Corner[0].X - m_BendR, m_Corner[0].Y, m_Corner[0].Z);
                p2 = new Point3D(m_Corner[3].X - m_BendR, m_Corner[3].Y, m_Corner[3].Z + m_D);

                pipe = new PipeGLX(p1, p2, m_D, m_Color, false, false, 12);
                vertices.AddRange(pipe.GetVbo());

                t1 = new TaurusGLX(new Point3D(m_Corner[3].X, m_Corner[3].Y, m_Corner[3].Z + m_D), m_BendR, m_D, m_Color, 0, 0, 0, 90, 180f, false, false, 12, 12);
                vertices.AddRange(t1.GetVbo());

                p1 = new Point3D(m_Corner[3].X, m_Corner[3].Y + m_BendR, m_Corner[3].Z + m_D);
                p2 = new Point3D(m_Corner[2].X, m_Corner[2].Y + m_BendR, m_Corner[2].Z + m_D);
                pipe = new PipeGLX(p1, p2, m_D, m_Color, false, false, 12);
                vertices.AddRange(pipe.GetVbo());

                t1 = new TaurusGLX(new Point3D(m_Corner[2].X, m_Corner[2].Y, m_Corner[2].Z + m_D), m_BendR, m_D, m_Color, 0, 0, 0, -45, 90f, false, false, 12, 12);
                vertices.AddRange(t1.GetVbo());

                p1 = new Point3D(m_Corner[2].X + m_BendR * cos45, m_Corner[2].Y - m_BendR * sin45, m_Corner[2].Z + m_D);
                p2 = new Point3D(p1.X - m_HookLength * sin45, p1.Y - m_HookLength * cos45, p1.Z);
                pipe = new PipeGLX(p1, p2, m_D, m_Color, false, false, 12);
                pipe.CloseEnd = true;
                vertices.AddRange(pipe.GetVbo());

                return vertices;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// EndCapのみ
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<float> GetRectangleBandEndVbo()
        {
            // Rebuilds only the two hook pipes, with the same points as the body methods, and
            // returns their tip caps. For that reason these points must match those in
            // GetRectangleBandVertices and GetRectangleBandVbo.
            try
            {
                System.Collections.Generic.List<float> vertices = new System.Collections.Generic.List<float>();
                float cos45 = 0.707f;
                float sin45 = cos45;

                Point3D p1 = new Point3D(m_Corner[2].X - m_BendR * cos45, m_Corner[2].Y + m_BendR * sin45, m_Corner[2].Z);
                Point3D p2 = new Point3D(p1.X - m_HookLength * sin45, p1.Y - m_HookLength * cos45, p1.Z);
                PipeGLX pipe = new PipeGLX(p2, p1, m_D, m_Color, false, false, 12);
                pipe.CloseStart = true;
                vertices.AddRange(pipe.GetEndVbo());

                // The second hook, at the raised height, capped at its free end.
                p1 = new Point3D(m_Corner[2].X + m_BendR * cos45, m_Corner[2].Y - m_BendR * sin45, m_Corner[2].Z + m_D);
                p2 = new Point3D(p1.X - m_HookLength * sin45, p1.Y - m_HookLength * cos45, p1.Z);
                pipe = new PipeGLX(p1, p2, m_D, m_Color, false, false, 12);
                pipe.CloseEnd = true;
                vertices.AddRange(pipe.GetEndVbo());

                return vertices;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// 円形帯筋の頂点取得
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<float> GetCircleBandVbo()
        {
            // Same ring split as GetCircleBandVertices, taken with GetVbo.
            try
            {
                System.Collections.Generic.List<float> vertices = new System.Collections.Generic.List<float>();

                if (m_HookAngle == 0f)
                {
                    TaurusGLX t1 = new TaurusGLX(m_Center, m_R, m_D, m_Color, 0, 0, 0, 0, 360, false, false, 18, 36);
                    vertices.AddRange(t1.GetVbo());
                }
                else
                {
                    TaurusGLX t1 = new TaurusGLX(m_Center, m_R, m_D, m_Color, 0, 0, 0, 0, m_HookAngle, false, false, 36, 18);
                    vertices.AddRange(t1.GetVbo());

                    TaurusGLX t2 = new TaurusGLX(m_Center, m_R, m_D, m_Color, 0, 0, 0, m_HookAngle, 360, false, false, 36, 18);
                    vertices.AddRange(t2.GetVbo());
                }

                return vertices;
            }
            catch (Exception ex)
            {
                // Only the inner message is kept, as in the other hoop methods.
                throw new ApplicationException(ex.Message);
            }
        }
    }
}
