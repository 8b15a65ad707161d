/*
 * Drives the designer window's layer and command buttons, its menus and the events raised by dp. A
 * chosen mode in m_Mode goes through SetLayer to an edit layer, and SetLayerStatus then applies
 * each check box or view menu item to the layers of dp while keeping the edit layer shown. Menu
 * commands reset the operation buttons and hand a mode and a selection mode to dp. The dp event
 * handlers name new or moved objects and fill in their attributes from the open side panels or
 * dialogs. Many handlers end in a finally that calls SetLayerStatus, so visibility is reapplied
 * and dp redrawn even after an error.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmDesigner : Form
	{
		#region 列挙型

		/// <summary>
		/// 選択されているﾚｲﾔﾎﾞﾀﾝ(入力対象)
		/// </summary>
		public enum SelectedModeEnum
		{
			/// <summary>
			/// SetLayer's default case parses the mode's name as a LayerEnum, so a mode that falls
			/// to that case needs a LayerEnum member of the same name, or Enum.Parse throws.
			/// </summary>
			Grid,
			BaseLine,
			SubLine,
			OutlinePolygon,
			Location,
			LineFooting,
			PointFooting,
			VentHole,
			AnchorBolt,
			Text,
			SlabArea,
			SlabBlockRectangle,
			SlabBlockPolygon,
			Column,
			Wall,
			Floor,
			Lintel,
			DLoadArea,
			Stress,
			Default
		}

		/// <summary>
		/// 選択されている操作ﾎﾞﾀﾝ
		/// </summary>
		public enum SelectedCommandEnum
		{
			/// <summary>
			/// Neutral means no operation button is active; SetMenuCommand returns to it before
			/// handing a menu command to dp.
			/// </summary>
			Neutral,
			Add,
			Edit,
			Move,
			Copy,
			Delete,
			PMove,
			PCopy
		}

		#endregion

		#region ﾚｲﾔ・ｺﾏﾝﾄﾞ状態

		/// <summary>
		/// Sets the edit layer from the selected mode; text goes to the layer of the plan tab shown.
		/// The layer edited before shows again only as its check box says.
		/// </summary>
		private void SetLayer()
		{
			LayerEnum layer;
			switch (m_Mode)
			{
				case SelectedModeEnum.OutlinePolygon: layer = LayerEnum.Outline; break;
				case SelectedModeEnum.Location: layer = LayerEnum.Location2; break;
				case SelectedModeEnum.AnchorBolt: layer = LayerEnum.AnchorBolt1; break;
				// Text layers follow the tab by adding its index to Text0: tab 0 gives Text0 and
				// tab 1 the next member, which SetLayerStatus treats as Text1, so the two must
				// stay adjacent in LayerEnum.
				case SelectedModeEnum.Text: layer = LayerEnum.Text0 + tab.SelectedIndex; break;
				case SelectedModeEnum.SlabBlockRectangle:
				case SelectedModeEnum.SlabBlockPolygon: layer = LayerEnum.SlabBlock; break;
				case SelectedModeEnum.Column: layer = LayerEnum.Column1; break;
				case SelectedModeEnum.Wall: layer = LayerEnum.Wall1; break;
				case SelectedModeEnum.Floor: layer = LayerEnum.Floor1; break;
				case SelectedModeEnum.Lintel: layer = LayerEnum.Lintel1; break;
				case SelectedModeEnum.DLoadArea:
				// DLoadArea and Stress have no layer of their own and are worked on the
				// LineFooting layer.
				case SelectedModeEnum.Stress: layer = LayerEnum.LineFooting; break;
				// The remaining modes map by name, e.g. VentHole to LayerEnum.VentHole; a name
				// with no match makes Enum.Parse throw ArgumentException.
				default: layer = (LayerEnum)Enum.Parse(typeof(LayerEnum), m_Mode.ToString()); break;
			}
			Layer = layer;
			// Runs after Layer is set, so the new edit layer is shown even if its check box is
			// off.
			SetLayerStatus();
		}

		/// <summary>
		/// Shows each layer as its check box (or menu item) says; the edit layer always shows.
		/// </summary>
		private void SetLayerStatus()
		{
			dp.GridLineVisible = chkGrid.Checked;
			ShowLayer(chkBaseLine.Checked, LayerEnum.BaseLine);
			ShowLayer(chkSubLine.Checked, LayerEnum.SubLine);
			ShowLayer(chkOutline.Checked, LayerEnum.Outline);
			ShowLayer(chkLocation.Checked, LayerEnum.Location2);
			ShowLayer(chkLineFooting.Checked, LayerEnum.LineFooting);
			ShowLayer(chkPointFooting.Checked, LayerEnum.PointFooting);
			ShowLayer(mnuShowSlabArea.Checked, LayerEnum.SlabArea);
			ShowLayer(mnuShowSlabBlock.Checked, LayerEnum.SlabBlock);
			ShowLayer(chkVentHole.Checked, LayerEnum.VentHole);
			ShowLayer(chkAnchorBolt.Checked, LayerEnum.AnchorBolt1);
			// One check box covers all five body layers.
			ShowLayer(chkBody.Checked, LayerEnum.Column1, LayerEnum.Post, LayerEnum.Wall1, LayerEnum.Lintel1, LayerEnum.Floor1);
			// Each tab shows only its own text layer, and only while chkText is on.
			ShowLayer(chkText.Checked && tab.SelectedIndex == 0, LayerEnum.Text0);
			ShowLayer(chkText.Checked && tab.SelectedIndex == 1, LayerEnum.Text1);
			// One redraw after all visibility changes.
			dp.Refresh();
		}

		/// <summary>
		/// Indexes dp.Layers by the enum's integer value, so that list must be ordered like
		/// LayerEnum. The edit layer stays visible whatever the flag: hiding LineFooting while
		/// m_Layer is LineFooting leaves it shown.
		/// </summary>
		private void ShowLayer(bool visible, params LayerEnum[] layers)
		{
			foreach (LayerEnum value in layers)
			{
				Layer layer = dp.Layers[(int)value];
				layer.Name = value.ToString();
				layer.Visible = visible || value == m_Layer;
			}
		}

		/// <summary>
		/// The 基礎伏 tab edits the foundation, the １階躯体 tab the first-floor body (shown when chosen).
		/// A layer button that the tab disables gives way to the base lines.
		/// </summary>
		private void SetControlStatus()
		{
			bool isBody = tab.SelectedIndex == 1;
			rdoBody.Enabled = isBody;
			// Foundation-only layer buttons are disabled on the body tab, and the body button is
			// enabled only there.
			rdoLineFooting.Enabled = rdoPointFooting.Enabled = rdoSlab.Enabled = rdoVentHole.Enabled = !isBody;
			// Moving to the body tab turns body display on.
			if (isBody) chkBody.Checked = true;
			// If the checked layer button has just been disabled, or none is checked, BaseLine
			// takes over so some usable layer button stays selected.
			if (!grpLayer.Controls.OfType<RadioButton>().Any(r => r.Checked && r.Enabled)) rdoBaseLine.Checked = true;
		}

		/// <summary>
		/// Enables the operations the edit layer offers: polygons are neither moved nor copied, and
		/// only slab areas and floors among them are edited; isolated footings are not added.
		/// </summary>
		private void SetCommandStatus()
		{
			// The layers edited as polygons.
			bool isPolygon = m_Layer == LayerEnum.Outline || m_Layer == LayerEnum.Location2 || m_Layer == LayerEnum.SlabArea
				|| m_Layer == LayerEnum.SlabBlock || m_Layer == LayerEnum.Floor1;
			btnAdd.Enabled = m_Layer != LayerEnum.PointFooting;
			// && binds before ||, so Edit is on for non-polygon layers other than PointFooting,
			// plus SlabArea and Floor1; e.g. Outline is a polygon and neither exception, so Edit
			// is off.
			btnEdit.Enabled = !isPolygon && m_Layer != LayerEnum.PointFooting || m_Layer == LayerEnum.SlabArea || m_Layer == LayerEnum.Floor1;
			btnMove.Enabled = !isPolygon;
			btnCopy.Enabled = !isPolygon;
		}

		private void SetCommandButtonEnabled()
		{
			// Turns on every control in grpCommand, regardless of what SetCommandStatus disabled.
			foreach (Control c in grpCommand.Controls) c.Enabled = true;
		}

		private void SetDefaultCommandButtonFont()
		{
			// Any command control given a different font returns to the group's font.
			foreach (Control c in grpCommand.Controls) c.Font = grpCommand.Font;
		}

		private void SetDefaultLayerButtonFont()
		{
			foreach (RadioButton rdo in grpLayer.Controls.OfType<RadioButton>()) rdo.Font = grpLayer.Font;
		}

		private void InfoDisplayUpdate()
		{
			dp.Refresh();
		}

		#endregion

		#region ﾒﾆｭｰ

		private void mnuQuit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mnuShowAll_Click(object sender, EventArgs e)
		{
			SetAllLayerStatus(true);
		}

		private void mnuHideAll_Click(object sender, EventArgs e)
		{
			SetAllLayerStatus(false);
		}

		private void SetAllLayerStatus(bool visible)
		{
			try
			{
				m_AvoidLayerStatusChanged = true;
				// chkCode keeps its state.
				foreach (CheckBox chk in grpLayer.Controls.OfType<CheckBox>()) if (chk != chkCode) chk.Checked = visible;
				// The Show all and Hide all items themselves are never checked.
				foreach (ToolStripMenuItem mnuLayer in mnuView.DropDownItems.OfType<ToolStripMenuItem>())
					if (mnuLayer != mnuShowAll && mnuLayer != mnuHideAll) mnuLayer.Checked = visible;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Cleared in finally so an error above cannot leave the flag set; the new states
				// are then applied by a single SetLayerStatus.
				m_AvoidLayerStatusChanged = false;
				SetLayerStatus();
			}
		}

		private void mnuGenerateBaseLines_Click(object sender, EventArgs e)
		{
			frmDistance f = null;
			try
			{
				Size n = NofBaseLines();
				// Asks only when Width + Height exceeds 2: counts (1, 1) sum to 2 and go on
				// without asking, (2, 1) ask, and Cancel leaves everything as it was.
				if (n.Width + n.Height > 2 && MessageBox.Show("入力されている通り芯を削除します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
				f = new frmDistance();
				f.Text = Application.ProductName + "：通り芯生成";
				f.ShowBaseLineName = true;
				f.Prompt = "通り芯のﾋﾟｯﾁを入力して下さい。";
				// Both pitches start at the project's grid pitch.
				f.X = m_Fd.GridPitch;
				f.Y = m_Fd.GridPitch;
				f.ShowDialog();
				// frmDistance leaves Cancel true unless OK accepted two numbers, so closing it any
				// other way stops here.
				if (f.Cancel) return;
				// Lines at the pitch fill the drawing area of the project info (the panel's when unset).
				SizeF area = m_Fd.DrawingArea.IsEmpty ? new SizeF(dp.XMax, dp.YMax) : m_Fd.DrawingArea;
				// One name per full pitch plus the line at zero: a width of 10000 at pitch 910
				// gives (int)10.98 + 1 = 11 names, X1 to X11.
				string[] xNames = new string[(int)(area.Width / f.X) + 1];
				string[] yNames = new string[(int)(area.Height / f.Y) + 1];
				for (int i = 0; i < xNames.Length; i++) xNames[i] = "X" + (i + 1).ToString();
				for (int i = 0; i < yNames.Length; i++) yNames[i] = "Y" + (i + 1).ToString();
				DrawBaseLine(f.X, xNames, f.Y, yNames);
				dp.Changed = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// The early returns above still pass through here, so the dialog is disposed and
				// layers refreshed on every path.
				if (f != null) f.Dispose();
				SetLayerStatus();
			}
		}

		// The selection commands: an area is dragged, multiple objects are picked one by one.
		private void mnuAreaMove_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.Move, SelectModeEnum.Automatic); }
		private void mnuAreaCopy_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.Copy, SelectModeEnum.Automatic); }
		private void mnuAreaDelete_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.Delete, SelectModeEnum.Automatic); }
		private void mnuMultiMove_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.Move, SelectModeEnum.Single); }
		private void mnuMultiCopy_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.Copy, SelectModeEnum.Single); }
		private void mnuMultiDelete_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.Delete, SelectModeEnum.Single); }
		private void mnuStretch_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.Stretch, SelectModeEnum.Automatic); }
		private void mnuDistanceFromLtoL_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.MeasureDistance, SelectModeEnum.Automatic); }
		private void mnuDistanceFromPtoP_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.Measure2Points, SelectModeEnum.Automatic); }
		private void mnuAngle_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.MeasureAngle, SelectModeEnum.Automatic); }
		private void mnuArea_Click(object sender, EventArgs e) { SetMenuCommand(ModeEnum.MeasureArea, SelectModeEnum.Automatic); }

		/// <summary>
		/// Starts a command of the menus: the operation buttons let go, the canvas takes the mode.
		/// </summary>
		private void SetMenuCommand(ModeEnum mode, SelectModeEnum selectMode)
		{
			try
			{
				// The operation buttons are released first, then the current selection is cleared
				// before dp takes the new selection mode and mode, so nothing picked under the
				// previous mode carries over.
				m_Command = SelectedCommandEnum.Neutral;
				SetDefaultCommandButtonFont();
				dp.ClearSelectedObject();
				dp.SelectMode = selectMode;
				dp.Mode = mode;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void mnuAreaZoom_Click(object sender, EventArgs e)
		{
			dp.AreaZoom = true;
		}

		private void mnuDisplayAll_Click(object sender, EventArgs e)
		{
			// Zooms about the middle of dp at factor 1; a 800×600 panel zooms at (400, 300).
			dp.Zoom(new Point(dp.Width / 2, dp.Height / 2), 1f);
			SetLayerStatus();
		}

		private void mnuUndo_Click(object sender, EventArgs e)
		{
			try
			{
				// The wait cursor is restored in finally even when Undo throws.
				Cursor = Cursors.WaitCursor;
				dp.Undo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}

		private void mnuRedo_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				dp.Redo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}

		private void mnuManual_Click(object sender, EventArgs e)
		{
			// The document is looked for beside the executable; OpenDocument reports a missing
			// file with a message.
			OpenDocument(Application.StartupPath + "\\マニュアル.pdf");
		}

		private void mnuDocument_Click(object sender, EventArgs e)
		{
			OpenDocument(Application.StartupPath + "\\技術資料.pdf");
		}

		private void OpenDocument(string fileName)
		{
			try
			{
				// Starting a file name relies on the shell opening it with its associated program;
				// an error there is shown as a message.
				if (File.Exists(fileName)) Process.Start(fileName);
				else MessageBox.Show(fileName + "\nが見つかりません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void mnuTutorialVideo_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("http://www.vendor.example/");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void mnuVersion_Click(object sender, EventArgs e)
		{
			frmVersion frm = new frmVersion();
			frm.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			frm.Dispose();
		}

		/// <summary>
		/// Prints the plan as the canvas shows it, scaled to fit the page margins.
		/// </summary>
		private void pd_PrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle r = e.MarginBounds;
			// One scale for both axes keeps the aspect ratio, and the smaller ratio makes it fit:
			// margins 700×1000 and dp 1400×800 give min(0.5, 1.25) = 0.5.
			float scale = Math.Min((float)r.Width / dp.Width, (float)r.Height / dp.Height);
			// Translate then scale: points are scaled first and then offset, so the margin offset
			// itself is not scaled.
			e.Graphics.TranslateTransform(r.X, r.Y);
			e.Graphics.ScaleTransform(scale, scale);
			// InvokePaint runs dp's painting with the printer's Graphics and the transform set
			// above, clipped to dp's client rectangle.
			InvokePaint(dp, new PaintEventArgs(e.Graphics, dp.ClientRectangle));
		}

		#endregion

		#region 描画ﾊﾟﾈﾙｲﾍﾞﾝﾄ

		private void dp_MouseMove(object sender, MouseEventArgs e)
		{
			// The mouse pixel is converted by dp.ConvertToWcs and shown rounded to whole units,
			// e.g. 1234.6 as 1235.
			PointF p = dp.ConvertToWcs(e.Location);
			slCoordinate.Text = "X=" + p.X.ToString("0") + "  Y=" + p.Y.ToString("0");
		}

		/// <summary>
		/// A drag may have moved or zoomed the view.
		/// </summary>
		private void dp_MouseUp(object sender, MouseEventArgs e)
		{
			SetLayerStatus();
		}

		private void dp_UndoStackChanged(object sender, EventArgs e)
		{
			// The menu item and toolbar button follow the stack together; an empty stack disables
			// both.
			mnuUndo.Enabled = tbtUndo.Enabled = dp.UndoStack.Count > 0;
		}

		private void dp_RedoStackChanged(object sender, EventArgs e)
		{
			mnuRedo.Enabled = tbtRedo.Enabled = dp.RedoStack.Count > 0;
		}

		/// <summary>
		/// A new base line takes the style of the base lines and the next name of its direction.
		/// </summary>
		private void dp_BaseLineDrawn(object sender, ObjectDrawnEventArgs e)
		{
			try
			{
				LineObject lod = dp.BaseLines[e.Index];
				// Lines in dp.BaseLines on any other layer keep their style and name.
				if (lod.Layer != LayerEnum.BaseLine.ToString()) return;
				lod.Color = Color.SkyBlue;
				lod.Width = 0.5f;
				lod.Style = DashStyle.DashDot;
				Size n = NofBaseLines();
				// A horizontal line gets a Y name and any other an X name, numbered by the count
				// NofBaseLines gives for that direction.
				lod.Name = lod.IsHorizontal ? "Y" + n.Height.ToString() : "X" + n.Width.ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
			}
		}

		/// <summary>
		/// Edit of a base line: its name.
		/// </summary>
		private void dp_BaseLineSelected(object sender, ObjectSelectedEventArgs e)
		{
			frmText f = null;
			try
			{
				LineObject lod = dp.BaseLines[e.Index];
				f = new frmText();
				f.Text = Application.ProductName + "：通り芯名";
				f.DrawingText = lod.Name;
				f.ShowDialog();
				// Cancel or a blank name keeps the old name; otherwise the trimmed text replaces
				// it.
				if (!f.Cancel && f.DrawingText.Trim() != string.Empty)
				{
					lod.Name = f.DrawingText.Trim();
					dp.Changed = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (f != null) f.Dispose();
				// The selection is cleared whatever the outcome.
				dp.ClearSelectedObject();
				SetLayerStatus();
			}
		}

		/// <summary>
		/// A point added as a vent hole or a column takes its symbol, its name and the attributes
		/// of the open panel.
		/// </summary>
		private void dp_PointDrawn(object sender, ObjectDrawnEventArgs e)
		{
			try
			{
				PointObject pod = dp.Points[e.Index];
				// The name is set before either panel receives the point.
				pod.Name = Fd.GetPointName(pod);
				// A panel can take the point only while it is open, not disposed and its Check
				// passes; any other case, including other modes, falls to the warning below and
				// the point is removed.
				if (m_Mode == SelectedModeEnum.VentHole && m_FormVentHole != null && !m_FormVentHole.IsDisposed && m_FormVentHole.Check())
				{
					pod.Shape = PointShapeEnum.Box;
					pod.Size = new SizeF(200f, 200f);
					pod.Color = Fd.ColorVentHole;
					pod.Width = Fd.WidthVentHole;
					pod.Style = Fd.StyleVentHole;
					// The panel receives the styled point, and the object it returns replaces the
					// entry at e.Index.
					m_FormVentHole.Point = pod;
					dp.Points[e.Index] = m_FormVentHole.Object;
				}
				else if (m_Mode == SelectedModeEnum.Column && m_FormColumn != null && !m_FormColumn.IsDisposed && m_FormColumn.Check())
				{
					pod.Shape = PointShapeEnum.Circle2;
					pod.Size = new SizeF(180f, 180f);
					pod.Color = Fd.ColorColumn;
					pod.Width = Fd.WidthColumn;
					pod.Style = Fd.StyleColumn;
					m_FormColumn.Point = pod;
					dp.Points[e.Index] = m_FormColumn.Object;
				}
				else
				{
					MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					dp.Points.Remove(pod);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				dp.ClearSelectedObject();
				SetLayerStatus();
			}
		}

		/// <summary>
		/// Edit of a point: vent holes and columns in their panel, anchor bolts in their dialog.
		/// </summary>
		private void dp_PointSelected(object sender, ObjectSelectedEventArgs e)
		{
			frmAnchorBolt f = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				PointObject pod = dp.Points[e.Index];
				if (m_Mode == SelectedModeEnum.VentHole)
				{
					// The panel is reused while it lives and created again only after it was
					// disposed; it opens modeless, owned by this form so it stays above it.
					if (m_FormVentHole == null || m_FormVentHole.IsDisposed)
					{
						m_FormVentHole = new frmVentHole(m_Fd, this);
						m_FormVentHole.Owner = this;
						// dp.Left + dp.Width minus the panel width is the x at which the panel's
						// right edge meets dp's right edge, in client coordinates converted to the
						// screen.
						m_FormVentHole.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormVentHole.Width, dp.Top));
						m_FormVentHole.HideUpdateButton = false;
					}
					m_FormVentHole.Index = e.Index;
					m_FormVentHole.LocationInfo = Fd.GetPointLocation(dp, pod, m_Fd.IsReverse);
					m_FormVentHole.Object = pod;
					m_FormVentHole.Show();
				}
				else if (m_Mode == SelectedModeEnum.Column)
				{
					if (m_FormColumn == null || m_FormColumn.IsDisposed)
					{
						m_FormColumn = new frmColumn(m_Fd, this);
						m_FormColumn.Owner = this;
						m_FormColumn.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormColumn.Width, dp.Top));
						m_FormColumn.HideUpdateButton = false;
					}
					m_FormColumn.Index = e.Index;
					m_FormColumn.LocationInfo = Fd.GetPointInfo(dp, pod, m_Fd.IsReverse);
					m_FormColumn.Object = pod;
					m_FormColumn.Select1st();
					m_FormColumn.Show();
				}
				else if (m_Mode == SelectedModeEnum.AnchorBolt)
				{
					// Anchor bolts are edited in a modal dialog; only OK replaces the stored
					// point.
					f = new frmAnchorBolt(m_Fd);
					f.LocationVisible = false;
					f.Object = pod;
					f.ShowDialog();
					if (!f.Cancel) dp.Points[e.Index] = f.Object;
					dp.ClearSelectedObject();
				}
			}
			catch (Exception ex)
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

		private void dp_PointMoved(object sender, ObjectMovedEventArgs e)
		{
			try
			{
				// Its name follows from its place.
				UpdateObjectName(dp.Points[e.Index]);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
			}
		}

		private void dp_PointCopied(object sender, ObjectCopiedEventArgs e)
		{
			try
			{
				// A copy gets its name from its new place, as a moved point does.
				UpdateObjectName(dp.Points[e.Index]);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
			}
		}

		/// <summary>
		/// A line drawn by start and end: a footing or a wall takes the attributes of its open panel
		/// (as dp_LineStartPointed does); for anchor bolts it is the run the bolts are placed along.
		/// </summary>
		private void dp_LineDrawn(object sender, ObjectDrawnEventArgs e)
		{
			frmAnchorBolt f = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				LineObject lod = dp.Lines[e.Index];
				if (m_Mode == SelectedModeEnum.AnchorBolt)
				{
					// The drawn line only marks the run: it is removed at once and frmAnchorBolt
					// receives it to produce the bolt points in BoltList.
					dp.Lines.Remove(lod);
					f = new frmAnchorBolt(m_Fd, dp, lod);
					// The last type, start and pitch are offered again and kept after OK, so
					// consecutive runs share settings.
					f.ABoltType = m_ABoltType;
					f.ABoltStart = m_ABoltStart;
					f.ABoltPitch = m_ABoltPitch;
					f.ShowDialog();
					// On cancel the line is already removed, so nothing is added; finally still
					// disposes the dialog.
					if (f.Cancel) return;
					m_ABoltType = f.ABoltType;
					m_ABoltStart = f.ABoltStart;
					m_ABoltPitch = f.ABoltPitch;
					foreach (PointObject pod in f.BoltList) dp.Points.Add(pod);
					return;
				}
				// Both end extensions depend on length: over 300 gets -75, anything else -50, so a
				// line of 250 gets -50.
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
				lod.Name = Fd.GetLineName(lod);
				// The project's Structure text picks the wall panel: m_FormWall4Go when it equals
				// this text, m_FormWall otherwise.
				bool useSpanTable = m_Fd.Structure == "ｽﾊﾟﾝ表使用";
				if (m_Mode == SelectedModeEnum.LineFooting && m_FormFooting != null && !m_FormFooting.IsDisposed && m_FormFooting.Check())
				{
					m_FormFooting.Line = lod;
					// The stored line becomes the object the footing panel builds from lod.
					dp.Lines[e.Index] = m_FormFooting.LObject;
				}
				else if (m_Mode == SelectedModeEnum.Wall && !useSpanTable && m_FormWall != null && !m_FormWall.IsDisposed && m_FormWall.Check())
				{
					m_FormWall.Line = lod;
					dp.Lines[e.Index] = m_FormWall.Object;
				}
				else if (m_Mode == SelectedModeEnum.Wall && useSpanTable && m_FormWall4Go != null && !m_FormWall4Go.IsDisposed && m_FormWall4Go.Check())
				{
					m_FormWall4Go.Line = lod;
					dp.Lines[e.Index] = m_FormWall4Go.Object;
				}
				else
				{
					MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					dp.Lines.Remove(lod);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (f != null) f.Dispose();
				dp.ClearSelectedObject();
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}

		#endregion
	}
}
