/*
 * Draws one page of the foundation-beam check report onto a Graphics surface and resumes where the
 * previous page stopped. The page has three parts: a legend, a scaled elevation of every beam
 * lying on the same grid line as the current footing, and the footing's check text. That elevation
 * shows the grid lines, ground line, beam outline, vent holes, walls, columns, the dimension
 * chain, and the long-term and horizontal-load moment diagrams. Paging state lives in m_ProcIndex
 * (which footing), m_ProcSubIndex (which text line) and m_Break (whether more pages follow). Each
 * call handles at most one footing and returns after it, so the caller keeps calling until m_Break
 * comes back false. NG results are gathered into m_Sb once per footing.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmResult : System.Windows.Forms.Form
	{
		/// <summary>
		/// 基礎梁・地中梁の詳細検定結果を出力します。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		private void OutputCheckFootingJiku( System.Drawing.Graphics g )
		{
			// Working lists for the current footing's line: its grid lines, collinear beams,
			// walls, columns and dimension stops. They are cleared in the finally block whether
			// the page finishes or throws.
			List<LineObject> baseLines = new List<LineObject>();
			List<Footing> footings = null;
			List<Wall> walls = null;
			List<Column> columns = null;
			List<float> lenList = null;

			try
			{
				//用紙サイズはA4縦で余白は上下を左右を30、40で印刷領域を計算
				float pWidth = 210f;
				// Page sizes are in the units the Graphics is drawing in: the A4 sheet is 210 by
				// 297, with left, right, top and bottom margins of 30, 20, 40 and 18.5.
				float pHeight = 297f;
				float lMargin = 30f;
				float rMargin = 20f;
				float tMargin = 40f;
				float bMargin = 18.5f;
				float titleHeight = 20f;
				// With these values pw = 210 - 30 - 20 = 160. ph = (297 - 20) / 2 - 40 - 18.5 =
				// 80, which is the height left for the elevation on the upper half of the sheet.
				float pw = pWidth - lMargin - rMargin ;
				float ph = ( pHeight - titleHeight ) / 2f - tMargin - bMargin;
				// Total height from ground to the top of the first floor in model units; the
				// elevation must fit this vertically.
				float fLevel = m_Fd.FloorLevel + m_Fd.FloorHeight[ 0 ];

				// rate fits the larger plan dimension into pw, because a beam may run along either
				// axis. Example: a 10000 x 8000 area gives min(160/10000, 160/8000) = 0.016.
				float rate = pw / m_Fd.DrawingArea.Width;
				if( pw / m_Fd.DrawingArea.Height < rate )
					rate = pw / m_Fd.DrawingArea.Height;
				// rate3 is the single model-to-paper scale used for every later coordinate, taking
				// the smaller of the width fit and the height fit. Example: fLevel 3000 gives
				// rate2 = 80/3000 ≈ 0.0267, so rate3 stays 0.016.
				float rate2 = ph / fLevel;
				float rate3 = rate;
				if( rate2 < rate )
					rate3 = rate2;

				// Text cursor for the title and legend; delY is the line pitch in page units.
				float startX = 20f;
				float startY = 15f;
				float delY = 4f;
				SolidBrush brush = new SolidBrush( Color.Black );
				// Red brush used only for check-text lines containing " NG".
				SolidBrush brush2 = new SolidBrush( Color.Red );
				Font font9 = new System.Drawing.Font( "ＭＳ ゴシック" , 9f );
				Font stressFont = m_StressFont;
				string s = string.Empty;

				//基礎梁検定
				if( !m_Break )
				{
					// The heading is skipped whenever m_Break is set, so it appears only when the
					// previous call did not end with a pending page.
					s = "【基礎梁の詳細検定】";
					g.DrawString( s , font9 , brush , new PointF( startX , startY ) );
				}

				//基礎梁凡例
				if( m_ProcSubIndex == 0 )
				{
					// The legend is drawn at the top of each footing's first page (m_ProcSubIndex
					// 0), and never on its continuation pages.
					startY += delY;
					s = "  ※柱に表記された括弧無しの数値は長期軸力を、括弧内の数値は短期軸力(正加力時／負加力時)を示す。";
					g.DrawString( s , new System.Drawing.Font( "ＭＳ ゴシック" , 8f ) , brush , new PointF( startX , startY ) );
					startY += delY;
					s = "  ※直線(実線)は正方向水平荷重時の曲げﾓｰﾒﾝﾄを、直線(点線)は負方向水平荷重時の曲げﾓｰﾒﾝﾄを示す。\r\n";
					g.DrawString( s , new System.Drawing.Font( "ＭＳ ゴシック" , 8f ) , brush , new PointF( startX , startY ) );
					startY += delY;
					s = "  ※記号中の(+)は正方向水平荷重時の応力を、(-)は負方向水平荷重時の応力を示す。\r\n";
					g.DrawString( s , new System.Drawing.Font( "ＭＳ ゴシック" , 8f ) , brush , new PointF( startX , startY ) );
					startY += delY;
					s = "  (凡例) w…設計荷重, TL…ｽﾊﾟﾝ, ΣM左…左端の曲げﾓｰﾒﾝﾄ合計, ΣM右…右端の曲げﾓｰﾒﾝﾄ合計, R左…左端の反力, R右…右端の反力\r\n";
					g.DrawString( s , new System.Drawing.Font( "ＭＳ ゴシック" , 8f ) , brush , new PointF( startX , startY ) );
					startY += delY;
					s = "         ML左…区間左端の長期曲げﾓｰﾒﾝﾄ, ML中…区間中央の長期曲げﾓｰﾒﾝﾄ, ML右…区間右端の長期曲げﾓｰﾒﾝﾄ, QL…区間の長期せん断力\r\n";
					g.DrawString( s , new System.Drawing.Font( "ＭＳ ゴシック" , 8f ) , brush , new PointF( startX , startY ) );
					startY += delY;
					s = "         MH上…水平荷重時の上側曲げﾓｰﾒﾝﾄ, MH下…水平荷重時の下側曲げﾓｰﾒﾝﾄ, MS上…上側の短期曲げﾓｰﾒﾝﾄ, MS上…上側の短期曲げﾓｰﾒﾝﾄ\r\n";
					g.DrawString( s , new System.Drawing.Font( "ＭＳ ゴシック" , 8f ) , brush , new PointF( startX , startY ) );
					startY += delY;
					s = "         QH…水平荷重時の区間せん断力, QS…区間の短期せん断力, j…応力中心間距離\r\n";
					g.DrawString( s , new System.Drawing.Font( "ＭＳ ゴシック" , 8f ) , brush , new PointF( startX , startY ) );
					startY += delY;
					s = "         atL…長期応力で決まる必要鉄筋量, atS…短期応力で決まる必要鉄筋量, pw…あばら筋比, p…ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁ\r\n";
					g.DrawString( s , new System.Drawing.Font( "ＭＳ ゴシック" , 8f ) , brush , new PointF( startX , startY ) );
				}

				// Shared drawing scratch variables reused by every section below. Each section
				// sets its own pen before it draws.
				Pen pen = null;
				PointF p1 = PointF.Empty;
				PointF p2 = PointF.Empty;
				PointF p3 = PointF.Empty;
				SizeF size = SizeF.Empty;

				//描画領域定義
				PointF startPos = new PointF( lMargin , tMargin + titleHeight + rate3 * fLevel );
				// Finds the largest absolute moment among the mid-span long-term value and the
				// four horizontal-load end values of every opening, across all footings. This
				// keeps the moment scale the same on every page.
				float maxML = 0f;
				for( int i = 0 ; i < m_FootingList.Count ; i++ )
				{
					Footing footing = m_FootingList[ i ];
					for( int j = 0 ; j < footing.Openings.Count ; j++ )
					{
						Opening op = footing.Openings[ j ];
						if( Math.Abs( op.MLmid ) > maxML )
							maxML = Math.Abs( op.MLmid );
						if( Math.Abs( op.MHupperPlus ) > maxML )
							maxML = Math.Abs( op.MHupperPlus );
						if( Math.Abs( op.MHlowerPlus ) > maxML )
							maxML = Math.Abs( op.MHlowerPlus );
						if( Math.Abs( op.MHupperMinus ) > maxML )
							maxML = Math.Abs( op.MHupperMinus );
						if( Math.Abs( op.MHlowerMinus ) > maxML )
							maxML = Math.Abs( op.MHlowerMinus );
					}
				}
				// maxHeight is the standard beam height above ground plus its depth below ground,
				// in model units.
				float maxHeight = ( Footing.StandardHeight + Footing.StandardDepth );
				// Moment-to-length factor chosen so that the largest moment plots as half the
				// standard beam height. Example: maxHeight 600 and maxML 30 give 10, so a moment
				// of 30 draws as 300 model units before rate3 is applied.
				float mrate1 = 0.5f * maxHeight / maxML;
				float mrate2 = 0.5f * maxHeight / maxML;

				//描画
				walls = new List<Wall>();
				columns = new List<Column>();
				lenList = new List<float>();

				// The loop starts at the saved footing. Every path through the body returns unless
				// this is the last footing, so one call draws only one footing.
				for( int i = m_ProcIndex ; i < m_FootingList.Count ; i++ )
				{
					walls.Clear();
					columns.Clear();
					lenList.Clear();

					Footing footing = m_FootingList[ i ];
					// An effectively unbounded line through the footing, used to find every beam,
					// wall and column lying on the same grid line.
					LineObject baseLine = new LineObject( new PointF( -99999f , footing.LObject.Sy ) , new PointF( 99999f , footing.LObject.Ey ) );
					if( footing.IsVertical )
						baseLine = new LineObject( new PointF( footing.LObject.Sx , -99999f ) , new PointF( footing.LObject.Ex , 99999f ) );

					// The whole elevation is drawn only on a footing's first page. Continuation
					// pages show only the remaining check text.
					if( m_ProcSubIndex == 0 )
					{
						// Collects all footings collinear with this one, including the footing
						// itself, and sorts them so the first and last give the outer ends of the
						// line.
						footings = m_FootingList.FindAll(
							delegate( Footing f )
							{
								return f.LObject.IsDuplicate( baseLine );
							}
						);
						FootingSortComparer fSorter = new FootingSortComparer();
						footings.Sort( fSorter );
						if( footings.Count > 0 )
						{
							if( footing.IsHorizontal )
							{
								// The outer ends of the line seed the dimension chain. Contains
								// stops the same coordinate being added twice, though it matches
								// only exactly equal floats.
								if( !lenList.Contains( footings[ 0 ].Sx ) ) lenList.Add( footings[ 0 ].Sx );
								if( !lenList.Contains( footings[ footings.Count - 1 ].Ex ) ) lenList.Add( footings[ footings.Count - 1 ].Ex );
							}
							else
							{
								if( !lenList.Contains( footings[ 0 ].Sy ) ) lenList.Add( footings[ 0 ].Sy );
								if( !lenList.Contains( footings[ footings.Count - 1 ].Ey ) ) lenList.Add( footings[ footings.Count - 1 ].Ey );
							}
						}

						//通り芯を作成し、検討時の対象間隔を算出する
						for( int j = 0 ; j < m_Dp.Lines.Count ; j++ )
						{
							// Only Wall1-layer lines that lie on the same grid line become walls
							// in the elevation.
							if( m_Dp.Lines[ j ].Layer == LayerEnum.Wall1.ToString() )
							{
								LineObject lObj = m_Dp.Lines[ j ];
								Wall w = new Wall( m_Fd, m_Dp, lObj );
								if( lObj.IsDuplicate( baseLine ) )
								{
									walls.Add( w );
									//FrameBearingの場合は柱面を作る
									if( w.Type == WallTypeEnum.FrameBearing )
									{
										PointObject p = new PointObject( w.Start );
										p.Layer = LayerEnum.Column1.ToString();
										p.Info.Set( "NL" , w.NLLeft );
										p.Info.Set( "NSPlus" , w.NSLeftPlus );
										p.Info.Set( "NSMinus" , w.NSLeftMinus );
										Column c = new Column( m_Fd, m_Dp, p );
										columns.Add( c );
										p = new PointObject( w.End );
										p.Layer = LayerEnum.Column1.ToString();
										p.Info.Set( "NL" , w.NLRight );
										p.Info.Set( "NSPlus" , w.NSRightPlus );
										p.Info.Set( "NSMinus" , w.NSRightMinus );
										Column c2 = new Column( m_Fd, m_Dp, p );
										columns.Add( c2 );
									}
								}
							}
						}

						// Walls are sorted before drawing. The dimension chain is sorted later on
						// its own, so its order does not depend on this sort.
						WallSortComparer wSorter = new WallSortComparer();
						walls.Sort( wSorter );

						//柱を作成し、検討時の対象柱を算出する
						for( int j = 0 ; j < m_Dp.Points.Count ; j++ )
						{
							// Real Column1 points on the grid line are added after the wall-end
							// columns. The combined list is then sorted together.
							if( m_Dp.Points[ j ].Layer == LayerEnum.Column1.ToString() )
							{
								PointObject pObj = m_Dp.Points[ j ];
								if( baseLine.Contains( pObj.Point , true ) )
								{
									Column c = new Column( m_Fd, m_Dp, pObj );
									columns.Add( c );
								}
							}
						}
						ColumnSortComparer cSorter = new ColumnSortComparer();
						columns.Sort( cSorter );

						// Reset to black because the stress diagrams further down leave the brush
						// blue or brown.
						brush = new SolidBrush( Color.Black );

						//指摘寸法表示
						baseLines = GetBaseLines( footing );
						for( int j = 0 ; j < baseLines.Count ; j++ )
						{
							LineObject baseLine2 = baseLines[ j ];
							if( baseLine2.Tag == string.Empty )
							{
								pen = new Pen( Color.LightGray , 0.1f );
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
								p1 = new PointF( startPos.X + rate3 * baseLine2.Sx , startPos.Y + 5 );
								p2 = new PointF( startPos.X + rate3 * baseLine2.Sx , startPos.Y - rate3 * fLevel - 5 );
								// A horizontal grid line crosses a vertical beam, so its Sy gives
								// the position along the elevation axis; otherwise Sx does.
								if( baseLine2.IsHorizontal )
								{
									p1 = new PointF( startPos.X + rate3 * baseLine2.Sy , startPos.Y + 5 );
									p2 = new PointF( startPos.X + rate3 * baseLine2.Sy , startPos.Y - rate3 * fLevel - 5 );
								}
								g.DrawLine( pen , p1 , p2 );
								if( baseLine2.Name != string.Empty )
								{
									s = baseLine2.Name;
									size = g.MeasureString( s , font9 );
									// The grid name is centred under the lower end of its line.
									p3 = new PointF( p1.X - size.Width / 2 , p1.Y + 5.0f );
									g.DrawString( s , font9 , brush , p3 );
								}
							}
						}
						// Ground line across the whole plan length in the beam's direction, drawn
						// with the dash-dot pen left from the grid lines, or a new one of that style.
						p1 = new PointF( startPos.X - 5 , startPos.Y );
						p2 = new PointF( startPos.X + rate3 * m_Fd.DrawingArea.Width + 5 , startPos.Y );
						if( footing.IsVertical )
							p2 = new PointF( startPos.X + rate3 * m_Fd.DrawingArea.Height + 5 , startPos.Y );
						// pen is still null here when no grid line was drawn, so a pen of the same
						// style is created for the ground line.
						if( pen == null )
						{
							pen = new Pen( Color.LightGray , 0.1f );
							pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
						}
						g.DrawLine( pen , p1 , p2 );

						//基礎梁・地中梁
						pen = new Pen( Color.Black , 0.2f );
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						for( int j = 0 ; j < footings.Count ; j++ )
						{
							Footing f = footings[ j ];
							//上端
							p1 = new PointF( startPos.X + rate3 * f.Sx , startPos.Y - rate3 * f.h1 );
							p2 = new PointF( startPos.X + rate3 * f.Ex , startPos.Y - rate3 * f.h1 );
							// For a vertical beam the plan Y coordinates become the horizontal
							// axis of the elevation; this swap repeats in every block below.
							if( f.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * f.Sy , startPos.Y - rate3 * f.h1 );
								p2 = new PointF( startPos.X + rate3 * f.Ey , startPos.Y - rate3 * f.h1 );
							}
							g.DrawLine( pen , p1 , p2 );
							//下端
							p1 = new PointF( startPos.X + rate3 * f.Sx , startPos.Y + rate3 * f.h2 );
							p2 = new PointF( startPos.X + rate3 * f.Ex , startPos.Y + rate3 * f.h2 );
							if( f.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * f.Sy , startPos.Y + rate3 * f.h2 );
								p2 = new PointF( startPos.X + rate3 * f.Ey , startPos.Y + rate3 * f.h2 );
							}
							g.DrawLine( pen , p1 , p2 );
							//左端
							p1 = new PointF( startPos.X + rate3 * f.Sx , startPos.Y + rate3 * f.h2 );
							p2 = new PointF( startPos.X + rate3 * f.Sx , startPos.Y - rate3 * f.h1 );
							if( f.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * f.Sy , startPos.Y + rate3 * f.h2 );
								p2 = new PointF( startPos.X + rate3 * f.Sy , startPos.Y - rate3 * f.h1 );
							}
							g.DrawLine( pen , p1 , p2 );
							//右端
							p1 = new PointF( startPos.X + rate3 * f.Ex , startPos.Y + rate3 * f.h2 );
							p2 = new PointF( startPos.X + rate3 * f.Ex , startPos.Y - rate3 * f.h1 );
							if( f.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * f.Ey , startPos.Y + rate3 * f.h2 );
								p2 = new PointF( startPos.X + rate3 * f.Ey , startPos.Y - rate3 * f.h1 );
							}
							g.DrawLine( pen , p1 , p2 );

							//開口部
							pen = new Pen( Color.Gray , 0.2f );
							// Each vent hole is drawn as a gray rectangle between its Left and
							// Right ends and its Bottom and Top heights, crossed by both
							// diagonals.
							for( int k = 0 ; k < footing.VentHoles.Count ; k++ )
							{
								VentHole vh = footing.VentHoles[ k ];
								//上端
								p1 = new PointF( startPos.X + rate3 * vh.Left.X , startPos.Y - rate3 * vh.Top );
								p2 = new PointF( startPos.X + rate3 * vh.Right.X , startPos.Y - rate3 * vh.Top );
								if( footing.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * vh.Left.Y , startPos.Y - rate3 * vh.Top );
									p2 = new PointF( startPos.X + rate3 * vh.Right.Y , startPos.Y - rate3 * vh.Top );
								}
								g.DrawLine( pen , p1 , p2 );
								//下端
								p1 = new PointF( startPos.X + rate3 * vh.Left.X , startPos.Y - rate3 * vh.Bottom );
								p2 = new PointF( startPos.X + rate3 * vh.Right.X , startPos.Y - rate3 * vh.Bottom );
								if( footing.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * vh.Left.Y , startPos.Y - rate3 * vh.Bottom );
									p2 = new PointF( startPos.X + rate3 * vh.Right.Y , startPos.Y - rate3 * vh.Bottom );
								}
								g.DrawLine( pen , p1 , p2 );
								//左端
								p1 = new PointF( startPos.X + rate3 * vh.Left.X , startPos.Y - rate3 * vh.Bottom );
								p2 = new PointF( startPos.X + rate3 * vh.Left.X , startPos.Y - rate3 * vh.Top );
								if( footing.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * vh.Left.Y , startPos.Y - rate3 * vh.Bottom );
									p2 = new PointF( startPos.X + rate3 * vh.Left.Y , startPos.Y - rate3 * vh.Top );
								}
								g.DrawLine( pen , p1 , p2 );
								//右端
								p1 = new PointF( startPos.X + rate3 * vh.Right.X , startPos.Y - rate3 * vh.Bottom );
								p2 = new PointF( startPos.X + rate3 * vh.Right.X , startPos.Y - rate3 * vh.Top );
								if( footing.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * vh.Right.Y , startPos.Y - rate3 * vh.Bottom );
									p2 = new PointF( startPos.X + rate3 * vh.Right.Y , startPos.Y - rate3 * vh.Top );
								}
								g.DrawLine( pen , p1 , p2 );
								//左下～右上
								p1 = new PointF( startPos.X + rate3 * vh.Left.X , startPos.Y - rate3 * vh.Bottom );
								p2 = new PointF( startPos.X + rate3 * vh.Right.X , startPos.Y - rate3 * vh.Top );
								if( footing.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * vh.Left.Y , startPos.Y - rate3 * vh.Bottom );
									p2 = new PointF( startPos.X + rate3 * vh.Right.Y , startPos.Y - rate3 * vh.Top );
								}
								g.DrawLine( pen , p1 , p2 );
								//左上～右下
								p1 = new PointF( startPos.X + rate3 * vh.Left.X , startPos.Y - rate3 * vh.Top );
								p2 = new PointF( startPos.X + rate3 * vh.Right.X , startPos.Y - rate3 * vh.Bottom );
								if( footing.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * vh.Left.Y , startPos.Y - rate3 * vh.Top );
									p2 = new PointF( startPos.X + rate3 * vh.Right.Y , startPos.Y - rate3 * vh.Bottom );
								}
								g.DrawLine( pen , p1 , p2 );
							}
						}

						//壁
						pen = new Pen( Color.Green , 0.2f );
						for( int j = 0 ; j < walls.Count ; j++ )
						{
							Wall w = walls[ j ];
							// Bearing walls are drawn solid and every other wall type dotted.
							if( w.Type == WallTypeEnum.Bearing )
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
							else
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
							// Each wall adds its start and its start plus length along the
							// elevation axis as stops in the dimension chain.
							float flen = w.Sx;
							if( footing.IsVertical ) flen = w.Sy;
							if( !lenList.Contains( flen ) ) lenList.Add( flen );
							if( !lenList.Contains( flen + w.Length ) ) lenList.Add( flen + w.Length );

							//壁下端
							p1 = new PointF( startPos.X + rate3 * w.Sx , startPos.Y - rate3 * w.Bottom );
							p2 = new PointF( startPos.X + rate3 * w.Ex , startPos.Y - rate3 * w.Bottom );
							if( footing.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * w.Sy , startPos.Y - rate3 * w.Bottom );
								p2 = new PointF( startPos.X + rate3 * w.Ey , startPos.Y - rate3 * w.Bottom );
							}
							g.DrawLine( pen , p1 , p2 );
							//壁上端
							p1 = new PointF( startPos.X + rate3 * w.Sx , startPos.Y - rate3 * w.Top );
							p2 = new PointF( startPos.X + rate3 * w.Ex , startPos.Y - rate3 * w.Top );
							if( footing.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * w.Sy , startPos.Y - rate3 * w.Top );
								p2 = new PointF( startPos.X + rate3 * w.Ey , startPos.Y - rate3 * w.Top );
							}
							g.DrawLine( pen , p1 , p2 );
							//壁左端
							p1 = new PointF( startPos.X + rate3 * w.Sx , startPos.Y - rate3 * w.Bottom );
							p2 = new PointF( startPos.X + rate3 * w.Sx , startPos.Y - rate3 * w.Top );
							if( footing.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * w.Sy , startPos.Y - rate3 * w.Bottom );
								p2 = new PointF( startPos.X + rate3 * w.Sy , startPos.Y - rate3 * w.Top );
							}
							g.DrawLine( pen , p1 , p2 );
							//壁右端
							p1 = new PointF( startPos.X + rate3 * w.Ex , startPos.Y - rate3 * w.Bottom );
							p2 = new PointF( startPos.X + rate3 * w.Ex , startPos.Y - rate3 * w.Top );
							if( footing.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * w.Ey , startPos.Y - rate3 * w.Bottom );
								p2 = new PointF( startPos.X + rate3 * w.Ey , startPos.Y - rate3 * w.Top );
							}
							g.DrawLine( pen , p1 , p2 );
						}

						//柱
						pen = new Pen( Color.Aqua , 0.2f );
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						// Columns are drawn as a fixed 90-unit-wide band centred on the column
						// position, running from its Bottom to its Top height.
						float wd = 90.0f;
						for( int j = 0 ; j < columns.Count ; j++ )
						{
							Column c = columns[ j ];

							//柱範囲線左
							p1 = new PointF( startPos.X + rate3 * ( c.X - wd / 2.0f ) , startPos.Y - rate3 * c.Bottom );
							p2 = new PointF( startPos.X + rate3 * ( c.X - wd / 2.0f ) , startPos.Y - rate3 * c.Top );
							if( footing.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * ( c.Y - wd / 2.0f ) , startPos.Y - rate3 * c.Bottom );
								p2 = new PointF( startPos.X + rate3 * ( c.Y - wd / 2.0f ) , startPos.Y - rate3 * c.Top );
							}
							g.DrawLine( pen , p1 , p2 );
							//柱範囲線右
							p1 = new PointF( startPos.X + rate3 * ( c.X + wd / 2.0f ) , startPos.Y - rate3 * c.Bottom );
							p2 = new PointF( startPos.X + rate3 * ( c.X + wd / 2.0f ) , startPos.Y - rate3 * c.Top );
							if( footing.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * ( c.Y + wd / 2.0f ) , startPos.Y - rate3 * c.Bottom );
								p2 = new PointF( startPos.X + rate3 * ( c.Y + wd / 2.0f ) , startPos.Y - rate3 * c.Top );
							}
							g.DrawLine( pen , p1 , p2 );
							//柱範囲線下
							p1 = new PointF( startPos.X + rate3 * ( c.X - wd / 2.0f ) , startPos.Y - rate3 * c.Bottom );
							p2 = new PointF( startPos.X + rate3 * ( c.X + wd / 2.0f ) , startPos.Y - rate3 * c.Bottom );
							if( footing.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * ( c.Y - wd / 2.0f ) , startPos.Y - rate3 * c.Bottom );
								p2 = new PointF( startPos.X + rate3 * ( c.Y + wd / 2.0f ) , startPos.Y - rate3 * c.Bottom );
							}
							g.DrawLine( pen , p1 , p2 );
							//柱範囲線上
							p1 = new PointF( startPos.X + rate3 * ( c.X - wd / 2.0f ) , startPos.Y - rate3 * c.Top );
							p2 = new PointF( startPos.X + rate3 * ( c.X + wd / 2.0f ) , startPos.Y - rate3 * c.Top );
							if( footing.IsVertical )
							{
								p1 = new PointF( startPos.X + rate3 * ( c.Y - wd / 2.0f ) , startPos.Y - rate3 * c.Top );
								p2 = new PointF( startPos.X + rate3 * ( c.Y + wd / 2.0f ) , startPos.Y - rate3 * c.Top );
							}
							g.DrawLine( pen , p1 , p2 );

							// When both short-term forces are zero, only the long-term force is
							// printed, and nothing at all when that is zero too. Otherwise the
							// label reads "NL(NSPlus/NSMinus)".
							if( c.NSPlus == 0f && c.NSMinus == 0f )
							{
								//軸力情報それぞれ長期値(短期値)を表示する。
								if( c.NL != 0f )
								{
									s = c.NL.ToString( "0.0" );
									size = g.MeasureString( s , stressFont );
									// The label is written vertically just left of the column's
									// left edge. The offsets use the measured width and height
									// swapped, because the text is rotated.
									p3 = new PointF( startPos.X + rate3 * ( c.X - wd / 2.0f ) - size.Height , startPos.Y - rate3 * c.Top + size.Width );
									if( footing.IsVertical )
										p3 = new PointF( startPos.X + rate3 * ( c.Y - wd / 2.0f ) - size.Height , startPos.Y - rate3 * c.Top + size.Width );
									// The transform is reset before the rotation so that no
									// earlier transform adds to it, and reset again afterwards so
									// later drawing is unrotated.
									g.ResetTransform();
									g.TranslateTransform( p3.X , p3.Y );
									g.RotateTransform( -90f );
									g.DrawString( s , stressFont , brush , new PointF( 0f , 0f ) );
									g.ResetTransform();
								}
							}
							else
							{
								//軸力情報それぞれ長期値(短期値)を表示する。
								s = c.NL.ToString( "0.0" ) + "(" + c.NSPlus.ToString( "0.0" ) + "/" + c.NSMinus.ToString( "0.0" ) + ")";
								size = g.MeasureString( s , stressFont );
								p3 = new PointF( startPos.X + rate3 * ( c.X - wd / 2.0f ) - size.Height , startPos.Y - rate3 * c.Top + size.Width );
								if( footing.IsVertical )
									p3 = new PointF( startPos.X + rate3 * ( c.Y - wd / 2.0f ) - size.Height , startPos.Y - rate3 * c.Top + size.Width );
								g.ResetTransform();
								g.TranslateTransform( p3.X , p3.Y );
								g.RotateTransform( -90f );
								g.DrawString( s , stressFont , brush , new PointF( 0f , 0f ) );
								g.ResetTransform();
							}
						}

						//距離情報
						pen = new Pen( Color.Green , 0.2f );
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						// After sorting, each pair of neighbouring stops gives one dimension
						// segment. A list with fewer than two stops draws nothing.
						lenList.Sort();
						float textMargin = 10f;
						// The chain is drawn StandardHeight + 2400 model units above ground, then
						// raised a further textMargin page units.
						float mgHeight = Footing.StandardHeight + 2400f;
						for( int j = 0 ; j < lenList.Count - 1 ; j++ )
						{
							p1 = new PointF( startPos.X + rate3 * lenList[ j ] , startPos.Y - rate3 * mgHeight - textMargin );
							p2 = new PointF( startPos.X + rate3 * lenList[ j + 1 ] , startPos.Y - rate3 * mgHeight - textMargin );
							g.DrawLine( pen , p1 , p2 );
							// The printed length is the plain difference of the two stops.
							// Example: stops 0 and 910 print "910", centred above the segment.
							s = ( lenList[ j + 1 ] - lenList[ j ] ).ToString();
							size = g.MeasureString( s , stressFont );
							p3 = new PointF(
								startPos.X + rate3 * ( lenList[ j + 1 ] + lenList[ j ] ) / 2 - size.Width / 2 ,
								startPos.Y - rate3 * mgHeight - textMargin - size.Height
							);
							g.DrawString( s , stressFont , brush , p3 );

							// Tick marks at both ends run from 5 to 10 page units above the chain
							// line. Shared stops are therefore ticked by each segment that touches
							// them.
							p1 = new PointF( startPos.X + rate3 * lenList[ j ] , startPos.Y - rate3 * mgHeight - 5 );
							p2 = new PointF( startPos.X + rate3 * lenList[ j ] , startPos.Y - rate3 * mgHeight - textMargin );
							g.DrawLine( pen , p1 , p2 );
							p1 = new PointF( startPos.X + rate3 * lenList[ j + 1 ] , startPos.Y - rate3 * mgHeight - 5 );
							p2 = new PointF( startPos.X + rate3 * lenList[ j + 1 ] , startPos.Y - rate3 * mgHeight - textMargin );
							g.DrawLine( pen , p1 , p2 );

						}

						//応力図
						float halfHeight = ( Footing.StandardHeight + Footing.StandardDepth ) / 2f - Footing.StandardDepth;
						for( int j = 0 ; j < footings.Count ; j++ )
						{
							Footing f = footings[ j ];
							for( int k = 0 ; k < f.Openings.Count ; k++ )
							{
								Opening op = f.Openings[ k ];
								//スパン
								brush = new SolidBrush( Color.Blue );
								pen = new Pen( Color.Blue , 0.2f );
								p1 = new PointF( startPos.X + rate3 * op.Sx , startPos.Y - rate3 * halfHeight );
								p2 = new PointF( startPos.X + rate3 * op.Ex , startPos.Y - rate3 * halfHeight );
								if( f.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * op.Sy , startPos.Y - rate3 * halfHeight );
									p2 = new PointF( startPos.X + rate3 * op.Ey , startPos.Y - rate3 * halfHeight );
								}
								g.DrawLine( pen , p1 , p2 );
								//左端縦線
								p1 = new PointF( startPos.X + rate3 * op.Sx , startPos.Y - rate3 * halfHeight );
								// Positive moments are drawn upward from the baseline because the
								// scaled value is subtracted from the screen y.
								p2 = new PointF( startPos.X + rate3 * op.Sx , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLleft ) );
								if( f.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * op.Sy , startPos.Y - rate3 * halfHeight );
									p2 = new PointF( startPos.X + rate3 * op.Sy , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLleft ) );
								}
								g.DrawLine( pen , p1 , p2 );
								//左端曲げモーメント数値
								s = op.MLleft.ToString( "0.0" );
								size = g.MeasureString( s , stressFont );
								// The left-end value is right-aligned to the bar; the right-end
								// value starts at its bar; the middle value is centred above its
								// bar.
								p3 = new PointF( startPos.X + rate3 * op.Sx - size.Width , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLleft ) );
								if( f.IsVertical )
									p3 = new PointF( startPos.X + rate3 * op.Sy - size.Width , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLleft ) );
								g.DrawString( s , stressFont , brush , p3 );
								//右端縦線
								p1 = new PointF( startPos.X + rate3 * op.Ex , startPos.Y - rate3 * halfHeight );
								p2 = new PointF( startPos.X + rate3 * op.Ex , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLright ) );
								if( f.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * op.Ey , startPos.Y - rate3 * halfHeight );
									p2 = new PointF( startPos.X + rate3 * op.Ey , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLright ) );
								}
								g.DrawLine( pen , p1 , p2 );
								//右端曲げモーメント数値
								s = op.MLright.ToString( "0.0" );
								size = g.MeasureString( s , stressFont );
								p3 = new PointF( startPos.X + rate3 * op.Ex , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLright ) );
								if( f.IsVertical )
									p3 = new PointF( startPos.X + rate3 * op.Ey , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLright ) );
								g.DrawString( s , stressFont , brush , p3 );
								//長期曲げモーメント(中央)
								p1 = new PointF( startPos.X + rate3 * op.MidPoint.X , startPos.Y - rate3 * halfHeight );
								p2 = new PointF( startPos.X + rate3 * op.MidPoint.X , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLmid ) );
								if( f.IsVertical )
								{
									p1 = new PointF( startPos.X + rate3 * op.MidPoint.Y , startPos.Y - rate3 * halfHeight );
									p2 = new PointF( startPos.X + rate3 * op.MidPoint.Y , startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLmid ) );
								}
								g.DrawLine( pen , p1 , p2 );
								//長期曲げモーメント(中央)数値
								s = op.MLmid.ToString( "0.0" );
								size = g.MeasureString( s , stressFont );
								p3 = new PointF(
									startPos.X + rate3 * op.MidPoint.X - size.Width / 2 ,
									startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLmid ) - size.Height
								);
								if( f.IsVertical )
									p3 = new PointF(
										startPos.X + rate3 * op.MidPoint.Y - size.Width / 2 ,
										startPos.Y - rate3 * ( halfHeight + mrate2 * op.MLmid ) - size.Height
									);
								g.DrawString( s , stressFont , brush , p3 );

								//スパン図の分割単位に合わせて応力図を調整
								float span = 45.5f;
								if( m_Fd.GridPitch % 455.0f != 0f )
								{
									span = 50.0f;
								}
								int count = ( int ) ( op.Length / span );

								// len spreads the opening evenly over count segments. Example:
								// Length 910 with span 45.5 gives count 20 and len 45.5.
								float len = op.Length / count;

								// After each step the offset is cut down to one decimal place.
								// With len 45.5 the offsets run 0, 45.5, 91.0 and so on, and the
								// cut keeps float error from building up across segments.
								for( float offset = 0.0f ; offset < op.Length ; offset = ( int ) ( 10.0f * offset ) / 10.0f )
								{
									float end = offset + len;
									// The loop stops as soon as a segment would run past the end
									// of the opening.
									if( end > op.Length )
									{
										break;
									}
									// Each segment joins the moment that GetML returns at its two
									// ends, so the curve is a polyline of count straight pieces at
									// most.
									float p1Mom = op.GetML( offset );
									float p2Mom = op.GetML( end );
									p1 = new PointF(
										startPos.X + rate3 * ( op.Sx + offset ) ,
										startPos.Y - rate3 * ( halfHeight + mrate2 * p1Mom )
									);
									p2 = new PointF(
										startPos.X + rate3 * ( op.Sx + end ) ,
										startPos.Y - rate3 * ( halfHeight + mrate2 * p2Mom )
									);
									if( f.IsVertical )
									{
										p1 = new PointF(
											startPos.X + rate3 * ( op.Sy + offset ) ,
											startPos.Y - rate3 * ( halfHeight + mrate2 * p1Mom )
										);
										p2 = new PointF(
											startPos.X + rate3 * ( op.Sy + end ) ,
											startPos.Y - rate3 * ( halfHeight + mrate2 * p2Mom )
										);
									}
									g.DrawLine( pen , p1 , p2 );
									offset += len;
								}
							}

							//水平力時曲げモーメント
							List<BeamStress> list = null;
							// Horizontal-load moments are drawn in brown: the positive-direction
							// list with solid lines and the negative-direction list with dotted
							// lines, matching the legend.
							brush = new SolidBrush( Color.Brown );
							pen = new Pen( Color.Brown , 0.2f );
							for( int j2 = 0 ; j2 < 2 ; j2++ )
							{
								if( j2 == 0 )
								{
									list = footing.MhPlus;
									pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
								}
								else
								{
									list = footing.MhMinus;
									pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
								}
								for( int k = 0 ; k < list.Count ; k++ )
								{
									BeamStress bs = list[ k ];
									// Only stress ranges that overlap this grid line are drawn,
									// and a range whose two end values are both zero is skipped.
									LineObject lineObj = bs.Range.GetDuplicated( baseLine );
									if( lineObj != null )
									{
										if( bs.StartValue != 0f || bs.EndValue != 0f )
										{
											//上端水平線
											p1 = new PointF( startPos.X + rate3 * bs.Start.X , startPos.Y - rate3 * halfHeight );
											p2 = new PointF( startPos.X + rate3 * bs.End.X , startPos.Y - rate3 * halfHeight );
											if( footing.IsVertical )
											{
												p1 = new PointF( startPos.X + rate3 * bs.Start.Y , startPos.Y - rate3 * halfHeight );
												p2 = new PointF( startPos.X + rate3 * bs.End.Y , startPos.Y - rate3 * halfHeight );
											}
											g.DrawLine( pen , p1 , p2 );
											//始点垂直線
											if( bs.StartValue != 0f )
											{
												p1 = new PointF( startPos.X + rate3 * bs.Start.X , startPos.Y - rate3 * halfHeight );
												// Horizontal moments use mrate1 times rate3, the
												// same scale as the long-term curve.
												p2 = new PointF( startPos.X + rate3 * bs.Start.X , startPos.Y - rate3 * halfHeight - rate3 * mrate1 * bs.StartValue );
												if( footing.IsVertical )
												{
													p1 = new PointF( startPos.X + rate3 * bs.Start.Y , startPos.Y - rate3 * halfHeight );
													p2 = new PointF( startPos.X + rate3 * bs.Start.Y , startPos.Y - rate3 * halfHeight - rate3 * mrate1 * bs.StartValue );
												}
												g.DrawLine( pen , p1 , p2 );
												//文字列
												s = bs.StartValue.ToString( "0.0" );
												size = g.MeasureString( s , stressFont );
												// Only the start value is labelled. It sits above
												// the bar tip for a non-negative value and below it
												// for a negative one, so the text stays outside the
												// bar.
												if( bs.StartValue >= 0f )
													p3 = new PointF( p2.X - size.Width , p2.Y - size.Height );
												else
													p3 = new PointF( p2.X - size.Width , p2.Y );
												g.DrawString( s , stressFont , brush , p3 );
											}
											if( bs.EndValue != 0f )
											{
												//終点垂直線
												p1 = new PointF( startPos.X + rate3 * bs.End.X , startPos.Y - rate3 * halfHeight );
												p2 = new PointF( startPos.X + rate3 * bs.End.X , startPos.Y - rate3 * halfHeight - rate3 * mrate1 * bs.EndValue );
												if( footing.IsVertical )
												{
													p1 = new PointF( startPos.X + rate3 * bs.End.Y , startPos.Y - rate3 * halfHeight );
													p2 = new PointF( startPos.X + rate3 * bs.End.Y , startPos.Y - rate3 * halfHeight - rate3 * mrate1 * bs.EndValue );
												}
												g.DrawLine( pen , p1 , p2 );
											}
											//上斜線
											p1 = new PointF(
												startPos.X + rate3 * bs.Start.X ,
												startPos.Y - rate3 * halfHeight - rate3 * mrate1 * bs.StartValue
											);
											p2 = new PointF(
												startPos.X + rate3 * bs.End.X ,
												startPos.Y - rate3 * halfHeight - rate3 * mrate1 * bs.EndValue
											);
											if( footing.IsVertical )
											{
												p1 = new PointF(
													startPos.X + rate3 * bs.Start.Y ,
													startPos.Y - rate3 * halfHeight - rate3 * mrate1 * bs.StartValue
												);
												p2 = new PointF(
													startPos.X + rate3 * bs.End.Y ,
													startPos.Y - rate3 * halfHeight - rate3 * mrate1 * bs.EndValue
												);
											}
											g.DrawLine( pen , p1 , p2 );
										}
									}
								}
							}
						}
					}

					//説明文
					font9 = new Font( "ＭＳ ゴシック" , 7f );
					brush = new SolidBrush( Color.Black );
					// On a footing's first page the text starts five line pitches below the ground
					// line. On continuation pages it restarts near the top at 15.
					if( m_ProcSubIndex == 0 )
						startY = startPos.Y + 5.0f * delY;
					else
						startY = 15.0f;
					// The check report is split on '\r' and any '\n' is removed, so each entry is
					// one printed line. Printing starts at m_ProcSubIndex, the first line not yet
					// printed.
					string[] ss = m_Fd.CheckFootingJiku( footing ).Split( '\r' );
					for( int j = m_ProcSubIndex ; j < ss.Length ; j++ )
					{
						startY += delY;
						s = ss[ j ].Replace( "\n" , "" );
						// A line containing " NG" is printed red. One message naming the footing's
						// location is added to m_Sb, and the IndexOf test stops it being added
						// again.
						if( s.IndexOf( " NG" ) != -1 )
						{
							g.DrawString( s , font9 , brush2 , new PointF( startX , startY ) );
							string errStr = "・基礎梁の検討でNGが出ています。(" + footing.LocationAndRange + ")\r\n";
							if( m_Sb.ToString().IndexOf( errStr ) == -1 ) m_Sb.Append( errStr );
						}
						else
							g.DrawString( s , font9 , brush , new PointF( startX , startY ) );

						//次行処理
						if( j < ss.Length - 1 && startY + delY > m_Bottom )
						{
							m_ProcIndex = i;
							m_ProcSubIndex = j + 1;
							m_Break = true;
							return;
						}
					}
					// Each remaining footing starts on a fresh page: the index moves on and the
					// line position resets before returning with m_Break set.
					if( i < m_FootingList.Count - 1 )
					{
						m_ProcIndex += 1;
						m_ProcSubIndex = 0;
						m_Break = true;
						return;
					}
				}
				// Reached only after the last footing's text is done, telling the caller that no
				// further page is needed.
				m_Break = false;
			}
			catch( System.Exception err )
			{
				// The failure is rethrown as an ApplicationException. Its message carries the
				// original message plus the form name and a method label.
				throw new ApplicationException( err.Message + "(" + this.Name + ".OutputCheckFooting)" );
			}
			finally
			{
				// Clearing the locals here runs on every exit, including the early page-break
				// returns.
				baseLines = null;
				footings = null;
				walls = null;
				columns = null;
				lenList = null;
			}
		}		
	}
}
