/*
 * Menu handlers and the foundation calculation for the main designer form. Calculate builds
 * footing beams from the drawing lines and attaches walls, columns, floor loads, vent holes and
 * openings. It then computes overturning moments, slab ground pressures and block loads, beam
 * design loads and stresses, and short-term ground pressures. With design set to true, it also
 * writes B, bar sizes and pitches back into the Info of lines and polygons. The results are kept
 * in m_Footings, m_Slabs and m_SlabAll and are read by the report, load-list and selection menus.
 * The static Footing fields Mt, Center and Ixy are set here as state shared across all beams.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmDesigner : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilt from scratch on each Calculate run and handed to the report form.
		/// </summary>
		private List<Slab> m_Slabs = new List<Slab>();	// 算定したｽﾗﾌﾞ
		/// <summary>
		/// Null when the drawing has no outline; in that case Footing.Center is left as it was.
		/// </summary>
		private Slab m_SlabAll = null;					// 建物全体(外形線)のｽﾗﾌﾞ

		#region 計算メニュー
		/// <summary>
		/// 基礎・ｽﾗﾌﾞ自動算定
		/// </summary>
		private void mnuCalcFooting_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// Open child forms are closed before the results they may show are rebuilt.
				CloseForms(null);
				// Calculate shows its own warning and returns false when Check2nd reports a
				// problem.
				if (!Calculate(true)) return;
				// Marks the drawing as modified because B and bar values were written into Info.
				dp.Changed = true;
				dp.Refresh();
				// 算定後の配筋の表記を確認する
				string msg = Check3rd();
				if (msg != string.Empty)
					MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 計算書作成（確定断面で応力を求め直して出力する）
		/// </summary>
		private void mnuOutputResult_Click(object sender, EventArgs e)
		{
			frmCalculate calcForm = null;
			frmResult resultForm = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				// With design false, Calculate skips B sizing and bar sizing, so stresses are
				// computed for the values already entered.
				if (!Calculate(false)) return;
				calcForm = new frmCalculate(m_Fd);
				calcForm.ShowDialog();
				// Cancelling the options dialog stops before the report; the finally block still
				// disposes the dialog.
				if (calcForm.Cancel) return;
				resultForm = new frmResult(m_Fd, dp);
				resultForm.AllItems = calcForm.AllItems;
				resultForm.Selected = calcForm.Selected;
				resultForm.OutputItems = calcForm.OutputItems;
				resultForm.PlanFontSize = calcForm.PlanFontSize;
				resultForm.StressFontSize = calcForm.StressFontSize;
				resultForm.DesignLoad = m_Fd.GetDesignLoadTable(dp);
				resultForm.DeadLoadDetail = m_Fd.GetDeadLoadDetailTable(dp);
				resultForm.Quake = m_Fd.QuakeTable;
				resultForm.Wind = m_Fd.WindTable;
				resultForm.SlabList = m_Slabs;
				resultForm.SlabAll = m_SlabAll;
				resultForm.FootingList = m_Footings;
				// The vent holes of all beams are flattened into one list for the report.
				resultForm.VentHoleList = m_Footings.SelectMany(f => f.VentHoles).ToList();
				resultForm.ShowDialog();
				// 計算書でNGとなった項目を知らせる
				if (resultForm.Message != string.Empty)
					MessageBox.Show(resultForm.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (calcForm != null) calcForm.Dispose();
				if (resultForm != null) resultForm.Dispose();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 基礎梁の設計荷重（基礎梁を選択するﾓｰﾄﾞにする。表示は dp_LineSelected）
		/// </summary>
		private void mnuDesignLoad_Click(object sender, EventArgs e)
		{
			SelectFooting(SelectedModeEnum.DLoadArea);
		}

		/// <summary>
		/// 応力図（基礎梁を選択するﾓｰﾄﾞにする。表示は dp_LineSelected）
		/// </summary>
		private void mnuStress_Click(object sender, EventArgs e)
		{
			SelectFooting(SelectedModeEnum.Stress);
		}

		private void SelectFooting(SelectedModeEnum mode)
		{
			try
			{
				// Refuses to enter a selection mode until m_Footings holds beams.
				if (m_Footings.Count == 0)
				{
					MessageBox.Show("基礎・ｽﾗﾌﾞ自動算定を行って下さい。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				CloseForms(null);
				m_Mode = mode;
				m_Command = SelectedCommandEnum.Neutral;
				SetDefaultCommandButtonFont();
				SetLayer();
				dp.Mode = ModeEnum.SelectLine;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 出図(DXF)
		/// </summary>
		private void mnuDrawing_Click(object sender, EventArgs e)
		{
			frmOutputDxf dxfForm = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				dxfForm = new frmOutputDxf(m_Fd, dp);
				dxfForm.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (dxfForm != null) dxfForm.Dispose();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 基礎ﾘｽﾄ（OKならﾘｽﾄの符号を基礎梁と人通口に書き戻す。符号はﾘｽﾄが全行に求める）
		/// </summary>
		private void mnuList_Click(object sender, EventArgs e)
		{
			frmFootingList listForm = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				listForm = new frmFootingList(m_Fd, dp);
				listForm.ShowDialog();
				if (listForm.Cancel) return;
				string[] footingLayer = { LayerEnum.LineFooting.ToString() };
				string[] ventHoleLayer = { LayerEnum.VentHole.ToString() };
				foreach (DataRow dr in listForm.Table.Rows)
				{
					string name = dr["F_Name"].ToString();
					List<HashtableEx> infos = new List<HashtableEx>();
					// A vent-hole row matches one named point. Any other row matches every footing
					// line with that name, so all segments of a beam get the same code.
					if (dr["F_Type"].ToString() == "人通口") infos.Add(dp.Points.SearchByName(ventHoleLayer, name).Info);
					else infos.AddRange(dp.Lines.SearchByName(footingLayer, name).Select(l => l.Info));
					foreach (HashtableEx info in infos) info.Set("Code", dr["F_Code"].ToString());
				}
				dp.Changed = true;
				// 符号を表示していれば描き直す
				if (chkCode.Checked)
				{
					// Codes are redrawn only while they are shown, so the labels match the new
					// Info.
					EraseCode();
					DrawCode();
				}
				dp.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (listForm != null) listForm.Dispose();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 積算
		/// </summary>
		private void mnuEstimate_Click(object sender, EventArgs e)
		{
			frmEstimate estimateForm = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				estimateForm = new frmEstimate(m_Fd, dp);
				estimateForm.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (estimateForm != null) estimateForm.Dispose();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 基礎梁配筋初期化：主筋と算定した底盤幅Bを削除し、ｽﾀｰﾗｯﾌﾟ、腹筋、ﾍﾞｰｽ筋、配力筋を最小径にする（ﾋﾟｯﾁは自動算定）
		/// </summary>
		private void mnuInitializeFooting_Click(object sender, EventArgs e)
		{
			try
			{
				if (MessageBox.Show("基礎梁の配筋を初期化します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
				// Index 0 of the bar list is used as the smallest diameter.
				string bar = Footing.GetBarList(false)[0];
				for (int i = 0; i < dp.Lines.Count; i++)
				{
					HashtableEx info = dp.Lines[i].Info;
					if (dp.Lines[i].Layer != LayerEnum.LineFooting.ToString()) continue;
					// Removing B lets the next design run widen the beam again from BStart.
					info.Remove("UpperMainBar");
					info.Remove("LowerMainBar");
					info.Remove("B");
					// The stirrup is left without an @pitch, so SetFootingBar computes the pitch
					// on the next design run.
					info.Set("Stirrup", bar);
					// ﾍﾞｰｽ筋は布基礎だけ、腹筋・配力筋は入力されているものだけ（本数はそのまま）
					if (info.ContainsKey("BaseBar")) info.Set("BaseBar", bar);
					foreach (string key in new string[] { "MidBar", "TransmitBar" })
					{
						// A count prefix is kept: a value like 2-D13 becomes 2- plus the new bar,
						// and a value without a dash becomes the bar alone.
						if (info.ContainsKey(key) && info[key].ToString() != string.Empty) info.Set(key, (info[key].ToString().Contains("-") ? info[key].ToString().Split('-')[0] + "-" : string.Empty) + bar);
					}
				}
				dp.Changed = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion

		#region ツールメニュー
		/// <summary>
		/// 設計荷重の一覧（全基礎梁）
		/// </summary>
		private void mnuLoadList_Click(object sender, EventArgs e)
		{
			try
			{
				if (m_Footings.Count == 0)
				{
					MessageBox.Show("基礎・ｽﾗﾌﾞ自動算定を行って下さい。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				StringBuilder sb = new StringBuilder();
				// Joins every beam's location and load trace into one text.
				foreach (Footing fg in m_Footings) sb.Append("■" + fg.LocationAndRange + "\r\n  w = " + fg.TraceW() + "\r\n");
				// The window is reused while it is open and recreated once disposed. A new window
				// is placed at the top-right corner of the drawing panel.
				if (m_FormDesignLoad == null || m_FormDesignLoad.IsDisposed)
				{
					m_FormDesignLoad = new frmDesignLoad(this);
					m_FormDesignLoad.Owner = this;
					m_FormDesignLoad.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormDesignLoad.Width, dp.Top));
				}
				m_FormDesignLoad.Value = sb.ToString();
				m_FormDesignLoad.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 3Dﾋﾞｭｰ
		/// </summary>
		private void mnu3D_Click(object sender, EventArgs e)
		{
			frm3D viewForm = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				viewForm = new frm3D(m_Fd, dp);
				viewForm.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (viewForm != null) viewForm.Dispose();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// ﾊﾟﾗﾒｰﾀ設定
		/// </summary>
		private void mnuParameter_Click(object sender, EventArgs e)
		{
			frmParameter parameterForm = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				parameterForm = new frmParameter(m_Fd);
				parameterForm.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (parameterForm != null) parameterForm.Dispose();
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region 基礎・ｽﾗﾌﾞの算定
		/// <summary>
		/// 整合性を確認し、基礎梁(m_Footings)とｽﾗﾌﾞ(m_Slabs)を作って荷重・応力・接地圧・必要鉄筋量を求める。
		/// designなら径だけ(ﾋﾟｯﾁ無し)や未入力の配筋を算定して線・多角形の情報に書き込む。
		/// </summary>
		private bool Calculate(bool design)
		{
			// Stops on consistency errors before any previous results are replaced.
			string msg = Check2nd();
			if (msg != string.Empty)
			{
				MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// 基礎梁と梁上の壁・柱（交差部の柱の軸力は交わる基礎梁で等分する）
			string[] wallLayer = { LayerEnum.Wall1.ToString() };
			string[] columnLayer = { LayerEnum.Column1.ToString() };
			Polygons floors = dp.Polygons.SearchByLayer(LayerEnum.Floor1.ToString());
			m_Footings = new List<Footing>();
			for (int i = 0; i < dp.Lines.Count; i++)
			{
				LineObject line = dp.Lines[i];
				// Lines flagged Except are left out of the design entirely.
				if (line.Layer != LayerEnum.LineFooting.ToString() || line.Info.ContainsKey("Except")) continue;
				Footing fg = new Footing(m_Fd, dp, line);
				foreach (LineObject l in dp.Lines.SearchDuplicatedLines(wallLayer, line))
				{
					Wall w = new Wall(m_Fd, dp, l);
					fg.Walls.Add(w);
					fg.Nl.Add(w.NL + w.NLLeft + w.NLRight);
				}
				foreach (PointObject p in dp.Points.SearchOnLine(columnLayer, line))
				{
					Column c = new Column(m_Fd, dp, p);
					fg.Columns.Add(c);
					// A column's NL is divided among the footing lines that contain its point.
					// Example: a column at the crossing of two beams gives each beam half.
					fg.Nl.Add(c.NL / dp.Lines.Count(l => l.Layer == line.Layer && l.Contains(p.Point, true)));
				}
				// 梁が負担する1階床の面荷重（固定、積載、積雪(N/m²)と負担幅(mm)、負担幅の無い床は梁の幅B）
				foreach (PolygonObject fl in floors.FindAll(f => f.GetLocation(fg.MidPoint) != PolygonLocationEnum.Outside))
				{
					// Each entry is {dead, live, snow, share width}. A missing key gives 0, and a
					// missing share width falls back to the beam width B.
					fg.FloorLoad.Add(new float[] {
						fl.Info.ContainsKey("DeadLoadName") ? m_Fd.GetDeadLoad(fl.Info["DeadLoadName"].ToString()) : 0f,
						fl.Info.ContainsKey("LiveLoadName") ? m_Fd.GetLiveLoad(fl.Info["LiveLoadName"].ToString(), LiveLoadTypeEnum.Structure) : 0f,
						fl.Info.ContainsKey("SnowLoadName") ? m_Fd.GetSnowLoad() : 0f,
						fl.Info.ContainsKey("LoadShareWidth") ? Convert.ToSingle(fl.Info["LoadShareWidth"]) : fg.B });
				}
				fg.VentHoles = m_Fd.GetVentHoles(dp, fg);
				fg.Openings = m_Fd.GetOpenings(dp, fg);
				m_Footings.Add(fg);
			}
			// 転倒ﾓｰﾒﾝﾄ
			Footing.MtQuake = GetMt(m_Fd.QuakeTable, "F_Pe");
			Footing.MtWind = GetMt(m_Fd.WindTable, "F_Pw");
			Footing.Mt = Math.Max(Footing.MtQuake, Footing.MtWind);
			// ｽﾗﾌﾞの接地圧と、ﾌﾞﾛｯｸの設計用面荷重（接地圧からｽﾗﾌﾞ自重を除く）
			m_Slabs = new List<Slab>();
			foreach (PolygonObject poly in dp.Polygons.SearchByLayer(LayerEnum.SlabArea.ToString()))
			{
				// SetSlabLoad reads m_Footings, so slabs are processed after the beam loop.
				Slab s = SetSlabLoad(new Slab(m_Fd, dp, poly), floors);
				foreach (PolygonObject block in dp.Polygons.SearchByLayer(LayerEnum.SlabBlock.ToString()))
				{
					// Block ΣL is the ground pressure without the slab's self-weight. Example: wl
					// 12.0 and ws 4.8 give 7.2.
					if (poly.IsInsideOrOnline(block)) s.Blocks.Add(new SlabBlock(block, s.wl - s.ws));
				}
				SetSlabAt(s);
				m_Slabs.Add(s);
			}
			PolygonObject outline = m_Fd.GetOutline(dp);
			m_SlabAll = outline == null ? null : SetSlabLoad(new Slab(m_Fd, dp, outline), floors);
			if (m_SlabAll != null)
			{
				m_SlabAll.MtQuake = Footing.MtQuake;
				m_SlabAll.MtWind = Footing.MtWind;
				m_SlabAll.Mt = Footing.Mt;
				// The outline centroid is converted from mm to m.
				Footing.Center = new PointF(outline.Gx / 1000f, outline.Gy / 1000f);
			}
			// 基礎梁の設計荷重：べた基礎はｽﾗﾌﾞの分布荷重、布基礎は接地圧から梁の自重を除いたもの
			foreach (Footing fg in m_Footings)
			{
				// Mat-slab beams take their loads from slab blocks; strip beams take theirs from
				// their own ground pressure.
				if (fg.IsBeta)
				{
					// Loads whose base sides coincide are summed, so a beam between two blocks
					// takes both. wb is the largest such sum, or 0 when there are no loads. Peak
					// mode multiplies ΣL by h; otherwise it multiplies by the load width.
					foreach (Slab s in m_Slabs)
					{
						foreach (SlabBlock block in s.Blocks)
						{
							DistributedLoad d = s.GetDsLoad(dp, fg, block);
							// A block that yields no load for this beam returns null and adds
							// nothing.
							if (d != null) fg.DsLoad.Add(d);
						}
					}
					// 梁の両側で同じ辺に載る荷重を足し、その最大
					fg.wb = fg.DsLoad.Select(d => fg.DsLoad.Where(d2 => d2.BaseSide.IsDuplicate(d.BaseSide))
						.Sum(d2 => d2.SigmaL * (Footing.DesignLoad == FootingLoadEnum.Peak ? d2.h : d2.GetLoadWidth()))).DefaultIfEmpty(0f).Max();
				}
				else
				{
					// 設計時、Bが入力されていなければBStartからBIncrementずつ広げ、長期接地圧を地耐力以下にする（広げても下がらなければそこまで）
					bool sizeB = design && !fg.LObject.Info.ContainsKey("B");
					// Sizing starts from BStart only in a design run where B has not been entered.
					if (sizeB) fg.B = fg.BStart;
					// Each test computes GpLong for the current B. B grows by BIncrement while
					// GpLong exceeds SoilCapacity, sizing is on and the pressure is still falling.
					// At exit, B and GpLong belong to the same width. Example: pressures 40, 33
					// and 29 against a capacity of 30 stop at BStart + 2 increments. Without
					// sizing, GpLong is computed once.
					for (float gp = float.MaxValue; (fg.GpLong = (fg.NlSum + fg.WySum + fg.Wfu + fg.Wd) / fg.Af) > Footing.SoilCapacity && sizeB && fg.GpLong < gp; fg.B += fg.BIncrement) gp = fg.GpLong;
					if (sizeB) fg.LObject.Info.Set("B", fg.B.ToString());
					// wb is the ground pressure times the width in m, minus the beam's weight.
					// Example: 29 × 600/1000 − 3.0 = 14.4.
					fg.wb = fg.GpLong * fg.B / 1000f - fg.Weight;
				}
				// SetStress uses wb, so it runs only after wb is set for this beam.
				SetStress(fg);
			}
			// 布基礎の短期接地圧：転倒ﾓｰﾒﾝﾄを図心 Cx ≧ Cy なら水平、でなければ垂直の布基礎の ΣI = Σ Af･距離² で負担
			List<Footing> nuno = m_Footings.FindAll(f => !f.IsBeta && (Footing.Cx >= Footing.Cy ? f.IsHorizontal : f.IsVertical));
			// Each entry is Af times the squared distance, in m, between the beam's position and
			// the centroid along the other axis.
			Footing.Ixy = nuno.Select(f => f.Af * (float)Math.Pow(Footing.Cx >= Footing.Cy ? f.Sy / 1000f - Footing.Cy : f.Sx / 1000f - Footing.Cx, 2)).ToList();
			// Beams outside that set, or any beam when ΣI is 0, keep GpShort equal to GpLong.
			foreach (Footing fg in m_Footings) fg.GpShort = fg.GpLong + (nuno.Contains(fg) && Footing.IxySum > 0 ? Footing.Mt * fg.OuterDistance / Footing.IxySum : 0f);
			if (!design) return true;
			// 必要鉄筋量を求めて配筋を決める
			m_Fd.GetCheckFootingTable(m_Footings).Dispose();
			foreach (Footing fg in m_Footings) SetFootingBar(fg);
			foreach (Slab s in m_Slabs) SetSlabBar(s);
			return true;
		}

		/// <summary>
		/// ｽﾗﾌﾞの荷重：周囲の基礎梁と床を集め、接地圧 wl = (ΣWs + ΣWf + ΣNl + ΣWy) / As とｽﾗﾌﾞ自重 ws
		/// </summary>
		private Slab SetSlabLoad(Slab s, Polygons floors)
		{
			// A beam counts for the slab when its midpoint lies inside the slab outline or on it.
			s.Footings = m_Footings.FindAll(f => s.Object.GetLocation(f.MidPoint) != PolygonLocationEnum.Outside);
			// Every first-floor polygon is passed in, not only the ones inside this slab.
			s.FloorAreas.AddRange(floors);
			s.ws = s.Weight / s.Area;
			// Both pressures divide by the same area, so ws is the self-weight part of wl.
			s.wl = (s.Weight + s.WfSum + s.NlSum + s.WySum) / s.Area;
			return s;
		}

		/// <summary>
		/// ｽﾗﾌﾞの必要鉄筋量(mm²/m)：4辺固定ｽﾗﾌﾞの端部ﾓｰﾒﾝﾄ（短辺 wx･lx²/12、長辺 w･lx²/24、wx = ly⁴/(lx⁴+ly⁴)･w）
		/// </summary>
		private void SetSlabAt(Slab s)
		{
			// The lever arm j is 0.875 times the effective depth, Thickness − Cl.
			float j = 0.875f * (s.Thickness - s.Cl);
			foreach (SlabBlock block in s.Blocks)
			{
				SizeF size = block.Object.MaxSize;
				// lx is the shorter side of the block's bounding size and ly the longer, both in
				// m.
				double lx = Math.Min(size.Width, size.Height) / 1000.0, ly = Math.Max(size.Width, size.Height) / 1000.0;
				// Example: lx 3 and ly 4 give 256 / 337 ≈ 0.76, so about 76% of ΣL goes to the
				// short direction.
				float wx = block.SigmaL * (float)(Math.Pow(ly, 4) / (Math.Pow(lx, 4) + Math.Pow(ly, 4)));
				// The factor 1,000,000 converts the kN·m moment into N·mm before dividing by ft ×
				// j.
				float atShort = 1000000f * wx * (float)(lx * lx) / 12f / (Footing.ftlSmall * j);
				float atLong = 1000000f * block.SigmaL * (float)(lx * lx) / 24f / (Footing.ftlSmall * j);
				// 横長のﾌﾞﾛｯｸでは縦筋が短辺方向
				bool isLandscape = size.Width >= size.Height;
				// Each direction keeps the largest requirement over all blocks. atH and atV only
				// grow, so they rely on a fresh Slab for each run.
				s.atH = Math.Max(s.atH, isLandscape ? atLong : atShort);
				s.atV = Math.Max(s.atV, isLandscape ? atShort : atLong);
			}
		}

		/// <summary>
		/// 基礎梁の開口(ｽﾊﾟﾝ)ごとの長期応力(ML, QL)と水平力時応力(MH, QH, MF, MS, QS)、梁の設計応力
		/// </summary>
		private void SetStress(Footing fg)
		{
			foreach (Opening op in fg.Openings)
			{
				// Walls are matched by exact equality between their endpoints and the opening
				// ends. When nothing matches the wall stays null, and later steps treat it as a
				// zero-length wall.
				op.LeftWall = fg.Walls.Find(w => w.Object.Right.Equals(op.Start));
				op.RightWall = fg.Walls.Find(w => w.Object.Left.Equals(op.End));
				// Cantilever openings add wf on top of the beam load.
				op.w = fg.wb + (op.IsCanti ? op.wf : 0f);
				op.MLmid = op.GetMLmid();
				op.MLleft = op.GetMLend(true);
				op.MLright = op.GetMLend(false);
				op.QL = op.GetQL();
				float[] mh = GetMH(fg, op);
				fg.MhPlus.Add(new BeamStress(op.Start, mh[0], op.End, mh[1]));
				fg.MhMinus.Add(new BeamStress(op.Start, mh[2], op.End, mh[3]));
				op.MHleft = mh[0];
				op.MHright = mh[1];
				op.QHPlus = op.GetQH(true);
				op.QHMinus = op.GetQH(false);
				op.QH = Math.Max(Math.Abs(op.QHPlus), Math.Abs(op.QHMinus));
				op.MHupperPlus = op.GetMHupper(true);
				op.MHlowerPlus = op.GetMHlower(true);
				op.MHupperMinus = op.GetMHupper(false);
				op.MHlowerMinus = op.GetMHlower(false);
				// MF extends MH at the wall face by QH times half the wall length; /2000 is mm to
				// m halved.
				op.MFleft = op.MHleft + op.QH * (op.LeftWall == null ? 0f : op.LeftWall.Length / 2000f);
				op.MFright = op.MHright + op.QH * (op.RightWall == null ? 0f : op.RightWall.Length / 2000f);
				// Wall structures add the absolute values of ML and MF; other structures add the
				// signed ML and MH.
				op.MSleft = m_Fd.IsWallStructure ? Math.Abs(op.MLleft) + Math.Abs(op.MFleft) : op.MLleft + op.MHleft;
				op.MSright = m_Fd.IsWallStructure ? Math.Abs(op.MLright) + Math.Abs(op.MFright) : op.MLright + op.MHright;
				// The short-term shear is QL plus 1.5 times QH.
				op.QS = op.QL + 1.5f * op.QH;
			}
			// 正の曲げは上端筋、負の曲げは下端筋。短期の端部は加力方向で正負が入れ替わる
			List<float> ml = fg.Openings.SelectMany(o => new float[] { o.MLmid, o.MLleft, o.MLright }).DefaultIfEmpty(0f).ToList();
			// The largest short-term end magnitude is applied to both top and bottom, because the
			// loading direction swaps their signs.
			float ms = fg.Openings.SelectMany(o => new float[] { o.MSleft, o.MSright }).Select(v => Math.Abs(v)).DefaultIfEmpty(0f).Max();
			// Negative long-term moments load the bottom bars, so their magnitude goes to
			// BeamMLlower; either value can be 0.
			fg.BeamMLupper = Math.Max(0f, ml.Max());
			fg.BeamMLlower = Math.Max(0f, -ml.Min());
			fg.BeamQL = fg.Openings.Select(o => Math.Abs(o.QL)).DefaultIfEmpty(0f).Max();
			fg.BeamMSupper = Math.Max(fg.BeamMLupper, ms);
			fg.BeamMSlower = Math.Max(fg.BeamMLlower, ms);
			fg.BeamQS = fg.Openings.Select(o => Math.Abs(o.QS)).DefaultIfEmpty(0f).Max();
			// せん断ｽﾊﾟﾝ比による割増 α = 4 / (M / (Q･d) + 1)、1 ≦ α ≦ AlphaMax
			float qd = fg.BeamQL * (fg.D - fg.ct);
			// qd uses the effective depth D − ct, and α stays 1 when there is no shear. Example: M
			// 20 kN·m, Q 40 kN and d 500 mm give 1000 × 20 / 20000 = 1, so α = 4 / 2 = 2, which is
			// then capped at AlphaMax.
			fg.Alpha = qd > 0 ? Math.Min(Footing.AlphaMax, Math.Max(1f, 4f / (1000f * fg.BeamMLmax / qd + 1f))) : 1f;
		}

		/// <summary>
		/// 開口両端の水平力時ﾓｰﾒﾝﾄ {左正, 右正, 左負, 右負}。壁構造は隣の耐力壁の短期軸力から
		/// MH = NS･Lw･{1 + a / (2･H･η)}、それ以外は柱と軸組耐力壁端部の短期軸力を基礎梁(単純梁)の集中荷重とする。
		/// </summary>
		private float[] GetMH(Footing fg, Opening op)
		{
			if (m_Fd.IsWallStructure)
			{
				// k is 1 + a / (2·H·η), where a is StandardHeight + StandardDepth.
				float k = 1f + (Footing.StandardHeight + Footing.StandardDepth) / (2f * m_Fd.WallHeight * m_Fd.Inflection);
				// The left wall gives a negative moment and the right wall a positive one; the
				// minus loading case flips both signs.
				float left = op.LeftWall == null ? 0f : -Math.Max(Math.Abs(op.LeftWall.NSLeft), Math.Abs(op.LeftWall.NSRight)) * op.LeftWall.Length / 1000f * k;
				float right = op.RightWall == null ? 0f : Math.Max(Math.Abs(op.RightWall.NSLeft), Math.Abs(op.RightWall.NSRight)) * op.RightWall.Length / 1000f * k;
				return new float[] { left, right, -left, -right };
			}
			// 荷重 {位置, 正加力, 負加力}
			List<float[]> loads = fg.Columns.Select(c => new float[] { Position(fg, c.Point), c.NSPlus, c.NSMinus }).ToList();
			foreach (Wall w in fg.Walls.FindAll(w => w.Type == WallTypeEnum.FrameBearing))
			{
				loads.Add(new float[] { Position(fg, w.Start), w.NSLeftPlus, w.NSLeftMinus });
				loads.Add(new float[] { Position(fg, w.End), w.NSRightPlus, w.NSRightMinus });
			}
			float[] ret = new float[4];
			for (int i = 0; i < 4; i++)
			{
				// i = 0 and 1 are the start and end under plus loading; i = 2 and 3 are the same
				// under minus loading. p[1 + i/2] picks the matching force.
				float x = Position(fg, i % 2 == 0 ? op.Start : op.End), l = fg.Length;
				// Simple-beam moment at x from a load P at a: P·x·(l−a)/l when x ≤ a, otherwise
				// P·a·(l−x)/l. Example: P 10, l 4000, a 1000 and x 2000 give
				// 10·1000·2000/4000/1000 = 5.
				ret[i] = loads.Sum(p => p[1 + i / 2] * (x <= p[0] ? x * (l - p[0]) : p[0] * (l - x)) / l) / 1000f;
			}
			return ret;
		}

		/// <summary>
		/// 基礎梁の左(下)端からの距離(mm)
		/// </summary>
		private static float Position(Footing fg, PointF point)
		{
			return DrawingPanel.GetDistanceFromPtoP(fg.LObject.Left, point);
		}

		/// <summary>
		/// 転倒ﾓｰﾒﾝﾄ：各階の層せん断力 x 階高の和の、X・Y方向の大きい方(kN･m)
		/// </summary>
		private static float GetMt(DataTable table, string column)
		{
			// A null table yields 0. Each direction sums shear × height over its rows, and the
			// larger direction is returned. Example: X rows 50 × 3 and 30 × 6 give 330.
			float mt = 0f;
			if (table == null) return mt;
			foreach (string direction in new string[] { "X", "Y" })
			{
				float m = 0f;
				foreach (DataRow dr in table.Select("F_Direction = '" + direction + "'")) m += Convert.ToSingle(dr[column]) * Convert.ToSingle(dr["F_Height"]);
				mt = Math.Max(mt, m);
			}
			return mt;
		}

		/// <summary>
		/// 基礎梁の配筋を決める：未入力の主筋は必要鉄筋量から、ﾋﾟｯﾁの無いｽﾀｰﾗｯﾌﾟ・ﾍﾞｰｽ筋は必要ﾋﾟｯﾁを丸めて
		/// </summary>
		private void SetFootingBar(Footing fg)
		{
			HashtableEx info = fg.LObject.Info;
			// Only empty main bars are sized, from the larger of the long- and short-term required
			// areas. The assignment updates both the Footing and Info.
			if (fg.UpperMainBar == string.Empty) info.Set("UpperMainBar", fg.UpperMainBar = Footing.GetMainBar(Math.Max(fg.BeamUpperAtl, fg.BeamUpperAts), fg.IsDouble));
			if (fg.LowerMainBar == string.Empty) info.Set("LowerMainBar", fg.LowerMainBar = Footing.GetMainBar(Math.Max(fg.BeamLowerAtl, fg.BeamLowerAts), fg.IsDouble));
			// When IsMainBarSame is set and a common bar exists, top and bottom are both replaced
			// by it.
			string same = Footing.GetMainBar(fg.UpperMainBar, fg.LowerMainBar);
			if (Footing.IsMainBarSame && same != string.Empty)
			{
				info.Set("UpperMainBar", fg.UpperMainBar = same);
				info.Set("LowerMainBar", fg.LowerMainBar = same);
			}
			// A stirrup without @ carries a diameter only. Its pitch is the smaller of the
			// long-term and short-term pitches, each rounded and clamped.
			if (fg.Stirrup.IndexOf("@") == -1)
			{
				float pitch = Math.Min(GetPitch(Footing.GetStirrupPitch(fg, fg.BeamQL, fg.Alpha, false), Footing.StirrupPitchRound, Footing.StirrupPitchMin, Footing.StirrupPitchMax),
					GetPitch(Footing.GetStirrupPitch(fg, fg.BeamQS, fg.Alpha, true), Footing.StirrupPitchRound, Footing.StirrupPitchMin, Footing.StirrupPitchMax));
				info.Set("Stirrup", fg.Stirrup = fg.Stirrup + "@" + pitch);
			}
			// Only strip beams get base bars. The pitch is the smaller of the strength pitch and
			// the clearance pitch.
			if (!fg.IsBeta && fg.BaseBar.IndexOf("@") == -1)
				info.Set("BaseBar", fg.BaseBar = fg.BaseBar + "@" + GetPitch(Math.Min(fg.BasePitchByAt, fg.BasePitchByCl), Footing.BaseBarPitchRound, Footing.BaseBarPitchMin, Footing.BaseBarPitchMax));
		}

		/// <summary>
		/// ｽﾗﾌﾞ筋を決める：ﾋﾟｯﾁの無い筋に必要鉄筋量からﾋﾟｯﾁを付ける。最小ﾋﾟｯﾁを下回る時は径を上げる
		/// </summary>
		private void SetSlabBar(Slab s)
		{
			string[] keys = { "HBar", "VBar", "HLowerBar", "VLowerBar" };
			string[] bars = { s.HBar, s.VBar, s.HLowerBar, s.VLowerBar };
			List<string> list = Footing.GetBarList(false);
			// Only the top bars are set unless the slab is double. Even indices are horizontal and
			// use atH; odd indices are vertical and use atV.
			for (int i = 0; i < (s.IsDouble ? 4 : 2); i++)
			{
				if (bars[i].IndexOf("@") != -1) continue;
				// Starts from the entered bar or Slab.MinBar, whichever lies later in the list.
				int n = Math.Max(list.IndexOf(bars[i]), list.IndexOf(Slab.MinBar));
				float pitch;
				while ((pitch = GetPitch(1000f * Footing.GetBarArea(list[n]) / (i % 2 == 0 ? s.atH : s.atV), Slab.PitchRound, 0f, Slab.MaxPitch)) < Slab.MinPitch && list[n] != Slab.MaxBar) n++;
				// At MaxBar the pitch is raised to MinPitch even if strength asks for less.
				bars[i] = list[n] + "@" + Math.Max(pitch, Slab.MinPitch);
				s.Object.Info.Set(keys[i], bars[i]);
			}
			// Bottom bars that were not processed keep their original strings.
			s.HBar = bars[0];
			s.VBar = bars[1];
			s.HLowerBar = bars[2];
			s.VLowerBar = bars[3];
		}

		/// <summary>
		/// 必要ﾋﾟｯﾁを丸め寸法で切り捨て、最小・最大ﾋﾟｯﾁの範囲にする（0・無限大・非数は最大ﾋﾟｯﾁ）
		/// </summary>
		private static float GetPitch(float pitch, float round, float min, float max)
		{
			// !(pitch > 0) catches zero, negative values and NaN, and infinity exceeds max.
			// Example: 187 with rounding 25, min 100 and max 300 gives 175.
			if (!(pitch > 0f) || pitch > max) pitch = max;
			return Math.Max(min, (float)Math.Floor(pitch / round) * round);
		}
		#endregion
	}
}
