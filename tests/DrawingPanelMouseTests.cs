/*
 * Drives a DrawingPanel subclass with synthetic mouse events and checks what each mode makes of
 * them: drawn and snapped lines, picks, area moves, layer-filtered edits, the right-button
 * hand-over of a multiple selection, rectangles and measurements. Each test gets a fresh panel
 * from NewPanel, sets Mode and other properties, hooks the panel's events, then clicks or drags in
 * pixels. The pixel positions are chosen against the fixed view set in the Panel constructor, so a
 * changed Size, grid count or pitch moves every expected millimetre value.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace Tests
{
	public class DrawingPanelMouseTests
	{
		// A 400 x 400 pixel panel showing 0..1000 mm both ways: a pixel is 2.5 mm, y grows downwards;
		// grid every 100 mm; a pick or snap reaches 6 pixels (15 mm).
		private class Panel : DrawingPanel
		{
			public Panel()
			{
				Size = new Size(400, 400);
				// Ten grid steps of 100 mm give the 1000 mm shown across the 400 pixels.
				XGrid = 10; YGrid = 10; XPitch = 100f; YPitch = 100f;
			}

			/// <summary>
			/// Sends a left press, one move straight to the end point and a release there; ClickAt
			/// uses it with equal ends.
			/// </summary>
			public void Drag(int x1, int y1, int x2, int y2)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
				OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
			}

			public void ClickAt(int x, int y)
			{
				Drag(x, y, x, y);
			}

			/// <summary>
			/// Unlike Drag, no move is sent between press and release.
			/// </summary>
			public void RightClickAt(int x, int y)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
			}
		}

		private static Panel NewPanel()
		{
			// The form is never shown; adding the panel only gives it a parent control.
			Form form = new Form();
			Panel dp = new Panel();
			form.Controls.Add(dp);
			return dp;
		}

		[Fact]
		public void LineModeDrawsASnappedLine()
		{
			Panel dp = NewPanel();
			dp.Mode = ModeEnum.aLINE;
			dp.SnapPointObject = true;
			dp.Points.Add(new PointObject(new PointF(512f, 333f)));
			List<int> drawn = new List<int>();
			dp.LineDrawn += (s, e) => drawn.Add(e.Index);
			// Pixel (206, 266) maps to x = 206 × 2.5 = 515 and y = 1000 − 266 × 2.5 = 335, about
			// 3.6 mm from the point object, while the nearest grid crossing (500, 300) lies
			// outside the 15 mm reach.
			dp.ClickAt(206, 266);   // (515, 335): 4 mm from the point object
			// No point object is near, and the crossing (300, 600) is about 5.6 mm away, so the
			// end takes the grid.
			dp.ClickAt(121, 158);   // (302.5, 605): near the grid crossing (300, 600)
			// The first click only starts the line; LineDrawn fires once, on the second click,
			// with the new line's index 0.
			Assert.Equal(new[] { 0 }, drawn);
			Assert.Equal(new PointF(512f, 333f), dp.Lines[0].Start);
			Assert.Equal(new PointF(300f, 600f), dp.Lines[0].End);
		}

		[Fact]
		public void ClickNearALineSelectsIt()
		{
			Panel dp = NewPanel();
			dp.Lines.Add(new LineObject(new PointF(100f, 800f), new PointF(900f, 800f)));
			dp.Lines.Add(new LineObject(new PointF(100f, 100f), new PointF(900f, 100f)));
			dp.Mode = ModeEnum.SelectLine;
			List<int> selected = new List<int>();
			dp.LineSelected += (s, e) => selected.Add(e.Index);
			// (500, 105) is 5 mm from the line at y = 100 and 695 mm from the one at y = 800, so
			// only index 1 is picked.
			dp.ClickAt(200, 358);   // (500, 105)
			Assert.Equal(new[] { 1 }, selected);
			Assert.Same(dp.Lines[1], dp.SelectedLines[0]);
		}

		[Fact]
		public void ButtonModePicksAreHandedOnInTheModeTheHandlersTellApart()
		{
			Panel dp = NewPanel();
			dp.Lines.Add(new LineObject(new PointF(100f, 100f), new PointF(900f, 100f)));
			dp.Mode = ModeEnum.dLINE2;   // delete of the 削除 button: the handler asks first
			ModeEnum seen = ModeEnum.None;
			dp.LineSelected += (s, e) => seen = dp.Mode;
			dp.ClickAt(200, 358);   // (500, 105)
			Assert.Equal(ModeEnum.EraseLine, seen);
			// The panel itself removes nothing, and once the event returns it is back in the
			// button mode.
			Assert.Single(dp.Lines);
			Assert.Equal(ModeEnum.dLINE2, dp.Mode);
		}

		[Fact]
		public void MoveModeMovesTheObjectsInTheDraggedArea()
		{
			Panel dp = NewPanel();
			PointObject a = new PointObject(new PointF(100f, 100f)), c = new PointObject(new PointF(800f, 800f));
			LineObject line = new LineObject(new PointF(150f, 150f), new PointF(250f, 250f));
			dp.Points.Add(a);
			dp.Points.Add(c);
			dp.Lines.Add(line);
			dp.Mode = ModeEnum.Move;
			dp.ObjectSelected += (s, e) => dp.MoveSelectedObjects(100f, 0f);
			// The box from (50, 50) to (300, 300) holds point a and both ends of the line but not
			// point c, so the handler's 100 mm move shifts only a and the line.
			dp.Drag(20, 380, 120, 280);   // (50, 50) to (300, 300)
			Assert.Equal(new PointF(200f, 100f), a.Point);
			Assert.Equal(new PointF(250f, 150f), line.Start);
			Assert.Equal(new PointF(350f, 250f), line.End);
			Assert.Equal(new PointF(800f, 800f), c.Point);
			Assert.True(dp.Changed);
			// The move marks the drawing changed and pushes one undo step.
			Assert.Equal(1, dp.UndoStack.Count);
		}

		[Fact]
		public void MoveAndCopyByValueAreReportedAsTheMouseOnesAre()
		{
			Panel dp = NewPanel();
			dp.Lines.Add(new LineObject(new PointF(100f, 100f), new PointF(900f, 100f)));
			// as the main window's dp_LineSelected moves or copies by the values of frmDistance
			dp.LineSelected += (s, e) =>
			{
				// In MoveLine the line goes from y = 100 to y = 200; in any other mode it is
				// copied 200 mm up as a new line.
				if (dp.Mode == ModeEnum.MoveLine) dp.Lines.Move(dp.Lines[e.Index], 0f, 100f);
				else dp.Lines.Copy(dp.Lines[e.Index], 0f, 200f);
			};
			List<string> reported = new List<string>();
			dp.LineMoved += (s, e) => reported.Add("moved " + e.Index);
			dp.LineCopied += (s, e) => reported.Add("copied " + e.Index);
			dp.Mode = ModeEnum.bLINE2;
			// The "moved 0" entry shows the handler saw MoveLine for this bLINE2 click.
			dp.ClickAt(200, 358);   // (500, 105)
			dp.Mode = ModeEnum.cLINE2;
			// The copy gets index 1, the next free one, and is reported through LineCopied.
			dp.ClickAt(200, 318);   // (500, 205): the moved line
			Assert.Equal(new[] { "moved 0", "copied 1" }, reported);
		}

		[Fact]
		public void EditModeDragHandsTheEditLayersObjectsInTheAreaOnForMultipleEdit()
		{
			Panel dp = NewPanel();
			PointObject a = new PointObject(new PointF(100f, 100f)), b = new PointObject(new PointF(200f, 200f));
			PointObject column = new PointObject(new PointF(150f, 150f)), far = new PointObject(new PointF(800f, 800f));
			a.Layer = b.Layer = far.Layer = "AnchorBolt1";
			column.Layer = "Column1";
			foreach (PointObject p in new[] { a, column, b, far }) dp.Points.Add(p);
			dp.EditLayer = "AnchorBolt1";
			dp.Mode = ModeEnum.SetAttribute_Point;   // 編集 of anchor bolts
			ModeEnum seen = ModeEnum.None;
			dp.ObjectSelected += (s, e) => seen = dp.Mode;
			// The box holds a, column and b while far lies outside; column is on a layer other
			// than EditLayer, so only a and b are selected.
			dp.Drag(20, 380, 120, 280);   // (50, 50) to (300, 300)
			Assert.Equal(ModeEnum.ModifyLEPObject, seen);
			Assert.Equal(new[] { a, b }, dp.SelectedPoints);
			Assert.Equal(ModeEnum.SetAttribute_Point, dp.Mode);
		}

		[Fact]
		public void MultipleSelectionIsHandedOnByTheRightButton()
		{
			Panel dp = NewPanel();
			dp.Points.Add(new PointObject(new PointF(100f, 100f)));
			dp.Points.Add(new PointObject(new PointF(800f, 800f)));
			dp.Mode = ModeEnum.Delete;
			dp.SelectMode = SelectModeEnum.Single;
			int selected = 0;
			dp.ObjectSelected += (s, e) => { selected++; dp.RemoveSelectedObject(); };
			// Pixel (40, 360) is (100, 100) and (320, 80) is (800, 800); in Delete mode with
			// Single select mode these left clicks only gather points and raise nothing.
			dp.ClickAt(40, 360);
			dp.ClickAt(320, 80);
			Assert.Equal(0, selected);
			Assert.Equal(2, dp.SelectedPoints.Count);
			// The right click at (500, 500) hits nothing yet hands both gathered points on in one
			// ObjectSelected, whose handler removes them.
			dp.RightClickAt(200, 200);
			Assert.Equal(1, selected);
			Assert.Empty(dp.Points);
		}

		[Fact]
		public void DraggedRectangleLiesOnTheEditLayer()
		{
			Panel dp = NewPanel();
			dp.EditLayer = "Floor1";
			dp.Mode = ModeEnum.aPolygon;
			// The drag makes one rectangle on the edit layer, and the polygon collection takes
			// that layer too.
			dp.Drag(40, 360, 120, 280);
			Assert.Equal("Floor1", Assert.Single(dp.Rectangles).Layer);
			Assert.Equal("Floor1", dp.Polygons.Layer);	// the main window makes its polygon there
		}

		[Fact]
		public void MeasureModesReportDistances()
		{
			Panel dp = NewPanel();
			dp.Lines.Add(new LineObject(new PointF(0f, 100f), new PointF(1000f, 100f)));
			dp.Lines.Add(new LineObject(new PointF(1000f, 400f), new PointF(0f, 400f)));
			List<float> results = new List<float>();
			dp.FinishMeasuring += (s, e) => results.Add(e.Result);
			dp.Mode = ModeEnum.MeasureDistance;   // between two parallel lines
			// (525, 105) is 5 mm from the line at y = 100 and (825, 395) 5 mm from the one at y =
			// 400; the gap reported is 300 although the second line runs the other way.
			dp.ClickAt(210, 358);
			dp.ClickAt(330, 242);
			dp.Mode = ModeEnum.Measure2Points;    // between two picked (snapped) points
			// The picks snap to the grid crossings (100, 100) and (400, 500), so the distance is
			// √(300² + 400²) = 500.
			dp.ClickAt(41, 361);    // (102.5, 97.5)
			dp.ClickAt(161, 202);   // (402.5, 495)
			Assert.Equal(new[] { 300f, 500f }, results);
		}
	}
}
