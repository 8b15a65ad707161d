/*
 * Exercises the footing designer's model through its public calls. A strip footing and a slab are
 * built from drawing objects, with their loads and reinforcement set directly, and the text
 * reports and DataTables from Fd are checked against hand-worked values. The settings test writes
 * and rereads the configuration in a throwaway ApplicationData folder and edits the date stored
 * there. The span-table test copies the table from FdSt beside the test assembly into such a
 * folder. Footing's settings and Fd.IsFraud are static, so their values are shared by every test
 * in the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using FootingDesigner;
using SYRALIO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FootingDesigner's model: the report's checks of a footing and a slab, the user settings, file names and the span table.
    /// </summary>
    public class ModelTests
    {
        // A drawing with an outline, as the calculation needs one.
        static DrawingPanel NewPanel()
        {
            // The outline is a 3640 x 2730 rectangle, the same size as the slab area used below.
            DrawingPanel dp = new DrawingPanel();
            PolygonObject outline = new PolygonObject(new[] { new PointF(0, 0), new PointF(3640, 0), new PointF(3640, 2730), new PointF(0, 2730) });
            outline.Layer = LayerEnum.Outline.ToString();
            dp.Polygons.Add(outline);
            return dp;
        }

        static string[] Lines(string text)
        {
            // Splits on carriage returns and then drops line feeds, so "a\r\nb" gives "a" and "b",
            // which lets whole report lines be matched with Assert.Contains.
            return text.Split('\r').Select(s => s.Replace("\n", "")).ToArray();
        }

        // Runs body with ApplicationData (XDG_CONFIG_HOME under Mono) in a fresh temp folder.
        static void WithAppData(Action<string> body)
        {
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The "N" format gives 32 hex digits with no hyphens, so each call gets its own folder
            // name.
            string dir = Path.Combine(Path.GetTempPath(), "ModelTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            // The finally block restores the old variable and deletes the folder even if an
            // assertion in body throws.
            try { body(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)); }
            finally { Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old); Directory.Delete(dir, true); }
        }

        [Fact]
        public void StripFootingCheck_ComparesBarsStirrupsAndGroundPressureWithTheirAllowables()
        {
            Fd fd = new Fd();
            fd.Structure = "壁構造";
            // These are static settings on Footing, so they stay set for any test that runs later
            // in the same process.
            Footing.FootingType = "布基礎";
            Footing.SoilCapacity = 50f;
            Footing.Fc = 24f;
            Footing.UseBeamAtMin = true;
            LineObject line = new LineObject(new PointF(0, 0), new PointF(3640, 0));
            line.Layer = LayerEnum.LineFooting.ToString();
            line.Info.Set("Type", "布基礎");
            line.Info.Set("Shape", "NunoTi");
            line.Info.Set("UpperMainBar", "2-D16");
            line.Info.Set("LowerMainBar", "1-D13");
            line.Info.Set("Stirrup", "D10@200");
            line.Info.Set("BaseBar", "D10@200");
            Footing f = new Footing(fd, NewPanel(), line);
            // one span of 3.64 m under 10 kN/m, its moments from Opening's own formulas
            Opening op = new Opening(fd, line, f);
            op.w = 10f;
            op.MLmid = op.GetMLmid();
            op.MLleft = op.MLright = op.GetMLend(true);
            op.QL = op.GetQL();
            f.Openings.Add(op);
            f.BeamMLupper = op.MLmid;
            f.BeamMLlower = op.MLleft;
            f.BeamQL = op.QL;
            f.GpLong = 40f;
            f.GpShort = 110f;

            // The report lines begin with two spaces, and the exact strings below depend on that
            // and on the one-decimal formatting.
            string[] beam = Lines(fd.CheckFooting(f));
            // upper 2-D16 (two bars, ct 96): M = 10 x 3.64² / 8, j = 7/8 (700 - 96), at = M / (195 j) < 0.4% b d = 362.4
            float mUpper = 10f * 3.64f * 3.64f / 8f;
            // The stress-based value is kept unrounded here: 16.56e6 / (195 x 0.875 x 604) is
            // about 160.7 mm², while the report's requirement is the larger minimum, 0.4% x 150 x
            // 604 = 362.4.
            Assert.Equal(1000000.0 * mUpper / (195 * 0.875 * 604), f.BeamUpperAtlOrigin, 0.01);
            // 398.0 is two D16 bars at 199 mm² each.
            Assert.Contains("  上端筋 2-D16 at = 398.0 ≧ 362.4 (mm²) OK", beam);
            // lower 1-D13 (cb 88): the minimum 0.4% x 150 x 612 = 367.2 governs
            Assert.Contains("  下端筋 1-D13 at = 127.0 < 367.2 (mm²) NG", beam);
            // stirrups: the concrete carries QL, so pw = 0.2%: pitch 71.3 / (150 x 0.002), at = 1000 x 71.3 / 237.7 = 300
            Assert.Contains("  ｽﾀｰﾗｯﾌﾟ D10@200 at = 356.5 ≧ 300.0 (mm²/m) OK", beam);

            string[] bases = Lines(fd.CheckBase(new List<Footing> { f }));
            // EndsWith is used because the start of each pressure line is not checked. GpLong is
            // compared with 50 and GpShort with 100, as printed.
            Assert.Contains(bases, s => s.EndsWith("Gp = 40.0 ≦ 50 (kN/m²) OK"));
            Assert.Contains(bases, s => s.EndsWith("Gp = 110.0 > 100 (kN/m²) NG"));

            DataTable table = fd.GetCheckFootingTable(new List<Footing> { f });
            // Single throws if the table holds no beam row or more than one.
            DataRow row = table.Select("F_Type = '基礎梁'").Single();
            Assert.Equal("OK", row["F_UpperJudge"]);
            Assert.Equal("NG", row["F_LowerJudge"]);
            // base: σS = Gp - (Wfu + Wd) / Af, MS = σS x 0.15² / 2, ats = MS / (295 x 7/8 (180 - 70))
            float wfu = (150f * 120f + 450f * 180f) * 3640f * 24f / 1e9f;
            // Worked: 43500 x 3640 x 16 / 1e9 = 2.533 kN, and Af = 1.638 m², so σS = 110 - 6.827 =
            // 103.17 kN/m².
            float wd = 300f * 145f * 3640f * 16f / 1e9f;
            float sigmaS = 110f - (wfu + wd) / (450f * 3640f / 1e6f);
            // The 0.15 m arm is (450 - 150) / 2. With it, MS = 1.161 kN·m and ats is about 40.9
            // mm²/m. The cell is unboxed as float, so the column must hold float values.
            Assert.Equal(1e6 * sigmaS * 0.15 * 0.15 / 2 / (295 * 96.25), (float)row["F_BaseAts"], 0.01);
            Assert.Equal("OK", row["F_BaseAtJudge"]);
        }

        [Fact]
        public void SlabCheck_ComparesGroundPressureAndBarsWithTheirAllowables()
        {
            Fd fd = new Fd();
            Footing.SoilCapacity = 50f;
            DrawingPanel dp = NewPanel();
            PolygonObject area = new PolygonObject(new[] { new PointF(0, 0), new PointF(3640, 0), new PointF(3640, 2730), new PointF(0, 2730) });
            area.Layer = LayerEnum.SlabArea.ToString();
            area.Name = "S1";
            area.Info.Set("HBar", "D13@200");
            area.Info.Set("VBar", "D10@200");
            Slab slab = new Slab(fd, dp, area);
            // 30 kN/m² is below the soil capacity of 50 set above, which is the OK ground-pressure
            // line checked next.
            slab.wl = 30f;
            slab.atH = 500f;
            slab.atV = 400f;

            string[] lines = Lines(fd.CheckSlab(new List<Slab> { slab }, null, false));
            Assert.Contains(lines, s => s.StartsWith("■S1") && s.EndsWith("= 30.000 (kN/m²) ≦ 50 OK"));
            // at = 1000 x 127 / 200 and 1000 x 71.3 / 200
            Assert.Contains("  横筋 D13@200 at = 635.0 ≧ 500.0 (mm²/m) OK", lines);
            Assert.Contains("  縦筋 D10@200 at = 356.5 < 400.0 (mm²/m) NG", lines);

            DataTable table = fd.GetCheckSlabTable(new List<Slab> { slab });
            // Sorting by F_Order puts the ground-pressure row first and the bar rows of block [1]
            // after it.
            DataRow[] rows = table.Select("", "F_Order");
            Assert.Equal("OK", rows[0]["F_JudgeGroundPressure"]);
            Assert.Equal(new object[] { "[1]", "OK", "NG" }, new[] { rows[1]["F_Block"], rows[1]["F_JudgeH"], rows[1]["F_JudgeV"] });
        }

        [Fact]
        public void Settings_WrittenByWriteConfig_AreReadBack_AndALaterLastRunDateIsFraud()
        {
            WithAppData(appData =>
            {
                Fd fd = new Fd();
                // In a fresh folder there is no Config.xml yet, and MyName reads back as an empty
                // string.
                fd.ReadConfig();
                Assert.Equal(string.Empty, fd.MyName);
                fd.MyName = "山田";
                fd.MyCompanyPhone = "03-0000-0000";
                fd.IsReverse = true;
                fd.RecentFiles.Add("/job/a.Ftd.xml");
                fd.RecentFiles.Add("/job/b.Ftd.xml");
                fd.WriteConfig();

                Fd read = new Fd();
                read.ReadConfig();
                Assert.Equal(new object[] { "山田", "03-0000-0000", true }, new object[] { read.MyName, read.MyCompanyPhone, read.IsReverse });
                Assert.Equal(new[] { "/job/a.Ftd.xml", "/job/b.Ftd.xml" }, read.RecentFiles);
                // Reading a file written the same day leaves the static flag clear.
                Assert.False(Fd.IsFraud);

                string file = Path.Combine(appData, "FootingDesigner", "Config.xml");
                // Invariant culture keeps "/" as the separator, because in a custom format "/"
                // otherwise becomes the current culture's date separator.
                string today = DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                // Today's date in the file is replaced by tomorrow's, so the stored date lies
                // after the clock.
                File.WriteAllText(file, File.ReadAllText(file).Replace(today, DateTime.Today.AddDays(1).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
                read.ReadConfig();
                Assert.True(Fd.IsFraud);
                // Writing again stores today's date, and the next read clears the flag.
                fd.WriteConfig();
                read.ReadConfig();
                Assert.False(Fd.IsFraud);
            });
        }

        [Theory]
        [InlineData(@"C:\job\plan.Ftd.xml", "Ftd.xml", "plan")]
        [InlineData("/home/u/plan.csv", "csv", "plan")]
        [InlineData("plan", "", "plan")]
        public void GetFileExtension_GivesTheDoubleExtensionProgramCompares(string path, string ext, string name)
        {
            // With true, a name with two dots gives both parts, such as "Ftd.xml". A name with no
            // dot gives an empty string, and both kinds of separator are stripped for the name.
            Assert.Equal(ext, Fd.GetFileExtension(path, true));
            Assert.Equal(name, Fd.GetFileNameWithoutExt(path));
        }

        [Fact]
        public void SpanTable_RoundsAShortLengthBetweenTwoRowsUpToTheLongerRow()
        {
            WithAppData(appData =>
            {
                Fd fd = new Fd();
                Directory.CreateDirectory(fd.SpanTableFolder);
                // The string concatenation relies on SpanTableFolder ending with a directory
                // separator.
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Fd).Assembly.Location), "FdSt", "SpanTable.xml"), fd.SpanTableFolder + "SpanTable.xml");
                SpanTable st = new SpanTable(fd, new DrawingPanel());
                // rows 1820 and 2730; a 180 mm slab takes the 150 mm column (200 mm is the thicker one)
                Assert.Equal(new[] { 2730f, 150f }, st.GetAdjustedValue(2500f, 180f));
            });
        }
    }
}
