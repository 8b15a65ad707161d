/*
 * Handles the drawing panel's selection and measuring events for the designer form. When objects
 * are selected, dp_ObjectSelected branches on the panel's current mode. In modify mode it opens a
 * property form chosen by the selection's layer. In move, copy, stretch and delete modes it saves
 * an undo snapshot and then edits the selection, and a finally block restores the undo flag,
 * stretch points, layer status and cursor on every exit. dp_FinishMeasuring formats a measurement
 * result into a balloon tooltip and starts the timer, and tm_Tick clears that tooltip and stops
 * the timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmDesigner : Form
	{
		/// <summary>
		/// Only one mode branch runs per event. Any exception in it is shown in a message box
		/// instead of being propagated, and the finally block then runs.
		/// </summary>
		private void dp_ObjectSelected(object sender, ObjectSelectedEventArgs e)
		{
			// Both dialogs are declared outside the try so the finally block can dispose whichever
			// one was created.
			frmDistance distanceForm = null;
			frmAnchorBolt anchorBoltForm = null;
			DialogResult dialogResult = DialogResult.None;
			try
			{
				try
				{
					switch (this.dp.Mode)
					{
						case ModeEnum.ModifyLEPObject:
							{
								// A non-empty string from the check is a message for the user, and
								// the event ends without opening any form.
								string text = this.CheckSelectedObject();
								if (text != string.Empty)
								{
									MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									return;
								}
								// The layer tests run in order and the first match wins. Column,
								// Wall, Floor and AnchorBolt match as substrings, while
								// LineFooting and SlabArea must match exactly; a layer fitting
								// none of them opens nothing.
								string layer = this.GetSelectedObjectLayer();
								if (layer.IndexOf("Column") != -1)
								{
									// Property forms are kept in fields and reused until they are
									// disposed, so repeated selections update one window instead
									// of creating new ones.
									if (this.m_FormColumn == null || this.m_FormColumn.IsDisposed)
									{
										this.m_FormColumn = new frmColumn(this.m_Fd, this);
									}
									this.m_FormColumn.Owner = this;
									// Aligns the form's right edge with the panel's right edge at
									// the panel's top, converting the panel's position from form
									// client coordinates to screen coordinates.
									this.m_FormColumn.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormColumn.Width, this.dp.Top));
									this.m_FormColumn.IsMulti = true;
									// The first selected point fills the form's fields, while
									// MultiObjects hands over the whole selection for multi-object
									// editing.
									this.m_FormColumn.Object = this.dp.SelectedPoints[0];
									this.m_FormColumn.MultiObjects = this.dp.SelectedPoints;
									this.CloseForms(this.m_FormColumn);
									this.m_FormColumn.Show();
								}
								else if (layer.IndexOf("Wall") != -1)
								{
									// Which wall form opens depends on the structure setting:
									// frmWall for any value other than the one compared here, and
									// frmWall4Go for that value.
									if (this.m_Fd.Structure != "ｽﾊﾟﾝ表使用")
									{
										if (this.m_FormWall == null || this.m_FormWall.IsDisposed)
										{
											this.m_FormWall = new frmWall(this.m_Fd, this);
										}
										this.m_FormWall.Owner = this;
										this.m_FormWall.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall.Width, this.dp.Top));
										this.m_FormWall.IsMulti = true;
										this.m_FormWall.Object = this.dp.SelectedLines[0];
										this.m_FormWall.MultiObjects = this.dp.SelectedLines;
										this.CloseForms(this.m_FormWall);
										this.m_FormWall.Show();
									}
									else
									{
										if (this.m_FormWall4Go == null || this.m_FormWall4Go.IsDisposed)
										{
											this.m_FormWall4Go = new frmWall4Go(this.m_Fd, this);
										}
										this.m_FormWall4Go.Owner = this;
										this.m_FormWall4Go.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall4Go.Width, this.dp.Top));
										this.m_FormWall4Go.IsMulti = true;
										this.m_FormWall4Go.Object = this.dp.SelectedLines[0];
										this.m_FormWall4Go.MultiObjects = this.dp.SelectedLines;
										this.CloseForms(this.m_FormWall4Go);
										this.m_FormWall4Go.Show();
									}
								}
								else if (layer == LayerEnum.LineFooting.ToString())
								{
									if (this.m_FormFooting == null || this.m_FormFooting.IsDisposed)
									{
										this.m_FormFooting = new frmFooting(this.m_Fd, this.m_Fg, this);
									}
									this.m_FormFooting.Owner = this;
									this.m_FormFooting.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFooting.Width, this.dp.Top));
									this.m_FormFooting.IsMulti = true;
									this.m_FormFooting.LObject = this.dp.SelectedLines[0];
									this.m_FormFooting.MultiLObjects = this.dp.SelectedLines;
									this.CloseForms(this.m_FormFooting);
									this.m_FormFooting.Show();
								}
								else if (layer.IndexOf("Floor") != -1)
								{
									if (this.m_FormFloor == null || this.m_FormFloor.IsDisposed)
									{
										this.m_FormFloor = new frmFloor(this.m_Fd, this);
									}
									this.m_FormFloor.Owner = this;
									this.m_FormFloor.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFloor.Width, this.dp.Top));
									this.m_FormFloor.IsMulti = true;
									this.m_FormFloor.Object = this.dp.SelectedPolygons[0];
									this.m_FormFloor.MultiObjects = this.dp.SelectedPolygons;
									this.CloseForms(this.m_FormFloor);
									this.m_FormFloor.Show();
								}
								else if (layer == LayerEnum.SlabArea.ToString())
								{
									if (this.m_FormSlabArea == null || this.m_FormSlabArea.IsDisposed)
									{
										this.m_FormSlabArea = new frmSlabArea(this.m_Fd, this.m_Slab, this);
									}
									this.m_FormSlabArea.Owner = this;
									this.m_FormSlabArea.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormSlabArea.Width, this.dp.Top));
									this.m_FormSlabArea.IsMulti = true;
									this.m_FormSlabArea.Object = this.dp.SelectedPolygons[0];
									this.m_FormSlabArea.MultiObjects = this.dp.SelectedPolygons;
									this.CloseForms(this.m_FormSlabArea);
									this.m_FormSlabArea.Show();
								}
								else if (layer.IndexOf("AnchorBolt") != -1)
								{
									// Unlike the other layers, anchor bolts use a new modal dialog
									// each time. Its values are entered once and, unless
									// cancelled, applied to every selected point after it closes.
									anchorBoltForm = new frmAnchorBolt(this.m_Fd);
									anchorBoltForm.LocationVisible = false;
									anchorBoltForm.Object = this.dp.SelectedPoints[0];
									anchorBoltForm.ShowDialog();
									if (!anchorBoltForm.Cancel)
									{
										for (int i = 0; i < this.dp.SelectedPoints.Count; i++)
										{
											PointObject pointObject = this.dp.SelectedPoints[i];
											// The point's index in the panel's full list is found
											// before the form processes it, so the object read
											// back from the form replaces the original at the same
											// position. A point not found in that list is
											// processed but not stored.
											int index = this.dp.Points.IndexOf(pointObject);
											anchorBoltForm.IsMulti = true;
											anchorBoltForm.Object = pointObject;
											pointObject = anchorBoltForm.Object;
											if (index != -1)
											{
												this.dp.Points[index] = pointObject;
											}
										}
									}
									// The selection is cleared whether the dialog was confirmed or
									// cancelled.
									this.dp.ClearSelectedObject();
								}
								break;
							}
						case ModeEnum.Move:
							dialogResult = MessageBox.Show("非表示のｵﾌﾞｼﾞｪｸﾄは移動されません。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
							if (dialogResult == DialogResult.Cancel)
							{
								return;
							}
							this.Cursor = Cursors.WaitCursor;
							distanceForm = new frmDistance();
							distanceForm.Text = Application.ProductName + "－移動";
							distanceForm.Prompt = "移動距離を入力して下さい。";
							// The dialog starts from the last offset used by move, copy or
							// stretch, shared through m_PrevX and m_PrevY, so repeating the same
							// offset needs only a confirmation.
							distanceForm.X = this.m_PrevX;
							distanceForm.Y = this.m_PrevY;
							distanceForm.ShowDialog();
							if (!distanceForm.Cancel)
							{
								float x = distanceForm.X;
								float y = distanceForm.Y;
								// A zero offset returns without saving an undo snapshot or
								// clearing the selection, but the finally block still resets
								// state.
								if (x == 0.0f && y == 0.0f)
								{
									return;
								}
								this.mnuUndo.Enabled = true;
								this.tbtUndo.Enabled = true;
								// The snapshot is saved and pushed onto the undo stack before the
								// objects change, so undo returns to the state before the move.
								// AvoidUndo stays true during the edit and is reset here, and
								// again in finally if an exception interrupts.
								this.dp.AvoidUndo = true;
								this.dp.Save(this.m_UndoFileName, false);
								this.dp.UndoStack.Add(this.m_UndoFileName);
								this.dp.MoveSelectedObjects(x, y);
								this.UpdateObjectName();
								this.UpdateCoordinatesInfo(x, y);
								this.dp.AvoidUndo = false;
								this.m_PrevX = x;
								this.m_PrevY = y;
							}
							else
							{
								// Cancelling the distance dialog marks the selection event as
								// cancelled. The copy branch does not do this.
								e.Cancel = true;
							}
							this.dp.ClearSelectedObject();
							break;
						case ModeEnum.Copy:
							{
								this.Cursor = Cursors.WaitCursor;
								distanceForm = new frmDistance();
								distanceForm.Text = Application.ProductName + "－複写";
								distanceForm.Prompt = "複写距離を入力して下さい。";
								distanceForm.X = this.m_PrevX;
								distanceForm.Y = this.m_PrevY;
								distanceForm.ShowDialog();
								if (!distanceForm.Cancel)
								{
									float x2 = distanceForm.X;
									float y2 = distanceForm.Y;
									if (x2 == 0.0f && y2 == 0.0f)
									{
										return;
									}
									this.mnuUndo.Enabled = true;
									this.tbtUndo.Enabled = true;
									this.dp.AvoidUndo = true;
									this.dp.Save(this.m_UndoFileName, false);
									this.dp.UndoStack.Add(this.m_UndoFileName);
									// Each copy returned by the panel gets its own name and
									// coordinate update, while the originals keep theirs.
									List<object> list = this.dp.CopySelectedObjects(x2, y2);
									for (int j = 0; j < list.Count; j++)
									{
										this.UpdateObjectName(list[j]);
										this.UpdateCoordinatesInfo(list[j], x2, y2);
									}
									this.dp.AvoidUndo = false;
									this.m_PrevX = x2;
									this.m_PrevY = y2;
								}
								this.dp.ClearSelectedObject();
								break;
							}
						case ModeEnum.Delete:
							dialogResult = MessageBox.Show("選択したｵﾌﾞｼﾞｪｸﾄを削除します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
							if (dialogResult == DialogResult.OK)
							{
								this.mnuUndo.Enabled = true;
								this.tbtUndo.Enabled = true;
								this.dp.AvoidUndo = true;
								this.dp.Save(this.m_UndoFileName, false);
								this.dp.UndoStack.Add(this.m_UndoFileName);
								// As with move, the snapshot is taken before removal so that undo
								// can bring the deleted objects back.
								this.dp.RemoveSelectedObject();
								this.dp.AvoidUndo = false;
							}
							this.dp.ClearSelectedObject();
							break;
						case ModeEnum.Stretch:
							{
								this.Cursor = Cursors.WaitCursor;
								distanceForm = new frmDistance();
								distanceForm.Text = Application.ProductName + "－ｽﾄﾚｯﾁ";
								distanceForm.Prompt = "ｽﾄﾚｯﾁ距離を入力して下さい。";
								distanceForm.X = this.m_PrevX;
								distanceForm.Y = this.m_PrevY;
								distanceForm.ShowDialog();
								if (!distanceForm.Cancel)
								{
									float x3 = distanceForm.X;
									float y3 = distanceForm.Y;
									if (x3 == 0.0f && y3 == 0.0f)
									{
										return;
									}
									this.mnuUndo.Enabled = true;
									this.tbtUndo.Enabled = true;
									this.dp.AvoidUndo = true;
									this.dp.Save(this.m_UndoFileName, false);
									this.dp.UndoStack.Add(this.m_UndoFileName);
									// Stretch returns the objects it changed. Only points, lines
									// and polygons on the layers tested below are renamed from
									// their new geometry; all others keep their names.
									ArrayList arrayList = this.dp.Stretch(x3, y3, false);
									this.m_PrevX = x3;
									this.m_PrevY = y3;
									for (int k = 0; k < arrayList.Count; k++)
									{
										PointObject pointObject = arrayList[k] as PointObject;
										LineObject lineObject = arrayList[k] as LineObject;
										PolygonObject polygonObject = arrayList[k] as PolygonObject;
										if (pointObject != null)
										{
											string name = string.Empty;
											if (pointObject.Layer.IndexOf("Column") != -1)
											{
												name = Fd.GetPointName(pointObject);
											}
											else if (pointObject.Layer == LayerEnum.PointFooting.ToString())
											{
												name = Fd.GetPointName(pointObject);
											}
											if (name != string.Empty)
											{
												// Strings tagged with the old name are retagged
												// before the object takes its new name, because the
												// search uses the current name. Reversing the order
												// would find nothing.
												Strings strings = this.dp.Strings.SearchByTag(pointObject.Name);
												for (int l = 0; l < strings.Count; l++)
												{
													strings[l].Tag = name;
												}
												pointObject.Name = name;
											}
										}
										else if (lineObject != null)
										{
											string name2 = string.Empty;
											if (lineObject.Layer.IndexOf("Wall") != -1)
											{
												name2 = Fd.GetLineName(lineObject);
											}
											else if (lineObject.Layer.IndexOf("Lintel") != -1)
											{
												name2 = Fd.GetLineName(lineObject);
											}
											else if (lineObject.Layer == LayerEnum.LineFooting.ToString())
											{
												name2 = Fd.GetLineName(lineObject);
											}
											if (name2 != string.Empty)
											{
												Strings strings2 = this.dp.Strings.SearchByTag(lineObject.Name);
												for (int m = 0; m < strings2.Count; m++)
												{
													strings2[m].Tag = name2;
												}
												lineObject.Name = name2;
											}
										}
										else if (polygonObject != null)
										{
											string name3 = string.Empty;
											if (polygonObject.Layer.IndexOf("Floor") != -1)
											{
												name3 = Fd.GetPolygonName(polygonObject);
											}
											else if (polygonObject.Layer == LayerEnum.SlabArea.ToString())
											{
												name3 = Fd.GetPolygonName(polygonObject);
											}
											if (name3 != string.Empty)
											{
												Strings strings3 = this.dp.Strings.SearchByTag(polygonObject.Name);
												for (int n = 0; n < strings3.Count; n++)
												{
													strings3[n].Tag = name3;
												}
												polygonObject.Name = name3;
											}
										}
									}
								}
								else
								{
									e.Cancel = true;
								}
								this.dp.ClearSelectedObject();
								break;
							}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			finally
			{
				if (distanceForm != null)
				{
					distanceForm.Dispose();
				}
				if (anchorBoltForm != null)
				{
					anchorBoltForm.Dispose();
				}
				// This is reset here as well, because an exception between setting and clearing
				// AvoidUndo would otherwise leave it on.
				this.dp.AvoidUndo = false;
				// Stretch points and layer status are refreshed after every selection event,
				// whatever the mode and however it ended.
				this.dp.ClearStretchPoints();
				this.SetLayerStatus();
				this.Cursor = Cursors.Default;
			}
		}

		private void dp_FinishMeasuring(object sender, FinishMeasuringEventArgs e)
		{
			// The result is shown as a balloon tooltip for 3000 ms, after which tm_Tick clears it
			// and stops the timer.
			this.tip.IsBalloon = true;
			this.tm.Interval = 3000;
			this.tm.Start();
			float value = e.Result;
			if (this.dp.Mode == ModeEnum.MeasureArea)
			{
				// Area results are divided by 1,000,000 to convert square millimetres to the
				// square metres in the label, so 2,500,000 becomes 2.5 and shows as "2.500 m2".
				value /= 1000000.0f;
			}
			string format = "0.000";
			// Values within 0.0001 above a whole number are shown without decimals, so 12.00005
			// shows as "12" and 12.5 as "12.500". The test compares value with its truncation, so a
			// negative value always takes the decimal format.
			if (value - (int)value < 0.0001f)
			{
				format = "0";
			}
			switch (this.dp.Mode)
			{
			case ModeEnum.MeasureDistance:
				// A negative result is treated as a failed measurement and replaced by a prompt to
				// pick two parallel lines.
				if (e.Result >= 0f)
				{
					this.tip.SetToolTip(this.dp, "2線間距離 = " + value.ToString(format) + " mm");
				}
				else
				{
					this.tip.SetToolTip(this.dp, "平行な2線を選択して下さい。");
				}
				break;
			case ModeEnum.Measure2Points:
				this.tip.SetToolTip(this.dp, "2点間距離 = " + value.ToString(format) + " mm");
				break;
			case ModeEnum.MeasureAngle:
				{
					// The supplementary angle is shown in parentheses, so 60 shows as "60°(120°)".
					// For exactly 90 the supplement equals the result, so only one angle is shown.
					float supplement = 180f - value;
					if (supplement != e.Result)
					{
						this.tip.SetToolTip(this.dp, "2線間角度 = " + value.ToString(format) + "°(" + supplement.ToString(format) + "°)");
					}
					else
					{
						this.tip.SetToolTip(this.dp, "2線間角度 = " + value.ToString(format) + "°");
					}
					break;
				}
			case ModeEnum.MeasureArea:
				this.tip.SetToolTip(this.dp, "面積 = " + value.ToString(format) + " m2");
				break;
			}
		}

		private void tm_Tick(object sender, EventArgs e)
		{
			// Clearing the text and turning off balloon mode returns the tooltip to ordinary use.
			// Stopping the timer means each measurement produces only one tick.
			this.tip.SetToolTip(this.dp, string.Empty);
			this.tip.IsBalloon = false;
			this.tm.Stop();
		}
	}
}
