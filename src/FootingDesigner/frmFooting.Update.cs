/*
 * Implements the footing-properties dialog's update step and its grid behaviour: the user edits
 * footing items in a grid backed by a three-column DataTable, picks a footing type and shape, then
 * writes the result back to the drawing lines. AddHandler wires every control event, and
 * CreateTable must run before any lookup that reads m_Table. While the user edits, fg_AfterEdit
 * raises one per-item flag whenever a cell differs from its remembered initial value.
 * btnUpdate_Click then styles the target line or lines. It copies either the whole edited Info
 * (single selection) or only the flagged items, or all of them after a shape change (multiple
 * selection).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SYRALIO;
using C1.Win.C1FlexGrid;

namespace FootingDesigner
{
	public partial class frmFooting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Applies the dialog to the selected line(s) only after Check() passes; any exception is
		/// shown as a warning box instead of propagating, so a partial update can remain on earlier
		/// objects in the loop.
		/// </summary>
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Check() == false)
				{
					MessageBox.Show("設定に不備があります。", Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				// Runs before the branches below so the per-item change flags they read are up to
				// date for this click.
				this.SetChangedFlag();

				if (m_LObject != null)
				{
					// 所属情報を取得
					if (m_IsMulti == false)
					{
						// Single selection: the line takes its drawing style from the footing
						// settings, and its Info is replaced wholesale by a clone of the form's
						// edited LineObject, so every key, changed or not, is overwritten.
						LineObject lo = this.LObject;
						// 線分を更新
						m_LSource.Color = Fd.ColorLineFooting;
						m_LSource.Width = Fd.WidthLineFooting;
						// A rise height below Footing.StandardHeight switches the line to the
						// low-footing style; see IsLowFooting.
						if (this.IsLowFooting() == false)
							m_LSource.Style = Fd.StyleLineFooting;  
						else
							m_LSource.Style = Fd.StyleLowFooting;
						m_LSource.Thickness = lo.Thickness;
						m_LSource.Info.Clear();
						// Cloning keeps later edits on the form's LineObject from reaching the
						// source line through a shared Info.
						m_LSource.Info = lo.Info.Clone();
					}
					else
					{
						// Multiple selection: each line keeps its own Info, and only keys whose
						// flag is set are rewritten, so values that differ between the selected
						// lines survive unless the user actually edited them.
						LineObject lo = this.LObject;
						for (int i = 0; i < m_MultiLObjects.Count; i++)
						{
							// 線分を更新
							m_MultiLObjects[i].Color = Fd.ColorLineFooting;
							m_MultiLObjects[i].Width = Fd.WidthLineFooting;
							if (this.IsLowFooting() == false)
								m_MultiLObjects[i].Style = Fd.StyleLineFooting;  
							else
								m_MultiLObjects[i].Style = Fd.StyleLowFooting;
							m_MultiLObjects[i].Thickness = lo.Thickness;
							// The type key follows the radio buttons: rdoNuno writes the first
							// type name, every other choice writes the second.
							if (m_TypeChanged)
							{
								if (this.rdoNuno.Checked)
									m_MultiLObjects[i].Info.Set("Type","布基礎");
								else
									m_MultiLObjects[i].Info.Set("Type","べた基礎");
							}
							// The shape is resolved from the type name and the combo text through
							// Footing.GetShape and stored as the enum's name string.
							if (m_ShapeChanged)
							{
								string footingType = "布基礎";
								if (this.rdoBeta.Checked)
									footingType = "べた基礎";
								FootingShapeEnum footingShape = Footing.GetShape(footingType, this.cboShape.Text);
								m_MultiLObjects[i].Info.Set("Shape",footingShape.ToString());
							}
							// An empty code removes the key instead of storing an empty string.
							if (m_CodeChanged)
							{
								if (this.txtCode.Text != string.Empty)
									m_MultiLObjects[i].Info.Set("Code",this.txtCode.Text);
								else
									m_MultiLObjects[i].Info.Remove("Code");
							}
							// The boolean keys IsCanti and Except are stored only when checked;
							// unchecking removes them, so absence means false.
							if (m_IsCantiChanged)
							{
								if (this.chkIsCanti.Checked == true)
									m_MultiLObjects[i].Info.Set("IsCanti",true);
								else
									m_MultiLObjects[i].Info.Remove("IsCanti");
							}
							if (m_ExceptChanged)
							{
								if (this.chkExcept.Checked == true)
									m_MultiLObjects[i].Info.Set("Except",true);
								else
									m_MultiLObjects[i].Info.Remove("Except");
							}
							// A shape change forces every grid item below to be rewritten, because
							// the set of rows in m_Table depends on the shape. Otherwise only
							// individually edited items are copied.
							if (m_ShapeChanged || m_bChanged)
							{
								// Each item block looks up the grid row whose F_Item matches and
								// stores its F_Value text under the Info key. For example, a row
								// 'b' with value "150" sets b to "150". If the row is absent for
								// the current shape, the key is removed.
								string filter = "F_Item = 'b'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("b",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("b");
							}
							if (m_ShapeChanged || m_h1Changed)
							{
								string filter = "F_Item = 'h1'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("h1",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("h1");
							}
							if (m_ShapeChanged || m_h2Changed)
							{
								string filter = "F_Item = 'h2'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("h2",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("h2");
							}
							if (m_ShapeChanged || m_h3Changed)
							{
								string filter = "F_Item = 'h3'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("h3",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("h3");
							}

							if (m_ShapeChanged || m_BStartChanged)
							{
								// Grid item names and Info keys differ for several items, e.g.
								// 'B(初期値)' is stored as BStart and 'ΔS' as DeltaS; the filter
								// literal and the key must be changed together.
								string filter = "F_Item = 'B(初期値)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("BStart",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("BStart");
							}
							if (m_ShapeChanged || m_BIncrementChanged)
							{
								string filter = "F_Item = 'Bの増分'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("BIncrement",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("BIncrement");
							}
							if (m_ShapeChanged || m_BChanged)
							{
								string filter = "F_Item = 'B'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("B",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("B");
							}
							if (m_ShapeChanged || m_B1Changed)
							{
								string filter = "F_Item = 'B1'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("B1",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("B1");
							}
							if (m_ShapeChanged || m_B2Changed)
							{
								string filter = "F_Item = 'B2'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("B2",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("B2");
							}
							if (m_ShapeChanged || m_tChanged)
							{
								string filter = "F_Item = 't'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("t",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("t");
							}
							if (m_ShapeChanged || m_DeltaSChanged)
							{
								string filter = "F_Item = 'ΔS'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("DeltaS",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("DeltaS");
							}
							if (m_ShapeChanged || m_ctChanged)
							{
								string filter = "F_Item = 'ct(上端筋芯)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("ct",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("ct");
							}
							if (m_ShapeChanged || m_cbChanged)
							{
								string filter = "F_Item = 'cb(下端筋芯)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("cb",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("cb");
							}
							if (m_ShapeChanged || m_dhChanged)
							{
								string filter = "F_Item = 'dh'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("dh",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("dh");
							}
							if (m_ShapeChanged || m_ktChanged)
							{
								string filter = "F_Item = 'kt(かぶり)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("kt",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("kt");
							}
							if (m_ShapeChanged || m_kbChanged)
							{
								string filter = "F_Item = 'kb(かぶり)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("kb",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("kb");
							}
							if (m_ShapeChanged || m_klChanged)
							{
								string filter = "F_Item = 'kl(かぶり)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("kl",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("kl");
							}
							// cl is rewritten only by a shape change or its own flag, like the
							// other items.
							if (m_ShapeChanged || m_clChanged)
							{
								string filter = "F_Item = 'cl(ﾍﾞｰｽ筋芯)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("cl",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("cl");
							}
							if (m_ShapeChanged || m_UpperMainBarChanged)
							{
								string filter = "F_Item = '主筋(上)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("UpperMainBar",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("UpperMainBar");
							}
							if (m_ShapeChanged || m_LowerMainBarChanged)
							{
								string filter = "F_Item = '主筋(下)'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("LowerMainBar",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("LowerMainBar");
							}
							if (m_ShapeChanged || m_MidBarChanged)
							{
								string filter = "F_Item = '腹筋'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("MidBar",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("MidBar");
							}
							if (m_ShapeChanged || m_StirrupChanged)
							{
								string filter = "F_Item = 'ｽﾀｰﾗｯﾌﾟ'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("Stirrup",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("Stirrup");
							}
							if (m_ShapeChanged || m_TransmitBarChanged)
							{
								string filter = "F_Item = '配力筋'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("TransmitBar",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("TransmitBar");
							}
							if (m_ShapeChanged || m_BaseBarChanged)
							{
								string filter = "F_Item = 'ﾍﾞｰｽ筋'";
								DataRow[] rows = m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
								if (rows.Length != 0)
									m_MultiLObjects[i].Info.Set("BaseBar",rows[0]["F_Value"].ToString());
								else
									m_MultiLObjects[i].Info.Remove("BaseBar");
							}
						}
						// The selection is cleared once all lines are updated.
						m_FormDesigner.ClearSelectedObjects();
					}
				}
				else if (this.m_PObject != null)
				{
				}

				// Reached only when the update above completed without an exception.
				InitializeFlag();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Double-clicking the form toggles its height between 500 and 550; any other height goes
		/// to 500.
		/// </summary>
		private void frmFooting_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.Height == 500)
				this.Height = 550;
			else
				this.Height = 500;
		}

		/// <summary>
		/// Shows a help line in the first status-strip item for the grid row under the mouse,
		/// chosen by that row's F_Item text.
		/// </summary>
		private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int r = fg.MouseRow;
				int c = fg.MouseCol;
				// Row 0 and column 0 are excluded, and MouseRow/MouseCol are negative when the
				// pointer is off the cells, so only data cells show help.
				if (r > 0 && c > 0)
				{
					switch(fg[r,"F_Item"].ToString())
					{
						case "b":
							sts.Items[0].Text = "立上り幅(mm)を入力します。";
							break;
						case "h1":
							sts.Items[0].Text = "立上り高さ(mm)を入力します。";
							break;
						case "h2":
							sts.Items[0].Text = "根入れ深さ(mm)を入力します。";
							break;
						case "h3":
							sts.Items[0].Text = "ﾊﾝﾁ高さ(mm)を入力します。";
							break;
						case "B1":
							sts.Items[0].Text = "べた基礎の基礎梁下端幅(mm)を入力します。";
							break;
						case "B2":
							sts.Items[0].Text = "べた基礎のﾊﾝﾁ幅(mm)を入力します。";
							break;
						case "B(初期値)":
							sts.Items[0].Text = "布基礎ﾍﾞｰｽ幅の初期値(mm)を入力します。";
							break;

						case "Bの増分":
							sts.Items[0].Text = "布基礎ﾍﾞｰｽ幅の増分(mm)を入力します。";
							break;
						case "B":
							sts.Items[0].Text = "布基礎ﾍﾞｰｽ幅(mm)を入力します。";
							break;
						// The same item t means base thickness when rdoNuno is checked and slab
						// thickness otherwise, so its help text depends on the current type.
						case "t":
							if (this.rdoNuno.Checked)
								sts.Items[0].Text = "布基礎ﾍﾞｰｽ厚(mm)を入力します。";
							else
								sts.Items[0].Text = "ｽﾗﾌﾞ厚(mm)を入力します。";
							break;

						case "ΔS":
							sts.Items[0].Text = "布基礎埋め戻しの内外ﾚﾍﾞﾙ差(mm)を入力します。";
							break;
						case "dh":
							sts.Items[0].Text = "べた基礎のｽﾗﾌﾞ段差(mm)を入力します。";
							break;
						case "ct(上端筋芯)":
							sts.Items[0].Text = "基礎梁上面～上端筋中心(mm)を「1段筋,2段筋」の形式で入力します。";
							break;
						case "cb(下端筋芯)":
							sts.Items[0].Text = "基礎梁下面～下端筋中心(mm)を「1段筋,2段筋」の形式で入力します。";
							break;
						case "kt(かぶり)":
							sts.Items[0].Text = "上端筋のかぶり(mm)(mm)を入力します。";
							break;
						case "kb(かぶり)":
							sts.Items[0].Text = "下端筋のかぶり(mm)を入力します。";
							break;
						case "主筋(上)":
							sts.Items[0].Text = "上端筋を入力します。ex.1-D16 ※自動算定する場合は空欄";
							break;
						case "主筋(下)":
							sts.Items[0].Text = "下端筋を入力します。ex.1-D16 ※自動算定する場合は空欄";
							break;
						case "腹筋":
							sts.Items[0].Text = "腹筋を使用する場合、鉄筋径を入力します。ex.D10";
							break;
						case "ｽﾀｰﾗｯﾌﾟ":
							sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟ径とﾋﾟｯﾁを入力します。ex.D10@200 ※自動算定する場合は鉄筋径のみ入力";
							break;
						case "配力筋":
							sts.Items[0].Text = "配力筋を使用する場合、鉄筋径を入力します。ex.D10";
							break;
						case "ﾍﾞｰｽ筋":
							sts.Items[0].Text = "ﾍﾞｰｽ径とﾋﾟｯﾁを入力します。ex.D10@200 ※自動算定する場合は鉄筋径のみ入力";
							break;
						case "Bs":
							sts.Items[0].Text = "偏心時のﾍﾞｰｽの跳ね出し寸法(mm)を入力します。";
							break;

						case "Bu(初期値)":
							sts.Items[0].Text = "偏心時のﾍﾞｰｽ幅初期値(mm)を入力します。";
							break;

						case "Buの増分":
							sts.Items[0].Text = "偏心時のﾍﾞｰｽ幅の増分(mm)を入力します。";
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Clears the status label when the pointer leaves the grid.
		/// </summary>
		private void fg_MouseLeave(object sender, System.EventArgs e)
		{
			sl.Text = string.Empty;
		}
		
		/// <summary>
		/// Marks an item as changed when the value in grid column 2 differs from the initial string
		/// stored for it; grid column 1 holds the item name.
		/// </summary>
		private void fg_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// The comparison is plain ordinal string equality, so "150" and "150.0" count as
			// different. A flag, once set, stays true even if the value is edited back to the
			// original.
			if (fg[e.Row,1].ToString() == "b")
			{
				if (fg[e.Row,2].ToString() != m_Initb)
					m_bChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "h1")
			{
				if (fg[e.Row,2].ToString() != m_Inith1)
					m_h1Changed = true;
			}
			else if (fg[e.Row,1].ToString() == "h2")
			{
				if (fg[e.Row,2].ToString() != m_Inith2)
					m_h2Changed = true;
			}
			else if (fg[e.Row,1].ToString() == "h3")
			{
				if (fg[e.Row,2].ToString() != m_Inith3)
					m_h3Changed = true;
			}
			else if (fg[e.Row,1].ToString() == "dh")
			{
				if (fg[e.Row,2].ToString() != m_Initdh)
					m_dhChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "B")
			{
				if (fg[e.Row,2].ToString() != m_InitB)
					m_BChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "B(初期値)")
			{
				if (fg[e.Row,2].ToString() != m_InitBStart)
					m_BStartChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "Bの増分")
			{
				if (fg[e.Row,2].ToString() != m_InitBIncrement)
					m_BIncrementChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "B1")
			{
				if (fg[e.Row,2].ToString() != m_InitB1)
					m_B1Changed = true;
			}
			else if (fg[e.Row,1].ToString() == "B2")
			{
				if (fg[e.Row,2].ToString() != m_InitB2)
					m_B2Changed = true;
			}
			else if (fg[e.Row,1].ToString() == "t")
			{
				if (fg[e.Row,2].ToString() != m_Initt)
					m_tChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "ΔS")
			{
				if (fg[e.Row,2].ToString() != m_InitDeltaS)
					m_DeltaSChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "ct(上端筋芯)")
			{
				if (fg[e.Row,2].ToString() != m_Initct)
					m_ctChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "cb(下端筋芯)")
			{
				if (fg[e.Row,2].ToString() != m_Initcb)
					m_cbChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "cl(ﾍﾞｰｽ筋芯)")
			{
				if (fg[e.Row,2].ToString() != m_Initcl)
					m_clChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "kt(かぶり)")
			{
				if (fg[e.Row,2].ToString() != m_Initkt)
					m_ktChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "kb(かぶり)")
			{
				if (fg[e.Row,2].ToString() != m_Initkb)
					m_kbChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "kl(かぶり)")
			{
				if (fg[e.Row,2].ToString() != m_Initkl)
					m_klChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "主筋(上)")
			{
				if (fg[e.Row,2].ToString() != m_InitUpperMainBar)
					m_UpperMainBarChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "主筋(下)")
			{
				if (fg[e.Row,2].ToString() != m_InitLowerMainBar)
					m_LowerMainBarChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "腹筋")
			{
				if (fg[e.Row,2].ToString() != m_InitMidBar)
					m_MidBarChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "ｽﾀｰﾗｯﾌﾟ")
			{
				if (fg[e.Row,2].ToString() != m_InitStirrup)
					m_StirrupChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "配力筋")
			{
				if (fg[e.Row,2].ToString() != m_InitTransmitBar)
					m_TransmitBarChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "ﾍﾞｰｽ筋")
			{
				if (fg[e.Row,2].ToString() != m_InitBaseBar)
					m_BaseBarChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "ｽﾀｰﾗｯﾌﾟ部材長")
			{
				if (fg[e.Row,2].ToString() != m_InitStirrupLength)
					m_StirrupLengthChanged = true;
			}
			else if (fg[e.Row,1].ToString() == "ﾍﾞｰｽ筋部材長")
			{
				if (fg[e.Row,2].ToString() != m_InitBaseBarLength)
					m_BaseBarLengthChanged = true;
			}
		}
		#region Private Method

		/// <summary>
		/// Subscribes all control, grid and form handlers; it must run exactly once per form
		/// instance, since a second call would make every handler fire twice.
		/// </summary>
		private void AddHandler()
		{
			this.txtLocation.MouseEnter+= new EventHandler(this.Control_MouseEnter);
			this.txtCode.MouseEnter+= new EventHandler(this.Control_MouseEnter);
			this.rdoNuno.MouseEnter+= new EventHandler(this.Control_MouseEnter);
			this.rdoBeta.MouseEnter+= new EventHandler(this.Control_MouseEnter);
			this.rdoDokuritu.MouseEnter+= new EventHandler(this.Control_MouseEnter);
			this.chkIsCanti.MouseEnter+= new EventHandler(this.Control_MouseEnter);
			this.cboShape.MouseEnter+= new EventHandler(this.Control_MouseEnter);
			this.chkExcept.MouseEnter+= new EventHandler(this.Control_MouseEnter);
			this.btnUpdate.MouseEnter+= new EventHandler(this.Control_MouseEnter);

			this.txtLocation.MouseLeave+= new EventHandler(this.Control_MouseLeave);
			this.txtCode.MouseLeave+= new EventHandler(this.Control_MouseLeave);
			this.rdoNuno.MouseLeave+= new EventHandler(this.Control_MouseLeave);
			this.rdoBeta.MouseLeave+= new EventHandler(this.Control_MouseLeave);
			this.rdoDokuritu.MouseLeave+= new EventHandler(this.Control_MouseLeave);
			this.chkIsCanti.MouseLeave+= new EventHandler(this.Control_MouseLeave);
			this.cboShape.MouseLeave+= new EventHandler(this.Control_MouseLeave);
			this.chkExcept.MouseLeave+= new EventHandler(this.Control_MouseLeave);
			this.btnUpdate.MouseLeave+= new EventHandler(this.Control_MouseLeave);

			// All three type radio buttons share one CheckedChanged handler.
			this.rdoNuno.CheckedChanged+= new EventHandler(this.rdo_CheckedChanged);
			this.rdoBeta.CheckedChanged+= new EventHandler(this.rdo_CheckedChanged);
			this.rdoDokuritu.CheckedChanged+= new EventHandler(this.rdo_CheckedChanged);
			this.cboShape.SelectedIndexChanged += new EventHandler(this.cboShape_SelectedIndexChanged);
			this.txtCode.TextChanged +=new EventHandler( this.txtCode_TextChanged);	
			this.chkIsCanti.CheckedChanged +=new EventHandler( this.chkIsCanti_CheckedChanged);	
			this.chkExcept.CheckedChanged +=new EventHandler( this.chkExcept_CheckedChanged);	

			this.btnUpdate.Click +=new EventHandler(this.btnUpdate_Click);
			
			this.DoubleClick += new EventHandler(this.frmFooting_DoubleClick);
			this.fg.MouseMove +=new MouseEventHandler( this.fg_MouseMove);
			this.fg.MouseLeave += new EventHandler(this.fg_MouseLeave);
			// AfterEdit is the only place the per-item change flags are raised from grid edits.
			this.fg.AfterEdit += new RowColEventHandler(this.fg_AfterEdit);
		}

		/// <summary>
		/// Builds m_Table with three string columns: F_Item (item name used by every Select
		/// filter), F_Value (the entered text) and F_Order.
		/// </summary>
		private void CreateTable()
		{
			DataColumn column = null;
			try
			{
				m_Table = new DataTable();
		
				column = new DataColumn("F_Item", typeof(System.String));
				m_Table.Columns.Add(column);
		
				column = new DataColumn("F_Value", typeof(System.String));
				m_Table.Columns.Add(column); 
		
				column = new DataColumn("F_Order", typeof(System.String));
				m_Table.Columns.Add(column); 

			}
			catch (Exception ex)
			{
				// Any failure is rethrown as ApplicationException carrying only the original
				// message.
				throw new ApplicationException(ex.Message);
			}
			finally
			{
				if (column != null)
					column.Dispose();
			}
		}

		/// <summary>
		/// Refills the shape combo for the current footing type: three shapes for rdoNuno, nine for
		/// rdoBeta, and a single shape for any other choice.
		/// </summary>
		private void SetComboList()
		{
			cboShape.Items.Clear();
			// The selection is reset before the new items are added, so no shape is preselected
			// after a type change.
			cboShape.SelectedIndex = -1;
			if (rdoNuno.Checked)
			{
				// The text of the chosen item is what btnUpdate_Click passes to Footing.GetShape.
				cboShape.Items.Add("逆Ｔ形");
				cboShape.Items.Add("Ｌ形");
				cboShape.Items.Add("逆Ｔ形・ダブル");
			}
			else if (rdoBeta.Checked)
			{
				cboShape.Items.Add("Ｌ形");
				cboShape.Items.Add("Ｉ形");
				cboShape.Items.Add("Ｌ形・立上り無し");
				cboShape.Items.Add("Ｉ形・立上り無し");
				cboShape.Items.Add("Ｉ形・段差有");
				cboShape.Items.Add("逆Ｌ形");
				cboShape.Items.Add("逆Ｉ形");
				cboShape.Items.Add("Ｌ形・ダブル");
				cboShape.Items.Add("Ｉ形・ダブル");
			}
			else
			{
				cboShape.Items.Add("かご形");
			}
		}

		/// <summary>
		/// Returns true when the h1 row exists in m_Table, its value is numeric, and it is below
		/// Footing.StandardHeight. A missing table, a missing row or non-numeric text all yield
		/// false, so the line gets the normal style.
		/// </summary>
		private bool IsLowFooting()
		{
			if (this.m_Table != null)
			{
				string filter = "F_Item = 'h1'";
				DataRow[] rows = this.m_Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
				if (rows.Length != 0)
				{
					// Information.IsNumeric guards Convert.ToSingle, so text such as an empty cell
					// cannot throw here.
					if (Information.IsNumeric(rows[0]["F_Value"]))
					{
						float h = Convert.ToSingle(rows[0]["F_Value"]);
						// The comparison is strict: an h1 equal to StandardHeight is not low.
						if (Footing.StandardHeight > h)//mm	
							return true;
					}
				}
			}

			return false;
		}

		#endregion
	}
}
