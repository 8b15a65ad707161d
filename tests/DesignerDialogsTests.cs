/*
 * Opens each property dialog on an object of a small plan, finds its controls by name, enters
 * values, presses 更新 and checks the keys written into the object's Info. Grid parameters are
 * reached by scanning the F_Item column from row 1 for the item's label and writing F_Value in
 * that row. Footing.FootingType and Footing.UseBarCenter are static, so the footing tests set them
 * before building a form and reset them in finally blocks to べた基礎 with bar centres.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FootingDesigner;
using SYRALIO;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The property dialogs the main window opens on an object of the plan: each shows the object's
	/// values and writes the edited ones back into it when 更新 is pressed. They set Footing's shared
	/// footing type, so they run apart from the other tests.
	/// </summary>
	[Collection("Dialogs")]
	public class DesignerDialogsTests
	{
		private static T Find<T>(Control form, string name) where T : Control
		{
			// Searches all nested child controls and takes the first match; a missing name throws
			// on the empty array, and a control of another type fails the cast.
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>A plan with grid lines X1, X2 and Y1 and one object on it.</summary>
		private static DrawingPanel Plan(LineObject line)
		{
			DrawingPanel dp = new DrawingPanel();
			// X1 and X2 run up at x = 0 and 3640 and Y1 runs along y = 0, so a line from (0,0) to
			// (3640,0) lies on Y1 between X1 and X2, which is what the location text in the first
			// test depends on.
			dp.BaseLines.Add(new LineObject(new PointF(0, 0), new PointF(0, 3640), "X1"));
			dp.BaseLines.Add(new LineObject(new PointF(3640, 0), new PointF(3640, 3640), "X2"));
			dp.BaseLines.Add(new LineObject(new PointF(0, 0), new PointF(3640, 0), "Y1"));
			dp.Lines.Add(line);
			return dp;
		}

		private static string Outline(DrawingPanel dp)
		{
			// Joins each line's start and end with ";" as a fingerprint of the drawn section, so
			// two outlines differ when the drawing changes; no lines give "".
			return string.Join(";", dp.Lines.Select(l => l.Start + "-" + l.End));
		}

		[Fact]
		public void FootingDialogShowsTheSectionAndWritesItsValuesBackIntoTheFooting()
		{
			// The dialog follows the shared footing type, which here matches the line's own Type.
			Footing.FootingType = "べた基礎";
			Fd fd = new Fd();
			LineObject line = new LineObject(new PointF(0, 0), new PointF(3640, 0));
			line.Layer = LayerEnum.LineFooting.ToString();
			line.Info.Set("Type", "べた基礎");
			line.Info.Set("Shape", FootingShapeEnum.BetaL.ToString());
			DrawingPanel dp = Plan(line);
			using (frmDesigner designer = new frmDesigner(fd))
			using (frmFooting form = new frmFooting(fd, new Footing(), designer))
			{
				// as frmDesigner.dp_LineSelected opens it
				form.Index = 0;
				// Index, LocationInfo and LObject are set before Show, in the order the main
				// window uses; GetLineInfo names the line Y1通り from X1 to X2 with L = 3640.
				form.LocationInfo = Fd.GetLineInfo(dp, line, fd.IsReverse);
				form.LObject = line;
				form.Show();
				Assert.Equal("Y1通り X1～X2 (L=3640)", Find<TextBox>(form, "txtLocation").Text);
				Assert.Equal("Ｌ形", Find<ComboBox>(form, "cboShape").Text);
				DrawingPanel section = Find<DrawingPanel>(form, "dp");
				string lShape = Outline(section);
				Assert.NotEqual("", lShape);
				// another shape redraws the section and refills the parameters
				Find<ComboBox>(form, "cboShape").Text = "Ｉ形";
				Assert.NotEqual(lShape, Outline(section));
				C1FlexGridEx fg = Find<C1FlexGridEx>(form, "fg");
				// Row 0 is the fixed header row, so the search starts at 1; a label that is absent
				// runs the loop past the last row.
				int row = 1;
				while (fg[row, "F_Item"].ToString() != "b") row++;
				fg[row, "F_Value"] = "200";
				Find<TextBox>(form, "txtCode").Text = "FG1";
				Find<CheckBox>(form, "chkIsCanti").Checked = true;
				Find<Button>(form, "btnUpdate").PerformClick();
				// The shape is stored as the enum name BetaI, not the display text Ｉ形.
				Assert.Equal("BetaI", line.Info["Shape"]);
				Assert.Equal("200", line.Info["b"]);
				Assert.Equal("FG1", line.Info["Code"]);
				// A ticked check box is recorded by the key being present.
				Assert.True(line.Info.ContainsKey("IsCanti"));
				// closing it ends the selection in the main window
				DrawingPanel plan = Find<DrawingPanel>(designer, "dp");
				// Only closing the dialog clears this selection, so the main window's panel must
				// be empty afterwards.
				plan.SelectedLines.Add(line);
				form.Close();
				Assert.Empty(plan.SelectedLines);
			}
		}

		[Fact]
		public void FootingDialogKeepsEachStripFootingsBaseBarCoverForTheDesign()
		{
			Footing.FootingType = "布基礎";
			Fd fd = new Fd();
			LineObject first = new LineObject(new PointF(0, 0), new PointF(3640, 0));
			LineObject second = new LineObject(new PointF(0, 3640), new PointF(3640, 3640));
			foreach (LineObject l in new[] { first, second })
			{
				l.Layer = LayerEnum.LineFooting.ToString();
				l.Info.Set("Type", "布基礎");
				l.Info.Set("Shape", FootingShapeEnum.NunoTi.ToString());
			}
			DrawingPanel dp = Plan(first);
			dp.Lines.Add(second);
			try
			{
				using (frmDesigner designer = new frmDesigner(fd))
				using (frmFooting form = new frmFooting(fd, new Footing(), designer))
				{
					// the main window hands the one panel each line clicked in 編集
					C1FlexGridEx fg = Find<C1FlexGridEx>(form, "fg");
					// Sets the current footing first, since the grid's rows and values follow
					// LObject, then returns the row holding the labelled item.
					Func<LineObject, string, int> select = (l, item) =>
					{
						form.LObject = l;
						int row = 1;
						while (fg[row, "F_Item"].ToString() != item) row++;
						return row;
					};
					form.Show();
					fg[select(first, "cl(ﾍﾞｰｽ筋芯)"), "F_Value"] = "90";
					Find<Button>(form, "btnUpdate").PerformClick();
					fg[select(second, "cl(ﾍﾞｰｽ筋芯)"), "F_Value"] = "60";
					Find<Button>(form, "btnUpdate").PerformClick();
					// Reselecting the first footing shows 90, not the 60 entered for the second,
					// so each footing keeps its own value inside the one form.
					Assert.Equal("90", fg[select(first, "cl(ﾍﾞｰｽ筋芯)"), "F_Value"]);
					// A Footing built from the plan reads the stored text back as the float 90.
					Assert.Equal(90f, new Footing(fd, dp, first).cl);
					// the cover, when the settings give covers in place of bar centres
					Footing.UseBarCenter = false;
					fg[select(first, "kl(かぶり)"), "F_Value"] = "80";
					Find<Button>(form, "btnUpdate").PerformClick();
					Assert.Equal(80f, new Footing(fd, dp, first).kl);
				}
			}
			finally
			{
				Footing.FootingType = "べた基礎";
				Footing.UseBarCenter = true;
			}
		}

		[Fact]
		public void FootingDialogWritesAnEditedValueIntoEachOfSeveralSelectedFootings()
		{
			Fd fd = new Fd();
			LineObject first = new LineObject(new PointF(0, 0), new PointF(3640, 0));
			LineObject second = new LineObject(new PointF(0, 3640), new PointF(3640, 3640));
			DrawingPanel dp = Plan(first);
			dp.Lines.Add(second);
			try
			{
				using (frmDesigner designer = new frmDesigner(fd))
				using (frmFooting form = new frmFooting(fd, new Footing(), designer))
				{
					C1FlexGridEx fg = Find<C1FlexGridEx>(form, "fg");
					form.Show();
					// Each case gives the footing type, the shape, the bar-centre setting, the
					// grid label, the Info key it is saved under, and the value; for cl and kl the
					// label differs from the key.
					foreach ((string type, FootingShapeEnum shape, bool barCenter, string item, string key, string value) in new[] {
						("べた基礎", FootingShapeEnum.BetaId, true, "dh", "dh", "150"), ("布基礎", FootingShapeEnum.NunoTi, true, "cl(ﾍﾞｰｽ筋芯)", "cl", "90"),
						("布基礎", FootingShapeEnum.NunoTi, false, "kl(かぶり)", "kl", "80") })
					{
						Footing.FootingType = type;
						Footing.UseBarCenter = barCenter;
						foreach (LineObject l in new[] { first, second })
						{
							l.Layer = LayerEnum.LineFooting.ToString();
							l.Info.Set("Type", type);
							l.Info.Set("Shape", shape.ToString());
						}
						// as frmDesigner.dp_LineSelected opens it for several lines
						form.IsMulti = true;
						form.LObject = first;
						form.MultiLObjects = dp.Lines;
						int row = 1;
						while (fg[row, "F_Item"].ToString() != item) row++;
						fg[row, "F_Value"] = value;
						Find<Button>(form, "btnUpdate").PerformClick();
						Assert.Equal(new object[] { value, value }, new[] { first.Info[key], second.Info[key] });
					}
					// another shape, with the rows it brings
					form.LObject = first;
					form.MultiLObjects = dp.Lines;
					// FootingType is still 布基礎 from the last case, so Ｌ形 is saved as NunoL on both
					// lines.
					Find<ComboBox>(form, "cboShape").Text = "Ｌ形";
					Find<Button>(form, "btnUpdate").PerformClick();
					Assert.Equal(new object[] { "NunoL", "NunoL" }, new[] { first.Info["Shape"], second.Info["Shape"] });
				}
			}
			finally
			{
				Footing.FootingType = "べた基礎";
				Footing.UseBarCenter = true;
			}
		}

		/// <summary>Opens the dialog on the object as the main window's edit does, then sets and presses 更新.</summary>
		private static void Edit(Form form, Action<Form> set)
		{
			// The using block disposes the form on return, including when setting a control or the
			// click throws.
			using (form)
			{
				form.Show();
				set(form);
				Find<Button>(form, "btnUpdate").PerformClick();
			}
		}

		[Fact]
		public void EachPropertyDialogSetsWhatItEditsOnThePlan()
		{
			Fd fd = new Fd();
			// 壁構造 is what hides the wall dialog's minus boxes checked below.
			fd.Structure = "壁構造";
			fd.CreateDeadLoadTable();
			fd.CreateLiveLoadTable();
			fd.CreateSnowLoadTable();
			// These rows give 床A and 床B as the dead loads the floor dialog can pick, and 居室 as a
			// live load.
			fd.DeadLoadTable.Rows.Add("1階床", "床A", "床A: 200 = 200", "001");
			fd.DeadLoadTable.Rows.Add("1階床", "床B", "床B: 300 = 300", "002");
			fd.LiveLoadTable.Rows.Add("1階", "居室", "住宅", 1800f, 1300f, 600f, "001");
			PointF[] square = { new PointF(0, 0), new PointF(3640, 0), new PointF(3640, 3640), new PointF(0, 3640) };
			using (frmDesigner designer = new frmDesigner(fd))
			{
				PointObject column = new PointObject(new PointF(0, 0));
				column.Info.Set("NL", "10");
				frmColumn fc = new frmColumn(fd, designer);
				fc.Object = column;
				Edit(fc, f => Find<TextBox>(f, "txtNL").Text = "15");
				Assert.Equal("15", column.Info["NL"]);

				LineObject wall = new LineObject(new PointF(0, 0), new PointF(3640, 0));
				wall.Layer = LayerEnum.Wall1.ToString();
				// The wall type is kept in Tag as an enum name; picking 耐力壁 turns Support into
				// Bearing.
				wall.Tag = WallTypeEnum.Support.ToString();
				frmWall fw = new frmWall(fd, designer);
				fw.Object = wall;
				Edit(fw, f =>
				{
					Find<ComboBox>(f, "cboType").Text = "耐力壁";
					Find<TextBox>(f, "txtNL").Text = "7";
					Find<TextBox>(f, "txtNSLeftPlus").Text = "1";
					Find<TextBox>(f, "txtNSRightPlus").Text = "2";
				});
				Assert.Equal(WallTypeEnum.Bearing.ToString(), wall.Tag);
				Assert.Equal("7", wall.Info["NL"]);
				Assert.Equal("2", wall.Info["NSRightPlus"]);
				// the minus values' boxes are hidden in 壁構造: nothing is stored that 長期軸力 would convert
				Assert.False(wall.Info.ContainsKey("NSLeftMinus"));
				Assert.False(wall.Info.ContainsKey("NSRightMinus"));
				// A Wall built over this plan reads the stored "7" as the long-term value 7.
				Assert.Equal(7f, new Wall(fd, Plan(wall), wall).NL);

				LineObject wall4 = new LineObject(new PointF(0, 0), new PointF(0, 3640));
				wall4.Tag = WallTypeEnum.NativeBearing.ToString();
				frmWall4Go fw4 = new frmWall4Go(fd, designer);
				fw4.Object = wall4;
				Edit(fw4, f =>
				{
					Find<ComboBox>(f, "cboNcLeft").Text = "5.1";
					Find<ComboBox>(f, "cboNcRight").Text = "0";
				});
				// The combo text is stored as entered, "5.1", under NCLeft.
				Assert.Equal("5.1", wall4.Info["NCLeft"]);

				PolygonObject floor = new PolygonObject(square);
				floor.Layer = LayerEnum.Floor1.ToString();
				floor.Info.Set("DeadLoadName", "床A");
				floor.Info.Set("LiveLoadName", "居室");
				frmFloor ff = new frmFloor(fd, designer);
				ff.Object = floor;
				Edit(ff, f =>
				{
					Find<ComboBox>(f, "cboDeadLoad").Text = "床B";
					Find<RadioButton>(f, "rdoAll").Checked = true;
				});
				Assert.Equal("床B", floor.Info["DeadLoadName"]);
				// Choosing rdoAll leaves no LoadShareWidth key on the floor.
				Assert.False(floor.Info.ContainsKey("LoadShareWidth"));

				PolygonObject slab = new PolygonObject(square);
				slab.Layer = LayerEnum.SlabArea.ToString();
				frmSlabArea fs = new frmSlabArea(fd, new Slab(), designer);
				fs.Object = slab;
				Edit(fs, f =>
				{
					C1FlexGridEx fg = Find<C1FlexGridEx>(f, "fg");
					int row = 1;
					while (fg[row, "F_Item"].ToString() != "ｽﾗﾌﾞ厚") row++;
					fg[row, "F_Value"] = "200";
				});
				// The grid row ｽﾗﾌﾞ厚 is saved under the key t.
				Assert.Equal("200", slab.Info["t"]);
				// several slabs: ﾀﾞﾌﾞﾙ配筋 ticked reaches each of them
				DrawingPanel slabs = new DrawingPanel();
				slabs.Polygons.Add(slab);
				slabs.Polygons.Add(new PolygonObject(square));
				frmSlabArea fm = new frmSlabArea(fd, new Slab(), designer);
				// IsMulti, Object and MultiObjects are all set before Edit shows the form; the
				// second polygon has no layer and no earlier values.
				fm.IsMulti = true;
				fm.Object = slab;
				fm.MultiObjects = slabs.Polygons;
				Edit(fm, f => Find<CheckBox>(f, "chkIsDouble").Checked = true);
				Assert.All(slabs.Polygons, p => Assert.True(p.Info.ContainsKey("IsDouble")));

				PointObject hole = new PointObject(new PointF(1820, 0));
				hole.Layer = LayerEnum.VentHole.ToString();
				hole.Info.Set("Width", "600");
				hole.Info.Set("Height", "350");
				hole.Info.Set("Stirrup", "D10");
				frmVentHole fv = new frmVentHole(fd, designer);
				fv.Object = hole;
				Edit(fv, f => Find<TextBox>(f, "txtWidth").Text = "900");
				// The new width 900 replaces the 600 set before the dialog opened.
				Assert.Equal("900", hole.Info["Width"]);
			}
		}
	}
}
