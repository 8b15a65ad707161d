/*
 * Checks three DrawingPanel services that need no mouse: saving a drawing to XML and loading it
 * back, the undo and redo stack, and the conversion from screen pixels to world coordinates under
 * zoom and shift. The round-trip test fills one object in each of nine collections plus job info,
 * saves, loads into a second panel and saves again, then reads the first file into a plain DataSet
 * to check the tables and columns a reader of the file relies on. Temporary files get unique names
 * and are deleted at the end of the tests that make them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using SYRALIO;
using Xunit;

namespace Tests
{
	public class DrawingPanelTests
	{
		private static DrawingPanel NewPanel()
		{
			// Each test sizes the panel itself; the conversion test relies on 600 x 400.
			DrawingPanel dp = new DrawingPanel();
			dp.Size = new Size(600, 400);
			return dp;
		}

		private static string TempFile()
		{
			// A new GUID per call keeps tests from sharing a file.
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".Ftd.xml");
		}

		[Fact]
		public void SavedDrawingLoadsBackEqualAndInTheColumnsLoadSyralioDataReads()
		{
			string f1 = TempFile(), f2 = TempFile();
			using (DrawingPanel dp = NewPanel())
			using (DrawingPanel dp2 = NewPanel())
			{
				dp.JobInfo.Set("JobTitle", "A邸");
				dp.JobInfo.Set("DrawingAreaX", 9100.5f);
				dp.JobInfo.Set("CreationDate", new DateTime(2024, 5, 6));
				LineObject bl = new LineObject(new PointF(0, -400), new PointF(0, 7280), "X1", Color.SkyBlue, 0.5f, DashStyle.DashDot, "BaseLine");
				bl.ShowName = true;
				dp.BaseLines.Add(bl);
				dp.Points.Add(new PointF(910, 1820), "C1", PointShapeEnum.Rectangle, new SizeF(105, 105), Color.Red, 1f, DashStyle.Solid, "Column1");
				dp.Points[0].Info.Set("Code", "P1");
				LineObject wall = new LineObject(new PointF(0, 0), new PointF(3640, 0), "W1", Color.Blue, 2f, DashStyle.Dash, "Wall1");
				wall.Thickness = 100f;
				wall.IsFill = true;
				wall.StartShape = LineEndShapeEnum.Arrow;
				wall.StartSize = new SizeF(150, 150);
				wall.Tag = "Bearing";
				wall.Info.Set("NL", "12.5");
				dp.Lines.Add(wall);
				PolygonObject po = new PolygonObject(new[] { new PointF(0, 0), new PointF(9100, 0), new PointF(9100, 7280) }, "O", Color.Black, 2f, DashStyle.Dot, "Outline");
				po.Info.Set("Area", "1");
				dp.Polygons.Add(po);
				RectangleObject ro = new RectangleObject(new PointF(100, 500), new SizeF(300, 200));
				ro.ShowCrossLine = true;
				dp.Rectangles.Add(ro);
				dp.Arcs.Add(new PointF(1, 2), 300f, 0f, 90f, "A", Color.Green, 1f, DashStyle.Solid, "SlabArea");
				dp.Circles.Add(new CircleObject(new PointF(5, 6), 50f, "C", Color.Green, 1f, DashStyle.Solid, "VentHole"));
				dp.Strings.Add("GL", new PointF(10, 20), 90f, new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold), Color.Black, "Text");
				dp.Dimensions.Add(new PointF(0, 0), new PointF(450, 0), "b", DimLayoutEnum.Horizon, DimTextLocationEnum.VerticalCenter, 50f, 75f, "Dimension");
				dp.Save(f1);

				// dp2 starts empty, so everything it holds comes from the file.
				dp2.Load(f1);
				dp2.Save(f2);
				// Equal text from the second save shows that loading keeps everything the writer
				// emits, order included.
				Assert.Equal(File.ReadAllText(f1), File.ReadAllText(f2));
				Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, new[] { dp2.BaseLines.Count, dp2.Points.Count, dp2.Lines.Count, dp2.Polygons.Count,
					dp2.Rectangles.Count, dp2.Arcs.Count, dp2.Circles.Count, dp2.Strings.Count, dp2.Dimensions.Count });
				Assert.Equal("A邸", dp2.JobInfo["JobTitle"]);
				// Job info comes back as stored objects, so the number and the date are converted
				// before comparing.
				Assert.Equal(9100.5f, Convert.ToSingle(dp2.JobInfo["DrawingAreaX"]));
				Assert.Equal(new DateTime(2024, 5, 6), Convert.ToDateTime(dp2.JobInfo["CreationDate"]));
				Assert.Equal("12.5", dp2.Lines[0].Info["NL"]);
			}
			DataSet ds = new DataSet("DrawingPanel");
			// ReadXml on a fresh DataSet infers the tables from the file itself, independent of
			// the panel's loader.
			ds.ReadXml(f1);
			Assert.True(ds.Tables.Contains("SystemInfo"));
			string[][] read = {
				new[] { "JobInfo", "Key Value" },
				new[] { "BaseLine", "Index SX SY EX EY Name Color LineWidth LineStyle Layer Tag ShowName Locked" },
				new[] { "Point", "Index X Y Angle Location Shape Width Height Color LineWidth LineStyle IsFill Layer Tag" },
				new[] { "PointInfo", "Index Key Value" },
				new[] { "Line", "Index SX SY EX EY Color LineWidth LineStyle Layer Location Thickness IsFill FillColor ExtLeftTopLength ExtRightBottomLength StartShape EndShape "
					+ "StartWidth StartHeight EndWidth EndHeight StartColor EndColor StartFill EndFill StartLineWidth EndLineWidth Tag" },
				new[] { "LineInfo", "Index Key Value" },
				new[] { "Polygon", "Index Color LineWidth LineStyle Layer Tag" },
				new[] { "PolygonPoints", "Index PointIndex X Y" } };
			foreach (string[] t in read)
				foreach (string c in t[1].Split(' ')) Assert.True(ds.Tables[t[0]].Columns.Contains(c), t[0] + "." + c);
			File.Delete(f1);
			File.Delete(f2);
		}

		[Fact]
		public void UndoRestoresTheDrawingAsPushedAndRedoTheOneAfter()
		{
			string undo = TempFile();
			using (DrawingPanel dp = NewPanel())
			{
				int undoEvents = 0;
				dp.UndoStackChanged += (s, e) => undoEvents++;
				dp.Points.Add(new PointObject(new PointF(1, 1), "P1"));
				dp.Save(undo, false);
				dp.UndoStack.Add(undo);
				dp.Points.Add(new PointObject(new PointF(2, 2), "P2"));
				// the same file is pushed again: the first step must keep its own drawing
				dp.Save(undo, false);
				// Saving to the same path overwrote the file, so the first step survives only if
				// the stack kept what the file held when it was pushed.
				dp.UndoStack.Add(undo);
				dp.Points[0].Point = new PointF(9, 9);

				// The first Undo returns the second pushed state: point 0 back at (1, 1) and two
				// points.
				dp.Undo();
				Assert.Equal(new PointF(1, 1), dp.Points[0].Point);
				Assert.Equal(2, dp.Points.Count);
				dp.Undo();
				Assert.Equal("P1", Assert.Single(dp.Points).Name);
				// The second Redo brings back the unsaved (9, 9) edit, so Undo must have kept the
				// drawing as it was when first called.
				dp.Redo();
				Assert.Equal(2, dp.Points.Count);
				dp.Redo();
				Assert.Equal(new PointF(9, 9), dp.Points[0].Point);
				// Two pushes, two undos and two redos make the six UndoStackChanged events.
				Assert.Equal(6, undoEvents);

				dp.MaxUndo = 1;
				dp.UndoStack.Add(undo);
				dp.UndoStack.Add(undo);
				// With MaxUndo at 1 the stack keeps one step however many are added.
				Assert.Equal(1, dp.UndoStack.Count);
			}
			File.Delete(undo);
		}

		[Fact]
		public void ConvertToWcsFollowsZoomAndShift()
		{
			using (DrawingPanel dp = NewPanel())
			{
				dp.LeftMargin = 50;
				dp.BottomMargin = 40;
				dp.XGrid = 10;
				dp.YGrid = 10;
				dp.XPitch = 100f;
				dp.YPitch = 100f;
				// the drawing area 1000 x 1000 fits the height 400 - 40: origin at the margins' corner, Y up
				PointF o = dp.ConvertToWcs(new Point(50, 360));
				Assert.Equal(0f, o.X, 3);
				Assert.Equal(0f, o.Y, 3);
				Assert.Equal(1000f, dp.ConvertToWcs(new Point(50, 0)).Y, 3);
				// 360 usable pixels for 1000 mm make one pixel about 2.78 mm.
				float unit = dp.ConvertToWcs(1);

				Point at = new Point(200, 100);
				PointF w = dp.ConvertToWcs(at);
				// Zoom by 2 brings the world point under (200, 100) to the panel centre (300, 200)
				// and halves the millimetres per pixel.
				dp.Zoom(at, 2f);
				PointF c = dp.ConvertToWcs(new Point(300, 200));
				Assert.Equal(w.X, c.X, 3);
				Assert.Equal(w.Y, c.Y, 3);
				Assert.Equal(unit / 2f, dp.ConvertToWcs(1), 5);
				// At that zoom, 10 x 20 pixels measure unit × 5 by unit × 10.
				Assert.Equal(new SizeF(unit * 5f, unit * 10f), dp.ConvertToWcs(new Size(10, 20)));

				// Shift moves the view in world millimetres: the centre then shows w plus (100,
				// −50).
				dp.Shift(100f, -50f);
				PointF s = dp.ConvertToWcs(new Point(300, 200));
				Assert.Equal(w.X + 100f, s.X, 3);
				Assert.Equal(w.Y - 50f, s.Y, 3);

				// Factor 1 restores the fitted scale and puts the origin back at the margins'
				// corner, dropping the earlier shift.
				dp.Zoom(new Point(300, 200), 1f);
				Assert.Equal(unit, dp.ConvertToWcs(1), 5);
				Assert.Equal(o, dp.ConvertToWcs(new Point(50, 360)));
			}
		}
	}
}
