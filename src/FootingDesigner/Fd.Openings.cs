/*
 * Derives footing-design data from the objects of a DrawingPanel, selecting each kind of object by
 * comparing its Layer string with a LayerEnum name. The data covers a cantilever slab's direction,
 * slab blocks on a footing line, the slab area around a block, vent holes on a footing, a
 * footing's opening spans and the walls at an opening's ends. Cantilever direction comes from
 * which sides of the slab are touched by neighbouring slab areas. GetOpenings cuts the footing
 * line at walls, columns and crossing footings, or at frame-bearing walls in a frame structure. It
 * then moves the end pieces onto outside supports, removes the cantilever part and builds one
 * Opening per piece. Most methods rethrow any failure as an ApplicationException that carries only
 * the message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SYRALIO;
using Keys = System.Windows.Forms.Keys;

namespace FootingDesigner
{
	//============
	//  Fd  基礎
	//============
	public partial class Fd : IDisposable
	{
		/// <summary>
		/// 片持ちｽﾗﾌﾞの片持ち方向を調べる
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="targetSlab"></param>
		/// <returns></returns>
		private string GetSlabCantiDirection(DrawingPanel dp, PolygonObject targetSlab)
		{
			// Collects every SlabArea polygon except the target; these are the candidates that may
			// share an edge with it.
			List<PolygonObject> ary = new List<PolygonObject>();

			try
			{
				// Only the presence of the IsXCanti or IsYCanti key is checked, never its value; a
				// slab with neither key returns an empty string without any scanning.
				if (!targetSlab.Info.ContainsKey("IsXCanti") && !targetSlab.Info.ContainsKey("IsYCanti")) return string.Empty;


				for (int i = 0; i < dp.Polygons.Count; i++)
				{
					if (dp.Polygons[i].Layer == LayerEnum.SlabArea.ToString())
					{
						if (!dp.Polygons[i].Equals(targetSlab))
						{
							ary.Add(dp.Polygons[i]);
						}
					}
				}

				//周りのスラブ状況を調べる
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < ary.Count; i++)
				{
					for (int j = 0; j < ary[i].Side.Length; j++)
					{
						PolygonObject slab = ary[i];
						LineObject lineSlab = slab.Side[j];

						// The side of the target that each neighbour edge overlaps is stored as
						// its enum name, giving a string such as "LeftSide|LeftSide|TopSide".
						// Repeated names do no harm, because the string is only tested with
						// Contains.
						string tmp = targetSlab.GetDuplicatedLocation(lineSlab).ToString();
						if (tmp != PolygonLocationEnum.NoLine.ToString())
						{
							if (sb.Length > 0) sb.Append("|");
							sb.Append(tmp);
						}
					}
				}

				// With no touching neighbour the direction cannot be decided; this exception is
				// caught below and rethrown with the same message.
				if (sb.Length == 0) throw new ApplicationException("片持ちｽﾗﾌﾞの周囲にｽﾗﾌﾞがありません。");


				//片持ち確認
				string ret = string.Empty;
				string[] retAry = sb.ToString().Split('|');

				// The cantilever points away from the supported side: neighbours only on LeftSide
				// give "Right", and neighbours only on BottomSide give "Top". With both keys the X
				// and Y results are joined, e.g. "Right|Bottom". Neighbours on both opposite sides
				// give nothing for that axis.
				if (targetSlab.Info.ContainsKey("IsXCanti") && targetSlab.Info.ContainsKey("IsYCanti"))
				{
					if (retAry.Contains("LeftSide") && !retAry.Contains("RightSide"))
					{
						if (ret != string.Empty) ret += "|";
						ret += "Right";
					}
					else if (retAry.Contains("RightSide") && !retAry.Contains("LeftSide"))
					{
						if (ret != string.Empty) ret += "|";
						ret += "Left";
					}

					if (retAry.Contains("BottomSide") && !retAry.Contains("TopSide"))
					{
						if (ret != string.Empty) ret += "|";
						ret += "Top";
					}
					else if (retAry.Contains("TopSide") && !retAry.Contains("BottomSide"))
					{
						if (ret != string.Empty) ret += "|";
						ret += "Bottom";
					}
				}
				else if (targetSlab.Info.ContainsKey("IsXCanti"))
				{
					if (retAry.Contains("LeftSide") && !retAry.Contains("RightSide"))
					{
						ret = "Right";
					}
					else if (retAry.Contains("RightSide") && !retAry.Contains("LeftSide"))
					{
						ret = "Left";
					}
				}
				else
				{
					// With only IsYCanti, just the bottom and top neighbours decide the result.
					if (retAry.Contains("BottomSide") && !retAry.Contains("TopSide"))
					{
						ret = "Top";
					}
					else if (retAry.Contains("TopSide") && !retAry.Contains("BottomSide"))
					{
						ret = "Bottom";
					}
				}

				// No result means no neighbour on the cantilever axis, or neighbours on both of
				// its sides; both cases are treated as a setup error.
				if (ret == string.Empty) throw new ApplicationException("片持ちｽﾗﾌﾞの設定に不備があります。");


				return ret;
			}
			catch (Exception err)
			{
				// Every exception, including the two thrown above, becomes a new
				// ApplicationException with the message only; the original type and stack trace
				// are not kept.
				throw new ApplicationException(err.Message);
			}
			finally
			{
				ary = null;
			}

		}

		/// <summary>
		/// 片持ちｽﾗﾌﾞの片持ち方向を調べる
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="dl"></param>
		/// <returns></returns>
		private string GetSlabCantiInfo(DrawingPanel dp, DistributedLoad dl)
		{
			// Unlike GetSlabCantiDirection, this method first finds the target slab itself: the
			// SlabArea polygon that holds the load's Area. All other slab areas go into ary.
			List<PolygonObject> ary = new List<PolygonObject>();

			try
			{
				PolygonObject targetSlab = null;

				for (int i = 0; i < dp.Polygons.Count; i++)
				{
					if (dp.Polygons[i].Layer == LayerEnum.SlabArea.ToString())
					{
						// If more than one slab holds the area, the last one in list order becomes
						// the target, and none of the matching slabs are added to ary.
						if (dp.Polygons[i].IsInsideOrOnline(dl.Area)) targetSlab = dp.Polygons[i];
						else ary.Add(dp.Polygons[i]);
					}
				}

				// A load outside every slab area, or a slab without cantilever keys, gives an
				// empty string.
				if (targetSlab == null || (!targetSlab.Info.ContainsKey("IsXCanti") && !targetSlab.Info.ContainsKey("IsYCanti"))) return string.Empty;


				//周りのスラブ状況を調べる
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < ary.Count; i++)
				{
					for (int j = 0; j < ary[i].Side.Length; j++)
					{
						PolygonObject slab = ary[i];
						LineObject lineSlab = slab.Side[j];

						// From here on the neighbour scan and direction rules match
						// GetSlabCantiDirection, e.g. neighbours only on TopSide with IsYCanti
						// give "Bottom".
						string tmp = targetSlab.GetDuplicatedLocation(lineSlab).ToString();
						if (tmp != PolygonLocationEnum.NoLine.ToString())
						{
							if (sb.Length > 0) sb.Append("|");
							sb.Append(tmp);
						}
					}
				}

				if (sb.Length == 0) throw new ApplicationException("片持ちｽﾗﾌﾞの周囲にｽﾗﾌﾞがありません。");


				//片持ち確認
				string ret = string.Empty;
				string[] retAry = sb.ToString().Split('|');

				if (targetSlab.Info.ContainsKey("IsXCanti") && targetSlab.Info.ContainsKey("IsYCanti"))
				{
					if (retAry.Contains("LeftSide") && !retAry.Contains("RightSide"))
					{
						if (ret != string.Empty) ret += "|";
						ret += "Right";
					}
					else if (retAry.Contains("RightSide") && !retAry.Contains("LeftSide"))
					{
						if (ret != string.Empty) ret += "|";
						ret += "Left";
					}

					if (retAry.Contains("BottomSide") && !retAry.Contains("TopSide"))
					{
						if (ret != string.Empty) ret += "|";
						ret += "Top";
					}
					else if (retAry.Contains("TopSide") && !retAry.Contains("BottomSide"))
					{
						if (ret != string.Empty) ret += "|";
						ret += "Bottom";
					}
				}
				else if (targetSlab.Info.ContainsKey("IsXCanti"))
				{
					if (retAry.Contains("LeftSide") && !retAry.Contains("RightSide"))
					{
						ret = "Right";
					}
					else if (retAry.Contains("RightSide") && !retAry.Contains("LeftSide"))
					{
						ret = "Left";
					}
				}
				else
				{
					if (retAry.Contains("BottomSide") && !retAry.Contains("TopSide"))
					{
						ret = "Top";
					}
					else if (retAry.Contains("TopSide") && !retAry.Contains("BottomSide"))
					{
						ret = "Bottom";
					}
				}

				if (ret == string.Empty) throw new ApplicationException("片持ちｽﾗﾌﾞの設定に不備があります。");


				return ret;
			}
			catch (Exception err)
			{
				throw new ApplicationException(err.Message);
			}
			finally
			{
				ary = null;
			}

		}

		/// <summary>
		/// 基礎線上にあるｽﾗﾌﾞ配置ﾌﾞﾛｯｸを検索する
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="footing"></param>
		/// <returns></returns>
		private Polygons GetSlabBlocks(DrawingPanel dp, LineObject footing)
		{
			// Gathers SlabBlock polygons and rectangles that have at least one side overlapping
			// the footing line.
			Polygons ret = new Polygons();
			for (int i = 0; i < dp.Polygons.Count; i++)
			{
				if (dp.Polygons[i].Layer == LayerEnum.SlabBlock.ToString())
				{
					PolygonObject poly = dp.Polygons[i];
					for (int j = 0; j < poly.Side.Length; j++)
					{
						LineObject line = poly.Side[j];
						if (line.IsDuplicate(footing))
						{
							ret.Add(poly);
							// Stops at the first overlapping side, so a block is added once even
							// when several of its sides overlap.
							break;
						}
					}
				}
			}
			for (int i = 0; i < dp.Rectangles.Count; i++)
			{
				if (dp.Rectangles[i].Layer == LayerEnum.SlabBlock.ToString())
				{
					// Rectangles are added as the polygons returned by ToPolygon, not as the
					// rectangle objects.
					PolygonObject poly = dp.Rectangles[i].ToPolygon();
					for (int j = 0; j < poly.Side.Length; j++)
					{
						LineObject line = poly.Side[j];
						if (line.IsDuplicate(footing))
						{
							ret.Add(poly);
							break;
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// ｽﾗﾌﾞ配置ﾌﾞﾛｯｸが入っているｽﾗﾌﾞ範囲を検索する
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="slabBlock"></param>
		/// <returns></returns>
		public PolygonObject GetSlabArea(DrawingPanel dp, PolygonObject slabBlock)
		{
			// Returns the first SlabArea polygon in list order that holds the block inside or on
			// its outline, or null when none does.
			for (int j = 0; j < dp.Polygons.Count; j++)
			{
				if (dp.Polygons[j].Layer == LayerEnum.SlabArea.ToString())
				{
					PolygonObject slab = dp.Polygons[j];
					if (slab.IsInsideOrOnline(slabBlock)) return slab;
				}
			}
			return null;
		}

		/// <summary>
		/// 基礎にあるベント孔リストを取得する
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="ft"></param>
		/// <returns></returns>
		public List<VentHole> GetVentHoles(DrawingPanel dp, Footing ft)
		{
			try
			{
				List<VentHole> ret = new List<VentHole>();
				// Keeps VentHole-layer points that lie on the footing line and whose marker shape
				// matches the footing's direction.
				for (int i = 0; i < dp.Points.Count; i++)
				{
					if (dp.Points[i].Layer == LayerEnum.VentHole.ToString())
					{
						PointObject vh = dp.Points[i];
						if (ft.LObject.Contains(vh.Point, false))
						{
							// Horizontal footings accept Diamond or Rectangle markers, and other
							// footings accept UpArrow or DownArrow markers; points with any other
							// shape are skipped.
							if (ft.IsHorizontal)
							{
								if (vh.Shape == PointShapeEnum.Diamond || vh.Shape == PointShapeEnum.Rectangle)
								{
									VentHole v = new VentHole(this, dp, vh, ft);
									ret.Add(v);
								}
							}
							else
							{
								if (vh.Shape == PointShapeEnum.DownArrow || vh.Shape == PointShapeEnum.UpArrow)
								{
									VentHole v = new VentHole(this, dp, vh, ft);
									ret.Add(v);
								}
							}
						}
					}
				}
				return ret;
			}
			catch (Exception err)
			{
				throw new ApplicationException(err.Message);
			}
		}

		/// <summary>
		/// 開口部を取得する
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="fg"></param>
		/// <returns></returns>
		public List<Opening> GetOpenings(DrawingPanel dp, Footing fg)
		{
			// items holds the footing pieces as they are cut and trimmed; the other three lists
			// are scratch point lists.
			List<LineObject> items = new List<LineObject>();
			List<PointF> splitPoints = new List<PointF>();
			List<PointF> leftSupports = new List<PointF>();
			List<PointF> rightSupports = new List<PointF>();

			try
			{
				string[] FloorTypeEnums = { LayerEnum.LineFooting.ToString() };
				string[] WallTypeEnums = { LayerEnum.Wall1.ToString() };
				string[] ColumnTypeEnums = { LayerEnum.Column1.ToString() };

				if (!IsFrameStructure)
				{
					// When the footing's IsFulcrumCrossPoint or UseSpanTable is set, crossing
					// footings also split the line and count as supports at the ends.
					bool isFooting = Footing.IsFulcrumCrossPoint || UseSpanTable;

					// Cutting starts from the whole footing line as a single piece.
					items.Add(fg.LObject.Clone());

					//開口の接続する端部に
					Lines duplLines = dp.Lines.SearchDuplicatedLines(WallTypeEnums, fg.LObject);
					// For each wall overlapping the footing, each overlapping piece is replaced by
					// what GetSubtracted leaves of it. The inner loop searches again because one
					// wall may cover several pieces, and it ends when no piece overlaps the wall.
					for (int i = 0; i < duplLines.Count; i++)
					{
						LineObject wall = duplLines[i];
						while (items.Count > 0)
						{
							LineObject item = items.Find(l => l.IsDuplicate(wall));
							if (item == null)
							{
								break;
							}
							Lines l1 = item.GetSubtracted(wall);
							items.Remove(item);
							if (l1.Count > 0)
							{
								items.AddRange(l1.ToList());
							}
						}
					}

					//柱型で分割する
					Lines l2 = new Lines();
					// The loop runs backwards because items.Remove shrinks the list. Divided
					// pieces wait in l2 and are appended afterwards, so they are not split a
					// second time.
					for (int i = items.Count - 1; i >= 0; i--)
					{
						LineObject l = items[i];
						// splitPoints is rebuilt for each piece from the column points lying on
						// it.
						splitPoints = dp.Points.SearchOnLine(ColumnTypeEnums, l, false).ToPointFList();

						//基礎で分割する
						if (isFooting)
						{
							List<PointF> tmpList = GetCrossingPoint(dp, FloorTypeEnums, l);
							for (int j = 0; j < tmpList.Count; j++)
							{
								PointF p = tmpList[j];
								if (!splitPoints.Contains(p)) splitPoints.Add(p);
							}
						}

						// Pieces without any split point stay in items unchanged.
						if (splitPoints.Count > 0)
						{
							l2.AddLines(l.GetDivided(splitPoints.ToArray()));
							items.Remove(l);
						}
					}
					items.AddRange(l2.ToList());


					//最大以上最大以下の補正
					LineSortComparer pc = new LineSortComparer();
					// After sorting, items[0] is treated as the start-side piece and the last item
					// as the end-side piece.
					items.Sort(pc);

					if (items.Count > 0)
					{
						//最大以下の補正
						LineObject smallest = items[0];
						LineObject neighbor1 = dp.Lines.SearchNeighbor(FloorTypeEnums, fg.LObject, true);
						Lines csLines = dp.Lines.SearchCrossLines(FloorTypeEnums, fg.LObject, fg.Start, true);
						bool isCapPoint = false;
						// The start is a cap point when more than one footing crosses there, or
						// when the single crossing footing contains fg.Start.
						if (csLines.Count > 0) isCapPoint = csLines.Count > 1 || csLines[0].Contains(fg.Start, false);
						// The first piece is moved only if it still begins at fg.Start and a
						// neighbouring footing exists on that side. When crossings count as
						// supports, the start must also not be a cap point.
						if (smallest.Left.Equals(fg.Start) && neighbor1 != null && (!isFooting || !isCapPoint))
						{
							// Support candidates on the start side are the right ends of walls and
							// the column points found to the left of the footing.
							Lines l3 = dp.Lines.GetLeftLines(WallTypeEnums, fg.LObject);
							for (int j = 0; j < l3.Count; j++)
							{
								if (!leftSupports.Contains(l3[j].Right)) leftSupports.Add(l3[j].Right);
							}
							Points l4 = dp.Points.GetLeftOnLinePoints(ColumnTypeEnums, fg.LObject);
							for (int j = 0; j < l4.Count; j++)
							{
								if (!leftSupports.Contains(l4[j].Point)) leftSupports.Add(l4[j].Point);
							}
							PointFSortComparer ptComp = new PointFSortComparer();
							leftSupports.Sort(ptComp);

							if (leftSupports.Count > 0)
							{
								// The last point after sorting is used as the support.
								PointF p = leftSupports[leftSupports.Count - 1];
								// The end moved is the one with the smaller X, or the smaller Y
								// for a vertical piece, whichever of Start or End that is.
								if (!smallest.IsVertical)
								{
									if (smallest.Sx < smallest.Ex) smallest.Start = p;
									else smallest.End = p;
								}
								else
								{
									if (smallest.Sy < smallest.Ey) smallest.Start = p;
									else smallest.End = p;
								}
							}
						}

						//最大以上の補正
						LineObject biggest = items[items.Count - 1];
						LineObject neighbor2 = dp.Lines.SearchNeighbor(FloorTypeEnums, fg.LObject, false);
						Lines csLines2 = dp.Lines.SearchCrossLines(FloorTypeEnums, fg.LObject, fg.End, true);
						bool isCapPoint2 = false;
						if (csLines2.Count > 0) isCapPoint2 = csLines2.Count > 1 || csLines2[0].Contains(fg.End, false);
						if (biggest.Right.Equals(fg.End) && neighbor2 != null && (!isFooting || !isCapPoint2))
						{
							Lines l3 = dp.Lines.GetRightLines(WallTypeEnums, fg.LObject);
							for (int j = 0; j < l3.Count; j++)
							{
								if (!rightSupports.Contains(l3[j].Left)) rightSupports.Add(l3[j].Left);
							}
							Points l4 = dp.Points.GetRightOnLinePoints(ColumnTypeEnums, fg.LObject);
							for (int j = 0; j < l4.Count; j++)
							{
								if (!rightSupports.Contains(l4[j].Point)) rightSupports.Add(l4[j].Point);
							}
							PointFSortComparer ptComp = new PointFSortComparer();
							rightSupports.Sort(ptComp);

							if (rightSupports.Count > 0)
							{
								PointF p = rightSupports[0];
								if (!biggest.IsVertical)
								{
									if (biggest.Sx < biggest.Ex) biggest.End = p;
									else biggest.Start = p;
								}
								else
								{
									if (biggest.Sy < biggest.Ey) biggest.End = p;
									else biggest.Start = p;
								}
							}
						}
					}
				}
				else
				{
					// In a frame structure only walls tagged FrameBearing split the line, together
					// with the columns on it. Overlapping walls add both of their ends if strictly
					// inside the footing. Crossing walls add their start, or else their end, with
					// duplicates skipped.
					Points divPnts = new Points();
					Lines duplLines = dp.Lines.SearchDuplicatedLines(WallTypeEnums, fg.LObject);
					for (int i = 0; i < duplLines.Count; i++)
					{
						LineObject current = duplLines[i];
						if (current.Tag == WallTypeEnum.FrameBearing.ToString())
						{
							if (fg.LObject.Contains(current.Left, true))
							{
								PointObject pnt = new PointObject(current.Left);
								divPnts.Add(pnt);
							}
							if (fg.LObject.Contains(current.Right, true))
							{
								PointObject pnt = new PointObject(current.Right);
								divPnts.Add(pnt);
							}
						}
					}

					Lines crossings = dp.Lines.SearchCrossLines(WallTypeEnums, fg.LObject);
					for (int i = 0; i < crossings.Count; i++)
					{
						LineObject w = crossings[i];
						if (w.Tag == WallTypeEnum.FrameBearing.ToString())
						{
							if (fg.LObject.Contains(w.Start, true))
							{
								PointObject pnt = new PointObject(w.Start);
								if (!divPnts.ContainsPoint(pnt)) divPnts.Add(pnt);
							}
							else if (fg.LObject.Contains(w.End, true))
							{
								PointObject pnt = new PointObject(w.End);
								if (!divPnts.ContainsPoint(pnt)) divPnts.Add(pnt);
							}
						}
					}
					divPnts.AddPoints(dp.Points.SearchOnLine(ColumnTypeEnums, fg.LObject));
					Lines l = fg.LObject.Clone().GetDivided(divPnts);
					for (int i = 0; i < l.Count; i++)
					{
						items.Add(l[i]);
					}

					//最大以上最大以下の補正
					LineSortComparer pc = new LineSortComparer();
					items.Sort(pc);

					if (items.Count > 0)
					{
						//最大以下の補正
						LineObject smallest = items[0];
						// The first piece is moved only when fg.Start is not itself a division
						// point.
						if (smallest.Left.Equals(fg.Start) && divPnts.Search(fg.Start) == null)
						{
							// Candidates here are column points and the right ends of FrameBearing
							// walls lying to the left.
							Points l1 = dp.Points.GetLeftOnLinePoints(ColumnTypeEnums, fg.LObject);
							for (int j = 0; j < l1.Count; j++)
							{
								if (!leftSupports.Contains(l1[j].Point)) leftSupports.Add(l1[j].Point);
							}
							Lines l2 = dp.Lines.GetLeftLines(WallTypeEnums, fg.LObject);
							for (int j = 0; j < l2.Count; j++)
							{
								if (l2[j].Tag == WallTypeEnum.FrameBearing.ToString())
								{
									if (!leftSupports.Contains(l2[j].Right)) leftSupports.Add(l2[j].Right);
								}
							}
							PointFSortComparer ptComp = new PointFSortComparer();
							leftSupports.Sort(ptComp);

							if (leftSupports.Count > 0)
							{
								PointF p = leftSupports[leftSupports.Count - 1];
								if (!smallest.IsVertical)
								{
									if (smallest.Sx < smallest.Ex) smallest.Start = p;
									else smallest.End = p;
								}
								else
								{
									if (smallest.Sy < smallest.Ey) smallest.Start = p;
									else smallest.End = p;
								}
							}
						}

						//最大以上の補正
						LineObject biggest = items[items.Count - 1];
						// Mirrors the start-side rule, using columns and FrameBearing wall left
						// ends on the right and the first sorted point.
						if (biggest.Right.Equals(fg.End) && divPnts.Search(fg.End) == null)
						{
							Points l1 = dp.Points.GetRightOnLinePoints(ColumnTypeEnums, fg.LObject);
							for (int j = 0; j < l1.Count; j++)
							{
								if (!rightSupports.Contains(l1[j].Point)) rightSupports.Add(l1[j].Point);
							}
							Lines l2 = dp.Lines.GetRightLines(WallTypeEnums, fg.LObject);
							for (int j = 0; j < l2.Count; j++)
							{
								if (l2[j].Tag == WallTypeEnum.FrameBearing.ToString())
								{
									if (!rightSupports.Contains(l2[j].Left)) rightSupports.Add(l2[j].Left);
								}
							}
							PointFSortComparer ptComp = new PointFSortComparer();
							rightSupports.Sort(ptComp);

							if (rightSupports.Count > 0)
							{
								PointF p = rightSupports[0];
								if (!biggest.IsVertical)
								{
									if (biggest.Sx < biggest.Ex) biggest.End = p;
									else biggest.Start = p;
								}
								else
								{
									if (biggest.Sy < biggest.Ey) biggest.End = p;
									else biggest.Start = p;
								}
							}
						}
					}
				}

				//片持ち部がある場合は片持ち部を除外
				if (fg.Canti != null)
				{
					// Pieces partly covered by the cantilever are replaced by their remainders,
					// and pieces lying fully on it are dropped. Remainders are appended past the
					// current index, so the downward loop does not visit them again.
					for (int i = items.Count - 1; i >= 0; i--)
					{
						LineObject item = items[i];
						Lines subtracted = item.GetSubtracted(fg.Canti);
						if (subtracted.Count > 0)
						{
							items.Remove(item);
							items.AddRange(subtracted.ToList());
						}
						else if (item.IsDuplicate(fg.Canti))
						{
							items.Remove(item);
						}
					}
				}

				//開口を作る
				List<Opening> ret = new List<Opening>();
				// A vent-hole footing yields exactly one opening: the first piece, or the whole
				// footing line when no piece is left.
				if (fg.IsVentHole)
				{
					if (items.Count == 0)
					{
						Opening vhOpening = new Opening(this, fg.LObject, fg);
						ret.Add(vhOpening);
					}
					else
					{
						Opening vhOpening = new Opening(this, items[0], fg);
						ret.Add(vhOpening);
					}

				}
				else
				{
					// Otherwise there is one opening per piece, in list order, so remainders from
					// the cantilever cut come last.
					for (int i = 0; i < items.Count; i++)
					{
						LineObject item = items[i];
						Opening opng = new Opening(this, item, fg);
						ret.Add(opng);
					}
				}

				if (fg.Canti != null)
				{
					// The cantilever is added last as its own opening. Its end on the cantilever
					// side is Free and the other end is Fixed, e.g. IsLeftCanti gives a Free left
					// end and a Fixed right end.
					Opening cantiOpening = new Opening(this, fg.Canti, fg);
					cantiOpening.IsCanti = true;

					if (fg.IsLeftCanti)
					{
						cantiOpening.LeftEnd = FootingEndStatusEnum.Free;
						cantiOpening.RightEnd = FootingEndStatusEnum.Fixed;
					}
					else
					{
						cantiOpening.LeftEnd = FootingEndStatusEnum.Fixed;
						cantiOpening.RightEnd = FootingEndStatusEnum.Free;
					}


					ret.Add(cantiOpening);
				}


				return ret;
			}
			catch (Exception err)
			{
				throw new ApplicationException(err.Message);
			}
			finally
			{
				items = null;
				splitPoints = null;
				leftSupports = null;
				rightSupports = null;
			}

		}

		/// <summary>
		/// 基礎の片点にある壁芯線を求める
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="op"></param>
		/// <returns></returns>
		private Wall[] GetNeighborWalls(DrawingPanel dp, Opening op)
		{
			try
			{
				// Slot 0 holds the Wall1 line ending at the opening's left or bottom end, and slot
				// 1 the one starting at its right or top end; a slot stays null when no such line
				// exists.
				Wall[] ret = new Wall[2];
				LineObject l = op.Object;
				string[] Wall1 = { LayerEnum.Wall1.ToString() };
				// Horizontal openings are matched by their left and right ends, and all others by
				// their bottom and top ends.
				if (l.IsHorizontal)
				{
					LineObject leftObject = dp.Lines.SearchByRight(Wall1, l.Left);
					LineObject rigthObject = dp.Lines.SearchByLeft(Wall1, l.Right);
					if (leftObject != null) ret[0] = new Wall(this, dp, leftObject);
					else ret[0] = null;
					if (rigthObject != null) ret[1] = new Wall(this, dp, rigthObject);
					else ret[1] = null;
				}
				else
				{
					LineObject bottomObject = dp.Lines.SearchByTop(Wall1, l.Bottom);
					LineObject topObject = dp.Lines.SearchByBottom(Wall1, l.Top);
					if (bottomObject != null) ret[0] = new Wall(this, dp, bottomObject);
					else ret[0] = null;
					if (topObject != null) ret[1] = new Wall(this, dp, topObject);
					else ret[1] = null;
				}
				return ret;
			}
			catch (Exception err)
			{
				throw new ApplicationException(err.Message);
			}
		}

	}
}
