/*
 * Runs the DXF output path end to end on a small two-footing project: frmOutputDxf's private
 * AddRecord fills m_Table, and for each row the test builds a Drawing, draws it with Plan or
 * FootingList and writes it over the template named after paper and scale beside the program
 * assembly. The written files are parsed back with ReadEntities and checked for geometry inside
 * the BORDER frame, the title text, the footing codes, and the plan's footing outlines offset by
 * the origin from GetOrigin. Private members are reached by reflection through Call and Field. A
 * second test checks the overwrite prompt's result after a button press and after closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FootingDesigner;
using SYRALIO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DXF output (frmOutputDxf behind the Sample edition's refusal): the plan and the footing sections list
    /// written into the shipped frame templates.
    /// </summary>
    public class DxfOutputTests
    {
        /// <summary>
        /// Kind and Layer stay null until set; Text defaults to empty and Points collects x/y pairs
        /// in file order.
        /// </summary>
        class Entity { public string Kind, Layer, Text = ""; public List<PointF> Points = new List<PointF>(); }

        // Two grids of 3640 x 2730 with a mat footing F1 along Y1 and F2 along X1, as the main window makes them.
        internal static DrawingPanel NewProject()
        {
            DrawingPanel dp = new DrawingPanel();
            string grid = LayerEnum.BaseLine.ToString();
            dp.BaseLines.Add(new LineObject(new PointF(0, -400), new PointF(0, 3500), "X1", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, grid));
            dp.BaseLines.Add(new LineObject(new PointF(3640, -400), new PointF(3640, 3500), "X2", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, grid));
            dp.BaseLines.Add(new LineObject(new PointF(-400, 0), new PointF(4500, 0), "Y1", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, grid));
            dp.BaseLines.Add(new LineObject(new PointF(-400, 2730), new PointF(4500, 2730), "Y2", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, grid));
            foreach (var f in new[] { Tuple.Create("F1", new PointF(3640, 0)), Tuple.Create("F2", new PointF(0, 2730)) })
            {
                // Each footing line runs from (0, 0) to the given end, named by Fd.GetLineName and
                // styled with Fd's footing values on the LineFooting layer.
                LineObject line = new LineObject(new PointF(0, 0), f.Item2, Fd.GetLineName(new LineObject(new PointF(0, 0), f.Item2)), Fd.ColorLineFooting, Fd.WidthLineFooting, Fd.StyleLineFooting, LayerEnum.LineFooting.ToString());
                line.Info.Set("Type", "べた基礎");
                line.Info.Set("Shape", FootingShapeEnum.BetaL.ToString());
                line.Info.Set("Code", f.Item1);
                // b 150 gives the outline 75 each side of the line that the plan check expects.
                line.Info.Set("b", 150);
                dp.Lines.Add(line);
            }
            return dp;
        }

        static object Call(object o, string name, params object[] args)
        {
            // Looks up a non-public instance member by name; both helpers throw if the name is
            // absent.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // The ENTITIES section; a POLYLINE gets its VERTEX points.
        static List<Entity> ReadEntities(string path)
        {
            // Lines are trimmed, so codes and values compare without padding.
            string[] l = File.ReadAllLines(path, Encoding.GetEncoding(932)).Select(s => s.Trim()).ToArray();
            List<Entity> list = new List<Entity>();
            Entity e = null;
            bool vertex = false;
            // Scanning starts after the first line reading ENTITIES and takes code and value pairs
            // until a value of ENDSEC.
            for (int i = Array.IndexOf(l, "ENTITIES") + 1; l[i + 1] != "ENDSEC"; i += 2)
            {
                string c = l[i], v = l[i + 1];
                // A VERTEX opens no entity; its coordinates go to the POLYLINE before it, whose
                // own 10 and 20 groups are skipped.
                if (c == "0" && v == "VERTEX") vertex = true;
                else if (c == "0" && v != "SEQEND") list.Add(e = new Entity { Kind = v });
                else if (c == "8" && !vertex) e.Layer = v;
                else if (c == "1") e.Text = v;
                else if (e != null && (e.Kind != "POLYLINE" || vertex) && (c == "10" || c == "11")) e.Points.Add(new PointF(float.Parse(v, CultureInfo.InvariantCulture), 0));
                else if (e != null && (e.Kind != "POLYLINE" || vertex) && (c == "20" || c == "21")) e.Points[e.Points.Count - 1] = new PointF(e.Points.Last().X, float.Parse(v, CultureInfo.InvariantCulture));
                // Any other code-0 group, SEQEND included, ends vertex mode.
                if (c == "0" && v != "VERTEX") vertex = false;
            }
            return list;
        }

        static RectangleF Box(IEnumerable<PointF> points)
        {
            // The bounds take the minimum and maximum on each axis.
            return RectangleF.FromLTRB(points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y));
        }

        [Fact]
        public void PlanAndFootingList_HoldTheFootingsAtTheProjectsCoordinatesInsideTheFrame()
        {
            Fd fd = new Fd();
            DrawingPanel dp = NewProject();
            string dir = Path.Combine(Path.GetTempPath(), "DxfOutputTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string exeDir = Path.GetDirectoryName(typeof(frmOutputDxf).Assembly.Location);
            PointF origin = PointF.Empty;
            try
            {
                // What btnOk_Click does after the edition check, for each row AddRecord lists.
                using (frmOutputDxf form = new frmOutputDxf(fd, dp))
                {
                    Call(form, "AddRecord");
                    foreach (DataRow row in ((DataTable)Field(form, "m_Table")).Rows)
                    {
                        string title = row["F_Title"].ToString(), paper = row["F_Paper"].ToString(), scaleText = row["F_Scale"].ToString();
                        // The part after the slash is the denominator, 30 for "1/30".
                        float scale = Convert.ToSingle(scaleText.Substring(scaleText.IndexOf("/") + 1));
                        Drawing drawing = new Drawing { Scale = scale, TextStyle = "2.5x2.5", TextHeight = 2.5f, DimensionStyle = "DimStyle25", DimensionTextHeight = 2.5f };
                        if (title == "基礎伏図")
                        {
                            Assert.Equal("1/30", scaleText);
                            // Only the plan gets an origin, which the outline check subtracts
                            // below.
                            origin = (PointF)Call(form, "GetOrigin", paper, scale);
                            new Plan(fd, dp, drawing) { DrawingTitle = title, DrawingNumber = "1", Paper = paper, Origin = origin, Scale = scale }.Draw();
                        }
                        else
                        {
                            Assert.Equal("基礎断面リスト", title);
                            new FootingList(fd, dp, drawing) { DrawingTitle = title, DrawingNumber = "2", Paper = paper, Scale = scale, Footings = (Footing[,,])Field(form, "m_Footings"), Page = 1 }.Draw();
                        }
                        // The template file name joins paper and scale, so scale 30 gives the
                        // suffix _30.
                        drawing.WriteDxf(Path.Combine(exeDir, "Template", paper + "_" + scale.ToString() + ".dxf"), Path.Combine(dir, title + ".dxf"));
                    }
                }

                foreach (string title in new[] { "基礎伏図", "基礎断面リスト" })
                {
                    List<Entity> entities = ReadEntities(Path.Combine(dir, title + ".dxf"));
                    // The frame is the bounds of the single BORDER entity; Single fails if the
                    // output holds more than one.
                    RectangleF frame = Box(entities.Single(e => e.Layer == "BORDER").Points);
                    // Every point of every other entity must lie inside that box.
                    Assert.All(entities.Where(e => e.Layer != "BORDER").SelectMany(e => e.Points), p => Assert.True(frame.Contains(p), title + " " + p));
                    Assert.Contains(entities, e => e.Layer == "TEXT" && e.Text == title);
                    if (title == "基礎断面リスト")
                    {
                        Assert.Contains(entities, e => e.Layer == "TEXT" && e.Text == "F1");
                        Assert.Contains(entities, e => e.Layer == "TEXT" && e.Text == "F2");
                        Assert.Contains(entities, e => e.Layer == "FOOTING");
                        continue;
                    }
                    // b 150 around each footing line, moved by the origin
                    List<RectangleF> outlines = entities.Where(e => e.Kind == "POLYLINE" && e.Layer == "FOOTING").Select(e => Box(e.Points)).ToList();
                    Assert.Equal(2, outlines.Count);
                    // F1 along Y1 spans y −75..75 over x 0..3640 and F2 along X1 spans x −75..75
                    // over y 0..2730; each must match some outline within 0.5 after subtracting
                    // the origin.
                    foreach (RectangleF expected in new[] { RectangleF.FromLTRB(0, -75, 3640, 75), RectangleF.FromLTRB(-75, 0, 75, 2730) })
                        Assert.Contains(outlines, o => Math.Abs(o.X - origin.X - expected.X) < 0.5 && Math.Abs(o.Y - origin.Y - expected.Y) < 0.5 && Math.Abs(o.Right - origin.X - expected.Right) < 0.5 && Math.Abs(o.Bottom - origin.Y - expected.Bottom) < 0.5);
                }
            }
            finally
            {
                // The folder is removed even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void OverWriteDialog_AnswersWithTheButtonPressedAndCancelsWhenClosed()
        {
            using (frmOverWrite form = new frmOverWrite("基礎伏図.dxf"))
            {
                // PerformClick does nothing on a button that cannot be selected, so the form is
                // shown first.
                form.Show();
                ((Button)form.Controls["btnAllNo"]).PerformClick();
                Assert.Equal(OverWriteEnum.AllNo, form.Result);
            }
            using (frmOverWrite form = new frmOverWrite("基礎伏図.dxf"))
            {
                form.Show();
                form.Close();
                // Closing without pressing a button leaves Result at Cancel.
                Assert.Equal(OverWriteEnum.Cancel, form.Result);
            }
        }
    }
}
