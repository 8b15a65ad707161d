/*
 * Handles the canvas events raised by dp in frmDesigner: entering a line from a picked start
 * point, and reacting when lines, rectangles, polygons and strings are drawn, selected, moved or
 * copied. Two separate modes choose which branch runs: dp.Mode says what the canvas gesture was,
 * and m_Mode says which design element the user is working on, such as wall, line footing, floor
 * or slab. New geometry is named and passed to the matching settings form through its Line or
 * Polygon property, and the object read back from that form replaces the raw one in dp's
 * collection. The line-entry, move and copy paths share m_PrevX and m_PrevY as the last entered
 * offset, and each handler ends in a finally block that does its cleanup, such as disposing
 * dialogs, clearing selections and restoring the cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmDesigner : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds a line from the picked start point plus an offset typed into frmDistance, then
		/// hands it to the wall or footing settings form chosen by m_Mode.
		/// </summary>
		private void dp_LineStartPointed(object sender, VertexPointedEventArgs e)
		{
			frmDistance f = null;

			try
			{
				PointF pt1 = e.Point;
				// A 100 by 100 box marker is selected and the canvas refreshed before the modal
				// dialog opens, so the start point stays visible while the user types.
				PointObject pod = new PointObject(pt1);
				pod.Shape = PointShapeEnum.Box;
				pod.Size = new SizeF(100f, 100f);
				this.dp.SelectedPoints.Add(pod);
				this.dp.Refresh();

				f = new frmDistance();
				f.Text = Application.ProductName + "：長さ";
				f.ShowBaseLineName = false;
				f.Prompt = "長さを入力して下さい。";
				// The dialog is seeded with the last offset entered in the length, move or copy
				// dialogs, so repeating the same run only needs a confirm.
				f.X = m_PrevX;
				f.Y = m_PrevY;
				f.ShowDialog();
				if (!f.Cancel)
				{
					Cursor = Cursors.WaitCursor;

					// The end point is relative to the start: with pt1 at (1000, 2000) and an
					// entered X of 910 and Y of 0, pt2 is (1910, 2000).
					PointF pt2 = new PointF(pt1.X + f.X, pt1.Y + f.Y);

					m_PrevX = f.X;
					m_PrevY = f.Y;

					// A zero offset would give a degenerate line, so nothing is added, though the
					// remembered offset above is still updated.
					if (!pt2.Equals(pt1))
					{
						LineObject lod = new LineObject(pt1, pt2);
						// Lines longer than 300 get both ends pulled back by 75 and shorter ones
						// by 50; the 910-long line above gets -75 at each end, while a line of
						// exactly 300 takes the -50 branch.
						if (lod.GetLength() > 300f)
						{
							lod.ExtLeftTopLength = -75f;
							lod.ExtRightBottomLength = -75f;
						}
						else
						{
							lod.ExtLeftTopLength = -50f;
							lod.ExtRightBottomLength = -50f;
						}
						// The line is appended before the settings form sees it, so it is the last
						// element; the write-backs below at Count - 1 rely on that.
						this.dp.Lines.Add(lod);
						this.dp.SelectedLines.Add(lod);

						// The selected tab index becomes part of the wall layer name, so tab 2
						// gives layer "Wall2".
						int iLayer = this.tab.SelectedIndex;

						switch (this.m_Mode)
						{
							case SelectedModeEnum.Wall:
								// The Structure value picks the wall form: frmWall for any other
								// value, frmWall4Go when it equals this literal. In both branches
								// the new line is dropped when that form isn't open.
								if (this.m_Fd.Structure != "ｽﾊﾟﾝ表使用")
								{
									if (this.m_FormWall != null)
									{
										// A failed Check removes the new line and returns early,
										// and the finally block still disposes the dialog and
										// clears the marker.
										if (!this.m_FormWall.Check())
										{
											MessageBox.Show("設定に不備があります。",
												Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
											this.dp.Lines.Remove(lod);
											return;
										}
										else
										{
											lod.Layer = "Wall" + iLayer.ToString();
											lod.Name = Fd.GetLineName(lod);
											// The form takes the line, and its Object property
											// returns the line to store, which replaces the raw
											// line in place.
											this.m_FormWall.Line = lod;
											lod = this.m_FormWall.Object;
											this.dp.Lines[this.dp.Lines.Count - 1] = lod;
										}
									}
									else
										this.dp.Lines.Remove(lod);
								}
								else
								{
									if (this.m_FormWall4Go != null)
									{
										if (!this.m_FormWall4Go.Check())
										{
											MessageBox.Show("設定に不備があります。",
												Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
											this.dp.Lines.Remove(lod);
											return;
										}
										else
										{
											lod.Layer = "Wall" + iLayer.ToString();
											lod.Name = Fd.GetLineName(lod);
											this.m_FormWall4Go.Line = lod;
											lod = this.m_FormWall4Go.Object;
											this.dp.Lines[this.dp.Lines.Count - 1] = lod;
										}
									}
									else
										this.dp.Lines.Remove(lod);
								}
								break;
							case SelectedModeEnum.LineFooting:
								if (this.m_FormFooting != null)
								{
									if (!this.m_FormFooting.Check())
									{
										MessageBox.Show("設定に不備があります。",
											Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
										this.dp.Lines.Remove(lod);
										return;
									}
									else
									{
										// Line footings use the fixed layer name from LayerEnum
										// instead of a per-tab wall layer. The form's LObject, not
										// Object, supplies the stored line.
										lod.Layer = LayerEnum.LineFooting.ToString();
										lod.Name = Fd.GetLineName(lod);
										this.m_FormFooting.Line = lod;
										lod = this.m_FormFooting.LObject;
										this.dp.Lines[this.dp.Lines.Count - 1] = lod;
									}
								}
								else
									this.dp.Lines.Remove(lod);
								break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// This runs on every path, including the early returns, so the dialog is disposed
				// and the start marker and temporary line selection never outlive the handler.
				if (f != null) f.Dispose();
				this.dp.SelectedPoints.Clear();
				this.dp.SelectedLines.Clear();
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Reacts to a line picked on the canvas according to dp.Mode. In select mode it opens the
		/// settings form matching m_Mode for that line; in move, copy and erase modes it carries
		/// out that edit after prompting.
		/// </summary>
		private void dp_LineSelected(object sender, ObjectSelectedEventArgs e)
		{
			frmDistance f = null;
			
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				LineObject lod = this.dp.Lines[e.Index];
				DialogResult result;

				switch (this.dp.Mode)
				{
					case ModeEnum.SelectLine:
						if (this.m_Mode == SelectedModeEnum.LineFooting)
						{
							this.dp.ClearSelectedLines(lod);
							// Each settings form is created lazily and recreated once disposed. It
							// is owned by this form and placed with its top right corner at dp's
							// top right, converted to screen coordinates. The instance is reused,
							// so picking another line only resets Index, LocationInfo and the
							// line.
							if (this.m_FormFooting == null || this.m_FormFooting.IsDisposed)
							{
								this.m_FormFooting = new frmFooting(this.m_Fd, this.m_Fg, this);
								this.m_FormFooting.Owner = this;
								this.m_FormFooting.Location = this.PointToScreen(new Point(
									this.dp.Left + this.dp.Width - this.m_FormFooting.Width, this.dp.Top));
								this.m_FormFooting.HideUpdateButton = false;
							}
							this.m_FormFooting.Index = e.Index;
							this.m_FormFooting.LocationInfo = Fd.GetLineInfo(dp, lod, this.m_Fd.IsReverse);
							this.m_FormFooting.LObject = lod;
							this.m_FormFooting.Show();
						}
						else if (this.m_Mode == SelectedModeEnum.Wall)
						{
							this.dp.ClearSelectedLines(lod);
							if (this.m_Fd.Structure != "ｽﾊﾟﾝ表使用")
							{
								if (this.m_FormWall == null || this.m_FormWall.IsDisposed)
								{
									this.m_FormWall = new frmWall(m_Fd, this);
									this.m_FormWall.Owner = this;
									this.m_FormWall.Location = this.PointToScreen(new Point(
										this.dp.Left + this.dp.Width - this.m_FormWall.Width, this.dp.Top));
									this.m_FormWall.HideUpdateButton = false;
								}
								this.m_FormWall.Index = e.Index;
								this.m_FormWall.LocationInfo = Fd.GetLineInfo(dp, lod, this.m_Fd.IsReverse);
								this.m_FormWall.Object = lod;
								// Only frmWall gets Select1st before Show; frmWall4Go is shown
								// without it.
								this.m_FormWall.Select1st();
								this.m_FormWall.Show();
							}
							else
							{
								if (this.m_FormWall4Go == null || this.m_FormWall4Go.IsDisposed)
								{
									this.m_FormWall4Go = new frmWall4Go(this.m_Fd, this);
									this.m_FormWall4Go.Owner = this;
									this.m_FormWall4Go.Location = this.PointToScreen(new Point(
										this.dp.Left + this.dp.Width - this.m_FormWall4Go.Width, this.dp.Top));
									this.m_FormWall4Go.HideUpdateButton = false;
								}
								this.m_FormWall4Go.Index = e.Index;
								this.m_FormWall4Go.LocationInfo = Fd.GetLineInfo(dp, lod, this.m_Fd.IsReverse);
								this.m_FormWall4Go.Object = lod;
								this.m_FormWall4Go.Show();
							}
						}
						else if (this.m_Mode == SelectedModeEnum.DLoadArea)
						{
							this.dp.ClearSelectedLines(lod);
							this.dp.ClearSelectedPolygons();
							// The footing is matched to the line by Name, so the line's name must
							// equal a footing's Name for the load form to open. With no match,
							// nothing is shown.
							Footing fg = this.m_Footings.Find(item => item.Name == lod.Name);
							if (fg != null)
							{
								// For a footing with IsBeta set, every distributed load area in
								// its DsLoad is added to the selected polygons alongside the line.
								if (fg.IsBeta)
								{
									for (int i = 0; i < fg.DsLoad.Count; i++)
									{
										DistributedLoad ds = fg.DsLoad[i];
										PolygonObject pod = ds.Area;
										this.dp.SelectedPolygons.Add(pod);
									}
								}
								if (this.m_FormDesignLoad == null || this.m_FormDesignLoad.IsDisposed)
								{
									this.m_FormDesignLoad = new frmDesignLoad(this);
									this.m_FormDesignLoad.Owner = this;
									this.m_FormDesignLoad.Location = this.PointToScreen(new Point(
										this.dp.Left + this.dp.Width - this.m_FormDesignLoad.Width, this.dp.Top));
								}
								// The load form's Value is recomputed from the footing on every
								// pick, even when the form was already open.
								this.m_FormDesignLoad.Value = fg.TraceW();
								this.m_FormDesignLoad.Show();
							}
						}
						else if (this.m_Mode == SelectedModeEnum.Stress)
						{
							this.dp.ClearSelectedLines(lod);
							if (this.m_FormStress == null || this.m_FormStress.IsDisposed)
							{
								this.m_FormStress = new frmStress(m_Fd, this.dp, this.m_Footings, this);
								this.m_FormStress.Owner = this;
								this.m_FormStress.Location = this.PointToScreen(new Point(
									this.dp.Left + this.dp.Width - this.m_FormStress.Width, this.dp.Top));
							}
							// frmStress receives the picked line as its Footing, while dp and
							// m_Footings are passed only when the form is first created.
							this.m_FormStress.Footing = lod;
							this.m_FormStress.Show();
						}
						break;
					
					// Move and copy reuse frmDistance and the shared last offset. A cancelled
					// dialog sets e.Cancel, while a zero offset returns without changing anything
					// or setting e.Cancel.
					case ModeEnum.MoveLine:
						f = new frmDistance();
						f.Text = Application.ProductName + "：移動";
						f.Prompt = "移動距離を入力して下さい。";
						f.X = m_PrevX;
						f.Y = m_PrevY;
						f.ShowDialog();
						if (!f.Cancel)
						{
							float fx = f.X;
							float fy = f.Y;
							// The return still passes through finally, so the dialog is disposed
							// and the cursor restored.
							if (fx == 0f && fy == 0f) return;
							dp.Lines.Move(lod, fx, fy);
							// Only a nonzero offset that was actually applied is remembered for
							// the next dialog.
							m_PrevX = fx;
							m_PrevY = fy;
						}
						else
							e.Cancel = true;
						break;
					
					case ModeEnum.CopyLine:
						f = new frmDistance();
						f.Text = Application.ProductName + "：複写";
						f.Prompt = "複写距離を入力して下さい。";
						f.X = m_PrevX;
						f.Y = m_PrevY;
						f.ShowDialog();
						if (!f.Cancel)
						{
							float cx = f.X;
							float cy = f.Y;
							if (cx == 0f && cy == 0f) return;
							// Copy mirrors the move branch, and dp_LineCopied then renames the new
							// line.
							dp.Lines.Copy(lod, cx, cy);
							m_PrevX = cx;
							m_PrevY = cy;
						}
						else
							e.Cancel = true;
						break;
					
					case ModeEnum.EraseLine:
						result = MessageBox.Show("選択したｵﾌﾞｼﾞｪｸﾄを削除します。よろしいですか？",
							Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (result == DialogResult.OK)
						{
							// The line's info text is erased before the line itself is removed.
							// The selection is cleared whether or not the user confirmed.
							this.EraseLineInfoString(lod);
							this.dp.Lines.Remove(lod);
						}
						this.dp.ClearSelectedObject();
						break;
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (f != null) f.Dispose();
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// After a line moves, its name is recomputed from the line through the same Fd.GetLineName
		/// call used when lines are created.
		/// </summary>
		private void dp_LineMoved(object sender, ObjectMovedEventArgs e)
		{
			try
			{
				LineObject lod = this.dp.Lines[e.Index];
				lod.Name = Fd.GetLineName(lod);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
			}
		}
		/// <summary>
		/// The copy at e.Index is renamed the same way as a moved line.
		/// </summary>
		private void dp_LineCopied(object sender, ObjectCopiedEventArgs e)
		{
			try
			{
				LineObject lod = this.dp.Lines[e.Index];
				lod.Name = Fd.GetLineName(lod);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
			}
		}
		/// <summary>
		/// Turns a freshly drawn rectangle into what m_Mode needs: a floor or slab polygon, or one
		/// line footing per side. The Floor, LineFooting, SlabArea and SlabBlockRectangle branches
		/// remove the rectangle; in PointFooting or any other mode it stays.
		/// </summary>
		private void dp_RectangleDrawn(object sender, ObjectDrawnEventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				RectangleObject rod = this.dp.Rectangles[e.Index];

				switch (this.m_Mode)
				{
					case SelectedModeEnum.Floor:
						if (this.m_FormFloor != null)
						{
							if (!this.m_FormFloor.Check())
							{
								MessageBox.Show("設定に不備があります。",
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								this.dp.Rectangles.Remove(rod);
								return;
							}
							// Floor polygons take their style from dp.Polygons' default settings,
							// whereas the slab branches below copy the rectangle's own style.
							PolygonObject pod1 = rod.ToPolygon();
							pod1.Layer = this.dp.Polygons.Layer;
							pod1.Color = this.dp.Polygons.Color;
							pod1.Width = this.dp.Polygons.Width;
							pod1.Style = this.dp.Polygons.Style;
							pod1.ShowCrossLine = this.dp.Polygons.ShowCrossLine;
							pod1.CrossColor = this.dp.Polygons.CrossColor;
							pod1.CrossStyle = this.dp.Polygons.CrossStyle;
							pod1.CrossWidth = this.dp.Polygons.CrossWidth;
							// The polygon is appended first so that it sits at Count - 1, where
							// the form's returned object is written back.
							this.dp.Polygons.Add(pod1);
							this.dp.SelectedPolygons.Add(pod1);
							this.dp.Rectangles.Remove(rod);

							// The polygon is named after it is in the collection and before the
							// form receives it.
							pod1.Name = Fd.GetPolygonName(pod1);
							this.m_FormFloor.Polygon = pod1;
							pod1 = this.m_FormFloor.Object;
							this.dp.Polygons[this.dp.Polygons.Count - 1] = pod1;
						}
						else
							this.dp.Rectangles.Remove(rod);
						break;

					case SelectedModeEnum.LineFooting:
						if (this.m_FormFooting != null)
						{
							if (!this.m_FormFooting.Check())
							{
								MessageBox.Show("設定に不備があります。",
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								this.dp.Rectangles.Remove(rod);
								return;
							}
							// Every side becomes a separate line footing with the same end
							// trimming as typed lines: a side over 300 long has each end pulled
							// back 75, otherwise 50.
							for (int i = 0; i < rod.Side.Length; i++)
							{
								LineObject lod = rod.Side[i];
								lod.Layer = LayerEnum.LineFooting.ToString();
								lod.Name = Fd.GetLineName(lod);
								if (lod.GetLength() > 300f)
								{
									lod.ExtLeftTopLength = -75f;
									lod.ExtRightBottomLength = -75f;
								}
								else
								{
									lod.ExtLeftTopLength = -50f;
									lod.ExtRightBottomLength = -50f;
								}
								// Each side goes through the footing form, and the returned
								// LObject is what gets stored.
								this.m_FormFooting.Line = lod;
								lod = this.m_FormFooting.LObject;
								this.dp.Lines.Add(lod);
							}
							this.dp.Rectangles.Remove(rod);
						}
						else
							this.dp.Rectangles.Remove(rod);
						break;
					case SelectedModeEnum.SlabArea:
						if (this.m_FormSlabArea != null)
						{
							if (!this.m_FormSlabArea.Check())
							{
								MessageBox.Show("設定に不備があります。",
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								this.dp.Rectangles.Remove(rod);
								return;
							}
							PolygonObject pod1 = rod.ToPolygon();
							pod1.Layer = rod.Layer;
							pod1.Color = rod.Color;
							pod1.Width = rod.Width;
							pod1.Style = rod.Style;
							pod1.ShowCrossLine = rod.ShowCrossLine;
							pod1.CrossColor = rod.CrossColor;
							pod1.CrossStyle = rod.CrossStyle;
							pod1.CrossWidth = rod.CrossWidth;
							this.dp.Polygons.Add(pod1);
							this.dp.SelectedPolygons.Add(pod1);
							this.dp.Rectangles.Remove(rod);

							pod1.Name = Fd.GetPolygonName(pod1);
							this.m_FormSlabArea.Polygon = pod1;
							pod1 = this.m_FormSlabArea.Object;
							this.dp.Polygons[this.dp.Polygons.Count - 1] = pod1;
						}
						else
							this.dp.Rectangles.Remove(rod);
						break;
					case SelectedModeEnum.SlabBlockRectangle:
						// Rectangular slab blocks need no settings form or Check; the rectangle is
						// simply replaced by a styled polygon.
						PolygonObject pod = rod.ToPolygon();
						pod.Layer = rod.Layer;
						pod.Color = rod.Color;
						pod.Width = rod.Width;
						pod.Style = rod.Style;
						pod.ShowCrossLine = rod.ShowCrossLine;
						pod.CrossColor = rod.CrossColor;
						pod.CrossStyle = rod.CrossStyle;
						pod.CrossWidth = rod.CrossWidth;
						this.dp.Polygons.Add(pod);
						this.dp.SelectedPolygons.Add(pod);
						this.dp.Rectangles.Remove(rod);

						this.dp.Polygons[this.dp.Polygons.Count - 1] = pod;
						break;
					// Nothing happens here, and the rectangle is left in dp.Rectangles.
					case SelectedModeEnum.PointFooting:
						break;
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// This runs on every exit, so nothing drawn stays selected.
				this.dp.ClearSelectedObject();
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Handles a polygon just closed on the canvas. Unlike a rectangle it is already in
		/// dp.Polygons, so replacements are written back at e.Index rather than Count - 1.
		/// </summary>
		private void dp_PolygonDrawn(object sender, ObjectDrawnEventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				PolygonObject pod = this.dp.Polygons[e.Index];
				// The polygon is selected while the form works on it, and the finally block clears
				// the selection again.
				this.dp.SelectedPolygons.Add(pod);

				switch (this.m_Mode)
				{
					case SelectedModeEnum.Floor:
						if (this.m_FormFloor != null)
						{
							if (!this.m_FormFloor.Check())
							{
								MessageBox.Show("設定に不備があります。",
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								this.dp.Polygons.Remove(pod);
								return;
							}
							pod.Name = Fd.GetPolygonName(pod);
							this.m_FormFloor.Polygon = pod;
							pod = this.m_FormFloor.Object;
							this.dp.Polygons[e.Index] = pod;
						}
						else
							this.dp.Polygons.Remove(pod);
						break;
					case SelectedModeEnum.LineFooting:
						if (this.m_FormFooting != null)
						{
							if (!this.m_FormFooting.Check())
							{
								MessageBox.Show("設定に不備があります。",
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								this.dp.Polygons.Remove(pod);
								return;
							}
							// A polygon with n sides yields n line footings, and then the polygon
							// itself is removed.
							for (int i = 0; i < pod.Side.Length; i++)
							{
								LineObject lod = pod.Side[i];
								lod.Layer = LayerEnum.LineFooting.ToString();
								lod.Name = Fd.GetLineName(lod);
								if (lod.GetLength() > 300f)
								{
									lod.ExtLeftTopLength = -75f;
									lod.ExtRightBottomLength = -75f;
								}
								else
								{
									lod.ExtLeftTopLength = -50f;
									lod.ExtRightBottomLength = -50f;
								}
								this.m_FormFooting.Line = lod;
								lod = this.m_FormFooting.LObject;
								this.dp.Lines.Add(lod);
							}
							this.dp.Polygons.Remove(pod);
						}
						else
							this.dp.Polygons.Remove(pod);
						break;
					case SelectedModeEnum.SlabArea:
						if (this.m_FormSlabArea != null)
						{
							if (!this.m_FormSlabArea.Check())
							{
								MessageBox.Show("設定に不備があります。",
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								this.dp.Polygons.Remove(pod);
								return;
							}
							pod.Name = Fd.GetPolygonName(pod);
							this.m_FormSlabArea.Polygon = pod;
							pod = this.m_FormSlabArea.Object;
							this.dp.Polygons[e.Index] = pod;
						}
						else
							this.dp.Polygons.Remove(pod);
						break;
					// Slab block polygons are kept as drawn, with no form, name or Check involved.
					case SelectedModeEnum.SlabBlockPolygon:
						this.dp.Polygons[e.Index] = pod;
						break;
					case SelectedModeEnum.PointFooting:
						break;
					case SelectedModeEnum.SlabBlockRectangle:
						break;
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				this.dp.ClearSelectedObject();
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// For a picked polygon, select mode opens the floor or slab form according to m_Mode, and
		/// erase mode deletes it after confirmation.
		/// </summary>
		private void dp_PolygonSelected(object sender, ObjectSelectedEventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				PolygonObject pod = this.dp.Polygons[e.Index];
				DialogResult result;

				switch (this.dp.Mode)
				{
					case ModeEnum.SelectPolygon:
						if (this.m_Mode == SelectedModeEnum.Floor)
						{
							this.dp.ClearSelectedPolygons(pod);
							if (this.m_FormFloor == null || this.m_FormFloor.IsDisposed)
							{
								this.m_FormFloor = new frmFloor(m_Fd, this);
								this.m_FormFloor.Owner = this;
								this.m_FormFloor.Location = this.PointToScreen(new Point(
									this.dp.Left + this.dp.Width - this.m_FormFloor.Width, this.dp.Top));
								this.m_FormFloor.HideUpdateButton = false;
							}
							// The area is divided by 1,000,000 and formatted to two decimals with
							// a literal " m2)" suffix, so an area of 2,500,000 shows as "1階床 (2.50
							// m2)".
							string ss = "1階床 (" + (pod.GetArea() / 1000000f).ToString("0.00 m2)");
							this.m_FormFloor.LocationInfo = ss;
							this.m_FormFloor.Index = e.Index;
							this.m_FormFloor.Object = pod;
							this.m_FormFloor.Show();
						}
						else if (this.m_Mode == SelectedModeEnum.SlabArea)
						{
							this.dp.ClearSelectedPolygons(pod);
							if (this.m_FormSlabArea == null || this.m_FormSlabArea.IsDisposed)
							{
								this.m_FormSlabArea = new frmSlabArea(m_Fd, this.m_Slab, this);
								this.m_FormSlabArea.Owner = this;
								this.m_FormSlabArea.Location = this.PointToScreen(new Point(
									this.dp.Left + this.dp.Width - this.m_FormSlabArea.Width, this.dp.Top));
								this.m_FormSlabArea.HideUpdateButton = false;
							}
							string ss = "ｽﾗﾌﾞ (" + (pod.GetArea() / 1000000f).ToString("0.00 m2)");
							this.m_FormSlabArea.LocationInfo = ss;
							this.m_FormSlabArea.Index = e.Index;
							this.m_FormSlabArea.Object = pod;
							this.m_FormSlabArea.Show();
						}
						break;
					// As with erasing a line, the info text goes first, and the selection is
					// cleared whether or not OK was pressed.
					case ModeEnum.ErasePolygon:
						result = MessageBox.Show("選択したｵﾌﾞｼﾞｪｸﾄを削除します。よろしいですか？",
							Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (result == DialogResult.OK)
						{
							this.ErasePolygonInfoString(pod);
							this.dp.Polygons.Remove(pod);
						}
						this.dp.ClearSelectedObject();
						break;
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Applies the string action given by dp.Mode to the picked string: edit it through
		/// frmText, add it to dp.StringBuffer for copying, or erase it.
		/// </summary>
		private void dp_StringSelected(object sender, ObjectSelectedEventArgs e)
		{
			frmText f = null;

			try
			{
				StringObject sod = this.dp.Strings[e.Index];

				switch (this.dp.Mode)
				{
					case ModeEnum.SelectString:
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						
						f = new frmText();
						f.Text = Application.ProductName + "：ﾃｷｽﾄ入力";
						f.DrawingText = this.dp.Strings[e.Index].Text;
						f.DrawingFont = this.dp.Strings[e.Index].Font;
						f.DrawingAngle = this.dp.Strings[e.Index].Angle;
						f.ShowDialog();
						// Blank or whitespace-only text counts as a cancel, so a string can't be
						// edited down to nothing. The old text, font and angle stay and e.Cancel
						// is set.
						if (!f.Cancel && f.DrawingText.Trim() != String.Empty)
						{
							this.dp.Strings[e.Index].Text = f.DrawingText;
							this.dp.Strings[e.Index].Font = f.DrawingFont;
							this.dp.Strings[e.Index].Angle = f.DrawingAngle;
						}
						else
							e.Cancel = true;
						break;
					case ModeEnum.CopyStringSelect:
						this.dp.StringBuffer.Add(sod);
						break;
					case ModeEnum.PasteStringSelect:
						// Picking a string in paste mode does nothing in this handler.
						break;
					case ModeEnum.EraseString:
						// The string is removed by index, not by object as the other collections
						// are.
						this.dp.Strings.Remove(e.Index);
						break;
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// The canvas is refreshed after the selection is cleared, so edits and erasures
				// show at once.
				if (f != null) f.Dispose();
				this.dp.ClearSelectedObject();
				this.dp.Refresh();
				Cursor = Cursors.Default;
			}
		}
	}
}
