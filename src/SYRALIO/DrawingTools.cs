/*
 * Builds OpenGL immediate-mode geometry and flat vertex lists for three kinds of drawing objects:
 * a labelled straight grid line, a slab extruded downward from a top outline by a thickness, and a
 * footing whose outline becomes flat, sloped (taper) or octagonal faces. Each object keeps its
 * plain settings in private fields behind properties. Face properties rebuild fresh Point3D arrays
 * from those fields on every read, and both Draw and GetVertices read them, so neither needs to
 * run first. GetVertices flattens faces into one float list, either positions only or positions
 * followed by a per-face normal. Draw methods wrap non-access-violation failures in an
 * ApplicationException tagged with the class name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.IO.Ports;

using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace SYRALIO
{
	#region -- 運筆 --
	//--------------
	// 直線グリッド
	//--------------
	public class BaseLineGLX
	{
		/// <summary>
		/// Appended with ".Draw" to the message of exceptions that Draw wraps, so the failing class
		/// shows in the text.
		/// </summary>
		private string m_ClassName = "BaseLineGLX";
		private string m_Layer = string.Empty;
		private string m_Tag = string.Empty;
		private System.Drawing.Color m_Color = Color.Black;
		private bool m_Visible = true;
		private bool m_Enabled = true;
		private string m_Name = string.Empty;

		/// <summary>
		/// The segment's endpoints; Start also anchors the name board and the circle that Draw
		/// adds.
		/// </summary>
		private Point3D	m_Start = Point3D.Null;
		private Point3D	m_End = Point3D.Null;
		/// <summary>
		/// No member writes this field, so every grid line is drawn with GL line width 1.
		/// </summary>
		private float m_LineWidth = 1f;

		/// <summary>
		/// Its Size sets the label bitmap's size in Draw; Font, FontBrush and BackBrush have
		/// setters only.
		/// </summary>
		private System.Drawing.Font m_Font = new Font("ＭＳ ゴシック", 50);
		private System.Drawing.Brush m_FontBrush = System.Drawing.Brushes.Black;
		private System.Drawing.Brush m_BackBrush = System.Drawing.Brushes.LightGray;

		public BaseLineGLX(){
		}
		public BaseLineGLX(string name, Point3D start, Point3D end){
			m_Name = name;
			m_Start = start;
			m_End = end;
		}
		public string Name{
			set{m_Name = value;}
			get{return m_Name;}
		}
		public string Layer{
			set{m_Layer = value;}
			get{return m_Layer;}
		}
		public string Tag{
			set{m_Tag = value;}
			get{return m_Tag;}
		}
		public Color Color{
			set{m_Color = value;}
			get{return m_Color;}
		}
		public bool Visible{
			set{m_Visible = value;}
			get{return m_Visible;}
		}
		public bool Enabled{
			set{m_Enabled = value;}
			get{return m_Enabled;}
		}
		public Point3D Start{
			set{m_Start = value;}
			get{return m_Start;}
		}
		public Point3D End{
			set{m_End = value;}
			get{return m_End;}
		}
		public float Sx {
			get{ return m_Start.X; }
		}
		public float Sy {
			get{ return m_Start.Y; }
		}
		public float Sz {
			get{ return m_Start.Z; }
		}
		public float Ex {
			get{ return m_End.X; }
		}
		public float Ey {
			get{ return m_End.Y; }
		}
		public float Ez {
			get{ return m_End.Z; }
		}
		public System.Drawing.Font Font{
			set{m_Font = value;}
		}
		public System.Drawing.Brush FontBrush{
			set{m_FontBrush = value;}
		}
		public System.Drawing.Brush BackBrush{
			set{m_BackBrush = value;}
		}
		/// <summary>
		/// True when both ends share Z and Y, so the segment runs parallel to X; for example
		/// (0,5,0)-(900,5,0) gives true. A zero-length segment is both X- and Y-direction.
		/// </summary>
		public bool IsXDirection
		{
			get{ 
				if( m_Start.Z == m_End.Z )
					return m_Start.Y == m_End.Y;
				else
					return false;
			}
		}
		/// <summary>
		/// True when both ends share Z and X, so the segment runs parallel to Y; a sloped or
		/// diagonal segment is neither.
		/// </summary>
		public bool IsYDirection
		{
			get{ 
				if( m_Start.Z == m_End.Z )
					return m_Start.X == m_End.X;
				else
					return false;
			}
		}

		/// <summary>
		/// Draws the line, then for a non-empty name renders the name into a bitmap, uploads it as
		/// a temporary texture onto a fixed-size board near Start, and circles Start; the board and
		/// circle sit at Z 0 whatever the line's Z.
		/// </summary>
		public void Draw(){
			System.Drawing.Bitmap bmp = null;
			System.Drawing.Graphics g = null;

			try{
				//--------------
				// 直線グリッド
				//--------------
				//---------
				// 直線図
				//---------
				GL.LineWidth( m_LineWidth );
				GL.Begin( BeginMode.Lines );
					GL.Color3( m_Color );
					GL.Vertex3( m_Start.X, m_Start.Y, m_Start.Z );
					GL.Vertex3( m_End.X,   m_End.Y,   m_End.Z );
				GL.End();

				//-------------------
				// 通り芯名をテクスチャで描く
				//-------------------
				if( m_Name != string.Empty ){
					// Sizing counts Shift_JIS bytes rather than characters, so a double-byte
					// character takes twice the width of a single-byte one.
					int byteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount( m_Name );
					// With the default size 50, height is 1.5*50-10 = 65; a two-byte name then
					// gives width 2*7.5*65/10 = 97.5, truncated to 97.
					int width = (int)(byteCount * 7.5f * (1.5f * m_Font.Size - 10f) / 10f); 
					int height = (int)(1.5f * m_Font.Size - 10f);
					// A font size of 20/3 or less makes height zero or negative, so the Bitmap
					// constructor throws and the catch below rewraps it as an
					// ApplicationException.
					bmp = new System.Drawing.Bitmap( width, height );
					g = System.Drawing.Graphics.FromImage( bmp );
					Rectangle rect = new Rectangle( 0, 0, width, height );
					// The background is filled before the text so the name sits on an opaque board
					// rather than transparent pixels.
					g.FillRectangle(m_BackBrush, rect);					
					g.DrawString(m_Name, m_Font, m_FontBrush, rect );

					// 表示矩形の生成
					Point3D[] vertices = new Point3D[4];
					// Board size and gap are fixed world units and do not follow the bitmap size,
					// so the texture is stretched to a 200 by 200 square.
					float boardWidth = 200f;
					float rectHeight = 200f;
					float offest = 100;
					// An X-direction line gets the board left of Start, ending 100 units before it
					// and centred on Start.Y; every other line gets it centred on Start.X and 100
					// units below.
					if( IsXDirection ){
						vertices[0] = new Point3D( m_Start.X - offest - boardWidth, m_Start.Y + rectHeight / 2f,	0 );	// SW
						vertices[1] = new Point3D( m_Start.X - offest - boardWidth, m_Start.Y - rectHeight / 2f,	0 );	// NW
						vertices[2] = new Point3D( m_Start.X - offest,              m_Start.Y - rectHeight / 2f,	0 );	// NE
						vertices[3] = new Point3D( m_Start.X - offest,              m_Start.Y + rectHeight / 2f,	0 );	// SE
					}
					else{
						vertices[0] = new Point3D( m_Start.X - boardWidth / 2, m_Start.Y - offest ,					0 );	// SW
						vertices[1] = new Point3D( m_Start.X - boardWidth / 2, m_Start.Y - offest - rectHeight,	0 );	// NW
						vertices[2] = new Point3D( m_Start.X + boardWidth / 2, m_Start.Y - offest - rectHeight,	0 );	// NE
						vertices[3] = new Point3D( m_Start.X + boardWidth / 2, m_Start.Y - offest ,					0 );	// SE
					}
					// Texture2D is switched on here and switched off again once the board has been
					// drawn, so the marker circle and later geometry are not textured.
					GL.Enable( EnableCap.Texture2D );
					GL.Hint( HintTarget.PerspectiveCorrectionHint, HintMode.Nicest );

					// テクスチャ生成
					int id = GL.GenTexture();
					GL.BindTexture( TextureTarget.Texture2D, id );
					GL.TexParameter( TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear );
					GL.TexParameter( TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear );
					// Format32bppArgb rows are laid out B,G,R,A in memory on little-endian
					// hardware, which is why the upload below declares Bgra.
					System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
					GL.TexImage2D( TextureTarget.Texture2D, 0,
						PixelInternalFormat.Rgba, data.Width, data.Height, 0,
						OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
					// TexImage2D copies the pixels into GL during the call, so the bitmap can be
					// unlocked right after it.
					bmp.UnlockBits(data);

					// テクスチャ
					GL.BindTexture( TextureTarget.Texture2D, id ); 
					// White keeps the texture colours unchanged under the default modulate texture
					// environment; the line colour would tint the label otherwise.
					GL.Color3( System.Drawing.Color.White );
					GL.Begin( BeginMode.Quads );
						// Corners 0 and 3 take texture row 0, which is the first bitmap row
						// uploaded, and corners 1 and 2 take the last row.
						GL.TexCoord2(0, 0 ); GL.Vertex3( vertices[0].X, vertices[0].Y, vertices[0].Z );
						GL.TexCoord2(0, 1 ); GL.Vertex3( vertices[1].X, vertices[1].Y, vertices[1].Z );
						GL.TexCoord2(1, 1 ); GL.Vertex3( vertices[2].X, vertices[2].Y, vertices[2].Z );
						GL.TexCoord2(1, 0 ); GL.Vertex3( vertices[3].X, vertices[3].Y, vertices[3].Z );
					GL.End();
					GL.Disable( EnableCap.Texture2D );
					// The quad has already been submitted, so the texture can go; the next Draw
					// builds a new one.
					GL.DeleteTexture( id );

					// 円
					float offs = 200;
					// The centre sits 200 left of Start, or 200 below it for a Y-direction line; a
					// diagonal line keeps the left position even though its board went below.
					Point3D pCenter = new Point3D( m_Start.X - offs, m_Start.Y, 0 );
					if( IsYDirection )
						pCenter = new Point3D( m_Start.X, m_Start.Y - offs, 0 );
					OpenGLX.DrawCircle( offs, pCenter, m_Color, 1, 36 );
				}
			}
			catch( System.AccessViolationException ex ){
				// Access violations are rethrown as the same exception type with only the message
				// kept, so they are not folded into the ApplicationException below.
				throw new System.AccessViolationException(ex.Message);
			}
			catch(Exception ex){
				// Any other failure becomes an ApplicationException whose message ends with
				// "(BaseLineGLX.Draw)".
				throw new System.ApplicationException(ex.Message + "(" + m_ClassName + ".Draw)");
			}
			finally{
				// Runs on success and on failure, so the GDI+ bitmap and its Graphics are released
				// even when GL or sizing throws.
				if( bmp != null )
					bmp.Dispose();
				if( g != null )
					g.Dispose();
			}
		}
	}
	#endregion

	#region -- スラブ --
	/// <summary>
	/// スラブ( for OpenGL)
	/// </summary>
	public class SlabGLX 
	{
		private string m_ClassName = "SlabGLX";

		private string m_Name = string.Empty;
		private string m_Type = string.Empty;
		private string m_Layer = string.Empty;
		private string m_Tag = string.Empty;
		private Color m_Color = Color.Black;
		private byte m_Alpha = 255;
		private bool m_Visible = true;
		private bool m_Enabled = true;

		/// <summary>
		/// Top outline of the slab in order; every derived face copies from it, with the bottom T
		/// below it in Z.
		/// </summary>
		private Point3D[] m_Vertexes = null;
		private float m_T = 0;

		public SlabGLX(){
		}
		public SlabGLX( Point3D[] vertexes, float t ){
			m_Vertexes = vertexes;
			m_T = t;
		}

		public string Name{
			set{ m_Name = value; }
			get{ return m_Name; }
		}
		public string Type{
			set{ m_Type = value; }
			get{ return m_Type; }
		}
		public string Layer{
			set{ m_Layer = value; }
			get{ return m_Layer; }
		}
		public string Tag{
			set{ m_Tag = value; }
			get{ return m_Tag; }
		}
		public Color Color{
			set{ m_Color = value; }
			get{ return m_Color; }
		}
		public byte Alpha{
			set{ m_Alpha = value; }
			get{ return m_Alpha; }
		}
		/// <summary>
		/// Built from byte channels, so Alpha 255 is opaque and lower values are made translucent
		/// by Draw.
		/// </summary>
		public OpenTK.Graphics.Color4 Color4{
			get{ 
				return new OpenTK.Graphics.Color4( 
					m_Color.R, 
					m_Color.G, 
					m_Color.B, 
					m_Alpha );
			}
		}
		public bool Visible{
			set{ m_Visible = value; }
			get{ return m_Visible; }
		}
		public bool Enabled{
			set{ m_Enabled = value; }
			get{ return m_Enabled; }
		}
		public Point3D[] Vertexes{
			set{ m_Vertexes = value; }
			get{ return m_Vertexes; }
		}
		public float T{
			set{ m_T = value; }
			get{ return m_T; }
		}
		/// <summary>
		/// Returns the stored array itself, so changing its elements changes the slab.
		/// </summary>
		public Point3D[] TopFace{
			get{ return m_Vertexes; }
		}
		/// <summary>
		/// The bottom face is the top outline lowered by T, in reverse vertex order, so under
		/// a shared winding rule the two faces point opposite ways.
		/// </summary>
		public Point3D[] BottomFace{
			get{ 
				Point3D[] bottomFace = new Point3D[m_Vertexes.Length];
				for( int i = 0; i < m_Vertexes.Length; i++ ){
					int k = m_Vertexes.Length - 1 - i;
					bottomFace[i] = new Point3D( m_Vertexes[k].X, 
						m_Vertexes[k].Y, 
						m_Vertexes[k].Z - m_T );
				}
				return bottomFace;
			}
		}
		/// <summary>
		/// One quad per outline edge: top i, top i+1, bottom i+1, bottom i, with the last edge
		/// wrapping to vertex 0; a four-vertex outline yields four quads.
		/// </summary>
		public Point3D[][] SideFace{
			get{ 
				Point3D[][] sideFace = new Point3D[ m_Vertexes.Length][];
				for( int i = 0; i < m_Vertexes.Length; i++ ){
					sideFace[i] = new Point3D[4];
				}
				for( int i = 0; i < m_Vertexes.Length; i++ ){
					sideFace[i][0] = new Point3D( m_Vertexes[i].X,	m_Vertexes[i].Y,	m_Vertexes[i].Z );
					if( i < m_Vertexes.Length - 1 ){
						sideFace[i][1] = new Point3D( m_Vertexes[i+1].X, m_Vertexes[i+1].Y, m_Vertexes[i+1].Z );
						sideFace[i][2] = new Point3D( m_Vertexes[i+1].X, m_Vertexes[i+1].Y, m_Vertexes[i+1].Z - m_T );
					}
					else{
						sideFace[i][1] = new Point3D( m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z );
						sideFace[i][2] = new Point3D( m_Vertexes[0].X, m_Vertexes[0].Y, m_Vertexes[0].Z - m_T );
					}
					sideFace[i][3] = new Point3D( m_Vertexes[i].X,	m_Vertexes[i].Y,	m_Vertexes[i].Z - m_T );
				}
				return sideFace;
			}
		}
		/// <summary>
		/// Area-weighted centroid in XY, fanning triangles from vertex 0; signed areas let
		/// non-convex outlines cancel correctly. For the square (0,0),(2,0),(2,2),(0,2) both
		/// triangles have area 2 with centroids (4/3,2/3) and (2/3,4/3), giving (1,1).
		/// </summary>
		public Point3D Center{
			get{
				PointF[] pP = new PointF[m_Vertexes.Length];
				for( int i = 0; i < pP.Length; i++ ){
					pP[i] = new PointF( m_Vertexes[i].X, m_Vertexes[i].Y );
				}
				float sumArea, sumCX, sumCY;
				sumArea = 0;
				sumCX = 0;
				sumCY = 0;
				// Fewer than three vertices leave sumArea at 0, so the division below yields NaN
				// instead of throwing.
				for( int i = 2; i < pP.Length; i++ ){
					float mArea = GetTriangleArea( pP[0], pP[i - 1], pP[i] );
					PointF mG = GetTriangleGravityCenter( pP[0], pP[i - 1], pP[i] );
					sumCX = sumCX + mArea * mG.X;
					sumCY = sumCY + mArea * mG.Y;
					sumArea = sumArea + mArea;
				}
				// Z is taken from vertex 0, so this assumes a flat top outline.
				return new Point3D( sumCX / sumArea, sumCY / sumArea, m_Vertexes[0].Z );
			}
		}

		/// <summary>
		/// Joins each vertex's PointString with "|"; an empty outline gives an empty string.
		/// </summary>
		public string TopFaceString{
			get{
				StringBuilder sb = new StringBuilder();
				Point3D[] p = this.TopFace;
				for( int i = 0; i < p.Length; i++ ){
					sb.Append( p[i].PointString );
					if( i < p.Length - 1 )
						sb.Append("|");
				}
				return sb.ToString();
			}
		}
		public string BottomFaceString{
			get{
				StringBuilder sb = new StringBuilder();
				Point3D[] p = this.BottomFace;
				for( int i = 0; i < p.Length; i++ ){
					sb.Append( p[i].PointString );
					if( i < p.Length - 1 )
						sb.Append("|");
				}
				return sb.ToString();
			}
		}
		/// <summary>
		/// One line per side quad, prefixed with its index and a colon, each ending in a newline.
		/// </summary>
		public string SideFaceString{
			get{
				StringBuilder sb = new StringBuilder();
				Point3D[][] p = this.SideFace;
				for( int i = 0; i < p.Length; i++ ){
					Point3D[] f = p[i];
					sb.Append( i.ToString() + ":" );
					for( int j = 0; j < f.Length; j++ ){
						sb.Append( f[j].PointString );
						if( j < f.Length - 1 )
							sb.Append("|");
					}
					sb.Append("\n");
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// 各面の板状要素の頂点座標と法線ベクトルを格納したリスト
		/// </summary>
		public List<float> GetVertices( bool isVbo )
		{
			// Order is top, bottom, then each side quad; with isVbo each vertex takes six floats
			// (position then the face normal), otherwise three. A four-vertex slab with isVbo
			// gives (4+4+16)*6 = 144 floats.
			List<float> listVertices = new List<float>();

			//-------------
			// 上面の頂点
			//-------------
			Point3D[] pVerticesUpper = this.TopFace;
			// One normal per face is repeated on every vertex of that face, which gives flat
			// shading.
			OpenTK.Vector3 nVecUpper = OpenGLX.GetNormal( pVerticesUpper );
			for( int i = 0; i < pVerticesUpper.Length; i++ ){
				listVertices.Add( pVerticesUpper[i].X ); 
				listVertices.Add( pVerticesUpper[i].Y );
				listVertices.Add( pVerticesUpper[i].Z );
				if( isVbo ){
					listVertices.Add( nVecUpper.X ); 
					listVertices.Add( nVecUpper.Y );
					listVertices.Add( nVecUpper.Z );
				}
			}

			//-------------
			// 下面の頂点
			//-------------
			Point3D[] pVerticesLower = this.BottomFace;
			OpenTK.Vector3 nVecLower = OpenGLX.GetNormal( pVerticesLower );
			for( int i = 0; i < pVerticesLower.Length; i++ ){
				listVertices.Add( pVerticesLower[i].X ); 
				listVertices.Add( pVerticesLower[i].Y );
				listVertices.Add( pVerticesLower[i].Z );
				if( isVbo ){
					listVertices.Add( nVecLower.X ); 
					listVertices.Add( nVecLower.Y );
					listVertices.Add( nVecLower.Z );
				}
			}

			//-------------
			// 側面の頂点
			//-------------
			Point3D[][] pVerticesSide = this.SideFace;
			for( int i = 0; i < pVerticesSide.Length; i++ ){
				Point3D[] pFace = pVerticesSide[i];
				OpenTK.Vector3 nMemSide = OpenGLX.GetNormal( pFace );
				for( int j = 0; j < pFace.Length; j++ ){ 
					listVertices.Add( pFace[j].X );
					listVertices.Add( pFace[j].Y );
					listVertices.Add( pFace[j].Z );
					if( isVbo ){
						listVertices.Add( nMemSide.X );
						listVertices.Add( nMemSide.Y );
						listVertices.Add( nMemSide.Z );
					}
				}
			}

		    return listVertices;
		}

		/// <summary>
		/// Draws only the top and bottom faces as quads; side faces appear only in GetVertices.
		/// </summary>
		public void Draw(){
			try{
				byte[] rgb = OpenGLX.ColorToRgb( m_Color );
				GL.PushMatrix();
				// A translucent slab culls back faces, skips depth testing and blends by source
				// alpha; with lighting on, the colour goes in as a front material, otherwise as
				// the current colour.
				if( m_Alpha < 255 ){
					GL.Enable( EnableCap.CullFace );
					GL.CullFace( CullFaceMode.Back );
					GL.Disable( EnableCap.DepthTest );
					GL.Enable( EnableCap.Blend );
					GL.BlendFunc( BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha );
					if( OpenGLX.UseLighting )
						GL.Material(MaterialFace.Front, OpenGLX.MaterialParameter, Color4 );
					else
						GL.Color4( Color4 );
				}
				else{
					if( OpenGLX.UseLighting )
						GL.Material( MaterialFace.Front, OpenGLX.MaterialParameter, (OpenTK.Graphics.Color4)m_Color );
					else
						GL.Color3( m_Color );
				}

				//-------------
				// 上面の頂点
				//-------------
				GL.Begin(BeginMode.Quads);
				GL.Normal3( OpenGLX.GetNormal( this.TopFace ) );
				for( int i = 0; i < this.TopFace.Length; i++ ){
					GL.Vertex3( this.TopFace[i].X, this.TopFace[i].Y, this.TopFace[i].Z );
				}
				GL.End();

				//-------------
				// 下面の頂点
				//-------------
				GL.Begin(BeginMode.Quads);
				GL.Normal3( OpenGLX.GetNormal( this.BottomFace ) );
				for( int i = 0; i < this.BottomFace.Length; i++ ){
					GL.Vertex3( this.BottomFace[i].X, this.BottomFace[i].Y, this.BottomFace[i].Z );
				}
				GL.End();

				// Only depth testing and blending are switched back here; the face culling enabled
				// above stays on after this call.
				if( m_Alpha < 255 ){
					GL.Enable( EnableCap.DepthTest );
					GL.Disable( EnableCap.Blend );
				}
				GL.PopMatrix();
			}
			catch(Exception ex){
				throw new System.ApplicationException(ex.Message + "(" + m_ClassName + ".Draw)");
			}
		}
		
		/// <summary>
		/// 三角形の重心を求める。
		/// </summary>
		///<param name="p1">座標1</param>
		///<param name="p2">座標2</param>
		///<param name="p3">座標3</param>
		///<returns>重心の座標</returns>
		private PointF GetTriangleGravityCenter( PointF p1, PointF p2, PointF p3 ){
			//重心座標を求める
			return new PointF( (p1.X + p2.X + p3.X) / 3, (p1.Y + p2.Y + p3.Y) / 3);
		}

		/// <summary>
		/// 三角形の面積を左回転が正になるように求める。
		/// </summary>
		///<param name="p1">座標1</param>
		///<param name="p2">座標2</param>
		///<param name="p3">座標3</param>
		///<returns>領域</returns>
		private float GetTriangleArea( PointF p1, PointF p2, PointF p3 ){
			//面積を求める
			return ((p2.X - p1.X) * (p3.Y - p1.Y) - (p2.Y - p1.Y) * (p3.X - p1.X)) / 2;			
		}
	}

	#endregion

	#region -- フーチング --
	/// <summary>
	/// フーチング ( for OpenGL )
	/// </summary>
	public class FootingGLX 
	{
		private string m_ClassName = "FootingGLX";

		private string m_Name = string.Empty;
		private string m_Shape = string.Empty;
		private string m_Layer = string.Empty;
		private string m_Tag = string.Empty;
		private Color m_Color = Color.Black;
		private byte m_Alpha = 255;
		private bool m_Visible = true;
		private bool m_Enabled = true;

		/// <summary>
		/// Outline at the flat top for plain shapes; side faces hang down from it by H, or by H1
		/// for taper shapes.
		/// </summary>
		private Point3D[] m_Vertices = null;
		/// <summary>
		/// Upper ring of a taper footing, set only by the five-argument constructor; taper faces
		/// use its indexes 0 to 3.
		/// </summary>
		private Point3D[] m_TopVertices = null;
		private float m_H = 0;	// 剛床高さ
		private float m_H1 = 0;	// 剛床頂部高さ
		private float m_H2 = 0;	// 剛床底面高さ
		
		public FootingGLX(){
		}

		/// <summary>
		/// Plain footing: sides drop from the outline by h.
		/// </summary>
		public FootingGLX( string shape, Point3D[] vertices, float h ){
			m_Shape = shape;
			m_Vertices = vertices;
			m_H = h;
		}

		/// <summary>
		/// Taper footing: sides drop from the outline by h1, and the sloped faces join the outline
		/// to topVertices; h2 is stored only.
		/// </summary>
		public FootingGLX( string shape, Point3D[] vertices, Point3D[] topVertices, float h1, float h2 ){
			m_Shape = shape;
			m_Vertices = vertices;
			m_TopVertices = topVertices;
			m_H1 = h1;
			m_H2 = h2;
		}

		public string Name{
			set{ m_Name = value; }
			get{ return m_Name; }
		}
		public string Shape{
			set{ m_Shape = value; }
			get{ return m_Shape; }
		}
		public string Layer{
			set{ m_Layer = value; }
			get{ return m_Layer; }
		}
		public string Tag{
			set{ m_Tag = value; }
			get{ return m_Tag; }
		}
		public Color Color{
			set{ m_Color = value; }
			get{ return m_Color; }
		}
		public byte Alpha{
			set{ m_Alpha = value; }
			get{ return m_Alpha; }
		}
		public OpenTK.Graphics.Color4 Color4{
			get{ 
				return new OpenTK.Graphics.Color4( 
					m_Color.R, 
					m_Color.G, 
					m_Color.B, 
					m_Alpha );
			}
		}
		public bool Visible{
			set{ m_Visible = value; }
			get{ return m_Visible; }
		}
		public bool Enabled{
			set{ m_Enabled = value; }
			get{ return m_Enabled; }
		}
		public Point3D[] Vertices{
			set{ m_Vertices = value; }
			get{ return m_Vertices; }
		}
		public float H{
			set{ m_H = value; }
			get{ return m_H; }
		}
		public float H1{
			set{ m_H1 = value; }
			get{ return m_H1; }
		}
		public float H2{
			set{ m_H2 = value; }
			get{ return m_H2; }
		}

		//---------
		// 剛床面
		//---------
		public Point3D[] TopFace{
			get{ 
				// A shape string containing the taper keyword switches the top to the upper ring;
				// such a footing built with the three-argument constructor returns null here.
				if( m_Shape.IndexOf("ﾃｰﾊﾟｰ") == -1 )
					return m_Vertices;
				else
					return m_TopVertices;
			}
		}

		//------------------------
		// 剛床面(八角形剛床のみ)
		//------------------------
		public Point3D[][] TopFaceOfOctagon{
			get{ 
				// Fans the outline from vertex 0 into n-2 triangles (v0, v[i+1], v[i+2]); eight
				// vertices give six triangles, the last being v0,v6,v7. Two vertices give none,
				// and fewer make the array size negative, which throws.
				Point3D[][] vOctagonTopFaces = new Point3D[m_Vertices.Length - 2][];
				for( int i = 0; i < vOctagonTopFaces.Length; i++ ){
					vOctagonTopFaces[i] = new Point3D[3];
				}
				for( int i = 0; i < vOctagonTopFaces.Length; i++ ){
					for( int j = 0; j < 3; j++ ){
						if( j == 0 )
							vOctagonTopFaces[i][j] = m_Vertices[0];
						else
							vOctagonTopFaces[i][j] = m_Vertices[i + j];
					}
				}
				return vOctagonTopFaces;
			}
		}

		//---------
		// 剛床底面
		//---------
		public Point3D[] BottomFace{
			get{ 
				//-------------------------------
				// 底面の頂点リストの⽣成(逆順にする)
				//-------------------------------
				Point3D[] bottomFace = new Point3D[m_Vertices.Length];
				// Depth below the outline is H, or H1 when the shape contains the taper keyword,
				// the same choice SideFaces makes.
				float h = m_H;
				if( m_Shape.IndexOf("ﾃｰﾊﾟｰ") != -1 )
					h = m_H1;
				// Writes in reverse, so bottom[n-1-i] is v[i] lowered by h; with four vertices
				// bottom[0] comes from v3.
				for( int i = m_Vertices.Length - 1; i >= 0; i-- ){
					bottomFace[ m_Vertices.Length - i - 1 ] = new Point3D( m_Vertices[i].X, 
						m_Vertices[i].Y, 
						m_Vertices[i].Z - h );
				}
				return bottomFace;
			}
		}

		//---------
		// 剛床側面
		//---------
		public Point3D[][] SideFaces{
			get{
				//---------
				// 側⾯の頂点リストの⽣成
				//---------
				Point3D[][] sideFace = new Point3D[ m_Vertices.Length][];
				for( int i = 0; i < m_Vertices.Length; i++ ){
					sideFace[i] = new Point3D[4];
				}
				float h = m_H;
				if( m_Shape.IndexOf("ﾃｰﾊﾟｰ") != -1 )
					h = m_H1;
				for( int i = 0; i < m_Vertices.Length; i++ ){
					// Each quad runs bottom i, bottom i+1, top i+1, top i, the last edge wrapping
					// to vertex 0; this starts at the bottom, unlike the slab sides.
					sideFace[i][0] = new Point3D( m_Vertices[i].X,	m_Vertices[i].Y,	m_Vertices[i].Z - h );
					if( i < m_Vertices.Length - 1 ){
						sideFace[i][1] = new Point3D( m_Vertices[i+1].X, m_Vertices[i+1].Y, m_Vertices[i+1].Z - h );
						sideFace[i][2] = new Point3D( m_Vertices[i+1].X, m_Vertices[i+1].Y, m_Vertices[i+1].Z );
					}
					else{
						sideFace[i][1] = new Point3D( m_Vertices[0].X, m_Vertices[0].Y, m_Vertices[0].Z - h );
						sideFace[i][2] = new Point3D( m_Vertices[0].X, m_Vertices[0].Y, m_Vertices[0].Z );
					}
					sideFace[i][3] = new Point3D( m_Vertices[i].X,	m_Vertices[i].Y,	m_Vertices[i].Z );
				}
				return sideFace;
			}
		}

		//------------------
		// テーパー状剛床面
		//------------------
		public Point3D[] TaperTopFace{
			get{ return m_TopVertices; }
		}

		//---------------------
		// テーパー状剛床面(南)
		//---------------------
		public Point3D[] TaperFaceSouth{
			get{ 
				// The four taper faces each join one outline edge to the matching upper-ring edge,
				// reversed so the quad closes: south uses edge 0-1, east 1-2, north 2-3, west 3-0.
				// Only the first four vertices of each ring are used.
				Point3D[] pVertices = new Point3D[4];
				pVertices[0] = m_Vertices[0];
				pVertices[1] = m_Vertices[1];
				pVertices[2] = m_TopVertices[1];
				pVertices[3] = m_TopVertices[0];
				return pVertices;
			}
		}

		//---------------------
		// テーパー状剛床面(東)
		//---------------------
		public Point3D[] TaperFaceEast{
			get{ 
				Point3D[] pVertices = new Point3D[4];
				pVertices[0] = m_Vertices[1];
				pVertices[1] = m_Vertices[2];
				pVertices[2] = m_TopVertices[2];
				pVertices[3] = m_TopVertices[1];
				return pVertices;
			}
		}

		//---------------------
		// テーパー状剛床面(北)
		//---------------------
		public Point3D[] TaperFaceNorth{
			get{ 
				Point3D[] pVertices = new Point3D[4];
				pVertices[0] = m_Vertices[2];
				pVertices[1] = m_Vertices[3];
				pVertices[2] = m_TopVertices[3];
				pVertices[3] = m_TopVertices[2];
				return pVertices;
			}
		}

		//---------------------
		// テーパー状剛床面(西)
		//---------------------
		public Point3D[] TaperFaceWest{
			get{ 
				Point3D[] pVertices = new Point3D[4];
				pVertices[0] = m_Vertices[3];
				pVertices[1] = m_Vertices[0];
				pVertices[2] = m_TopVertices[0];
				pVertices[3] = m_TopVertices[3];
				return pVertices;
			}
		}

		//-------------
		// 法線⽤データ
		//-------------
		public List<float> GetVertices( bool isVbo )
		{
			// Same six- or three-float layout as the slab's GetVertices. The flat top, side quads
			// and taper faces are emitted here, but not BottomFace, and an octagon top comes only
			// from GetOctagonTopVertices.
			List<float> listVertices = new List<float>();

			//---------
			// 剛床上面
			//---------
			if( ( m_Shape.IndexOf("ﾃｰﾊﾟｰ") == -1 ) &&		// テーパー状剛床,
				( m_Shape != "八角形" ) )					// 八角形剛床以外
			{
				// Taper shapes get their top from the upper ring further down, and the exact
				// octagon name gets its top as triangles from GetOctagonTopVertices, so both skip
				// this quad top.
				Point3D[] pVerticesTop = this.TopFace;
				OpenTK.Vector3 nVecTop = OpenGLX.GetNormal( pVerticesTop );
				for( int i = 0; i < pVerticesTop.Length; i++ ){
					listVertices.Add( pVerticesTop[i].X ); 
					listVertices.Add( pVerticesTop[i].Y );
					listVertices.Add( pVerticesTop[i].Z );
					if( isVbo ){
						listVertices.Add( nVecTop.X ); 
						listVertices.Add( nVecTop.Y );
						listVertices.Add( nVecTop.Z );
					}
				}
			}

			//-------------
			// 剛床京面要素
			//-------------
			Point3D[][] pVerticesSide = this.SideFaces;
			// Side quads are emitted for every shape, one per outline edge.
			for( int i = 0; i < pVerticesSide.Length; i++ ){
				Point3D[] pFace = pVerticesSide[i];
				OpenTK.Vector3 nMemSide = OpenGLX.GetNormal( pFace );
				for( int j = 0; j < pFace.Length; j++ ){ 
					listVertices.Add( pFace[j].X );
					listVertices.Add( pFace[j].Y );
					listVertices.Add( pFace[j].Z );
					if( isVbo ){
						listVertices.Add( nMemSide.X );
						listVertices.Add( nMemSide.Y );
						listVertices.Add( nMemSide.Z );
					}
				}
			}

			//-------------
			// テーパー状剛床
			//-------------
			if( m_Shape.IndexOf("ﾃｰﾊﾟｰ") != -1 ){

				//--------------
				// 剛床上面
				//--------------
				Point3D[] pVerticesTopTaper = this.TaperTopFace;
				// Taper footings add the upper-ring top and the four sloped faces; with four
				// outline vertices and isVbo the list holds (16+4+16)*6 = 216 floats.
				OpenTK.Vector3 nVecTopTaper = OpenGLX.GetNormal( pVerticesTopTaper );
				for( int i = 0; i < pVerticesTopTaper.Length; i++ ){
					listVertices.Add( pVerticesTopTaper[i].X ); 
					listVertices.Add( pVerticesTopTaper[i].Y );
					listVertices.Add( pVerticesTopTaper[i].Z );
					if( isVbo ){
						listVertices.Add( nVecTopTaper.X ); 
						listVertices.Add( nVecTopTaper.Y );
						listVertices.Add( nVecTopTaper.Z );
					}
				}

				//---------------
				// 剛床テーパー⾯(南)
				//---------------
				Point3D[] pVerticesSouthTaper = this.TaperFaceSouth;
				OpenTK.Vector3 nVecSouthTaper = OpenGLX.GetNormal( pVerticesSouthTaper );
				for( int i = 0; i < pVerticesSouthTaper.Length; i++ ){
					listVertices.Add( pVerticesSouthTaper[i].X ); 
					listVertices.Add( pVerticesSouthTaper[i].Y );
					listVertices.Add( pVerticesSouthTaper[i].Z );
					if( isVbo ){
						listVertices.Add( nVecSouthTaper.X ); 
						listVertices.Add( nVecSouthTaper.Y );
						listVertices.Add( nVecSouthTaper.Z );
					}
				}

				//---------------
				// 剛床テーパー⾯(東)
				//---------------
				Point3D[] pVerticesEastTaper = this.TaperFaceEast;
				OpenTK.Vector3 nVecEastTaper = OpenGLX.GetNormal( pVerticesEastTaper );
				for( int i = 0; i < pVerticesEastTaper.Length; i++ ){
					listVertices.Add( pVerticesEastTaper[i].X ); 
					listVertices.Add( pVerticesEastTaper[i].Y );
					listVertices.Add( pVerticesEastTaper[i].Z );
					if( isVbo ){
						listVertices.Add( nVecEastTaper.X ); 
						listVertices.Add( nVecEastTaper.Y );
						listVertices.Add( nVecEastTaper.Z );
					}
				}

				//---------------
				// 剛床テーパー⾯(北)
				//---------------
				Point3D[] pVerticesNorthTaper = this.TaperFaceNorth;
				OpenTK.Vector3 nVecNorthTaper = OpenGLX.GetNormal( pVerticesNorthTaper );
				for( int i = 0; i < pVerticesNorthTaper.Length; i++ ){
					listVertices.Add( pVerticesNorthTaper[i].X ); 
					listVertices.Add( pVerticesNorthTaper[i].Y );
					listVertices.Add( pVerticesNorthTaper[i].Z );
					if( isVbo ){
						listVertices.Add( nVecNorthTaper.X ); 
						listVertices.Add( nVecNorthTaper.Y );
						listVertices.Add( nVecNorthTaper.Z );
					}
				}

				//---------------
				// 剛床テーパー⾯(西)
				//---------------
				Point3D[] pVerticesWestTaper = this.TaperFaceWest;
				OpenTK.Vector3 nVecWestTaper = OpenGLX.GetNormal( pVerticesWestTaper );
				for( int i = 0; i < pVerticesWestTaper.Length; i++ ){
					listVertices.Add( pVerticesWestTaper[i].X ); 
					listVertices.Add( pVerticesWestTaper[i].Y );
					listVertices.Add( pVerticesWestTaper[i].Z );
					if( isVbo ){
						listVertices.Add( nVecWestTaper.X ); 
						listVertices.Add( nVecWestTaper.Y );
						listVertices.Add( nVecWestTaper.Z );
					}
				}
			}

		    return listVertices;
		}

		//-------------
		// 法線⽤データ
		//-------------
		public List<float> GetOctagonTopVertices( bool isVbo )
		{
			// Three vertices per fan triangle, each with that triangle's normal when isVbo is set;
			// eight outline vertices give 6*3*6 = 108 floats.
			List<float> listVertices = new List<float>();

			//---------
			// 剛床上面
			//---------
			Point3D[][] pVerticesTop = this.TopFaceOfOctagon;
			for( int i = 0; i < pVerticesTop.Length; i++ ){
				Point3D[] pFace = pVerticesTop[i];
				OpenTK.Vector3 nMemTop = OpenGLX.GetNormal( pFace );
				for( int j = 0; j < pFace.Length; j++ ){ 
					listVertices.Add( pFace[j].X );
					listVertices.Add( pFace[j].Y );
					listVertices.Add( pFace[j].Z );
					if( isVbo ){
						listVertices.Add( nMemTop.X );
						listVertices.Add( nMemTop.Y );
						listVertices.Add( nMemTop.Z );
					}
				}
			}
		    return listVertices;
		}
	}
	#endregion
}
