/*
 * Builds the text labels and grid lines shown on the drawing and keeps the related menus and child
 * forms in step. Footing and vent-hole codes and wall and column axial forces are read from each
 * object's Info dictionary. Each value is measured in pixels with a Graphics from
 * dp.CreateGraphics, converted with dp.ConvertToWcs, offset beside its object and added to
 * dp.Strings. Every label's Tag is the owning object's Name, which is how the Erase*InfoString
 * methods find and remove it later. DrawCode and DrawAxForce(bool) walk dp.Lines and dp.Points by
 * layer name and hand each match to the per-object drawer, while DrawBaseLine fills dp.BaseLines
 * and RedrawBaseLine stretches those lines to a new drawing size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SYRALIO;
using C1.Win.C1FlexGrid;

namespace FootingDesigner
{
    public partial class frmDesigner : System.Windows.Forms.Form
	{
		#region Method
		private void mnuCalc_Click(object sender, System.EventArgs e)
		{
            // With UseSpanTable set, the design-load and stress entries are disabled in both the
            // mnu and tmn menus; with it clear they are enabled.
            mnuDesignLoad.Enabled = !m_Fd.UseSpanTable;
            tmnDesignLoad.Enabled = !m_Fd.UseSpanTable;
            mnuStress.Enabled = !m_Fd.UseSpanTable;
            tmnStress.Enabled = !m_Fd.UseSpanTable;
		}

        /// <summary>
        /// Closes every child form held in these fields except frm. Passing null closes all of
        /// them, and fields that are null are skipped.
        /// </summary>
        private void CloseForms(Form frm)
        {
            // Since && binds tighter than ||, each test reads (frm null and form open) or (form
            // open and not frm), so frm.Equals is never reached with a null frm.
            if (frm == null && m_FormWall != null || m_FormWall != null && !frm.Equals(m_FormWall)) m_FormWall.Close();
            if (frm == null && m_FormWall4Go != null || m_FormWall4Go != null && !frm.Equals(m_FormWall4Go)) m_FormWall4Go.Close();
            if (frm == null && m_FormColumn != null || m_FormColumn != null && !frm.Equals(m_FormColumn)) m_FormColumn.Close();
            if (frm == null && m_FormFloor != null || m_FormFloor != null && !frm.Equals(m_FormFloor)) m_FormFloor.Close();
            if (frm == null && m_FormFooting != null || m_FormFooting != null && !frm.Equals(m_FormFooting)) m_FormFooting.Close();
            if (frm == null && m_FormVentHole != null || m_FormVentHole != null && !frm.Equals(m_FormVentHole)) m_FormVentHole.Close();
            if (frm == null && m_FormSlabArea != null || m_FormSlabArea != null && !frm.Equals(m_FormSlabArea)) m_FormSlabArea.Close();
            if (frm == null && m_FormDesignLoad != null || m_FormDesignLoad != null && !frm.Equals(m_FormDesignLoad)) m_FormDesignLoad.Close();
            if (frm == null && m_FormStress != null || m_FormStress != null && !frm.Equals(m_FormStress)) m_FormStress.Close();
        }

		public void ClearSelectedObjects()
		{
			// All four selection collections are emptied before SetLayerStatus runs, so the status
			// it computes sees no selection.
			dp.SelectedPoints.Clear();
			dp.SelectedLines.Clear();
			dp.SelectedPolygons.Clear();
			dp.SelectedStrings.Clear();
			SetLayerStatus();
		}

		private void UpdateRecentFileMenu()
		{
			// The newest recent file is the last list entry and fills mnuRecentFile0. For example,
			// with five entries, items 0, 1 and 2 show entries 4, 3 and 2.
			List<String> al = null;
			try
			{
				al = m_Fd.RecentFiles;
				if (al.Count > 0)
				{
					mnuSep1.Visible = true;
					mnuRecentFile0.Visible = true;
                    // Text gets what Fd.GetFileNameWithoutExt returns for the entry, and Tag keeps
                    // the full entry string for the click handler.
                    mnuRecentFile0.Text = Fd.GetFileNameWithoutExt(al[al.Count - 1].ToString());
					mnuRecentFile0.Tag = al[al.Count - 1].ToString();
				}
				// Items are only switched on here, and none is hidden when the list holds fewer
				// than three entries.
				if (al.Count > 1)
				{
					mnuRecentFile1.Visible = true;
                    mnuRecentFile1.Text = Fd.GetFileNameWithoutExt(al[al.Count - 2].ToString());
					mnuRecentFile1.Tag = al[al.Count - 2].ToString();
				}
				if (al.Count > 2)
				{
					mnuRecentFile2.Visible = true;
                    mnuRecentFile2.Text = Fd.GetFileNameWithoutExt(al[al.Count - 3].ToString());
					mnuRecentFile2.Tag = al[al.Count - 3].ToString();
				}
			}
			catch (Exception e)
			{
				// Only the message survives the rewrap; the original exception type and stack are
				// dropped.
				throw new ApplicationException(e.Message);
			}
			finally
			{
				al = null;
			}
		}

		/// <summary>
		/// Replaces all base lines with one vertical line X1 at x = 0 and one horizontal line Y1 at
		/// y = 0, each running from 0.4 of the margin outside the origin to the full width or
		/// height.
		/// </summary>
		private void DrawBaseLine()
		{
			dp.BaseLines.Clear();
			float leftMargin = dp.ConvertToWcs(dp.LeftMargin);
			float bottomMargin = dp.ConvertToWcs(dp.BottomMargin);
			float width = dp.ConvertToWcs(dp.Width);
            float height = dp.ConvertToWcs(dp.Height);
			Color color = Color.SkyBlue;
			float penWidth = 0.5F;
			DashStyle dashStyle = DashStyle.DashDot;
			string layer = LayerEnum.BaseLine.ToString();

			// The start point lies 0.4 of the converted bottom margin below the origin; for a
			// margin of 50 it is (0, -20).
			PointF p1 = new PointF(0, - 0.4F * bottomMargin);
            PointF p2 = new PointF(0, height);
			LineObject l1 = new LineObject(p1, p2, "X1", color, penWidth, dashStyle, layer);
			dp.BaseLines.Add(l1);

			p1 = new PointF(- 0.4F * leftMargin, 0);
            p2 = new PointF(width, 0);
			LineObject l2 = new LineObject(p1, p2, "Y1", color, penWidth, dashStyle, layer);
			dp.BaseLines.Add(l2);
		}

        /// <summary>
        /// Draws xNames.Length vertical lines spaced xPitch apart from x = 0 and yNames.Length
        /// horizontal lines spaced yPitch apart from y = 0, each labelled with its name. For
        /// example, three x names with a pitch of 910 give lines at 0, 910 and 1820.
        /// </summary>
        private void DrawBaseLine(float xPitch, string[] xNames, float yPitch, string[] yNames)
        {
            // Any existing base lines are discarded first, so the result holds only the new grid.
            dp.BaseLines.Clear();
            float leftMargin = dp.ConvertToWcs(dp.LeftMargin);
            float bottomMargin = dp.ConvertToWcs(dp.BottomMargin);
            float width = dp.ConvertToWcs(dp.Width);
            float height = dp.ConvertToWcs(dp.Height);
            Color color = Color.SkyBlue;
            float penWidth = 0.5F;
            DashStyle dashStyle = DashStyle.DashDot;
            string layer = LayerEnum.BaseLine.ToString();

            float x = 0;
            for (int i = 0; i < xNames.Length; i++)
            {
                PointF p1 = new PointF(x, - 0.4F * bottomMargin);
                PointF p2 = new PointF(x, height);
                LineObject l = new LineObject(p1, p2, xNames[i], color, penWidth, dashStyle, layer);
                dp.BaseLines.Add(l);
                x = x + xPitch;
            }

            float y = 0;
            for (int i = 0; i < yNames.Length; i++)
            {
                PointF p1 = new PointF(- 0.4F * leftMargin, y);
                PointF p2 = new PointF(width, y);
                LineObject l = new LineObject(p1, p2, yNames[i], color, penWidth, dashStyle, layer);
                dp.BaseLines.Add(l);
                y = y + yPitch;
            }
        }

        private void RedrawBaseLine(SizeF drawingArea)
        {
            // Grid counts are the truncated number of whole pitches plus 2. A width of 5000 with a
            // pitch of 910 gives 5 + 2 = 7.
            dp.XGrid = (int)(drawingArea.Width / dp.XPitch) + 2;
            dp.YGrid = (int)(drawingArea.Height / dp.YPitch) + 2;
            float leftMargin = dp.ConvertToWcs(dp.LeftMargin);
            float bottomMargin = dp.ConvertToWcs(dp.BottomMargin);

            // Each line keeps its position (Sy or Sx) and only has its length reset to run from
            // 0.4 of the margin before the origin to 1.4 times the drawing area. Lines that are
            // neither horizontal nor vertical are left unchanged.
            for (int i = 0; i < dp.BaseLines.Count; i++)
            {
                LineObject l = dp.BaseLines[i];

                if (l.IsHorizontal)
                {
                    l.Left = new PointF(- 0.4F * leftMargin, l.Sy);
                    l.Right = new PointF(1.4F * drawingArea.Width, l.Sy);
                }
                else if (l.IsVertical)
                {
                    l.Bottom = new PointF(l.Sx, - 0.4F * bottomMargin);
                    l.Top = new PointF(l.Sx, 1.4F * drawingArea.Height);
                }
            }
            // The refresh comes after every line is updated, so one repaint shows all the new
            // lengths.
            dp.Refresh();
        }

        /// <summary>
        /// Counts base lines per direction and returns Width as the vertical (x) count and Height
        /// as the horizontal (y) count. Lines on any other layer are ignored, and every
        /// non-horizontal base line counts as x.
        /// </summary>
        private Size NofBaseLines()
        {
            int nx = 0;
            int ny = 0;
            for (int i = 0; i < dp.BaseLines.Count; i++)
            {
                if (dp.BaseLines[i].Layer == LayerEnum.BaseLine.ToString())
                {
                    LineObject l = dp.BaseLines[i];
                    if (l.IsHorizontal) ny++; else nx++;
                }
            }

            return new Size(nx, ny);
        }

        private void ErasePointInfoString(PointObject point)
        {
            // The loop runs from the end so that removing index i does not shift the entries still
            // to be checked.
            for (int i = dp.Strings.Count - 1; i >= 0; i--)
            {
                if (dp.Strings[i].Tag == point.Name) dp.Strings.Remove(i);
            }
        }

        /// <summary>
        /// Same backward scan as ErasePointInfoString, matching labels tagged with the line's Name.
        /// </summary>
        private void EraseLineInfoString(LineObject line)
        {
            for (int i = dp.Strings.Count - 1; i >= 0; i--)
            {
                if (dp.Strings[i].Tag == line.Name) dp.Strings.Remove(i);
            }
        }

        /// <summary>
        /// Same backward scan, matching labels tagged with the polygon's Name.
        /// </summary>
        private void ErasePolygonInfoString(PolygonObject polygon)
        {
            for (int i = dp.Strings.Count - 1; i >= 0; i--)
            {
                if (dp.Strings[i].Tag == polygon.Name) dp.Strings.Remove(i);
            }
        }

        /// <summary>
        /// Adds code labels for every line on the LineFooting layer and every point on the VentHole
        /// layer. Existing labels are not removed, so calling this twice adds each label twice
        /// unless the erase methods run in between.
        /// </summary>
        private void DrawCode()
        {
            try
            {
                // 基礎
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    if (dp.Lines[i].Layer == LayerEnum.LineFooting.ToString())
                    {
                        LineObject footing = dp.Lines[i];
                        DrawFootingCode(footing);
                    }
                }

                // 換気孔
                for (int i = 0; i < dp.Points.Count; i++)
                {
                    if (dp.Points[i].Layer == LayerEnum.VentHole.ToString())
                    {
                        PointObject ventHole = dp.Points[i];
                        DrawVentHoleCode(ventHole);
                    }
                }
            }
            catch (Exception e)
            {
                // The rewrapped message gets the form name and method appended so the source of
                // the failure is visible.
                throw new ApplicationException(e.Message + "(" + this.Name + ".DrawCode)");
            }
        }

        /// <summary>
        /// Wall labels are drawn for both long and short requests, but column labels only when
        /// isLong is true. The wall overload is called with its default isPlus of true.
        /// </summary>
        private void DrawAxForce(bool isLong)
        {
            try
            {
                // 壁
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    if (dp.Lines[i].Layer == LayerEnum.Wall1.ToString())
                    {
                        LineObject wall = dp.Lines[i];
                        DrawAxForce(wall, isLong);
                    }
                }

                if (isLong)
                {
                    // 柱
                    for (int i = 0; i < dp.Points.Count; i++)
                    {
                        if (dp.Points[i].Layer == LayerEnum.Column1.ToString())
                        {
                            PointObject column = dp.Points[i];
                            DrawAxForce(column);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + this.Name + ".DrawAxForce)");
            }
        }

		private void DrawFootingCode(LineObject footing)
		{
			// The Graphics is needed only to measure text. It is created before the try block so
			// that the finally clause disposes it even on the early return below.
			Graphics g = this.dp.CreateGraphics();
			try
			{
				// No label is made when Code is missing, when its text is empty, or when the
				// footing has no Name, since a nameless label could not be erased by Tag.
				if (! footing.Info.ContainsKey("Code")) return;

				string codeText = footing.Info["Code"].ToString();
				float penWidth = 180;
				if ((codeText != string.Empty) && (footing.Name != string.Empty))
				{
					string layer = LayerEnum.LineFooting.ToString();
					Font font = new Font("ＭＳ ゴシック", 9);
					SizeF size2 = g.MeasureString(codeText, font);
					// The measured size is truncated to whole pixels before dp.ConvertToWcs turns
					// it into drawing units.
					Size size = new Size((int)size2.Width, (int)size2.Height);
					size2 = this.dp.ConvertToWcs(size);
					float aw2 = size2.Width;
					float ah2 = size2.Height;
					float rotate = 0;
					// By default the label is centred on the midpoint and shifted by -90 (half of
					// penWidth) minus 0.2 of the text height. With a midpoint of (1000, 0), text
					// 300 wide and 100 high, loc is (850, -110).
					PointF loc = new PointF(footing.MidPoint.X - aw2 / 2, footing.MidPoint.Y - penWidth / 2 - 0.2F * ah2);
					PolygonLocationEnum pl = GetFootingLocation(footing);
					// A Left location flips the label to the other side: using the same numbers, y
					// becomes 0 + 90 + 120 = 210.
					if (pl == PolygonLocationEnum.Left)
						loc = new PointF(footing.MidPoint.X - aw2 / 2, footing.MidPoint.Y + penWidth / 2 + 1.2F * ah2);
					
					// For vertical footings this block replaces the location chosen above. The
					// text is turned -90 degrees and placed to one side of Left.X depending on
					// whether the location is Top.
					if (footing.IsVertical)
					{
						if (pl == PolygonLocationEnum.Top)
							loc = new PointF(footing.Left.X - penWidth / 2 - 1.2F * ah2, footing.MidPoint.Y - aw2 / 2);
						else
							loc = new PointF(footing.Left.X + penWidth / 2 + 0.2F * ah2, footing.MidPoint.Y - aw2 / 2);
						rotate = -90;
					}

					StringObject code = new StringObject(codeText, loc, rotate, font, footing.Color, layer);
					code.Tag = footing.Name;
					dp.Strings.Add(code);
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				g.Dispose();
			}
		}

		private void DrawVentHoleCode(PointObject ventHole)
		{
			Graphics g = this.dp.CreateGraphics();
			try
			{
				if (! ventHole.Info.ContainsKey("Code")) return;

				string codeText = ventHole.Info["Code"].ToString();
				float penWidth = 180;
				if ((codeText != string.Empty) && (ventHole.Name != string.Empty))
				{
					// Vent-hole labels go on the LineFooting layer as well.
					string layer = LayerEnum.LineFooting.ToString();
					Font font = new Font("ＭＳ ゴシック", 9);
					SizeF size2 = g.MeasureString(codeText, font);
					Size size = new Size((int)size2.Width, (int)size2.Height);
					size2 = this.dp.ConvertToWcs(size);
					float aw2 = size2.Width;
					float ah2 = size2.Height;
					float rotate = 0;
					// The default placement, used for any shape other than the three handled
					// below, puts the text right of the point and offset by -90 - 0.2 * height in
					// Y.
					PointF loc = new PointF(ventHole.Point.X + 0.2F * ah2, ventHole.Point.Y - penWidth / 2 - 0.2F * ah2);

					if (ventHole.Shape == PointShapeEnum.CircleRight)
					{
						// CircleRight mirrors the default vertically, as footings do for Left.
						loc = new PointF(ventHole.Point.X + 0.2F * ah2, ventHole.Point.Y + penWidth / 2 + 1.2F * ah2);
					}
					else if (ventHole.Shape == PointShapeEnum.CircleBottom)
					{
						// CircleBottom and CircleLeft turn the text -90 degrees and put it on
						// opposite sides in X.
						rotate = -90;
						loc = new PointF(ventHole.Point.X + penWidth / 2 + 0.2F * ah2, ventHole.Point.Y + 0.2F * ah2);
					}
					else if (ventHole.Shape == PointShapeEnum.CircleLeft)
					{
						rotate = -90;
						loc = new PointF(ventHole.Point.X - penWidth / 2 - 0.2F * ah2, ventHole.Point.Y + 0.2F * ah2);
					}

					StringObject code = new StringObject(codeText, loc, rotate, font, ventHole.Color, layer);
					code.Tag = ventHole.Name;
					dp.Strings.Add(code);
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				g.Dispose();
			}
		}

        /// <summary>
        /// Labels a wall's axial forces. The long branch is used only when isLong is set and
        /// UseSpanTable is clear; otherwise, even for a long request, the short branch runs.
        /// </summary>
        private void DrawAxForce(LineObject wall, bool isLong, bool isPlus = true)
		{
			Graphics g = this.dp.CreateGraphics();
			try
			{
				string layer = LayerEnum.Wall1.ToString();
				Font font = new Font("ＭＳ ゴシック", 9);
				// f is true only when the wall's Tag matches FrameBearing, and it chooses between
				// one mid-wall NL label and separate NLLeft/NLRight labels at the two ends.
				bool f = (wall.Tag == WallTypeEnum.FrameBearing.ToString());

				// 軸力
				float nl = 0;
				float nlLeft = 0;
				float nlRight = 0;
				float nsLeft = 0;
				float nsRight = 0;
                float nsLeftPlus = 0;
                float nsRightPlus = 0;
                float nsLeftMinus = 0;
                float nsRightMinus = 0;
				float nc = 0;
				// Any missing key leaves the value at 0, and a zero value produces no label. A
				// value Convert.ToSingle cannot parse throws and is rewrapped below.
				if (wall.Info.ContainsKey("NL")) nl = Convert.ToSingle(wall.Info["NL"]);
				if (wall.Info.ContainsKey("NLLeft")) nlLeft = Convert.ToSingle(wall.Info["NLLeft"]);
				if (wall.Info.ContainsKey("NLRight")) nlRight = Convert.ToSingle(wall.Info["NLRight"]);
				if (wall.Info.ContainsKey("NSLeft")) nsLeft = Convert.ToSingle(wall.Info["NSLeft"]);
				if (wall.Info.ContainsKey("NSRight")) nsRight = Convert.ToSingle(wall.Info["NSRight"]);
                if (wall.Info.ContainsKey("NSLeftPlus")) nsLeftPlus = Convert.ToSingle(wall.Info["NSLeftPlus"]);
                if (wall.Info.ContainsKey("NSRightPlus")) nsRightPlus = Convert.ToSingle(wall.Info["NSRightPlus"]);
                if (wall.Info.ContainsKey("NSLeftMinus")) nsLeftMinus = Convert.ToSingle(wall.Info["NSLeftMinus"]);
                if (wall.Info.ContainsKey("NSRightMinus")) nsRightMinus = Convert.ToSingle(wall.Info["NSRightMinus"]);
				if (wall.Info.ContainsKey("NC")) nc = Convert.ToSingle(wall.Info["NC"]);

                if (isLong && ! m_Fd.UseSpanTable)
				{
					if (! f)
					{
						// long
						if (nl != 0)
						{
							// The "0.0" format rounds to one decimal, so 12.34 shows as "12.3".
							string nlStr = nl.ToString("0.0");
							SizeF size2 = g.MeasureString(nlStr, font);
							Size size = new Size((int)size2.Width, (int)size2.Height);
							size2 = this.dp.ConvertToWcs(size);
							float nlw3 = size2.Width;
							float nlh3 = size2.Height;
							float nlRotate = 0;
							// The midpoint label is centred on the wall, with a Left location
							// placing it on the opposite side. A vertical wall overrides this with
							// a -90 rotation and an X offset chosen by Top.
							PointF nlLoc = new PointF(wall.MidPoint.X - nlw3 / 2, wall.MidPoint.Y + 1.3F * nlh3);
							PolygonLocationEnum pl = GetWallLocation(wall);
							if (pl == PolygonLocationEnum.Left)
								nlLoc = new PointF(wall.MidPoint.X - nlw3 / 2, wall.MidPoint.Y - 0.5F * nlh3);

							if (wall.IsVertical)
							{
								if (pl == PolygonLocationEnum.Top)
									nlLoc = new PointF(wall.MidPoint.X + 0.5F * nlh3, wall.MidPoint.Y - nlw3 / 2);
								else
									nlLoc = new PointF(wall.MidPoint.X - 1.3F * nlh3, wall.MidPoint.Y - nlw3 / 2);
								nlRotate = -90;
							}

							StringObject nlCode = new StringObject(nlStr, nlLoc, nlRotate, font, Color.Black, layer);
							nlCode.Tag = wall.Name;
							dp.Strings.Add(nlCode);
						}
					}
					else
					{
						// 枠組壁工法
						SizeF b = new SizeF(150, 150);
						if (nlLeft != 0)
						{
							string nlLeftStr = nlLeft.ToString("0.0");
							SizeF size2 = g.MeasureString(nlLeftStr, font);
							Size size = new Size((int)size2.Width, (int)size2.Height);
							size2 = this.dp.ConvertToWcs(size);
							float nlLeftW3 = size2.Width;
							float nlLeftH3 = size2.Height;
							float nlLeftRotate = 0;
							PointF nlLeftLoc = new PointF(wall.Left.X + b.Width / 2, wall.Left.Y + nlLeftH3);
							// Each end is placed from its own point's location rather than the
							// wall's. The fixed 150 by 150 box b sets how far the text sits from
							// the end point, and any location not listed keeps the default set
							// just above.
							PolygonLocationEnum pl = GetPointLocation(wall.Left);
							if (pl == PolygonLocationEnum.RightBottomCorner || pl == PolygonLocationEnum.RightCorner ||
							    pl == PolygonLocationEnum.RightTopCorner || pl == PolygonLocationEnum.TopCorner ||
							    pl == PolygonLocationEnum.Left)
								nlLeftLoc = new PointF(wall.Left.X - nlLeftW3 / 2, wall.Left.Y + b.Height / 2 + nlLeftH3);
							else if (pl == PolygonLocationEnum.LeftBottomCorner || pl == PolygonLocationEnum.LeftCorner ||
							         pl == PolygonLocationEnum.LeftTopCorner || pl == PolygonLocationEnum.BottomCorner ||
							         pl == PolygonLocationEnum.Bottom)
								nlLeftLoc = new PointF(wall.Left.X - nlLeftW3 / 2, wall.Left.Y - b.Height / 2);
							else if (pl == PolygonLocationEnum.Top)
								nlLeftLoc = new PointF(wall.Left.X - b.Width / 2 - nlLeftW3, wall.Left.Y + nlLeftH3);
							else if (pl == PolygonLocationEnum.Right)
								nlLeftLoc = new PointF(wall.Left.X + b.Width / 2, wall.Left.Y + nlLeftH3);

							StringObject nlLeftCode = new StringObject(nlLeftStr, nlLeftLoc, nlLeftRotate, font, Color.Black, layer);
							nlLeftCode.Tag = wall.Name;
							dp.Strings.Add(nlLeftCode);
						}

						// Uses the same placement rules as the left end, applied to wall.Right.
						if (nlRight != 0)
						{
							string nlRightStr = nlRight.ToString("0.0");
							SizeF size2 = g.MeasureString(nlRightStr, font);
							Size size = new Size((int)size2.Width, (int)size2.Height);
							size2 = this.dp.ConvertToWcs(size);
							float nlRightW3 = size2.Width;
							float nlRightH3 = size2.Height;
							float nlRightRotate = 0;
							PointF nlRightLoc = new PointF(wall.Right.X + b.Width / 2, wall.Right.Y + nlRightH3);
							PolygonLocationEnum pl = GetPointLocation(wall.Right);
							if (pl == PolygonLocationEnum.RightBottomCorner || pl == PolygonLocationEnum.RightCorner ||
							    pl == PolygonLocationEnum.RightTopCorner || pl == PolygonLocationEnum.TopCorner ||
							    pl == PolygonLocationEnum.Left)
								nlRightLoc = new PointF(wall.Right.X - nlRightW3 / 2, wall.Right.Y + b.Height / 2 + nlRightH3);
							else if (pl == PolygonLocationEnum.LeftBottomCorner || pl == PolygonLocationEnum.LeftCorner ||
							         pl == PolygonLocationEnum.LeftTopCorner || pl == PolygonLocationEnum.BottomCorner ||
							         pl == PolygonLocationEnum.Bottom)
								nlRightLoc = new PointF(wall.Right.X - nlRightW3 / 2, wall.Right.Y - b.Height / 2);
							else if (pl == PolygonLocationEnum.Top)
								nlRightLoc = new PointF(wall.Right.X - b.Width / 2 - nlRightW3, wall.Right.Y + nlRightH3);
							else if (pl == PolygonLocationEnum.Right)
								nlRightLoc = new PointF(wall.Right.X + b.Width / 2, wall.Right.Y + nlRightH3);

							StringObject nlRightCode = new StringObject(nlRightStr, nlRightLoc, nlRightRotate, font, Color.Black, layer);
							nlRightCode.Tag = wall.Name;
							dp.Strings.Add(nlRightCode);
						}
					}
				}
				else
				{
                    float nsLeftValue = 0;
                    float nsRightValue = 0;
                    // For the plus case a nonzero Plus value wins and a zero one falls back to the
                    // plain value: NSLeftPlus 0 with NSLeft 12.5 gives "12.5". The minus case has
                    // no fallback.
                    if (isPlus)
                    {
                        if (nsLeftPlus != 0) nsLeftValue = nsLeftPlus;
                        else nsLeftValue = nsLeft;
                        if (nsRightPlus != 0) nsRightValue = nsRightPlus;
                        else nsRightValue = nsRight;
                    }
                    else
                    {
                        nsLeftValue = nsLeftMinus;
                        nsRightValue = nsRightMinus;
                    }
					// short
                    if (nsLeftValue != 0)
					{
                        string nsLeftStr = nsLeftValue.ToString("0.0");
						SizeF size2 = g.MeasureString(nsLeftStr, font);
						Size size = new Size((int)size2.Width, (int)size2.Height);
						size2 = this.dp.ConvertToWcs(size);
						float nsLeftW3 = size2.Width;
						float nsLeftH3 = size2.Height;
						float nsLeftRotate = 0;
                        // The left short label starts at wall.Left. For vertical walls it starts
                        // at wall.Bottom and is rotated, with the side chosen by Top.
                        PointF nsLeftLoc = new PointF(wall.Left.X, wall.Left.Y - 0.5F * nsLeftH3);
						PolygonLocationEnum pl = GetWallLocation(wall);
						if (pl == PolygonLocationEnum.Left)
                            nsLeftLoc = new PointF(wall.Left.X, wall.Left.Y + 1.3F * nsLeftH3);

						if (wall.IsVertical)
						{
							if (pl == PolygonLocationEnum.Top)
								nsLeftLoc = new PointF(wall.Bottom.X - 1.3F * nsLeftH3, wall.Bottom.Y);
							else
								nsLeftLoc = new PointF(wall.Bottom.X + 0.5F * nsLeftH3, wall.Bottom.Y);
							nsLeftRotate = -90;
						}

                        StringObject nsLeftCode = new StringObject(nsLeftStr, nsLeftLoc, nsLeftRotate, font, Color.Red, layer);
                        nsLeftCode.Tag = wall.Name;
                        dp.Strings.Add(nsLeftCode);
					}

                    if (nsRightValue != 0)
					{
                        string nsRightStr = nsRightValue.ToString("0.0");
						SizeF size2 = g.MeasureString(nsRightStr, font);
						Size size = new Size((int)size2.Width, (int)size2.Height);
						size2 = this.dp.ConvertToWcs(size);
						float nsRightW3 = size2.Width;
						float nsRightH3 = size2.Height;
						float nsRightRotate = 0;
                        // The right label is shifted back by its own width so that it ends at
                        // wall.Right; for vertical walls, where it is rotated, it ends at
                        // wall.Top.
                        PointF nsRightLoc = new PointF(wall.Right.X - nsRightW3, wall.Right.Y - 0.5F * nsRightH3);
						PolygonLocationEnum pl = GetWallLocation(wall);
						if (pl == PolygonLocationEnum.Left)
                            nsRightLoc = new PointF(wall.Right.X - nsRightW3, wall.Right.Y + 1.3F * nsRightH3);
						
						if (wall.IsVertical)
						{
							if (pl == PolygonLocationEnum.Top)
								nsRightLoc = new PointF(wall.Top.X - 1.3F * nsRightH3, wall.Top.Y - nsRightW3);
							else
								nsRightLoc = new PointF(wall.Top.X + 0.5F * nsRightH3, wall.Top.Y - nsRightW3);
							nsRightRotate = -90;
						}

                        StringObject nsRightCode = new StringObject(nsRightStr, nsRightLoc, nsRightRotate, font, Color.Red, layer);
                        nsRightCode.Tag = wall.Name;
                        dp.Strings.Add(nsRightCode);
					}

					// center
					if (nc != 0)
					{
						string ncStr = nc.ToString("0.0");
						SizeF size2 = g.MeasureString(ncStr, font);
						Size size = new Size((int)size2.Width, (int)size2.Height);
						size2 = this.dp.ConvertToWcs(size);
						float ncw3 = size2.Width;
						float nch3 = size2.Height;
						float ncRotate = 0;
						// NC is drawn at the midpoint in red, with the same side rules as the
						// long-term NL label, and only in the short branch.
						PointF ncLoc = new PointF(wall.MidPoint.X - ncw3 / 2, wall.MidPoint.Y + 1.3F * nch3);
						PolygonLocationEnum pl = GetWallLocation(wall);
						if (pl == PolygonLocationEnum.Left)
							ncLoc = new PointF(wall.MidPoint.X - ncw3 / 2, wall.MidPoint.Y - 0.5F * nch3);

						if (wall.IsVertical)
						{
							if (pl == PolygonLocationEnum.Top)
								ncLoc = new PointF(wall.MidPoint.X + 0.5F * nch3, wall.MidPoint.Y - ncw3 / 2);
							else
								ncLoc = new PointF(wall.MidPoint.X - 1.3F * nch3, wall.MidPoint.Y - ncw3 / 2);
							ncRotate = -90;
						}

						StringObject ncCode = new StringObject(ncStr, ncLoc, ncRotate, font, Color.Red, layer);
						ncCode.Tag = wall.Name;
						dp.Strings.Add(ncCode);
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				g.Dispose();
			}
		}

		/// <summary>
		/// Labels a column with its NL axial force in black. A label appears only when NL is
		/// nonzero.
		/// </summary>
		private void DrawAxForce(PointObject column)
		{
			Graphics g = this.dp.CreateGraphics();
			try
			{
				string layer = LayerEnum.Column1.ToString();
				Font font = new Font("ＭＳ ゴシック", 9);

				// 軸力
				float nl = 0;
				float ns = 0;
				if (column.Info.ContainsKey("NL")) nl = Convert.ToSingle(column.Info["NL"]);
				if (column.Info.ContainsKey("NS")) ns = Convert.ToSingle(column.Info["NS"]);

				if (! (nl == 0))
				{
					string nlStr = nl.ToString("0.0");
					SizeF size2 = g.MeasureString(nlStr, font);
					Size size = new Size((int)size2.Width, (int)size2.Height);
					size2 = this.dp.ConvertToWcs(size);
					float nlw3 = size2.Width;
					float nlh3 = size2.Height;
					float nlRotate = 0;
					// The default places the text right of the column by half its width; the
					// branches below move it by column.Size according to where the point lies.
					PointF nlLoc = new PointF(column.Point.X + column.Size.Width / 2, column.Point.Y + nlh3);
					PolygonLocationEnum pl = GetPointLocation(column.Point);
					if (pl == PolygonLocationEnum.RightBottomCorner || pl == PolygonLocationEnum.RightCorner ||
					    pl == PolygonLocationEnum.RightTopCorner || pl == PolygonLocationEnum.TopCorner ||
					    pl == PolygonLocationEnum.Left)
						nlLoc = new PointF(column.Point.X - nlw3 / 2, column.Point.Y + column.Size.Height / 2 + 2 * nlh3);
					else if (pl == PolygonLocationEnum.LeftBottomCorner || pl == PolygonLocationEnum.LeftCorner ||
					         pl == PolygonLocationEnum.LeftTopCorner || pl == PolygonLocationEnum.BottomCorner ||
					         pl == PolygonLocationEnum.Bottom)
						nlLoc = new PointF(column.Point.X - nlw3 / 2, column.Point.Y - column.Size.Height / 2);
					else if (pl == PolygonLocationEnum.Top)
						nlLoc = new PointF(column.Point.X - column.Size.Width / 2 - nlw3, column.Point.Y + nlh3);
					else if (pl == PolygonLocationEnum.Right)
						nlLoc = new PointF(column.Point.X + column.Size.Width / 2, column.Point.Y + nlh3);

					// As with walls, the label is tagged with the column's Name so
					// ErasePointInfoString can remove it.
					StringObject nlCode = new StringObject(nlStr, nlLoc, nlRotate, font, Color.Black, layer);
					nlCode.Tag = column.Name;
					dp.Strings.Add(nlCode);
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				g.Dispose();
			}
		}
		#endregion
	}
}
