/*
 * Turns comma-separated text, one record per line, into grid lines, outline polygons, walls,
 * columns and three load tables, and loads an XML drawing file into the same dp collections. Each
 * text loader turns CRLF into LF, splits on lines and then on commas, checks each line's field
 * count and numeric fields, and stops at the first bad line with an ApplicationException. Every
 * method catches any exception and rethrows it with its own name appended, so messages pick up
 * suffixes as they pass outward. LoadSyralioData checks the file format before it clears dp, reads
 * JobInfo before BaseLine so the drawing area is known when RedrawBaseLine runs, and calls
 * SetLayerStatus in its finally block.
 */
#pragma warning disable 1591

using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using System.Management;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
	public partial class frmDesigner : System.Windows.Forms.Form
	{
		#region 通り芯[LoadBaseLine]

		/// <summary>
		/// Each line must be "axis,label,position". An empty line, including one left by a trailing
		/// newline, has one field and is rejected, so empty contents also throws.
		/// </summary>
		private void LoadBaseLine(string contents)
		{
			try
			{
				// Margins and panel size are converted to world units so that line ends can be
				// placed relative to the drawing area.
				float wSubAreaX = dp.ConvertToWcs(dp.LeftMargin);
				float wSubAreaY = dp.ConvertToWcs(dp.BottomMargin);
				float wWidth = dp.ConvertToWcs(dp.Width);
				float wHeight = dp.ConvertToWcs(dp.Height);

				float wWidthLine = 0.5f;
				System.Drawing.Drawing2D.DashStyle wDash = System.Drawing.Drawing2D.DashStyle.DashDot;

				// Normalising CRLF first keeps a stray '\r' off the last field, where it would
				// make IsNumeric fail.
				contents = contents.Replace("\r\n", "\n");
				string[] wLines = contents.Split(new char[] {'\n'});

				for(int i = 0; i < wLines.Length; i++)
				{
					string[] wKeys = wLines[i].Split(new char[] {','});

					if(wKeys.Length == 3)
					{
						// Only the position is checked. Convert.ToSingle parses it with the
						// current culture, so decimal separators must match the machine's
						// settings.
						if(Information.IsNumeric(wKeys[2]))
						{
							float wLocation = Convert.ToSingle(wKeys[2]);
							Color wColor = Color.SkyBlue;
							string wLayer = LayerEnum.BaseLine.ToString();

							// A line with no label becomes a black SubLine-layer line rather than
							// a SkyBlue BaseLine-layer one.
							if(wKeys[1] == String.Empty)
							{
								wColor = Color.Black;
								wLayer = LayerEnum.SubLine.ToString();
							}

							// An "X" record is a vertical line at x = position. With a world
							// bottom margin of 500 it runs from y = -200 (that is, -0.4 × 500) up
							// to the panel height, so it reaches into the margin.
							if(wKeys[0] == "X")
							{
								PointF wSpot = new PointF(wLocation, -0.4f * wSubAreaY);
								PointF wEpot = new PointF(wLocation, wHeight);

								SYRALIO.LineObject wDs = new SYRALIO.LineObject(wSpot, wEpot, wKeys[1], wColor, wWidthLine, wDash, wLayer);

								dp.BaseLines.Add(wDs);
							}
							else if(wKeys[0] == "Y")
							{
								// A "Y" record is horizontal, mirroring the X case: it starts at
								// -0.4 times the left margin and ends at the panel width.
								PointF wSpot = new PointF(-0.4f * wSubAreaX, wLocation);
								PointF wEpot = new PointF(wWidth, wLocation);

								SYRALIO.LineObject wDs = new SYRALIO.LineObject(wSpot, wEpot, wKeys[1], wColor, wWidthLine, wDash, wLayer);

								dp.BaseLines.Add(wDs);
							}
							else
							{
								// Any axis other than the exact upper-case "X" or "Y" stops the
								// whole load. Lines added before this point remain in
								// dp.BaseLines.
								throw(new ApplicationException("通り芯ﾃﾞｰﾀの項目が異なります。(" + this.Name + ".LoadBaseLine)"));
							}
						}
						else
						{
							throw(new ApplicationException("通り芯ﾃﾞｰﾀの型が異なります。(" + this.Name + ".LoadBaseLine)"));
						}
					}
					else
					{
						throw(new ApplicationException("通り芯ﾃﾞｰﾀの数が異なります。(" + this.Name + ".LoadBaseLine)"));
					}
				}
			}
			catch (Exception ex)
			{
				// Validation messages already end with this method's suffix, so after this rewrap
				// they carry it twice.
				throw (new ApplicationException(ex.Message + "(" + this.Name + ".LoadBaseLine)"));
			}
		}

		#endregion

		#region 外形線[LoadOutline]

		/// <summary>
		/// Each line is one polygon, given as a flat list of x,y pairs. For example,
		/// "0,0,1000,0,1000,500" gives three vertices. An odd field count, including a blank line,
		/// is rejected.
		/// </summary>
		private void LoadOutline(string contents)
		{
			try
			{
				contents = contents.Replace("\r\n", "\n");
				string[] wLines = contents.Split(new char[] {'\n'});

				for(int i = 0; i < wLines.Length; i++)
				{
					string[] wKeys = wLines[i].Split(new char[] {','});

					if(wKeys.Length % 2 == 0)
					{
						// Half the field count gives the vertex count. j is the vertex index and k
						// steps through the fields two at a time.
						PointF[] wPoints = new PointF[wKeys.Length / 2];

						int j = 0;
						for(int k = 0; k < wKeys.Length; k += 2)
						{
							// Both coordinates of a pair must be numeric. The first failure ends
							// the load, and polygons from earlier lines stay added.
							if(Information.IsNumeric(wKeys[k]) && Information.IsNumeric(wKeys[k + 1]))
							{
								float wX = Convert.ToSingle(wKeys[k]);
								float wY = Convert.ToSingle(wKeys[k + 1]);
								wPoints[j] = new PointF(wX, wY);
							}
							else
							{
								throw(new ApplicationException("外形線ﾃﾞｰﾀの型が異なります。(" + this.Name + ".LoadOutline)"));
							}

							j++;
						}

						Color wColor = Color.Black;
						System.Drawing.Drawing2D.DashStyle wStyle = System.Drawing.Drawing2D.DashStyle.Dot;
						string wLayer = LayerEnum.Outline.ToString();

						// Every outline gets the Outline layer, a black dotted pen of width 2 and
						// no name. The name is set on the next line.
						SYRALIO.PolygonObject wOl = new SYRALIO.PolygonObject(wPoints, String.Empty, wColor, 2, wStyle, wLayer);

						// The name comes from the polygon's LeftBottom corner. A LeftBottom of
						// (0,0) gives "PO0,0", so two outlines with the same corner get the same
						// name.
						wOl.Name = "PO" + wOl.LeftBottom.X.ToString() + "," + wOl.LeftBottom.Y.ToString();
						dp.Polygons.Add(wOl);
					}
					else
					{
						throw(new ApplicationException("外形線ﾃﾞｰﾀの数が異なります。(" + this.Name + ".LoadOutline)"));
					}
				}
			}
			catch (Exception ex)
			{
				throw (new ApplicationException(ex.Message + "(" + this.Name + ".LoadOutline)"));
			}
		}

		#endregion

		#region 荷重ﾃﾞｰﾀ[CreateLoadTable]

		/// <summary>
		/// Lines are routed by their first field: 固定荷重 rows go to DeadLoad, 積載荷重 rows to LiveLoad
		/// and 積雪荷重 rows to SnowLoad. Lines with any other first field, blank lines included, are
		/// skipped, so empty contents yields three empty tables.
		/// </summary>
		private void CreateLoadTable(string contents)
		{
			DataSet wDs = null;
			FileStream wFs = null;
			XmlTextWriter wTw = null;

			DataTable wDl = null;
			DataTable wLl = null;
			DataTable wSl = null;
			DataColumn wCol = null;

			try
			{
				#region 荷重ﾃｰﾌﾞﾙ作成

				// 固定荷重ﾃｰﾌﾞﾙ
				wDl = new DataTable("DeadLoad");

				// Every column is a string except the three numeric LiveLoad columns, so F_Order
				// keeps its zero-padded text.
				wCol = new DataColumn("F_Type", typeof(string));
				wDl.Columns.Add(wCol);

				wCol = new DataColumn("F_Name", typeof(string));
				wDl.Columns.Add(wCol);

				wCol = new DataColumn("F_Detail", typeof(string));
				wDl.Columns.Add(wCol);

				wCol = new DataColumn("F_Order", typeof(string));
				wDl.Columns.Add(wCol);

				// 積載荷重ﾃｰﾌﾞﾙ
				wLl = new DataTable("LiveLoad");

				wCol = new DataColumn("F_Type", typeof(string));
				wLl.Columns.Add(wCol);

				wCol = new DataColumn("F_Name", typeof(string));
				wLl.Columns.Add(wCol);

				wCol = new DataColumn("F_Use", typeof(string));
				wLl.Columns.Add(wCol);

				// F_Floor, F_Structure and F_Quake are float columns. Text assigned to them is
				// converted by the DataRow, and text that does not convert throws and is wrapped
				// by the catch below.
				wCol = new DataColumn("F_Floor", typeof(float));
				wLl.Columns.Add(wCol);

				wCol = new DataColumn("F_Structure", typeof(float));
				wLl.Columns.Add(wCol);

				wCol = new DataColumn("F_Quake", typeof(float));
				wLl.Columns.Add(wCol);

				wCol = new DataColumn("F_Order", typeof(string));
				wLl.Columns.Add(wCol);

				// 積雪荷重ﾃｰﾌﾞﾙ
				wSl = new DataTable("SnowLoad");

				wCol = new DataColumn("F_Item", typeof(string));
				wSl.Columns.Add(wCol);

				wCol = new DataColumn("F_Value", typeof(string));
				wSl.Columns.Add(wCol);

				wCol = new DataColumn("F_Order", typeof(string));
				wSl.Columns.Add(wCol);
				#endregion

				#region 荷重ﾃｰﾌﾞﾙ作成

				// Separate counters give each table its own running order. The third dead-load row
				// gets "003" whatever lines come between.
				int wDlCount = 0;
				int wLlCount = 0;

				contents = contents.Replace("\r\n", "\n");
				string[] wLines = contents.Split(new char[] {'\n'});

				for(int i = 0; i < wLines.Length; i++)
				{
					string[] wKeys = wLines[i].Split(new char[] {','});

					// The first field is read before the length check. Because Split always
					// returns at least one element, even a blank line is safe here.
					if(wKeys[0] == "固定荷重")
					{
						if(wKeys.Length == 4)
						{
							wDlCount = wDlCount + 1;

							DataRow wRow = wDl.NewRow(); 

							wRow["F_Type"] = wKeys[1];
							wRow["F_Name"] = wKeys[2];
							wRow["F_Detail"] = wKeys[3];
							wRow["F_Order"] = wDlCount.ToString("000");

							wDl.Rows.Add(wRow);
						}
						else
						{
							throw(new ApplicationException("固定荷重ﾃﾞｰﾀの数が異なります。(" + this.Name + ".CreateLoadFile)"));
						}
					}
					else if(wKeys[0] == "積載荷重")
					{
						if(wKeys.Length == 7)
						{
							wLlCount = wLlCount + 1;
							
							DataRow wRow = wLl.NewRow(); 

							wRow["F_Type"] = wKeys[1];
							wRow["F_Name"] = wKeys[2];
							wRow["F_Use"] = wKeys[3];
							wRow["F_Floor"] = wKeys[4];
							wRow["F_Structure"] = wKeys[5];
							wRow["F_Quake"] = wKeys[6];
							wRow["F_Order"] = wLlCount.ToString("000");
							
							wLl.Rows.Add(wRow);
						}
						else
						{
							throw(new ApplicationException("積載荷重ﾃﾞｰﾀの数が異なります。(" + this.Name + ".CreateLoadFile)"));
						}
					}
					else if(wKeys[0] == "積雪荷重")
					{
						if(wKeys.Length == 3)
						{
							string wOrder = String.Empty;

							// Snow rows do not use a counter. Each item name maps to a fixed order
							// from 001 to 003, and an unknown item name stops the load. A repeated
							// item adds another row with the same order.
							if(wKeys[1] == "垂直積雪量(cm)") wOrder = "001";
							else if(wKeys[1] == "単位荷重(N/cm/m2)") wOrder = "002";
							else if(wKeys[1] == "屋根勾配(/10)") wOrder = "003";
							else
							{
								throw(new ApplicationException("積雪荷重ﾃﾞｰﾀの項目名が異なります。(" + this.Name + ".CreateLoadFile)"));
							}

							DataRow wRow = wSl.NewRow(); 

							wRow["F_Item"] = wKeys[1];
							wRow["F_Value"] = wKeys[2];
							wRow["F_Order"] = wOrder;

							wSl.Rows.Add(wRow);
						}
						else
						{
							throw(new ApplicationException("積雪荷重ﾃﾞｰﾀの数が異なります。(" + this.Name + ".CreateLoadFile)"));
						}
					}
				}
				#endregion

				#region ﾃｰﾌﾞﾙの設定

				// 荷重計算書に設定
				m_Fd.DeadLoadTable = wDl.Copy();
				// Copies are handed to m_Fd because the tables built here are disposed in the
				// finally block.
				m_Fd.LiveLoadTable = wLl.Copy();
				m_Fd.SnowLoadTable = wSl.Copy();

				#endregion
			}
			catch (Exception ex)
			{
				throw (new ApplicationException(ex.Message + "(" + this.Name + ".CreateLoadTable)"));
			}
			finally
			{
				// The finally block runs on both success and failure, disposing the working tables
				// after their copies have been taken.
				if(wDl != null) wDl.Dispose();
				if(wLl != null) wLl.Dispose();
				if(wSl != null) wSl.Dispose();

				if(wDs != null) wDs.Dispose();

				if(wTw != null && wTw.WriteState != System.Xml.WriteState.Closed) wTw.Close();
				if(wFs != null) wFs.Close();
			}
		}

		#endregion

		#region 壁線[LoadWalls]

		/// <summary>
		/// Each line has eight fields: wall type, start x,y, end x,y, then three numeric values
		/// stored as NL, NSLeft and NSRight. Fields 1 to 7 must all be numeric.
		/// </summary>
		private void LoadWalls(string contents)
		{
			try
			{
				contents = contents.Replace("\r\n", "\n");
				string[] wLines = contents.Split(new char[] {'\n'});

				for(int i = 0; i < wLines.Length; i++)
				{
					string[] wKeys = wLines[i].Split(new char[] {','});

					if(wKeys.Length == 8)
					{
						// 型ﾁｪｯｸ

						for(int j = 1; j < wKeys.Length; j++)
						{
							if(!Information.IsNumeric(wKeys[j]))
							{
								throw(new ApplicationException("壁ﾃﾞｰﾀの型が異なります。(" + this.Name + ".LoadWalls)"));
							}
						}

						string wType = wKeys[0];

						// Only the four listed type strings are accepted, and each one selects one
						// of the style branches below.
						if(wType != "耐力壁" && wType != "支持壁" && wType != "間仕切壁" && wType != "軸組耐力壁")
						{
							throw(new ApplicationException("壁種別が不正です 。(" + this.Name + ".LoadWalls)"));
						}

						float wPx = Convert.ToSingle(wKeys[1]);
						float wPy = Convert.ToSingle(wKeys[2]);
						float wQx = Convert.ToSingle(wKeys[3]);
						float wQy = Convert.ToSingle(wKeys[4]);

						PointF wSpot = new PointF(wPx, wPy);
						PointF wEpot = new PointF(wQx, wQy);

						float wNl = Convert.ToSingle(wKeys[5]);
						float wNsLeft = Convert.ToSingle(wKeys[6]);
						float wNsRight = Convert.ToSingle(wKeys[7]);

						// The name encodes both ends. A wall from (0,0) to (3640,0) is named
						// "W-0,0|3640,0".
						string wName = "W-" + wPx.ToString() + "," + wPy.ToString() + "|" + wQx.ToString() + "," + wQy.ToString();
						Color wColor = Fd.ColorWall;
						System.Drawing.Drawing2D.DashStyle wStyle = Fd.StyleWall;

						float wWidth = Fd.WidthWall;
						string wLayer = LayerEnum.Wall1.ToString();

						// The line starts with pen width 1 on the Wall1 layer. The type branches
						// then override tag, thickness, fill and width as they need.
						SYRALIO.LineObject wWall = new SYRALIO.LineObject(wSpot, wEpot, wName, wColor, 1, wStyle, wLayer);

						// A bearing wall keeps width 1 and is drawn filled in the wall colour with
						// thickness 100.
						if(wType == "耐力壁")
						{
							wWall.Tag = WallTypeEnum.Bearing.ToString();
							wWall.Thickness = 100;
							wWall.IsFill = true;
							wWall.FillColor = wColor;
						}
						else if(wType == "支持壁")
						{
							wWall.Tag = WallTypeEnum.Support.ToString();
							wWall.Thickness = 100;
							wWall.IsFill = false;
							wWall.Width = 2;
						}
						else if(wType == "間仕切壁")
						{
							wWall.Tag = WallTypeEnum.InnerPartition.ToString();
							wWall.Thickness = 60;
							wWall.IsFill = false;
							wWall.Width = 1;
						}
						else if( wType == "軸組耐力壁" )
						{
							wWall.Tag = WallTypeEnum.FrameBearing.ToString();
							wWall.Style = System.Drawing.Drawing2D.DashStyle.Dash;
							wWall.Width = 2;
							wWall.IsFill = false;
							wWall.StartShape = SYRALIO.LineEndShapeEnum.Arrow;
							wWall.StartSize = new System.Drawing.SizeF( 150 , 150 );
							wWall.StartColor = System.Drawing.Color.Aqua;
							wWall.StartWidth = 1 ;
							wWall.EndShape = SYRALIO.LineEndShapeEnum.Arrow;
							wWall.EndSize = new System.Drawing.SizeF( 150 , 150 );
							wWall.EndColor = System.Drawing.Color.Aqua;
							wWall.EndWidth = 1;
						}

						// The numbers are stored as float strings, so an input of "12.50" is
						// stored as "12.5".
						wWall.Info.Set("Type", wType);
						wWall.Info.Set("NL", wNl.ToString());
						wWall.Info.Set("NSLeft", wNsLeft.ToString());
						wWall.Info.Set("NSRight", wNsRight.ToString());

						dp.Lines.Add(wWall);
					}
					else
					{
						throw(new ApplicationException("壁ﾃﾞｰﾀの数が異なります。(" + this.Name + ".LoadWalls)"));
					}
				}
			}
			catch (Exception ex)
			{
				throw (new ApplicationException(ex.Message + "(" + this.Name + ".LoadWalls)"));
			}
		}

		#endregion

		#region 柱ﾃﾞｰﾀ[LoadColumns]

		/// <summary>
		/// Each line has five fields: a free-form type, x,y, then two numbers stored as NL and NS.
		/// Only fields 1 to 4 are checked, and any type text is accepted.
		/// </summary>
		private void LoadColumns(string contents)
		{
			try
			{
				contents = contents.Replace("\r\n", "\n");
				string[] wLines = contents.Split(new char[] {'\n'});

				for(int i = 0; i < wLines.Length; i++)
				{
					string[] wKeys = wLines[i].Split(new char[] {','});

					if(wKeys.Length == 5)
					{
						// 型ﾁｪｯｸ

						for(int j = 1; j < wKeys.Length; j++)
						{
							if(!Information.IsNumeric(wKeys[j]))
							{
								throw(new ApplicationException("柱ﾃﾞｰﾀの型が異なります。(" + this.Name + ".LoadColumns)"));
							}
						}

						string wType = wKeys[0];

						 float wPx = Convert.ToSingle(wKeys[1]);
						 float wPy = Convert.ToSingle(wKeys[2]);

						PointF wSpot = new PointF(wPx, wPy);

						float wNl = Convert.ToSingle(wKeys[3]);
						float wNs = Convert.ToSingle(wKeys[4]);

						// The name is built from the position, e.g. "C-910,1820", so columns at
						// the same point get the same name.
						string wName = "C-" + wPx.ToString() + "," + wPy.ToString();
						
						// Every column gets the same fixed shape and a 150×150 size. Only the
						// colour, pen width and style come from Fd settings.
						SYRALIO.PointShapeEnum wShape = SYRALIO.PointShapeEnum.DirtRoundRectanglePlus;
						SizeF wSize = new SizeF(150 ,150);
						Color wColor = Fd.ColorColumn;
						System.Drawing.Drawing2D.DashStyle wStyle = Fd.StyleColumn;

						float wWidth = Fd.WidthColumn;
						string wLayer = LayerEnum.Column1.ToString();

						SYRALIO.PointObject wColumn = new SYRALIO.PointObject(wSpot, wName, wShape, wSize, wColor, wWidth, wStyle, wLayer);

						wColumn.Info.Set("Type", wType);
						wColumn.Info.Set("NL", wNl.ToString());
						wColumn.Info.Set("NS", wNs.ToString());

						dp.Points.Add(wColumn);
					}
					else
					{
						throw(new ApplicationException("柱ﾃﾞｰﾀの数が異なります。(" + this.Name + ".LoadColumns)"));
					}
				}
			}
			catch (Exception ex)
			{
				throw (new ApplicationException(ex.Message + "(" + this.Name + ".LoadColumns)"));
			}
		}

		#endregion

		#region CNETﾃﾞｰﾀの取込[LoadSyralioData]

		/// <summary>
		/// Reads an XML drawing file into a DataSet and rebuilds base lines, columns, anchor bolts,
		/// wall lines and outline polygons from its tables. Rows from every other layer are
		/// skipped.
		/// </summary>
		private void LoadSyralioData(string fileName)
		{
			DataSet wDs = new DataSet("DrawingPanel");
			FileStream wFs = null;
			XmlTextReader wTr = null;

			#region ﾌｧｲﾙの読込~接点・線分の描画

			try
			{
				// ﾌｧｲﾙの読込

				if(!File.Exists(fileName))
				{
					throw(new FileNotFoundException("ﾌｧｲﾙが見つかりません。" , fileName));
				}

				// ReadWrite sharing lets the file be opened even while another process holds it
				// open for writing.
				wFs = new FileStream(fileName , FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				wTr = new XmlTextReader(wFs);
				// Setting XmlResolver to null stops the reader from resolving external references
				// in the document.
				wTr.XmlResolver = null;

				// ﾚｲｱｳﾄ(ｽｷｰﾏ)を取り込む

				string wPath = Assembly.GetExecutingAssembly().Location;
				string wXsdPath = Path.GetDirectoryName(wPath) + "\\DrawingPanelData.xsd";

				// The schema beside the executable is loaded only if the file exists. Without it,
				// ReadXml infers the table layout from the file itself.
				if(File.Exists(wXsdPath)) wDs.ReadXmlSchema(wXsdPath);

				wDs.ReadXml(wTr);

				// The reader and stream are closed as soon as the data is in memory. The finally
				// block skips a reader that is already closed.
				wTr.Close();
				wFs.Close();

				// 作図ﾊﾟﾈﾙでは無ければ終了
				if(!wDs.Tables.Contains("SystemInfo") || wDs.Tables["SystemInfo"].Rows.Count == 0)
				{
					// This format check comes before ClearAll, so a missing file or a file of the
					// wrong kind leaves the current drawing untouched.
					throw(new System.ArgumentException("ﾃﾞｰﾀの形式が異なります。"));
				}

				// 既存ﾃﾞｰﾀをｸﾘｱする

				dp.ClearAll(false);

					#region 現場情報の表示

				// ﾃｰﾌﾞﾙが存在するか

					float wDx = 0;
					// The drawing area stays zero unless JobInfo supplies both DrawingAreaX and
					// DrawingAreaY, and the redraw below depends on that.
					float wDy = 0;
					if(wDs.Tables.Contains("JobInfo"))
					{
						for(int i = 0; i < wDs.Tables["JobInfo"].Rows.Count; i++)
						{
							string wKey = wDs.Tables["JobInfo"].Rows[i]["Key"].ToString();
							string wValue = wDs.Tables["JobInfo"].Rows[i]["Value"].ToString();

							// ﾒｰﾄﾙをﾐﾘﾒｰﾄﾙに変換する

							 if(wKey == "MaxHeight" || wKey == "EaveHeight" || wKey == "FloorLevel")
							{
								// Heights arrive in metres and are stored in millimetres, e.g.
								// "2.8" becomes "2800".
								wValue = (Convert.ToSingle(wValue) * 1000).ToString();
							}
							else if(wKey == "FloorHeight")
							{
								// FloorHeight holds several heights separated by '|'. Each is
								// scaled on its own, so "3|2.8" becomes "3000|2800".
								StringBuilder wSb = new StringBuilder();
								string[] wArray = wValue.Split(new char[] {'|'});

								for(int j = 0; j < wArray.Length; j++)
								{
									float wNum = Convert.ToSingle(wArray[j]) * 1000;
									wSb.Append(wNum.ToString());

									if(j < (wArray.Length - 1)) wSb.Append("|");
								}

								wValue = wSb.ToString();
							}

							 // 特定項目以外は保存する

							if(wKey != "Policy")
								dp.JobInfo.Set(wKey, wValue);

							// 図面領域

							if(wKey == "DrawingAreaX") wDx = Convert.ToSingle(wValue);
							else if(wKey == "DrawingAreaY") wDy = Convert.ToSingle(wValue);
						}
					}
					#endregion

					#region 通り芯情報の表示

					// ﾃｰﾌﾞﾙが存在するか
					if(wDs.Tables.Contains("BaseLine"))
					{
						// ﾃﾞｰﾀﾋﾞｭｰの作成
					DataView wBase = new DataView(wDs.Tables["BaseLine"], String.Empty, "Index", DataViewRowState.CurrentRows);

						// Rows are walked in Index order. BaseLineInfo rows are matched by Index
						// equal to the row's position i in this sorted view.
						for(int i = 0; i < wBase.Count; i++)
						{
						// 線分の作成

							PointF wSpot = new PointF(Convert.ToSingle(wBase[i]["SX"]), Convert.ToSingle(wBase[i]["SY"]));
							PointF wEpot = new PointF(Convert.ToSingle(wBase[i]["EX"]), Convert.ToSingle(wBase[i]["EY"]));

						    string wName = wBase[i]["Name"].ToString();

							// 描画情報
						    Color wColor = Color.FromArgb(Convert.ToInt32(wBase[i]["Color"]));
						    float wWidth = Convert.ToSingle(wBase[i]["LineWidth"]);
						    System.Drawing.Drawing2D.DashStyle wStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle) , wBase[i]["LineStyle"].ToString());

						    string wLayer = wBase[i]["Layer"].ToString();

						    SYRALIO.LineObject wBl = new SYRALIO.LineObject( wSpot, wEpot, wName, wColor, wWidth,wStyle, wLayer );
								
						    // Tag, ShowName and Locked are optional columns, applied only when the
						    // column exists and the row's value is not DBNull.
						    if(wBase.Table.Columns.Contains("Tag"))
						    {
							    if(wBase[i]["Tag"] != System.DBNull.Value) wBl.Tag = wBase[i]["Tag"].ToString();
						    }

						    if(wBase.Table.Columns.Contains("ShowName"))
						    {
							    if(wBase[i]["ShowName"] != System.DBNull.Value) wBl.ShowName = Convert.ToBoolean(wBase[i]["ShowName"]);
						    }

						    if(wBase.Table.Columns.Contains("Locked"))
						    {
							    if(wBase[i]["Locked"] != System.DBNull.Value) wBl.Locked = Convert.ToBoolean(wBase[i]["Locked"]);
						    }
						

							// 通り芯情報
							if(wDs.Tables.Contains("BaseLineInfo"))
							{
								string wFilter = "Index = " + i.ToString();
								DataRow[] wRows = wDs.Tables["BaseLineInfo"].Select(wFilter, String.Empty, DataViewRowState.CurrentRows);

								for(int j = 0; j < wRows.Length; j++)
								{
									string wKey = wRows[j]["Key"].ToString();
									string wValue = wRows[j]["Value"].ToString();

									wBl.Info.Set(wKey, wValue);
								}
							}

							dp.BaseLines.Add(wBl);
					}

						wBase.Dispose();
					}
					#endregion

					#region 枠線の再描画

					// 書込領域の設定
					if(wDx != 0 && wDy != 0)
					{
						// 座標変換ﾊﾟﾗﾒｰﾀ用ﾊﾟﾈﾙの大きさ
						SizeF wSize = new SizeF(wDx, wDy);
						// This runs after the base lines are added and only when both drawing-area
						// sizes are non-zero.
						RedrawBaseLine(wSize);
					}
					#endregion

					#region 接点情報の表示

					// ﾃｰﾌﾞﾙが存在するか
					if(wDs.Tables.Contains("Point"))
					{
						// ﾃﾞｰﾀﾋﾞｭｰの作成
						DataView wPoints = new DataView(wDs.Tables["Point"], String.Empty, "Index", DataViewRowState.CurrentRows);

						for(int i = 0; i < wPoints.Count; i++)
						{
						// 接点情報の作成

							PointF wSpot = new PointF(Convert.ToSingle(wPoints[i]["X"]), Convert.ToSingle(wPoints[i]["Y"]));
							float wAngle = Convert.ToSingle(wPoints[i]["Angle"]);

							string wName = string.Empty;
							SYRALIO.PointLocationEnum wLocation = (SYRALIO.PointLocationEnum)Enum.Parse(typeof(SYRALIO.PointLocationEnum) , wPoints[i]["Location"].ToString());

							SYRALIO.PointShapeEnum wShape = (SYRALIO.PointShapeEnum)Enum.Parse(typeof(SYRALIO.PointShapeEnum) , wPoints[i]["Shape"].ToString());
							SizeF wSize = new SizeF(Convert.ToSingle(wPoints[i]["Width"]), Convert.ToSingle(wPoints[i]["Height"]));

							// 描画情報
							Color wColor = Color.FromArgb(Convert.ToInt32(wPoints[i]["Color"]));
							float wWidth = Convert.ToSingle(wPoints[i]["LineWidth"]);
							System.Drawing.Drawing2D.DashStyle wStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle) , wPoints[i]["LineStyle"].ToString());

							// フィル
							bool wIsFill = Convert.ToBoolean(wPoints[i]["IsFill"]);

							string wLayer = wPoints[i]["Layer"].ToString();

							// 接点情報
						SYRALIO.PointObject wPt = new SYRALIO.PointObject(wSpot, wAngle, wName, wLocation, wShape, wSize, wColor, wWidth, wStyle, wIsFill, wLayer);

							wPt.Name = Fd.GetPointName(wPt);

							if(wPoints.Table.Columns.Contains("Tag"))
							{
							if(wPoints[i]["Tag"] != System.DBNull.Value) wPt.Tag = wPoints[i]["Tag"].ToString();
							}

						// 接点情報
							if(wDs.Tables.Contains("PointInfo"))
							{
								string wFilter = "Index = " + i.ToString();
								// Info rows are attached by Index equal to the view position, in
								// the same way as for base lines.
								DataRow[] wRows = wDs.Tables["PointInfo"].Select(wFilter, String.Empty, DataViewRowState.CurrentRows);

								for(int j = 0; j < wRows.Length; j++)
								{
									string wKey = wRows[j]["Key"].ToString();
									string wValue = wRows[j]["Value"].ToString();

								wPt.Info.Set(wKey, wValue);
								}
							}

							// 柱のみ読込む
						if(wPt.Layer == LayerEnum.Column1.ToString() || wPt.Layer == LayerEnum.AnchorBolt1.ToString()) dp.Points.Add(wPt);
						}

						wPoints.Dispose();
					}
					#endregion

					#region 線分情報の表示

					// ﾃｰﾌﾞﾙが存在するか
					if(wDs.Tables.Contains("Line"))
					{
						// ﾃﾞｰﾀﾋﾞｭｰの作成
						DataView wLines = new DataView(wDs.Tables["Line"], String.Empty, "Index", DataViewRowState.CurrentRows);

						for(int i = 0; i < wLines.Count; i++)
						{
						// 線分情報の作成

							PointF wSpot = new PointF(Convert.ToSingle(wLines[i]["SX"]), Convert.ToSingle(wLines[i]["SY"]));
							PointF wEpot = new PointF(Convert.ToSingle(wLines[i]["EX"]), Convert.ToSingle(wLines[i]["EY"]));

							string wName = string.Empty;

							// 描画情報
							Color wColor = Color.FromArgb(Convert.ToInt32(wLines[i]["Color"]));
							float wWidth = Convert.ToSingle(wLines[i]["LineWidth"]);
							System.Drawing.Drawing2D.DashStyle wStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle) , wLines[i]["LineStyle"].ToString());

							string wLayer = wLines[i]["Layer"].ToString();

							// 線分情報
							SYRALIO.LineObject wLi = new SYRALIO.LineObject(wSpot, wEpot, wName, wColor, wWidth, wStyle, wLayer);

							// Every line row is parsed in full. Only Wall1-layer lines are added,
							// after their tag has been normalised below.
							wLi.Name = Fd.GetLineName(wLi);
						wLi.Location = (SYRALIO.LineLocationEnum)Enum.Parse(typeof(SYRALIO.LineLocationEnum) , wLines[i]["Location"].ToString());
							wLi.Thickness = Convert.ToSingle(wLines[i]["Thickness"]);
						wLi.IsFill = Convert.ToBoolean(wLines[i]["IsFill"]);
						wLi.FillColor = Color.FromArgb(Convert.ToInt32(wLines[i]["FillColor"]));

						wLi.ExtLeftTopLength = Convert.ToSingle(wLines[i]["ExtLeftTopLength"]);
						wLi.ExtRightBottomLength = Convert.ToSingle(wLines[i]["ExtRightBottomLength"]);

						wLi.StartShape = (SYRALIO.LineEndShapeEnum)Enum.Parse(typeof(SYRALIO.LineEndShapeEnum) , wLines[i]["StartShape"].ToString());
						wLi.EndShape = (SYRALIO.LineEndShapeEnum)Enum.Parse(typeof(SYRALIO.LineEndShapeEnum) , wLines[i]["EndShape"].ToString());

						wLi.StartSize = new SizeF(Convert.ToSingle(wLines[i]["StartWidth"]), Convert.ToSingle(wLines[i]["StartHeight"]));
						wLi.EndSize = new SizeF(Convert.ToSingle(wLines[i]["EndWidth"]), Convert.ToSingle(wLines[i]["EndHeight"]));

						wLi.StartColor = Color.FromArgb(Convert.ToInt32(wLines[i]["StartColor"]));
						wLi.EndColor = Color.FromArgb(Convert.ToInt32(wLines[i]["EndColor"]));
						wLi.StartFill = Convert.ToBoolean(wLines[i]["StartFill"]);
						wLi.EndFill = Convert.ToBoolean(wLines[i]["EndFill"]);

						wLi.StartWidth = Convert.ToSingle(wLines[i]["StartLineWidth"]);
						wLi.EndWidth = Convert.ToSingle(wLines[i]["EndLineWidth"]);

						if(wLines.Table.Columns.Contains("Tag"))
						{
							if(wLines[i]["Tag"] != System.DBNull.Value) wLi.Tag = wLines[i]["Tag"].ToString();
						}

						if(wDs.Tables.Contains("LineInfo"))
						{
							string wFilter = "Index = " + i.ToString();
							DataRow[] wRows = wDs.Tables["LineInfo"].Select(wFilter, String.Empty, DataViewRowState.CurrentRows);

							for(int j = 0; j < wRows.Length; j++)
							{
							string wKey = wRows[j]["Key"].ToString();
							string wValue = wRows[j]["Value"].ToString();

							wLi.Info.Set(wKey, wValue);
							}
						}

						// 壁ﾃﾞｰﾀを設定
						if(wLayer == LayerEnum.Wall1.ToString() )
						{
							// Tags are normalised by substring in this order, so "FrameBearing"
							// becomes Bearing and "InnerPartition" becomes Partition. Tags
							// matching none of the three are left unchanged.
							if(wLi.Tag.IndexOf( "Bearing" ) != -1 ) wLi.Tag = WallTypeEnum.Bearing.ToString();
							else if(wLi.Tag.IndexOf( "Support" ) != -1 ) wLi.Tag = WallTypeEnum.Support.ToString();
							else if(wLi.Tag.IndexOf( "Partition" ) != -1 ) wLi.Tag = WallTypeEnum.Partition.ToString();

							dp.Lines.Add(wLi);
						}
						}

						wLines.Dispose();
					}
					#endregion

					#region 多角形情報の描画

					// ﾃｰﾌﾞﾙが存在するか
					if(wDs.Tables.Contains("Polygon"))
					{
						// ﾃﾞｰﾀﾋﾞｭｰの作成
						DataView wPolygons = new DataView(wDs.Tables["Polygon"], String.Empty, "Index", DataViewRowState.CurrentRows);
						// Vertices come from the PolygonPoints table, selected by polygon position
						// and sorted by PointIndex to keep their order.
						DataTable wTable = wDs.Tables["PolygonPoints"];

						for(int i = 0; i < wPolygons.Count; i++)
						{
							string wFilter =  "Index = " + i.ToString();
							DataRow[] wRows = wTable.Select(wFilter, "PointIndex", DataViewRowState.CurrentRows);

							PointF[] wPoints = new PointF[wRows.Length];

							for(int j = 0; j < wRows.Length; j++)
							{
								wPoints[j] = new PointF(Convert.ToSingle(wRows[j]["X"]), Convert.ToSingle(wRows[j]["Y"]));
							}

							string wName = String.Empty;

							// 描画情報
							Color wColor = Color.FromArgb(Convert.ToInt32(wPolygons[i]["Color"]));
							float wWidth = Convert.ToSingle(wPolygons[i]["LineWidth"]);
							System.Drawing.Drawing2D.DashStyle wStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle) , wPolygons[i]["LineStyle"].ToString());

							string wLayer = wPolygons[i]["Layer"].ToString();

							SYRALIO.PolygonObject wPo = new SYRALIO.PolygonObject(wPoints, wName, wColor, wWidth, wStyle, wLayer);
							wPo.Name = Fd.GetPolygonName(wPo);

							if(wPolygons.Table.Columns.Contains("Tag"))
							{
								if(wPolygons[i]["Tag"] != System.DBNull.Value) wPo.Tag = wPolygons[i]["Tag"].ToString();
							}

							// 多角形のみ読込む
						if(wPo.Layer == LayerEnum.Outline.ToString()) dp.Polygons.Add(wPo);
						}

						wPolygons.Dispose();
					}
					#endregion
				} catch (Exception ex)
			{
				// Any failure, whether a missing file, a bad format, a failed parse or a bad enum
				// name, is rewrapped with this method's name. Objects added before the failure
				// remain in dp.
				throw (new ApplicationException(ex.Message + "(" + this.Name + ".LoadSyralioData)"));
			}
			finally
			{
				// Cleanup runs on success and failure alike, and SetLayerStatus runs after it
				// whether or not the load finished.
				if(wDs != null) wDs.Dispose();

				if(wTr != null && wTr.ReadState != System.Xml.ReadState.Closed) wTr.Close();
				if(wFs != null) wFs.Close();

				// 図面情報を作品に設定

				SetLayerStatus();
			}
			#endregion
		}

		#endregion
	}
}

#pragma warning restore 1591
