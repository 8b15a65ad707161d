/*
 * Opens the calculation report, footing list, estimate, project info, parameter and small dialogs
 * as the main window does, on a hand-built one-beam, one-slab project from NewProject. Each dialog
 * is shown without a main window, driven through its private grid and buttons, and its outputs or
 * Footing's static settings are then checked. MessageBoxes closes Mono's message boxes from a
 * timer and keeps their texts, so a test can assert which messages appeared. Pump runs the message
 * loop between steps, and LayOut renders print pages to bitmaps without a printer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using FootingDesigner;
using SYRALIO;
using Xunit;

namespace Tests
{
	/// <summary>
	/// With parallelization off, the tests of this collection never run at the same time as other
	/// test classes. This keeps the static Footing and Slab settings they change from meeting
	/// another test's values.
	/// </summary>
	[CollectionDefinition("Dialogs", DisableParallelization = true)]
	public class DialogsCollection
	{
	}

	/// <summary>
	/// The dialogs of the calculation menu, the project info and the parameters, opened as the main window opens them.
	/// They set Footing's shared settings, so they run apart from the other tests.
	/// </summary>
	[Collection("Dialogs")]
	public class DialogsTests
	{
		/// <summary>
		/// Controls are searched for through all nested containers and the first match is taken. A
		/// missing name throws instead of returning null.
		/// </summary>
		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		// Closes the message boxes the forms show (the timer ticks under their modal loop too) and keeps their texts.
		private class MessageBoxes : IDisposable
		{
			public readonly List<string> Texts = new List<string>();
			private readonly Timer m_Timer = new Timer();

			public MessageBoxes()
			{
				m_Timer.Interval = 100;
				m_Timer.Tick += (sender, e) =>
				{
					// Mono's message boxes are found by the type name MessageBoxForm. Their text
					// is read from the private field msgbox_text before they are closed.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
					{
						Texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
						f.Close();
					}
				};
				m_Timer.Start();
			}

			public void Dispose()
			{
				m_Timer.Dispose();
			}
		}

		/// <summary>
		/// Runs queued window messages and timer ticks for the given time, so shown forms lay out
		/// and message boxes get closed.
		/// </summary>
		private static void Pump(int milliseconds)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (sw.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		// Lays the document's pages out on A4 bitmaps as PrintDocument.Print does: Mono prints and previews only
		// on an installed (CUPS) printer.
		private static int LayOut(PrintDocument document)
		{
			// OnPrintPage is protected, so it is invoked through reflection to raise PrintPage
			// just as printing would.
			MethodInfo onPrintPage = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
			int pages = 0;
			PrintPageEventArgs e;
			do
			{
				// 827 x 1169 pixels is A4 at 100 per inch, with 100 pixel margins on each side.
				Bitmap page = new Bitmap(827, 1169);
				e = new PrintPageEventArgs(Graphics.FromImage(page), new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), new PageSettings());
				onPrintPage.Invoke(document, new object[] { e });
				pages++;
			} while (e.HasMorePages && pages < 100);
			return pages;
		}

		// A mat-footing project of one strip footing line (its lower bar below the minimum) and one slab area on
		// X1-X2/Y1-Y2, named as the main window names them.
		private static DrawingPanel NewProject(Fd fd)
		{
			// FootingType and UseBeamAtMin are static on Footing, so they stay set for every later
			// Footing until changed.
			fd.Structure = "壁構造";
			fd.Policy = "ﾃｽﾄ用の設計方針";
			fd.DrawingArea = new SizeF(7280f, 5460f);
			fd.FloorHeight = new float[] { 2900f, 2800f };
			Footing.FootingType = "べた基礎";
			Footing.UseBeamAtMin = true;
			DrawingPanel dp = new DrawingPanel();
			string layer = LayerEnum.BaseLine.ToString();
			// Grid lines X1 at x = 0 and X2 at 3640, Y1 at y = 0 and Y2 at 2730. The footing line
			// lies on Y1 from X1 to X2, which gives the location Y1通り X1～X2 checked in the list.
			dp.BaseLines.Add(new PointF(0, -500), new PointF(0, 3000), "X1", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, layer);
			dp.BaseLines.Add(new PointF(3640, -500), new PointF(3640, 3000), "X2", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, layer);
			dp.BaseLines.Add(new PointF(-500, 0), new PointF(4000, 0), "Y1", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, layer);
			dp.BaseLines.Add(new PointF(-500, 2730), new PointF(4000, 2730), "Y2", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, layer);
			PointF[] box = { new PointF(0, 0), new PointF(3640, 0), new PointF(3640, 2730), new PointF(0, 2730) };
			PolygonObject outline = new PolygonObject(box);
			outline.Layer = LayerEnum.Outline.ToString();
			dp.Polygons.Add(outline);
			LineObject line = new LineObject(new PointF(0, 0), new PointF(3640, 0));
			line.Layer = LayerEnum.LineFooting.ToString();
			line.Name = Fd.GetLineName(line);
			line.Info.Set("Type", "布基礎");
			line.Info.Set("Shape", FootingShapeEnum.NunoTi.ToString());
			line.Info.Set("UpperMainBar", "1-D13");
			line.Info.Set("LowerMainBar", "1-D13");
			line.Info.Set("Stirrup", "D10@200");
			line.Info.Set("BaseBar", "D10@200");
			dp.Lines.Add(line);
			// The slab covers the same 3640 x 2730 box as the outline and is 150 thick.
			PolygonObject slab = new PolygonObject(box);
			slab.Layer = LayerEnum.SlabArea.ToString();
			slab.Name = Fd.GetPolygonName(slab);
			slab.Info.Set("t", "150");
			slab.Info.Set("HBar", "D13@200");
			slab.Info.Set("VBar", "D10@200");
			dp.Polygons.Add(slab);
			return dp;
		}

		[Fact]
		public void CalculationReport_LaysOutThePagesOfTheTickedItems_GathersTheNgChecks_AndRefusesPrintingInTheSample()
		{
			Fd fd = new Fd();
			DrawingPanel dp = NewProject(fd);
			using (MessageBoxes messages = new MessageBoxes())
			using (frmCalculate calc = new frmCalculate(fd))
			{
				calc.Show();
				C1FlexGridEx grid = Find<C1FlexGridEx>(calc, "fg");
				// the load chapters (they need the load tables) are unticked; the later items are numbered on
				for (int r = 1; r < grid.Rows.Count; r++)
					if (new[] { "設計荷重", "軸力図", "地震力・風圧力" }.Contains(grid[r, 2])) grid[r, 3] = false;
				Find<Button>(calc, "btnOk").PerformClick();
				// Cancel stays false only when OK closed the dialog with the choices taken.
				Assert.False(calc.Cancel);
				// The first two entries of Selected are skipped. The later items are numbered on
				// from 1 because the load chapters are unticked.
				Assert.Equal(new[] { "1. 一般事項", "  1.1 建物概要", "  1.2 設計方針", "  1.3 許容応力度", "2. 基礎の設計" }, calc.Selected.Skip(2).Take(5));
				Assert.Equal(new[] { " 表紙", " 目次", "  1.1 建物概要", "  1.2 設計方針", "  1.3 許容応力度", "  2.1 基礎伏図", "  2.2 スラブの検討", "  2.3 基礎梁の検討" }, calc.OutputItems);

				using (frmResult result = new frmResult(fd, dp))
				{
					// The report form gets the same choices, fonts and member lists the main
					// window would hand it.
					result.AllItems = calc.AllItems;
					result.Selected = calc.Selected;
					result.OutputItems = calc.OutputItems;
					result.PlanFontSize = calc.PlanFontSize;
					result.StressFontSize = calc.StressFontSize;
					result.FootingList = dp.Lines.Where(l => l.Layer == LayerEnum.LineFooting.ToString()).Select(l => new Footing(fd, dp, l)).ToList();
					result.SlabList = dp.Polygons.Where(p => p.Layer == LayerEnum.SlabArea.ToString()).Select(p => new Slab(fd, dp, p)).ToList();
					result.VentHoleList = new List<VentHole>();
					result.Show();
					// Showing the form builds its preview, which needs the message loop to run.
					Pump(500);
					// "全て" starts the pages over from the cover
					Find<ComboBox>(result, "cboItem").SelectedIndex = 0;
					PrintPreviewControl prv = Find<PrintPreviewControl>(result, "prv");
					int pages = LayOut(prv.Document);
					// one page each up to the plan, the slab list and its checks (new pages at <<転倒及び短期の検討>> and
					// <<配筋>>), the beam and vent hole lists, the beam check and the vent hole check's heading
					Assert.Equal(14, pages);
					// every page laid out is numbered and counted, the last one too
					Assert.Equal(pages + 1, prv.Rows);
					Assert.Equal("・基礎梁の検討でNGが出ています。(Y1通り X1～X2)\r\n", result.Message);
					// with grid lines that have no names, the beam checks of both structures still draw their ground line
					foreach (LineObject baseLine in dp.BaseLines) baseLine.Name = string.Empty;
					ComboBox item = Find<ComboBox>(result, "cboItem");
					foreach (string structure in new[] { "壁構造", "軸組構造" })
					{
						fd.Structure = structure;
						item.SelectedIndex = 0;
						item.SelectedItem = "  2.3 基礎梁の検討";
						// Starting again from index 0 and then picking only the beam check lays
						// out that item alone, 4 pages for each structure.
						Assert.Equal(4, LayOut(prv.Document));
					}
					// With no printer installed, the only message allowed is the one
					// InvalidPrinterException gives.
					Assert.DoesNotContain(messages.Texts, t => t != new InvalidPrinterException(new PrinterSettings()).Message);

					((ToolStripMenuItem)Find<MenuStrip>(result, "mnu").Items["mnuFile"]).DropDownItems["mnuPrint"].PerformClick();
					Assert.Equal("サンプル版では利用できません。", messages.Texts.Last());
				}
			}
		}

		[Fact]
		public void FootingListAndEstimate_ListTheProjectsFootingsAndQuantities()
		{
			Fd fd = new Fd();
			DrawingPanel dp = NewProject(fd);
			using (MessageBoxes messages = new MessageBoxes())
			{
				using (frmFootingList list = new frmFootingList(fd, dp))
				{
					list.Show();
					// The project has one footing line, so the table has a single row.
					DataRow row = list.Table.Rows.Cast<DataRow>().Single();
					Assert.Equal(new object[] { dp.Lines[0].Name, "布基礎", "逆Ｔ形", "Y1通り X1～X2", "1-D13", "1-D13", "D10@200", "D10@200", "001" },
						new[] { "F_Name", "F_Type", "F_Shape", "F_Location", "F_UpperMainBar", "F_LowerMainBar", "F_Stirrup", "F_BaseBar", "F_Number" }.Select(c => row[c]));
					// OK needs a code on every footing
					Find<Button>(list, "btnOk").PerformClick();
					// The refusal is shown in a message box, which Pump gives the timer time to
					// close and record.
					Pump(300);
					Assert.True(list.Cancel);
					Assert.Equal("設定に不備があります。", messages.Texts.Single());
					// Row 1 of the grid is the single footing, since row 0 is the header.
					Find<C1FlexGridEx>(list, "fg")[1, "F_Code"] = "FG1";
					Find<Button>(list, "btnOk").PerformClick();
					Assert.False(list.Cancel);
					Assert.Equal("FG1", row["F_Code"]);
				}
				using (frmEstimate estimate = new frmEstimate(fd, dp))
				{
					estimate.Show();
					C1FlexGridEx fg = Find<C1FlexGridEx>(estimate, "fg");
					// Each grid row from 1 becomes eight invariant strings from columns 1 to 8, so
					// index 0 here is grid column 1.
					string[][] rows = Enumerable.Range(1, fg.Rows.Count - 1).Select(r => Enumerable.Range(1, 8).Select(c => Convert.ToString(fg[r, c], CultureInfo.InvariantCulture)).ToArray()).ToArray();
					// slab concrete 3.64 x 2.73 x 0.15, and the concrete total with the footing's
					float footing = Convert.ToSingle(rows[0][2], CultureInfo.InvariantCulture);
					Assert.Equal(new[] { "ｺﾝｸﾘｰﾄ", "ｽﾗﾌﾞ" }, rows[1].Take(2));
					// 3.64 x 2.73 = 9.9372 m², and times 0.15 this is 1.49058 m³.
					Assert.Equal(1.49058f, Convert.ToSingle(rows[1][2], CultureInfo.InvariantCulture), 4);
					Assert.Equal(footing + 1.49058f, Convert.ToSingle(rows[2][2], CultureInfo.InvariantCulture), 4);
					Assert.Equal("合計", rows[2][0]);
					// slab bars: weight = unit weight x length x quantity, summed per member type
					string[] d13 = rows.Single(r => r[0] == "ｽﾗﾌﾞ筋" && r[1] == "D13");
					// Weight per bar size is the unit weight x the length in index 3 x the count
					// in index 5, checked against index 7.
					Assert.Equal(Footing.GetBarWeight("D13") * Convert.ToSingle(d13[3], CultureInfo.InvariantCulture) * Convert.ToInt32(d13[5]), Convert.ToSingle(d13[7], CultureInfo.InvariantCulture), 3);
					float slabBars = rows.Where(r => r[0] == "ｽﾗﾌﾞ筋").Sum(r => Convert.ToSingle(r[7], CultureInfo.InvariantCulture));
					// The row straight after the last slab bar row holds their summed weight.
					Assert.Equal(slabBars, Convert.ToSingle(rows[Array.FindLastIndex(rows, r => r[0] == "ｽﾗﾌﾞ筋") + 1][7], CultureInfo.InvariantCulture), 3);
				}
				// two alike openings without a stirrup of their own are one group, numbered after the footing
				foreach (float x in new[] { 1000f, 2600f })
				{
					PointObject hole = new PointObject(new PointF(x, 0));
					hole.Layer = LayerEnum.VentHole.ToString();
					hole.Name = Fd.GetPointName(hole);
					hole.Info.Set("Width", "600");
					hole.Info.Set("Height", "350");
					dp.Points.Add(hole);
				}
				using (frmFootingList list = new frmFootingList(fd, dp))
				{
					list.Show();
					// Both openings share the number 002, the next after the footing's 001.
					Assert.Equal(new[] { "002", "002" }, list.Table.Rows.Cast<DataRow>().Where(r => (string)r["F_Type"] == "人通口").Select(r => r["F_Number"]));
				}
				// The one message is the refusal from the first list's OK.
				Assert.Single(messages.Texts);
			}
		}

		[Fact]
		public void ProjectInfo_SavedAsInfoXml_IsReadBackOverTheDefaultsItsSwitchesSet()
		{
			// A fresh GUID in the file name keeps runs from sharing a file. The file is deleted in
			// the finally block.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".Info.xml");
			Fd fd = new Fd();
			using (MessageBoxes messages = new MessageBoxes())
			{
				try
				{
					using (frmInfo info = new frmInfo(fd))
					{
						// set before showing, as the main window does
						info.JobTitle = "ﾃｽﾄ邸";
						info.Title = "ﾃｽﾄ邸 基礎計算書";
						info.Structure = "壁構造";
						info.BuildSize = "２階建て";
						info.FloorHeight = new float[] { 2950f, 2750f };
						info.FootingType = "べた基礎";
						info.SlabThickness = 200f;
						info.QuakeX = new float[] { 12.5f, 7.5f };
						info.Policy = "ﾃｽﾄ用の設計方針";
						info.Show();
						// SaveData is private, so it is reached through reflection, on the form
						// shown with the values set above.
						typeof(frmInfo).GetMethod("SaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(info, new object[] { file });
					}
					using (frmInfo info = new frmInfo(new Fd()))
					{
						// a 2-storey CSV import hands in one value per floor; the template holds four
						info.WindX = info.WindY = info.QuakeX = info.QuakeY = new float[] { 1f, 2f };
						info.Show();
						// LoadData reads the file over the defaults the switches set above.
						typeof(frmInfo).GetMethod("LoadData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(info, new object[] { file });
						Assert.Equal(new object[] { "ﾃｽﾄ邸", "ﾃｽﾄ邸 基礎計算書", "壁構造", 2, "べた基礎", 200f, "ﾃｽﾄ用の設計方針" },
							new object[] { info.JobTitle, info.Title, info.Structure, info.NofStories, info.FootingType, info.SlabThickness, info.Policy });
						Assert.Equal(new[] { 2950f, 2750f }, info.FloorHeight);
						// Only the first two quake values are compared, since the loaded array can
						// hold more.
						Assert.Equal(new[] { 12.5f, 7.5f }, info.QuakeX.Take(2));
					}
					DataSet ds = new DataSet();
					ds.ReadXml(file);
					// The saved file is a DataSet named Shc, whose Info table holds F_Key and
					// F_Value pairs.
					Assert.Equal("Shc", ds.DataSetName);
					Assert.Equal("ﾃｽﾄ邸", ds.Tables["Info"].Select("F_Key = 'JobTitle'").Single()["F_Value"]);
				}
				finally
				{
					File.Delete(file);
				}
				Assert.Empty(messages.Texts);
			}
		}

		[Fact]
		public void Parameters_EditedInTheGrid_ReachFootingOnOk_OnlyWhenTheyPassTheCheck()
		{
			Fd fd = new Fd();
			fd.ReadParameter();
			// SgRc and StandardThickness are static, so they are kept here and restored in the
			// finally block.
			float sgRc = Footing.SgRc, thickness = Slab.StandardThickness;
			using (MessageBoxes messages = new MessageBoxes())
			using (frmParameter form = new frmParameter(fd))
			{
				try
				{
					form.Show();
					C1FlexGridEx fg = Find<C1FlexGridEx>(form, "fg");
					// Finds the one row whose F_Item is the given name, and throws when there is
					// none or more than one.
					Func<string, int> rowOf = item => Enumerable.Range(1, fg.Rows.Count - 1).Single(r => (string)fg[r, "F_Item"] == item);
					int row = rowOf("SgRc"), round = rowOf("SlabPitchRound");
					// A negative unit weight fails the check, so OK shows the message and leaves
					// Footing.SgRc unchanged.
					fg[row, "F_Value"] = "-1";
					Find<Button>(form, "btnOk").PerformClick();
					Pump(300);
					Assert.Equal(new[] { "設定に不備があります。" }, messages.Texts);
					Assert.Equal(sgRc, Footing.SgRc);
					fg[row, "F_Value"] = (sgRc + 1f).ToString();
					object roundValue = fg[round, "F_Value"];
					// A non-numeric rounding value fails the check too, even though SgRc is now
					// valid, and SgRc is again not applied.
					fg[round, "F_Value"] = "abc";
					Find<Button>(form, "btnOk").PerformClick();
					Pump(300);
					Assert.Equal(new[] { "設定に不備があります。", "設定に不備があります。" }, messages.Texts);
					fg[round, "F_Value"] = roundValue;
					fg[rowOf("StandardThickness"), "F_Value"] = "200";
					// With every value valid, OK closes the form and copies the edited values into
					// the statics of Footing and Slab.
					Find<Button>(form, "btnOk").PerformClick();
					Assert.False(form.Cancel);
					Assert.Equal(sgRc + 1f, Footing.SgRc);
					Assert.Equal(200f, Slab.StandardThickness);
				}
				finally
				{
					// The statics are restored even when an assertion fails, since other tests
					// read them.
					Footing.SgRc = sgRc;
					Slab.StandardThickness = thickness;
				}
			}
		}

		[Fact]
		public void Dialogs_OpenWithTheirResources()
		{
			Fd fd = new Fd();
			// no hardware but the anchor bolt
			fd.HardwareTable = new DataTable();
			fd.HardwareTable.Columns.Add("F_Type");
			fd.HardwareTable.Columns.Add("F_Name");
			fd.HardwareTable.Columns.Add("F_Order");
			fd.HardwareTable.Columns.Add("F_Show", typeof(bool));
			using (MessageBoxes messages = new MessageBoxes())
			{
				// Each dialog must open without a message box and with its icon loaded from its
				// resources.
				foreach (Form form in new Form[] { new frmConfig(), new frmVersion(), new frmWaiting(), new frmAnchorBolt(fd) })
				{
					form.Show();
					Assert.NotNull(form.Icon);
					form.Close();
				}
				Assert.Empty(messages.Texts);
			}
			// The resource set must exist for the invariant culture: createIfNotExists is true and
			// tryParents is false.
			Assert.NotNull(new ResourceManager("FootingDesigner.Properties.Resources", typeof(Fd).Assembly).GetResourceSet(CultureInfo.InvariantCulture, true, false));
		}
	}
}
