using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace SYRALIO
{
	/// <summary>
	/// The mouse work of the canvas, as Mode says. A click is taken when the left button comes up.
	/// A press and release more than 4 pixels apart is a drag: the area of AreaZoom, a rectangle
	/// (aCircle, and aPolygon before its first vertex), an area selection (Move, Copy, Delete,
	/// Stretch, ModifyLEPObject unless SelectMode is Single; in the SetAttribute_* modes of the edit
	/// layer's objects, handed on in ModifyLEPObject), a move of the selection (a press on a
	/// selected object with AllowObjectMove) or else a pan in None, Neutral and Edit. The middle
	/// button pans (the host zooms on the wheel), the right button closes a polygon, hands on a
	/// multiple selection (clicks with SelectMode Single) or drops the command.
	/// </summary>
	public partial class DrawingPanel
	{
		#region Fields

		// kinds of object, as bits: point, line, polygon, string, base line, rectangle
		private const int KP = 1, KL = 2, KG = 4, KS = 8, KB = 16, KR = 32;

		private List<PointF> m_Clicks = new List<PointF>();    // points the command in progress has taken
		private object m_Pick = null;                           // object it has picked
		private int m_PickKind = 0;
		private ModeEnum m_ClickMode = ModeEnum.None;           // mode they were taken in
		private List<PointF> m_StretchPoints = new List<PointF>();
		private Point m_Down;                                   // client pixel of the press
		private Point m_Mouse;                                  // client pixel of the mouse now
		private MouseButtons m_Button = MouseButtons.None;      // button held down
		private bool m_DragSelection = false;                   // the press was on a selected object

		#endregion

		#region Mouse

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			m_Down = m_Mouse = e.Location;
			m_Button = e.Button;
			int kind, index;
			m_DragSelection = m_AllowObjectMove && IsIdle() && Selection().Contains(Pick(ConvertToWcs(e.Location), KP | KL | KG | KS, false, out kind, out index));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_Button == MouseButtons.Middle || m_Button == MouseButtons.Left && IsIdle() && !m_DragSelection && !m_AreaZoom)
			{
				PointF a = ConvertToWcs(m_Mouse);
				PointF b = ConvertToWcs(e.Location);
				Shift(a.X - b.X, a.Y - b.Y);
			}
			m_Mouse = e.Location;
			if (m_Button != MouseButtons.None || m_Clicks.Count > 0) Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			MouseButtons button = m_Button;
			m_Button = MouseButtons.None;
			if (m_ClickMode != m_Mode) Reset();
			m_ClickMode = m_Mode;
			PointF p = ConvertToWcs(e.Location);
			PointF q = ConvertToWcs(m_Down);
			bool drag = Math.Abs(e.X - m_Down.X) + Math.Abs(e.Y - m_Down.Y) > 4;
			if (button == MouseButtons.Right)
			{
				if (m_Mode == ModeEnum.aPolygon || m_Mode == ModeEnum.MeasureArea) EndPolygon();
				Reset();
				// a multiple selection (SelectMode Single) is handed on by the right button
				if (m_SelectMode == SelectModeEnum.Single && PickKinds(m_Mode) == (KP | KL | KG) && Selection().Any()) RaiseObjectSelected(0);
				else ClearSelectedObject();
			}
			else if (button != MouseButtons.Left) { }
			else if (!drag) ClickAt(p);
			else if (m_AreaZoom)
			{
				ZoomArea(q, p);
				m_AreaZoom = false;
			}
			else if (m_DragSelection)
			{
				MoveSelectedObjects(p.X - q.X, p.Y - q.Y);
				for (int i = 0; i < m_SelectedPoints.Count; i++) RaisePointMoved(m_Points.IndexOf(m_SelectedPoints[i]));
				for (int i = 0; i < m_SelectedLines.Count; i++) RaiseLineMoved(m_Lines.IndexOf(m_SelectedLines[i]));
			}
			else if (BoxMode())
			{
				if (m_Mode == ModeEnum.aCircle || m_Mode == ModeEnum.aPolygon) AddRectangle(Snap(q), Snap(p));
				else SelectArea(q, p);
			}
			else if (!IsIdle()) ClickAt(p);
			Invalidate();
		}

		/// <summary>
		/// Modes in which a left drag pans the view.
		/// </summary>
		private bool IsIdle()
		{
			return m_Mode == ModeEnum.None || m_Mode == ModeEnum.Neutral || m_Mode == ModeEnum.Edit;
		}

		/// <summary>
		/// Whether a left drag makes a rectangle (zoom area, rectangle object or selection area).
		/// </summary>
		private bool BoxMode()
		{
			return m_AreaZoom || m_Mode == ModeEnum.aCircle || m_Mode == ModeEnum.aPolygon && m_Clicks.Count == 0
				|| PickKinds(m_Mode) == (KP | KL | KG) && m_SelectMode != SelectModeEnum.Single
				|| m_Mode == ModeEnum.SetAttribute_Point || m_Mode == ModeEnum.SetAttribute_Line || m_Mode == ModeEnum.SetAttribute_P;
		}

		/// <summary>
		/// Drops the points and the object the command in progress has taken.
		/// </summary>
		private void Reset()
		{
			m_Clicks.Clear();
			m_Pick = null;
		}

		/// <summary>
		/// The kinds of object a click picks in the mode; 0 for the modes that take points.
		/// </summary>
		private static int PickKinds(ModeEnum mode)
		{
			switch (mode)
			{
				case ModeEnum.bPOINT: case ModeEnum.bPOINT_P: case ModeEnum.cPOINT: case ModeEnum.cPOINT_P:
				case ModeEnum.dPOINT: case ModeEnum.SetAttribute_Point:
					return KP;
				case ModeEnum.bLINE: case ModeEnum.cLINE: case ModeEnum.dLINE: case ModeEnum.SetAttribute:
					return KB;
				case ModeEnum.bLINE2: case ModeEnum.bLINE_P: case ModeEnum.cLINE2: case ModeEnum.cLINE_P: case ModeEnum.dLINE2:
				case ModeEnum.SetAttribute_Line: case ModeEnum.SelectLine: case ModeEnum.MoveLine: case ModeEnum.CopyLine: case ModeEnum.EraseLine:
					return KL;
				case ModeEnum.dPolygon: case ModeEnum.SetAttribute_P: case ModeEnum.SelectPolygon: case ModeEnum.ErasePolygon:
					return KG;
				case ModeEnum.bMULTI_PARA: case ModeEnum.cMULTI_PARA: case ModeEnum.dMULTI_PARA: case ModeEnum.LabelEdit:
				case ModeEnum.SelectString: case ModeEnum.CopyStringSelect: case ModeEnum.EraseString:
					return KS;
				case ModeEnum.MeasureDistance: case ModeEnum.MeasureAngle:
					return KL | KB;
				case ModeEnum.ModifyLEPObject: case ModeEnum.Move: case ModeEnum.Copy: case ModeEnum.Delete: case ModeEnum.Stretch:
					return KP | KL | KG;
			}
			return 0;
		}

		#endregion

		#region Commands

		/// <summary>
		/// A left click at the world point p. The b* modes move and the c* modes copy the object
		/// picked by the first click by the offset from the point of that click (from a second,
		/// base click in the *_P modes) to the next; the d* modes delete the picked object.
		/// </summary>
		private void ClickAt(PointF p)
		{
			ModeEnum m = Selecting(m_Mode);
			string name = m.ToString();
			int kinds = PickKinds(m), kind, index;
			if (kinds == 0)
			{
				Draw(p);
				return;
			}
			if (m_Pick != null && (name[0] == 'b' || name[0] == 'c'))
			{
				Place(Snap(p), name);
				return;
			}
			// measuring and selecting take objects of every shown layer, the rest of the edit layer
			object o = Pick(p, kinds, (kinds & (kinds - 1)) == 0, out kind, out index);
			if (o == null) return;
			if (m_Pick == null && kinds != (KP | KL | KG)) ClearSelectedObject();
			if (!Selection().Contains(o)) Select(o);
			if (kinds == (KL | KB))
			{
				if (m_Pick == null)
				{
					m_Pick = o;
					return;
				}
				RaiseFinishMeasuring(Measure((LineObject)m_Pick, (LineObject)o, m == ModeEnum.MeasureAngle));
				Reset();
				ClearSelectedObject();
			}
			else if (kinds == (KP | KL | KG))
			{
				if (m == ModeEnum.Stretch) m_StretchPoints.AddRange(Vertices(o).Where(v => GetDistanceFromPtoP(v, p) <= Tolerance));
				if (m_SelectMode != SelectModeEnum.Single) RaiseObjectSelected(index);
			}
			else if (name[0] == 'd')
			{
				Change();
				Collection(kind).Remove(o);
				ClearSelectedObject();
			}
			else if (name[0] == 'b' || name[0] == 'c')
			{
				m_Pick = o;
				m_PickKind = kind;
				m_Clicks.Add(Snap(p));
			}
			else
			{
				// the handler of these modes changes the drawing; a cancelled one changed nothing
				bool edit = m == ModeEnum.MoveLine || m == ModeEnum.CopyLine || m == ModeEnum.EraseLine || m == ModeEnum.ErasePolygon
					|| m == ModeEnum.EraseString || m == ModeEnum.SelectString || m == ModeEnum.LabelEdit;
				bool changed = m_Changed, undo = edit && !m_AvoidUndo;
				int count = m_Lines.Count;
				if (edit) Change();
				ModeEnum mode = m_Mode;
				m_Mode = m;
				bool cancel = kind == KP ? RaisePointSelected(index) : kind == KL ? RaiseLineSelected(index) : kind == KG ? RaisePolygonSelected(index)
					: kind == KS ? RaiseStringSelected(index) : RaiseBaseLineSelected(index);
				if (m_Mode == m) m_Mode = mode;
				if (cancel && edit)
				{
					if (undo) m_UndoStack.Pop();
					m_Changed = changed;
				}
				// a move or copy by value is reported as Place reports one by the mouse
				else if (m == ModeEnum.MoveLine) RaiseLineMoved(index);
				else if (m == ModeEnum.CopyLine && m_Lines.Count > count) RaiseLineCopied(m_Lines.Count - 1);
			}
		}

		/// <summary>
		/// The mode the Selected handlers see (and tell the commands apart by) for a pick in a mode
		/// of the operation buttons: edit, move or copy by value, delete with confirmation.
		/// </summary>
		private static ModeEnum Selecting(ModeEnum mode)
		{
			switch (mode)
			{
				case ModeEnum.SetAttribute_Line: return ModeEnum.SelectLine;
				case ModeEnum.bLINE2: return ModeEnum.MoveLine;
				case ModeEnum.cLINE2: return ModeEnum.CopyLine;
				case ModeEnum.dLINE2: return ModeEnum.EraseLine;
				case ModeEnum.SetAttribute_P: return ModeEnum.SelectPolygon;
				case ModeEnum.dPolygon: return ModeEnum.ErasePolygon;
				case ModeEnum.LabelEdit: return ModeEnum.SelectString;
			}
			return mode;
		}

		/// <summary>
		/// The second (in the *_P modes the third) point of a move or copy: moves the picked object
		/// or a copy of it and raises PointMoved, LineMoved, PointCopied or LineCopied.
		/// </summary>
		private void Place(PointF p, string name)
		{
			m_Clicks.Add(p);
			if (m_Clicks.Count < (name.EndsWith("_P") ? 3 : 2)) return;
			PointF from = m_Clicks[m_Clicks.Count - 2];
			bool copy = name[0] == 'c';
			Change();
			object o = copy ? Copy(m_Pick, m_PickKind, p.X - from.X, p.Y - from.Y) : m_Pick;
			if (!copy) Offset(o, p.X - from.X, p.Y - from.Y, null);
			int index = Collection(m_PickKind).IndexOf(o);
			if (m_PickKind == KP && copy) RaisePointCopied(index);
			else if (m_PickKind == KP) RaisePointMoved(index);
			else if (m_PickKind == KL && copy) RaiseLineCopied(index);
			else if (m_PickKind == KL) RaiseLineMoved(index);
			Reset();
			ClearSelectedObject();
		}

		/// <summary>
		/// A click of the modes that take points: draws, measures or places text.
		/// </summary>
		private void Draw(PointF p)
		{
			ModeEnum m = m_Mode;
			p = Snap(p);
			if (m_RightAngleOnly && m_Clicks.Count > 0 && (m == ModeEnum.aLINE || m == ModeEnum.aAnchorBolt || m == ModeEnum.aPolygon))
			{
				PointF l = m_Clicks[m_Clicks.Count - 1];
				p = Math.Abs(p.X - l.X) >= Math.Abs(p.Y - l.Y) ? new PointF(p.X, l.Y) : new PointF(l.X, p.Y);
			}
			switch (m)
			{
				case ModeEnum.aPOINT:
					Change();
					PointObject point = new PointObject(p);
					point.Layer = m_EditLayer;
					m_Points.Add(point);
					RaisePointDrawn(m_Points.Count - 1);
					break;
				case ModeEnum.aLINE_LENGTH:
					RaiseLineStartPointed(p);
					break;
				case ModeEnum.aMULTI_PARA:
				case ModeEnum.PasteStringSelect:
					// the buffered strings go one below the other from the point
					if (m_StringBuffer.Count == 0) break;
					Change();
					for (int i = 0; i < m_StringBuffer.Count; i++)
					{
						StringObject s = m_StringBuffer[i];
						m_Strings.Add(new StringObject(s.Text, p, s.Angle, s.Font, s.Color, m == ModeEnum.aMULTI_PARA ? m_EditLayer : s.Layer));
						p.Y -= ConvertToWcs(TextRenderer.MeasureText(s.Text, s.Font).Height);
					}
					if (m == ModeEnum.aMULTI_PARA) m_StringBuffer.Clear();
					break;
				case ModeEnum.aPolygon:
				case ModeEnum.MeasureArea:
					// a click on the first vertex or a second click on the last closes the polygon
					int n = m_Clicks.Count;
					if (n >= 3 && (GetDistanceFromPtoP(p, m_Clicks[0]) <= Tolerance || p == m_Clicks[n - 1])) EndPolygon();
					else if (n == 0 || p != m_Clicks[n - 1]) m_Clicks.Add(p);
					if (m_MaxVertex > 0 && m_Clicks.Count >= m_MaxVertex) EndPolygon();
					break;
				case ModeEnum.aLINE:
				case ModeEnum.aAnchorBolt:
				case ModeEnum.aCircle:
				case ModeEnum.Measure2Points:
					if (m_Clicks.Count == 0 || m_Clicks[0] == p)
					{
						m_Clicks.Clear();
						m_Clicks.Add(p);
						break;
					}
					PointF start = m_Clicks[0];
					Reset();
					if (m == ModeEnum.Measure2Points) RaiseFinishMeasuring(GetDistanceFromPtoP(start, p));
					else if (m == ModeEnum.aCircle) AddRectangle(start, p);
					else
					{
						Change();
						LineObject line = new LineObject(start, p);
						line.Layer = m_EditLayer;
						// the main window's base line layers keep their lines apart, as base lines
						if (m == ModeEnum.aLINE && (m_EditLayer == "BaseLine" || m_EditLayer == "SubLine"))
						{
							m_BaseLines.Add(line);
							RaiseBaseLineDrawn(m_BaseLines.Count - 1);
						}
						else
						{
							m_Lines.Add(line);
							RaiseLineDrawn(m_Lines.Count - 1);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Ends the polygon of the points taken: adds it (aPolygon) or reports its area (MeasureArea).
		/// </summary>
		private void EndPolygon()
		{
			PointF[] points = m_Clicks.ToArray();
			Reset();
			if (points.Length < 3) return;
			PolygonObject polygon = new PolygonObject(points);
			if (m_Mode == ModeEnum.MeasureArea)
			{
				RaiseFinishMeasuring(polygon.GetArea());
				return;
			}
			Change();
			polygon.Layer = m_EditLayer;
			polygon.Color = m_Polygons.Color;
			polygon.Width = m_Polygons.Width;
			polygon.Style = m_Polygons.Style;
			polygon.ShowCrossLine = m_Polygons.ShowCrossLine;
			polygon.CrossColor = m_Polygons.CrossColor;
			polygon.CrossWidth = m_Polygons.CrossWidth;
			polygon.CrossStyle = m_Polygons.CrossStyle;
			m_Polygons.Add(polygon);
			RaisePolygonDrawn(m_Polygons.Count - 1);
		}

		private void AddRectangle(PointF a, PointF b)
		{
			if (a.X == b.X || a.Y == b.Y) return;
			Change();
			RectangleObject rectangle = new RectangleObject(new PointF(Math.Min(a.X, b.X), Math.Max(a.Y, b.Y)), new SizeF(Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y)));
			rectangle.Layer = m_EditLayer;
			m_Rectangles.Add(rectangle);
			RaiseRectangleDrawn(m_Rectangles.Count - 1);
		}

		/// <summary>
		/// Selects the points, lines and polygons of the shown layers that lie inside the rectangle
		/// of corners a and b and raises ObjectSelected. In Stretch mode an object with any vertex
		/// inside is selected and its vertices inside become stretch points. The SetAttribute_* modes
		/// select anew the objects of their kind on the edit layer and raise it in ModifyLEPObject.
		/// </summary>
		private void SelectArea(PointF a, PointF b)
		{
			bool stretch = m_Mode == ModeEnum.Stretch;
			bool any = false;
			int kinds = PickKinds(m_Mode);
			bool edit = kinds != (KP | KL | KG);
			if (edit) ClearSelectedObject();
			foreach (object o in Objects(kinds).ToList())
			{
				PointF[] all = Vertices(o);
				PointF[] inside = all.Where(v => v.X >= Math.Min(a.X, b.X) && v.X <= Math.Max(a.X, b.X) && v.Y >= Math.Min(a.Y, b.Y) && v.Y <= Math.Max(a.Y, b.Y)).ToArray();
				if (!IsVisible(LayerOf(o)) || edit && m_EditLayer != string.Empty && LayerOf(o) != m_EditLayer || inside.Length == 0 || !stretch && inside.Length < all.Length) continue;
				Select(o);
				if (stretch) m_StretchPoints.AddRange(inside);
				any = true;
			}
			if (!any) return;
			ModeEnum mode = m_Mode;
			if (edit) m_Mode = ModeEnum.ModifyLEPObject;
			RaiseObjectSelected(0);
			if (m_Mode == ModeEnum.ModifyLEPObject) m_Mode = mode;
		}

		/// <summary>
		/// MeasureAngle: the angle between the lines in degrees (0 to 180). MeasureDistance: the
		/// distance between the lines when they are parallel, else -1.
		/// </summary>
		private static float Measure(LineObject a, LineObject b, bool angle)
		{
			float la = GetDistanceFromPtoP(a.Start, a.End), lb = GetDistanceFromPtoP(b.Start, b.End);
			float ux = (a.End.X - a.Start.X) / la, uy = (a.End.Y - a.Start.Y) / la;
			float vx = (b.End.X - b.Start.X) / lb, vy = (b.End.Y - b.Start.Y) / lb;
			if (angle) return (float)(Math.Acos(Math.Max(-1f, Math.Min(1f, ux * vx + uy * vy))) * 180.0 / Math.PI);
			if (Math.Abs(ux * vy - uy * vx) > 1e-4f) return -1f;
			return Math.Abs(ux * (b.Start.Y - a.Start.Y) - uy * (b.Start.X - a.Start.X));
		}

		#endregion

		#region Editing

		/// <summary>
		/// Moves the selected points, lines, polygons and strings by dx, dy.
		/// </summary>
		public void MoveSelectedObjects(float dx, float dy)
		{
			Change();
			foreach (object o in Selection()) Offset(o, dx, dy, null);
			Invalidate();
		}

		/// <summary>
		/// Adds copies of the selected objects moved by dx, dy and returns them.
		/// </summary>
		public List<object> CopySelectedObjects(float dx, float dy)
		{
			Change();
			List<object> copies = new List<object>();
			foreach (object o in Selection().ToList()) copies.Add(Copy(o, KindOf(o), dx, dy));
			Invalidate();
			return copies;
		}

		/// <summary>
		/// Deletes the selected objects.
		/// </summary>
		public void RemoveSelectedObject()
		{
			Change();
			foreach (object o in Selection().ToList()) Collection(KindOf(o)).Remove(o);
			ClearSelectedObject();
		}

		/// <summary>
		/// Moves the stretch points (the vertices taken by the Stretch mode) of the selected objects
		/// by dx, dy and returns the objects it changed; refresh repaints at once.
		/// </summary>
		public ArrayList Stretch(float dx, float dy, bool refresh)
		{
			Change();
			ArrayList changed = new ArrayList();
			foreach (object o in Selection()) if (Offset(o, dx, dy, m_StretchPoints)) changed.Add(o);
			if (refresh) Refresh(); else Invalidate();
			return changed;
		}

		public void ClearStretchPoints()
		{
			m_StretchPoints.Clear();
			Invalidate();
		}

		/// <summary>
		/// Records an undo step (unless AvoidUndo) and marks the drawing changed, before a change.
		/// </summary>
		private void Change()
		{
			PushUndo();
			m_Changed = true;
		}

		/// <summary>
		/// Moves the object's vertices (only those in the list, if one is given) by dx, dy; false
		/// when none of them moved.
		/// </summary>
		private bool Offset(object o, float dx, float dy, List<PointF> only)
		{
			PointF[] v = Vertices(o);
			bool moved = false;
			for (int i = 0; i < v.Length; i++)
			{
				if (only != null && !only.Contains(v[i])) continue;
				v[i] = new PointF(v[i].X + dx, v[i].Y + dy);
				moved = true;
			}
			if (o is PointObject point) point.Point = v[0];
			else if (o is LineObject line) { line.Start = v[0]; line.End = v[1]; }
			else if (o is PolygonObject polygon) polygon.Points = v;
			else ((StringObject)o).Point = v[0];
			return moved;
		}

		/// <summary>
		/// Adds a copy of the object to the collection of the kind, moved by dx, dy, and returns it.
		/// </summary>
		private object Copy(object o, int kind, float dx, float dy)
		{
			object c = o is PointObject point ? point.Clone() : o is LineObject line ? line.Clone()
				: o is PolygonObject polygon ? polygon.Clone() : ((StringObject)o).Clone();
			Collection(kind).Add(c);
			Offset(c, dx, dy, null);
			return c;
		}

		#endregion

		#region Picking and snapping

		/// <summary>
		/// How near (6 pixels, in mm) a click must be to pick or snap.
		/// </summary>
		private float Tolerance
		{
			get { return ConvertToWcs(6); }
		}

		/// <summary>
		/// The collection of the objects of the kind.
		/// </summary>
		private IList Collection(int kind)
		{
			return kind == KP ? m_Points : kind == KL ? m_Lines : kind == KG ? m_Polygons : kind == KS ? m_Strings : kind == KB ? m_BaseLines : m_Rectangles;
		}

		/// <summary>
		/// The kind of a selected object (a selected line counts as a line, not a base line).
		/// </summary>
		private static int KindOf(object o)
		{
			return o is PointObject ? KP : o is LineObject ? KL : o is PolygonObject ? KG : KS;
		}

		/// <summary>
		/// The objects of the kinds, kind by kind, each in its collection's order.
		/// </summary>
		private IEnumerable<object> Objects(int kinds)
		{
			for (int k = KP; k <= KR; k <<= 1)
				if ((kinds & k) != 0) foreach (object o in Collection(k)) yield return o;
		}

		private IEnumerable<object> Selection()
		{
			return ((IEnumerable<object>)m_SelectedPoints).Concat(m_SelectedLines).Concat(m_SelectedPolygons).Concat(m_SelectedStrings);
		}

		private void Select(object o)
		{
			(o is PointObject ? m_SelectedPoints : o is LineObject ? m_SelectedLines : o is PolygonObject ? m_SelectedPolygons : (IList)m_SelectedStrings).Add(o);
		}

		private static string LayerOf(object o)
		{
			if (o is PointObject point) return point.Layer;
			if (o is LineObject line) return line.Layer;
			if (o is PolygonObject polygon) return polygon.Layer;
			if (o is RectangleObject rectangle) return rectangle.Layer;
			return ((StringObject)o).Layer;
		}

		/// <summary>
		/// The vertices of the object (a string's is its insertion point).
		/// </summary>
		private static PointF[] Vertices(object o)
		{
			if (o is PointObject point) return new PointF[] { point.Point };
			if (o is LineObject line) return new PointF[] { line.Start, line.End };
			if (o is PolygonObject polygon) return (PointF[])polygon.Points.Clone();
			if (o is RectangleObject rectangle) return rectangle.Side.Select(s => s.Start).ToArray();
			return new PointF[] { ((StringObject)o).Point };
		}

		/// <summary>
		/// The sides of a line (one) or of a polygon or rectangle (closed), as point pairs.
		/// </summary>
		private static IEnumerable<PointF[]> Sides(object o)
		{
			PointF[] v = Vertices(o);
			int n = o is LineObject ? 1 : o is PointObject || o is StringObject ? 0 : v.Length;
			for (int i = 0; i < n; i++) yield return new PointF[] { v[i], v[(i + 1) % v.Length] };
		}

		/// <summary>
		/// The nearest object of the kinds within Tolerance of p on a shown layer (the edit layer
		/// only, when editLayer and one is set), with its kind and index; null when none is. A point
		/// within Tolerance goes before a line or outline through it.
		/// </summary>
		private object Pick(PointF p, int kinds, bool editLayer, out int kind, out int index)
		{
			object hit = null;
			float best = Tolerance;
			kind = 0;
			index = -1;
			for (int k = KP; k <= KB; k <<= 1)
			{
				if ((kinds & k) == 0) continue;
				int i = 0;
				foreach (object o in Objects(k))
				{
					string layer = LayerOf(o);
					float d = Distance(o, p);
					if (d <= best && IsVisible(layer) && (!editLayer || m_EditLayer == string.Empty || layer == m_EditLayer))
					{
						hit = o;
						best = d;
						kind = k;
						index = i;
					}
					i++;
				}
				if (hit is PointObject) break;
			}
			return hit;
		}

		/// <summary>
		/// How far p is from the object: from a point, a line or a polygon's outline (a point inside
		/// a polygon counts as Tolerance away); 0 inside a string's text, else far.
		/// </summary>
		private float Distance(object o, PointF p)
		{
			if (o is StringObject s)
			{
				Size size = TextRenderer.MeasureText(s.Text, s.Font);
				PointF r = GetRotatedPoint(p, s.Point, s.Angle);
				return r.X >= s.Point.X && r.X <= s.Point.X + ConvertToWcs(size.Width) && r.Y <= s.Point.Y && r.Y >= s.Point.Y - ConvertToWcs(size.Height) ? 0f : float.MaxValue;
			}
			PointF[] v = Vertices(o);
			float d = GetDistanceFromPtoP(p, v[0]);
			foreach (PointF[] side in Sides(o)) d = Math.Min(d, SegmentDistance(p, side[0], side[1]));
			bool inside = false;
			if (o is PolygonObject)
				for (int i = 0, j = v.Length - 1; i < v.Length; j = i++)
					if ((v[i].Y > p.Y) != (v[j].Y > p.Y) && p.X < (v[j].X - v[i].X) * (p.Y - v[i].Y) / (v[j].Y - v[i].Y) + v[i].X) inside = !inside;
			return inside ? Math.Min(d, Tolerance) : d;
		}

		private static float SegmentDistance(PointF p, PointF a, PointF b)
		{
			float dx = b.X - a.X, dy = b.Y - a.Y, l = dx * dx + dy * dy;
			float t = l == 0f ? 0f : Math.Max(0f, Math.Min(1f, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / l));
			return GetDistanceFromPtoP(p, new PointF(a.X + t * dx, a.Y + t * dy));
		}

		/// <summary>
		/// The point p snaps to (SnapMode Normal): the nearest within Tolerance of the grid crossings
		/// and, as the Snap* switches say, of the point objects, line and base line ends, polygon
		/// and rectangle vertices, dimension ends and the crossings of the lines (and polygon
		/// sides) that pass near p. p itself when none is that near.
		/// </summary>
		private PointF Snap(PointF p)
		{
			if (m_SnapMode == SnapModeEnum.None) return p;
			float tol = Tolerance;
			List<PointF> c = new List<PointF>();
			List<PointF[]> near = new List<PointF[]>();
			float x0 = m_OffsetX - m_MinusXGrid * m_XPitch, y0 = m_OffsetY - m_MinusYGrid * m_YPitch;
			if (m_XPitch > 0f && m_YPitch > 0f)
				c.Add(new PointF(x0 + (float)Math.Round((p.X - x0) / m_XPitch) * m_XPitch, y0 + (float)Math.Round((p.Y - y0) / m_YPitch) * m_YPitch));
			foreach (object o in Objects(KP | KL | KG | KB | KR))
			{
				if (!IsVisible(LayerOf(o))) continue;
				bool line = o is LineObject, polygon = o is PolygonObject;
				if (o is PointObject ? m_SnapPointObject : line ? m_SnapLineEnd : polygon ? m_SnapPolygonVertex : m_SnapRectangleVertex) c.AddRange(Vertices(o));
				if (line ? m_SnapCrossPoint : polygon && m_SnapPolygonSideCrossPoint) near.AddRange(Sides(o).Where(s => SegmentDistance(p, s[0], s[1]) <= tol));
			}
			if (m_SnapDimensionEnd)
				for (int i = 0; i < m_Dimensions.Count; i++) c.AddRange(new PointF[] { m_Dimensions[i].Start, m_Dimensions[i].End });
			for (int i = 0; i < near.Count; i++)
			{
				for (int j = i + 1; j < near.Count; j++)
				{
					PointF a = near[i][0], b = near[j][0];
					float ux = near[i][1].X - a.X, uy = near[i][1].Y - a.Y, vx = near[j][1].X - b.X, vy = near[j][1].Y - b.Y;
					float den = ux * vy - uy * vx;
					if (den == 0f) continue;
					float t = ((b.X - a.X) * vy - (b.Y - a.Y) * vx) / den;
					c.Add(new PointF(a.X + t * ux, a.Y + t * uy));
				}
			}
			PointF snapped = p;
			foreach (PointF x in c)
			{
				float d = GetDistanceFromPtoP(p, x);
				if (d > tol) continue;
				tol = d;
				snapped = x;
			}
			return snapped;
		}

		#endregion

		#region Painting

		partial void PaintInteraction(Graphics g);

		/// <summary>
		/// Paints the rubber band of the command in progress (lines from its points to the mouse,
		/// the box of a drag) and the stretch points.
		/// </summary>
		partial void PaintInteraction(Graphics g)
		{
			using (Pen pen = new Pen(Color.Red))
			{
				pen.DashStyle = DashStyle.Dash;
				if (m_ClickMode == m_Mode && m_Clicks.Count > 0)
				{
					List<PointF> v = m_Clicks.ConvertAll(ConvertToDcs);
					v.Add(m_Mouse);
					if (m_Mode == ModeEnum.aCircle) PaintBox(g, pen, v[0], m_Mouse);
					else g.DrawLines(pen, v.ToArray());
				}
				if (m_Button == MouseButtons.Left && BoxMode()) PaintBox(g, pen, m_Down, m_Mouse);
				SizeF size = new SizeF(ConvertToDcs(m_StretchPointSize.Width), ConvertToDcs(m_StretchPointSize.Height));
				foreach (PointF s in m_StretchPoints)
				{
					PointF c = ConvertToDcs(s);
					g.DrawRectangle(pen, c.X - size.Width / 2f, c.Y - size.Height / 2f, size.Width, size.Height);
				}
			}
		}

		private static void PaintBox(Graphics g, Pen pen, PointF a, PointF b)
		{
			g.DrawRectangle(pen, Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y));
		}

		#endregion
	}
}
