/*
 * Tests Drawing's DXF writer by writing a drawing over a one-line frame template and parsing the
 * output back into lists of group codes. One test builds a part with a line, a rectangle, a
 * hatched polygon, an arc, a circle and text, turns it a quarter turn about the origin, merges it
 * into a sheet at scale 20 and adds two dimensions, then checks the tables, each entity's
 * coordinates and the parts of each dimension. The other mirrors a line, an arc and a text across
 * the y axis and checks coordinates, colour and text alignment. Write and its readers V, F and One
 * serve both tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SYRALIO;
using Xunit;

namespace Tests
{
    public class DrawingTests
    {
        /// <summary>
        /// Code page 932 is Shift-JIS; the template is written and the output read with it.
        /// </summary>
        private static readonly Encoding Sjis = Encoding.GetEncoding(932);

        // Writes the drawing over a frame template (one LINE on BORDER) and returns the objects
        // (code-0 led lists of code/value pairs) of the TABLES and ENTITIES sections.
        private static List<List<KeyValuePair<int, string>>> Write(Drawing drawing, out string raw)
        {
            // A fresh folder per call holds template and output, and is removed before returning.
            string dir = Path.Combine(Path.GetTempPath(), "DrawingTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string template = Path.Combine(dir, "A3_20.dxf"), output = Path.Combine(dir, "out.dxf");
            // The template's LINE carries handle 2A, so the first test can see that the copied
            // frame drops it.
            File.WriteAllText(template, "0\nSECTION\n2\nENTITIES\n0\nLINE\n5\n2A\n8\nBORDER\n10\n0\n20\n0\n11\n8400\n21\n0\n0\nENDSEC\n0\nEOF\n", Sjis);
            drawing.WriteDxf(template, output);
            raw = File.ReadAllText(output, Sjis);
            // Each code line and the value line after it form one group.
            string[] lines = raw.Split(new[] { "\r\n" }, StringSplitOptions.None);
            var objects = new List<List<KeyValuePair<int, string>>>();
            // The i + 1 < Length bound drops a trailing odd line, such as the empty one after the
            // last line break.
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                // Codes are right-aligned with spaces, hence the Trim; values are kept exactly as
                // written.
                var g = new KeyValuePair<int, string>(int.Parse(lines[i].Trim()), lines[i + 1]);
                // Each code-0 group opens a new object, so every list starts with its kind in
                // element 0.
                if (g.Key == 0) objects.Add(new List<KeyValuePair<int, string>>());
                objects.Last().Add(g);
            }
            Directory.Delete(dir, true);
            return objects;
        }

        private static string V(List<KeyValuePair<int, string>> o, int code)
        {
            // An absent code gives the default pair, whose Value is null.
            return o.FirstOrDefault(g => g.Key == code).Value;
        }

        private static float F(List<KeyValuePair<int, string>> o, int code)
        {
            // Invariant culture parses the decimal point the same on any machine.
            return float.Parse(V(o, code), CultureInfo.InvariantCulture);
        }

        private static List<KeyValuePair<int, string>> One(List<List<KeyValuePair<int, string>>> objects, string kind, string layer)
        {
            // Single throws unless exactly one object has that kind and layer.
            return objects.Single(o => o[0].Value == kind && V(o, 8) == layer);
        }

        [Fact]
        public void WriteDxf_WritesMergedRotatedEntitiesDimensionsAndFrame()
        {
            // As Footing.Drawing.cs does: a part drawn horizontally, rotated, then merged into the sheet.
            Drawing part = new Drawing();
            part.AddLine("BODY", "CONTINUOUS", new PointF(0, 0), new PointF(100, 0));
            part.AddRectangle("OUTLINE", "HIDDEN", new PointF(0, 100), new SizeF(200, 50), RectangleDiagonalEnum.RD_Main, LineTypeEnum.Unknown.ToString());
            part.AddPolygon("SLAB", "CONTINUOUS", new[] { new PointF(0, 0), new PointF(300, 0), new PointF(300, 200) }, RectangleDiagonalEnum.Slash, "dash2");
            part.AddArc("BAR", "CONTINUOUS", new PointF(0, 0), 10, 0, 90);
            part.AddCircle("BAR", "CONTINUOUS", (int)ColorEnum.Red, new PointF(5, 5), 7);
            part.AddText("TEXT", "基礎伏図", 2.5f, new PointF(10, 0), "2.5x2.5", 0f);
            // The quarter turn maps (x, y) to (−y, x), so the line (0, 0)-(100, 0) becomes (0,
            // 0)-(0, 100).
            part.RotateLines(PointF.Empty, 90);
            part.RotateArcs(PointF.Empty, 90);
            part.RotateText(PointF.Empty, 90);

            Drawing sheet = new Drawing();
            sheet.Scale = 20;
            sheet.AddDrawing(part);
            part.Dispose();
            sheet.AddDimension("DIMENSION", DimensionSideEnum.Below, 1, new PointF(0, 0), new PointF(150, 0), string.Empty, "2.5x2.5", 2.5f, DimensionTextLocationEnum.Outside);
            sheet.AddDimension("DIMENSION", DimensionSideEnum.LEFT, 2, new PointF(-10, 0), new PointF(0, 300), "h=300", "2.5x2.5", 2.5f, DimensionTextLocationEnum.Outside);

            string raw;
            var o = Write(sheet, out raw);
            Assert.Contains("$DWGCODEPAGE\r\n  3\r\nANSI_932", raw);

            // Tables: every layer and line type used, the frame's layer too.
            var layers = o.Where(x => x[0].Value == "LAYER").Select(x => V(x, 2)).ToList();
            // BORDER is listed although only the template uses it.
            Assert.Equal(new[] { "BAR", "BODY", "BORDER", "DIMENSION", "OUTLINE", "SLAB", "TEXT" }, layers.OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "CONTINUOUS", "dash2", "HIDDEN" }, o.Where(x => x[0].Value == "LTYPE").Select(x => V(x, 2)).OrderBy(n => n.ToUpper()));
            // HIDDEN is written with two group-49 dash entries.
            Assert.Equal(2, o.Single(x => x[0].Value == "LTYPE" && V(x, 2) == "HIDDEN").Count(g => g.Key == 49));
            Assert.Equal("2.5x2.5", V(o.Single(x => x[0].Value == "STYLE"), 2));

            // The frame's line is copied without its handle.
            var frame = One(o, "LINE", "BORDER");
            Assert.Equal(8400f, F(frame, 11));
            // Group 5 is the handle.
            Assert.DoesNotContain(frame, g => g.Key == 5);

            var line = One(o, "LINE", "BODY");
            Assert.Equal("CONTINUOUS", V(line, 6));
            Assert.Equal(new[] { 0f, 0f, 0f, 100f }, new[] { F(line, 10), F(line, 20), F(line, 11), F(line, 21) });

            // Rectangle: closed POLYLINE from its upper-left corner, plus its one main diagonal.
            int at = o.IndexOf(One(o, "POLYLINE", "OUTLINE"));
            Assert.Equal("HIDDEN", V(o[at], 6));
            Assert.Equal("1", V(o[at], 70));
            var vertices = o.Skip(at + 1).TakeWhile(x => x[0].Value == "VERTEX").Select(x => new PointF(F(x, 10), F(x, 20))).ToList();
            // The rectangle's corners (0, 100), (200, 100), (200, 50), (0, 50) turn into these
            // four vertices, starting from the upper-left one.
            Assert.Equal(new[] { new PointF(-100, 0), new PointF(-100, 200), new PointF(-50, 200), new PointF(-50, 0) }, vertices);
            // Four VERTEX objects follow the POLYLINE, so SEQEND is the fifth after it.
            Assert.Equal("SEQEND", o[at + 5][0].Value);
            var diagonal = One(o, "LINE", "OUTLINE");
            // The diagonal was given the Unknown line type and comes out with the outline's
            // HIDDEN.
            Assert.Equal("HIDDEN", V(diagonal, 6));
            Assert.Equal(new[] { -100f, 0f, -50f, 200f }, new[] { F(diagonal, 10), F(diagonal, 20), F(diagonal, 11), F(diagonal, 21) });
            var slash = One(o, "LINE", "SLAB");
            Assert.Equal("dash2", V(slash, 6));
            // The slash runs from the first polygon vertex to the third, (300, 200) turned to
            // (−200, 300), and keeps its own dash2 type.
            Assert.Equal(new[] { 0f, 0f, -200f, 300f }, new[] { F(slash, 10), F(slash, 20), F(slash, 11), F(slash, 21) });

            var arc = One(o, "ARC", "BAR");
            // The turn adds 90 to both angles: 0..90 becomes 90..180.
            Assert.Equal(new[] { 10f, 90f, 180f }, new[] { F(arc, 40), F(arc, 50), F(arc, 51) });
            var circle = One(o, "CIRCLE", "BAR");
            Assert.Equal(new[] { -5f, 5f, 7f }, new[] { F(circle, 10), F(circle, 20), F(circle, 40) });
            // Group 62 holds the colour number.
            Assert.Equal("1", V(circle, 62));

            // Text: Shift-JIS, height on paper times the scale, turned with the part.
            var text = One(o, "TEXT", "TEXT");
            Assert.Equal("基礎伏図", V(text, 1));
            // (10, 0) turns to (0, 10), the height is 2.5 × 20 = 50 and the angle 90.
            Assert.Equal(new[] { 0f, 10f, 50f, 90f }, new[] { F(text, 10), F(text, 20), F(text, 40), F(text, 50) });
            Assert.Equal("2.5x2.5", V(text, 7));

            // Dimensions: extension lines, dimension line DimensionExtLength x level x Scale out,
            // two arrows, and the text (measured when none is given).
            var dims = o.Where(x => x.Count > 1 && V(x, 8) == "DIMENSION").ToList();
            // The first dimension yields three lines, two solids and a text; the second follows
            // from index 6 in the same order.
            Assert.Equal(new[] { "LINE", "LINE", "LINE", "SOLID", "SOLID", "TEXT" }, dims.Take(6).Select(x => x[0].Value));
            Assert.Equal(new[] { 0f, -60f, 0f, -120f }, new[] { F(dims[0], 10), F(dims[0], 20), F(dims[0], 11), F(dims[0], 21) });
            // The dimension line lies 120 below the measured points; at level 1 and scale 20 that
            // is 6 on paper.
            Assert.Equal(new[] { 0f, -120f, 150f, -120f }, new[] { F(dims[2], 10), F(dims[2], 20), F(dims[2], 11), F(dims[2], 21) });
            Assert.Equal(new[] { 0f, -120f, 50f }, new[] { F(dims[3], 10), F(dims[3], 20), F(dims[3], 11) });
            Assert.Equal("150", V(dims[5], 1));
            // The measured text 150 is centred at x = 75, halfway along, and lies flat.
            Assert.Equal(new[] { 75f, 0f }, new[] { F(dims[5], 11), F(dims[5], 50) });
            Assert.Equal("h=300", V(dims[11], 1));
            Assert.Equal(new[] { -250f, 0f, -250f, 300f }, new[] { F(dims[8], 10), F(dims[8], 20), F(dims[8], 11), F(dims[8], 21) });
            Assert.Equal(90f, F(dims[11], 50));
        }

        [Fact]
        public void Invert_MirrorsLinesArcsAndTextAcrossTheAxis()
        {
            // As MoldSteel does for an open side on the left: mirror across the vertical through x = 0.
            Drawing drawing = new Drawing();
            drawing.AddLine(3, "BODY", "CONTINUOUS", (int)ColorEnum.Blue, new PointF(10, 0), new PointF(20, 5));
            drawing.AddArc("BAR", "CONTINUOUS", new PointF(10, 0), 5, 0, 90);
            drawing.AddText("TEXT", "F1", 2.5f, new PointF(10, 0), "2.5x2.5", 0f);
            LineObject axis = new LineObject(new PointF(0, -10), new PointF(0, 10));
            drawing.InvertLines(axis);
            drawing.InvertArcs(axis);
            drawing.InvertText(axis);

            string raw;
            var o = Write(drawing, out raw);
            var line = One(o, "LINE", "BODY");
            // Mirroring across x = 0 negates x: (10, 0)-(20, 5) becomes (−10, 0)-(−20, 5).
            Assert.Equal(new[] { -10f, 0f, -20f, 5f }, new[] { F(line, 10), F(line, 20), F(line, 11), F(line, 21) });
            // DXF colour number 5 is blue.
            Assert.Equal("5", V(line, 62));
            var arc = One(o, "ARC", "BAR");
            // The mirrored 0..90 arc becomes 90..180 around (−10, 0).
            Assert.Equal(new[] { -10f, 0f, 90f, 180f }, new[] { F(arc, 10), F(arc, 20), F(arc, 50), F(arc, 51) });
            // The text stays readable and now ends at the mirrored point.
            var text = One(o, "TEXT", "TEXT");
            Assert.Equal(new[] { -10f, 0f, 0f }, new[] { F(text, 11), F(text, 21), F(text, 50) });
            // Group 72 value 2 is right alignment, which is why groups 11 and 21 carry the end
            // point.
            Assert.Equal("2", V(text, 72));
        }
    }
}
