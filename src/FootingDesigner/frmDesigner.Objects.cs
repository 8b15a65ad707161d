/*
 * Maintains the drawing objects held in `dp`, the text strings linked to them, and loads a
 * sectioned CSV file into the drawing. A string belongs to an object only when its Tag equals the
 * object's Name, so erasing labels removes strings by that match, and renaming must retag the
 * strings before the Name changes. Selection checks, renaming and coordinate shifts act on the
 * current selection lists of `dp`. Object locations are always judged against the first polygon on
 * the Outline layer. LoadCsvData splits the file into titled sections, clears the drawing, then
 * hands each section to a loader, LoadJobInfo first, which fills `dp.JobInfo`.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using Microsoft.VisualBasic;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmDesigner : System.Windows.Forms.Form 
	{
		/// <summary>
		/// Removes the linked strings of every footing line on the LineFooting layer and every
		/// vent-hole point on the VentHole layer; objects on other layers keep their strings.
		/// </summary>
		private void EraseCode()
		{
			try
			{
				for (int i=0; i<this.dp.Lines.Count; i++)
				{
					if (this.dp.Lines[i].Layer==LayerEnum.LineFooting.ToString())
					{
						LineObject obj=this.dp.Lines[i];
						EraseCode(obj);
					}
				}
				for (int i=0; i<this.dp.Points.Count; i++)
				{
					if (this.dp.Points[i].Layer==LayerEnum.VentHole.ToString())
					{
						PointObject obj=this.dp.Points[i];
						EraseCode(obj);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is rethrown as an ApplicationException whose message ends with the
				// form name and method, so the caller can tell where loading or erasing stopped.
				throw new System.ApplicationException(ex.Message+"("+this.Name+".EraseCode)");
			}
		}
		/// <summary>
		/// Removes the linked strings of every wall line on the Wall1 layer and every column point
		/// on the Column1 layer; other wall or column layers are left as they are.
		/// </summary>
		private void EraseAxForce()
		{
			try
			{
				for (int i=0; i<this.dp.Lines.Count; i++)
				{
					if (this.dp.Lines[i].Layer==LayerEnum.Wall1.ToString())
					{
						LineObject obj=this.dp.Lines[i];
						EraseAxForce(obj);
					}
				}
				for (int i=0; i<this.dp.Points.Count; i++)
				{
					if (this.dp.Points[i].Layer==LayerEnum.Column1.ToString())
					{
						PointObject obj=this.dp.Points[i];
						EraseAxForce(obj);
					}
				}
			}
			catch (Exception ex)
			{
				throw new System.ApplicationException(ex.Message+"("+this.Name+".EraseAxForce)");
			}
		}
		/// <summary>
		/// Walks the string list from the end, so that if Remove shifts later entries down, no
		/// entry the loop still has to check is moved past it.
		/// </summary>
		private void EraseCode(LineObject footing)
		{
			for (int i=this.dp.Strings.Count-1; i>=0; i--)
			{
				if (this.dp.Strings[i].Tag==footing.Name) this.dp.Strings.Remove(i);
			}
		}
		private void EraseCode(PointObject ventHole)
		{
			for (int i=this.dp.Strings.Count-1; i>=0; i--)
			{
				if (this.dp.Strings[i].Tag==ventHole.Name) this.dp.Strings.Remove(i);
			}
		}
		private void EraseAxForce(LineObject wall)
		{
			for (int i=this.dp.Strings.Count-1; i>=0; i--)
			{
				if (this.dp.Strings[i].Tag==wall.Name) this.dp.Strings.Remove(i);
			}
		}
		private void EraseAxForce(PointObject column)
		{
			for (int i=this.dp.Strings.Count-1; i>=0; i--)
			{
				if (this.dp.Strings[i].Tag==column.Name) this.dp.Strings.Remove(i);
			}
		}
		/// <summary>
		/// Picks the layer by priority: first selected point, else first selected line, else first
		/// selected polygon; with nothing selected it returns an empty string.
		/// </summary>
		private string GetSelectedObjectLayer()
		{
			if (this.dp.SelectedPoints.Count>0)
			{
				return this.dp.SelectedPoints[0].Layer;
			}
			else if (this.dp.SelectedLines.Count>0)
			{
				return this.dp.SelectedLines[0].Layer;
			}
			else if (this.dp.SelectedPolygons.Count>0)
			{
				return this.dp.SelectedPolygons[0].Layer;
			}
			else return string.Empty;
		}
		/// <summary>
		/// Returns an empty string when the selection is usable, or one or more warning lines
		/// joined with CRLF. Only the first non-empty kind, in the order points, lines, polygons,
		/// is checked for mixed layers, by comparing each item's layer with that of its first item.
		/// </summary>
		private string CheckSelectedObject()
		{
			StringBuilder sb=new StringBuilder();
			string head=string.Empty;

			if (this.dp.SelectedPoints.Count>0)
			{
				if (this.dp.SelectedLines.Count>0 || this.dp.SelectedPolygons.Count>0)
				{
					// Warning that objects of different kinds are selected; the IndexOf test keeps
					// each warning from being added twice.
					head="・種類の異なるｵﾌﾞｼﾞｪｸﾄが選択されています。";
					if (sb.ToString().IndexOf(head)==-1) sb.Append(head+"\r\n");
				}

				string layer=this.dp.SelectedPoints[0].Layer;

				for(int i=0; i<this.dp.SelectedPoints.Count; i++)
				{
					PointObject point=this.dp.SelectedPoints[i];
					if (point.Layer!=layer)
					{
						// Warning that objects on different layers are selected; one mismatch is
						// enough, so the loop stops at the first.
						head="・ﾚｲﾔの異なるｵﾌﾞｼﾞｪｸﾄが選択されています。";
						if (sb.ToString().IndexOf(head)==-1) sb.Append(head+"\r\n");
						break;
					}
				}
			}
			else if (this.dp.SelectedLines.Count>0)
			{
				// Reached only when no points are selected, so in practice only selected polygons
				// can trigger the mixed-kind warning here.
				if (this.dp.SelectedPoints.Count>0 || this.dp.SelectedPolygons.Count>0)
				{
					head="・種類の異なるｵﾌﾞｼﾞｪｸﾄが選択されています。";
					if (sb.ToString().IndexOf(head)==-1) sb.Append(head+"\r\n");
				}

				string layer=this.dp.SelectedLines[0].Layer;

				for(int i=0; i<this.dp.SelectedLines.Count; i++)
				{
					LineObject line=this.dp.SelectedLines[i];
					if (line.Layer!=layer)
					{
						head="・ﾚｲﾔの異なるｵﾌﾞｼﾞｪｸﾄが選択されています。";
						if (sb.ToString().IndexOf(head)==-1) sb.Append(head+"\r\n");
						break;
					}
				}
			}
			else if (this.dp.SelectedPolygons.Count>0)
			{
				if (this.dp.SelectedPoints.Count>0 || this.dp.SelectedLines.Count>0)
				{
					head="・種類の異なるｵﾌﾞｼﾞｪｸﾄが選択されています。";
					if (sb.ToString().IndexOf(head)==-1) sb.Append(head+"\r\n");
				}

				string layer=this.dp.SelectedPolygons[0].Layer;

				for(int i=0; i<this.dp.SelectedPolygons.Count; i++)
				{
					PolygonObject polygon=this.dp.SelectedPolygons[i];
					if (polygon.Layer!=layer)
					{
						head="・ﾚｲﾔの異なるｵﾌﾞｼﾞｪｸﾄが選択されています。";
						if (sb.ToString().IndexOf(head)==-1) sb.Append(head+"\r\n");
						break;
					}
				}
			}

			return sb.ToString();
		}
		/// <summary>
		/// Renames every selected point, line and polygon through the per-object overload; objects
		/// on layers it does not handle keep their names.
		/// </summary>
		private void UpdateObjectName()
		{
			for (int i=0; i<this.dp.SelectedPoints.Count; i++)
			{
				PointObject pobj=this.dp.SelectedPoints[i];
				UpdateObjectName(pobj);
			}
			for (int i=0; i<this.dp.SelectedLines.Count; i++)
			{
				LineObject lobj=this.dp.SelectedLines[i];
				UpdateObjectName(lobj);
			}
			for (int i=0; i<this.dp.SelectedPolygons.Count; i++)
			{
				PolygonObject pobj=this.dp.SelectedPolygons[i];
				UpdateObjectName(pobj);
			}
		}
		/// <summary>
		/// Chooses the branch from the type `dp.GetType` reports, then from the layer. Column
		/// points, Wall lines and Floor polygons also have linked strings, so those are retagged to
		/// the new name first; the search uses the old Name, which is why the object's Name is set
		/// last.
		/// </summary>
		private void UpdateObjectName(object obj)
		{
			ObjectEnum t=this.dp.GetType(obj);
			if (t==ObjectEnum.PointObject)
			{
				PointObject pobj=(PointObject)obj;
				if (pobj.Layer.IndexOf("Column")!=-1)
				{
					string name=Fd.GetPointName(pobj);
					// Column and wall labels are looked up under the NL and NS tags only; strings
					// under other tags keep the old name.
					string[] tags=new string[] {LayerEnum.NL.ToString(), LayerEnum.NS.ToString()};
					SYRALIO.Strings strs=this.dp.Strings.SearchByTag(tags, pobj.Name);
					for (int i=0; i<strs.Count; i++)
					{
						strs[i].Tag=name;
					}

					pobj.Name=name;
				}
				else if (pobj.Layer==LayerEnum.PointFooting.ToString())
				{
					pobj.Name=Fd.GetPointName(pobj);
				}
				else if (pobj.Layer==LayerEnum.VentHole.ToString())
				{
					pobj.Name=Fd.GetPointName(pobj);
				}
				else if (pobj.Layer.IndexOf("AnchorBolt")!=-1)
				{
					pobj.Name=Fd.GetPointName(pobj);
				}
			}
			else if (t==ObjectEnum.LineObject)
			{
				LineObject lobj=(LineObject)obj;
				if (lobj.Layer.IndexOf("Wall")!=-1)
				{
					string name=Fd.GetLineName(lobj);
					string[] tags=new string[] {LayerEnum.NL.ToString(), LayerEnum.NS.ToString()};
					SYRALIO.Strings strs=this.dp.Strings.SearchByTag(tags, lobj.Name);
					for (int i=0; i<strs.Count; i++)
					{
						strs[i].Tag=name;
					}

					lobj.Name=name;
				}
				else if (lobj.Layer.IndexOf("Lintel")!=-1)
				{
					lobj.Name=Fd.GetLineName(lobj);
				}
				else if (lobj.Layer==LayerEnum.LineFooting.ToString())
				{
					lobj.Name=Fd.GetLineName(lobj);
				}
			}
			else if (t==ObjectEnum.PolygonObject)
			{
				PolygonObject pobj=(PolygonObject)obj;
				if (pobj.Layer.IndexOf("Floor")!=-1)
				{
					string name=Fd.GetPolygonName(pobj);
					// Floor polygons keep their linked strings under their own layer name, so that
					// layer is the only tag searched.
					string[] tags=new string[] {pobj.Layer};
					SYRALIO.Strings strs=this.dp.Strings.SearchByTag(tags, pobj.Name);
					for (int i=0; i<strs.Count; i++)
					{
						strs[i].Tag=name;
					}

					pobj.Name=name;
				}
				else if (pobj.Layer==LayerEnum.SlabArea.ToString())
				{
					pobj.Name=Fd.GetPolygonName(pobj);
				}
			}
		}
		/// <summary>
		/// Shifts the coordinates stored in each selected point's and line's Info by the offset (x,
		/// y); polygons are not touched. A zero offset in both axes does nothing.
		/// </summary>
		private void UpdateCoordinatesInfo(float x, float y)
		{
			if (x==0f && y==0f) return;

			for (int i=0; i<this.dp.SelectedPoints.Count; i++)
			{
				PointObject pobj=this.dp.SelectedPoints[i];
				UpdateCoordinatesInfo(pobj, x, y);
			}
			for (int i=0; i<this.dp.SelectedLines.Count; i++)
			{
				LineObject lobj=this.dp.SelectedLines[i];
				UpdateCoordinatesInfo(lobj, x, y);
			}
		}
		private void UpdateCoordinatesInfo(object obj, float x, float y)
		{
			// The same guard applies when this overload is called on its own.
			if (x==0f && y==0f) return;

			ObjectEnum t=this.dp.GetType(obj);
			if (t==ObjectEnum.PointObject)
			{
				PointObject pobj=(PointObject)obj;
				// PX is taken to mean PY is present too. Example: PX 100, PY 50 with offset (10,
				// -5) becomes PX 110, PY 45.
				if (pobj.Info.ContainsKey("PX"))
				{
					float px=Convert.ToSingle(pobj.Info["PX"]);
					float py=Convert.ToSingle(pobj.Info["PY"]);
					px+=x;
					py+=y;
					pobj.Info.Set("PX", px);
					pobj.Info.Set("PY", py);
				}
			}
			else if (t==ObjectEnum.LineObject)
			{
				LineObject lobj=(LineObject)obj;
				// Both end points move by the same offset, so the line keeps its length and
				// direction.
				if (lobj.Info.ContainsKey("SX"))
				{
					float sx=Convert.ToSingle(lobj.Info["SX"]);
					float sy=Convert.ToSingle(lobj.Info["SY"]);
					float ex=Convert.ToSingle(lobj.Info["EX"]);
					float ey=Convert.ToSingle(lobj.Info["EY"]);
					sx+=x;
					sy+=y;
					ex+=x;
					ey+=y;
					lobj.Info.Set("SX", sx);
					lobj.Info.Set("SY", sy);
					lobj.Info.Set("EX", ex);
					lobj.Info.Set("EY", ey);
				}
			}
		}
		/// <summary>
		/// 基礎の位置を求める。
		/// </summary>
		/// <param name="footing"></param>
		/// <returns></returns>
		private PolygonLocationEnum GetFootingLocation(LineObject footing)
		{
			// Only the first polygon on the Outline layer is used; if none exists the footing
			// counts as Outside.
			for (int i=0; i<this.dp.Polygons.Count; i++)
			{
				if (this.dp.Polygons[i].Layer==LayerEnum.Outline.ToString())
				{
					PolygonObject polygon=this.dp.Polygons[i];
					return polygon.GetDuplicatedLocation(footing);
				}
			}

			return PolygonLocationEnum.Outside;
		}
		/// <summary>
		/// 壁の位置を求める。
		/// </summary>
		/// <param name="wall"></param>
		/// <returns></returns>
		private PolygonLocationEnum GetWallLocation(LineObject wall)
		{
			// Same rule as for footings: first Outline polygon, or Outside when there is none.
			for (int i=0; i<this.dp.Polygons.Count; i++)
			{
				if (this.dp.Polygons[i].Layer==LayerEnum.Outline.ToString())
				{
					PolygonObject polygon=this.dp.Polygons[i];
					return polygon.GetDuplicatedLocation(wall);
				}
			}

			return PolygonLocationEnum.Outside;
		}
		/// <summary>
		/// ポイントの位置を求める。
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		private PolygonLocationEnum GetPointLocation(PointF point)
		{
			// Uses GetLocation for a bare point rather than the line overlap test used for
			// footings and walls; Outside when no Outline polygon exists.
			for (int i=0; i<this.dp.Polygons.Count; i++)
			{
				if (this.dp.Polygons[i].Layer==LayerEnum.Outline.ToString())
				{
					PolygonObject polygon=this.dp.Polygons[i];
					return polygon.GetLocation(point);
				}
			}

			return PolygonLocationEnum.Outside;
		}
		private void LoadCsvData(string fileName)
		{
			// StreamReader.Null marks that the file was never opened, so the finally block closes
			// only a reader that exists.
			StreamReader sr = StreamReader.Null;
			try
			{
				// Encoding.Default reads the file in the system's default code page.
				sr = new StreamReader(fileName, System.Text.Encoding.Default);
			
				int rowindex=0;
				string contents=string.Empty;
				string title=string.Empty;
				StringBuilder job=new StringBuilder();
				StringBuilder baseLine=new StringBuilder();
				StringBuilder load=new StringBuilder();
				StringBuilder scol=new StringBuilder();
				StringBuilder column=new StringBuilder();
				StringBuilder wall=new StringBuilder();
			
				while (sr.Peek()!=-1)
				{
					// The first row is kept apart as the header and never parsed as data.
					rowindex++;
					string str=sr.ReadLine().Trim();
					if (rowindex==1) contents=str;
					else if (str.Length>1 && str.Substring(0,1)==":") title=str.Substring(1);
					else
					{
						// A blank row, including one of only spaces, ends reading entirely; any
						// rows after it are ignored.
						if (str.Trim()==string.Empty)
						{
							break;
						}

						// Rows are collected per section with CRLF endings; rows before any title
						// or under an unknown title are dropped.
						str+="\r\n";
						if (title=="物件情報") job.Append(str);
						else if (title=="通り芯") baseLine.Append(str);
						else if (title=="外形線") scol.Append(str);
						else if (title=="壁") wall.Append(str);
						else if (title=="柱") column.Append(str);
						else if (title=="荷重") load.Append(str);
					}
				}

				// The drawing is cleared only after the whole file is read, so a read error leaves
				// the existing drawing as it was.
				this.dp.ClearAll(false);
			
				// The trailing CRLF is cut off before each loader runs. A section needs more than
				// three characters, so a single one-character row ("a" plus CRLF, length 3) is
				// skipped. Job info loads first because it may redraw the grid before grid lines,
				// outline, walls, columns and loads follow.
				if (job.Length>3) LoadJobInfo(job.ToString().Substring(0, job.Length-2));
				if (baseLine.Length>3) LoadBaseLine(baseLine.ToString().Substring(0, baseLine.Length-2));
				if (scol.Length>3) LoadOutline(scol.ToString().Substring(0, scol.Length-2));
				if (wall.Length>3) LoadWalls(wall.ToString().Substring(0, wall.Length-2));
				if (column.Length>3) LoadColumns(column.ToString().Substring(0, column.Length-2));
				if (load.Length>3) CreateLoadTable(load.ToString().Substring(0, load.Length-2));
			}
			catch (Exception ex)
			{
				// The message is passed on without adding this method's name.
				throw new System.ApplicationException(ex.Message);
			}
			finally
			{
				// SetLayerStatus runs whether loading succeeded or failed.
				if (sr!=StreamReader.Null) sr.Close();
				SetLayerStatus();
			}
		}
		/// <summary>
		/// Parses "key,value" rows into `dp.JobInfo` entries. Rows with any other number of commas
		/// are ignored, as are unknown keys. Numeric keys are checked with IsNumeric and throw on
		/// bad values. The floor-count row must come before any per-floor row, since it allocates
		/// the arrays those rows fill.
		/// </summary>
		private void LoadJobInfo(string contents)
		{
			try
			{
				float rawx=0f, rawy=0f;
			
				int floornumber=1;
				float[] floorheight=null;
				float[] windx=null;
				float[] windy=null;
				float[] quakex=null;
				float[] quakey=null;

				string[] rows=contents.Replace("\r\n", "\n").Split('\n');
				for (int i=0; i<rows.Length; i++)
				{
					string[] datas=rows[i].Split(',');
					if (datas.Length==2)
					{
						if (datas[0]=="日付")
						{
							// A value that is not a valid date is skipped without an error.
							if (Information.IsDate(datas[1])) this.dp.JobInfo.Set("CreationDate", Convert.ToDateTime(datas[1]));
						}
						else if (datas[0]=="物件名") this.dp.JobInfo.Set("JobTitle", datas[1]);
						else if (datas[0]=="建築主") this.dp.JobInfo.Set("Client", datas[1]);
						else if (datas[0]=="建設地") this.dp.JobInfo.Set("BuildAddress", datas[1]);
						else if (datas[0]=="会社名") this.dp.JobInfo.Set("Company", datas[1]);
						else if (datas[0]=="事務所登録No") this.dp.JobInfo.Set("Office", datas[1]);
						else if (datas[0]=="設計者") this.dp.JobInfo.Set("Staff", datas[1]);
						else if (datas[0]=="建築士No") this.dp.JobInfo.Set("Architect", datas[1]);
						else if (datas[0]=="計算書タイトル") this.dp.JobInfo.Set("Title", datas[1]);
						else if (datas[0]=="描画エリア")
						{
							// The drawing area is written as width "x" height; for example
							// "12000x9000" gives rawx 12000 and rawy 9000, kept for the redraw
							// after all rows are read.
							string[] areas=datas[1].Split('x');
							if (areas.Length==2)
							{
								if (Information.IsNumeric(areas[0]) && Information.IsNumeric(areas[1]))
								{
									rawx=Convert.ToSingle(areas[0]);
									rawy=Convert.ToSingle(areas[1]);
									this.dp.JobInfo.Set("DrawingAreaX", areas[0]);
									this.dp.JobInfo.Set("DrawingAreaY", areas[1]);
								}
								else
								{
									throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(描画ｴﾘｱ)の型が異なります。("+this.Name+".LoadJobInfo)");
								}
							}
							else
							{
								throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(描画ｴﾘｱ)の型が異なります。("+this.Name+".LoadJobInfo)");
							}
						}
						else if (datas[0]=="基本グリッド")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("GridPitch", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(基本ｸﾞﾘｯﾄﾞ)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="工法名") this.dp.JobInfo.Set("Construction", datas[1]);
						else if (datas[0]=="構造区分") this.dp.JobInfo.Set("Structure", datas[1]);
						else if (datas[0]=="建物階数")
						{
							if (Information.IsNumeric(datas[1]))
							{
								// Allocates one slot per floor for heights, seismic and wind
								// forces; a later floor-count row reallocates them and discards
								// values already read.
								floornumber =Convert.ToInt32(datas[1]);
								floorheight =new float[floornumber];
								windx =new float[floornumber];
								windy =new float[floornumber];
								quakex =new float[floornumber];
								quakey =new float[floornumber];
								string data=Fd.ToWideString(floornumber.ToString());
								// One floor gets the single-storey wording; otherwise the count is
								// converted by Fd.ToWideString and followed by the storey suffix.
								if (floornumber==1) this.dp.JobInfo.Set("BuildSize", "平屋建て");
								else this.dp.JobInfo.Set("BuildSize", data+"階建て");
							}
							else
							{
								throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(階数)の型が異なります。("+this.Name+".LoadJobInfo)");
							}
						}
						else if (datas[0]=="ペントハウス")
						{
							// The flag is only ever set to true; a value without 有 leaves the key
							// unchanged.
							if (datas[1].IndexOf("有")!=-1) this.dp.JobInfo.Set("HasPentHouse", true);
						}
						else if (datas[0]=="建設地域") this.dp.JobInfo.Set("BuildRegion", datas[1]);
						else if (datas[0]=="防耐火区分") this.dp.JobInfo.Set("FireProof", datas[1]);
						else if (datas[0]=="地域係数")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("QuakeZoneCoef", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(地域係数)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="粗度区分") this.dp.JobInfo.Set("Roughness", datas[1]);
						else if (datas[0]=="基準風速")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("WindSpeed", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(基準風速)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="積雪仕様") this.dp.JobInfo.Set("SnowSpec", datas[1]);
						else if (datas[0]=="建物仕様") this.dp.JobInfo.Set("BuildSpec", datas[1]);
						else if (datas[0]=="最高高さ")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("MaxHeight", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(最高高さ)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="軒高")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("EaveHeight", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(軒高)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0].IndexOf("階階高")!=-1)
						{
							if (floorheight==null) throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(建物階数)が正しくｾｯﾄされていません。("+this.Name+".LoadJobInfo)");
							// The floor number is taken from the first character only, so "2階階高"
							// gives index 2 and fills floorheight[1]; floor 0 or a floor above the
							// count makes the array access throw.
							if (Information.IsNumeric(datas[0].Substring(0,1)) && Information.IsNumeric(datas[1]))
							{
								int index=Convert.ToInt32(datas[0].Substring(0,1));
								floorheight[index-1]=Convert.ToSingle(datas[1]);
							}
							else
							{
								throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(階高)の型が異なります。("+this.Name+".LoadJobInfo)");
							}
						}
						else if (datas[0]=="1階床高")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("FloorLevel", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(1階床高)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0].IndexOf("階床面積")!=-1)
						{
							// Every per-floor area row writes the same TotalArea key, so the last
							// such row read is kept.
							if (Information.IsNumeric(datas[0].Substring(0,1)) && Information.IsNumeric(datas[1]))
							{
								int index=Convert.ToInt32(datas[0].Substring(0,1));
								this.dp.JobInfo.Set("TotalArea", datas[1]);
							}
							else
							{
								throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(各階床面積)の型が異なります。("+this.Name+".LoadJobInfo)");
							}
						}
						else if (datas[0]=="延べ床面積")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("FloorArea", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(延べ床面積)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="1階壁高")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("WallHeight", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(1階壁高)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="反曲点高比")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("Inflection", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(反曲点高比)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0].IndexOf("階地震力X")!=-1)
						{
							// Seismic and wind rows follow the same pattern as floor heights: the
							// floor-count row must come first and the leading digit picks the
							// slot.
							if (quakex==null) throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(建物階数)が正しくｾｯﾄされていません。("+this.Name+".LoadJobInfo)");
							if (Information.IsNumeric(datas[0].Substring(0,1)) && Information.IsNumeric(datas[1]))
							{
								int index=Convert.ToInt32(datas[0].Substring(0,1));
								quakex[index-1]=Convert.ToSingle(datas[1]);
							}
							else
							{
								throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(地震力)の型が異なります。("+this.Name+".LoadJobInfo)");
							}
						}
						else if (datas[0].IndexOf("階地震力Y")!=-1)
						{
							if (quakey==null) throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(建物階数)が正しくｾｯﾄされていません。("+this.Name+".LoadJobInfo)");
							if (Information.IsNumeric(datas[0].Substring(0,1)) && Information.IsNumeric(datas[1]))
							{
								int index=Convert.ToInt32(datas[0].Substring(0,1));
								quakey[index-1]=Convert.ToSingle(datas[1]);
							}
							else
							{
								throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(地震力)の型が異なります。("+this.Name+".LoadJobInfo)");
							}
						}
						else if (datas[0].IndexOf("階風圧力X")!=-1)
						{
							if (windx==null) throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(建物階数)が正しくｾｯﾄされていません。("+this.Name+".LoadJobInfo)");
							if (Information.IsNumeric(datas[0].Substring(0,1)) && Information.IsNumeric(datas[1]))
							{
								int index=Convert.ToInt32(datas[0].Substring(0,1));
								windx[index-1]=Convert.ToSingle(datas[1]);
							}
							else
							{
								throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(風圧力)の型が異なります。("+this.Name+".LoadJobInfo)");
							}
						}
						else if (datas[0].IndexOf("階風圧力Y")!=-1)
						{
							if (windy==null) throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(建物階数)が正しくｾｯﾄされていません。("+this.Name+".LoadJobInfo)");
							if (Information.IsNumeric(datas[0].Substring(0,1)) && Information.IsNumeric(datas[1]))
							{
								int index=Convert.ToInt32(datas[0].Substring(0,1));
								windy[index-1]=Convert.ToSingle(datas[1]);
							}
							else
							{
								throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(風圧力)の型が異なります。("+this.Name+".LoadJobInfo)");
							}
						}
						else if (datas[0]=="地盤種別") this.dp.JobInfo.Set("SoilType", datas[1]);
						else if (datas[0]=="基礎種別") this.dp.JobInfo.Set("FootingType", datas[1]);
						else if (datas[0]=="地耐力")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("SoilCapacity", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(地耐力)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="立上り高")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("FootingTopLevel", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(立上り高)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="根入深さ")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("FootingDepth", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(根入深さ)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="スラブレベル")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("SlabLevel", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(ｽﾗﾌﾞﾚﾍﾞﾙ)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="スラブ厚")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("SlabThickness", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(ｽﾗﾌﾞ厚)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="ベース厚")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("BaseThickness", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(ﾍﾞｰｽ厚)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
						else if (datas[0]=="フック")
						{
							// As with the penthouse flag, only a value containing 有 sets the hook
							// flag.
							if (datas[1].IndexOf("有")!=-1) this.dp.JobInfo.Set("HasStirrupHook", true);
						}
						else if (datas[0]=="Fc")
						{
							if (Information.IsNumeric(datas[1])) this.dp.JobInfo.Set("Fc", datas[1]);
							else throw new System.ApplicationException("物件情報ﾃﾞｰﾀ(Fc)の型が異なります。("+this.Name+".LoadJobInfo)");
						}
					}
				}

				StringBuilder sb1, sb2, sb3, sb4, sb5;
				sb1=new StringBuilder();
				sb2=new StringBuilder();
				sb3=new StringBuilder();
				sb4=new StringBuilder();
				sb5=new StringBuilder();
				// Per-floor values are joined with "|" in floor order. For example, heights 2900
				// and 2800 give "2900|2800". These arrays exist only if the floor-count row was
				// read; without it the per-floor keys are left unset, so the defaults apply.
				for (int i=0; floorheight!=null && i<floornumber; i++)
				{
					sb1.Append(floorheight[i].ToString());
					sb4.Append(windx[i].ToString());
					sb5.Append(windy[i].ToString());
					sb2.Append(quakex[i].ToString());
					sb3.Append(quakey[i].ToString());
					if (i<floornumber-1)
					{
						sb1.Append("|");
						sb4.Append("|");
						sb5.Append("|");
						sb2.Append("|");
						sb3.Append("|");
					}
				}
				if (floorheight!=null)
				{
					this.dp.JobInfo.Set("FloorHeight", sb1.ToString());
					this.dp.JobInfo.Set("QuakeX", sb2.ToString());
					this.dp.JobInfo.Set("QuakeY", sb3.ToString());
					this.dp.JobInfo.Set("WindX", sb4.ToString());
					this.dp.JobInfo.Set("WindY", sb5.ToString());
				}
				// The grid is redrawn only when both drawing-area dimensions were read and
				// nonzero, and only after all rows are read, so the order of rows does not matter
				// for it.
				if(rawx != 0 && rawy != 0)
				{
					RedrawBaseLine(new SizeF((rawx), (rawy)));
				}
			}
			catch (Exception ex)
			{
				throw new System.ApplicationException(ex.Message+"("+this.Name+".LoadJobInfo)");
			}
		}
	}
}
