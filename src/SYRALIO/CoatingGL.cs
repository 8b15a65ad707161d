/*
 * Builds box geometry for building members and renders it through OpenTK's OpenGL bindings.
 * ColumnGLX models an upright rectangular prism centred on a base point. It derives its six quads
 * on demand from that point, its B by D section and its length, and either draws them in immediate
 * mode or flattens them into a float list. WallGLX takes four corner points and a thickness, lays
 * the wall out along +Y from the first corner, splits it into a grid around any openings, rotates
 * the plan points onto the wall's line and stores the resulting quads once in its constructor.
 * Both GetVertices methods emit four vertices per quad, with a per-face normal after each position
 * when a VBO layout is requested.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;

namespace SYRALIO
{
    /// <summary>
    /// Axis-aligned rectangular column: B is the extent along X, D along Y, and the solid runs from
    /// Point.Z up to Point.Z + Length. Every face property builds fresh arrays from these fields,
    /// so a change to any of them shows up in the next Draw or GetVertices call.
    /// </summary>
    public class ColumnGLX
    {
        #region メンバ変数

        /// <summary>
        /// Appended to the message of exceptions rethrown by Draw so the failing class appears in
        /// the text.
        /// </summary>
        private string m_ClassName = "ColumnGLX";
        private string m_Name = string.Empty;
        private string m_Type = string.Empty;
        private string m_Layer = string.Empty;
        private string m_Tag = string.Empty;
        private Color m_Color = Color.Black;
        private byte m_Alpha = 255;
        private bool m_Visible = true;
        private bool m_Enabled = true;
        /// <summary>
        /// Section width along X; faces extend B/2 to each side of Point.X.
        /// </summary>
        private float m_B = 0F;
        /// <summary>
        /// Section depth along Y; faces extend D/2 to each side of Point.Y.
        /// </summary>
        private float m_D = 0F;
        /// <summary>
        /// Centre of the bottom face; every face is built around it.
        /// </summary>
        private Point3D m_Point = Point3D.Null;
        /// <summary>
        /// Stored end point; the faces are built from Point and Length only, so setting TopPoint by
        /// itself does not move them.
        /// </summary>
        private Point3D m_TopPoint = Point3D.Null;
        /// <summary>
        /// Height of the prism along +Z, added to Point.Z to place the top face.
        /// </summary>
        private float m_Length = 0F;

        private string m_Member = string.Empty;
        private string m_BasePlate = string.Empty;

        #endregion

        #region コンストラクタ

        public ColumnGLX() { }
        /// <summary>
        /// Length is the straight 3D distance between start and end, e.g. (0,0,0) to (0,0,3000)
        /// gives 3000; the faces still rise along +Z from start by that length whatever the
        /// direction of end.
        /// </summary>
        public ColumnGLX(SizeF size, Point3D start, Point3D end)
        {
            this.m_B = size.Width;
            this.m_D = size.Height;
            this.m_Point = start;
            this.m_TopPoint = end;                        
            this.m_Length = Point3D.GetDistance3D(start, end);
        }
        public ColumnGLX(SizeF size, Point3D point, float length)
        {
            this.m_B = size.Width;
            this.m_D = size.Height;
            this.m_Point = point;
            this.m_Length = length;
            // TopPoint is placed straight above point by length, e.g. point (100,200,0) with
            // length 3000 gives (100,200,3000).
            this.m_TopPoint = new Point3D(this.m_Point.X, this.m_Point.Y, this.m_Point.Z + this.m_Length, isNull: false);
        }

        #endregion

        #region プロパティ

        public string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }
        public string Type
        {
            get { return this.m_Type; }
            set { this.m_Type = value; }
        }
        public string Layer
        {
            get { return this.m_Layer; }
            set { this.m_Layer = value; }
        }
        public string Tag
        {
            get { return this.m_Tag; }
            set { this.m_Tag = value; }
        }
        public Color Color
        {
            get { return this.m_Color; }
            set { this.m_Color = value; }
        }
        public byte Alpha
        {
            get { return this.m_Alpha; }
            set { this.m_Alpha = value; }
        }
        public OpenTK.Graphics.Color4 Color4
        {
            // RGB comes from Color and alpha from the separate Alpha byte, so Color's own alpha
            // channel is ignored; OpenTK's byte constructor divides each channel by 255, so Alpha
            // 128 becomes about 0.5.
            get { return new OpenTK.Graphics.Color4(this.m_Color.R, this.m_Color.G, this.m_Color.B, this.m_Alpha); }
        }
        public bool Visible
        {
            get { return this.m_Visible; }
            set { this.m_Visible = value; }
        }
        public bool Enabled
        {
            get { return this.m_Enabled; }
            set { this.m_Enabled = value; }
        }
        public SizeF Size {
            // Width maps to B and Height to D, the same mapping the constructors use.
            get { return new SizeF(this.m_B, this.m_D); }
            set { 
                this.m_B = value.Width; 
                this.m_D = value.Height; 
            }
        }
        public float B
        {
            get { return m_B; }
            set { m_B = value; }
        }
        public float D
        {
            get { return m_D; }
            set { m_D = value; }
        }
        public Point3D Point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }
        public Point3D TopPoint
        {
            get { return m_TopPoint; }
            set { m_TopPoint = value; }
        }
        public float Length
        {
            get { return m_Length; }
            // Setting Length does not update TopPoint.
            set { m_Length = value; }
        }

        public string Member
        {
            get { return this.m_Member; }
            set { this.m_Member = value; }
        }        
        public string BasePlate
        {
            get { return this.m_BasePlate; }
            set { this.m_BasePlate = value; }
        }               

        public Point3D[] TopFace
        {
            get
            {
                // Corners at Z = Point.Z + Length, ordered (-X,+Y), (-X,-Y), (+X,-Y), (+X,+Y):
                // counter-clockwise seen from above, so the right-hand normal is +Z. The four side
                // faces take consecutive pairs of these corners. Example: Point (0,0,0), B 400, D
                // 600, Length 3000 gives (-200,300,3000) as the first corner.
                Point3D[] array = new Point3D[4];

                array[0] = new Point3D(this.m_Point.X - this.m_B / 2, this.m_Point.Y + this.m_D / 2, this.m_Point.Z + this.m_Length);
                array[1] = new Point3D(this.m_Point.X - this.m_B / 2, this.m_Point.Y - this.m_D / 2, this.m_Point.Z + this.m_Length);
                array[2] = new Point3D(this.m_Point.X + this.m_B / 2, this.m_Point.Y - this.m_D / 2, this.m_Point.Z + this.m_Length);
                array[3] = new Point3D(this.m_Point.X + this.m_B / 2, this.m_Point.Y + this.m_D / 2, this.m_Point.Z + this.m_Length);

                return array;
            }
        }
        public Point3D[] BottomFace
        {
            get
            {
                // Same four plan corners at Point.Z but turning clockwise seen from above, so the
                // right-hand normal is -Z.
                Point3D[] array = new Point3D[4];

                array[0] = new Point3D(this.m_Point.X - this.m_B / 2, this.m_Point.Y + this.m_D / 2, this.m_Point.Z);
                array[1] = new Point3D(this.m_Point.X + this.m_B / 2, this.m_Point.Y + this.m_D / 2, this.m_Point.Z);
                array[2] = new Point3D(this.m_Point.X + this.m_B / 2, this.m_Point.Y - this.m_D / 2, this.m_Point.Z);
                array[3] = new Point3D(this.m_Point.X - this.m_B / 2, this.m_Point.Y - this.m_D / 2, this.m_Point.Z);

                return array;
            }
        }
        private Point3D[] LeftFace
        {
            get
            {
                // Plane X = Point.X - B/2, from TopFace corners 0 and 1 and the same two dropped
                // by Length; the order top, bottom, bottom, top gives a right-hand normal of -X,
                // matching the normal Draw sends for this face.
                Point3D[] array = this.TopFace;
                Point3D[] result = new Point3D[4];

                result[0] = new Point3D(array[0].X, array[0].Y, array[0].Z);
                result[1] = new Point3D(array[0].X, array[0].Y, array[0].Z - this.m_Length);
                result[2] = new Point3D(array[1].X, array[1].Y, array[1].Z - this.m_Length);
                result[3] = new Point3D(array[1].X, array[1].Y, array[1].Z);

                return result;
            }
        }
        private Point3D[] FrontFace
        {
            get
            {
                // TopFace corners 1 and 2, lying on Y = Point.Y - D/2; same top, bottom, bottom,
                // top pattern, right-hand normal -Y.
                Point3D[] array = this.TopFace;
                Point3D[] result = new Point3D[4];

                result[0] = new Point3D(array[1].X, array[1].Y, array[1].Z);
                result[1] = new Point3D(array[1].X, array[1].Y, array[1].Z - this.m_Length);
                result[2] = new Point3D(array[2].X, array[2].Y, array[2].Z - this.m_Length);
                result[3] = new Point3D(array[2].X, array[2].Y, array[2].Z);

                return result;
            }
        }
        private Point3D[] RightFace
        {
            get
            {
                // TopFace corners 2 and 3, on X = Point.X + B/2; right-hand normal +X.
                Point3D[] array = this.TopFace;
                Point3D[] result = new Point3D[4];

                result[0] = new Point3D(array[2].X, array[2].Y, array[2].Z);
                result[1] = new Point3D(array[2].X, array[2].Y, array[2].Z - this.m_Length);
                result[2] = new Point3D(array[3].X, array[3].Y, array[3].Z - this.m_Length);
                result[3] = new Point3D(array[3].X, array[3].Y, array[3].Z);

                return result;
            }
        }
        private Point3D[] BackFace
        {
            get
            {
                // TopFace corners 3 and 0, closing the loop on Y = Point.Y + D/2; right-hand
                // normal +Y.
                Point3D[] array = this.TopFace;
                Point3D[] result = new Point3D[4];

                result[0] = new Point3D(array[3].X, array[3].Y, array[3].Z);
                result[1] = new Point3D(array[3].X, array[3].Y, array[3].Z - this.m_Length);
                result[2] = new Point3D(array[0].X, array[0].Y, array[0].Z - this.m_Length);
                result[3] = new Point3D(array[0].X, array[0].Y, array[0].Z);

                return result;
            }
        }
        public Point3D[][] SideFace
        {
            get
            {
                // One quad per TopFace edge, the last wrapping from corner 3 back to corner 0.
                // Each goes top of corner i, top of corner i+1, then down both, which is the
                // reverse corner order of the private side faces, e.g. quad 0 covers the LeftFace
                // rectangle with its corners reversed.
                Point3D[] array = this.TopFace;
                Point3D[][] result = new Point3D[array.Length][];
                for (int i = 0; i < array.Length; i++)
                {
                    result[i] = new Point3D[4];
                }

                for (int i = 0; i < array.Length; i++)
                {
                    result[i][0] = new Point3D(array[i].X, array[i].Y, array[i].Z);

                    // The last corner has no i+1, so its quad pairs it with corner 0.
                    if (i < array.Length - 1)
                    {
                        result[i][1] = new Point3D(array[i + 1].X, array[i + 1].Y, array[i + 1].Z);
                        result[i][2] = new Point3D(array[i + 1].X, array[i + 1].Y, array[i + 1].Z - this.m_Length);
                    }
                    else
                    {
                        result[i][1] = new Point3D(array[0].X, array[0].Y, array[0].Z);
                        result[i][2] = new Point3D(array[0].X, array[0].Y, array[0].Z - this.m_Length);
                    }

                    result[i][3] = new Point3D(array[i].X, array[i].Y, array[i].Z - this.m_Length);
                }

                return result;
            }
        }     
                       
        #endregion                        

        #region メソッド

        public List<float> GetVertices(bool isVbo)
        {
            // Faces are emitted top, bottom, left, front, right, back, four vertices each. Without
            // isVbo each vertex is X,Y,Z, 72 floats in all; with isVbo the face normal from
            // OpenGLX.GetNormal follows every position, 144 floats, and all four corners of a face
            // share that normal.
            List<float> vertices = new List<float>();

            Point3D[] topFace = this.TopFace;
            Vector3 topNormal = OpenGLX.GetNormal(topFace);
            for (int i = 0; i < topFace.Length; i++)
            {
                vertices.Add(topFace[i].X);
                vertices.Add(topFace[i].Y);
                vertices.Add(topFace[i].Z);
                if (isVbo)
                {
                    vertices.Add(topNormal.X);
                    vertices.Add(topNormal.Y);
                    vertices.Add(topNormal.Z);
                }
            }

            Point3D[] bottomFace = this.BottomFace;
            Vector3 bottomNormal = OpenGLX.GetNormal(bottomFace);
            for (int i = 0; i < bottomFace.Length; i++)
            {
                vertices.Add(bottomFace[i].X);
                vertices.Add(bottomFace[i].Y);
                vertices.Add(bottomFace[i].Z);
                if (isVbo)
                {
                    vertices.Add(bottomNormal.X);
                    vertices.Add(bottomNormal.Y);
                    vertices.Add(bottomNormal.Z);
                }
            }

            Point3D[] leftFace = this.LeftFace;
            Vector3 leftNormal = OpenGLX.GetNormal(leftFace);
            for (int i = 0; i < leftFace.Length; i++)
            {
                vertices.Add(leftFace[i].X);
                vertices.Add(leftFace[i].Y);
                vertices.Add(leftFace[i].Z);
                if (isVbo)
                {
                    vertices.Add(leftNormal.X);
                    vertices.Add(leftNormal.Y);
                    vertices.Add(leftNormal.Z);
                }
            }

            Point3D[] frontFace = this.FrontFace;
            Vector3 frontNormal = OpenGLX.GetNormal(frontFace);
            for (int i = 0; i < frontFace.Length; i++)
            {
                vertices.Add(frontFace[i].X);
                vertices.Add(frontFace[i].Y);
                vertices.Add(frontFace[i].Z);
                if (isVbo)
                {
                    vertices.Add(frontNormal.X);
                    vertices.Add(frontNormal.Y);
                    vertices.Add(frontNormal.Z);
                }
            }

            Point3D[] rightFace = this.RightFace;
            Vector3 rightNormal = OpenGLX.GetNormal(rightFace);
            for (int i = 0; i < rightFace.Length; i++)
            {
                vertices.Add(rightFace[i].X);
                vertices.Add(rightFace[i].Y);
                vertices.Add(rightFace[i].Z);
                if (isVbo)
                {
                    vertices.Add(rightNormal.X);
                    vertices.Add(rightNormal.Y);
                    vertices.Add(rightNormal.Z);
                }
            }

            Point3D[] backFace = this.BackFace;
            Vector3 backNormal = OpenGLX.GetNormal(backFace);
            for (int i = 0; i < backFace.Length; i++)
            {
                vertices.Add(backFace[i].X);
                vertices.Add(backFace[i].Y);
                vertices.Add(backFace[i].Z);
                if (isVbo)
                {
                    vertices.Add(backNormal.X);
                    vertices.Add(backNormal.Y);
                    vertices.Add(backNormal.Z);
                }
            }

            return vertices;
        }

        public void Draw()
        {
            // Sends the six quads in immediate mode between PushMatrix and PopMatrix, each with a
            // fixed axis normal that matches the face's plane. Any exception is rethrown as
            // ApplicationException with the class and method name appended to its message.
            try
            {
                GL.PushMatrix();

                // Translucent when Alpha is below 255: back faces are culled, depth testing is
                // turned off so faces behind this one are not rejected, and standard source-alpha
                // blending is set. With lighting the colour goes to the front material, otherwise
                // to the current colour.
                if (this.m_Alpha < 255)//半透明
                {
                    GL.Enable(EnableCap.CullFace);
                    GL.CullFace(CullFaceMode.Back);
                    GL.Disable(EnableCap.DepthTest);
                    GL.Enable(EnableCap.Blend);
                    GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                    if (OpenGLX.UseLighting) { GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, Color4); }
                    else { GL.Color4(Color4); }                    
                }
                else
                {
                    // Opaque path: Color is cast to Color4, so its own alpha channel is used
                    // rather than the Alpha field; without lighting only RGB is sent.
                    if (OpenGLX.UseLighting) { GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, (OpenTK.Graphics.Color4)this.m_Color); }
                    else { GL.Color3(this.m_Color); }                                       
                }

                GL.Begin(BeginMode.Quads);
                // Set once before the vertices, so all four corners of the quad share it.
                GL.Normal3(Vector3.UnitZ);
                for (int i = 0; i < this.TopFace.Length; i++)
                {
                    GL.Vertex3(this.TopFace[i].X, this.TopFace[i].Y, this.TopFace[i].Z);
                }
                GL.End();

                GL.Begin(BeginMode.Quads);
                GL.Normal3(-Vector3.UnitZ);
                for (int i = 0; i < this.BottomFace.Length; i++)
                {
                    GL.Vertex3(this.BottomFace[i].X, this.BottomFace[i].Y, this.BottomFace[i].Z);
                }
                GL.End();

                GL.Begin(BeginMode.Quads);
                GL.Normal3(-Vector3.UnitX);
                for (int i = 0; i < this.LeftFace.Length; i++)
                {
                    GL.Vertex3(this.LeftFace[i].X, this.LeftFace[i].Y, this.LeftFace[i].Z);
                }
                GL.End();

                GL.Begin(BeginMode.Quads);
                GL.Normal3(-Vector3.UnitY);
                for (int i = 0; i < this.FrontFace.Length; i++)
                {
                    GL.Vertex3(this.FrontFace[i].X, this.FrontFace[i].Y, this.FrontFace[i].Z);
                }
                GL.End();

                GL.Begin(BeginMode.Quads);
                GL.Normal3(Vector3.UnitX);
                for (int i = 0; i < this.RightFace.Length; i++)
                {
                    GL.Vertex3(this.RightFace[i].X, this.RightFace[i].Y, this.RightFace[i].Z);
                }
                GL.End();

                GL.Begin(BeginMode.Quads);
                GL.Normal3(Vector3.UnitY);
                for (int i = 0; i < this.BackFace.Length; i++)
                {
                    GL.Vertex3(this.BackFace[i].X, this.BackFace[i].Y, this.BackFace[i].Z);
                }
                GL.End();

                if (this.m_Alpha < 255)//半透明
                {
                    // Depth testing and blending are restored only on the translucent path, the
                    // one that changed them, so later opaque drawing sees the usual state.
                    GL.Enable(EnableCap.DepthTest);
                    GL.Disable(EnableCap.Blend);
                }

                GL.PopMatrix();
            }
            catch (Exception ex)
            {
                // Only the message text is kept, with the class name and method added in
                // parentheses.
                throw new ApplicationException(ex.Message + "(" + this.m_ClassName + ".Draw)");
            }
        }

        #endregion
    }

    /// <summary>
    /// Wall slab whose quads are computed once in the constructor and kept in m_Faces; the Vertexes
    /// and T setters do not rebuild them.
    /// </summary>
    public class WallGLX
    {
        #region メンバ変数

        /// <summary>
        /// Indexes 0 and 3 give the Z values at the start end and 1 and 2 at the far end; only 0
        /// and 1 set the wall's plan line. At least four points are required.
        /// </summary>
        private Point3D[] m_Vertexes;
        /// <summary>
        /// Thickness, split evenly as T/2 to each side of the plan line.
        /// </summary>
        private float m_T = 0F;
        private List<Point3D[]> m_Opens = new List<Point3D[]>();
        private Color m_Color = Color.Black;
        private byte m_Alpha = 255;

        /// <summary>
        /// Quads in the order the constructor created them; GetVertices reads them in that order.
        /// </summary>
        private List<Point3D[]> m_Faces = new List<Point3D[]>();
        private Point3D[] m_LeftFace = new Point3D[4];
        private Point3D[] m_RightFace = new Point3D[4];
        private Point3D[] m_FrontFace = new Point3D[4];
        private Point3D[] m_BackFace = new Point3D[4];
        private Point3D[] m_BottomFace = new Point3D[4];
        private Point3D[] m_TopFace = new Point3D[4];

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WallGLX() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vertexes">4点の座標</param>
        /// <param name="t">厚さ</param>
        /// <param name="opens">開口(vertexes[0].Yとvertexes[0].Zからのオフセット)</param>
        public WallGLX(Point3D[] vertexes, float t, List<RectangleF> opens = null)
        {
            // The array is stored as given, not copied.
            this.m_Vertexes = vertexes;
            this.m_T = t;

            //壁の長さと回転角度を求める
            float d = Point3D.GetDistance2D(new PointF(this.m_Vertexes[0].X, this.m_Vertexes[0].Y), new PointF(this.m_Vertexes[1].X, this.m_Vertexes[1].Y));
            // The wall is first laid out along +Y from vertexes[0] with length d, the plan
            // distance from vertexes[0] to vertexes[1], and then turned onto the real line; Z
            // differences do not enter d.
            PointF center = new PointF(this.m_Vertexes[0].X, this.m_Vertexes[0].Y);
            PointF pB = new PointF(this.m_Vertexes[1].X, this.m_Vertexes[1].Y);
            Line2D line = new Line2D(center, pB);
            // Rotation for every plan point: -90 for a horizontal line, the line's angle at its
            // Bottom point minus 90 for an inclined one, and 0 otherwise, which keeps the +Y
            // layout unrotated.
            float angle = 0F;
            if (line.IsHorizontal) angle = -90F;
            else if (line.IsInclined)
            {
                angle = line.GetAngle(line.Bottom);
                angle = angle - 90;
            }

            // With a null or empty opening list the wall is one box of six quads.
            if (opens == null || opens.Count == 0)
            {
                // b1 and b2 lie on the -T/2 side at the start and far end, b3 and b4 on the +T/2
                // side. Example: vertexes[0] at (0,0), d 5000, T 200 gives b1 (-100,0), b2
                // (-100,5000), b3 (100,0), b4 (100,5000) before rotation.
                PointF b1 = new PointF(this.m_Vertexes[0].X - this.m_T / 2, this.m_Vertexes[0].Y);
                PointF b2 = new PointF(this.m_Vertexes[0].X - this.m_T / 2, this.m_Vertexes[0].Y + d);
                PointF b3 = new PointF(this.m_Vertexes[0].X + this.m_T / 2, this.m_Vertexes[0].Y);
                PointF b4 = new PointF(this.m_Vertexes[0].X + this.m_T / 2, this.m_Vertexes[0].Y + d);

                // Only plan coordinates are rotated, about line.Bottom; Z values are taken from
                // the vertexes afterwards, so differing Z values at the two ends give sloped
                // edges.
                if (angle != 0F)
                {
                    b1 = ThreeD.Rotate2D(b1, line.Bottom, angle);
                    b2 = ThreeD.Rotate2D(b2, line.Bottom, angle);
                    b3 = ThreeD.Rotate2D(b3, line.Bottom, angle);
                    b4 = ThreeD.Rotate2D(b4, line.Bottom, angle);
                }

                // Long face on the -T/2 side: b2 takes Z from vertexes 1 and 2 and b1 from
                // vertexes 0 and 3, so it follows each end's own heights. face2 is the matching
                // face on the +T/2 side.
                Point3D[] face1 = new Point3D[4];
                face1[0] = new Point3D(b2.X, b2.Y, this.m_Vertexes[1].Z);
                face1[1] = new Point3D(b1.X, b1.Y, this.m_Vertexes[0].Z);
                face1[2] = new Point3D(b1.X, b1.Y, this.m_Vertexes[3].Z);
                face1[3] = new Point3D(b2.X, b2.Y, this.m_Vertexes[2].Z);
                this.m_Faces.Add(face1);

                Point3D[] face2 = new Point3D[4];
                face2[0] = new Point3D(b3.X, b3.Y, this.m_Vertexes[0].Z);
                face2[1] = new Point3D(b4.X, b4.Y, this.m_Vertexes[1].Z);
                face2[2] = new Point3D(b4.X, b4.Y, this.m_Vertexes[2].Z);
                face2[3] = new Point3D(b3.X, b3.Y, this.m_Vertexes[3].Z);
                this.m_Faces.Add(face2);

                // face3 closes the start end across the thickness, face4 the far end; face5 joins
                // the Z values of vertexes 0 and 1, face6 those of vertexes 3 and 2.
                Point3D[] face3 = new Point3D[4];//left
                face3[0] = new Point3D(b1.X, b1.Y, this.m_Vertexes[0].Z);
                face3[1] = new Point3D(b3.X, b3.Y, this.m_Vertexes[0].Z);
                face3[2] = new Point3D(b3.X, b3.Y, this.m_Vertexes[3].Z);
                face3[3] = new Point3D(b1.X, b1.Y, this.m_Vertexes[3].Z);
                this.m_Faces.Add(face3);

                Point3D[] face4 = new Point3D[4];//right
                face4[0] = new Point3D(b4.X, b4.Y, this.m_Vertexes[1].Z);
                face4[1] = new Point3D(b2.X, b2.Y, this.m_Vertexes[1].Z);
                face4[2] = new Point3D(b2.X, b2.Y, this.m_Vertexes[2].Z);
                face4[3] = new Point3D(b4.X, b4.Y, this.m_Vertexes[2].Z);
                this.m_Faces.Add(face4);

                Point3D[] face5 = new Point3D[4];//top
                face5[0] = new Point3D(b1.X, b1.Y, this.m_Vertexes[0].Z);
                face5[1] = new Point3D(b2.X, b2.Y, this.m_Vertexes[1].Z);
                face5[2] = new Point3D(b4.X, b4.Y, this.m_Vertexes[1].Z);
                face5[3] = new Point3D(b3.X, b3.Y, this.m_Vertexes[0].Z);
                this.m_Faces.Add(face5);

                Point3D[] face6 = new Point3D[4];//bottom
                face6[0] = new Point3D(b3.X, b3.Y, this.m_Vertexes[3].Z);
                face6[1] = new Point3D(b4.X, b4.Y, this.m_Vertexes[2].Z);
                face6[2] = new Point3D(b2.X, b2.Y, this.m_Vertexes[2].Z);
                face6[3] = new Point3D(b1.X, b1.Y, this.m_Vertexes[3].Z);
                this.m_Faces.Add(face6);
            }
            else
            {
                // Grid lines along the wall (Y) and up it (Z): the wall's two ends and the Z of
                // vertexes 0 and 3, plus every opening's edges. Only vertexes 0 and 3 set the Z
                // range on this path.
                List<float> openY = new List<float>();
                List<float> openZ = new List<float>();

                //壁の始端・終端と下端・上端
                openY.Add(this.m_Vertexes[0].Y);
                openY.Add(this.m_Vertexes[0].Y + d);
                openZ.Add(this.m_Vertexes[0].Z);
                openZ.Add(this.m_Vertexes[3].Z);
                for (int i = 0; i < opens.Count; i++)
                {
                    RectangleF open = opens[i];

                    // Left and Right are offsets along the wall from vertexes[0].Y; Top is the
                    // head height above vertexes[0].Z and the sill lies Height below it. Example:
                    // opening (X 1000, Y 2000, W 800, H 1800) adds Y edges at +1000 and +1800 and
                    // Z edges at +200 and +2000.
                    openY.Add(this.m_Vertexes[0].Y + open.Left);
                    openY.Add(this.m_Vertexes[0].Y + open.Right);
                    openZ.Add(this.m_Vertexes[0].Z + open.Top - open.Height);
                    openZ.Add(this.m_Vertexes[0].Z + open.Top);
                }
                // Ascending sort makes neighbouring entries bound a cell. Duplicates are kept, so
                // an opening edge that lands on a wall end or another edge gives a zero-width row
                // or column. One opening inside the wall gives 4 Y and 4 Z values, a 3 by 3 grid
                // of 9 cells.
                openY.Sort();
                openZ.Sort();

                // Each j, k pair is one cell spanning currentY to nextY and currentZ to nextZ.
                for (int j = 0; j < openY.Count - 1; j++)
                {
                    float currentY = openY[j];
                    float nextY = openY[j + 1];

                    for (int k = 0; k < openZ.Count - 1; k++)
                    {
                        float currentZ = openZ[k];
                        float nextZ = openZ[k + 1];

                        // Cell corners in unrotated plan coordinates, with the same b1 to b4
                        // layout as the single-box case.
                        PointF b1 = new PointF(this.m_Vertexes[0].X - this.m_T / 2, currentY);
                        PointF b2 = new PointF(this.m_Vertexes[0].X - this.m_T / 2, nextY);
                        PointF b3 = new PointF(this.m_Vertexes[0].X + this.m_T / 2, currentY);
                        PointF b4 = new PointF(this.m_Vertexes[0].X + this.m_T / 2, nextY);

                        // Finds an opening that covers this whole grid cell. The cell bounds
                        // come from the sorted edges of every opening, so an opening covers one or
                        // more whole cells. The test matches every cell lying inside the
                        // opening. When no opening matches, Find returns
                        // default(RectangleF), which equals RectangleF.Empty.
                        RectangleF open = opens.Find(o => this.m_Vertexes[0].Y + o.Left <= currentY && nextY <= this.m_Vertexes[0].Y + o.Right && this.m_Vertexes[0].Z + o.Top - o.Height <= currentZ && nextZ <= this.m_Vertexes[0].Z + o.Top);
                        if (angle != 0F)
                        {
                            b1 = ThreeD.Rotate2D(b1, line.Bottom, angle);
                            b2 = ThreeD.Rotate2D(b2, line.Bottom, angle);
                            b3 = ThreeD.Rotate2D(b3, line.Bottom, angle);
                            b4 = ThreeD.Rotate2D(b4, line.Bottom, angle);
                        }

                        // Solid cell: both long faces are added, while end caps and horizontal
                        // caps are added only on the outermost grid columns and rows, so
                        // boundaries between neighbouring cells get no faces.
                        if (open == RectangleF.Empty)
                        {
                            Point3D[] face1 = new Point3D[4];
                            face1[0] = new Point3D(b2.X, b2.Y, currentZ);
                            face1[1] = new Point3D(b1.X, b1.Y, currentZ);
                            face1[2] = new Point3D(b1.X, b1.Y, nextZ);
                            face1[3] = new Point3D(b2.X, b2.Y, nextZ);
                            this.m_Faces.Add(face1);

                            Point3D[] face2 = new Point3D[4];
                            face2[0] = new Point3D(b3.X, b3.Y, currentZ);
                            face2[1] = new Point3D(b4.X, b4.Y, currentZ);
                            face2[2] = new Point3D(b4.X, b4.Y, nextZ);
                            face2[3] = new Point3D(b3.X, b3.Y, nextZ);
                            this.m_Faces.Add(face2);

                            // First column: closes the start end of the wall.
                            if (j == 0)
                            {
                                Point3D[] face3 = new Point3D[4];//left
                                face3[0] = new Point3D(b1.X, b1.Y, currentZ);
                                face3[1] = new Point3D(b3.X, b3.Y, currentZ);
                                face3[2] = new Point3D(b3.X, b3.Y, nextZ);
                                face3[3] = new Point3D(b1.X, b1.Y, nextZ);
                                this.m_Faces.Add(face3);
                            }
                            // Count - 2 is the last valid j, so this closes the far end.
                            if (j == openY.Count - 2)
                            {
                                Point3D[] face4 = new Point3D[4];//right
                                face4[0] = new Point3D(b4.X, b4.Y, currentZ);
                                face4[1] = new Point3D(b2.X, b2.Y, currentZ);
                                face4[2] = new Point3D(b2.X, b2.Y, nextZ);
                                face4[3] = new Point3D(b4.X, b4.Y, nextZ);
                                this.m_Faces.Add(face4);
                            }
                            // After the ascending sort k == 0 is the lowest row; this face lies at
                            // currentZ.
                            if (k == 0)
                            {
                                Point3D[] face5 = new Point3D[4];//top
                                face5[0] = new Point3D(b1.X, b1.Y, currentZ);
                                face5[1] = new Point3D(b2.X, b2.Y, currentZ);
                                face5[2] = new Point3D(b4.X, b4.Y, currentZ);
                                face5[3] = new Point3D(b3.X, b3.Y, currentZ);
                                this.m_Faces.Add(face5);
                            }

                            // Highest row; this face lies at nextZ.
                            if (k == openZ.Count - 2)
                            {
                                Point3D[] face6 = new Point3D[4];//bottom   
                                face6[0] = new Point3D(b3.X, b3.Y, nextZ);
                                face6[1] = new Point3D(b4.X, b4.Y, nextZ);
                                face6[2] = new Point3D(b2.X, b2.Y, nextZ);
                                face6[3] = new Point3D(b1.X, b1.Y, nextZ);
                                this.m_Faces.Add(face6);
                            }
                        }
                        else
                        {
                            // Cell inside an opening: only reveal faces across the thickness on
                            // the opening's own boundary are kept. Each == test compares with the
                            // same sum used to fill openY or openZ, so the cell edge on the
                            // boundary is matched exactly. This jamb at the opening's start edge
                            // runs b3 then b1, the reverse of the wall's start cap, so its
                            // right-hand normal faces into the opening (+Y before rotation).
                            Point3D[] face1 = new Point3D[4];
                            face1[0] = new Point3D(b3.X, b3.Y, currentZ);
                            face1[1] = new Point3D(b1.X, b1.Y, currentZ);
                            face1[2] = new Point3D(b1.X, b1.Y, nextZ);
                            face1[3] = new Point3D(b3.X, b3.Y, nextZ);
                            if (currentY == this.m_Vertexes[0].Y + open.Left) this.m_Faces.Add(face1);

                            Point3D[] face2 = new Point3D[4];
                            // Jamb at the far edge of the opening; right-hand normal -Y before
                            // rotation, also into the opening.
                            face2[0] = new Point3D(b2.X, b2.Y, currentZ);
                            face2[1] = new Point3D(b4.X, b4.Y, currentZ);
                            face2[2] = new Point3D(b4.X, b4.Y, nextZ);
                            face2[3] = new Point3D(b2.X, b2.Y, nextZ);
                            if (nextY == this.m_Vertexes[0].Y + open.Right) this.m_Faces.Add(face2);

                            Point3D[] face3 = new Point3D[4];
                            // Horizontal reveal, added when the cell's lower Z is the opening's
                            // sill.
                            face3[0] = new Point3D(b1.X, b1.Y, currentZ);
                            face3[1] = new Point3D(b2.X, b2.Y, currentZ);
                            face3[2] = new Point3D(b4.X, b4.Y, currentZ);
                            face3[3] = new Point3D(b3.X, b3.Y, currentZ);
                            if (currentZ == this.m_Vertexes[0].Z + open.Top - open.Height) this.m_Faces.Add(face3);

                            Point3D[] face4 = new Point3D[4];
                            // Horizontal reveal, added when the cell's upper Z is the opening's
                            // head.
                            face4[0] = new Point3D(b3.X, b3.Y, nextZ);
                            face4[1] = new Point3D(b1.X, b1.Y, nextZ);
                            face4[2] = new Point3D(b2.X, b2.Y, nextZ);
                            face4[3] = new Point3D(b4.X, b4.Y, nextZ);
                            if (nextZ == this.m_Vertexes[0].Z + open.Top) this.m_Faces.Add(face4);
                        }
                    }
                }
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 4点の座標
        /// </summary>
        public Point3D[] Vertexes
        {
            get { return m_Vertexes; }
            set { m_Vertexes = value; }
        }
        /// <summary>
        /// 厚さ
        /// </summary>
        public float T
        {
            get { return m_T; }
            set { m_T = value; }
        }
        /// <summary>
        /// 色
        /// </summary>
        public Color Color
        {
            get { return this.m_Color; }
            set { this.m_Color = value; }
        }
        /// <summary>
        /// 透明度
        /// </summary>
        public byte Alpha
        {
            get { return this.m_Alpha; }
            set { this.m_Alpha = value; }
        }
        /// <summary>
        /// 色彩+透明度
        /// </summary>
        public OpenTK.Graphics.Color4 Color4
        {
            // Same conversion as ColumnGLX.Color4: RGB from Color and alpha from the Alpha byte,
            // each divided by 255.
            get { return new OpenTK.Graphics.Color4(this.m_Color.R, this.m_Color.G, this.m_Color.B, this.m_Alpha); }
        }

        /// <summary>
        /// 上面
        /// </summary>
        public Point3D[] TopFace
        {
            get { return this.m_TopFace; }
        }

        #endregion

        #region メソッド

        public List<float> GetVertices(bool isVbo)
        {
            // Flattens m_Faces in creation order: 12 floats per quad, or 24 with isVbo, when the
            // normal from OpenGLX.GetNormal follows each position. The single box gives 72 or 144
            // floats; an instance from the parameterless constructor has no faces and returns an
            // empty list.
            List<float> vertices = new List<float>();

            for (int i = 0; i < this.m_Faces.Count; i++)
            {
                Point3D[] face = this.m_Faces[i];

                Vector3 n = OpenGLX.GetNormal(face);
                for (int j = 0; j < face.Length; j++)
                {
                    vertices.Add(face[j].X);
                    vertices.Add(face[j].Y);
                    vertices.Add(face[j].Z);
                    if (isVbo)
                    {
                        vertices.Add(n.X);
                        vertices.Add(n.Y);
                        vertices.Add(n.Z);
                    }
                }
            }

            return vertices;
        }

        #endregion
    }
}
