/*
 * Dialog that edits anchor bolt settings (type, diameter, length, extension length, hook) and can
 * either update one existing point object or generate a list of bolt points along a clicked line.
 * A caller builds the form with one of two constructors, sets properties such as ABoltType,
 * IsMulti or Object, shows it, and then reads Cancel before using Object, BoltList or GetName.
 * Event handlers are attached only when the form loads, so the change flags record only edits made
 * while the dialog is open, apart from the ABoltType setter, which sets the type flag itself.
 * Placement works either by pitch from a start offset or at base-line crossings and their
 * midpoints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	public class frmAnchorBolt : Form
	{
		/// <summary>
		/// Source of the hardware list for the type combo and of point naming; the
		/// two-argument-free constructor leaves m_Dp and m_Line null, so BoltList can only run
		/// after the three-argument constructor.
		/// </summary>
		private Fd m_Fd = null;
		private DrawingPanel m_Dp = null;
		private LineObject m_Line = null;
		/// <summary>
		/// Working copy of the point being edited; the Object getter dereferences it, so the Object
		/// setter must run before the getter.
		/// </summary>
		private PointObject m_Object = null;
		private bool m_IsMulti = false;
		/// <summary>
		/// Starts true and becomes false only when OK passes Check, so closing by any other route
		/// reports a cancel.
		/// </summary>
		private bool m_Cancel = true;
		/// <summary>
		/// The change flags are set by handlers wired in AddHandler; in multi-edit mode the Object
		/// getter writes only the fields whose flag is true.
		/// </summary>
		private bool m_TypeChanged = false;
		private bool m_DiameterChanged = false;
		private bool m_LengthChanged = false;
		private bool m_ExtLengthChanged = false;
		private bool m_HookChanged = false;

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private IContainer components = null;
		private ErrorProvider err;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.ComboBox cboPosition;
		private System.Windows.Forms.RadioButton rdoPosition;
		private System.Windows.Forms.RadioButton rdoPitch;
		private System.Windows.Forms.ComboBox cboPitch;
		private System.Windows.Forms.Label lblPitch;
		private System.Windows.Forms.TextBox txtStart;
		private System.Windows.Forms.Label lblStart;
		private System.Windows.Forms.GroupBox grpSep;
		private System.Windows.Forms.ComboBox cboType;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox txtExtLength;
		private System.Windows.Forms.Label lblExtLength;
		private System.Windows.Forms.CheckBox chkHook;
		private System.Windows.Forms.TextBox txtLength;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.ComboBox cboDiameter;
		private System.Windows.Forms.Label lblDiameter;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;

		#endregion

		/// <summary>
		/// Constructor for placement mode: dp supplies the base lines and line is the clicked line
		/// that BoltList places bolts on.
		/// </summary>
		public frmAnchorBolt(Fd fd, DrawingPanel dp, LineObject line)
		{
			InitializeComponent();

			m_Fd = fd;
			m_Dp = dp;
			m_Line = line;

			// Combo List Setting
			SetComboList();
		}

		/// <summary>
		/// Constructor for editing without placement; BoltList needs m_Dp and m_Line, which this
		/// overload leaves null.
		/// </summary>
		public frmAnchorBolt(Fd fd)
		{
			InitializeComponent();

			m_Fd = fd;
			
			// Combo List Setting
			SetComboList();
		}

		public bool Cancel
		{
			get { return m_Cancel; }
		}

		/// <summary>
		/// Hiding the placement controls also sets the form height to 180, which drops the area
		/// below the separator.
		/// </summary>
		public bool LocationVisible
		{
			set
			{
				grpSep.Visible = value;

				rdoPitch.Visible = value;
				lblStart.Visible = value;
				txtStart.Visible = value;
				lblPitch.Visible = value;
				cboPitch.Visible = value;

				rdoPosition.Visible = value;
				lblPosition.Visible = value;
				cboPosition.Visible = value;

				if (!value) this.Height = 180;
			}
		}

		public string ABoltType
		{
			get { return cboType.Text; }
			// An empty value selects index 0, which SetComboList fills with "A.Bolt"; the handler
			// is called directly so the type defaults are applied and m_TypeChanged is set even
			// before the events are wired.
			set
			{
				if (value != string.Empty) cboType.Text = value;
				else cboType.SelectedIndex = 0;
				cboType_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		public string ABoltStart
		{
			get { return txtStart.Text; }
			set { txtStart.Text = value; }
		}

		public string ABoltPitch
		{
			get { return cboPitch.Text; }
			set { cboPitch.Text = value; }
		}

		public bool IsMulti
		{
			set { m_IsMulti = value; }
		}

		public PointObject Object
		{
			// Style always comes from the Fd anchor bolt settings; each data field is written when
			// editing a single object, or in multi mode only when its flag shows the user changed
			// it, so untouched fields keep each object's own values.
			get
			{
				m_Object.Color = Fd.ColorAnchorBolt;
				m_Object.Width = Fd.WidthAnchorBolt;
				m_Object.Style = Fd.StyleAnchorBolt;

				if (!m_IsMulti || m_TypeChanged)
				{
					m_Object.Info.Set("Type", cboType.Text);
					// "A.Bolt" is drawn as an upright triangle and every other type as an inverted
					// one, the same rule BoltList uses.
					if (cboType.Text == "A.Bolt") m_Object.Shape = PointShapeEnum.Triangle;
					else m_Object.Shape = PointShapeEnum.TriangleInverted;
				}

				if (!m_IsMulti || m_DiameterChanged) m_Object.Info.Set("Diameter", cboDiameter.Text);

				if (!m_IsMulti || m_LengthChanged)
				{
					// An empty box removes the key rather than storing an empty string; unlike
					// BoltList, any non-empty text is stored here, numeric or not.
					if (txtLength.Text != string.Empty) m_Object.Info.Set("Length", txtLength.Text);
					else m_Object.Info.Remove("Length");
				}

				if (!m_IsMulti || m_ExtLengthChanged)
				{
					if (txtExtLength.Text != string.Empty) m_Object.Info.Set("ExtLength", txtExtLength.Text);
					else m_Object.Info.Remove("ExtLength");
				}

				if (!m_IsMulti || m_HookChanged)
				{
					if (chkHook.Checked) m_Object.Info.Set("HasHook", true);
					else m_Object.Info.Remove("HasHook");
				}

				return m_Object;
			}
			// Stores a clone so the caller's object is untouched until the getter's result is
			// used; in multi mode the controls are not filled, leaving them as the form's starting
			// values.
			set
			{
				m_Object = value.Clone();

				if (m_IsMulti) return;

				if (m_Object.Info.ContainsKey("Type")) cboType.Text = m_Object.Info["Type"].ToString();
				if (m_Object.Info.ContainsKey("Diameter")) cboDiameter.Text = m_Object.Info["Diameter"].ToString();
				if (m_Object.Info.ContainsKey("Length")) txtLength.Text = m_Object.Info["Length"].ToString();
				if (m_Object.Info.ContainsKey("ExtLength")) txtExtLength.Text = m_Object.Info["ExtLength"].ToString();
				chkHook.Checked = m_Object.Info.ContainsKey("HasHook");
			}
		}

		/// <summary>
		/// Builds a label from diameter, length and hook, e.g. M12 with length "300" and hook
		/// checked gives "M12x300" followed by the hook marker; a non-numeric length is left out.
		/// </summary>
		public string GetName()
		{
			System.Text.StringBuilder name = new System.Text.StringBuilder();

			name.Append(cboDiameter.Text);
			if (Microsoft.VisualBasic.Information.IsNumeric(txtLength.Text))
				name.Append("x" + txtLength.Text);
			if (chkHook.Checked)
				name.Append("(ﾌｯｸ付)");

			return name.ToString();
		}

		/// <summary>
		/// Builds new bolt points from the current inputs; every point gets the same shape, 120x120
		/// size, style and the AnchorBolt1 layer, and Fd.GetPointName names each one.
		/// </summary>
		public List<PointObject> BoltList
		{
			get
			{
				List<PointObject> points = new List<PointObject>();

				// Point Set
				string Name = string.Empty;
				PointShapeEnum shp = PointShapeEnum.Triangle;
				if (cboType.Text != "A.Bolt") shp = PointShapeEnum.TriangleInverted;
				SizeF siz = new SizeF(120, 120);
				Color clr = Fd.ColorAnchorBolt;
				float wid = Fd.WidthAnchorBolt;
				DashStyle dst = Fd.StyleAnchorBolt;
				string lyr = LayerEnum.AnchorBolt1.ToString();

				// Location
				if (rdoPosition.Checked)
				{
					// Only base lines that cross the clicked line are used; lines with an empty
					// name or a "NotUse" key are dropped, and the sort sets the order in which
					// crossings become bolts.
					List<LineObject> lines = m_Dp.BaseLines.GetCrossed(m_Line).ToList();
					lines.RemoveAll(l => l.Name == string.Empty || l.Info.ContainsKey("NotUse"));
					LineSortComparer comp = new LineSortComparer();
					lines.Sort(comp);

					for (int i = 0; i < lines.Count; i++)
					{
						LineObject line = lines[i];
						PointF pt = line.GetCrossPoint(m_Line);

						if (cboPosition.Text == "通り芯")
						{
							PointObject obj = new PointObject(pt, Name, shp, siz, clr, wid, dst, lyr);
							obj.Name = Fd.GetPointName(obj);
							obj.Info.Set("Type", cboType.Text);
							obj.Info.Set("Diameter", cboDiameter.Text);
							if (Microsoft.VisualBasic.Information.IsNumeric(txtLength.Text)) obj.Info.Set("Length", txtLength.Text);
							if (Microsoft.VisualBasic.Information.IsNumeric(txtExtLength.Text)) obj.Info.Set("ExtLength", txtExtLength.Text);
							if (chkHook.Checked) obj.Info.Set("HasHook", true);
							points.Add(obj);
						}
						else
						{
							// Midpoint mode pairs each crossing with the next, so n crossings give
							// n-1 bolts; e.g. crossings at 0, 910 and 1820 give bolts at 455 and
							// 1365, and a single crossing gives none.
							if (i < lines.Count - 1)
							{
								LineObject next = lines[i + 1];
								PointF nextP = next.GetCrossPoint(m_Line);
								PointF midP = DrawingPanel.GetMidPoint(pt, nextP);

								PointObject obj = new PointObject(midP, Name, shp, siz, clr, wid, dst, lyr);
								obj.Name = Fd.GetPointName(obj);
								obj.Info.Set("Type", cboType.Text);
								obj.Info.Set("Diameter", cboDiameter.Text);
								if (Microsoft.VisualBasic.Information.IsNumeric(txtLength.Text)) obj.Info.Set("Length", txtLength.Text);
								if (Microsoft.VisualBasic.Information.IsNumeric(txtExtLength.Text)) obj.Info.Set("ExtLength", txtExtLength.Text);
								if (chkHook.Checked) obj.Info.Set("HasHook", true);
								points.Add(obj);
							}
						}
					}
				}
				else
				{
					// Check guarantees both values are numeric when the pitch controls are visible
					// and pitch is chosen; otherwise these conversions can throw.
					float start = Convert.ToSingle(txtStart.Text);
					float pitch = Convert.ToSingle(cboPitch.Text);

					// Bolt1
					if (m_Line.IsHorizontal)
					{
						// The first bolt sits start millimetres along X from the line's start
						// point on a horizontal line, or along Y on any other line.
						PointF pt = new PointF(m_Line.Start.X + start, m_Line.Start.Y);
						PointObject pobj = new PointObject(pt, Name, shp, siz, clr, wid, dst, lyr);
						pobj.Name = Fd.GetPointName(pobj);
						pobj.Info.Set("Type", cboType.Text);
						pobj.Info.Set("Diameter", cboDiameter.Text);
						if (Microsoft.VisualBasic.Information.IsNumeric(txtLength.Text)) pobj.Info.Set("Length", txtLength.Text);
						if (Microsoft.VisualBasic.Information.IsNumeric(txtExtLength.Text)) pobj.Info.Set("ExtLength", txtExtLength.Text);
						if (chkHook.Checked) pobj.Info.Set("HasHook", true);
						points.Add(pobj);

						// Bolt2..
						if (pitch > 0)
						{
							pt = new PointF(pt.X + pitch, pt.Y);
							while (pt.X <= m_Line.Right.X)
							{
								pobj = new PointObject(pt, Name, shp, siz, clr, wid, dst, lyr);
								pobj.Name = Fd.GetPointName(pobj);
								pobj.Info.Set("Type", cboType.Text);
								pobj.Info.Set("Diameter", cboDiameter.Text);
								if (Microsoft.VisualBasic.Information.IsNumeric(txtLength.Text)) pobj.Info.Set("Length", txtLength.Text);
								if (Microsoft.VisualBasic.Information.IsNumeric(txtExtLength.Text)) pobj.Info.Set("ExtLength", txtExtLength.Text);
								if (chkHook.Checked) pobj.Info.Set("HasHook", true);
								points.Add(pobj);
								pt = new PointF(pt.X + pitch, pt.Y);
							}
						}
					}
					else
					{
						PointF pt = new PointF(m_Line.Start.X, m_Line.Start.Y + start);
						PointObject pobj = new PointObject(pt, Name, shp, siz, clr, wid, dst, lyr);
						pobj.Name = Fd.GetPointName(pobj);
						pobj.Info.Set("Type", cboType.Text);
						pobj.Info.Set("Diameter", cboDiameter.Text);
						if (Microsoft.VisualBasic.Information.IsNumeric(txtLength.Text)) pobj.Info.Set("Length", txtLength.Text);
						if (Microsoft.VisualBasic.Information.IsNumeric(txtExtLength.Text)) pobj.Info.Set("ExtLength", txtExtLength.Text);
						if (chkHook.Checked) pobj.Info.Set("HasHook", true);
						points.Add(pobj);

						// Bolt2..
						if (pitch > 0)
						{
							pt = new PointF(pt.X, pt.Y + pitch);
							// The vertical case stops at Top.Y, so bolts advance toward increasing
							// Y until they pass that coordinate.
							while (pt.Y <= m_Line.Top.Y)
							{
								pobj = new PointObject(pt, Name, shp, siz, clr, wid, dst, lyr);
								pobj.Name = Fd.GetPointName(pobj);
								pobj.Info.Set("Type", cboType.Text);
								pobj.Info.Set("Diameter", cboDiameter.Text);
								if (Microsoft.VisualBasic.Information.IsNumeric(txtLength.Text)) pobj.Info.Set("Length", txtLength.Text);
								if (Microsoft.VisualBasic.Information.IsNumeric(txtExtLength.Text)) pobj.Info.Set("ExtLength", txtExtLength.Text);
								if (chkHook.Checked) pobj.Info.Set("HasHook", true);
								points.Add(pobj);
								pt = new PointF(pt.X, pt.Y + pitch);
							}
						}
					}
				}

				return points;
			}
		}

		#region Event

		/// <summary>
		/// Handlers are attached in finally so the dialog still responds to its buttons and tracks
		/// changes even if setting the title throws.
		/// </summary>
		private void frmAnchorBolt_Load(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				Text = Application.ProductName + "：ｱﾝｶｰﾎﾞﾙﾄ";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				AddHandler();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Shows help for the control under the mouse in the status label; the OK text depends on
		/// whether the placement controls are visible.
		/// </summary>
		private void Control_MouseEnter(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			switch (c.Name)
			{
				case "cboType": sl.Text = "ｱﾝｶｰﾎﾞﾙﾄ種別を選択します。"; break;
				case "cboDiameter": sl.Text = "ｱﾝｶｰﾎﾞﾙﾄ径を選択します。"; break;
				case "txtLength": sl.Text = "ｱﾝｶｰﾎﾞﾙﾄ埋込長さ(mm)を選択します。"; break;
				case "txtExtLength": sl.Text = "ｱﾝｶｰﾎﾞﾙﾄ出寸法(mm)を選択します。"; break;
				case "chkHook": sl.Text = "ﾌｯｸ付の場合、ﾁｪｯｸを入れます。"; break;

				case "rdoPitch": sl.Text = "ｱﾝｶｰﾎﾞﾙﾄをﾋﾟｯﾁ指定で配置する場合、選択します。"; break;
				case "rdoPosition": sl.Text = "ｱﾝｶｰﾎﾞﾙﾄを位置指定(通り芯または通り芯中点)で配置する場合、選択します。"; break;
				case "txtStart": sl.Text = "1つ目のｱﾝｶｰﾎﾞﾙﾄ位置をｸﾘｯｸした始点からの距離(mm)で入力します。"; break;
				case "cboPitch": sl.Text = "ｱﾝｶｰﾎﾞﾙﾄのﾋﾟｯﾁ(mm)を入力します。"; break;
				case "cboPosition": sl.Text = "ｱﾝｶｰﾎﾞﾙﾄの配置(通り芯または通り芯中点)を選択します。"; break;

				case "btnOk":
					if (rdoPitch.Visible) sl.Text = "設定に従いｱﾝｶｰﾎﾞﾙﾄを配置します。";
					else sl.Text = "ﾃﾞｰﾀを保存してﾒﾆｭｰを閉じます。";
					break;
				case "btnCancel": sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。"; break;
			}
		}

		/// <summary>
		/// Only cboType has this handler wired, so for the other controls the help text stays until
		/// another control is entered.
		/// </summary>
		private void Control_MouseLeave(object sender, EventArgs e)
		{
			sl.Text = string.Empty;
		}

		/// <summary>
		/// Choosing a type resets diameter, length, extension length and hook to that type's
		/// defaults (M12/300/100 for A.Bolt, M16/400/350 otherwise); after load these assignments
		/// also fire the other change handlers and set their flags.
		/// </summary>
		private void cboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_TypeChanged = true;

			if (cboType.Text == "A.Bolt")
			{
				cboDiameter.Text = "M12";
				txtLength.Text = "300";
				txtExtLength.Text = "100";
				chkHook.Checked = true;
			}
			else
			{
				cboDiameter.Text = "M16";
				txtLength.Text = "400";
				txtExtLength.Text = "350";
				chkHook.Checked = true;
			}
		}

		private void cboDiameter_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_DiameterChanged = true;
		}

		private void txtLength_TextChanged(object sender, EventArgs e)
		{
			m_LengthChanged = true;
		}

		private void txtExtLength_TextChanged(object sender, EventArgs e)
		{
			m_ExtLengthChanged = true;
		}

		private void chkHook_CheckedChanged(object sender, EventArgs e)
		{
			m_HookChanged = true;
		}

		/// <summary>
		/// Both radio buttons share this handler; it clears the inputs of the mode just left and
		/// enables only the controls of the chosen mode.
		/// </summary>
		private void rdo_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoPitch.Checked) cboPosition.Text = string.Empty;
			else
			{
				txtStart.Text = string.Empty;
				cboPitch.Text = string.Empty;
			}

			lblStart.Enabled = rdoPitch.Checked;
			txtStart.Enabled = rdoPitch.Checked;
			lblPitch.Enabled = rdoPitch.Checked;
			cboPitch.Enabled = rdoPitch.Checked;

			lblPosition.Enabled = rdoPosition.Checked;
			cboPosition.Enabled = rdoPosition.Checked;
		}

		/// <summary>
		/// The dialog stays open and shows a warning when Check fails; m_Cancel is cleared only on
		/// success, before closing.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (!Check())
			{
				MessageBox.Show("入力したﾃﾞｰﾀに不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			m_Cancel = false;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region Method

		/// <summary>
		/// Runs once from Load; wiring here instead of in the designer keeps setter calls made
		/// before Show from setting the change flags.
		/// </summary>
		private void AddHandler()
		{
			cboType.MouseEnter += new EventHandler(Control_MouseEnter);
			cboDiameter.MouseEnter += new EventHandler(Control_MouseEnter);
			txtLength.MouseEnter += new EventHandler(Control_MouseEnter);
			txtExtLength.MouseEnter += new EventHandler(Control_MouseEnter);
			chkHook.MouseEnter += new EventHandler(Control_MouseEnter);

			rdoPitch.MouseEnter += new EventHandler(Control_MouseEnter);
			rdoPosition.MouseEnter += new EventHandler(Control_MouseEnter);
			txtStart.MouseEnter += new EventHandler(Control_MouseEnter);
			cboPitch.MouseEnter += new EventHandler(Control_MouseEnter);
			cboPosition.MouseEnter += new EventHandler(Control_MouseEnter);

			btnOk.MouseEnter += new EventHandler(Control_MouseEnter);
			btnCancel.MouseEnter += new EventHandler(Control_MouseEnter);

			cboType.MouseLeave += new EventHandler(Control_MouseLeave);

			cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);
			cboDiameter.SelectedIndexChanged += new EventHandler(cboDiameter_SelectedIndexChanged);
			rdoPosition.CheckedChanged += new EventHandler(rdo_CheckedChanged);
			rdoPitch.CheckedChanged += new EventHandler(rdo_CheckedChanged);
			txtLength.TextChanged += new EventHandler(txtLength_TextChanged);
			txtExtLength.TextChanged += new EventHandler(txtExtLength_TextChanged);
			chkHook.CheckedChanged += new EventHandler(chkHook_CheckedChanged);

			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
		}

		private void SetComboList()
		{
			cboType.Items.Clear();
			cboType.Items.Add("A.Bolt");
			// Types come from the hardware list after the fixed "A.Bolt" entry, so index 0 is
			// always "A.Bolt".
			cboType.Items.AddRange(m_Fd.GetHardwareList("ﾎｰﾙﾀﾞｳﾝ金物").ToArray());
		}

		/// <summary>
		/// Clears previous error icons, then tests every rule and marks each failing control so all
		/// problems show at once.
		/// </summary>
		private bool Check()
		{
			bool ok = true;

			Fd.ClearErrIcon(err, this);

			if (cboType.Text == string.Empty)
			{
				ok = false;
				err.SetError(cboType, "選択して下さい。");
			}

			if (cboDiameter.Text == string.Empty)
			{
				ok = false;
				err.SetError(cboDiameter, "選択して下さい。");
			}

			// Lengths are optional: empty or non-numeric text passes, and only a numeric value of
			// 0 or less is rejected.
			if (Microsoft.VisualBasic.Information.IsNumeric(txtLength.Text))
			{
				float d = Convert.ToSingle(txtLength.Text);
				if (d <= 0)
				{
					ok = false;
					err.SetError(txtLength, "0より大きい数値を入力して下さい。");
				}
			}

			if (Microsoft.VisualBasic.Information.IsNumeric(txtExtLength.Text))
			{
				float d = Convert.ToSingle(txtExtLength.Text);
				if (d <= 0)
				{
					ok = false;
					err.SetError(txtExtLength, "0より大きい数値を入力して下さい。");
				}
			}

			// Start and pitch are required only in pitch mode with the placement controls visible;
			// position mode does not require a position choice here.
			if (rdoPitch.Visible && rdoPitch.Checked)
			{
				if (!Microsoft.VisualBasic.Information.IsNumeric(txtStart.Text))
				{
					ok = false;
					err.SetError(txtStart, "数値を入力して下さい。");
				}

				if (!Microsoft.VisualBasic.Information.IsNumeric(cboPitch.Text))
				{
					ok = false;
					err.SetError(cboPitch, "数値を入力して下さい。");
				}
			}

			return ok;
		}

		/// <summary>
		/// Disposes the designer container, which owns the ErrorProvider, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; it wires only the Load event, sets OK as the accept button, and gives
		/// Cancel DialogResult.Cancel with validation off, with pitch mode checked and pitch "0" as
		/// the starting state.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnchorBolt));
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPosition = new System.Windows.Forms.Label();
			this.cboPosition = new System.Windows.Forms.ComboBox();
			this.rdoPosition = new System.Windows.Forms.RadioButton();
			this.rdoPitch = new System.Windows.Forms.RadioButton();
			this.cboPitch = new System.Windows.Forms.ComboBox();
			this.lblPitch = new System.Windows.Forms.Label();
			this.txtStart = new System.Windows.Forms.TextBox();
			this.lblStart = new System.Windows.Forms.Label();
			this.grpSep = new System.Windows.Forms.GroupBox();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.txtExtLength = new System.Windows.Forms.TextBox();
			this.lblExtLength = new System.Windows.Forms.Label();
			this.chkHook = new System.Windows.Forms.CheckBox();
			this.txtLength = new System.Windows.Forms.TextBox();
			this.lblLength = new System.Windows.Forms.Label();
			this.cboDiameter = new System.Windows.Forms.ComboBox();
			this.lblDiameter = new System.Windows.Forms.Label();
			this.lblPrompt = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			this.sts.SuspendLayout();
			this.SuspendLayout();
			// 
			// err
			// 
			this.err.ContainerControl = this;
			// 
			// sts
			// 
			this.sts.BackColor = System.Drawing.Color.Lavender;
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 189);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(424, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 21;
			// 
			// sl
			// 
			this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			this.sl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPosition
			// 
			this.lblPosition.Enabled = false;
			this.lblPosition.ForeColor = System.Drawing.Color.Navy;
			this.lblPosition.Location = new System.Drawing.Point(85, 135);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(50, 20);
			this.lblPosition.TabIndex = 20;
			this.lblPosition.Text = "配置:";
			this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboPosition
			// 
			this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPosition.Enabled = false;
			this.cboPosition.FormattingEnabled = true;
			this.cboPosition.Items.AddRange(new object[] {
            "通り芯",
            "中間"});
			this.cboPosition.Location = new System.Drawing.Point(135, 135);
			this.cboPosition.Name = "cboPosition";
			this.cboPosition.Size = new System.Drawing.Size(60, 20);
			this.cboPosition.TabIndex = 9;
			// 
			// rdoPosition
			// 
			this.rdoPosition.AutoSize = true;
			this.rdoPosition.ForeColor = System.Drawing.Color.Navy;
			this.rdoPosition.Location = new System.Drawing.Point(15, 138);
			this.rdoPosition.Name = "rdoPosition";
			this.rdoPosition.Size = new System.Drawing.Size(71, 16);
			this.rdoPosition.TabIndex = 8;
			this.rdoPosition.Text = "位置指定";
			this.rdoPosition.UseVisualStyleBackColor = true;
			// 
			// rdoPitch
			// 
			this.rdoPitch.AutoSize = true;
			this.rdoPitch.Checked = true;
			this.rdoPitch.ForeColor = System.Drawing.Color.Navy;
			this.rdoPitch.Location = new System.Drawing.Point(15, 113);
			this.rdoPitch.Name = "rdoPitch";
			this.rdoPitch.Size = new System.Drawing.Size(71, 16);
			this.rdoPitch.TabIndex = 5;
			this.rdoPitch.TabStop = true;
			this.rdoPitch.Text = "ﾋﾟｯﾁ指定";
			this.rdoPitch.UseVisualStyleBackColor = true;
			// 
			// cboPitch
			// 
			this.cboPitch.FormattingEnabled = true;
			this.cboPitch.Items.AddRange(new object[] {
            "0",
            "455",
            "500",
            "910",
            "1000"});
			this.cboPitch.Location = new System.Drawing.Point(245, 110);
			this.cboPitch.Name = "cboPitch";
			this.cboPitch.Size = new System.Drawing.Size(60, 20);
			this.cboPitch.TabIndex = 7;
			this.cboPitch.Text = "0";
			// 
			// lblPitch
			// 
			this.lblPitch.ForeColor = System.Drawing.Color.Navy;
			this.lblPitch.Location = new System.Drawing.Point(195, 110);
			this.lblPitch.Name = "lblPitch";
			this.lblPitch.Size = new System.Drawing.Size(50, 20);
			this.lblPitch.TabIndex = 19;
			this.lblPitch.Text = "ﾋﾟｯﾁ:";
			this.lblPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtStart
			// 
			this.txtStart.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtStart.Location = new System.Drawing.Point(135, 110);
			this.txtStart.Name = "txtStart";
			this.txtStart.Size = new System.Drawing.Size(60, 19);
			this.txtStart.TabIndex = 6;
			// 
			// lblStart
			// 
			this.lblStart.ForeColor = System.Drawing.Color.Navy;
			this.lblStart.Location = new System.Drawing.Point(85, 110);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(50, 20);
			this.lblStart.TabIndex = 18;
			this.lblStart.Text = "ｽﾀｰﾄ:";
			this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpSep
			// 
			this.grpSep.Location = new System.Drawing.Point(10, 90);
			this.grpSep.Name = "grpSep";
			this.grpSep.Size = new System.Drawing.Size(405, 8);
			this.grpSep.TabIndex = 17;
			this.grpSep.TabStop = false;
			// 
			// cboType
			// 
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.FormattingEnabled = true;
			this.cboType.Location = new System.Drawing.Point(65, 35);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(120, 20);
			this.cboType.TabIndex = 0;
			// 
			// lblType
			// 
			this.lblType.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblType.ForeColor = System.Drawing.Color.Navy;
			this.lblType.Location = new System.Drawing.Point(15, 35);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(50, 20);
			this.lblType.TabIndex = 13;
			this.lblType.Text = "種別:";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.Color.Navy;
			this.btnCancel.Location = new System.Drawing.Point(345, 155);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 25);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.ForeColor = System.Drawing.Color.Navy;
			this.btnOk.Location = new System.Drawing.Point(270, 155);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(70, 25);
			this.btnOk.TabIndex = 10;
			this.btnOk.Text = "OK";
			// 
			// txtExtLength
			// 
			this.txtExtLength.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtExtLength.Location = new System.Drawing.Point(285, 60);
			this.txtExtLength.Name = "txtExtLength";
			this.txtExtLength.Size = new System.Drawing.Size(60, 19);
			this.txtExtLength.TabIndex = 3;
			this.txtExtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblExtLength
			// 
			this.lblExtLength.ForeColor = System.Drawing.Color.Navy;
			this.lblExtLength.Location = new System.Drawing.Point(235, 60);
			this.lblExtLength.Name = "lblExtLength";
			this.lblExtLength.Size = new System.Drawing.Size(50, 20);
			this.lblExtLength.TabIndex = 16;
			this.lblExtLength.Text = "出寸法:";
			this.lblExtLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkHook
			// 
			this.chkHook.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHook.ForeColor = System.Drawing.Color.Navy;
			this.chkHook.Location = new System.Drawing.Point(355, 60);
			this.chkHook.Name = "chkHook";
			this.chkHook.Size = new System.Drawing.Size(50, 20);
			this.chkHook.TabIndex = 4;
			this.chkHook.Text = "ﾌｯｸ:";
			this.chkHook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHook.UseVisualStyleBackColor = true;
			// 
			// txtLength
			// 
			this.txtLength.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtLength.Location = new System.Drawing.Point(175, 60);
			this.txtLength.Name = "txtLength";
			this.txtLength.Size = new System.Drawing.Size(60, 19);
			this.txtLength.TabIndex = 2;
			this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblLength
			// 
			this.lblLength.ForeColor = System.Drawing.Color.Navy;
			this.lblLength.Location = new System.Drawing.Point(125, 60);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(50, 20);
			this.lblLength.TabIndex = 15;
			this.lblLength.Text = "長さ:";
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboDiameter
			// 
			this.cboDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDiameter.FormattingEnabled = true;
			this.cboDiameter.Items.AddRange(new object[] {
            "M12",
            "M16",
            "M20",
            "M22"});
			this.cboDiameter.Location = new System.Drawing.Point(65, 60);
			this.cboDiameter.Name = "cboDiameter";
			this.cboDiameter.Size = new System.Drawing.Size(60, 20);
			this.cboDiameter.TabIndex = 1;
			// 
			// lblDiameter
			// 
			this.lblDiameter.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDiameter.ForeColor = System.Drawing.Color.Navy;
			this.lblDiameter.Location = new System.Drawing.Point(15, 60);
			this.lblDiameter.Name = "lblDiameter";
			this.lblDiameter.Size = new System.Drawing.Size(50, 20);
			this.lblDiameter.TabIndex = 14;
			this.lblDiameter.Text = "ﾎﾞﾙﾄ径:";
			this.lblDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.ForeColor = System.Drawing.Color.Navy;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(161, 12);
			this.lblPrompt.TabIndex = 12;
			this.lblPrompt.Text = "下記項目を設定して下さい。";
			this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmAnchorBolt
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Lavender;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 211);
			this.Controls.Add(this.lblPosition);
			this.Controls.Add(this.cboPosition);
			this.Controls.Add(this.rdoPosition);
			this.Controls.Add(this.rdoPitch);
			this.Controls.Add(this.cboPitch);
			this.Controls.Add(this.lblPitch);
			this.Controls.Add(this.txtStart);
			this.Controls.Add(this.lblStart);
			this.Controls.Add(this.grpSep);
			this.Controls.Add(this.cboType);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtExtLength);
			this.Controls.Add(this.lblExtLength);
			this.Controls.Add(this.chkHook);
			this.Controls.Add(this.txtLength);
			this.Controls.Add(this.lblLength);
			this.Controls.Add(this.cboDiameter);
			this.Controls.Add(this.lblDiameter);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.Color.Blue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAnchorBolt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmAnchorBolt_Load);
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
