/*
 * Keeps lists of drawing objects in world millimetres with Y up and paints them in a Windows Forms
 * control through a view made of a bottom-left world point, a pixels-per-millimetre ratio and
 * pixel margins. Fit, Zoom, ZoomArea and Shift change that view, and ConvertToDcs, ConvertToWcs
 * and GetWorldMatrix all apply the same mapping, so a point converts the same way in both
 * directions. OnPaint draws the grid, then each kind of object filtered and ordered by layer, then
 * the selection and the interaction overlay. ToDataSet and FromDataSet turn the whole drawing into
 * typed tables and back. Save and Load write those tables as XML files, and the undo and redo
 * stacks keep the same XML as strings, so each step is a full copy of the drawing. Callers record
 * a step with PushUndo before a change, and between BeginInit and EndInit view changes are stored
 * without refitting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace SYRALIO
{
	/// <summary>
	/// The CAD canvas: holds the drawing objects and the job info, shows them in world
	/// coordinates (millimetres, Y up) with zoom, shift and a grid, keeps undo and redo, and
	/// saves and loads the drawing as the DataSet "DrawingPanel". The mouse work lives in
	/// DrawingPanel.Mouse.cs. What that part uses from here:
	///   PushUndo()                       records an undo step of the drawing as it is now (does
	///                                    nothing while AvoidUndo); call it before a change.
	///   ConvertToDcs(PointF|float)       world to client pixels; ConvertToWcs(Point|Size|int) back.
	///   ZoomArea(PointF, PointF)         shows the world rectangle of two corners.
	///   GetLayer(string), IsVisible(string)  the layer of a name and whether it shows.
	///   Raise*Drawn/Moved/Copied(int), Raise*Selected(int) (returns Cancel), RaiseObjectSelected(int),
	///   RaiseLineStartPointed(PointF), RaiseFinishMeasuring(float)   raise the events.
	/// </summary>
	public partial class DrawingPanel : UserControl, ISupportInitialize
	{
		#region Delegates

		/// <summary>
		/// Each handler type pairs with an EventArgs class that carries an object index, or a
		/// pointed vertex or a measured length for the last two.
		/// </summary>
		public delegate void ObjectDrawnEventHandler(object sender, ObjectDrawnEventArgs e);
		public delegate void ObjectSelectedEventHandler(object sender, ObjectSelectedEventArgs e);
		public delegate void ObjectMovedEventHandler(object sender, ObjectMovedEventArgs e);
		public delegate void ObjectCopiedEventHandler(object sender, ObjectCopiedEventArgs e);
		public delegate void VertexPointedEventHandler(object sender, VertexPointedEventArgs e);
		public delegate void FinishMeasuringEventHandler(object sender, FinishMeasuringEventArgs e);

		#endregion

		#region Events

		/// <summary>
		/// Fired by SnapshotStack each time its list is pushed, popped or cleared, so a host can
		/// enable or disable its undo and redo commands from Count.
		/// </summary>
		public event EventHandler UndoStackChanged;
		public event EventHandler RedoStackChanged;
		/// <summary>
		/// Drawn events receive the index their Raise method was given.
		/// </summary>
		public event ObjectDrawnEventHandler BaseLineDrawn;
		public event ObjectDrawnEventHandler PointDrawn;
		public event ObjectDrawnEventHandler LineDrawn;
		public event ObjectDrawnEventHandler RectangleDrawn;
		public event ObjectDrawnEventHandler PolygonDrawn;
		/// <summary>
		/// Selected events let a handler set Cancel; RaiseSelected hands that flag back to the
		/// caller as its return value.
		/// </summary>
		public event ObjectSelectedEventHandler BaseLineSelected;
		public event ObjectSelectedEventHandler PointSelected;
		public event ObjectSelectedEventHandler LineSelected;
		public event ObjectSelectedEventHandler PolygonSelected;
		public event ObjectSelectedEventHandler StringSelected;
		public event ObjectSelectedEventHandler ObjectSelected;
		public event ObjectMovedEventHandler PointMoved;
		public event ObjectMovedEventHandler LineMoved;
		public event ObjectCopiedEventHandler PointCopied;
		public event ObjectCopiedEventHandler LineCopied;
		public event VertexPointedEventHandler LineStartPointed;
		public event FinishMeasuringEventHandler FinishMeasuring;

		/// <summary>
		/// Each Raise method does nothing when no handler is attached and builds a fresh args
		/// object on every call.
		/// </summary>
		internal void RaiseBaseLineDrawn(int index) { if (BaseLineDrawn != null) BaseLineDrawn(this, new ObjectDrawnEventArgs(index)); }
		internal void RaisePointDrawn(int index) { if (PointDrawn != null) PointDrawn(this, new ObjectDrawnEventArgs(index)); }
		internal void RaiseLineDrawn(int index) { if (LineDrawn != null) LineDrawn(this, new ObjectDrawnEventArgs(index)); }
		internal void RaiseRectangleDrawn(int index) { if (RectangleDrawn != null) RectangleDrawn(this, new ObjectDrawnEventArgs(index)); }
		internal void RaisePolygonDrawn(int index) { if (PolygonDrawn != null) PolygonDrawn(this, new ObjectDrawnEventArgs(index)); }
		/// <summary>
		/// A false return means either that no handler is attached or that none cancelled; the
		/// caller cannot tell these apart.
		/// </summary>
		internal bool RaiseBaseLineSelected(int index) { return RaiseSelected(BaseLineSelected, index); }
		internal bool RaisePointSelected(int index) { return RaiseSelected(PointSelected, index); }
		internal bool RaiseLineSelected(int index) { return RaiseSelected(LineSelected, index); }
		internal bool RaisePolygonSelected(int index) { return RaiseSelected(PolygonSelected, index); }
		internal bool RaiseStringSelected(int index) { return RaiseSelected(StringSelected, index); }
		internal bool RaiseObjectSelected(int index) { return RaiseSelected(ObjectSelected, index); }
		internal void RaisePointMoved(int index) { if (PointMoved != null) PointMoved(this, new ObjectMovedEventArgs(index)); }
		internal void RaiseLineMoved(int index) { if (LineMoved != null) LineMoved(this, new ObjectMovedEventArgs(index)); }
		internal void RaisePointCopied(int index) { if (PointCopied != null) PointCopied(this, new ObjectCopiedEventArgs(index)); }
		internal void RaiseLineCopied(int index) { if (LineCopied != null) LineCopied(this, new ObjectCopiedEventArgs(index)); }
		internal void RaiseLineStartPointed(PointF point) { if (LineStartPointed != null) LineStartPointed(this, new VertexPointedEventArgs(point)); }
		internal void RaiseFinishMeasuring(float result) { if (FinishMeasuring != null) FinishMeasuring(this, new FinishMeasuringEventArgs(result)); }

		/// <summary>
		/// Raises a selection event and returns whether a handler cancelled it.
		/// </summary>
		private bool RaiseSelected(ObjectSelectedEventHandler handler, int index)
		{
			// With no handler there is nothing that could cancel, so the selection goes on.
			if (handler == null) return false;
			ObjectSelectedEventArgs e = new ObjectSelectedEventArgs(index);
			handler(this, e);
			// With several handlers attached they share this one args object, so the last value
			// any of them leaves in Cancel is what the caller sees.
			return e.Cancel;
		}

		#endregion

		#region Fields

		/// <summary>
		/// The constructor fills the layer list with this many Layer objects; layers are then found
		/// by name, not by slot.
		/// </summary>
		private const int LayerCount = 64;

		// drawing
		private Points m_Points = new Points();
		/// <summary>
		/// The drawing lists: each is written to its own table by ToDataSet and rebuilt by
		/// FromDataSet, and an object's Index in the file is its position in its list.
		/// </summary>
		private Lines m_Lines = new Lines();
		private BaseLines m_BaseLines = new BaseLines();
		private Polygons m_Polygons = new Polygons();
		private Rectangles m_Rectangles = new Rectangles();
		private Arcs m_Arcs = new Arcs();
		private Circles m_Circles = new Circles();
		private Strings m_Strings = new Strings();
		private Dimensions m_Dimensions = new Dimensions();
		/// <summary>
		/// Selection lists are never written by ToDataSet; ClearAll empties them, so New, Load,
		/// Undo and Redo all drop the selection.
		/// </summary>
		private Points m_SelectedPoints = new Points();
		private Lines m_SelectedLines = new Lines();
		private Polygons m_SelectedPolygons = new Polygons();
		private Strings m_SelectedStrings = new Strings();
		/// <summary>
		/// Not saved either; ClearAll empties it together with the drawing.
		/// </summary>
		private Strings m_StringBuffer = new Strings();
		/// <summary>
		/// Saved in the JobInfo table with every value turned to text, so after a load every value
		/// is a string or null.
		/// </summary>
		private HashtableEx m_JobInfo = new HashtableEx();
		private List<Layer> m_Layers = new List<Layer>();
		/// <summary>
		/// Kept in step with m_Polygons.Layer only through the EditLayer setter; assigning this
		/// field directly would leave new polygons on the old layer.
		/// </summary>
		private string m_EditLayer = string.Empty;
		/// <summary>
		/// Null means no layer of that kind is drawn last, and Ordered then yields the list in its
		/// own order.
		/// </summary>
		private string[] m_LastDrawArcLayers = null;
		private string[] m_LastDrawCircleLayers = null;
		private string[] m_LastDrawDimensionLayers = null;
		private string[] m_LastDrawLineLayers = null;
		private string[] m_LastDrawPointLayers = null;
		private string[] m_LastDrawPolygonLayers = null;
		private string[] m_LastDrawPolylineLayers = null;
		private string[] m_LastDrawRectangleLayers = null;
		private string[] m_LastDrawStringLayers = null;
		private string[] m_LastDrawTableLayers = null;
		/// <summary>
		/// Set by PushUndo and by each undo or redo step; cleared by New, Load and Save(fileName,
		/// true).
		/// </summary>
		private bool m_Changed = false;
		/// <summary>
		/// While true, Load refuses a file whose SystemInfo Application differs from
		/// Application.ProductName.
		/// </summary>
		private bool m_CheckApplicationName = true;

		// view: m_X, m_Y are the world point at the bottom left corner inside the margins
		private float m_X = 0f;
		private float m_Y = 0f;
		/// <summary>
		/// Fit sets it to the largest scale at which the whole area fits; Zoom multiplies it and
		/// ZoomArea sets it directly.
		/// </summary>
		private float m_Ratio = 1f;
		private float m_OffsetX = 0f;
		private float m_OffsetY = 0f;
		/// <summary>
		/// Pixels kept clear at each edge. The conversions measure from the left and bottom margins
		/// only; the right and top ones only limit the ratio in Fit and ZoomArea.
		/// </summary>
		private int m_LeftMargin = 0;
		private int m_RightMargin = 0;
		private int m_TopMargin = 0;
		private int m_BottomMargin = 0;
		/// <summary>
		/// Grid cell counts; with the pitch in mm they set the area size, 24 cells of 455 mm giving
		/// the default XMax of 10920.
		/// </summary>
		private int m_XGrid = 24;
		private int m_YGrid = 24;
		/// <summary>
		/// Extra cells left of OffsetX and below OffsetY; Fit and PaintGrid widen the area by
		/// these.
		/// </summary>
		private int m_MinusXGrid = 0;
		private int m_MinusYGrid = 0;
		private float m_XPitch = 455f;
		private float m_YPitch = 455f;
		private float m_XMax = 10920f;
		private float m_YMax = 10920f;
		private float m_DrawingScale = 0f;
		private float m_DrawingRatio = 0f;
		private DrawingModeEnum m_DrawingMode = DrawingModeEnum.Normal;
		/// <summary>
		/// While true Fit returns at once, so setting margins and grid properties one after another
		/// does not refit at each step; EndInit fits once.
		/// </summary>
		private bool m_Initializing = false;

		// grid
		private bool m_AddGridLine = true;
		private bool m_GridLineVisible = true;
		private Color m_GridLineColor = Color.White;
		private Color m_GridShadowColor = Color.DarkGray;
		private float m_GridLineWidth = 1f;
		private DashStyle m_GridLineStyle = DashStyle.Solid;

		// markers of the selected objects
		private Color m_MarkerColor = Color.Black;
		/// <summary>
		/// Used by PaintSelection. MarkerSize is in pixels and is turned into mm at the present
		/// Ratio there, so markers keep their screen size at any zoom.
		/// </summary>
		private bool m_MarkerFill = true;
		private Rectangle[] m_MarkerRect = new Rectangle[9];
		private PointShapeEnum m_MarkerShape = PointShapeEnum.Cross;
		private Size m_MarkerSize = new Size(10, 10);
		private DashStyle m_MarkerStyle = DashStyle.Solid;
		private float m_MarkerWidth = 1f;
		private bool m_ShowCenterMarker = false;
		private bool m_ShowConerMarker = false;
		private bool m_ShowMidMarker = false;

		// interaction settings (used by DrawingPanel.Mouse.cs)
		private ModeEnum m_Mode = ModeEnum.None;
		private SnapModeEnum m_SnapMode = SnapModeEnum.Normal;
		private SelectModeEnum m_SelectMode = SelectModeEnum.Automatic;
		private bool m_SnapCrossPoint = false;
		private bool m_SnapDimensionEnd = false;
		private bool m_SnapGuideRectangleVertex = false;
		private bool m_SnapLineEnd = false;
		private bool m_SnapPointObject = false;
		private bool m_SnapPolygonSideCrossPoint = false;
		private bool m_SnapPolygonVertex = false;
		private bool m_SnapRectangleVertex = false;
		private bool m_HighSpeedSnap = true;
		private bool m_RightAngleOnly = false;
		private bool m_AllowMove = false;
		private bool m_AllowObjectMove = false;
		private bool m_AllowResize = false;
		private bool m_AreaZoom = false;
		private bool m_IsMoving = false;
		private bool m_IsResizing = false;
		private int m_MaxVertex = 100;
		private SizeF m_StretchPointSize = new SizeF(50f, 50f);
		private float m_TrimR = 500f;

		// background image and table
		private object m_ImageData = null;
		private float m_ImageDensity = 1f;
		private PointF m_ImageOrigin = PointF.Empty;
		private Size m_ImageSize = Size.Empty;
		private object m_TableTemp = null;

		// undo and redo
		private SnapshotStack m_UndoStack;
		/// <summary>
		/// Both stacks are created in the constructor with this panel as owner, since each reads
		/// MaxUndo, the other stack and the stack events through it.
		/// </summary>
		private SnapshotStack m_RedoStack;
		/// <summary>
		/// Each stack keeps at most this many steps (at least one), dropping the oldest first.
		/// </summary>
		private int m_MaxUndo = 30;
		private bool m_AvoidUndo = false;
		private string m_UndoFileName = string.Empty;
		private string m_RedoFileName = string.Empty;

		#endregion

		#region Constructor

		/// <summary>
		/// Builds both stacks and the layer list before any paint can run.
		/// </summary>
		public DrawingPanel()
		{
			m_UndoStack = new SnapshotStack(this, true);
			m_RedoStack = new SnapshotStack(this, false);
			for (int i = 0; i < LayerCount; i++) m_Layers.Add(new Layer());
			// User painting into an optimised double buffer with no separate background erase
			// keeps repaints from flickering; ResizeRedraw repaints the whole client on every
			// resize.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
		}

		/// <summary>
		/// Part of ISupportInitialize: between BeginInit and EndInit the view properties only store
		/// their values.
		/// </summary>
		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			// The flag is cleared before Fit is called, which would otherwise return without doing
			// anything.
			m_Initializing = false;
			Fit();
		}

		#endregion

		#region Drawing objects

		/// <summary>
		/// The lists are handed out as they are, so callers may change them directly; such changes
		/// go past PushUndo and record no undo step.
		/// </summary>
		public Points Points
		{
			get { return m_Points; }
		}

		public Lines Lines
		{
			get { return m_Lines; }
		}

		public BaseLines BaseLines
		{
			get { return m_BaseLines; }
		}

		public Polygons Polygons
		{
			get { return m_Polygons; }
		}

		public Rectangles Rectangles
		{
			get { return m_Rectangles; }
		}

		public Arcs Arcs
		{
			get { return m_Arcs; }
		}

		public Circles Circles
		{
			get { return m_Circles; }
		}

		public Strings Strings
		{
			get { return m_Strings; }
		}

		public Dimensions Dimensions
		{
			get { return m_Dimensions; }
		}

		public Points SelectedPoints
		{
			get { return m_SelectedPoints; }
		}

		public Lines SelectedLines
		{
			get { return m_SelectedLines; }
		}

		public Polygons SelectedPolygons
		{
			get { return m_SelectedPolygons; }
		}

		public Strings SelectedStrings
		{
			get { return m_SelectedStrings; }
		}

		/// <summary>
		/// Strings waiting to be placed (ModeEnum.aMULTI_PARA) or copied strings waiting to be pasted.
		/// </summary>
		public Strings StringBuffer
		{
			get { return m_StringBuffer; }
		}

		public HashtableEx JobInfo
		{
			get { return m_JobInfo; }
		}

		public bool Changed
		{
			get { return m_Changed; }
			set { m_Changed = value; Invalidate(); }
		}

		public bool CheckApplicationName
		{
			get { return m_CheckApplicationName; }
			set { m_CheckApplicationName = value; }
		}

		#endregion

		#region Layers

		/// <summary>
		/// The fixed list made in the constructor; callers name and hide layers through it, and
		/// IsVisible reads it on every paint.
		/// </summary>
		public List<Layer> Layers
		{
			get { return m_Layers; }
		}

		/// <summary>
		/// The layer new objects are drawn on (also the layer new polygons take from Polygons).
		/// </summary>
		public string EditLayer
		{
			get { return m_EditLayer; }
			set { m_EditLayer = value; m_Polygons.Layer = value; }
		}

		// Layers whose objects of each kind are drawn after all others, so they show on top.
		public string[] LastDrawArcLayers { get { return m_LastDrawArcLayers; } set { m_LastDrawArcLayers = value; } }
		public string[] LastDrawCircleLayers { get { return m_LastDrawCircleLayers; } set { m_LastDrawCircleLayers = value; } }
		public string[] LastDrawDimensionLayers { get { return m_LastDrawDimensionLayers; } set { m_LastDrawDimensionLayers = value; } }
		public string[] LastDrawLineLayers { get { return m_LastDrawLineLayers; } set { m_LastDrawLineLayers = value; } }
		public string[] LastDrawPointLayers { get { return m_LastDrawPointLayers; } set { m_LastDrawPointLayers = value; } }
		public string[] LastDrawPolygonLayers { get { return m_LastDrawPolygonLayers; } set { m_LastDrawPolygonLayers = value; } }
		public string[] LastDrawPolylineLayers { get { return m_LastDrawPolylineLayers; } set { m_LastDrawPolylineLayers = value; } }
		public string[] LastDrawRectangleLayers { get { return m_LastDrawRectangleLayers; } set { m_LastDrawRectangleLayers = value; } }
		public string[] LastDrawStringLayers { get { return m_LastDrawStringLayers; } set { m_LastDrawStringLayers = value; } }
		public string[] LastDrawTableLayers { get { return m_LastDrawTableLayers; } set { m_LastDrawTableLayers = value; } }

		/// <summary>
		/// The layer of that name, or null when no layer has it.
		/// </summary>
		internal Layer GetLayer(string name)
		{
			// Find returns the first match, so when two layers share a name the later one is never
			// found.
			return m_Layers.Find(l => l.Name == name);
		}

		/// <summary>
		/// Objects on a layer the list does not name are shown.
		/// </summary>
		internal bool IsVisible(string layerName)
		{
			Layer layer = GetLayer(layerName);
			// An object whose layer name matches no layer is always painted; only a matching layer
			// with Visible false hides it.
			return layer == null || layer.Visible;
		}

		#endregion

		#region View

		/// <summary>
		/// Each margin setter calls Fit, so changing a margin drops any zoom or shift and shows the
		/// whole area again.
		/// </summary>
		public int LeftMargin { get { return m_LeftMargin; } set { m_LeftMargin = value; Fit(); } }
		public int RightMargin { get { return m_RightMargin; } set { m_RightMargin = value; Fit(); } }
		public int TopMargin { get { return m_TopMargin; } set { m_TopMargin = value; Fit(); } }
		public int BottomMargin { get { return m_BottomMargin; } set { m_BottomMargin = value; Fit(); } }

		/// <summary>
		/// World point of the drawing area's left edge (the grid starts there).
		/// </summary>
		public float OffsetX { get { return m_OffsetX; } set { m_OffsetX = value; Fit(); } }
		/// <summary>
		/// Like the grid setters below, setting an offset refits the whole area.
		/// </summary>
		public float OffsetY { get { return m_OffsetY; } set { m_OffsetY = value; Fit(); } }

		/// <summary>
		/// The setter recomputes XMax as XGrid times XPitch: 10 cells of 455 give 4550. An XMax set
		/// directly afterwards holds until XGrid or XPitch changes again.
		/// </summary>
		public int XGrid { get { return m_XGrid; } set { m_XGrid = value; m_XMax = m_XGrid * m_XPitch; Fit(); } }
		public int YGrid { get { return m_YGrid; } set { m_YGrid = value; m_YMax = m_YGrid * m_YPitch; Fit(); } }
		public float XPitch { get { return m_XPitch; } set { m_XPitch = value; m_XMax = m_XGrid * m_XPitch; Fit(); } }
		public float YPitch { get { return m_YPitch; } set { m_YPitch = value; m_YMax = m_YGrid * m_YPitch; Fit(); } }
		/// <summary>
		/// Changing the minus cells refits, widening or narrowing the shown area on the left or
		/// bottom.
		/// </summary>
		public int MinusXGrid { get { return m_MinusXGrid; } set { m_MinusXGrid = value; Fit(); } }
		public int MinusYGrid { get { return m_MinusYGrid; } set { m_MinusYGrid = value; Fit(); } }

		/// <summary>
		/// Width and height of the drawing area in mm.
		/// </summary>
		public float XMax { get { return m_XMax; } set { m_XMax = value; Fit(); } }
		/// <summary>
		/// Setting XMax or YMax directly refits but leaves the grid count and pitch as they are.
		/// </summary>
		public float YMax { get { return m_YMax; } set { m_YMax = value; Fit(); } }

		/// <summary>
		/// World point shown at the bottom left corner inside the margins.
		/// </summary>
		public float X { get { return m_X; } set { m_X = value; Invalidate(); } }
		/// <summary>
		/// Setting X or Y only repaints; unlike the grid properties it keeps the present Ratio.
		/// </summary>
		public float Y { get { return m_Y; } set { m_Y = value; Invalidate(); } }

		/// <summary>
		/// Pixels per millimetre.
		/// </summary>
		public float Ratio { get { return m_Ratio; } set { m_Ratio = value; Invalidate(); } }

		public float DrawingScale { get { return m_DrawingScale; } set { m_DrawingScale = value; } }
		public float DrawingRatio { get { return m_DrawingRatio; } set { m_DrawingRatio = value; } }
		public DrawingModeEnum DrawingMode { get { return m_DrawingMode; } set { m_DrawingMode = value; } }

		/// <summary>
		/// Shows the whole drawing area (grid plus its minus part) inside the margins.
		/// </summary>
		private void Fit()
		{
			// During initialisation the values are only stored; EndInit fits once.
			if (m_Initializing) return;
			// The view's left edge moves MinusXGrid pitches left of OffsetX so the minus part
			// shows: offset 0 with one minus cell of 455 gives X = -455.
			m_X = m_OffsetX - m_MinusXGrid * m_XPitch;
			m_Y = m_OffsetY - m_MinusYGrid * m_YPitch;
			// Total width in mm including the minus cells; with the defaults this is 10920.
			float w = m_XMax + m_MinusXGrid * m_XPitch;
			float h = m_YMax + m_MinusYGrid * m_YPitch;
			// Pixels per mm that would fit each way; the smaller keeps both in view. A 1000 by 600
			// px client with no margins over 10920 mm square gives rx ≈ 0.0916 and ry ≈ 0.0549, so
			// Ratio ≈ 0.0549.
			float rx = (Width - m_LeftMargin - m_RightMargin) / w;
			float ry = (Height - m_TopMargin - m_BottomMargin) / h;
			float r = Math.Min(rx, ry);
			// A collapsed control or a zero-size area gives a zero, negative, NaN or infinite
			// ratio; the old Ratio is kept then instead of a value that would break the
			// conversions.
			if (r > 0 && !float.IsInfinity(r)) m_Ratio = r;
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Every resize fits the whole area again, dropping any zoom or shift.
			Fit();
		}

		/// <summary>
		/// Client pixel to world point.
		/// </summary>
		public PointF ConvertToWcs(Point point)
		{
			// Pixel X counts from the left margin and pixel Y counts upwards from the bottom
			// margin, flipping the screen's downward Y. With Ratio 0.5, X and Y 0, no margins and
			// Height 400, pixel (100, 300) maps to (200, 200).
			return new PointF(m_X + (point.X - m_LeftMargin) / m_Ratio, m_Y + (Height - m_BottomMargin - point.Y) / m_Ratio);
		}

		public SizeF ConvertToWcs(Size size)
		{
			// Sizes and lengths are only scaled; they ignore margins and shift and keep their
			// sign.
			return new SizeF(size.Width / m_Ratio, size.Height / m_Ratio);
		}

		public float ConvertToWcs(int length)
		{
			return length / m_Ratio;
		}

		/// <summary>
		/// World point to client pixel.
		/// </summary>
		internal PointF ConvertToDcs(PointF point)
		{
			// The inverse of ConvertToWcs(Point), keeping fractional pixels: under the same view
			// world (200, 200) gives (100, 300).
			return new PointF(m_LeftMargin + (point.X - m_X) * m_Ratio, Height - m_BottomMargin - (point.Y - m_Y) * m_Ratio);
		}

		internal float ConvertToDcs(float length)
		{
			return length * m_Ratio;
		}

		/// <summary>
		/// Scales the view by factor and brings the world point under the pixel to the centre.
		/// A factor of 1 shows the whole drawing area again.
		/// </summary>
		public void Zoom(Point point, float factor)
		{
			// A factor of exactly 1 is taken as a request to fit, so it can never act as a zoom
			// that leaves the view alone.
			if (factor == 1f)
			{
				Fit();
				return;
			}
			// The world point is read before the ratio changes, so the spot that was under the
			// pixel is what ends up centred; a factor of 2 doubles Ratio, 0.5 halves it.
			PointF w = ConvertToWcs(point);
			m_Ratio *= factor;
			CenterOn(w);
		}

		/// <summary>
		/// Moves the view by dx, dy mm: Shift(0, 200) shows what lies 200 mm higher.
		/// </summary>
		public void Shift(float dx, float dy)
		{
			// Moving the bottom-left world point by +dx scrolls the content left on screen.
			m_X += dx;
			m_Y += dy;
			Invalidate();
		}

		/// <summary>
		/// Shows the world rectangle with corners p1 and p2 as large as fits.
		/// </summary>
		internal void ZoomArea(PointF p1, PointF p2)
		{
			// Absolute sizes, so the corners may come in any order; a rectangle with no width or
			// no height leaves the view as it was instead of giving an infinite ratio.
			float w = Math.Abs(p2.X - p1.X);
			float h = Math.Abs(p2.Y - p1.Y);
			if (w == 0f || h == 0f) return;
			// The smaller of the two fits keeps the whole rectangle in view; the other direction
			// shows more than was asked for.
			m_Ratio = Math.Min((Width - m_LeftMargin - m_RightMargin) / w, (Height - m_TopMargin - m_BottomMargin) / h);
			CenterOn(new PointF((p1.X + p2.X) / 2f, (p1.Y + p2.Y) / 2f));
		}

		/// <summary>
		/// Puts world point w at the client centre under the present Ratio. The centre pixel's
		/// distance from the left margin is turned into mm and subtracted: Width 800, left margin
		/// 0, Ratio 2 and w.X 100 give X = 100 - 400 / 2 = -100.
		/// </summary>
		private void CenterOn(PointF w)
		{
			m_X = w.X - (Width / 2f - m_LeftMargin) / m_Ratio;
			// The centre is measured upwards from the bottom margin and the top margin plays no
			// part, so w lands at the client's centre rather than the centre of the area inside
			// the margins.
			m_Y = w.Y - (Height - m_BottomMargin - Height / 2f) / m_Ratio;
			Invalidate();
		}

		#endregion

		#region Grid and markers

		public bool AddGridLine { get { return m_AddGridLine; } set { m_AddGridLine = value; } }
		/// <summary>
		/// The grid properties repaint at once; the marker and interaction properties below only
		/// store the value, which shows at the next paint.
		/// </summary>
		public bool GridLineVisible { get { return m_GridLineVisible; } set { m_GridLineVisible = value; Invalidate(); } }
		public Color GridLineColor { get { return m_GridLineColor; } set { m_GridLineColor = value; Invalidate(); } }
		public Color GridShadowColor { get { return m_GridShadowColor; } set { m_GridShadowColor = value; Invalidate(); } }
		public float GridLineWidth { get { return m_GridLineWidth; } set { m_GridLineWidth = value; Invalidate(); } }
		public DashStyle GridLineStyle { get { return m_GridLineStyle; } set { m_GridLineStyle = value; Invalidate(); } }

		public Color MarkerColor { get { return m_MarkerColor; } set { m_MarkerColor = value; } }
		public bool MarkerFill { get { return m_MarkerFill; } set { m_MarkerFill = value; } }
		public Rectangle[] MarkerRect { get { return m_MarkerRect; } set { m_MarkerRect = value; } }
		public PointShapeEnum MarkerShape { get { return m_MarkerShape; } set { m_MarkerShape = value; } }
		public Size MarkerSize { get { return m_MarkerSize; } set { m_MarkerSize = value; } }
		public DashStyle MarkerStyle { get { return m_MarkerStyle; } set { m_MarkerStyle = value; } }
		public float MarkerWidth { get { return m_MarkerWidth; } set { m_MarkerWidth = value; } }
		public bool ShowCenterMarker { get { return m_ShowCenterMarker; } set { m_ShowCenterMarker = value; } }
		public bool ShowConerMarker { get { return m_ShowConerMarker; } set { m_ShowConerMarker = value; } }
		public bool ShowMidMarker { get { return m_ShowMidMarker; } set { m_ShowMidMarker = value; } }

		#endregion

		#region Interaction settings

		/// <summary>
		/// Setting Mode here neither clears the selection nor repaints.
		/// </summary>
		public ModeEnum Mode { get { return m_Mode; } set { m_Mode = value; } }
		public SnapModeEnum SnapMode { get { return m_SnapMode; } set { m_SnapMode = value; } }
		public SelectModeEnum SelectMode { get { return m_SelectMode; } set { m_SelectMode = value; } }
		public bool SnapCrossPoint { get { return m_SnapCrossPoint; } set { m_SnapCrossPoint = value; } }
		public bool SnapDimensionEnd { get { return m_SnapDimensionEnd; } set { m_SnapDimensionEnd = value; } }
		public bool SnapGuideRectangleVertex { get { return m_SnapGuideRectangleVertex; } set { m_SnapGuideRectangleVertex = value; } }
		public bool SnapLineEnd { get { return m_SnapLineEnd; } set { m_SnapLineEnd = value; } }
		public bool SnapPointObject { get { return m_SnapPointObject; } set { m_SnapPointObject = value; } }
		public bool SnapPolygonSideCrossPoint { get { return m_SnapPolygonSideCrossPoint; } set { m_SnapPolygonSideCrossPoint = value; } }
		public bool SnapPolygonVertex { get { return m_SnapPolygonVertex; } set { m_SnapPolygonVertex = value; } }
		public bool SnapRectangleVertex { get { return m_SnapRectangleVertex; } set { m_SnapRectangleVertex = value; } }
		public bool HighSpeedSnap { get { return m_HighSpeedSnap; } set { m_HighSpeedSnap = value; } }
		public bool RightAngleOnly { get { return m_RightAngleOnly; } set { m_RightAngleOnly = value; } }
		public bool AllowMove { get { return m_AllowMove; } set { m_AllowMove = value; } }
		public bool AllowObjectMove { get { return m_AllowObjectMove; } set { m_AllowObjectMove = value; } }
		public bool AllowResize { get { return m_AllowResize; } set { m_AllowResize = value; } }
		public bool AreaZoom { get { return m_AreaZoom; } set { m_AreaZoom = value; } }
		public bool IsMoving { get { return m_IsMoving; } set { m_IsMoving = value; } }
		public bool IsResizing { get { return m_IsResizing; } set { m_IsResizing = value; } }
		public int MaxVertex { get { return m_MaxVertex; } set { m_MaxVertex = value; } }
		public SizeF StretchPointSize { get { return m_StretchPointSize; } set { m_StretchPointSize = value; } }
		public float TrimR { get { return m_TrimR; } set { m_TrimR = value; } }

		public object ImageData { get { return m_ImageData; } set { m_ImageData = value; } }
		public float ImageDensity { get { return m_ImageDensity; } set { m_ImageDensity = value; } }
		public PointF ImageOrigin { get { return m_ImageOrigin; } set { m_ImageOrigin = value; } }
		public Size ImageSize { get { return m_ImageSize; } set { m_ImageSize = value; } }
		public object TableTemp { get { return m_TableTemp; } set { m_TableTemp = value; } }

		#endregion

		#region Selection

		public void ClearSelectedObject()
		{
			// Empties all four selection lists but leaves StringBuffer alone; Invalidate queues
			// the repaint rather than painting at once.
			m_SelectedPoints.Clear();
			m_SelectedLines.Clear();
			m_SelectedPolygons.Clear();
			m_SelectedStrings.Clear();
			Invalidate();
		}

		/// <summary>
		/// Leaves only this line selected.
		/// </summary>
		public void ClearSelectedLines(LineObject line)
		{
			// Clears only the selected lines; points, polygons and strings stay selected.
			m_SelectedLines.Clear();
			m_SelectedLines.Add(line);
			Invalidate();
		}

		public void ClearSelectedPolygons()
		{
			// Clears only the polygons; points, lines and strings stay selected.
			m_SelectedPolygons.Clear();
			Invalidate();
		}

		/// <summary>
		/// Leaves only this polygon selected.
		/// </summary>
		public void ClearSelectedPolygons(PolygonObject polygon)
		{
			m_SelectedPolygons.Clear();
			m_SelectedPolygons.Add(polygon);
			Invalidate();
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Empties the drawing, the selections and the job info; refresh repaints at once.
		/// </summary>
		public void ClearAll(bool refresh)
		{
			// StringBuffer and JobInfo are emptied with the drawing, so a load or an undo step
			// keeps none of the old job info or the strings waiting to be placed.
			m_Points.Clear();
			m_Lines.Clear();
			m_BaseLines.Clear();
			m_Polygons.Clear();
			m_Rectangles.Clear();
			m_Arcs.Clear();
			m_Circles.Clear();
			m_Strings.Clear();
			m_Dimensions.Clear();
			m_StringBuffer.Clear();
			m_JobInfo.Clear();
			// ClearSelectedObject already queues a repaint; Refresh on top of it paints before
			// returning.
			ClearSelectedObject();
			if (refresh) Refresh();
		}

		/// <summary>
		/// Starts a new drawing: empty, whole area shown, no undo history, unchanged.
		/// </summary>
		public void New()
		{
			// ClearAll(false) leaves the repaint to the Invalidate in Fit. The stacks are emptied
			// so Undo cannot bring back the previous drawing, and their Clear fires the stack
			// events.
			ClearAll(false);
			Fit();
			m_UndoStack.Clear();
			m_RedoStack.Clear();
			m_Changed = false;
		}

		/// <summary>
		/// The kind of a drawing object.
		/// </summary>
		public ObjectEnum GetType(object obj)
		{
			// The tests run in this order; null and any object that is none of these three kinds
			// give None.
			if (obj is PointObject) return ObjectEnum.PointObject;
			if (obj is LineObject) return ObjectEnum.LineObject;
			if (obj is PolygonObject) return ObjectEnum.PolygonObject;
			return ObjectEnum.None;
		}

		/// <summary>
		/// One line over the lines when they all lie on one straight line, otherwise null.
		/// </summary>
		public LineObject GetMerged(List<LineObject> lines)
		{
			// Every end point is projected on the direction of the first line. Points off it by
			// more than LineObject.Tolerance reject the merge; the others' positions along it pick
			// the two extremes. Lines (0,0)-(100,0) and (150,0)-(300,0) give (0,0)-(300,0): the
			// lines need not touch.
			if (lines.Count == 0) return null;
			PointF s = lines[0].Start;
			float length = GetDistanceFromPtoP(s, lines[0].End);
			// A zero-length first line gives no direction to measure along, so the whole merge
			// returns null even when the other lines line up.
			if (length == 0f) return null;
			float ux = (lines[0].End.X - s.X) / length;
			float uy = (lines[0].End.Y - s.Y) / length;
			float min = float.MaxValue;
			float max = float.MinValue;
			PointF first = s;
			PointF last = s;
			foreach (LineObject line in lines)
			{
				foreach (PointF p in new PointF[] { line.Start, line.End })
				{
					// off the straight line by more than the line tolerance: cannot be merged
					if (Math.Abs((p.X - s.X) * uy - (p.Y - s.Y) * ux) > LineObject.Tolerance) return null;
					// Dot product with the unit direction: the distance along the line from the
					// first start, negative behind it. The test above it is the cross product, the
					// perpendicular distance in mm.
					float t = (p.X - s.X) * ux + (p.Y - s.Y) * uy;
					// Strict comparisons keep the first point found at an extreme when two ends
					// share it.
					if (t < min) { min = t; first = p; }
					if (t > max) { max = t; last = p; }
				}
			}
			// The result is built from only the two extreme points; no property of the input lines
			// is passed to it.
			return new LineObject(first, last);
		}

		#endregion

		#region Geometry

		/// <summary>
		/// The point turned about center by angle degrees (counter-clockwise, Y up).
		/// </summary>
		public static PointF GetRotatedPoint(PointF point, PointF center, float angle)
		{
			// Degrees to radians; (10, 0) turned about the origin by 90 gives (0, 10) within float
			// rounding.
			double a = angle * Math.PI / 180.0;
			double dx = point.X - center.X;
			double dy = point.Y - center.Y;
			return new PointF((float)(center.X + dx * Math.Cos(a) - dy * Math.Sin(a)), (float)(center.Y + dx * Math.Sin(a) + dy * Math.Cos(a)));
		}

		public static PointF GetMidPoint(PointF p1, PointF p2)
		{
			return new PointF((p1.X + p2.X) / 2f, (p1.Y + p2.Y) / 2f);
		}

		public static float GetDistanceFromPtoP(PointF p1, PointF p2)
		{
			return (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
		}

		#endregion

		#region Painting

		/// <summary>
		/// The order fixes what covers what: grid at the back, then polygons, rectangles, base
		/// lines, lines, arcs, circles, points, dimensions and strings, then the selection and
		/// PaintInteraction last. Within each kind, objects on hidden layers are skipped and those
		/// on LastDraw layers come after the others.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			PaintGrid(g);
			foreach (PolygonObject o in Ordered(m_Polygons, o => o.Layer, m_LastDrawPolygonLayers)) PaintPolygon(g, o, o.Color);
			foreach (RectangleObject o in Ordered(m_Rectangles, o => o.Layer, m_LastDrawRectangleLayers)) PaintPolygon(g, o.ToPolygon(), o.Color);
			// Base lines have no LastDraw list and draw their name when ShowName is set; ordinary
			// lines never draw a name here.
			foreach (LineObject o in Ordered(m_BaseLines, o => o.Layer, null)) PaintLine(g, o, o.Color, o.ShowName);
			foreach (LineObject o in Ordered(m_Lines, o => o.Layer, m_LastDrawLineLayers)) PaintLine(g, o, o.Color, false);
			foreach (ArcObject o in Ordered(m_Arcs, o => o.Layer, m_LastDrawArcLayers))
			{
				// An end angle at or before the start wraps round: 350 to 10 sweeps 20 degrees,
				// and equal angles give a full circle.
				float sweep = o.EndAngle - o.StartAngle;
				if (sweep <= 0f) sweep += 360f;
				// The arc is built in world mm and PaintPath turns it into pixels, so its bounding
				// square is the centre minus the radius with a side of twice the radius.
				PaintPath(g, NewPath(p => p.AddArc(o.Cx - o.Radius, o.Cy - o.Radius, 2f * o.Radius, 2f * o.Radius, o.StartAngle, sweep)), o.Color, o.Width, o.Style, false);
			}
			foreach (CircleObject o in Ordered(m_Circles, o => o.Layer, m_LastDrawCircleLayers))
				PaintPath(g, NewPath(p => p.AddEllipse(o.Center.X - o.Radius, o.Center.Y - o.Radius, 2f * o.Radius, 2f * o.Radius)), o.Color, o.Width, o.Style, false);
			foreach (PointObject o in Ordered(m_Points, o => o.Layer, m_LastDrawPointLayers)) PaintPoint(g, o, o.Color);
			foreach (DimensionObject o in Ordered(m_Dimensions, o => o.Layer, m_LastDrawDimensionLayers)) PaintDimension(g, o);
			// Strings are placed at their world point turned into pixels, and the Graphics is not
			// scaled here, so text keeps its font size on screen at any zoom and is not flipped.
			foreach (StringObject o in Ordered(m_Strings, o => o.Layer, m_LastDrawStringLayers)) PaintString(g, o.Text, o.Font, o.Color, ConvertToDcs(o.Point), o.Angle, false);
			PaintSelection(g);
			PaintInteraction(g);
		}

		/// <summary>
		/// The objects on visible layers, those on the last layers after the others.
		/// </summary>
		private IEnumerable<T> Ordered<T>(List<T> objects, Func<T, string> layer, string[] last)
		{
			// Two passes over the same list: first the objects on visible layers not named in
			// last, then those named in it, each pass in list order. The tests exclude each other,
			// so no object is yielded twice; names are compared as exact, case-sensitive strings.
			foreach (T o in objects) if (IsVisible(layer(o)) && (last == null || Array.IndexOf(last, layer(o)) < 0)) yield return o;
			if (last == null) yield break;
			foreach (T o in objects) if (IsVisible(layer(o)) && Array.IndexOf(last, layer(o)) >= 0) yield return o;
		}

		/// <summary>
		/// Pixels from world millimetres (Y up) as a transform.
		/// </summary>
		private Matrix GetWorldMatrix()
		{
			// Scales by Ratio, flips Y and translates so world (X, Y) lands on pixel (LeftMargin,
			// Height - BottomMargin), which is the mapping of ConvertToDcs in matrix form.
			return new Matrix(m_Ratio, 0f, 0f, -m_Ratio, m_LeftMargin - m_X * m_Ratio, Height - m_BottomMargin + m_Y * m_Ratio);
		}

		/// <summary>
		/// Lets a path be built in one expression for PaintPath, which transforms and disposes it.
		/// </summary>
		private static GraphicsPath NewPath(Action<GraphicsPath> add)
		{
			GraphicsPath path = new GraphicsPath();
			add(path);
			return path;
		}

		/// <summary>
		/// Draws (and fills) a path given in world coordinates with a pen of width pixels.
		/// </summary>
		private void PaintPath(Graphics g, GraphicsPath path, Color color, float width, DashStyle style, bool fill)
		{
			// The path is transformed rather than the Graphics, so pen widths stay in pixels at
			// any zoom; the caller's path is changed and then disposed, so it must not be used
			// again.
			using (Matrix m = GetWorldMatrix()) path.Transform(m);
			if (fill)
			{
				// The fill goes down before the outline so the outline stays visible on top of it.
				using (Brush brush = new SolidBrush(color)) g.FillPath(brush, path);
			}
			using (Pen pen = new Pen(color, width))
			{
				pen.DashStyle = style;
				g.DrawPath(pen, path);
			}
			path.Dispose();
		}

		/// <summary>
		/// The color argument overrides the polygon's own, so the selection can repaint it in the
		/// marker colour; width and style stay the polygon's.
		/// </summary>
		private void PaintPolygon(Graphics g, PolygonObject o, Color color)
		{
			PointF[] v = o.Points;
			// A polygon of fewer than two vertices draws nothing.
			if (v.Length < 2) return;
			PaintPath(g, NewPath(p => p.AddPolygon(v)), color, o.Width, o.Style, false);
			// Cross lines join opposite corners, 0 to 2 and 1 to 3, only for four-vertex polygons;
			// StartFigure keeps the two diagonals from being joined into one stroke.
			if (o.ShowCrossLine && v.Length == 4)
				PaintPath(g, NewPath(p => { p.AddLine(v[0], v[2]); p.StartFigure(); p.AddLine(v[1], v[3]); }), o.CrossColor, o.CrossWidth, o.CrossStyle, false);
		}

		/// <summary>
		/// A line, as a band of its Thickness when it has one (set to its Location side and
		/// lengthened at its ends by the Ext lengths), with its end shapes and, if showName (base lines), its name.
		/// </summary>
		private void PaintLine(Graphics g, LineObject o, Color color, bool showName)
		{
			// With no thickness, or a zero-length line that has no direction, the plain segment is
			// drawn instead.
			if (o.Thickness > 0f && o.GetLength() > 0f)
			{
				// The ends are taken top to bottom or left to right, so the Location sides mean
				// the same whichever way the line was drawn.
				PointF a = o.IsVertical ? o.Top : o.Left;
				PointF b = o.IsVertical ? o.Bottom : o.Right;
				float len = GetDistanceFromPtoP(a, b);
				float ux = (b.X - a.X) / len, uy = (b.Y - a.Y) / len;
				// the normal to the left or top side
				float nx = -uy, ny = ux;
				// The normal is flipped to point up, or left for a vertical line, to match the
				// LeftTop side: a horizontal line gives (0, 1), a vertical one (-1, 0).
				if (ny < 0f || (ny == 0f && nx > 0f)) { nx = -nx; ny = -ny; }
				// The Ext lengths stretch the band beyond both ends along the line, in mm.
				a = new PointF(a.X - ux * o.ExtLeftTopLength, a.Y - uy * o.ExtLeftTopLength);
				b = new PointF(b.X + ux * o.ExtRightBottomLength, b.Y + uy * o.ExtRightBottomLength);
				float t = o.Thickness;
				// Offsets of the band's two edges along the normal: LeftTop runs 0 to t, with the
				// band on the left or top side of the line; RightBottom runs -t to 0; anything
				// else centres it, so a thickness of 100 runs -50 to 50.
				float o1 = o.Location == LineLocationEnum.LeftTop ? 0f : o.Location == LineLocationEnum.RightBottom ? -t : -t / 2f;
				float o2 = o1 + t;
				PointF[] band = { new PointF(a.X + nx * o1, a.Y + ny * o1), new PointF(b.X + nx * o1, b.Y + ny * o1), new PointF(b.X + nx * o2, b.Y + ny * o2), new PointF(a.X + nx * o2, a.Y + ny * o2) };
				// The fill in FillColor is painted first, then the outline in the line colour.
				if (o.IsFill) PaintPath(g, NewPath(p => p.AddPolygon(band)), o.FillColor, o.Width, o.Style, true);
				PaintPath(g, NewPath(p => p.AddPolygon(band)), color, o.Width, o.Style, false);
			}
			else PaintPath(g, NewPath(p => p.AddLine(o.Start, o.End)), color, o.Width, o.Style, false);
			// End shapes sit at the true Start and End, not at the band's extended ends.
			PaintEnd(g, o.Start, o.End, o.StartShape, o.StartSize, o.StartColor, o.StartWidth, o.StartFill);
			PaintEnd(g, o.End, o.Start, o.EndShape, o.EndSize, o.EndColor, o.EndWidth, o.EndFill);
			if (showName && !string.IsNullOrEmpty(o.Name))
			{
				// beyond the start, away from the end
				PointF s = ConvertToDcs(o.Start);
				PointF e = ConvertToDcs(o.End);
				float len = GetDistanceFromPtoP(s, e);
				SizeF size = g.MeasureString(o.Name, Font);
				// The name's centre sits half the text's larger side plus 2 px beyond the start,
				// so the text clears the line end in any direction.
				float d = Math.Max(size.Width, size.Height) / 2f + 2f;
				// A zero-length line puts the name centred on its start.
				PointF c = len == 0f ? s : new PointF(s.X + (s.X - e.X) / len * d, s.Y + (s.Y - e.Y) / len * d);
				PaintString(g, o.Name, Font, color, c, 0f, true);
			}
		}

		/// <summary>
		/// The shape at the end tip of a line coming from from, size long and wide (mm).
		/// </summary>
		private void PaintEnd(Graphics g, PointF tip, PointF from, LineEndShapeEnum shape, SizeF size, Color color, float width, bool fill)
		{
			float len = GetDistanceFromPtoP(tip, from);
			// No shape, a tip on top of from, or a zero or negative length draws nothing; the
			// circle and square shapes are skipped then as well, though they only use the height.
			if (shape == LineEndShapeEnum.None || len == 0f || size.Width <= 0f) return;
			// Unit vector from from towards the tip.
			float ux = (tip.X - from.X) / len, uy = (tip.Y - from.Y) / len;
			// l is the shape's length back along the line, h half its width.
			float l = size.Width, h = size.Height / 2f;
			GraphicsPath path = new GraphicsPath();
			switch (shape)
			{
				case LineEndShapeEnum.Slash:
				case LineEndShapeEnum.Oblique:
					// A stroke through the tip at 45 degrees to the line, along (ux - uy, uy +
					// ux), whose length is √2, so each end lies h·√2 from the tip.
					path.AddLine(tip.X - (ux - uy) * h, tip.Y - (uy + ux) * h, tip.X + (ux - uy) * h, tip.Y + (uy + ux) * h);
					break;
				case LineEndShapeEnum.Circle:
					// A circle of radius h centred on the tip.
					path.AddEllipse(tip.X - h, tip.Y - h, 2f * h, 2f * h);
					break;
				case LineEndShapeEnum.LargeSquare:
				case LineEndShapeEnum.BearingJoint:
					// Corners at the tip plus h times ±u ±n, with n the normal (-uy, ux), give a
					// square centred on the tip with its sides along and across the line, each 2h
					// long.
					path.AddPolygon(new PointF[] { new PointF(tip.X + (ux - uy) * h, tip.Y + (uy + ux) * h), new PointF(tip.X + (-ux - uy) * h, tip.Y + (-uy + ux) * h),
						new PointF(tip.X + (-ux + uy) * h, tip.Y + (-uy - ux) * h), new PointF(tip.X + (ux + uy) * h, tip.Y + (uy - ux) * h) });
					break;
				default:
					// An arrowhead with its point at the tip and its back corners l behind it and
					// h to each side.
					PointF[] head = { new PointF(tip.X - ux * l - uy * h, tip.Y - uy * l + ux * h), tip, new PointF(tip.X - ux * l + uy * h, tip.Y - uy * l - ux * h) };
					// FilledTriangle always fills; ArrowToClose closes the head without filling;
					// other shapes draw an open V unless fill was asked for.
					fill |= shape == LineEndShapeEnum.FilledTriangle;
					if (fill || shape == LineEndShapeEnum.ArrowToClose) path.AddPolygon(head);
					else path.AddLines(head);
					break;
			}
			// Always a solid dash, whatever the line's style.
			PaintPath(g, path, color, width, DashStyle.Solid, fill);
		}

		/// <summary>
		/// A point's mark of its Shape and Size (mm), turned by its Angle.
		/// </summary>
		private void PaintPoint(Graphics g, PointObject o, Color color)
		{
			// Shapes are built in world mm around the point, unrotated, and turned afterwards.
			float x = o.X, y = o.Y, w = o.Size.Width, h = o.Size.Height, hw = w / 2f, hh = h / 2f;
			RectangleF r = new RectangleF(x - hw, y - hh, w, h);
			GraphicsPath path = new GraphicsPath();
			// NaN means no half-filled disc; the half-circle shapes set the start angle of the
			// filled half.
			float half = float.NaN;
			switch (o.Shape)
			{
				case PointShapeEnum.Circle2:
					path.AddEllipse(r);
					path.AddEllipse(x - hw / 2f, y - hh / 2f, hw, hh);
					break;
				// The half-circle shapes set the start angle of a 180-degree filled pie and then
				// draw the full circle outline as Circle does.
				case PointShapeEnum.CircleRight: half = -90f; goto case PointShapeEnum.Circle;
				case PointShapeEnum.CircleLeft: half = 90f; goto case PointShapeEnum.Circle;
				case PointShapeEnum.CircleBottom: half = 180f; goto case PointShapeEnum.Circle;
				case PointShapeEnum.HalfFull:
				case PointShapeEnum.反円マーク: half = 0f; goto case PointShapeEnum.Circle;
				case PointShapeEnum.Circle:
				case PointShapeEnum.FilledCircle:
					path.AddEllipse(r);
					break;
				case PointShapeEnum.Diamond:
					path.AddPolygon(new PointF[] { new PointF(x, y + hh), new PointF(x + hw, y), new PointF(x, y - hh), new PointF(x - hw, y) });
					break;
				case PointShapeEnum.Triangle:
				case PointShapeEnum.UpArrow:
					path.AddPolygon(new PointF[] { new PointF(x - hw, y - hh), new PointF(x + hw, y - hh), new PointF(x, y + hh) });
					break;
				case PointShapeEnum.TriangleInverted:
				case PointShapeEnum.DownArrow:
					path.AddPolygon(new PointF[] { new PointF(x - hw, y + hh), new PointF(x + hw, y + hh), new PointF(x, y - hh) });
					break;
				case PointShapeEnum.Cross:
				case PointShapeEnum.CROSS:
				case PointShapeEnum.MarkF:
					path.AddLine(x - hw, y, x + hw, y);
					path.StartFigure();
					path.AddLine(x, y - hh, x, y + hh);
					break;
				// The corner shapes draw an L with its corner on the point and arms a full Width
				// and Height long, not half, towards the sides their names give.
				case PointShapeEnum.RightUp: path.AddLines(new PointF[] { new PointF(x + w, y), new PointF(x, y), new PointF(x, y + h) }); break;
				case PointShapeEnum.RightDown: path.AddLines(new PointF[] { new PointF(x + w, y), new PointF(x, y), new PointF(x, y - h) }); break;
				case PointShapeEnum.LeftUp: path.AddLines(new PointF[] { new PointF(x - w, y), new PointF(x, y), new PointF(x, y + h) }); break;
				case PointShapeEnum.LeftDown: path.AddLines(new PointF[] { new PointF(x - w, y), new PointF(x, y), new PointF(x, y - h) }); break;
				default:
					// Any shape not listed, Solid among them, is drawn as the Size rectangle.
					path.AddRectangle(r);
					break;
			}
			using (Matrix m = new Matrix())
			{
				// RotateAt turns about the point itself; the pie is built unrotated and given the
				// same matrix so it turns with the outline.
				m.RotateAt(o.Angle, o.Point);
				path.Transform(m);
				if (!float.IsNaN(half))
				{
					GraphicsPath pie = NewPath(p => p.AddPie(r.X, r.Y, r.Width, r.Height, half, 180f));
					pie.Transform(m);
					PaintPath(g, pie, color, o.Width, o.Style, true);
				}
			}
			// FilledCircle and Solid are filled whatever IsFill says; the pie, if any, was painted
			// before this outline.
			PaintPath(g, path, color, o.Width, o.Style, o.IsFill || o.Shape == PointShapeEnum.FilledCircle || o.Shape == PointShapeEnum.Solid);
		}

		/// <summary>
		/// A dimension: Horizontal kinds of Layout set the dimension line OffsetY above the points
		/// (below for the Below/Bottom/下 ones), Vertical kinds OffsetX left of them (right for the
		/// Right ones), the others run straight from Start to End. The text sits at its middle.
		/// </summary>
		private void PaintDimension(Graphics g, DimensionObject o)
		{
			// Layout is matched by the upper-case text of its enum name, not by value, so any name
			// containing these parts picks the kind.
			string layout = o.Layout.ToString().ToUpper();
			PointF a = o.Start, b = o.End;
			bool vertical = false;
			if (layout.Contains("HORI") || layout.Contains("HOLI") || layout.Contains("横") || layout == "ABOVE" || layout == "BELOW")
			{
				bool below = layout.Contains("BELOW") || layout.Contains("BOTTOM") || layout.Contains("下");
				// OffsetY is measured from the higher point, or from the lower one for the below
				// kinds, so the dimension line clears both: points at y 0 and 100 with an offset
				// of 50 give y 150 above.
				float y = below ? Math.Min(a.Y, b.Y) - o.OffsetY : Math.Max(a.Y, b.Y) + o.OffsetY;
				a = new PointF(a.X, y);
				b = new PointF(b.X, y);
			}
			else if (layout.Contains("VERTICAL") || layout.Contains("縦") || layout == "LEFT" || layout == "RIGHT")
			{
				vertical = true;
				// Likewise OffsetX: points at x 0 and 200 with an offset of 30 give x -30 on the
				// left, or x 230 on the right.
				float x = layout.Contains("RIGHT") ? Math.Max(a.X, b.X) + o.OffsetX : Math.Min(a.X, b.X) - o.OffsetX;
				a = new PointF(x, a.Y);
				b = new PointF(x, b.Y);
			}
			// Extension lines from each measured point to the dimension line and then the line
			// itself, as separate figures, all at 1 px whatever the object holds.
			PaintPath(g, NewPath(p => { p.AddLine(o.Start, a); p.StartFigure(); p.AddLine(o.End, b); p.StartFigure(); p.AddLine(a, b); }), o.Color, 1f, DashStyle.Solid, false);
			// Each end shape points outwards at its own end, with the other end as from.
			PaintEnd(g, a, b, o.StartShape, o.StartSize, o.Color, 1f, false);
			PaintEnd(g, b, a, o.EndShape, o.EndSize, o.Color, 1f, false);
			// The text is centred on the midpoint of the dimension line and reads upwards for the
			// vertical kinds.
			PaintString(g, o.Text, o.Font, o.Color, ConvertToDcs(GetMidPoint(a, b)), vertical ? -90f : 0f, true);
		}

		/// <summary>
		/// A text at a pixel point (its left top, or its centre), turned by angle screen degrees (-90 reads upwards).
		/// </summary>
		private static void PaintString(Graphics g, string text, Font font, Color color, PointF at, float angle, bool center)
		{
			// The state is saved and restored so the translation and rotation do not carry over
			// into later drawing.
			GraphicsState state = g.Save();
			g.TranslateTransform(at.X, at.Y);
			g.RotateTransform(angle);
			// With center false the size stays empty, so the text's left top sits on the point.
			SizeF size = center ? g.MeasureString(text, font) : SizeF.Empty;
			using (Brush brush = new SolidBrush(color)) g.DrawString(text, font, brush, -size.Width / 2f, -size.Height / 2f);
			g.Restore(state);
		}

		/// <summary>
		/// The selected objects in the marker colour, with markers of MarkerShape and MarkerSize
		/// (pixels) at their points, line ends (and middles with ShowMidMarker), polygon corners
		/// (and centres with ShowCenterMarker).
		/// </summary>
		private void PaintSelection(Graphics g)
		{
			List<PointF> at = new List<PointF>();
			foreach (PointObject o in m_SelectedPoints)
			{
				// Each selected object is painted again over itself in the marker colour, with the
				// markers drawn on top afterwards.
				PaintPoint(g, o, m_MarkerColor);
				at.Add(o.Point);
			}
			foreach (LineObject o in m_SelectedLines)
			{
				PaintLine(g, o, m_MarkerColor, false);
				at.Add(o.Start);
				at.Add(o.End);
				if (m_ShowMidMarker) at.Add(o.MidPoint);
			}
			foreach (PolygonObject o in m_SelectedPolygons)
			{
				PaintPolygon(g, o, m_MarkerColor);
				at.AddRange(o.Points);
				if (m_ShowCenterMarker && o.Points.Length > 2) at.Add(o.GravityCenter);
			}
			// Strings get a marker at their anchor point only; the text itself is not repainted.
			foreach (StringObject o in m_SelectedStrings) at.Add(o.Point);
			// Marker size from pixels to mm at the present Ratio, because PaintPoint works in mm:
			// 10 px at Ratio 0.05 is 200 mm.
			float w = ConvertToWcs(m_MarkerSize.Width), h = ConvertToWcs(m_MarkerSize.Height);
			foreach (PointF p in at)
			{
				// A throwaway point object carries the marker settings so markers reuse the point
				// shapes.
				PointObject marker = new PointObject(p, string.Empty, m_MarkerShape, new SizeF(w, h), m_MarkerColor, m_MarkerWidth, m_MarkerStyle, string.Empty);
				marker.IsFill = m_MarkerFill;
				PaintPoint(g, marker, m_MarkerColor);
			}
		}

		/// <summary>
		/// Grid lines every pitch over the drawing area, each with its shadow a pixel below and right.
		/// </summary>
		private void PaintGrid(Graphics g)
		{
			// The same start as the view in Fit: the offset less the minus cells.
			float x0 = m_OffsetX - m_MinusXGrid * m_XPitch;
			float y0 = m_OffsetY - m_MinusYGrid * m_YPitch;
			// Cell counts are rounded, so an XMax that is not a multiple of the pitch still draws
			// whole cells: 10920 over 455 gives 24, plus the minus cells.
			int nx = m_MinusXGrid + (int)Math.Round(m_XMax / m_XPitch);
			int ny = m_MinusYGrid + (int)Math.Round(m_YMax / m_YPitch);
			// Nothing is drawn when hidden, with no pitch, or when cells would lie under 3 px
			// apart on screen.
			if (!m_GridLineVisible || m_XPitch <= 0 || m_YPitch <= 0 || ConvertToDcs(Math.Min(m_XPitch, m_YPitch)) < 3f) return;
			PointF lb = ConvertToDcs(new PointF(x0, y0));
			PointF rt = ConvertToDcs(new PointF(x0 + nx * m_XPitch, y0 + ny * m_YPitch));
			// Two passes: k 0 draws the shadow 1 px right and down in the shadow colour, k 1 draws
			// the grid line on top with no offset.
			for (int k = 0; k < 2; k++)
			{
				float d = 1 - k;
				using (Pen pen = new Pen(k == 0 ? m_GridShadowColor : m_GridLineColor, m_GridLineWidth))
				{
					pen.DashStyle = m_GridLineStyle;
					for (int i = 0; i <= nx; i++)
					{
						// Only the X of the converted point is used; the Y of 0 does not matter.
						float x = ConvertToDcs(new PointF(x0 + i * m_XPitch, 0)).X + d;
						g.DrawLine(pen, x, lb.Y + d, x, rt.Y + d);
					}
					for (int j = 0; j <= ny; j++)
					{
						float y = ConvertToDcs(new PointF(0, y0 + j * m_YPitch)).Y + d;
						g.DrawLine(pen, lb.X + d, y, rt.X + d, y);
					}
				}
			}
		}

		#endregion

		#region File

		/// <summary>
		/// Saves the drawing and marks it unchanged.
		/// </summary>
		public void Save(string fileName)
		{
			// Clears Changed after writing.
			Save(fileName, true);
		}

		/// <summary>
		/// Saves the drawing; resetChanged false (an undo snapshot) leaves Changed as it is.
		/// </summary>
		public void Save(string fileName, bool resetChanged)
		{
			DataSet ds = ToDataSet();
			// WriteXml writes data without a schema, which is why Load and SetSnapshot read with
			// IgnoreSchema into the tables CreateDataSet makes.
			ds.WriteXml(fileName);
			ds.Dispose();
			// Changed is cleared only after the write returned; a write that throws leaves it as
			// it was.
			if (resetChanged) m_Changed = false;
		}

		/// <summary>
		/// Replaces the drawing and the job info with the file's.
		/// </summary>
		public new void Load(string fileName)
		{
			// The new modifier hides the UserControl Load event of the same name within this type.
			DataSet ds = CreateDataSet();
			// IgnoreSchema reads the rows into the typed tables made by CreateDataSet, so the
			// column types come from there and not from the file.
			ds.ReadXml(fileName, XmlReadMode.IgnoreSchema);
			// A file with no SystemInfo row is always refused; one from another application only
			// while CheckApplicationName is true. Nothing of the drawing has changed when this
			// throws, since FromDataSet has not run.
			if (ds.Tables["SystemInfo"].Rows.Count == 0 || (m_CheckApplicationName && ds.Tables["SystemInfo"].Rows[0]["Application"].ToString() != Application.ProductName))
				throw new ArgumentException("ﾃﾞｰﾀの形式が異なります。");
			FromDataSet(ds);
			ds.Dispose();
			// The old undo history no longer fits the loaded drawing, so both stacks are emptied.
			m_UndoStack.Clear();
			m_RedoStack.Clear();
			m_Changed = false;
			Refresh();
		}

		/// <summary>
		/// The empty DataSet with every table and typed column of the file. Colours are ARGB
		/// integers, enums (DashStyle, shapes, locations, layouts) their names; :i int, :f float,
		/// :b bool, else string.
		/// </summary>
		private static DataSet CreateDataSet()
		{
			DataSet ds = new DataSet("DrawingPanel");
			// Info tables share this layout: the owner's row Index, a key and a value.
			string info = "Index:i Key Value";
			// Holds one row naming the application that wrote the file, which Load checks.
			AddTable(ds, "SystemInfo", "Application");
			AddTable(ds, "JobInfo", "Key Value");
			AddTable(ds, "BaseLine", "Index:i SX:f SY:f EX:f EY:f Name Color:i LineWidth:f LineStyle Layer Tag ShowName:b Locked:b");
			AddTable(ds, "BaseLineInfo", info);
			AddTable(ds, "Point", "Index:i X:f Y:f Angle:f Location Shape Width:f Height:f Color:i LineWidth:f LineStyle IsFill:b Layer Tag Name");
			AddTable(ds, "PointInfo", info);
			AddTable(ds, "Line", "Index:i SX:f SY:f EX:f EY:f Color:i LineWidth:f LineStyle Layer Location Thickness:f IsFill:b FillColor:i ExtLeftTopLength:f ExtRightBottomLength:f "
				+ "StartShape EndShape StartWidth:f StartHeight:f EndWidth:f EndHeight:f StartColor:i EndColor:i StartFill:b EndFill:b StartLineWidth:f EndLineWidth:f Tag Name ShowName:b Locked:b");
			AddTable(ds, "LineInfo", info);
			AddTable(ds, "Polygon", "Index:i Color:i LineWidth:f LineStyle Layer Tag Name ShowCrossLine:b CrossColor:i CrossLineWidth:f CrossLineStyle");
			AddTable(ds, "PolygonPoints", "Index:i PointIndex:i X:f Y:f");
			AddTable(ds, "PolygonInfo", info);
			AddTable(ds, "Rectangle", "Index:i X:f Y:f Width:f Height:f Color:i LineWidth:f LineStyle Layer ShowCrossLine:b CrossColor:i CrossLineWidth:f CrossLineStyle");
			AddTable(ds, "Arc", "Index:i CX:f CY:f Radius:f StartAngle:f EndAngle:f Name Color:i LineWidth:f LineStyle Layer");
			AddTable(ds, "Circle", "Index:i CX:f CY:f Radius:f Name Color:i LineWidth:f LineStyle Layer");
			AddTable(ds, "String", "Index:i Text X:f Y:f Angle:f FontName FontSize:f FontStyle Color:i Layer Tag");
			AddTable(ds, "Dimension", "Index:i SX:f SY:f EX:f EY:f Text Layout TextLocation OffsetY:f OffsetX:f Layer StartShape EndShape "
				+ "StartWidth:f StartHeight:f EndWidth:f EndHeight:f FontName FontSize:f FontStyle Color:i");
			return ds;
		}

		private static void AddTable(DataSet ds, string name, string columns)
		{
			// Column specs are separated by single spaces; after the colon i gives int, b gives
			// bool and any other letter gives float.
			DataTable table = ds.Tables.Add(name);
			foreach (string column in columns.Split(' '))
			{
				string[] c = column.Split(':');
				table.Columns.Add(c[0], c.Length == 1 ? typeof(string) : c[1] == "i" ? typeof(int) : c[1] == "b" ? typeof(bool) : typeof(float));
			}
		}

		private DataSet ToDataSet()
		{
			// Each object's Index is its position in its list, which ties it to its Info rows and,
			// for polygons, to its vertex rows in PolygonPoints.
			DataSet ds = CreateDataSet();
			DataTableCollection t = ds.Tables;
			// The SystemInfo row is written first so every file and snapshot carries the
			// application name.
			t["SystemInfo"].Rows.Add(Application.ProductName);
			AddInfo(t["JobInfo"], -1, m_JobInfo);
			for (int i = 0; i < m_BaseLines.Count; i++)
			{
				LineObject l = m_BaseLines[i];
				// Enums are stored as their names and colours as ARGB ints; Color.FromArgb reads
				// them back as plain ARGB colours, not named ones.
				t["BaseLine"].Rows.Add(i, l.Sx, l.Sy, l.Ex, l.Ey, l.Name, l.Color.ToArgb(), l.Width, l.Style.ToString(), l.Layer, l.Tag, l.ShowName, l.Locked);
				AddInfo(t["BaseLineInfo"], i, l.Info);
			}
			for (int i = 0; i < m_Points.Count; i++)
			{
				PointObject p = m_Points[i];
				t["Point"].Rows.Add(i, p.X, p.Y, p.Angle, p.Location.ToString(), p.Shape.ToString(), p.Size.Width, p.Size.Height, p.Color.ToArgb(), p.Width, p.Style.ToString(), p.IsFill, p.Layer, p.Tag, p.Name);
				AddInfo(t["PointInfo"], i, p.Info);
			}
			for (int i = 0; i < m_Lines.Count; i++)
			{
				LineObject l = m_Lines[i];
				t["Line"].Rows.Add(i, l.Sx, l.Sy, l.Ex, l.Ey, l.Color.ToArgb(), l.Width, l.Style.ToString(), l.Layer, l.Location.ToString(), l.Thickness, l.IsFill, l.FillColor.ToArgb(),
					l.ExtLeftTopLength, l.ExtRightBottomLength, l.StartShape.ToString(), l.EndShape.ToString(), l.StartSize.Width, l.StartSize.Height, l.EndSize.Width, l.EndSize.Height,
					l.StartColor.ToArgb(), l.EndColor.ToArgb(), l.StartFill, l.EndFill, l.StartWidth, l.EndWidth, l.Tag, l.Name, l.ShowName, l.Locked);
				AddInfo(t["LineInfo"], i, l.Info);
			}
			for (int i = 0; i < m_Polygons.Count; i++)
			{
				PolygonObject p = m_Polygons[i];
				t["Polygon"].Rows.Add(i, p.Color.ToArgb(), p.Width, p.Style.ToString(), p.Layer, p.Tag, p.Name, p.ShowCrossLine, p.CrossColor.ToArgb(), p.CrossWidth, p.CrossStyle.ToString());
				// Vertex order goes into PointIndex, which FromDataSet sorts by.
				for (int j = 0; j < p.Points.Length; j++) t["PolygonPoints"].Rows.Add(i, j, p.Points[j].X, p.Points[j].Y);
				AddInfo(t["PolygonInfo"], i, p.Info);
			}
			for (int i = 0; i < m_Rectangles.Count; i++)
			{
				RectangleObject r = m_Rectangles[i];
				// Rectangles are stored by corner and size, with no Info rows, tag or name.
				t["Rectangle"].Rows.Add(i, r.LeftTop.X, r.LeftTop.Y, r.Size.Width, r.Size.Height, r.Color.ToArgb(), r.Width, r.Style.ToString(), r.Layer, r.ShowCrossLine, r.CrossColor.ToArgb(), r.CrossWidth, r.CrossStyle.ToString());
			}
			for (int i = 0; i < m_Arcs.Count; i++)
			{
				ArcObject a = m_Arcs[i];
				t["Arc"].Rows.Add(i, a.Cx, a.Cy, a.Radius, a.StartAngle, a.EndAngle, a.Name, a.Color.ToArgb(), a.Width, a.Style.ToString(), a.Layer);
			}
			for (int i = 0; i < m_Circles.Count; i++)
			{
				CircleObject c = m_Circles[i];
				t["Circle"].Rows.Add(i, c.Center.X, c.Center.Y, c.Radius, c.Name, c.Color.ToArgb(), c.Width, c.Style.ToString(), c.Layer);
			}
			for (int i = 0; i < m_Strings.Count; i++)
			{
				StringObject s = m_Strings[i];
				// Fonts are stored as name, size and style and rebuilt from those by GetFont.
				t["String"].Rows.Add(i, s.Text, s.Point.X, s.Point.Y, s.Angle, s.Font.Name, s.Font.Size, s.Font.Style.ToString(), s.Color.ToArgb(), s.Layer, s.Tag);
			}
			for (int i = 0; i < m_Dimensions.Count; i++)
			{
				DimensionObject d = m_Dimensions[i];
				t["Dimension"].Rows.Add(i, d.Start.X, d.Start.Y, d.End.X, d.End.Y, d.Text, d.Layout.ToString(), d.TextLocation.ToString(), d.OffsetY, d.OffsetX, d.Layer,
					d.StartShape.ToString(), d.EndShape.ToString(), d.StartSize.Width, d.StartSize.Height, d.EndSize.Width, d.EndSize.Height,
					d.Font.Name, d.Font.Size, d.Font.Style.ToString(), d.Color.ToArgb());
			}
			return ds;
		}

		/// <summary>
		/// Adds the key/value rows in key order (so the same drawing is always the same file);
		/// index -1 for JobInfo, which has no Index column.
		/// </summary>
		private static void AddInfo(DataTable table, int index, HashtableEx info)
		{
			// ArrayList.Sort uses the keys' default comparer, so the keys must be comparable with
			// each other or Sort throws.
			ArrayList keys = new ArrayList(info.Keys);
			keys.Sort();
			foreach (object key in keys)
			{
				// Values are saved with ToString, so a value of any other type comes back as its
				// text.
				string value = info[key] == null ? null : info[key].ToString();
				if (index < 0) table.Rows.Add(key.ToString(), value);
				else table.Rows.Add(index, key.ToString(), value);
			}
		}

		private void FromDataSet(DataSet ds)
		{
			// Clearing first makes the load a replacement, not a merge; objects are appended in
			// row order, so they get back the list positions they were saved at.
			ClearAll(false);
			DataTableCollection t = ds.Tables;
			// A missing Value reads as null through the as cast.
			foreach (DataRow r in t["JobInfo"].Rows) m_JobInfo.Set(r["Key"], r["Value"] as string);
			foreach (DataRow r in t["BaseLine"].Rows)
			{
				LineObject l = new LineObject(P(r, "SX", "SY"), P(r, "EX", "EY"), S(r, "Name"), C(r, "Color"), F(r, "LineWidth"), E<DashStyle>(r, "LineStyle"), S(r, "Layer"));
				l.Tag = S(r, "Tag");
				// Bool, float and int columns are unboxed directly, so a row with an empty one
				// throws instead of taking a default.
				l.ShowName = (bool)r["ShowName"];
				l.Locked = (bool)r["Locked"];
				GetInfo(t["BaseLineInfo"], r, l.Info);
				m_BaseLines.Add(l);
			}
			foreach (DataRow r in t["Point"].Rows)
			{
				PointObject p = new PointObject(P(r, "X", "Y"), F(r, "Angle"), S(r, "Name"), E<PointLocationEnum>(r, "Location"), E<PointShapeEnum>(r, "Shape"), new SizeF(F(r, "Width"), F(r, "Height")),
					C(r, "Color"), F(r, "LineWidth"), E<DashStyle>(r, "LineStyle"), (bool)r["IsFill"], S(r, "Layer"));
				p.Tag = S(r, "Tag");
				GetInfo(t["PointInfo"], r, p.Info);
				m_Points.Add(p);
			}
			foreach (DataRow r in t["Line"].Rows)
			{
				LineObject l = new LineObject(P(r, "SX", "SY"), P(r, "EX", "EY"), S(r, "Name"), C(r, "Color"), F(r, "LineWidth"), E<DashStyle>(r, "LineStyle"), S(r, "Layer"));
				l.Location = E<LineLocationEnum>(r, "Location");
				l.Thickness = F(r, "Thickness");
				l.IsFill = (bool)r["IsFill"];
				l.FillColor = C(r, "FillColor");
				l.ExtLeftTopLength = F(r, "ExtLeftTopLength");
				l.ExtRightBottomLength = F(r, "ExtRightBottomLength");
				l.StartShape = E<LineEndShapeEnum>(r, "StartShape");
				l.EndShape = E<LineEndShapeEnum>(r, "EndShape");
				l.StartSize = new SizeF(F(r, "StartWidth"), F(r, "StartHeight"));
				l.EndSize = new SizeF(F(r, "EndWidth"), F(r, "EndHeight"));
				l.StartColor = C(r, "StartColor");
				l.EndColor = C(r, "EndColor");
				l.StartFill = (bool)r["StartFill"];
				l.EndFill = (bool)r["EndFill"];
				l.StartWidth = F(r, "StartLineWidth");
				l.EndWidth = F(r, "EndLineWidth");
				l.Tag = S(r, "Tag");
				l.ShowName = (bool)r["ShowName"];
				l.Locked = (bool)r["Locked"];
				GetInfo(t["LineInfo"], r, l.Info);
				m_Lines.Add(l);
			}
			foreach (DataRow r in t["Polygon"].Rows)
			{
				List<PointF> points = new List<PointF>();
				// Vertices are picked by the polygon's Index and ordered by PointIndex, so the
				// vertex table's own row order does not matter.
				foreach (DataRow v in t["PolygonPoints"].Select("Index = " + r["Index"], "PointIndex")) points.Add(P(v, "X", "Y"));
				PolygonObject p = new PolygonObject(points.ToArray(), S(r, "Name"), C(r, "Color"), F(r, "LineWidth"), E<DashStyle>(r, "LineStyle"), S(r, "Layer"));
				p.Tag = S(r, "Tag");
				p.ShowCrossLine = (bool)r["ShowCrossLine"];
				p.CrossColor = C(r, "CrossColor");
				p.CrossWidth = F(r, "CrossLineWidth");
				p.CrossStyle = E<DashStyle>(r, "CrossLineStyle");
				GetInfo(t["PolygonInfo"], r, p.Info);
				m_Polygons.Add(p);
			}
			foreach (DataRow r in t["Rectangle"].Rows)
			{
				// Built from its stored corner and size, then given the rest of its properties one
				// by one.
				RectangleObject o = new RectangleObject(P(r, "X", "Y"), new SizeF(F(r, "Width"), F(r, "Height")));
				o.Color = C(r, "Color");
				o.Width = F(r, "LineWidth");
				o.Style = E<DashStyle>(r, "LineStyle");
				o.Layer = S(r, "Layer");
				o.ShowCrossLine = (bool)r["ShowCrossLine"];
				o.CrossColor = C(r, "CrossColor");
				o.CrossWidth = F(r, "CrossLineWidth");
				o.CrossStyle = E<DashStyle>(r, "CrossLineStyle");
				m_Rectangles.Add(o);
			}
			// Arcs go through an Add overload of Arcs rather than an object built here.
			foreach (DataRow r in t["Arc"].Rows)
				m_Arcs.Add(P(r, "CX", "CY"), F(r, "Radius"), F(r, "StartAngle"), F(r, "EndAngle"), S(r, "Name"), C(r, "Color"), F(r, "LineWidth"), E<DashStyle>(r, "LineStyle"), S(r, "Layer"));
			foreach (DataRow r in t["Circle"].Rows)
				m_Circles.Add(new CircleObject(P(r, "CX", "CY"), F(r, "Radius"), S(r, "Name"), C(r, "Color"), F(r, "LineWidth"), E<DashStyle>(r, "LineStyle"), S(r, "Layer")));
			foreach (DataRow r in t["String"].Rows)
			{
				StringObject o = new StringObject(S(r, "Text"), P(r, "X", "Y"), F(r, "Angle"), GetFont(r), C(r, "Color"), S(r, "Layer"));
				o.Tag = S(r, "Tag");
				m_Strings.Add(o);
			}
			foreach (DataRow r in t["Dimension"].Rows)
			{
				DimensionObject d = new DimensionObject(P(r, "SX", "SY"), P(r, "EX", "EY"), S(r, "Text"), E<DimLayoutEnum>(r, "Layout"), E<DimTextLocationEnum>(r, "TextLocation"), F(r, "OffsetY"), F(r, "OffsetX"), S(r, "Layer"));
				d.StartShape = E<LineEndShapeEnum>(r, "StartShape");
				d.EndShape = E<LineEndShapeEnum>(r, "EndShape");
				d.StartSize = new SizeF(F(r, "StartWidth"), F(r, "StartHeight"));
				d.EndSize = new SizeF(F(r, "EndWidth"), F(r, "EndHeight"));
				d.Font = GetFont(r);
				d.Color = C(r, "Color");
				m_Dimensions.Add(d);
			}
		}

		private static void GetInfo(DataTable table, DataRow row, HashtableEx info)
		{
			// Rows are matched by the owner's saved Index; that equals its new list position
			// because the rows are read back in order.
			foreach (DataRow r in table.Select("Index = " + row["Index"])) info.Set(r["Key"], r["Value"] as string);
		}

		private static PointF P(DataRow r, string x, string y) { return new PointF(F(r, x), F(r, y)); }
		/// <summary>
		/// Unboxes, so the column must hold a float, which the typed tables of CreateDataSet make
		/// ReadXml store.
		/// </summary>
		private static float F(DataRow r, string column) { return (float)r[column]; }
		private static string S(DataRow r, string column) { return r[column] as string; }
		private static Color C(DataRow r, string column) { return Color.FromArgb((int)r[column]); }
		/// <summary>
		/// Enum names are parsed case-sensitively; an unknown name throws.
		/// </summary>
		private static T E<T>(DataRow r, string column) { return (T)Enum.Parse(typeof(T), (string)r[column]); }
		/// <summary>
		/// Rebuilds the font from its saved name, size and style columns.
		/// </summary>
		private static Font GetFont(DataRow r) { return new Font(S(r, "FontName"), F(r, "FontSize"), E<FontStyle>(r, "FontStyle")); }

		#endregion

		#region Undo

		public SnapshotStack UndoStack { get { return m_UndoStack; } }
		public SnapshotStack RedoStack { get { return m_RedoStack; } }
		/// <summary>
		/// Read on every push; lowering it trims a stack only at that stack's next push.
		/// </summary>
		public int MaxUndo { get { return m_MaxUndo; } set { m_MaxUndo = value; } }

		/// <summary>
		/// While true the panel records no undo steps of its own (the caller has pushed one).
		/// </summary>
		public bool AvoidUndo { get { return m_AvoidUndo; } set { m_AvoidUndo = value; } }
		public string UndoFileName { get { return m_UndoFileName; } set { m_UndoFileName = value; } }
		public string RedoFileName { get { return m_RedoFileName; } set { m_RedoFileName = value; } }

		/// <summary>
		/// Records the drawing as it is now as an undo step, before a change.
		/// </summary>
		internal void PushUndo()
		{
			if (m_AvoidUndo) return;
			// The whole drawing is serialised as XML, so each step costs as much as the drawing
			// does.
			m_UndoStack.Push(GetSnapshot());
			// A new step makes the old redo history invalid, so it is cleared.
			m_RedoStack.Clear();
			// Changed goes true here even if the caller's change then turns out to do nothing.
			m_Changed = true;
		}

		/// <summary>
		/// Goes back to the drawing of the last undo step; the present one becomes a redo step.
		/// </summary>
		public void Undo()
		{
			// Does nothing when the undo stack is empty.
			Step(m_UndoStack, m_RedoStack);
		}

		/// <summary>
		/// Goes forward to the drawing of the last redo step; the present one becomes an undo step.
		/// </summary>
		public void Redo()
		{
			Step(m_RedoStack, m_UndoStack);
		}

		/// <summary>
		/// Shared by Undo and Redo: the present drawing goes onto the other stack before the popped
		/// one replaces it, so stepping back and forth returns the same drawing. An empty source
		/// stack does nothing.
		/// </summary>
		private void Step(SnapshotStack from, SnapshotStack to)
		{
			if (from.Count == 0) return;
			to.Push(GetSnapshot());
			// SetSnapshot runs FromDataSet, which clears the selection and the string buffer.
			SetSnapshot(from.Pop());
			// Changed stays true even when the step returns to the drawing as last saved.
			m_Changed = true;
			Refresh();
		}

		/// <summary>
		/// The drawing as the XML Save writes.
		/// </summary>
		private string GetSnapshot()
		{
			using (StringWriter sw = new StringWriter())
			{
				// The same tables Save writes, so a snapshot and a saved file hold the same data,
				// which SnapshotStack.Add relies on.
				DataSet ds = ToDataSet();
				ds.WriteXml(sw);
				ds.Dispose();
				return sw.ToString();
			}
		}

		private void SetSnapshot(string xml)
		{
			// Unlike Load it skips the SystemInfo check, leaves both stacks alone and does not
			// repaint; Step does the repaint.
			DataSet ds = CreateDataSet();
			ds.ReadXml(new StringReader(xml), XmlReadMode.IgnoreSchema);
			FromDataSet(ds);
			ds.Dispose();
		}

		/// <summary>
		/// Undo or redo steps, each the whole drawing as saved when it was added (at most MaxUndo).
		/// </summary>
		public class SnapshotStack
		{
			private DrawingPanel m_Owner;
			/// <summary>
			/// Picks which of the owner's events Raise fires and whether Add clears the redo stack.
			/// </summary>
			private bool m_IsUndo;
			/// <summary>
			/// Oldest step first; the last item is the top of the stack.
			/// </summary>
			private List<string> m_Items = new List<string>();

			internal SnapshotStack(DrawingPanel owner, bool isUndo)
			{
				m_Owner = owner;
				m_IsUndo = isUndo;
			}

			public int Count
			{
				get { return m_Items.Count; }
			}

			/// <summary>
			/// Adds the drawing saved in the file (by Save(fileName, false)) as a step.
			/// </summary>
			public void Add(string fileName)
			{
				// Reads the whole file as text and pushes it; adding to the undo stack also
				// empties redo, as PushUndo does, but Changed is not set.
				Push(File.ReadAllText(fileName));
				if (m_IsUndo) m_Owner.m_RedoStack.Clear();
			}

			public void Clear()
			{
				// Fires the stack's event even when the list was already empty.
				m_Items.Clear();
				Raise();
			}

			internal void Push(string xml)
			{
				// Steps are trimmed from the front, the oldest first; a MaxUndo below 1 still
				// keeps one. With MaxUndo 30, the 31st push drops the first step.
				m_Items.Add(xml);
				while (m_Items.Count > Math.Max(m_Owner.m_MaxUndo, 1)) m_Items.RemoveAt(0);
				Raise();
			}

			internal string Pop()
			{
				// The caller must check Count first; Step does, and popping an empty list throws.
				string xml = m_Items[m_Items.Count - 1];
				m_Items.RemoveAt(m_Items.Count - 1);
				Raise();
				return xml;
			}

			private void Raise()
			{
				// The handler is read through the owner at each raise, so handlers attached after
				// the stack was built are called too.
				EventHandler handler = m_IsUndo ? m_Owner.UndoStackChanged : m_Owner.RedoStackChanged;
				if (handler != null) handler(m_Owner, EventArgs.Empty);
			}
		}

		#endregion
	}
}
