/*
 * Shows a foundation plan as an interactive 3D model. Once, at load, the form reads grid lines,
 * slab blocks and footing lines from the drawing panel and the design data, and turns them into GL
 * shape lists: grid lines, slab solids, footing solids, slab bars, beam bars, stirrups and base
 * bars. The form must be built with the Fd and DrawingPanel it reads, because both loading steps
 * go through them. On every paint, Draw walks those lists and filters them by the check boxes.
 * Keyboard, wheel and mouse drag only change camera state (target, two spherical angles and zoom)
 * and then call Refresh. glc_Paint rebuilds the look-at matrix from that state each time.
 */
using SYRALIO;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
    /// <summary>
    /// Owns the GL control and all geometry built for it; CollectObject fills the shape lists once,
    /// and after that they are only read.
    /// </summary>
    public class frm3D : Form
    {
        /// <summary>
        /// True from mouse down to mouse up on the GL control; only then does a mouse move turn the
        /// camera.
        /// </summary>
        private bool m_IsCameraRotating;

        /// <summary>
        /// Latest mouse position during a drag; each move subtracts the position before it to get
        /// the step.
        /// </summary>
        private Vector2 m_Current;

        /// <summary>
        /// Position before the latest move; cleared to zero on mouse up.
        /// </summary>
        private Vector2 m_Previous;

        /// <summary>
        /// Design data and drawing panel passed in by the caller; CollectObject and glc_Load read
        /// all geometry from these two.
        /// </summary>
        private Fd m_Fd = null;

        private DrawingPanel m_Dp = null;

        /// <summary>
        /// Grid-line shapes, built by CollectObject at Z = 0 and drawn without lighting.
        /// </summary>
        private List<BaseLineGLX> m_BaseLine = null;

        private List<SlabGLX> m_Slab = null;

        private List<BeamGLX> m_Beam = null;

        /// <summary>
        /// Slab bars from GetSlabBar for every slab block, upper and lower layers together.
        /// </summary>
        private List<RebarGLX> m_SlabBar = null;

        /// <summary>
        /// Footing bars of all kinds; the Type string tells Draw which check box controls each bar.
        /// </summary>
        private List<RebarGLX> m_BeamBar = null;

        private List<Stirrup> m_Stirrup = null;

        private List<BaseBar> m_BaseBar = null;

        /// <summary>
        /// Point the camera looks at. glc_Load sets it to the outline centroid, and the arrow keys
        /// pan it by 200 units in X or Y.
        /// </summary>
        private Vector3 m_Target = Vector3.Zero;

        /// <summary>
        /// Camera position, recomputed in every paint; Draw also measures its culling distances
        /// from it.
        /// </summary>
        private Vector3 m_Eye = Vector3.Zero;

        /// <summary>
        /// Outline polygon from Fd.GetOutline; only its Gx and Gy are read, to centre the view.
        /// </summary>
        private PolygonObject m_Outline = null;

        /// <summary>
        /// Zoom factor, kept between 0.01 and 100 by the wheel handler; it divides both the eye
        /// distance and the field of view.
        /// </summary>
        private float m_Zoom = 1f;

        /// <summary>
        /// Direction from target to eye, derived as (cos θ cos φ, sin φ, sin θ cos φ), which is
        /// always unit length. The start values approximate the result for θ = π/2, φ = -1.2, which
        /// is (0, -0.932, 0.362).
        /// </summary>
        private double m_RotateX = 0;

        private double m_RotateY = -1;

        private double m_RotateZ = 0.3;

        /// <summary>
        /// Horizontal camera angle in radians, starting at π/2; horizontal drag changes it.
        /// </summary>
        private float m_Theta = 1.5707964f;

        /// <summary>
        /// Vertical camera angle in radians; vertical drag and PageUp/PageDown change it, and it
        /// has no clamp.
        /// </summary>
        private float m_Phi = -1.2f;

        /// <summary>
        /// Eye-to-midpoint distance beyond which Draw skips beam bars, stirrups and base bars.
        /// </summary>
        private float m_VisibleDistance = 8000f;

        /// <summary>
        /// Set while a master check box copies its state to its two child boxes. The child handlers
        /// then skip their own refresh, so only one redraw follows.
        /// </summary>
        private bool m_AvoidCheck = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// OpenGL surface; all rendering and all mouse camera input go through it.
        /// </summary>
        private GLControl glc;

        private GroupBox grpConcrete;

        private CheckBox chkSlab;

        private CheckBox chkConcrete;

        private CheckBox chkBeam;

        private GroupBox grpRebar;

        private CheckBox chkSlabBar;

        private CheckBox chkRebar;

        private CheckBox chkBeamBar;

        private GroupBox grpD13;

        private Label lblD13;

        private Label lblD10;

        private GroupBox grpD10;

        private Label lblD16;

        private GroupBox grpD16;

        private Label lblD19;

        private GroupBox grpD19;

        private Label lblD22;

        private GroupBox grpD22;

        private Label lblD25;

        private GroupBox grpD25;

        /// <summary>
        /// Lighting choice. Only the first entry switches lighting off; every other entry turns on
        /// Light0 in the same way.
        /// </summary>
        private ComboBox cboLighting;

        private Label lblLighting;

        /// <summary>
        /// Stores the data sources and creates empty shape lists; nothing is read from fd or dp
        /// until the form loads.
        /// </summary>
        public frm3D(Fd fd, DrawingPanel dp)
        {
            InitializeComponent();
            m_Fd = fd;
            m_Dp = dp;
            m_BaseLine = new List<BaseLineGLX>();
            m_Slab = new List<SlabGLX>();
            m_Beam = new List<BeamGLX>();
            m_SlabBar = new List<RebarGLX>();
            m_BeamBar = new List<RebarGLX>();
            m_Stirrup = new List<Stirrup>();
            m_BaseBar = new List<BaseBar>();
        }

        /// <summary>
        /// Sets the title and the legend colours, turns lighting on, then builds every shape.
        /// Handlers are attached in finally, after the combo text has been set, so setting that
        /// text here does not fire the lighting handler. Because finally always runs, the controls
        /// still respond when CollectObject fails and only a message box is shown.
        /// </summary>
        private void frm3D_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Text = Application.ProductName + "：3D View";
                // Legend swatches take the same Fd colours that are given to the bars; the D25
                // swatch is not set here.
                grpD10.BackColor = Fd.D10Color;
                grpD13.BackColor = Fd.D13Color;
                grpD16.BackColor = Fd.D16Color;
                grpD19.BackColor = Fd.D19Color;
                grpD22.BackColor = Fd.D22Color;
                OpenGLX.UseLighting = true;
                OpenGLX.MaterialParameter = MaterialParameter.Diffuse;
                cboLighting.Text = "Ambient";
                CollectObject();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                AddHandler();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Arrow keys pan the target by 200 units, PageUp/PageDown tilt the view by π/30 (6°), and
        /// Home resets the view. Each handled key repaints and returns true so the form does not
        /// move focus; any other key goes to the base handler.
        /// </summary>
        protected override System.Boolean ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == (System.Windows.Forms.Keys.Left))
            {
                m_Target.X = m_Target.X - 200;
                glc.Refresh();
                return true;
            }
            else if ((keyData & Keys.KeyCode) == (System.Windows.Forms.Keys.Right))
            {
                m_Target.X = m_Target.X + 200;
                glc.Refresh();
                return true;
            }
            else if ((keyData & Keys.KeyCode) == (System.Windows.Forms.Keys.Up))
            {
                m_Target.Y = m_Target.Y + 200;
                glc.Refresh();
                return true;
            }
            else if ((keyData & Keys.KeyCode) == (System.Windows.Forms.Keys.Down))
            {
                m_Target.Y = m_Target.Y - 200;
                glc.Refresh();
                return true;
            }
            else if ((keyData & Keys.KeyCode) == (System.Windows.Forms.Keys.PageUp))
            {
                m_Phi = m_Phi + System.Convert.ToSingle(Math.PI / 30);
                // Rebuilds the direction from both angles, so the eye stays on a sphere around the
                // target.
                m_RotateX = Math.Cos(m_Theta) * Math.Cos(m_Phi);
                m_RotateY = Math.Sin(m_Phi);
                m_RotateZ = Math.Sin(m_Theta) * Math.Cos(m_Phi);
                glc.Refresh();
                return true;
            }
            else if ((keyData & Keys.KeyCode) == (System.Windows.Forms.Keys.PageDown))
            {
                m_Phi = m_Phi - System.Convert.ToSingle(Math.PI / 30);
                m_RotateX = Math.Cos(m_Theta) * Math.Cos(m_Phi);
                m_RotateY = Math.Sin(m_Phi);
                m_RotateZ = Math.Sin(m_Theta) * Math.Cos(m_Phi);
                glc.Refresh();
                return true;
            }
            else if ((keyData & Keys.KeyCode) == (System.Windows.Forms.Keys.Home))
            {
                // Resets zoom and both angles to the start state; m_Target is not reset, so an
                // earlier pan is kept.
                m_Zoom = 1f;
                m_RotateX = 0;
                m_RotateY = -1;
                m_RotateZ = 0.3;
                m_Theta = System.Convert.ToSingle(Math.PI / 2);
                m_Phi = -1.2f;
                glc.Refresh();
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// Master concrete box: enables or greys out the group, copies its state to the beam and
        /// slab boxes, then redraws once.
        /// </summary>
        private void chkConcrete_CheckedChanged(object sender, EventArgs e)
        {
            m_AvoidCheck = true;
            grpConcrete.Enabled = chkConcrete.Checked;
            chkBeam.Checked = chkConcrete.Checked;
            chkSlab.Checked = chkConcrete.Checked;
            m_AvoidCheck = false;
            glc.Refresh();
        }

        /// <summary>
        /// Master rebar box: does the same for the beam-bar and slab-bar boxes.
        /// </summary>
        private void chkRebar_CheckedChanged(object sender, EventArgs e)
        {
            m_AvoidCheck = true;
            grpRebar.Enabled = chkRebar.Checked;
            chkBeamBar.Checked = chkRebar.Checked;
            chkSlabBar.Checked = chkRebar.Checked;
            m_AvoidCheck = false;
            glc.Refresh();
        }

        /// <summary>
        /// Child box handler; it does nothing while a master box is updating the children.
        /// </summary>
        private void ChkCon_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_AvoidCheck) return;
            glc.Refresh();
        }

        private void chkBar_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_AvoidCheck) return;
            glc.Refresh();
        }

        /// <summary>
        /// Applies the lighting choice at once. The light is white ambient, and a position with w =
        /// 0 makes it directional. Draw sets the position of Light0 again and enables lighting on
        /// every paint.
        /// </summary>
        private void cboLighting_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cboLighting.Text == "無し")
            {
                OpenGLX.UseLighting = false;
                GL.Disable(EnableCap.Lighting);
            }
            else
            {
                OpenGLX.UseLighting = true;
                GL.Enable(EnableCap.Lighting);
                float[] diffuse = new float[] { 1, 1, 1, 1 };
                float[] direction = new float[] { 0, 0, 5000, 0 };
                GL.Light(LightName.Light0, LightParameter.Ambient, diffuse);
                GL.Light(LightName.Light0, LightParameter.Position, direction);
                GL.Enable(EnableCap.Light0);
            }
            glc.Refresh();
        }

        /// <summary>
        /// Zooms by 1.001 raised to the wheel delta, so one standard notch of 120 multiplies zoom
        /// by about 1.127 and a notch back divides by the same. Zoom is clamped to 0.01–100.
        /// </summary>
        private void glc_MouseWheel(object sender, MouseEventArgs e)
        {
            Single delta = e.Delta;
            m_Zoom = m_Zoom * Convert.ToSingle(Math.Pow(1.001, delta));
            if (m_Zoom > 100) m_Zoom = 100;
            if (m_Zoom < 0.01f) m_Zoom = 0.01f;
            glc.Refresh();
        }

        /// <summary>
        /// Starts a drag at the press point; the rotation itself happens in MouseMove.
        /// </summary>
        private void glc_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_IsCameraRotating = true;
            m_Current = new Vector2(e.X, e.Y);
        }

        private void glc_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Ends the drag; the next drag starts again from its MouseDown point.
            m_IsCameraRotating = false;
            m_Previous = Vector2.Zero;
        }

        /// <summary>
        /// Turns the camera by the mouse step scaled to the form's diagonal. On a 640×480 form the
        /// diagonal is 800, so an 80-pixel horizontal drag gives 0.1, and times 10 that adds one
        /// radian to m_Theta. Vertical moves change m_Phi the same way.
        /// </summary>
        private void glc_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_IsCameraRotating)
            {
                m_Previous = m_Current;
                m_Current = new Vector2(Convert.ToSingle(e.X), Convert.ToSingle(e.Y));
                Vector2 angle = m_Current - m_Previous;
                // Width and Height here belong to the form, not to the GL control.
                angle /= Convert.ToSingle(Math.Sqrt(Width * Width + Height * Height));
                Single length = angle.Length;
                // A zero step leaves the angles unchanged, but the view still repaints.
                if (length > 0)
                {
                    m_Theta = m_Theta + angle.X * 10;
                    m_Phi = m_Phi + angle.Y * 10;
                    m_RotateX = Math.Cos(m_Theta) * Math.Cos(m_Phi);
                    m_RotateY = Math.Sin(m_Phi);
                    m_RotateZ = Math.Sin(m_Theta) * Math.Cos(m_Phi);
                }
                glc.Refresh();
            }
        }

        /// <summary>
        /// Runs once the GL context exists. It sets the clear colour and depth testing, then
        /// centres the target on the outline centroid at height 500, or at (3000, 3000, 500) when
        /// there is no outline.
        /// </summary>
        private void glc_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                GL.ClearColor(glc.BackColor);
                GL.Enable(EnableCap.DepthTest);
                m_Outline = m_Fd.GetOutline(m_Dp);
                if (m_Outline != null)
                {
                    m_Target = new Vector3((float)(m_Outline.Gx), (float)(m_Outline.Gy), 500);
                }
                else
                {
                    m_Target = new Vector3(3000, 3000, 500);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Fits the viewport to the control and rebuilds the perspective projection. The field of
        /// view is π/4 divided by the zoom read at that moment; zoom 2 gives π/8. It is clamped at
        /// 0.1 below and to a fixed value just under π above. Near and far planes are 1 and 50000,
        /// so geometry more than 50000 units from the eye is clipped.
        /// </summary>
        private void glc_Resize(System.Object sender, System.EventArgs e)
        {
            try
            {
                GL.Viewport(0, 0, glc.Size.Width, glc.Size.Height);
                Single fovy = Convert.ToSingle(Math.PI / 4) / m_Zoom;
                if (fovy < 0.1f)
                {
                    fovy = 0.1f;
                }
                else if (fovy > Convert.ToSingle(Math.PI))
                {
                    fovy = (float)3.11017680359173;
                }
                GL.MatrixMode(MatrixMode.Projection);
                Matrix4 projection = Matrix4.CreatePerspectiveFieldOfView(fovy, glc.AspectRatio, 1, 50000);
                GL.LoadMatrix(ref projection);
                glc.Refresh();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rebuilds the view on each paint as eye = target + direction × |target| / zoom, so the
        /// eye distance depends on how far the target lies from the origin. With target (3000,
        /// 3000, 500) and zoom 1 the eye is about 4272 units away. Z is up. Exceptions thrown by
        /// Draw end here as a message box.
        /// </summary>
        private void glc_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                Vector3 vecRotation = new Vector3(Convert.ToSingle(m_RotateX), Convert.ToSingle(m_RotateY), Convert.ToSingle(m_RotateZ));
                m_Eye = m_Target + vecRotation * m_Target.LengthFast / m_Zoom;
                Matrix4 lookat = Matrix4.LookAt(m_Eye, m_Target, Vector3.UnitZ);
                GL.MatrixMode(MatrixMode.Modelview);
                GL.LoadMatrix(ref lookat);
                Draw();
                glc.SwapBuffers();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Attaches the user-input handlers. It is called once, from the Load finally block, so the
        /// check states set in InitializeComponent do not trigger them.
        /// </summary>
        private void AddHandler()
        {
            chkConcrete.CheckedChanged += new System.EventHandler(chkConcrete_CheckedChanged);
            chkRebar.CheckedChanged += new System.EventHandler(chkRebar_CheckedChanged);
            chkBeam.CheckedChanged += new System.EventHandler(ChkCon_CheckedChanged);
            chkSlab.CheckedChanged += new System.EventHandler(ChkCon_CheckedChanged);
            chkBeamBar.CheckedChanged += new System.EventHandler(chkBar_CheckedChanged);
            chkSlabBar.CheckedChanged += new System.EventHandler(chkBar_CheckedChanged);
            cboLighting.SelectedIndexChanged += new EventHandler(cboLighting_SelectedIndexChanged);
            glc.MouseWheel += new System.Windows.Forms.MouseEventHandler(glc_MouseWheel);
            glc.MouseDown += new System.Windows.Forms.MouseEventHandler(glc_MouseDown);
            glc.MouseUp += new System.Windows.Forms.MouseEventHandler(glc_MouseUp);
            glc.MouseMove += new System.Windows.Forms.MouseEventHandler(glc_MouseMove);
        }

        /// <summary>
        /// 図面に描画された要素を収集します
        /// </summary>
        private void CollectObject()
        {
            // Builds every shape once: first the plan extents, then grid lines, slabs with their
            // bars, then footings with their bars. Any failure is rethrown with the method name
            // appended, and frm3D_Load shows it.
            List<Footing> lstFt = null;
            List<PointObject> pts = null;

            try
            {
                //平面図の最小値、最大値を取得
                Single Xmin = System.Single.MaxValue;
                // The extents start inverted, so the first value seen sets both ends; on an empty
                // panel they stay at the extreme float values.
                Single Ymin = System.Single.MaxValue;
                Single Xmax = System.Single.MinValue;
                Single Ymax = System.Single.MinValue;
                //通芯図上の通芯線
                for (Int32 i = 0; i < m_Dp.BaseLines.Count; i++)
                {
                    LineObject lnObj = m_Dp.BaseLines[i];
                    // Only named grid lines count; a horizontal line adds its start Y, a vertical
                    // line its start X.
                    if (lnObj.Name != string.Empty)
                    {
                        if (lnObj.IsHorizontal == true)
                        {
                            //直線の始点の座標値
                            if (lnObj.Sy < Ymin) Ymin = lnObj.Sy;
                            if (lnObj.Sy > Ymax) Ymax = lnObj.Sy;
                        }
                        else if (lnObj.IsVertical == true)
                        {
                            if (lnObj.Sx < Xmin) Xmin = lnObj.Sx;
                            if (lnObj.Sx > Xmax) Xmax = lnObj.Sx;
                        }
                    }
                }
                //スラブ配置平面図上の点
                for (Int32 i = 0; i < m_Dp.Points.Count; i++)
                {
                    PointObject po = m_Dp.Points[i];
                    if (po.X < Xmin) Xmin = po.X;
                    if (po.Y < Ymin) Ymin = po.Y;
                    if (po.X > Xmax) Xmax = po.X;
                    if (po.Y > Ymax) Ymax = po.Y;
                }
                //スラブ配置平面図上の直線
                for (Int32 i = 0; i < m_Dp.Lines.Count; i++)
                {
                    LineObject ln = m_Dp.Lines[i];
                    if (ln.Sx < Xmin) Xmin = ln.Sx;
                    if (ln.Ex < Xmin) Xmin = ln.Ex;
                    if (ln.Sy < Ymin) Ymin = ln.Sy;
                    if (ln.Ey < Ymin) Ymin = ln.Ey;
                    if (ln.Sx > Xmax) Xmax = ln.Sx;
                    if (ln.Ex > Xmax) Xmax = ln.Ex;
                    if (ln.Sy > Ymax) Ymax = ln.Sy;
                    if (ln.Ey > Ymax) Ymax = ln.Ey;
                }
                //範囲線を含めた平面図のサイズを取得
                for (Int32 i = 0; i < m_Dp.Polygons.Count; i++)
                {
                    PolygonObject pg = m_Dp.Polygons[i];
                    for (Int32 j = 0; j < pg.Points.Length; j++)
                    {
                        PointF p = pg.Points[j];
                        if (p.X < Xmin) Xmin = p.X;
                        if (p.Y < Ymin) Ymin = p.Y;
                        if (p.X > Xmax) Xmax = p.X;
                        if (p.Y > Ymax) Ymax = p.Y;
                    }
                }

                //通芯
                Single itv = 600;
                // Each named grid line is drawn at Z = 0 across the whole plan, extended 600 past
                // the extents at both ends. Here any line that is not horizontal is treated as
                // vertical.
                for (Int32 i = 0; i < m_Dp.BaseLines.Count; i++)
                {
                    LineObject ln = m_Dp.BaseLines[i];
                    if (ln.Name != string.Empty)
                    {
                        Point3D p1 = Point3D.Null;
                        Point3D p2 = Point3D.Null;
                        if (ln.IsHorizontal == true)
                        {
                            p1 = new Point3D((Xmin - itv), ln.Sy, 0, false);
                            p2 = new Point3D((Xmax + itv), ln.Sy, 0, false);
                        }
                        else
                        {
                            p1 = new Point3D(ln.Sx, (Ymin - itv), 0, false);
                            p2 = new Point3D(ln.Sx, (Ymax + itv), 0, false);
                        }
                        BaseLineGLX bln = new BaseLineGLX(ln.Name, p1, p2);
                        m_BaseLine.Add(bln);
                    }
                }
                //スラブ
                for (Int32 i = 0; i < m_Dp.Polygons.Count; i++)
                {
                    // Only polygons on the SlabBlock layer become slabs. GetSlabArea maps the
                    // block to its slab area, and a block without one is skipped.
                    if (m_Dp.Polygons[i].Layer == LayerEnum.SlabBlock.ToString())
                    {
                        PolygonObject pgObj = m_Dp.Polygons[i];
                        PolygonObject blkObj = m_Fd.GetSlabArea(m_Dp, pgObj);
                        //スラブ配置範囲のSlabGLXオブジェクト
                        if (blkObj != null)
                        {
                            Slab sb = new Slab(m_Fd, m_Dp, blkObj);
                            // The block polygon is extruded from sb.Level with the slab thickness;
                            // Alpha 30 makes it translucent.
                            Polygon2D pgn = new Polygon2D(pgObj.Points, false);
                            Point3D[] pts1 = ThreeD.PointFtoPoint3D(pgn.Points, sb.Level);
                            var sbgl = new SlabGLX(pts1, sb.Thickness);
                            sbgl.Alpha = 30;
                            m_Slab.Add(sbgl);
                            //スラブ鉄筋(横筋)
                            m_SlabBar.AddRange(GetSlabBar(sb, pgObj, true, 50f));
                            //スラブ鉄筋(縦筋)
                            m_SlabBar.AddRange(GetSlabBar(sb, pgObj, false, 50f));
                            // A double-layer slab gets a second pair of bar sets, which GetSlabBar
                            // places with isLower set.
                            if (sb.IsDouble == true)
                            {
                                //スラブ鉄筋(横筋)
                                m_SlabBar.AddRange(GetSlabBar(sb, pgObj, true, 50f, true));
                                //スラブ鉄筋(縦筋)
                                m_SlabBar.AddRange(GetSlabBar(sb, pgObj, false, 50f, true));
                            }
                        }
                    }
                }
                //フーチング
                for (Int32 n = 0; n < m_Dp.Lines.Count; n++)
                {
                    // Each line on the LineFooting layer becomes a footing. Its vent holes are
                    // found first so that GetDivided can split the footing around them; every
                    // piece is then built on its own.
                    if (m_Dp.Lines[n].Layer == LayerEnum.LineFooting.ToString())
                    {
                        LineObject ln = m_Dp.Lines[n];
                        var ft = new Footing(m_Fd, m_Dp, ln);
                        ft.VentHoles.AddRange(GetVentHoles(ft));
                        lstFt = GetDivided(ft);
                        for (Int32 i = 0; i < lstFt.Count; i++)
                        {
                            Footing ftn = lstFt[i];
                            BeamGLX bmgl = null;
                            // The beam is a box b wide and D deep whose top runs from start to end
                            // at height h1. Its midpoint is the culling reference for all bars of
                            // this piece.
                            SizeF bmSize = new SizeF(ftn.b, ftn.D);
                            Point3D sPoint = new Point3D(ftn.Sx, ftn.Sy, ftn.h1, false);
                            Point3D ePoint = new Point3D(ftn.Ex, ftn.Ey, ftn.h1, false);
                            Point3D distPoint = Point3D.GetMidPoint(sPoint, ePoint);
                            SizeF opSize1 = SizeF.Empty;
                            SizeF opSize2 = SizeF.Empty;
                            Single opLevel = 0;
                            SizeF ipSize1 = SizeF.Empty;
                            SizeF ipSize2 = SizeF.Empty;
                            Single ipLevel = 0;
                            // For the べた基礎 type, a bottom flange is added only when B2 and h3 are
                            // both positive. Its top sits at h1 - D + h3; for example, h1 400, D
                            // 600 and h3 200 give 0.
                            if (ftn.Type == "べた基礎")
                            {
                                //べた基礎のタイプ
                                if (ftn.B2 > 0 && ftn.h3 > 0)
                                {
                                    //底盤がＬ形の場合(外周L形,内周L形)
                                    if (ftn.Shape == FootingShapeEnum.BetaL || ftn.Shape == FootingShapeEnum.BetaLn)
                                    {
                                        //フーチングの外側が下端の場合
                                        if (ftn.IsBottomOuter == true)
                                        {
                                            opSize1 = new SizeF(ftn.B2, ftn.h3);
                                            opLevel = ftn.h1 - ftn.D + ftn.h3;
                                        }
                                        //フーチングの内側が下端の場合
                                        else
                                        {
                                            ipSize1 = new SizeF(ftn.B2, ftn.h3);
                                            opLevel = ftn.h1 - ftn.D + ftn.h3;
                                        }
                                    }
                                    else if (ftn.Shape == FootingShapeEnum.BetaI || ftn.Shape == FootingShapeEnum.BetaIn)
                                    {
                                        //底盤がＩ形の場合(外周Ｉ形,内周Ｉ形)
                                        opSize1 = new SizeF(ftn.B2, ftn.h3);
                                        ipSize1 = new SizeF(ftn.B2, ftn.h3);
                                        opLevel = ftn.h1 - ftn.D + ftn.h3;
                                    }
                                }
                                // With no flange the beam is a plain box.
                                if (opSize1 == SizeF.Empty && ipSize1 == SizeF.Empty)
                                {
                                    bmgl = new BeamGLX(bmSize, sPoint, ePoint);
                                }
                                else
                                {
                                    bmgl = new BeamGLX(bmSize, sPoint, ePoint, opSize1, ipSize1, opLevel, opLevel);
                                }
                            }
                            else
                            {
                                //布基礎のタイプ
                                if (ftn.Shape == FootingShapeEnum.NunoTi || ftn.Shape == FootingShapeEnum.NunoTn)
                                {
                                    //外側出寸法は、幅の中心で分割
                                    ipSize1 = new SizeF((ftn.B / 2f) - (ftn.b / 2f), ftn.t);
                                    ipSize2 = new SizeF((ftn.B / 2f) - (ftn.b / 2f), ftn.t);
                                    ipLevel = ftn.t;
                                }
                                // For the two inverted-T shapes, base width B is split evenly
                                // around the stem: with B 450 and b 150 each side projects 150 and
                                // is t thick. Other shapes pass empty sizes and a zero level.
                                bmgl = new BeamGLX(bmSize, sPoint, ePoint, ipSize1, ipSize2, ipLevel);
                            }
                            bmgl.Alpha = 30;
                            m_Beam.Add(bmgl);

                            // Tracks the lowest and highest heights of the upper and lower main
                            // bars; the stirrups are sized from this range.
                            var upMinPos = Single.MaxValue;
                            var upMaxPos = Single.MinValue;
                            //上端筋
                            pts = ftn.GetUpperMainBarPoints();
                            // Main bars run the full piece length at height pt.Y. The bar name
                            // sets the radius and the legend colour; a name outside D10–D25 gets
                            // no colour here.
                            for (Int32 j = 0; j < pts.Count; j++)
                            {
                                var pt = pts[j];
                                Single radious = Footing.GetBarDiameter(pt.Name) / 2f;
                                sPoint = new Point3D(ftn.Sx, ftn.Sy, pt.Y, false);
                                ePoint = new Point3D(ftn.Ex, ftn.Ey, pt.Y, false);
                                var rbGl = new RebarGLX(radious, sPoint, ePoint);
                                rbGl.Type = "上端筋";
                                if (pt.Name == "D10") rbGl.Color = Fd.D10Color; else if (pt.Name == "D13") rbGl.Color = Fd.D13Color;
                                else if (pt.Name == "D16") rbGl.Color = Fd.D16Color; else if (pt.Name == "D19") rbGl.Color = Fd.D19Color;
                                else if (pt.Name == "D22") rbGl.Color = Fd.D22Color; else if (pt.Name == "D25") rbGl.Color = Fd.D25Color;
                                rbGl.DistPoint = distPoint;
                                m_BeamBar.Add(rbGl);
                                //上端筋の上下の最小値と最大値
                                if (pt.Y < upMinPos) upMinPos = pt.Y;
                                if (pt.Y > upMaxPos) upMaxPos = pt.Y;
                            }
                            //下端筋
                            pts = ftn.GetLowerMainBarPoints();
                            // Lower main bars widen the same range, so the stirrups reach from
                            // bottom to top bars.
                            for (Int32 j = 0; j < pts.Count; j++)
                            {
                                var pt = pts[j];
                                Single radious = Footing.GetBarDiameter(pt.Name) / 2f;
                                sPoint = new Point3D(ftn.Sx, ftn.Sy, pt.Y, false);
                                ePoint = new Point3D(ftn.Ex, ftn.Ey, pt.Y, false);
                                var rbGl = new RebarGLX(radious, sPoint, ePoint);
                                rbGl.Type = "下端筋";
                                if (pt.Name == "D10") rbGl.Color = Fd.D10Color; else if (pt.Name == "D13") rbGl.Color = Fd.D13Color;
                                else if (pt.Name == "D16") rbGl.Color = Fd.D16Color; else if (pt.Name == "D19") rbGl.Color = Fd.D19Color;
                                else if (pt.Name == "D22") rbGl.Color = Fd.D22Color; else if (pt.Name == "D25") rbGl.Color = Fd.D25Color;
                                rbGl.DistPoint = distPoint;
                                m_BeamBar.Add(rbGl);
                                //下端筋を含めた上下の最小値と最大値
                                if (pt.Y < upMinPos) upMinPos = pt.Y;
                                if (pt.Y > upMaxPos) upMaxPos = pt.Y;
                            }
                            //中子筋
                            pts = ftn.GetMidBarPoints();
                            for (Int32 j = 0; j < pts.Count; j++)
                            {
                                var pt = pts[j];
                                Single radious = Footing.GetBarDiameter(pt.Name) / 2f;
                                sPoint = new Point3D(ftn.Sx, ftn.Sy, pt.Y, false);
                                ePoint = new Point3D(ftn.Ex, ftn.Ey, pt.Y, false);
                                var rbGl = new RebarGLX(radious, sPoint, ePoint);
                                rbGl.Type = "腹筋";
                                if (pt.Name == "D10") rbGl.Color = Fd.D10Color; else if (pt.Name == "D13") rbGl.Color = Fd.D13Color;
                                else if (pt.Name == "D16") rbGl.Color = Fd.D16Color; else if (pt.Name == "D19") rbGl.Color = Fd.D19Color;
                                else if (pt.Name == "D22") rbGl.Color = Fd.D22Color; else if (pt.Name == "D25") rbGl.Color = Fd.D25Color;
                                rbGl.DistPoint = distPoint;
                                m_BeamBar.Add(rbGl);
                            }
                            //配力筋
                            pts = ftn.GetTransmitBarPoints();
                            // Distribution bars are offset across the footing by pt.X: in Y for a
                            // horizontal footing, in X otherwise. Only D10–D16 get a legend
                            // colour.
                            for (Int32 j = 0; j < pts.Count; j++)
                            {
                                var pt = pts[j];
                                Single radious = Footing.GetBarDiameter(pt.Name) / 2f;
                                if (ftn.IsHorizontal == true)
                                {
                                    sPoint = new Point3D(ftn.Sx, ftn.Sy + pt.X, pt.Y, false);
                                    ePoint = new Point3D(ftn.Ex, ftn.Sy + pt.X, pt.Y, false);
                                }
                                else
                                {
                                    sPoint = new Point3D(ftn.Sx + pt.X, ftn.Sy, pt.Y, false);
                                    ePoint = new Point3D(ftn.Sx + pt.X, ftn.Ey, pt.Y, false);
                                }
                                var rbGl = new RebarGLX(radious, sPoint, ePoint);
                                rbGl.Type = "配力筋";
                                if (pt.Name == "D10") rbGl.Color = Fd.D10Color;
                                else if (pt.Name == "D13") rbGl.Color = Fd.D13Color;
                                else if (pt.Name == "D16") rbGl.Color = Fd.D16Color;
                                rbGl.DistPoint = distPoint;
                                m_BeamBar.Add(rbGl);
                            }
                            //間隔筋
                            var intZone = 50f;
                            // Stirrups start 50 in from the piece start and repeat at the pitch.
                            // Length 3000 and pitch 200 give 2900 / 200 truncated to 14, plus 1,
                            // so 15 stirrups at offsets 50, 250, … 2850. A zero pitch gives no
                            // stirrups.
                            if (ftn.StirrupPitch > 0f)
                            {
                                var intCount = (Int32)((ftn.Length - 2 * intZone) / ftn.StirrupPitch) + 1;
                                //間隔筋の形状情報および径
                                var bsShape = (RebarShapeEnum)System.Enum.Parse(typeof(RebarShapeEnum), ftn.StirrupShape.ToString());
                                var bsRadious = Footing.GetBarDiameter(ftn.Stirrup);
                                var bsColor = Fd.D10Color;
                                // Any value other than 13 or 16 keeps the D10 colour.
                                if (bsRadious == 13f) bsColor = Fd.D13Color; else if (bsRadious == 16f) bsColor = Fd.D16Color;
                                for (Int32 q = 0; q < intCount; q++)
                                {
                                    var bsX = ftn.Sx + intZone + (q * ftn.StirrupPitch);
                                    var bsY = ftn.Sy;
                                    // Stirrups reach 15 past the outer bars. Bars at 50 and 350
                                    // give a top point at 365 and a height of 330; the stirrup is
                                    // placed at that top point.
                                    var bsMinZ = upMinPos - 15;
                                    var bsMaxZ = upMaxPos + 15;
                                    var bsAngle = (Single)90;
                                    // Horizontal pieces step along X with angle 90; vertical
                                    // pieces step along Y with angle 0.
                                    if (ftn.IsVertical == true)
                                    {
                                        bsX = ftn.Sx;
                                        bsY = ftn.Sy + intZone + (q * ftn.StirrupPitch);
                                        bsAngle = 0;
                                    }
                                    var sPt = new Point3D(bsX, bsY, bsMaxZ, false);
                                    var sb = new Stirrup(bsShape, bsRadious / 2f, sPt, bsAngle, Footing.HasStirrupHook);
                                    sb.Type = "ｽﾀｰﾗｯﾌﾟ";
                                    sb.IsBottomOuter = ftn.IsBottomOuter;
                                    sb.H = bsMaxZ - bsMinZ;
                                    sb.Color = bsColor;
                                    sb.DistPoint = distPoint;
                                    m_Stirrup.Add(sb);
                                }
                            }
                            //受け筋
                            if (ftn.BaseBarPitch > 0f)
                            {
                                // Base bars use the same count rule as the stirrups and span B -
                                // 2·kl, centred on the footing line. For example, B 450 and kl 50
                                // give 350, from -175 to +175. They sit at height -h2 + cb - 20
                                // and run across the footing.
                                var baseShape = (RebarShapeEnum)System.Enum.Parse(typeof(RebarShapeEnum), ftn.BaseBarShape.ToString());
                                var baseCount = (Int32)((ftn.Length - 2 * intZone) / ftn.BaseBarPitch) + 1;
                                var baseRadious = Footing.GetBarDiameter(ftn.BaseBar);
                                var baseColor = Fd.D10Color;
                                if (baseRadious == 13f) baseColor = Fd.D13Color; else if (baseRadious == 16f) baseColor = Fd.D16Color;
                                var zoneSize = ftn.B - (2 * ftn.kl);
                                for (Int32 q = 0; q < baseCount; q++)
                                {
                                    if (ftn.IsHorizontal == true)
                                    {
                                        sPoint = new Point3D(ftn.Sx + intZone + (q * ftn.BaseBarPitch), ftn.Sy - (zoneSize / 2), -ftn.h2 + ftn.cb - 20, false);
                                        ePoint = new Point3D(ftn.Sx + intZone + (q * ftn.BaseBarPitch), ftn.Sy + (zoneSize / 2), -ftn.h2 + ftn.cb - 20, false);
                                    }
                                    else
                                    {
                                        sPoint = new Point3D(ftn.Sx - (zoneSize / 2), ftn.Sy + intZone + (q * ftn.BaseBarPitch), -ftn.h2 + ftn.cb - 20, false);
                                        ePoint = new Point3D(ftn.Sx + (zoneSize / 2), ftn.Sy + intZone + (q * ftn.BaseBarPitch), -ftn.h2 + ftn.cb - 20, false);
                                    }
                                    BaseBar bs = new BaseBar(baseShape, baseRadious / 2f, sPoint, ePoint, Footing.HasBaseBarHook);
                                    bs.DistPoint = distPoint;
                                    m_BaseBar.Add(bs);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".CollectObject)");
            }
            finally
            {
                lstFt = null;
                pts = null;
            }
        }

        /// <summary>
        /// Draws grid lines unlit, then turns on a directional Light0 for everything else. The
        /// translucent concrete is drawn last, after all bars. Beam bars, stirrups and base bars
        /// whose piece midpoint is farther than m_VisibleDistance from the eye are skipped; slab
        /// bars and distribution bars have no distance check.
        /// </summary>
        private void Draw()
        {
            try
            {
                GL.Disable(EnableCap.Lighting);
                //通芯線
                for (Int32 i = 0; i < m_BaseLine.Count; i++)
                {
                    BaseLineGLX bln = m_BaseLine[i];
                    bln.Draw();
                }

                GL.Enable(EnableCap.Lighting);
                // With w = 0 the light is directional, shining along the (5000, -5000, 5000)
                // direction.
                float[] direction = new float[] { 5000, -5000, 5000, 0 };
                GL.Light(LightName.Light0, LightParameter.Position, direction);
                GL.Enable(EnableCap.Light0);
                //スラブ鉄筋
                if (chkSlabBar.Checked == true)
                {
                    for (Int32 i = 0; i < m_SlabBar.Count; i++)
                    {
                        RebarGLX rbGl = m_SlabBar[i];
                        rbGl.Draw(12);
                    }
                    //立上り内配力筋
                    for (Int32 i = 0; i < m_BeamBar.Count; i++)
                    {
                        RebarGLX rbGl = m_BeamBar[i];
                        if (rbGl.Type == "配力筋")
                        {
                            rbGl.Draw(12);
                        }
                    }
                    //受け筋
                    for (Int32 i = 0; i < m_BaseBar.Count; i++)
                    {
                        BaseBar bs = m_BaseBar[i];
                        var dist3D = Point3D.GetDistance3D(bs.DistPoint, new Point3D(m_Eye.X, m_Eye.Y, m_Eye.Z, false));
                        if (dist3D < m_VisibleDistance)
                        {
                            bs.Draw();
                        }
                    }
                }
                //立上り鉄筋
                if (chkBeamBar.Checked == true)
                {
                    for (Int32 i = 0; i < m_BeamBar.Count; i++)
                    {
                        RebarGLX rbGl = m_BeamBar[i];
                        if (rbGl.Type != "配力筋")
                        {
                            var dist3D = Point3D.GetDistance3D(rbGl.DistPoint, new Point3D(m_Eye.X, m_Eye.Y, m_Eye.Z, false));
                            if (dist3D < m_VisibleDistance)
                            {
                                rbGl.Draw(12);
                            }
                        }
                    }
                    //スターラップ
                    for (Int32 i = 0; i < m_Stirrup.Count; i++)
                    {
                        Stirrup sta = m_Stirrup[i];
                        var dist3D = Point3D.GetDistance3D(sta.DistPoint, new Point3D(m_Eye.X, m_Eye.Y, m_Eye.Z, false));
                        if (dist3D < m_VisibleDistance)
                        {
                            sta.Draw(12, 36);
                        }
                    }
                }
                //スラブ
                if (chkSlab.Checked == true)
                {
                    for (Int32 i = 0; i < m_Slab.Count; i++)
                    {
                        SlabGLX sbgl = m_Slab[i];
                        sbgl.Draw();
                    }
                }
                //立上り
                if (chkBeam.Checked == true)
                {
                    for (Int32 i = 0; i < m_Beam.Count; i++)
                    {
                        BeamGLX bmgl = m_Beam[i];
                        bmgl.Draw();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".Draw)");
            }
        }

        /// <summary>
        /// スラブ配筋(横筋・縦筋)
        /// </summary>
        private List<RebarGLX> GetSlabBar(Slab slab, PolygonObject block, bool isHorizontal, Single startPosition, bool isLower = false)
        {
            // Builds one layer of straight slab bars clipped to a block. Horizontal bars run from
            // the block's left edge to its right edge and step in Y; vertical bars run from bottom
            // to top and step in X. Bar positions follow a grid that starts startPosition in from
            // the whole slab's minimum, so neighbouring blocks of one slab share the same bar
            // lines.
            try
            {
                List<RebarGLX> lst = new List<RebarGLX>();
                // The loops below advance by the pitch, so a zero pitch would never end them; an
                // empty list is returned instead.
                if (slab.HPitch == 0 || slab.VPitch == 0)
                {
                    return lst;
                }
                if (isHorizontal == true)
                {
                    Single y = slab.Object.Ymin + startPosition;
                    //対象スラブの最も下の横筋
                    Int32 n = 0;
                    // Skips whole pitches up to the first bar above the block's bottom. Slab Ymin
                    // 0, start 50, pitch 200 and block bottom 1000 give n = 4 + 1 = 5 and a first
                    // bar at 1050.
                    if (block.LeftBottom.Y > slab.Object.Ymin)
                    {
                        n = (Int32)((block.LeftBottom.Y - y) / slab.HPitch) + 1;
                    }
                    //半径
                    var radious = slab.HDiameter / 2f;
                    var m_Sx = block.LeftBottom.X;
                    var m_Sy = y + n * slab.HPitch;
                    // In a single layer, horizontal bars sit cu1 below the slab top when
                    // IsLandscape is true and cl1 above the slab bottom otherwise. Vertical bars
                    // take the opposite level, so the two directions lie at different heights.
                    var m_Sz = slab.Level - slab.cu1;
                    var m_Ex = block.RightBottom.X;
                    var m_Ey = m_Sy;
                    var m_Ez = m_Sz;
                    if (slab.IsLandscape == false)
                    {
                        m_Sz = slab.Level - slab.Thickness + slab.cl1;
                        m_Ez = m_Sz;
                    }
                    // Black is used for any diameter other than 10, 13 or 16.
                    var color = System.Drawing.Color.Black;
                    if (slab.HDiameter == 10f) color = Fd.D10Color;
                    else if (slab.HDiameter == 13f) color = Fd.D13Color;
                    else if (slab.HDiameter == 16f) color = Fd.D16Color;
                    //２段配筋時の上下配筋の設定
                    if (slab.IsDouble == true)
                    {
                        // In double layers the upper set sits from cover cu2 and the lower set
                        // from cover cl2. In each pair the inner bar moves inward by half of each
                        // bar's GetBarMaxDiameter value; bars of 13 and 10 move it 11.5.
                        if (isLower == true)
                        {
                            radious = slab.HLowerDiameter / 2f;
                            if (slab.IsLandscape == true)
                            {
                                //下端筋の上の縦配筋
                                var VRadLow = Footing.GetBarMaxDiameter(slab.VLowerBar);
                                //下端筋
                                var HRadLow = Footing.GetBarMaxDiameter(slab.HLowerBar);
                                m_Sz = slab.Level - slab.Thickness + slab.cl2 + VRadLow / 2f + HRadLow / 2f;
                                m_Ez = m_Sz;
                            }
                            else
                            {
                                //下端筋
                                m_Sz = slab.Level - slab.Thickness + slab.cl2;
                                m_Ez = m_Sz;
                            }
                            if (slab.HLowerDiameter == 10f) color = Fd.D10Color;
                            else if (slab.HLowerDiameter == 13f) color = Fd.D13Color;
                            else if (slab.HLowerDiameter == 16f) color = Fd.D16Color;
                        }
                        else
                        {
                            if (slab.IsLandscape == true)
                            {
                                //最上段の横配筋の下の縦配筋
                                var VRadLow = Footing.GetBarMaxDiameter(slab.VBar);
                                //最上段の横配筋
                                var HRadLow = Footing.GetBarMaxDiameter(slab.HBar);
                                m_Sz = slab.Level - slab.cu2 - VRadLow / 2f - HRadLow / 2f;
                                m_Ez = m_Sz;
                            }
                            else
                            {
                                //最上段の横配筋
                                m_Sz = slab.Level - slab.cu2;
                                m_Ez = m_Sz;
                            }
                        }
                    }
                    // Adds bars while they stay at least startPosition below the block's top edge.
                    while (m_Sy <= block.LeftTop.Y - startPosition)
                    {
                        var sp = new Point3D(m_Sx, m_Sy, m_Sz, false);
                        var ep = new Point3D(m_Ex, m_Ey, m_Ez, false);
                        var rb = new RebarGLX(radious, sp, ep);
                        rb.Type = "ｽﾗﾌﾞ筋(横)";
                        rb.Color = color;
                        lst.Add(rb);
                        m_Sy = m_Sy + slab.HPitch;
                        m_Ey = m_Sy;
                    }
                }
                else
                {
                    Single x = slab.Object.Xmin + startPosition;
                    //対象スラブの最も左の縦筋
                    Int32 n = 0;
                    // Same grid alignment as the horizontal case, in X, against the block's left
                    // edge.
                    if (block.LeftBottom.X > slab.Object.Xmin)
                    {
                        n = (Int32)((block.LeftBottom.X - x) / slab.VPitch) + 1;
                    }
                    //半径
                    var radious = slab.VDiameter / 2f;
                    var m_Sx = x + n * slab.VPitch;
                    var m_Sy = block.LeftBottom.Y;
                    var m_Sz = slab.Level - slab.Thickness + slab.cl1;
                    var m_Ex = m_Sx;
                    var m_Ey = block.LeftTop.Y;
                    var m_Ez = m_Sz;
                    if (slab.IsLandscape == false)
                    {
                        m_Sz = slab.Level - slab.cu1;
                        m_Ez = m_Sz;
                    }
                    var color = System.Drawing.Color.Black;
                    if (slab.VDiameter == 10f) color = Fd.D10Color;
                    else if (slab.VDiameter == 13f) color = Fd.D13Color;
                    else if (slab.VDiameter == 16f) color = Fd.D16Color;
                    //２段配筋時の上下配筋の設定
                    if (slab.IsDouble == true)
                    {
                        if (isLower == true)
                        {
                            radious = slab.VLowerDiameter / 2f;
                            if (slab.IsLandscape == true)
                            {
                                //下端筋
                                m_Sz = slab.Level - slab.Thickness + slab.cl2;
                                m_Ez = m_Sz;
                            }
                            else
                            {
                                //下端筋の上の横配筋
                                var HRadLow = Footing.GetBarMaxDiameter(slab.HLowerBar);
                                //下端筋の上の縦配筋
                                var VRadLow = Footing.GetBarMaxDiameter(slab.VLowerBar);
                                m_Sz = slab.Level - slab.Thickness + slab.cl2 + HRadLow / 2f + VRadLow / 2f;
                                m_Ez = m_Sz;
                            }
                            if (slab.VLowerDiameter == 10f) color = Fd.D10Color;
                            else if (slab.VLowerDiameter == 13f) color = Fd.D13Color;
                            else if (slab.VLowerDiameter == 16f) color = Fd.D16Color;
                        }
                        else
                        {
                            if (slab.IsLandscape == true)
                            {
                                //最上段の縦配筋
                                m_Sz = slab.Level - slab.cu2;
                                m_Ez = m_Sz;
                            }
                            else
                            {
                                //最上段の横配筋
                                var HRadTop = Footing.GetBarMaxDiameter(slab.HBar);
                                //最上段の横配筋の下の縦配筋
                                var VRadTop = Footing.GetBarMaxDiameter(slab.VBar);
                                m_Sz = slab.Level - slab.cu2 - HRadTop / 2f - VRadTop / 2f;
                                m_Ez = m_Sz;
                            }
                        }
                    }
                    // Adds bars while they stay at least startPosition left of the block's right
                    // edge.
                    while (m_Sx <= block.RightTop.X - startPosition)
                    {
                        var sp = new Point3D(m_Sx, m_Sy, m_Sz, false);
                        var ep = new Point3D(m_Ex, m_Ey, m_Ez, false);
                        var rb = new RebarGLX(radious, sp, ep);
                        rb.Type = "ｽﾗﾌﾞ筋(縦)";
                        rb.Color = color;
                        lst.Add(rb);
                        m_Sx = m_Sx + slab.VPitch;
                        m_Ex = m_Sx;
                    }
                }
                return lst;
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// 参照した開口情報を保有するフーチングオブジェクトのリストを戻す
        /// </summary>
        private List<VentHole> GetVentHoles(Footing ft)
        {
            // Finds VentHole-layer points lying on the footing's line and wraps each one as a
            // VentHole bound to this footing; an empty list leaves the footing whole.
            try
            {
                string[] holes = { LayerEnum.VentHole.ToString() };
                List<VentHole> vds = new List<VentHole>();
                //ラインオブジェクト上に存在する穴キリのリスト(左上から右下方向の順になっている)
                Points pts = m_Dp.Points.SearchOnLine(holes, ft.LObject);
                for (Int32 i = 0; i < pts.Count; i++)
                {
                    VentHole vd = new VentHole(m_Fd, m_Dp, pts[i], ft);
                    vds.Add(vd);
                }
                return vds;
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// 基礎に取り合う開口ごとにフーチングを分割(開口が存在する場合)
        /// </summary>
        private List<Footing> GetDivided(Footing ft)
        {
            // Returns the footing alone when it has no holes. Otherwise the holes' own footing
            // lines are subtracted from a clone of this line. Each remaining segment becomes a
            // footing carrying a clone of the original Info, and the hole segments are appended
            // after them, so both kinds of piece are built and drawn.
            try
            {
                List<Footing> ftgs = new List<Footing>();
                //穴キリと交差していない基礎はそのままftgsにいれて処理
                if (ft.VentHoles.Count == 0)
                {
                    ftgs.Add(ft);
                    return ftgs;
                }
                Lines lns = new Lines();
                for (Int32 i = 0; i < ft.VentHoles.Count; i++)
                {
                    LineObject ln = ft.VentHoles[i].LineFooting.LObject;
                    lns.Add(ln);
                }
                LineObject obj = ft.LObject.Clone();
                //フーチングと穴キリの直線リストで分割位置リストを作成
                Lines lineLst = obj.GetSubtracted(lns);
                for (Int32 i = 0; i < lineLst.Count; i++)
                {
                    LineObject lineObj = lineLst[i];
                    lineObj.Info = ft.LObject.Info.Clone();
                    Footing ftg = new Footing(m_Fd, m_Dp, lineObj);
                    ftgs.Add(ftg);
                }
                for (Int32 i = 0; i < ft.VentHoles.Count; i++)
                {
                    ftgs.Add(ft.VentHoles[i].LineFooting);
                }
                return ftgs;
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// Releases designer components, then drops the references to the shape lists.
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            m_BaseLine = null;
            m_Slab = null;
            m_Beam = null;
            m_SlabBar = null;
            m_BeamBar = null;
            m_Stirrup = null;
            m_BaseBar = null;
        }

        /// <summary>
        /// Designer layout. The GL control requests the default colour and depth formats with an
        /// 8-bit stencil and 8 samples for multisampling. The control's Load, Paint and Resize are
        /// wired here; the input handlers are attached later, in AddHandler. Legend colours set
        /// here are replaced from Fd in frm3D_Load, except D25, whose swatch and label stay hidden,
        /// as does the lighting label.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frm3D));
            var mode = new OpenTK.Graphics.GraphicsMode(OpenTK.Graphics.GraphicsMode.Default.ColorFormat, OpenTK.Graphics.GraphicsMode.Default.Depth, 8, 8, OpenTK.Graphics.GraphicsMode.Default.AccumulatorFormat, OpenTK.Graphics.GraphicsMode.Default.Buffers, OpenTK.Graphics.GraphicsMode.Default.Stereo);
            glc = new OpenTK.GLControl(mode);
            grpConcrete = new System.Windows.Forms.GroupBox();
            chkSlab = new System.Windows.Forms.CheckBox();
            chkBeam = new System.Windows.Forms.CheckBox();
            chkConcrete = new System.Windows.Forms.CheckBox();
            grpRebar = new System.Windows.Forms.GroupBox();
            chkSlabBar = new System.Windows.Forms.CheckBox();
            chkBeamBar = new System.Windows.Forms.CheckBox();
            chkRebar = new System.Windows.Forms.CheckBox();
            grpD13 = new System.Windows.Forms.GroupBox();
            lblD13 = new System.Windows.Forms.Label();
            lblD10 = new System.Windows.Forms.Label();
            grpD10 = new System.Windows.Forms.GroupBox();
            lblD16 = new System.Windows.Forms.Label();
            grpD16 = new System.Windows.Forms.GroupBox();
            lblD19 = new System.Windows.Forms.Label();
            grpD19 = new System.Windows.Forms.GroupBox();
            lblD22 = new System.Windows.Forms.Label();
            grpD22 = new System.Windows.Forms.GroupBox();
            lblD25 = new System.Windows.Forms.Label();
            grpD25 = new System.Windows.Forms.GroupBox();
            cboLighting = new ComboBox();
            lblLighting = new Label();
            grpConcrete.SuspendLayout();
            grpRebar.SuspendLayout();
            SuspendLayout();
            // 
            // glc
            // 
            glc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            glc.BackColor = System.Drawing.Color.LightGray;
            glc.Location = new System.Drawing.Point(90, 0);
            glc.Name = "glc";
            glc.Size = new System.Drawing.Size(535, 440);
            glc.TabIndex = 1;
            glc.VSync = false;
            glc.Load += new System.EventHandler(glc_Load);
            glc.Paint += new System.Windows.Forms.PaintEventHandler(glc_Paint);
            glc.Resize += new System.EventHandler(glc_Resize);
            // 
            // grpConcrete
            // 
            grpConcrete.Controls.Add(chkSlab);
            grpConcrete.Controls.Add(chkBeam);
            grpConcrete.Location = new System.Drawing.Point(5, 15);
            grpConcrete.Name = "grpConcrete";
            grpConcrete.Size = new System.Drawing.Size(80, 80);
            grpConcrete.TabIndex = 2;
            grpConcrete.TabStop = false;
            // 
            // chkSlab
            // 
            chkSlab.AutoSize = true;
            chkSlab.Checked = true;
            chkSlab.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSlab.Location = new System.Drawing.Point(10, 50);
            chkSlab.Name = "chkSlab";
            chkSlab.Size = new System.Drawing.Size(48, 16);
            chkSlab.TabIndex = 5;
            chkSlab.Text = "ｽﾗﾌﾞ";
            chkSlab.UseVisualStyleBackColor = true;
            // 
            // chkBeam
            // 
            chkBeam.AutoSize = true;
            chkBeam.Checked = true;
            chkBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            chkBeam.Location = new System.Drawing.Point(10, 25);
            chkBeam.Name = "chkBeam";
            chkBeam.Size = new System.Drawing.Size(60, 16);
            chkBeam.TabIndex = 4;
            chkBeam.Text = "立上り";
            chkBeam.UseVisualStyleBackColor = true;
            // 
            // chkConcrete
            // 
            chkConcrete.AutoSize = true;
            chkConcrete.Checked = true;
            chkConcrete.CheckState = System.Windows.Forms.CheckState.Checked;
            chkConcrete.Location = new System.Drawing.Point(10, 15);
            chkConcrete.Name = "chkConcrete";
            chkConcrete.Size = new System.Drawing.Size(60, 16);
            chkConcrete.TabIndex = 3;
            chkConcrete.Text = "ｺﾝｸﾘｰﾄ";
            chkConcrete.UseVisualStyleBackColor = true;
            // 
            // grpRebar
            // 
            grpRebar.Controls.Add(chkSlabBar);
            grpRebar.Controls.Add(chkBeamBar);
            grpRebar.Location = new System.Drawing.Point(5, 110);
            grpRebar.Name = "grpRebar";
            grpRebar.Size = new System.Drawing.Size(80, 80);
            grpRebar.TabIndex = 3;
            grpRebar.TabStop = false;
            // 
            // chkSlabBar
            // 
            chkSlabBar.AutoSize = true;
            chkSlabBar.Checked = true;
            chkSlabBar.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSlabBar.Location = new System.Drawing.Point(10, 50);
            chkSlabBar.Name = "chkSlabBar";
            chkSlabBar.Size = new System.Drawing.Size(48, 16);
            chkSlabBar.TabIndex = 5;
            chkSlabBar.Text = "ｽﾗﾌﾞ";
            chkSlabBar.UseVisualStyleBackColor = true;
            // 
            // chkBeamBar
            // 
            chkBeamBar.AutoSize = true;
            chkBeamBar.Checked = true;
            chkBeamBar.CheckState = System.Windows.Forms.CheckState.Checked;
            chkBeamBar.Location = new System.Drawing.Point(10, 25);
            chkBeamBar.Name = "chkBeamBar";
            chkBeamBar.Size = new System.Drawing.Size(60, 16);
            chkBeamBar.TabIndex = 4;
            chkBeamBar.Text = "立上り";
            chkBeamBar.UseVisualStyleBackColor = true;
            // 
            // chkRebar
            // 
            chkRebar.AutoSize = true;
            chkRebar.Checked = true;
            chkRebar.CheckState = System.Windows.Forms.CheckState.Checked;
            chkRebar.Location = new System.Drawing.Point(10, 110);
            chkRebar.Name = "chkRebar";
            chkRebar.Size = new System.Drawing.Size(48, 16);
            chkRebar.TabIndex = 3;
            chkRebar.Text = "鉄筋";
            chkRebar.UseVisualStyleBackColor = true;
            // 
            // grpD13
            // 
            grpD13.BackColor = System.Drawing.Color.Green;
            grpD13.Location = new System.Drawing.Point(35, 225);
            grpD13.Name = "grpD13";
            grpD13.Size = new System.Drawing.Size(40, 5);
            grpD13.TabIndex = 4;
            grpD13.TabStop = false;
            // 
            // lblD13
            // 
            lblD13.Location = new System.Drawing.Point(5, 220);
            lblD13.Name = "lblD13";
            lblD13.Size = new System.Drawing.Size(25, 15);
            lblD13.TabIndex = 5;
            lblD13.Text = "D13";
            lblD13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblD10
            // 
            lblD10.Location = new System.Drawing.Point(5, 200);
            lblD10.Name = "lblD10";
            lblD10.Size = new System.Drawing.Size(25, 15);
            lblD10.TabIndex = 7;
            lblD10.Text = "D10";
            lblD10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpD10
            // 
            grpD10.BackColor = System.Drawing.Color.Navy;
            grpD10.Location = new System.Drawing.Point(35, 205);
            grpD10.Name = "grpD10";
            grpD10.Size = new System.Drawing.Size(40, 5);
            grpD10.TabIndex = 6;
            grpD10.TabStop = false;
            // 
            // lblD16
            // 
            lblD16.Location = new System.Drawing.Point(5, 240);
            lblD16.Name = "lblD16";
            lblD16.Size = new System.Drawing.Size(25, 15);
            lblD16.TabIndex = 9;
            lblD16.Text = "D16";
            lblD16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpD16
            // 
            grpD16.BackColor = System.Drawing.Color.Aqua;
            grpD16.Location = new System.Drawing.Point(35, 245);
            grpD16.Name = "grpD16";
            grpD16.Size = new System.Drawing.Size(40, 5);
            grpD16.TabIndex = 8;
            grpD16.TabStop = false;
            // 
            // lblD19
            // 
            lblD19.Location = new System.Drawing.Point(5, 260);
            lblD19.Name = "lblD19";
            lblD19.Size = new System.Drawing.Size(25, 15);
            lblD19.TabIndex = 11;
            lblD19.Text = "D19";
            lblD19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpD19
            // 
            grpD19.BackColor = System.Drawing.Color.Brown;
            grpD19.Location = new System.Drawing.Point(35, 265);
            grpD19.Name = "grpD19";
            grpD19.Size = new System.Drawing.Size(40, 5);
            grpD19.TabIndex = 10;
            grpD19.TabStop = false;
            // 
            // lblD22
            // 
            lblD22.Location = new System.Drawing.Point(5, 280);
            lblD22.Name = "lblD22";
            lblD22.Size = new System.Drawing.Size(25, 15);
            lblD22.TabIndex = 13;
            lblD22.Text = "D22";
            lblD22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpD22
            // 
            grpD22.BackColor = System.Drawing.Color.Magenta;
            grpD22.Location = new System.Drawing.Point(35, 285);
            grpD22.Name = "grpD22";
            grpD22.Size = new System.Drawing.Size(40, 5);
            grpD22.TabIndex = 12;
            grpD22.TabStop = false;
            // 
            // lblD25
            // 
            lblD25.Location = new System.Drawing.Point(5, 300);
            lblD25.Name = "lblD25";
            lblD25.Size = new System.Drawing.Size(25, 15);
            lblD25.TabIndex = 15;
            lblD25.Text = "D25";
            lblD25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblD25.Visible = false;
            // 
            // grpD25
            // 
            grpD25.BackColor = System.Drawing.Color.Red;
            grpD25.Location = new System.Drawing.Point(35, 305);
            grpD25.Name = "grpD25";
            grpD25.Size = new System.Drawing.Size(40, 5);
            grpD25.TabIndex = 14;
            grpD25.TabStop = false;
            grpD25.Visible = false;
            // 
            // cboLighting
            // 
            cboLighting.FormattingEnabled = true;
            cboLighting.Items.AddRange(new object[] { "無し","Ambient", "AmbientAndDiffuse", "ColorIndexes", "Diffuse", "Emission", "Shininess", "Specular" });
            cboLighting.Location = new Point(10, 350);
            cboLighting.Name = "cboLighting";
            cboLighting.Size = new Size(70, 20);
            cboLighting.TabIndex = 16;
            // 
            // lblLighting
            // 
            lblLighting.Location = new Point(5, 330);
            lblLighting.Name = "lblLighting";
            lblLighting.Size = new Size(35, 15);
            lblLighting.TabIndex = 17;
            lblLighting.Text = "照明:";
            lblLighting.TextAlign = ContentAlignment.MiddleRight;
            lblLighting.Visible = false;
            // 
            // frm3D
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(624, 441);
            Controls.Add(lblLighting);
            Controls.Add(cboLighting);
            Controls.Add(lblD25);
            Controls.Add(chkRebar);
            Controls.Add(chkConcrete);
            Controls.Add(grpD25);
            Controls.Add(lblD22);
            Controls.Add(grpD22);
            Controls.Add(lblD19);
            Controls.Add(grpD19);
            Controls.Add(lblD16);
            Controls.Add(grpD16);
            Controls.Add(lblD10);
            Controls.Add(grpD10);
            Controls.Add(lblD13);
            Controls.Add(grpD13);
            Controls.Add(grpRebar);
            Controls.Add(grpConcrete);
            Controls.Add(glc);
            Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "frm3D";
            StartPosition = FormStartPosition.Manual;
            Load += new System.EventHandler(frm3D_Load);
            grpConcrete.ResumeLayout(false);
            grpConcrete.PerformLayout();
            grpRebar.ResumeLayout(false);
            grpRebar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
