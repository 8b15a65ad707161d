/*
 * Tests the main window's calculation menu by calling its private handlers through reflection on a
 * plan that NewPlan builds straight into the window's drawing panel. Handlers that open modal
 * dialogs run inside RunModal, whose timer answers or closes each dialog from within the dialog's
 * own message loop. The tests then read the window's private result lists and check them against
 * hand-worked loads and moments. Footing's static settings are changed here, so each test that
 * changes them restores them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FootingDesigner;
using SYRALIO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The calculation menu and tools of the main window on a small mat-foundation plan: a 4000 x 3000
    /// slab area (and block) framed by four footing beams with a column of 30 kN at each corner.
    /// </summary>
    public class CalculationTests
    {
        /// <summary>
        /// Reaches private fields, handlers and methods as well as public ones, but only on
        /// instances.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The plan is built on Footing's static type and soil capacity, which every later Fd and
        /// Footing sees, so this must run before the window reads them. dp is the window's private
        /// drawing panel, filled here in place.
        /// </summary>
        private static frmDesigner NewPlan(out DrawingPanel dp)
        {
            Footing.FootingType = "べた基礎";
            Footing.SoilCapacity = 20f;
            Fd fd = new Fd();
            fd.ReadParameter();
            frmDesigner form = new frmDesigner(fd);
            dp = (DrawingPanel)typeof(frmDesigner).GetField("dp", Any).GetValue(form);
            PointF[] corners = { new PointF(0, 0), new PointF(4000, 0), new PointF(4000, 3000), new PointF(0, 3000) };
            // Line i joins corner i to corner (i + 1) % 4, so the fourth line closes the box from
            // (0, 3000) back to (0, 0). Each corner also gets a column K0 to K3 carrying NL = 30.
            for (int i = 0; i < 4; i++)
            {
                LineObject line = new LineObject(corners[i], corners[(i + 1) % 4]);
                line.Layer = LayerEnum.LineFooting.ToString();
                line.Name = Fd.GetLineName(line);
                dp.Lines.Add(line);
                PointObject column = new PointObject(corners[i]);
                column.Layer = LayerEnum.Column1.ToString();
                column.Name = "K" + i;
                column.Info.Set("NL", 30f);
                dp.Points.Add(column);
            }
            // All four layers get the same 4000 x 3000 rectangle, so outline, floor, slab area and
            // slab block coincide.
            foreach (LayerEnum layer in new[] { LayerEnum.Outline, LayerEnum.Floor1, LayerEnum.SlabArea, LayerEnum.SlabBlock })
            {
                PolygonObject polygon = new PolygonObject(corners);
                polygon.Layer = layer.ToString();
                polygon.Name = layer.ToString();
                dp.Polygons.Add(polygon);
            }
            return form;
        }

        /// <summary>
        /// Handlers are invoked as the menu would call them, with the form as sender. A null e
        /// becomes EventArgs.Empty.
        /// </summary>
        private static void Call(frmDesigner form, string handler, EventArgs e = null)
        {
            typeof(frmDesigner).GetMethod(handler, Any).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        private static T Field<T>(frmDesigner form, string name)
        {
            return (T)typeof(frmDesigner).GetField(name, Any).GetValue(form);
        }

        /// <summary>
        /// Runs the handler while a timer answers each modal dialog it opens (message boxes too): OK
        /// where accept says so (after letting it prepare the dialog), close otherwise, and close
        /// any still open on a later tick. Returns the dialogs' type names.
        /// </summary>
        private static List<string> RunModal(Action action, Func<Form, bool> accept)
        {
            // done holds the dialogs already answered, so a dialog the timer sees again is closed
            // instead of being clicked twice.
            List<string> seen = new List<string>();
            List<Form> done = new List<Form>();
            // A WinForms timer ticks on this thread, so it keeps firing while a dialog's modal
            // loop runs inside action.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // A control named btnOk is searched for through nested containers first. The
                    // form's AcceptButton is used only when there is none.
                    Button ok = f.Controls.Find("btnOk", true).OfType<Button>().FirstOrDefault() ?? f.AcceptButton as Button;
                    if (!done.Contains(f))
                    {
                        done.Add(f);
                        seen.Add(f.GetType().Name);
                        // accept runs before the click, so a test can edit the dialog's data
                        // first. When it returns false, or there is no OK button, the dialog falls
                        // through to Close.
                        if (ok != null && accept(f))
                        {
                            ok.PerformClick();
                            continue;
                        }
                    }
                    f.Close();
                }
            };
            timer.Start();
            // The timer is disposed even when the handler throws, so it cannot close dialogs
            // opened by a later test.
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        [Fact]
        public void CalcFootingComputesLoadsMomentsAndChoosesBars()
        {
            // SgRc is static and shared with other tests, so its value is kept and restored in the
            // finally block.
            float sgRc = Footing.SgRc;
            Footing.SgRc = 0f;      // no self-weight: the slab carries the four columns only
            try
            {
                frmDesigner form = NewPlan(out DrawingPanel dp);
                // An empty list means the calculation ran without opening any dialog or message
                // box.
                Assert.Empty(RunModal(() => Call(form, "mnuCalcFooting_Click"), f => false));
                List<Footing> footings = Field<List<Footing>>(form, "m_Footings");
                Slab slab = Field<List<Slab>>(form, "m_Slabs").Single();
                Assert.Equal(4, footings.Count);
                // 4 x 30 kN / 12 m² = 10 kN/m²; the bottom beam carries the 45° trapezoid of the
                // 4000 x 3000 block: (4 + 1) / 2 x 1.5 / 4 = 0.9375 m, so w = 9.375 kN/m and
                // ML mid = 9.375 x 4² / 8 = 18.75 kN･m, ML end = -9.375 x 4² / 12 = -12.5 kN･m.
                Assert.Equal(10f, slab.wl, 3);
                // This picks the horizontal beam whose Sy is 0, the edge from (0, 0) to (4000, 0).
                Footing bottom = footings.Single(f => f.IsHorizontal && f.Sy == 0);
                Assert.Equal(9.375f, bottom.wb, 3);
                Opening op = bottom.Openings.Single();
                Assert.Equal(18.75f, op.MLmid, 2);
                // The upper moment equals the mid-span 18.75 and the lower one is the magnitude of
                // the end moment, 12.5. Shear is w x L / 2 = 9.375 x 4 / 2 = 18.75.
                Assert.Equal(18.75f, bottom.BeamMLupper, 2);
                Assert.Equal(12.5f, bottom.BeamMLlower, 2);
                Assert.Equal(18.75f, bottom.BeamQL, 2);
                // The check text of the beam shows the moment with three decimals.
                Assert.Contains("18.750", Field<Fd>(form, "m_Fd").CheckFooting(bottom));
                // the bars chosen are written into the beam and the slab
                Assert.NotEqual(string.Empty, bottom.UpperMainBar);
                // The chosen bar string is also stored under the same key in the line's Info,
                // where it stays after the Footing objects are rebuilt.
                Assert.Equal(bottom.UpperMainBar, bottom.LObject.Info["UpperMainBar"]);
                Assert.Contains("@", bottom.LObject.Info["Stirrup"].ToString());
                Assert.True(slab.atH > 0 && slab.atV > 0);
                Assert.Contains("@", slab.Object.Info["HBar"].ToString());

                // 逆T形の布基礎で: the beam weighs its section, the floor's 2000 N/m² over 910 mm
                // reaches ΣWy (2 x 0.91 x 4 = 7.28 kN), and B is widened from 450 to meet fe = 20
                Footing.SgRc = sgRc;
                Footing.FootingType = "布基礎";
                // With the slab area and block gone, only the strip footings remain to carry the
                // plan.
                dp.Polygons.RemoveAll(p => p.Layer == LayerEnum.SlabArea.ToString() || p.Layer == LayerEnum.SlabBlock.ToString());
                foreach (LineObject l in dp.Lines)
                {
                    l.Info.Set("Type", "布基礎");
                    l.Info.Set("Shape", FootingShapeEnum.NunoTi.ToString());
                }
                Fd fd = Field<Fd>(form, "m_Fd");
                // The live-load table is rebuilt and given one row named 居室. The floor polygon
                // refers to that row by name, with a share width of 910.
                fd.CreateLiveLoadTable();
                fd.LiveLoadTable.Rows.Add("床", "居室", "", 1800f, 2000f, 600f, "1");
                PolygonObject floor = dp.Polygons.Single(p => p.Layer == LayerEnum.Floor1.ToString());
                floor.Info.Set("LiveLoadName", "居室");
                floor.Info.Set("LoadShareWidth", "910");
                // The second run must again open no dialog, and it rebuilds m_Footings, so the
                // bottom beam is looked up afresh.
                Assert.Empty(RunModal(() => Call(form, "mnuCalcFooting_Click"), f => false));
                bottom = Field<List<Footing>>(form, "m_Footings").Single(f => f.IsHorizontal && f.Sy == 0);
                Assert.Equal(7.28f, bottom.WySum, 3);
                // The width is widened from 450 to 750 and written back to Info as the string
                // "750".
                Assert.Equal(750f, bottom.B);
                Assert.Equal("750", bottom.LObject.Info["B"]);
                // The widened base keeps GpLong within the soil capacity of 20 set in NewPlan.
                Assert.True(bottom.GpLong <= 20f);
                // 24 x (150 x (400 + 300 - 180) + 750 x 180) / 10⁶
                Assert.Equal(5.112f, bottom.Weight, 3);
                form.Dispose();
            }
            finally
            {
                // The statics go back to their defaults even when an assertion fails, since other
                // tests build plans on them.
                Footing.SgRc = sgRc;
                Footing.FootingType = "べた基礎";
            }
        }

        [Theory]
        [InlineData("mnuOutputResult_Click", "frmResult")]
        [InlineData("mnuDrawing_Click", "frmOutputDxf")]
        [InlineData("mnuEstimate_Click", "frmEstimate")]
        [InlineData("mnu3D_Click", "frm3D")]
        [InlineData("mnuParameter_Click", "frmParameter")]
        public void HandlerOpensItsDialog(string handler, string dialog)
        {
            frmDesigner form = NewPlan(out DrawingPanel dp);
            // Only the calculation options dialog is accepted, so a handler that opens it first
            // can go on to its own dialog. Every other dialog is closed after its name is
            // recorded.
            List<string> seen = RunModal(() => Call(form, handler), f => f is frmCalculate);
            Assert.Contains(dialog, seen);
            form.Dispose();
        }

        [Fact]
        public void ListWritesCodesBackToBeams()
        {
            frmDesigner form = NewPlan(out DrawingPanel dp);
            // The accept callback writes a code into every row of the list's table before OK is
            // clicked.
            RunModal(() => Call(form, "mnuList_Click"), f =>
            {
                foreach (DataRow dr in ((frmFootingList)f).Table.Rows) dr["F_Code"] = "FG1";
                return true;
            });
            // OK copies each row's code back to the Code entry of its footing line.
            Assert.All(dp.Lines.Where(l => l.Layer == LayerEnum.LineFooting.ToString()), l => Assert.Equal("FG1", l.Info["Code"]));
            form.Dispose();
        }

        [Fact]
        public void DesignLoadAndStressShowThePickedBeam()
        {
            frmDesigner form = NewPlan(out DrawingPanel dp);
            Assert.Empty(RunModal(() => Call(form, "mnuCalcFooting_Click"), f => false));
            Footing bottom = Field<List<Footing>>(form, "m_Footings").Single(f => f.IsHorizontal && f.Sy == 0);
            // The selection event names a line by its index in dp.Lines.
            int index = dp.Lines.IndexOf(bottom.LObject);

            // The design-load menu only switches the panel to line picking. The form appears when
            // a line is selected.
            Call(form, "mnuDesignLoad_Click");
            Assert.Equal(ModeEnum.SelectLine, dp.Mode);
            // m_FormDesignLoad is a modeless form, so it stays visible after the handler returns.
            Call(form, "dp_LineSelected", new ObjectSelectedEventArgs(index));
            Form load = Field<Form>(form, "m_FormDesignLoad");
            Assert.True(load.Visible);
            Assert.Equal(bottom.TraceW(), load.Controls["txtValue"].Text);
            // One polygon is highlighted for each entry in the beam's DsLoad.
            Assert.Equal(bottom.DsLoad.Count, dp.SelectedPolygons.Count);

            Call(form, "mnuStress_Click");
            Call(form, "dp_LineSelected", new ObjectSelectedEventArgs(index));
            Form stress = Field<Form>(form, "m_FormStress");
            Assert.True(stress.Visible);
            // The stress form holds the very Footing object found in m_Footings, not a copy.
            Assert.Same(bottom, typeof(frmStress).GetField("m_Fg", Any).GetValue(stress));

            // Splitting on ■ gives one more piece than there are marks, so 4 marks mean one
            // section for each of the four beams.
            Call(form, "mnuLoadList_Click");
            Assert.Equal(4, Field<Form>(form, "m_FormDesignLoad").Controls["txtValue"].Text.Split('■').Length - 1);
            form.Dispose();
        }

        [Fact]
        public void InitializeFootingResetsBarsForRedesign()
        {
            frmDesigner form = NewPlan(out DrawingPanel dp);
            LineObject line = dp.Lines[0];
            line.Info.Set("UpperMainBar", "2-D16");
            line.Info.Set("Stirrup", "D13@150");
            line.Info.Set("MidBar", "2-D13");
            line.Info.Set("TransmitBar", "D13");
            line.Info.Set("B", "600");
            // Accepting every dialog lets the confirmation go through before the reset.
            RunModal(() => Call(form, "mnuInitializeFooting_Click"), f => true);
            Assert.False(line.Info.ContainsKey("UpperMainBar"));
            // The reset removes UpperMainBar and B but sets stirrup, middle and transmit bars to
            // D10 sizes.
            Assert.Equal("D10", line.Info["Stirrup"]);
            Assert.Equal("2-D10", line.Info["MidBar"]);
            Assert.Equal("D10", line.Info["TransmitBar"]);
            Assert.False(line.Info.ContainsKey("B"));
            // Recalculating writes a new upper bar, and it keeps the reset D10 size while choosing
            // only the pitch of the stirrup.
            Assert.Empty(RunModal(() => Call(form, "mnuCalcFooting_Click"), f => false));
            Assert.True(line.Info.ContainsKey("UpperMainBar"));
            // The stirrup string must start with D10@, so only its pitch can differ.
            Assert.StartsWith("D10@", line.Info["Stirrup"].ToString());
            form.Dispose();
        }
    }
}
