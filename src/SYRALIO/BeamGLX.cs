/*
 * Builds the geometry of a rectangular beam, with optional wedge-shaped haunches or flat
 * box-shaped bases beside it, and draws it with immediate-mode OpenGL through OpenTK. A
 * constructor lays out four top-face corners along +X from the start point, using the section
 * width and the XY distance to the end. It turns them about the start by the XY angle and stores
 * them at the start's Z; the haunch and base variants build matching four-corner outlines along
 * either side. The face getters derive every other face by dropping those stored corners by a
 * depth, so the corner arrays hold all the geometry and the size fields supply only the depths.
 * Draw emits the beam's six quads and then calls the haunch and base drawers for whichever parts
 * exist, while GetVertices flattens the same six beam faces into a float list, optionally with a
 * normal per vertex.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Color4 = OpenTK.Graphics.Color4;
using PointF = System.Drawing.PointF;

namespace SYRALIO
{
	/// <summary>
	/// 梁クラス
	/// </summary>
    public class BeamGLX
	{
		/// <summary>
		/// Appended by Draw to the message of any exception it rethrows, so a failure reads as the
		/// underlying message followed by "(BeamGLX.Draw)".
		/// </summary>
		private string m_ClassName = "BeamGLX";		//クラス名

		/// <summary>
		/// Name, Type, Layer and Tag are only stored and returned; no geometry or drawing code in
		/// this class reads them.
		/// </summary>
		private string m_Name = string.Empty;		//名称
		private string m_Type = string.Empty;		//種別
		private string m_Layer = string.Empty;		//レイヤー
		private string m_Tag = string.Empty;		//管理用文字列

		/// <summary>
		/// Drawing colour; its own alpha channel is used only on the opaque path, because the
		/// translucent path replaces it with m_Alpha.
		/// </summary>
		private Color m_Color = Color.Black;		//色
		/// <summary>
		/// Any value below 255 switches every draw method to the blended path with depth testing
		/// off; exactly 255 draws opaque.
		/// </summary>
		private byte m_Alpha = 255;					//不透明度

		/// <summary>
		/// Visible and Enabled are only stored; Draw does not read either, so callers decide
		/// whether to draw.
		/// </summary>
		private bool m_Visible = true;				//表示するか否か 
		private bool m_Enabled = true;				//有効か否か

		/// <summary>
		/// Section width; the top face spans B/2 either side of the start-to-end line, so B = 0.4
		/// puts the long edges 0.2 from the axis.
		/// </summary>
		private float m_B = 0;						//幅
		/// <summary>
		/// Section depth; the face getters read it each time they are called and subtract it from
		/// the top corners' Z to get the lower edges.
		/// </summary>
		private float m_D = 0;						//高さ
		/// <summary>
		/// At construction the start is the rotation centre for all corners, and its Z becomes the
		/// height of the whole beam top face.
		/// </summary>
		private Point3D m_Start = Point3D.Null;		//始点
		/// <summary>
		/// Only the end's X and Y shape the corners, through the XY length and angle; its Z is read
		/// by Length and Ez but not by the face geometry.
		/// </summary>
		private Point3D m_End = Point3D.Null;		//終点 

        /// <summary>
        /// Width is how far the left haunch reaches outward from the beam's +B/2 edge; Height is
        /// how far its vertical and inclined faces drop below m_LeftHaunchLevel. Left as
        /// SizeF.Empty, no left haunch outline is built.
        /// </summary>
        private SizeF m_LeftHaunchSize = SizeF.Empty;                 //左ハンチ断面寸法

        /// <summary>
        /// Same meaning as the left haunch size, for the part beside the -B/2 edge.
        /// </summary>
        private SizeF m_RightHaunchSize = SizeF.Empty;                //右ハンチ断面寸法

        /// <summary>
        /// Z of the left haunch top face; its lower edge lies at this level minus
        /// m_LeftHaunchSize.Height. Stays 0 unless the haunch constructor was used.
        /// </summary>
        private float m_LeftHaunchLevel;                    //左ハンチ上面の高さ

        /// <summary>
        /// Z of the right haunch top face, with the lower edge at this level minus
        /// m_RightHaunchSize.Height.
        /// </summary>
        private float m_RightHaunchLevel;                   //右ハンチ上面の高さ

        /// <summary>
        /// Width is the outward reach of the left base from the +B/2 edge; Height is how far its
        /// bottom lies below its top. Left as SizeF.Empty, no left base outline is built.
        /// </summary>
        private SizeF m_LeftBaseSize = SizeF.Empty;                   //左ベース断面寸法

	    /// <summary>
	    /// Same meaning as the left base size, for the part beside the -B/2 edge.
	    /// </summary>
	    private SizeF m_RightBaseSize = SizeF.Empty;                  //右ベース断面寸法

        /// <summary>
        /// Corner order before rotation: 0 at the start on the +B/2 side, 1 at the start on the
        /// -B/2 side, 2 at the end on the -B/2 side, 3 at the end on the +B/2 side. Every beam face
        /// getter indexes this order, so reordering it changes which face each getter returns. Null
        /// after the parameterless constructor.
        /// </summary>
        private Point3D[] m_Vertexes;               //梁上面の4点

        /// <summary>
        /// Null unless the haunch constructor received a non-empty left haunch size; the haunch
        /// getters and Draw treat null as no left haunch. Corners 0 and 1 lie on the beam's +B/2
        /// edge at start and end, 3 and 2 on the outer edge at start and end.
        /// </summary>
        private Point3D[] m_LeftHaunchVertexes;     //左ハンチ上面の4点

        /// <summary>
        /// Null unless a right haunch was built. Corners 0 and 3 lie on the beam's -B/2 edge at
        /// start and end, 1 and 2 on the outer edge at start and end.
        /// </summary>
        private Point3D[] m_RightHaunchVertexes;    //右ハンチ上面の4点

        /// <summary>
        /// Null unless the base constructor received a non-empty left base size; laid out like the
        /// left haunch corners, with 0 and 1 on the beam edge.
        /// </summary>
        private Point3D[] m_LeftBaseVertexes;       //左ベース上面の4点

        /// <summary>
        /// Null unless a right base was built; laid out like the right haunch corners, with 0 and 3
        /// on the beam edge.
        /// </summary>
        private Point3D[] m_RightBaseVertexes;      //右ベース上面の4点

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BeamGLX()
		{
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="size"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public BeamGLX(SizeF size, Point3D start, Point3D end)
		{
			m_B = size.Width;
			m_D = size.Height;
			m_Start  = start; 
			m_End = end; 

            // The corners are computed only here; setting Start, End, B or Size later leaves
            // m_Vertexes as built, whereas a new D takes effect at the next face read because the
            // getters read m_D each time.
            m_Vertexes = new Point3D[4];

            // Corners are first placed as if the beam ran along +X from the start and then turned
            // into position, which keeps the plus and minus B/2 offsets simple. The line is built
            // from X and Y only, so the Z difference plays no part in length or angle.
            Line2D line = new Line2D(new PointF(m_Start.X, m_Start.Y), new PointF(m_End.X, m_End.Y));
            float length = line.GetLength();
            // Passed unchanged to ThreeD.Rotate2D below, so Line2D and Rotate2D must agree on unit
            // and direction of the angle.
            float angle = line.GetAngle();

            // Example unrotated layout for start (0,0), length 4 and B 0.4: (0,0.2), (0,-0.2),
            // (4,-0.2), (4,0.2), which runs counter-clockwise when seen from above.
            PointF[] points = new PointF[4];

            //梁上面の4点を作成
            points[0] = new PointF(m_Start.X, m_Start.Y + m_B / 2); //左上の点
            points[1] = new PointF(m_Start.X, m_Start.Y - m_B / 2); //左下の点
            points[2] = new PointF(m_Start.X + length, m_Start.Y - m_B / 2); //右下の点
            points[3] = new PointF(m_Start.X + length, m_Start.Y + m_B / 2); //右上の点

            //始点を中心に座標を回転
            if(angle != 0)
            {
                // The start is the centre, so the corners at the start stay beside it and the far
                // corners swing round to the end's direction.
                PointF basePt = new PointF(m_Start.X, m_Start.Y);
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = ThreeD.Rotate2D(points[i], basePt, angle);
                }
            }

            //上面の4点を初期化
            for(int i = 0; i < points.Length; i++)
            {
                // Every corner takes start.Z, so the top face is horizontal at the start's height
                // whatever end.Z is.
                m_Vertexes[i] = new Point3D(points[i].X, points[i].Y, start.Z, false);
            }
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="size">梁の断面寸法</param>
        /// <param name="start">梁の始点</param>
        /// <param name="end">梁の終点</param>
        /// <param name="leftHaunchSize">左ハンチ断面寸法</param>
        /// <param name="rightHaunchSize">右ハンチ断面寸法</param>
        /// <param name="leftHaunchLevel">左ハンチ上面の高さ</param>
        /// <param name="rightHaunchLevel">右ハンチ上面の高さ</param>
        public BeamGLX(SizeF size, Point3D start, Point3D end, SizeF leftHaunchSize, SizeF rightHaunchSize,
            float leftHaunchLevel, float rightHaunchLevel)
        {
            // Same beam layout as the previous constructor, plus a wedge outline on each side
            // whose size is not SizeF.Empty.
            m_B = size.Width;
            m_D = size.Height;
            m_Start = start;
            m_End = end;

            m_LeftHaunchSize = leftHaunchSize;
            m_RightHaunchSize = rightHaunchSize;
            m_LeftHaunchLevel = leftHaunchLevel;
            m_RightHaunchLevel = rightHaunchLevel;

            m_Vertexes = new Point3D[4];

            Line2D line = new Line2D(new PointF(m_Start.X, m_Start.Y), new PointF(m_End.X, m_End.Y));
            float length = line.GetLength();
            float angle = line.GetAngle();

            PointF[] points = new PointF[4];

            //梁上面の4点を作成
            points[0] = new PointF(m_Start.X, m_Start.Y + m_B / 2); //左上の点
            points[1] = new PointF(m_Start.X, m_Start.Y - m_B / 2); //左下の点
            points[2] = new PointF(m_Start.X + length, m_Start.Y - m_B / 2); //右下の点
            points[3] = new PointF(m_Start.X + length, m_Start.Y + m_B / 2); //右上の点

            // Stays null when the left haunch is skipped; the rotation and Z loops test it so that
            // side is never touched.
            PointF[] leftHaunchPoints = null;
            //左ハンチの4点を作成
            if (m_LeftHaunchSize != SizeF.Empty)
            {
                // The comparison with SizeF.Empty passes when either width or height is non-zero,
                // so a size of (0, 0.3) still builds an outline, one of zero width.
                m_LeftHaunchVertexes = new Point3D[4];
                leftHaunchPoints = new PointF[4];
                // Example with start (0,0), length 4, B 0.4 and haunch width 0.3: corners (0,0.2),
                // (4,0.2), (4,0.5), (0,0.5), counter-clockwise from above, with 0 and 1 on the
                // beam's +B/2 edge.
                leftHaunchPoints[0] = new PointF(m_Start.X, m_Start.Y + m_B / 2); //左上の点
                leftHaunchPoints[1] = new PointF(m_Start.X + length, m_Start.Y + m_B / 2); //右上の点
                leftHaunchPoints[2] = new PointF(m_Start.X + length, m_Start.Y + m_B / 2 + m_LeftHaunchSize.Width); //右下の点
                leftHaunchPoints[3] = new PointF(m_Start.X, m_Start.Y + m_B / 2 + m_LeftHaunchSize.Width); //左下の点
            }

            // Stays null when the right haunch is skipped, for the same reason as the left
            // outline.
            PointF[] rightHaunchPoints = null;
            //右ハンチの4点を作成
            if (m_RightHaunchSize != SizeF.Empty)
            {
                m_RightHaunchVertexes = new Point3D[4];
                rightHaunchPoints = new PointF[4];
                // The same example on the right gives (0,-0.2), (0,-0.5), (4,-0.5), (4,-0.2),
                // again counter-clockwise from above, here with 0 and 3 on the beam's -B/2 edge.
                rightHaunchPoints[0] = new PointF(m_Start.X, m_Start.Y - m_B / 2); //左上の点
                rightHaunchPoints[1] = new PointF(m_Start.X, m_Start.Y - m_B / 2 - m_RightHaunchSize.Width); //左下の点
                rightHaunchPoints[2] = new PointF(m_Start.X + length, m_Start.Y - m_B / 2 - m_RightHaunchSize.Width); //右下の点
                rightHaunchPoints[3] = new PointF(m_Start.X + length, m_Start.Y - m_B / 2); //右上の点
            }

            //始点を中心に座標を回転
            if (angle != 0)
            {
                // All outlines turn about the same start point in one loop, which keeps the
                // haunches against the beam sides after rotation; this relies on every outline
                // having the same four entries as points.
                PointF basePt = new PointF(m_Start.X, m_Start.Y);
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = ThreeD.Rotate2D(points[i], basePt, angle);
                    if(leftHaunchPoints != null) leftHaunchPoints[i] = ThreeD.Rotate2D(leftHaunchPoints[i], basePt, angle);
                    if(rightHaunchPoints != null) rightHaunchPoints[i] = ThreeD.Rotate2D(rightHaunchPoints[i], basePt, angle);
                }
            }

            //上面の4点を初期化
            for (int i = 0; i < points.Length; i++)
            {
                m_Vertexes[i] = new Point3D(points[i].X, points[i].Y, start.Z, false);
                // Haunch corners take their own given level rather than start.Z, so a haunch top
                // can sit above, level with or below the beam top.
                if(m_LeftHaunchVertexes != null) m_LeftHaunchVertexes[i] = new Point3D(leftHaunchPoints[i].X, leftHaunchPoints[i].Y, leftHaunchLevel, false);
                if(m_RightHaunchVertexes != null) m_RightHaunchVertexes[i] = new Point3D(rightHaunchPoints[i].X, rightHaunchPoints[i].Y, rightHaunchLevel, false);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="size">梁の断面寸法</param>
        /// <param name="start">梁の始点</param>
        /// <param name="end">梁の終点</param>
        /// <param name="leftBaseSize">左ベース断面寸法</param>
        /// <param name="rightBaseSize">右ベース断面寸法</param>
        /// <param name="baseThickness">ベース厚</param>
        public BeamGLX(SizeF size, Point3D start, Point3D end, SizeF leftBaseSize, SizeF rightBaseSize, 
            float baseThickness)
        {
            // Same beam layout again, plus flat outlines beside the beam whose tops share one
            // level derived from baseThickness; baseThickness itself is not kept after
            // construction.
            m_B = size.Width;
            m_D = size.Height;
            m_Start = start;
            m_End = end;

            m_LeftBaseSize = leftBaseSize;
            m_RightBaseSize = rightBaseSize;

            m_Vertexes = new Point3D[4];

            Line2D line = new Line2D(new PointF(m_Start.X, m_Start.Y), new PointF(m_End.X, m_End.Y));
            float length = line.GetLength();
            float angle = line.GetAngle();

            PointF[] points = new PointF[4];

            //梁上面の4点を作成
            points[0] = new PointF(m_Start.X, m_Start.Y + m_B / 2); //左上の点
            points[1] = new PointF(m_Start.X, m_Start.Y - m_B / 2); //左下の点
            points[2] = new PointF(m_Start.X + length, m_Start.Y - m_B / 2); //右下の点
            points[3] = new PointF(m_Start.X + length, m_Start.Y + m_B / 2); //右上の点

            // Stays null when the left base is skipped; the later loops test it.
            PointF[] leftBasePoints = null;
            //左ベースの4点を作成
            if (m_LeftBaseSize != SizeF.Empty)
            {
                m_LeftBaseVertexes = new Point3D[4];
                leftBasePoints = new PointF[4];
                // Same layout as the left haunch outline: corners 0 and 1 on the beam's +B/2 edge,
                // 3 and 2 at that edge plus the base width.
                leftBasePoints[0] = new PointF(m_Start.X, m_Start.Y + m_B / 2); //左上の点
                leftBasePoints[1] = new PointF(m_Start.X + length, m_Start.Y + m_B / 2); //右上の点
                leftBasePoints[2] = new PointF(m_Start.X + length, m_Start.Y + m_B / 2 + m_LeftBaseSize.Width); //右下の点
                leftBasePoints[3] = new PointF(m_Start.X, m_Start.Y + m_B / 2 + m_LeftBaseSize.Width); //左下の点
            }

            PointF[] rightBasePoints = null;
            //右ベースの4点を作成
            if (m_RightBaseSize != SizeF.Empty)
            {
                m_RightBaseVertexes = new Point3D[4];
                rightBasePoints = new PointF[4];
                // Same layout as the right haunch outline: corners 0 and 3 on the -B/2 edge, 1 and
                // 2 further out by the base width.
                rightBasePoints[0] = new PointF(m_Start.X, m_Start.Y - m_B / 2); //左上の点
                rightBasePoints[1] = new PointF(m_Start.X, m_Start.Y - m_B / 2 - m_RightBaseSize.Width); //左下の点
                rightBasePoints[2] = new PointF(m_Start.X + length, m_Start.Y - m_B / 2 - m_RightBaseSize.Width); //右下の点
                rightBasePoints[3] = new PointF(m_Start.X + length, m_Start.Y - m_B / 2); //右上の点
            }

            //始点を中心に座標を回転
            if (angle != 0)
            {
                PointF basePt = new PointF(m_Start.X, m_Start.Y);
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = ThreeD.Rotate2D(points[i], basePt, angle);
                    if(leftBasePoints != null) leftBasePoints[i] = ThreeD.Rotate2D(leftBasePoints[i], basePt, angle);
                    if(rightBasePoints != null) rightBasePoints[i] = ThreeD.Rotate2D(rightBasePoints[i], basePt, angle);
                }
            }

            // Base top equals beam bottom raised by baseThickness. Example: start.Z 3.0, depth 0.6
            // and thickness 0.15 give 2.55; with a base height of 0.15 the base bottom then lands
            // at 2.40, level with the beam's bottom.
            float baseLevel = m_Start.Z - size.Height + baseThickness;

            //上面の4点を初期化
            for (int i = 0; i < points.Length; i++)
            {
                m_Vertexes[i] = new Point3D(points[i].X, points[i].Y, start.Z, false);
                // Both bases share baseLevel for their tops; their bottoms differ only through the
                // Height of their own sizes.
                if(m_LeftBaseVertexes != null) m_LeftBaseVertexes[i] = new Point3D(leftBasePoints[i].X, leftBasePoints[i].Y, baseLevel, false);
                if(m_RightBaseVertexes != null) m_RightBaseVertexes[i] = new Point3D(rightBasePoints[i].X, rightBasePoints[i].Y, baseLevel, false);
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 種別
        /// </summary>
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// レイヤー
        /// </summary>
        public string Layer
        {
            get { return m_Layer; }
            set { m_Layer = value; }
        }

        /// <summary>
        /// 管理用文字列
        /// </summary>
        public string Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        /// <summary>
        /// 色
        /// </summary>
        public System.Drawing.Color Color
		{
			get{return m_Color;}
            set {m_Color = value;}
		}

        /// <summary>
        /// 不透明度
        /// </summary>
        public byte Alpha
		{
			get { return m_Alpha; }
            set {m_Alpha = value;}
		}

        /// <summary>
        /// 色と不透明度(Color4)
        /// </summary>
        public Color4 Color4
		{
			// Built from m_Color's red, green and blue bytes with m_Alpha as alpha, so m_Color's
			// own alpha is ignored; the translucent drawing path uses this value.
			get{return new Color4(m_Color.R, m_Color.G, m_Color.B, m_Alpha);}
		}

        /// <summary>
        /// 表示するか否か
        /// </summary>
        public bool Visible
		{
			get{return m_Visible;}
			set{m_Visible = value;}
		}

        /// <summary>
        /// 有効か否か
        /// </summary>
        public bool Enabled
		{
			get{return m_Enabled;}
			set{m_Enabled = value;}
		}

        /// <summary>
        /// 梁の断面寸法
        /// </summary>
        public SizeF Size
        {
            // Writes only m_B and m_D; the stored corners keep the width given at construction,
            // while the new depth applies at the next face read.
            get { return new SizeF(m_B, m_D); }
            set { m_B = value.Width; m_D = value.Height; }
        }

        /// <summary>
        /// 梁幅
        /// </summary>
        public float B
        {
            // Changing B does not move the stored corners, so the drawn width stays as
            // constructed.
            get { return m_B; }
            set { m_B = value; }
        }

        /// <summary>
        /// 梁せい - トッピングコンクリートを含まない
        /// </summary>
        public float D
        {
            // Read live by every face getter, so a new value changes the depth of faces built
            // afterwards.
            get { return m_D; }
            set { m_D = value; }
        }

        /// <summary>
        /// 始点
        /// </summary>
        public Point3D Start
		{
			// Replacing the start does not recompute the corners; only Sx, Sy, Sz and Length see
			// the new value.
			get{return m_Start;}
			set{m_Start = value;}
		}

        /// <summary>
        /// 終点
        /// </summary>
        public Point3D End
		{
			// Replacing the end affects only Ex, Ey, Ez and Length; the faces stay as constructed.
			get{return m_End;}
			set{m_End = value;}
		}

        /// <summary>
        /// 始点X
        /// </summary>
        public float Sx
		{
			get{return m_Start.X;}
		}

        /// <summary>
        /// 始点Y
        /// </summary>
        public float Sy
		{
			get{return m_Start.Y;}
		}

        /// <summary>
        /// 始点Z
        /// </summary>
        public float Sz
		{
			get{return m_Start.Z;}
		}

        /// <summary>
        /// 終点X
        /// </summary>
        public float Ex
		{
			get{return m_End.X;}
		}

        /// <summary>
        /// 終点Y
        /// </summary>
        public float Ey
		{
			get{return m_End.Y;}
		}

        /// <summary>
        /// 終点Z
        /// </summary>
        public float Ez
		{
			get{return m_End.Z;}
		}

        /// <summary>
        /// 長さ
        /// </summary>
        public float Length
		{
			get
			{
				// Full 3D distance including Z: start (0,0,0) and end (3,4,12) give 13, while the
				// top face was laid out over the XY distance only, 5 in this case.
				float x = m_End.X - m_Start.X;
				float y = m_End.Y - m_Start.Y;
				float z = m_End.Z - m_Start.Z;
				return (float)Math.Sqrt(x * x + y * y + z * z);
			}
		}

        /// <summary>
        /// 上面
        /// </summary>
        public Point3D[] TopFace
        {
            // Returns the stored array itself, so writing into it changes what every later face
            // getter, GetVertices and Draw use. Null after the parameterless constructor, and then
            // every getter that indexes it throws.
            get { return m_Vertexes; }
        }

        /// <summary>
        /// 底面
        /// </summary>
        public Point3D[] BottomFace
		{
			get
			{
                // Built fresh on each read. Taking the top corners as 0, 3, 2, 1 runs the quad the
                // opposite way round from TopFace; with the example corners it is
                // counter-clockwise when seen from below.
                Point3D[] points = new Point3D[4];
			    points[0] = new Point3D(m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z - m_D, false);
			    points[1] = new Point3D(m_Vertexes[3].X, m_Vertexes[3].Y, m_Vertexes[3].Z - m_D, false);
                points[2] = new Point3D(m_Vertexes[2].X, m_Vertexes[2].Y, m_Vertexes[2].Z - m_D, false);
                points[3] = new Point3D(m_Vertexes[1].X, m_Vertexes[1].Y, m_Vertexes[1].Z - m_D, false);

				return points;
			}
		}

        /// <summary>
        /// 左側面
        /// </summary>
        public Point3D[] LeftFace
		{
			get
			{
                // Face across the beam's start, between corners 0 and 1, listed top, bottom,
                // bottom, top.
                Point3D[] points = new Point3D[4];
                points[0] = new Point3D(m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z, false);
			    points[1] = new Point3D(m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z - m_D, false);
                points[2] = new Point3D(m_Vertexes[1].X, m_Vertexes[1].Y, m_Vertexes[1].Z - m_D, false);
                points[3] = new Point3D(m_Vertexes[1].X, m_Vertexes[1].Y, m_Vertexes[1].Z, false);

				return points;
			}
		}

        /// <summary>
        /// 前側面
        /// </summary>
        public Point3D[] FrontFace
		{
			get
			{
                // Long side on the -B/2 edge, between corners 1 and 2.
                Point3D[] points = new Point3D[4];
                points[0] = new Point3D(m_Vertexes[1].X, m_Vertexes[1].Y, m_Vertexes[1].Z, false);
			    points[1] = new Point3D(m_Vertexes[1].X, m_Vertexes[1].Y, m_Vertexes[1].Z - m_D, false);
                points[2] = new Point3D(m_Vertexes[2].X, m_Vertexes[2].Y, m_Vertexes[2].Z - m_D, false);
                points[3] = new Point3D(m_Vertexes[2].X, m_Vertexes[2].Y, m_Vertexes[2].Z, false);
				return points;
			}
		}

        /// <summary>
        /// 右側面
        /// </summary>
        public Point3D[] RightFace
		{
			get
			{
			    // Face across the beam's end, between corners 2 and 3.
			    Point3D[] points = new Point3D[4];
                points[0] = new Point3D(m_Vertexes[2].X, m_Vertexes[2].Y, m_Vertexes[2].Z, false);
			    points[1] = new Point3D(m_Vertexes[2].X, m_Vertexes[2].Y, m_Vertexes[2].Z - m_D, false);
                points[2] = new Point3D(m_Vertexes[3].X, m_Vertexes[3].Y, m_Vertexes[3].Z - m_D, false);
                points[3] = new Point3D(m_Vertexes[3].X, m_Vertexes[3].Y, m_Vertexes[3].Z, false);

				return points;
			}
		}

        /// <summary>
        /// 背面
        /// </summary>
        public Point3D[] BackFace
		{
			get
			{
                // Long side on the +B/2 edge, between corners 3 and 0; with the three faces above
                // it walks the whole outline 0, 1, 2, 3, 0.
                Point3D[] points = new Point3D[4];
                points[0] = new Point3D(m_Vertexes[3].X, m_Vertexes[3].Y, m_Vertexes[3].Z, false);
			    points[1] = new Point3D(m_Vertexes[3].X, m_Vertexes[3].Y, m_Vertexes[3].Z - m_D, false);
                points[2] = new Point3D(m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z - m_D, false);
                points[3] = new Point3D(m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z, false);

				return points;
			}
		}

        /// <summary>
        /// 側面
        /// </summary>
        public Point3D[][] SideFace
        {
            get
            {
                // One quad per outline edge, so four corners give four quads. Each lists top i,
                // top i+1, bottom i+1, bottom i, which runs the opposite way round from LeftFace,
                // FrontFace, RightFace and BackFace for the same edges.
                Point3D[][] points = new Point3D[m_Vertexes.Length][];
                for(int i = 0;i < m_Vertexes.Length;i++)
                {
                    points[i] = new Point3D[4];
                }

                for(int i = 0;i < m_Vertexes.Length;i++)
                {
                    points[i][0] = new Point3D(m_Vertexes[i].X, m_Vertexes[i].Y, m_Vertexes[i].Z, false);
                    // The last corner's edge closes back to corner 0; without this branch i+1
                    // would index past the end of the array.
                    if (i < m_Vertexes.Length - 1)
                    {
                        points[i][1] = new Point3D(m_Vertexes[i + 1].X, m_Vertexes[i + 1].Y, m_Vertexes[i + 1].Z, false);
                        points[i][2] = new Point3D(m_Vertexes[i + 1].X, m_Vertexes[i + 1].Y, m_Vertexes[i + 1].Z - m_D, false);
                    }
                    else
                    {
                        points[i][1] = new Point3D(m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z, false);
                        points[i][2] = new Point3D(m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z - m_D, false);
                    }

                    points[i][3] = new Point3D(m_Vertexes[i].X, m_Vertexes[i].Y, m_Vertexes[i].Z - m_D, false);
                }
                return points;
            }
        }

        /// <summary>
        /// 左ハンチ上面
        /// </summary>
        public Point3D[] LeftHaunchTopFace
        {
            get
            {
                // Stored array returned directly; null when no left haunch was built, which is
                // what Draw tests before calling DrawLeftHaunch.
                return m_LeftHaunchVertexes;
            }
        }

        /// <summary>
        /// 左ハンチ側面 - 鉛直方向
        /// </summary>
        public Point3D[] LeftHaunchVerticalFace
        {
            get
            {
                // Returns null rather than throwing when there is no left haunch, unlike the base
                // face getters.
                if (m_LeftHaunchVertexes == null) return null;

                Point3D[] points = new Point3D[4];
                // Vertical quad along the beam side, under corners 0 and 1, from the haunch level
                // down by the haunch height.
                points[0] = new Point3D(m_LeftHaunchVertexes[0].X, m_LeftHaunchVertexes[0].Y, m_LeftHaunchLevel, false);
                points[1] = new Point3D(m_LeftHaunchVertexes[0].X, m_LeftHaunchVertexes[0].Y, m_LeftHaunchLevel - m_LeftHaunchSize.Height, false);
                points[2] = new Point3D(m_LeftHaunchVertexes[1].X, m_LeftHaunchVertexes[1].Y, m_LeftHaunchLevel - m_LeftHaunchSize.Height, false);
                points[3] = new Point3D(m_LeftHaunchVertexes[1].X, m_LeftHaunchVertexes[1].Y, m_LeftHaunchLevel, false);

                return points;
            }
        }

        /// <summary>
        /// 左ハンチ斜面
        /// </summary>
        public Point3D[] LeftHaunchInclinedFace
        {
            get
            {
                if (m_LeftHaunchVertexes == null) return null;

                Point3D[] points = new Point3D[4];
                // Slope from the dropped beam-side edge, corners 0 and 1, up to the outer top
                // edge, corners 3 and 2. With level 3.0 and height 0.3 the inner edge lies at 2.7
                // and the outer at 3.0.
                points[0] = new Point3D(m_LeftHaunchVertexes[0].X, m_LeftHaunchVertexes[0].Y, m_LeftHaunchLevel - m_LeftHaunchSize.Height, false);
                points[1] = new Point3D(m_LeftHaunchVertexes[3].X, m_LeftHaunchVertexes[3].Y, m_LeftHaunchLevel, false);
                points[2] = new Point3D(m_LeftHaunchVertexes[2].X, m_LeftHaunchVertexes[2].Y, m_LeftHaunchLevel, false);
                points[3] = new Point3D(m_LeftHaunchVertexes[1].X, m_LeftHaunchVertexes[1].Y, m_LeftHaunchLevel - m_LeftHaunchSize.Height, false);

                return points;
            }
        }

        /// <summary>
        /// 左ハンチ始端面
        /// </summary>
        public Point3D[] LeftHaunchStartFace
        {
            get
            {
                if (m_LeftHaunchVertexes == null) return null;

                // Triangle closing the wedge at the start: both top corners at the start plus the
                // dropped inner start corner. It has three points, so the drawer uses Triangles
                // for it.
                Point3D[] points = new Point3D[3];
                points[0] = new Point3D(m_LeftHaunchVertexes[0].X, m_LeftHaunchVertexes[0].Y, m_LeftHaunchLevel, false);
                points[1] = new Point3D(m_LeftHaunchVertexes[3].X, m_LeftHaunchVertexes[3].Y, m_LeftHaunchLevel, false);
                points[2] = new Point3D(m_LeftHaunchVertexes[0].X, m_LeftHaunchVertexes[0].Y, m_LeftHaunchLevel - m_LeftHaunchSize.Height, false);

                return points;
            }
        }

        /// <summary>
        /// 左ハンチ終端面
        /// </summary>
        public Point3D[] LeftHaunchEndFace
        {
            get
            {
                if (m_LeftHaunchVertexes == null) return null;

                // Triangle closing the wedge at the end: the inner end corner at top and bottom
                // plus the outer end corner at top.
                Point3D[] points = new Point3D[3];
                points[0] = new Point3D(m_LeftHaunchVertexes[1].X, m_LeftHaunchVertexes[1].Y, m_LeftHaunchLevel, false);
                points[1] = new Point3D(m_LeftHaunchVertexes[1].X, m_LeftHaunchVertexes[1].Y, m_LeftHaunchLevel - m_LeftHaunchSize.Height, false);
                points[2] = new Point3D(m_LeftHaunchVertexes[2].X, m_LeftHaunchVertexes[2].Y, m_LeftHaunchLevel, false);

                return points;
            }
        }

        /// <summary>
        /// 右ハンチ上面
        /// </summary>
        public Point3D[] RightHaunchTopFace
        {
            get
            {
                // Stored array returned directly; null when no right haunch was built.
                return m_RightHaunchVertexes;
            }
        }

        /// <summary>
        /// 右ハンチ側面 - 鉛直方向
        /// </summary>
        public Point3D[] RightHaunchVerticalFace
        {
            get
            {
                // Returns null rather than throwing when there is no right haunch.
                if (m_RightHaunchVertexes == null) return null;

                // Vertical quad along the beam side between corners 0 and 3, the -B/2 edge, listed
                // top, top, bottom, bottom.
                Point3D[] points = new Point3D[4];
                points[0] = new Point3D(m_RightHaunchVertexes[0].X, m_RightHaunchVertexes[0].Y, m_RightHaunchLevel, false);
                points[1] = new Point3D(m_RightHaunchVertexes[3].X, m_RightHaunchVertexes[3].Y, m_RightHaunchLevel, false);
                points[2] = new Point3D(m_RightHaunchVertexes[3].X, m_RightHaunchVertexes[3].Y, m_RightHaunchLevel - m_RightHaunchSize.Height, false);
                points[3] = new Point3D(m_RightHaunchVertexes[0].X, m_RightHaunchVertexes[0].Y, m_RightHaunchLevel - m_RightHaunchSize.Height, false);

                return points;
            }
        }

        /// <summary>
        /// 右ハンチ斜面
        /// </summary>
        public Point3D[] RightHaunchInclinedFace
        {
            get
            {
                if (m_RightHaunchVertexes == null) return null;

                Point3D[] points = new Point3D[4];
                // Slope from the dropped beam-side edge, corners 0 and 3, up to the outer edge,
                // corners 2 and 1, at the haunch level.
                points[0] = new Point3D(m_RightHaunchVertexes[0].X, m_RightHaunchVertexes[0].Y, m_RightHaunchLevel - m_RightHaunchSize.Height, false);
                points[1] = new Point3D(m_RightHaunchVertexes[3].X, m_RightHaunchVertexes[3].Y, m_RightHaunchLevel - m_RightHaunchSize.Height, false);
                points[2] = new Point3D(m_RightHaunchVertexes[2].X, m_RightHaunchVertexes[2].Y, m_RightHaunchLevel, false);
                points[3] = new Point3D(m_RightHaunchVertexes[1].X, m_RightHaunchVertexes[1].Y, m_RightHaunchLevel, false);

                return points;
            }
        }

        /// <summary>
        /// 右ハンチ始端面
        /// </summary>
        public Point3D[] RightHaunchStartFace
        {
            get
            {
                if (m_RightHaunchVertexes == null) return null;

                // Start triangle: the inner start corner at top and bottom plus the outer start
                // corner 1 at top.
                Point3D[] points = new Point3D[3];
                points[0] = new Point3D(m_RightHaunchVertexes[0].X, m_RightHaunchVertexes[0].Y, m_RightHaunchLevel, false);
                points[1] = new Point3D(m_RightHaunchVertexes[0].X, m_RightHaunchVertexes[0].Y, m_RightHaunchLevel - m_RightHaunchSize.Height, false);
                points[2] = new Point3D(m_RightHaunchVertexes[1].X, m_RightHaunchVertexes[1].Y, m_RightHaunchLevel, false);

                return points;
            }
        }

        /// <summary>
        /// 右ハンチ終端面
        /// </summary>
        public Point3D[] RightHaunchEndFace
        {
            get
            {
                if (m_RightHaunchVertexes == null) return null;

                // End triangle: inner end corner 3 at top, outer end corner 2 at top, and corner 3
                // dropped by the haunch height.
                Point3D[] points = new Point3D[3];
                points[0] = new Point3D(m_RightHaunchVertexes[3].X, m_RightHaunchVertexes[3].Y, m_RightHaunchLevel, false);
                points[1] = new Point3D(m_RightHaunchVertexes[2].X, m_RightHaunchVertexes[2].Y, m_RightHaunchLevel, false);
                points[2] = new Point3D(m_RightHaunchVertexes[3].X, m_RightHaunchVertexes[3].Y, m_RightHaunchLevel - m_RightHaunchSize.Height, false);

                return points;
            }
        }

        /// <summary>
        /// 左ベース上面
        /// </summary>
        public Point3D[] LeftBaseTopFace
        {
            get
            {
                // Stored array returned directly; null when no left base was built, which Draw
                // tests before calling DrawLeftBase.
                return m_LeftBaseVertexes;
            }
        }

        /// <summary>
        /// 左ベース底面
        /// </summary>
        public Point3D[] LeftBaseBottomFace
        {
            get
            {
                // There is no null check: reading this while m_LeftBaseVertexes is null throws
                // NullReferenceException, so callers check LeftBaseTopFace first as Draw does. The
                // corners keep the top face's order, shifted down by the base height.
                Point3D[] points = new Point3D[m_LeftBaseVertexes.Length];
                for(int i = 0;i < m_LeftBaseVertexes.Length;i++)
                {
                    points[i] = new Point3D(m_LeftBaseVertexes[i].X, m_LeftBaseVertexes[i].Y, m_LeftBaseVertexes[i].Z - m_LeftBaseSize.Height, false);
                }

                return points;
            }
        }

        /// <summary>
        /// 左ベース側面
        /// </summary>
        public Point3D[][] LeftBaseSideFace
        {
            get
            {
                // Same edge walk as SideFace, with the base height as depth; it also needs a
                // non-null left base.
                Point3D[][] points = new Point3D[m_LeftBaseVertexes.Length][];
                for (int i = 0; i < m_LeftBaseVertexes.Length; i++)
                {
                    points[i] = new Point3D[4];
                }

                for (int i = 0; i < m_LeftBaseVertexes.Length; i++)
                {
                    points[i][0] = new Point3D(m_LeftBaseVertexes[i].X, m_LeftBaseVertexes[i].Y, m_LeftBaseVertexes[i].Z, false);
                    if (i < m_LeftBaseVertexes.Length - 1)
                    {
                        points[i][1] = new Point3D(m_LeftBaseVertexes[i + 1].X, m_LeftBaseVertexes[i + 1].Y, m_LeftBaseVertexes[i + 1].Z, false);
                        points[i][2] = new Point3D(m_LeftBaseVertexes[i + 1].X, m_LeftBaseVertexes[i + 1].Y, m_LeftBaseVertexes[i + 1].Z - m_LeftBaseSize.Height, false);
                    }
                    else
                    {
                        points[i][1] = new Point3D(m_LeftBaseVertexes[0].X, m_LeftBaseVertexes[0].Y, m_LeftBaseVertexes[0].Z, false);
                        points[i][2] = new Point3D(m_LeftBaseVertexes[0].X, m_LeftBaseVertexes[0].Y, m_LeftBaseVertexes[0].Z - m_LeftBaseSize.Height, false);
                    }

                    points[i][3] = new Point3D(m_LeftBaseVertexes[i].X, m_LeftBaseVertexes[i].Y, m_LeftBaseVertexes[i].Z - m_LeftBaseSize.Height, false);
                }
                return points;
            }
        }

        /// <summary>
        /// 右ベース上面
        /// </summary>
        public Point3D[] RightBaseTopFace
        {
            get
            {
                // Stored array returned directly; null when no right base was built.
                return m_RightBaseVertexes;
            }
        }

        /// <summary>
        /// 右ベース底面
        /// </summary>
        public Point3D[] RightBaseBottomFace
        {
            get
            {
                // No null check, as for the left base; corners keep the top order, shifted down by
                // the right base height.
                Point3D[] points = new Point3D[m_RightBaseVertexes.Length];
                for (int i = 0; i < m_RightBaseVertexes.Length; i++)
                {
                    points[i] = new Point3D(m_RightBaseVertexes[i].X, m_RightBaseVertexes[i].Y, m_RightBaseVertexes[i].Z - m_RightBaseSize.Height, false);
                }
                return points;
            }
        }

        /// <summary>
        /// 右ベース側面
        /// </summary>
        public Point3D[][] RightBaseSideFace
        {
            get
            {
                // Same edge walk as SideFace for the right base, also requiring a non-null right
                // base.
                Point3D[][] points = new Point3D[m_RightBaseVertexes.Length][];
                for (int i = 0; i < m_RightBaseVertexes.Length; i++)
                {
                    points[i] = new Point3D[4];
                }

                for (int i = 0; i < m_RightBaseVertexes.Length; i++)
                {
                    points[i][0] = new Point3D(m_RightBaseVertexes[i].X, m_RightBaseVertexes[i].Y, m_RightBaseVertexes[i].Z, false);
                    if (i < m_RightBaseVertexes.Length - 1)
                    {
                        points[i][1] = new Point3D(m_RightBaseVertexes[i + 1].X, m_RightBaseVertexes[i + 1].Y, m_RightBaseVertexes[i + 1].Z, false);
                        points[i][2] = new Point3D(m_RightBaseVertexes[i + 1].X, m_RightBaseVertexes[i + 1].Y, m_RightBaseVertexes[i + 1].Z - m_RightBaseSize.Height, false);
                    }
                    else
                    {
                        points[i][1] = new Point3D(m_RightBaseVertexes[0].X, m_RightBaseVertexes[0].Y, m_RightBaseVertexes[0].Z, false);
                        points[i][2] = new Point3D(m_RightBaseVertexes[0].X, m_RightBaseVertexes[0].Y, m_RightBaseVertexes[0].Z - m_RightBaseSize.Height, false);
                    }

                    points[i][3] = new Point3D(m_RightBaseVertexes[i].X, m_RightBaseVertexes[i].Y, m_RightBaseVertexes[i].Z - m_RightBaseSize.Height, false);
                }
                return points;
            }
        }

        /// <summary>
        /// 梁の頂点配列を取得
        /// </summary>
        /// <returns>頂点配列</returns>
        public List<float> GetVertices(bool isVbo)
        {
            // Flattens the beam's six faces in the order top, bottom, left, front, right, back,
            // four corners each, 24 vertices in all. Without normals each vertex is x, y, z, 72
            // floats; with isVbo each is x, y, z, nx, ny, nz, 144 floats. Haunches and bases are
            // not included.
            List<float> vertices = new List<float>();
            Point3D[] points = null;
            Vector3 normal;

            //top face
            points = this.TopFace;
            // One normal per face, computed by OpenGLX.GetNormal from that face's corners and
            // repeated on all four corners, so lighting is flat across each face.
            normal = OpenGLX.GetNormal(points);
            for (int i = 0; i < points.Length; i++)
            {
                vertices.Add(points[i].X);
                vertices.Add(points[i].Y);
                vertices.Add(points[i].Z);

                // isVbo sets the stride: a consumer reads 3 floats per vertex when it is false and
                // 6 when it is true.
                if (isVbo)
                {
                    vertices.Add(normal.X);
                    vertices.Add(normal.Y);
                    vertices.Add(normal.Z);
                }
            }

            //bottom face
            points = this.BottomFace;
            // BottomFace lists the top corners in reverse order, and this normal is computed from
            // that order.
            normal = OpenGLX.GetNormal(points);
            for (int i = 0; i < points.Length; i++)
            {
                vertices.Add(points[i].X);
                vertices.Add(points[i].Y);
                vertices.Add(points[i].Z);

                if (isVbo)
                {
                    vertices.Add(normal.X);
                    vertices.Add(normal.Y);
                    vertices.Add(normal.Z);
                }
            }

            //left face
            points = this.LeftFace;
            normal = OpenGLX.GetNormal(points);
            for (int i = 0; i < points.Length; i++)
            {
                vertices.Add(points[i].X);
                vertices.Add(points[i].Y);
                vertices.Add(points[i].Z);

                if (isVbo)
                {
                    vertices.Add(normal.X);
                    vertices.Add(normal.Y);
                    vertices.Add(normal.Z);
                }
            }

            //front face
            points = this.FrontFace;
            normal = OpenGLX.GetNormal(points);
            for (int i = 0; i < points.Length; i++)
            {
                vertices.Add(points[i].X);
                vertices.Add(points[i].Y);
                vertices.Add(points[i].Z);

                if (isVbo)
                {
                    vertices.Add(normal.X);
                    vertices.Add(normal.Y);
                    vertices.Add(normal.Z);
                }
            }

            //right face
            points = this.RightFace;
            normal = OpenGLX.GetNormal(points);
            for (int i = 0; i < points.Length; i++)
            {
                vertices.Add(points[i].X);
                vertices.Add(points[i].Y);
                vertices.Add(points[i].Z);

                if (isVbo)
                {
                    vertices.Add(normal.X);
                    vertices.Add(normal.Y);
                    vertices.Add(normal.Z);
                }
            }

            //back face
            points = this.BackFace;
            normal = OpenGLX.GetNormal(points);
            for (int i = 0; i < points.Length; i++)
            {
                vertices.Add(points[i].X);
                vertices.Add(points[i].Y);
                vertices.Add(points[i].Z);

                if (isVbo)
                {
                    vertices.Add(normal.X);
                    vertices.Add(normal.Y);
                    vertices.Add(normal.Z);
                }
            }

            // Each run of four vertices is one face, in the same order Draw emits them, so a
            // consumer drawing quads takes the vertices four at a time.
            return vertices;
        }

        /// <summary>
        /// 梁を描画
        /// </summary>
        public void Draw()
		{
			// Any exception from the beam or a part is rethrown as ApplicationException carrying
			// only the message plus the class and method suffix.
			try
			{
				// Push and Pop bracket the beam so the matrix stack depth is unchanged; no
				// transform is applied between them.
				GL.PushMatrix();

				Point3D[] points;

				// Translucent path: back faces are culled so they are not blended over the near
				// side of the box, and depth testing is off so faces are not rejected by the depth
				// buffer while blending.
				if(m_Alpha < 255)
				{
					GL.Enable(EnableCap.CullFace);
					GL.CullFace(CullFaceMode.Back);
					GL.Disable(EnableCap.DepthTest);
					GL.Enable(EnableCap.Blend);
					GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

					// With lighting on, the colour goes into the front material property named by
					// OpenGLX.MaterialParameter; otherwise it becomes the current colour. Color4
					// here carries m_Alpha.
					if(OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, Color4);
					else GL.Color4(Color4);
				}
				else
				{
					// Opaque path: the cast keeps m_Color's own alpha, and culling, depth and
					// blend state are left as they are.
					if(OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, (Color4)m_Color);
					else GL.Color3(m_Color);
				}


				//top face
				GL.Begin(BeginMode.Quads);
			    // Top and bottom are horizontal because all their corners share one Z, so the
			    // fixed plus and minus Z normals match them exactly.
			    GL.Normal3(Vector3.UnitZ);

				points = this.TopFace;
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//bottom face
				GL.Begin(BeginMode.Quads);
			    GL.Normal3(-Vector3.UnitZ);
				points = this.BottomFace;
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//left face
				GL.Begin(BeginMode.Quads);
			    // The side normals are computed from each face's corner order, so they follow the
			    // actual rotation angle.
                points = this.LeftFace;
			    GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//front face
				GL.Begin(BeginMode.Quads);
                points = this.FrontFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//right face
				GL.Begin(BeginMode.Quads);
                points = this.RightFace;
			    GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//back face
				GL.Begin(BeginMode.Quads);
                points = this.BackFace;
			    GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				// Only on the translucent path are depth testing and blending put back, so opaque
				// geometry drawn afterwards is depth-tested again.
				if(m_Alpha < 255)
				{
					GL.Enable(EnableCap.DepthTest);
					GL.Disable(EnableCap.Blend);
				}

				GL.PopMatrix();

				// Parts are drawn after the matrix pop, each only when its corner array exists;
				// each drawer sets its own colour and blend state again.
				if (m_LeftHaunchVertexes != null) DrawLeftHaunch();
				if (m_RightHaunchVertexes != null) DrawRightHaunch();
				if (m_LeftBaseVertexes != null) DrawLeftBase();
				if (m_RightBaseVertexes != null) DrawRightBase();
			}
			catch(Exception e)
			{
				// Only the message is kept; the stack trace of the caught exception is not
				// attached.
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".Draw)");
			}
		}

        /// <summary>
		/// 左ハンチを描画
		/// </summary>
		private void DrawLeftHaunch()
        {
			// Repeats Draw's colour and blend set-up, then draws the wedge as three quads and two
			// triangles, matching the point counts of the left haunch getters.
			try
			{
				GL.PushMatrix();

				Point3D[] points;

				if(m_Alpha < 255)
				{
					GL.Enable(EnableCap.CullFace);
					GL.CullFace(CullFaceMode.Back);
					GL.Disable(EnableCap.DepthTest);
					GL.Enable(EnableCap.Blend);
					GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

					if(OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, Color4);
					else GL.Color4(Color4);
				}
				else
				{
					if(OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, (Color4)m_Color);
					else GL.Color3(m_Color);
				}


				//top face
				GL.Begin(BeginMode.Quads);
				// Each haunch face gets a normal computed from its own corner order.
				points = this.LeftHaunchTopFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//vertical face
				GL.Begin(BeginMode.Quads);
                points = this.LeftHaunchVerticalFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//inclined face
				GL.Begin(BeginMode.Quads);
				points = this.LeftHaunchInclinedFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//start face
				GL.Begin(BeginMode.Triangles);
				// Start and end faces have three points, so they go through Triangles; a Quads
				// batch of three vertices would draw nothing.
				points = this.LeftHaunchStartFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//end face
				GL.Begin(BeginMode.Triangles);
				points = this.LeftHaunchEndFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				if(m_Alpha < 255)
				{
					GL.Enable(EnableCap.DepthTest);
					GL.Disable(EnableCap.Blend);
				}

				GL.PopMatrix();
			}
			catch(Exception e)
			{
				// Only the message is kept; Draw then wraps it again with its own suffix.
				throw new ApplicationException (e.Message);
			}
		}

		/// <summary>
		/// 右ハンチを描画
		/// </summary>
		private void DrawRightHaunch()
		{
			// Mirror of DrawLeftHaunch using the right haunch getters; it relies on Draw calling
			// it only when m_RightHaunchVertexes is non-null, since those getters return null
			// otherwise.
			try
			{
				GL.PushMatrix();

				Point3D[] points;

				if(m_Alpha < 255)
				{
					GL.Enable(EnableCap.CullFace);
					GL.CullFace(CullFaceMode.Back);
					GL.Disable(EnableCap.DepthTest);
					GL.Enable(EnableCap.Blend);
					GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

					if(OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, Color4);
					else GL.Color4(Color4);
				}
				else
				{
					if(OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, (Color4)m_Color);
					else GL.Color3(m_Color);
				}


				//top face
				GL.Begin(BeginMode.Quads);
				points = this.RightHaunchTopFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//vertical face
				GL.Begin(BeginMode.Quads);
				points = this.RightHaunchVerticalFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//inclined face
				GL.Begin(BeginMode.Quads);
				points = this.RightHaunchInclinedFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//start face
				GL.Begin(BeginMode.Triangles);
				points = this.RightHaunchStartFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//end face
				GL.Begin(BeginMode.Triangles);
				points = this.RightHaunchEndFace;
				GL.Normal3(OpenGLX.GetNormal(points));
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				if(m_Alpha < 255)
				{
					GL.Enable(EnableCap.DepthTest);
					GL.Disable(EnableCap.Blend);
				}

				GL.PopMatrix();
			}
			catch(Exception e)
			{
				throw new ApplicationException (e.Message);
			}
		}

		//左ベースを描画
		private void DrawLeftBase()
        {
			// Draws the left base as a closed box: top quad, bottom quad and one quad per outline
			// edge from LeftBaseSideFace.
			try
			{
				GL.PushMatrix();

				Point3D[] points;

				if(m_Alpha < 255)
				{
					GL.Enable(EnableCap.CullFace);
					GL.CullFace(CullFaceMode.Back);
					GL.Disable(EnableCap.DepthTest);
					GL.Enable(EnableCap.Blend);
					GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

					if(OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, Color4);
					else GL.Color4(Color4);
				}
				else
				{
					if(OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, (Color4)m_Color);
					else GL.Color3(m_Color);
				}


				//top face
				GL.Begin(BeginMode.Quads);
				points = this.LeftBaseTopFace;
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//bottom face
				GL.Begin(BeginMode.Quads);
				points = this.LeftBaseBottomFace;
				for(int i = 0;i < points.Length;i++)
				{
					GL.Vertex3(points[i].X,points[i].Y,points[i].Z);
				}
				GL.End();

				//side face
			    for (int i = 0; i < LeftBaseSideFace.Length; i++)
			    {
			        // Each read of LeftBaseSideFace builds a new array of four quads; the loop
			        // reads it in both its condition and its body on every pass.
			        Point3D[] pts = LeftBaseSideFace[i];
			        GL.Begin(BeginMode.Quads);
                    for(int j = 0;j < pts.Length;j++)
                    {
                        GL.Vertex3(pts[j].X, pts[j].Y, pts[j].Z);
                    }
                    GL.End();
			    }

				if(m_Alpha < 255)
				{
					GL.Enable(EnableCap.DepthTest);
					GL.Disable(EnableCap.Blend);
				}
				GL.PopMatrix();
			}
			catch(Exception e)
			{
				throw new ApplicationException (e.Message);
			}
		}

        /// <summary>
        /// 右ベースを描画
        /// </summary>
        private void DrawRightBase()
        {
            // Mirror of DrawLeftBase for the right base, relying on Draw's non-null check before
            // it is called.
            try
            {
                GL.PushMatrix();

                Point3D[] points;

                if (m_Alpha < 255)
                {
                    GL.Enable(EnableCap.CullFace);
                    GL.CullFace(CullFaceMode.Back);
                    GL.Disable(EnableCap.DepthTest);
                    GL.Enable(EnableCap.Blend);
                    GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

                    if (OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, Color4);
                    else GL.Color4(Color4);
                }
                else
                {
                    if (OpenGLX.UseLighting) GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, (Color4)m_Color);
                    else GL.Color3(m_Color);
                }


                //top face
                GL.Begin(BeginMode.Quads);
                points = this.RightBaseTopFace;
                for (int i = 0; i < points.Length; i++)
                {
                    GL.Vertex3(points[i].X, points[i].Y, points[i].Z);
                }
                GL.End();

                //bottom face
                GL.Begin(BeginMode.Quads);
                points = this.RightBaseBottomFace;
                for (int i = 0; i < points.Length; i++)
                {
                    GL.Vertex3(points[i].X, points[i].Y, points[i].Z);
                }
                GL.End();

                //side face
                for (int i = 0; i < RightBaseSideFace.Length; i++)
                {
                    // Each read of RightBaseSideFace builds a new array, so this loop rebuilds all
                    // four quads on every pass.
                    Point3D[] pts = RightBaseSideFace[i];
                    GL.Begin(BeginMode.Quads);
                    for (int j = 0; j < pts.Length; j++)
                    {
                        GL.Vertex3(pts[j].X, pts[j].Y, pts[j].Z);
                    }
                    GL.End();
                }

                if (m_Alpha < 255)
                {
                    GL.Enable(EnableCap.DepthTest);
                    GL.Disable(EnableCap.Blend);
                }
                GL.PopMatrix();
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message);
            }
        }
    }
}
