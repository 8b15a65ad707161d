/*
 * Checks the objects in dp against project settings read from m_Fd and Footing.FootingType, and
 * returns any problems as one string of message lines, each ending in "\r\n". Check2nd covers how
 * the layout fits together: wall types against the chosen structure, duplicate walls, columns and
 * footings, overlapping slab polygons, and required floor, outline and height inputs. Check3rd
 * parses the reinforcement text on each footing, each vent hole on it and each slab area, and
 * tests bar names against lists from Footing.GetBarList. The two checks share no state and can run
 * in either order; each returns an empty string when nothing is reported. Failures are rethrown as
 * ApplicationException tagged with the form name and method name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using SYRALIO;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
    public partial class frmDesigner
    {
        /// <summary>
        /// Sorts the objects by layer name into five local lists, then runs the numbered checks
        /// over them and over dp directly. Every message passes the same test before it is
        /// appended: it is added only if its text is not already in the builder. A rule broken by
        /// many objects is therefore listed once per distinct message, and a message that names a
        /// location is listed once per location.
        /// </summary>
        private string Check2nd()
        {
            // Filled once by the three loops below and only read afterwards; every later check
            // depends on this split by layer.
            List<PointObject> columns = new List<PointObject>();
            List<LineObject> walls = new List<LineObject>();
            List<LineObject> footings = new List<LineObject>();
            List<PolygonObject> slabs = new List<PolygonObject>();
            List<PolygonObject> blocks = new List<PolygonObject>();

            try
            {
                StringBuilder sb = new StringBuilder();
                // Layer is matched against the enum member's name as a string, so a point on any
                // other layer is skipped by every check in this method.
                for (int i = 0; i < this.dp.Points.Count; i++)
                {
                    if (this.dp.Points[i].Layer == LayerEnum.Column1.ToString())
                    {
                        PointObject po = this.dp.Points[i];
                        columns.Add(po);
                    }
                }
                for (int i = 0; i < this.dp.Lines.Count; i++)
                {
                    // Lintel lines are collected together with walls, so they also go through the
                    // structure-type test, the duplicate test and the column tests below.
                    if (this.dp.Lines[i].Layer == LayerEnum.Wall1.ToString() ||
                        this.dp.Lines[i].Layer == LayerEnum.Lintel1.ToString())
                    {
                        LineObject lo = this.dp.Lines[i];
                        walls.Add(lo);
                    }
                    else if (this.dp.Lines[i].Layer == LayerEnum.LineFooting.ToString())
                    {
                        LineObject lo = this.dp.Lines[i];
                        footings.Add(lo);
                    }
                }
                // Polygons on layers other than SlabArea and SlabBlock are not collected here;
                // checks 4 and 5 scan dp.Polygons again for Floor1, Outline and Location2.
                for (int i = 0; i < this.dp.Polygons.Count; i++)
                {
                    if (this.dp.Polygons[i].Layer == LayerEnum.SlabArea.ToString())
                    {
                        PolygonObject po = this.dp.Polygons[i];
                        slabs.Add(po);
                    }
                    else if (this.dp.Polygons[i].Layer == LayerEnum.SlabBlock.ToString())
                    {
                        PolygonObject po = this.dp.Polygons[i];
                        blocks.Add(po);
                    }
                }

                // ﾁｪｯｸ1
                for (int i = 0; i < walls.Count; i++)
                {
                    // The flags are tested in this order and only the first true one applies: with
                    // IsWallStructure set, IsFrameStructure and UseSpanTable are not consulted for
                    // wall types. If none is set, wall types are not checked at all.
                    if (m_Fd.IsWallStructure)
                    {
                        if (walls[i].Tag == WallTypeEnum.FrameBearing.ToString())
                        {
                            string msg = "・物件情報で壁構造が選択されていますが、軸組耐力壁が入力されています。";
                            // IndexOf on the whole text built so far is a substring search, so the
                            // message is added the first time a wall breaks the rule and is
                            // skipped for every later wall.
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                    else if (m_Fd.IsFrameStructure)
                    {
                        // Under frame structure every wall and lintel line must be tagged
                        // FrameBearing; one line with any other tag produces the message.
                        if (walls[i].Tag != WallTypeEnum.FrameBearing.ToString())
                        {
                            string msg = "・物件情報で軸組構造が選択されていますが、軸組耐力壁以外の壁が入力されています。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                    else if (m_Fd.UseSpanTable)
                    {
                        // With the span table only NativeBearing walls are accepted, and lintel
                        // lines are held to the same tag test because they share the walls list.
                        if (walls[i].Tag != WallTypeEnum.NativeBearing.ToString())
                        {
                            string msg = "・物件情報でｽﾊﾟﾝ表使用が選択されていますが、在来耐力壁以外の壁が入力されています。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                    // 重複
                    for (int j = i + 1; j < walls.Count; j++)
                    {
                        // Each unordered pair is compared once because j starts at i + 1. The
                        // later object, walls[j], is the one named, so with three copies of one
                        // wall the second and third are reported and the first is not.
                        if (walls[i].IsDuplicate(walls[j]))
                        {
                            string msg = "・" + Fd.GetLineInfo(dp, walls[j], m_Fd.IsReverse) + " の壁が重複しています。";
                            // A lintel line gets the opening wording instead of the wall wording.
                            // The test looks for "Lintel" anywhere in the layer name, not for an
                            // exact match with Lintel1.
                            if (walls[j].Layer.IndexOf("Lintel") != -1)
                                msg = "・" + Fd.GetLineInfo(dp, walls[j], m_Fd.IsReverse) + " の開口が重複しています。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                    for (int j = 0; j < columns.Count; j++)
                    {
                        // Under wall structure a column anywhere on a wall line counts as a
                        // duplicate. Under the other structures only a column sitting exactly on a
                        // wall end point does.
                        if (m_Fd.IsWallStructure)
                        {
                            // 線上の柱
                            if (walls[i].Contains(columns[j].Point, false))
                            {
                                string msg = "・" + Fd.GetPointInfo(dp, columns[j], m_Fd.IsReverse) + " の柱が重複しています。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }
                        else
                        {
                            // 端部の柱
                            if (walls[i].Start.Equals(columns[j].Point) ||
                                walls[i].End.Equals(columns[j].Point))
                            {
                                // Same text as the wall-structure case, so a column found by both
                                // branches or against several walls is still listed once.
                                string msg = "・" + Fd.GetPointInfo(dp, columns[j], m_Fd.IsReverse) + " の柱が重複しています。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }
                    }
                }
                // Column pairs are compared by exact point equality, with the later column of each
                // pair named.
                for (int i = 0; i < columns.Count; i++)
                {
                    for (int j = i + 1; j < columns.Count; j++)
                    {
                        if (columns[i].Point.Equals(columns[j].Point))
                        {
                            string msg = "・" + Fd.GetPointInfo(dp, columns[j], m_Fd.IsReverse) + " の柱が重複しています。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                }

                // ﾁｪｯｸ2
                bool isFB = false;
                // The two flags record whether any footing line carries each of the two footing
                // type values; they are compared with the project footing type after the loop.
                bool isSlab = false;
                for (int i = 0; i < footings.Count; i++)
                {
                    // A footing without a "Type" entry changes neither flag but still goes through
                    // the duplicate test below.
                    if (footings[i].Info.ContainsKey("Type"))
                    {
                        string type = footings[i].Info["Type"].ToString();
                        if (type == "布基礎") isFB = true;
                        else if (type == "べた基礎") isSlab = true;
                    }
                    for (int j = i + 1; j < footings.Count; j++)
                    {
                        if (footings[i].IsDuplicate(footings[j]))
                        {
                            string msg = "・" + Fd.GetLineInfo(dp, footings[j], m_Fd.IsReverse) + " の基礎が重複しています。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                }
                // Any project footing type other than the "布基礎" string falls into the else branch,
                // so only two outcomes exist: with "布基礎" any "べた基礎" footing is reported, and with
                // any other value any "布基礎" footing is reported.
                if (Footing.FootingType == "布基礎")
                {
                    if (isSlab)
                    {
                        string msg = "物件情報で布基礎が選択されていますが、べた基礎が入力されています。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                }
                else
                {
                    if (isFB)
                    {
                        string msg = "物件情報でべた基礎が選択されていますが、布基礎が入力されています。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                }

                // ﾁｪｯｸ3
                for (int i = 0; i < slabs.Count; i++)
                {
                    for (int j = i + 1; j < slabs.Count; j++)
                    {
                        // Slab areas are tested pairwise for intersection, and one generic message
                        // without a location covers every overlapping pair.
                        if (slabs[i].IntersectsWith(slabs[j]))
                        {
                            string msg = "・ｽﾗﾌﾞｴﾘｱが重複しています。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                }
                for (int i = 0; i < blocks.Count; i++)
                {
                    for (int j = i + 1; j < blocks.Count; j++)
                    {
                        // Slab blocks are tested the same way as slab areas, but separately; an
                        // area overlapping a block is not checked here.
                        if (blocks[i].IntersectsWith(blocks[j]))
                        {
                            string msg = "・ｽﾗﾌﾞﾌﾞﾛｯｸが重複しています。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                }
                // Project footing type "布基礎" forbids slab polygons of both kinds. Any other type
                // requires at least one slab area, and at least one slab block unless the span
                // table is in use.
                if (Footing.FootingType == "布基礎")
                {
                    if (slabs.Count > 0 || blocks.Count > 0)
                    {
                        string msg = "物件情報で布基礎が選択されているにもかかわらず、ｽﾗﾌﾞｴﾘｱまたはｽﾗﾌﾞﾌﾞﾛｯｸが入力されています。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                }
                else
                {
                    if (slabs.Count == 0)
                    {
                        string msg = "・ｽﾗﾌﾞｴﾘｱが入力されていません。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                    if (blocks.Count == 0 && !m_Fd.UseSpanTable)
                    {
                        string msg = "・ｽﾗﾌﾞﾌﾞﾛｯｸが入力されていません。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                }

                // ﾁｪｯｸ4
                if (!m_Fd.UseSpanTable)
                {
                    // Needs at least one polygon on the Floor1 layer; skipped completely when the
                    // span table is used.
                    int cnt = 0;
                    for (int i = 0; i < this.dp.Polygons.Count; i++)
                    {
                        if (this.dp.Polygons[i].Layer == LayerEnum.Floor1.ToString()) cnt++;
                    }
                    if (cnt == 0)
                    {
                        string msg = "・1階の床が入力されていません。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                }

                // ﾁｪｯｸ5
                if (!m_Fd.UseSpanTable)
                {
                    // Exactly one Outline polygon is allowed: a count of zero and a count above
                    // one give different messages. For example, two outline polygons give cnt = 2
                    // and take the second branch.
                    int cnt = 0;
                    for (int i = 0; i < this.dp.Polygons.Count; i++)
                    {
                        if (dp.Polygons[i].Layer == LayerEnum.Outline.ToString()) cnt++;
                    }
                    if (cnt == 0)
                    {
                        string msg = "・外形線が入力されていません。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                    else if (cnt > 1)
                    {
                        string msg = "・複数の外形線が入力されています。外形線は１つとして下さい。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                }
                else
                {
                    // With the span table the outline is not checked. Instead, when BuildSize
                    // equals the "２階建て" string, at least one polygon on the Location2 layer is
                    // required; any other BuildSize skips this test.
                    if (m_Fd.BuildSize == "２階建て")
                    {
                        Polygons polys = this.dp.Polygons.SearchByLayer(LayerEnum.Location2.ToString());
                        if (polys.Count == 0)
                        {
                            string msg = "・2階部を示す多角形が入力されていません。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                    }
                }

                // ﾁｪｯｸ6
                if (m_Fd.IsWallStructure)
                {
                    // A value of zero is taken to mean that the input was never entered, so a real
                    // zero height or ratio is reported too.
                    if (m_Fd.WallHeight == 0)
                    {
                        string msg = "・物件情報で壁高さが入力されていません。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                    if (m_Fd.Inflection == 0)
                    {
                        string msg = "・物件情報で反曲点高比が入力されていません。";
                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                    }
                }

                // Empty when no check fired; otherwise each message sits on its own line in the
                // order the checks ran.
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Only the original message is carried over, with the form name and method name
                // added so that the source of the error can be told apart from Check3rd.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".Check2nd)");
            }
            finally
            {
                // Runs on both the return path and the throw path and only drops the local
                // references; the returned string does not depend on the lists.
                columns = null;
                walls = null;
                footings = null;
                slabs = null;
                blocks = null;
            }
        }

        /// <summary>
        /// Parses the reinforcement text of each LineFooting line, of each vent hole on that line
        /// and of each SlabArea polygon, and reports empty or malformed values. Footing and vent
        /// hole bars are checked against nlist, slab bars against rlist. Messages use the same
        /// once-only test as Check2nd, so a footing with several bad items gets one message for
        /// each kind of problem.
        /// </summary>
        private string Check3rd()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // Both lists are fetched once before the loops; a bar name counts as valid only if
                // it is one of these strings exactly.
                List<string> nlist = Footing.GetBarList(false);
                List<string> rlist = Footing.GetBarList(true);

                // ﾁｪｯｸ7 - 基礎
                for (int i = 0; i < this.dp.Lines.Count; i++)
                {
                    if (this.dp.Lines[i].Layer == LayerEnum.LineFooting.ToString())
                    {
                        LineObject lo = this.dp.Lines[i];
                        // The Footing object is built from the line and then read for its shape,
                        // type and bar strings; the vent hole checks below reuse the same object.
                        Footing fo = new Footing(m_Fd, dp, lo);
                        string[] layers;
                        Points points;

                        // 高さ
                        if (fo.Shape == FootingShapeEnum.BetaLn || fo.Shape == FootingShapeEnum.BetaIn)
                        {
                            // Only the two Beta shapes must satisfy h1 + h2 = t + h3. For example
                            // h1 = 300, h2 = 150, t = 150, h3 = 300 gives 450 = 450 and passes,
                            // while h3 = 250 gives 400 and is reported.
                            if (fo.h1 + fo.h2 != fo.t + fo.h3)
                            {
                                string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " の高さ寸法が不正です(h1+h2=t+h3)。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }
                        // 主筋
                        if (fo.Type == "布基礎" && fo.Shape == FootingShapeEnum.NunoL)
                        {
                            // No value is compared here: any "布基礎" footing of shape NunoL always
                            // gets this message, as a prompt to match its stirrup with its base
                            // bar.
                            string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " のｽﾀｰﾗｯﾌﾟとﾍﾞｰｽ筋を合わせて下さい。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                        if (fo.UpperMainBar != string.Empty)
                        {
                            // The main bar text is a comma-separated list of "count-name" items.
                            // For example "2-A,1-B" passes when A and B are in nlist. A trailing
                            // comma leaves an empty item, and a name that itself contains '-'
                            // splits into three parts; both go to the else branch below.
                            string[] items = fo.UpperMainBar.Split(',');
                            for (int j = 0; j < items.Length; j++)
                            {
                                string[] innerItems = items[j].Split('-');
                                if (innerItems.Length == 2)
                                {
                                    // The count must be a positive whole number without a leading
                                    // zero or sign: "2" and "12" pass, while "0", "02" and "+2"
                                    // fail.
                                    Match match = Regex.Match(innerItems[0], @"^[1-9][0-9]*$");
                                    if (!match.Success || !nlist.Contains(innerItems[1]))
                                    {
                                        string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " の主筋の入力が不正です。";
                                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                    }
                                }
                                else
                                {
                                    string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " の主筋の入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                        }
                        else
                        {
                            // Upper and lower main bars share this message text, so a footing
                            // missing both is listed once.
                            string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " の主筋が設定されていません。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                        if (fo.LowerMainBar != string.Empty)
                        {
                            string[] items = fo.LowerMainBar.Split(',');
                            for (int j = 0; j < items.Length; j++)
                            {
                                string[] innerItems = items[j].Split('-');
                                if (innerItems.Length == 2)
                                {
                                    Match match = Regex.Match(innerItems[0], @"^[1-9][0-9]*$");
                                    if (!match.Success || !nlist.Contains(innerItems[1]))
                                    {
                                        string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " の主筋の入力が不正です。";
                                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                    }
                                }
                                else
                                {
                                    string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " の主筋の入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                        }
                        else
                        {
                            string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " の主筋が設定されていません。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                        // ｽﾀｰﾗｯﾌﾟ
                        if (fo.Stirrup != string.Empty)
                        {
                            // The stirrup text must be "name@spacing" with exactly one '@', a name
                            // from nlist and a spacing that Information.IsNumeric accepts. For
                            // example "A@200" passes, while "A@" and "A@200@" fail on the part
                            // count or the numeric test.
                            string[] items = fo.Stirrup.Split('@');
                            if (items.Length == 2)
                            {
                                if (!nlist.Contains(items[0]) ||
                                    !Information.IsNumeric(items[1]))
                                {
                                    string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " のｽﾀｰﾗｯﾌﾟの入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                            else
                            {
                                string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " のｽﾀｰﾗｯﾌﾟの入力が不正です。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }
                        else
                        {
                            string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " のｽﾀｰﾗｯﾌﾟが設定されていません。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                        // ﾍﾞｰｽ筋
                        if (fo.Type == "布基礎")
                        {
                            // The base bar is only checked on "布基礎" footings; other footing types
                            // do not need one.
                            if (fo.BaseBar != string.Empty)
                            {
                                string[] items = fo.BaseBar.Split('@');
                                if (items.Length == 2)
                                {
                                    if (!nlist.Contains(items[0]) ||
                                        !Information.IsNumeric(items[1]))
                                    {
                                        string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " のﾍﾞｰｽ筋の入力が不正です。";
                                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                    }
                                }
                                else
                                {
                                    string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " のﾍﾞｰｽ筋の入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                            else
                            {
                                string msg = "・" + Fd.GetLineInfo(dp, lo, m_Fd.IsReverse) + " のﾍﾞｰｽ筋が設定されていません。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }

                        // 換気口
                        layers = new string[] { LayerEnum.VentHole.ToString() };
                        // Vent holes belong to this footing when SearchOnLine finds their points
                        // on the footing line. Each one is checked with the same main bar and
                        // stirrup rules as the footing.
                        points = this.dp.Points.SearchOnLine(layers, lo);
                        for (int j = 0; j < points.Count; j++)
                        {
                            // The VentHole is built with the current footing, and its bar strings
                            // are read from it for the checks below.
                            VentHole vh = new VentHole(m_Fd, dp, points[j], fo);
                            // 主筋
                            if (vh.UpperMainBar != string.Empty)
                            {
                                string[] items = vh.UpperMainBar.Split(',');
                                for (int k = 0; k < items.Length; k++)
                                {
                                    string[] innerItems = items[k].Split('-');
                                    if (innerItems.Length == 2)
                                    {
                                        Match match = Regex.Match(innerItems[0], @"^[1-9][0-9]*$");
                                        if (!match.Success || !nlist.Contains(innerItems[1]))
                                        {
                                            // Vent hole messages are located with the point rather
                                            // than the line, so they never merge with the
                                            // footing's own messages that share the same wording.
                                            string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " の主筋の入力が不正です。";
                                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                        }
                                    }
                                    else
                                    {
                                        string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " の主筋の入力が不正です。";
                                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                    }
                                }
                            }
                            else
                            {
                                string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " の主筋が設定されていません。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                            if (vh.LowerMainBar != string.Empty)
                            {
                                string[] items = vh.LowerMainBar.Split(',');
                                for (int k = 0; k < items.Length; k++)
                                {
                                    string[] innerItems = items[k].Split('-');
                                    if (innerItems.Length == 2)
                                    {
                                        Match match = Regex.Match(innerItems[0], @"^[1-9][0-9]*$");
                                        if (!match.Success || !nlist.Contains(innerItems[1]))
                                        {
                                            string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " の主筋の入力が不正です。";
                                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                        }
                                    }
                                    else
                                    {
                                        string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " の主筋の入力が不正です。";
                                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                    }
                                }
                            }
                            else
                            {
                                string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " の主筋が設定されていません。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                            // ｽﾀｰﾗｯﾌﾟ
                            if (vh.Stirrup != string.Empty)
                            {
                                string[] items = vh.Stirrup.Split('@');
                                if (items.Length == 2)
                                {
                                    if (!nlist.Contains(items[0]) ||
                                        !Information.IsNumeric(items[1]))
                                    {
                                        string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " のｽﾀｰﾗｯﾌﾟの入力が不正です。";
                                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                    }
                                }
                                else
                                {
                                    string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " のｽﾀｰﾗｯﾌﾟの入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                            else
                            {
                                string msg = "・" + Fd.GetPointInfo(dp, points[j], m_Fd.IsReverse) + " のｽﾀｰﾗｯﾌﾟが設定されていません。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }
                    }
                }

                // ﾁｪｯｸ8 - ｽﾗﾌﾞ
                for (int i = 0; i < this.dp.Polygons.Count; i++)
                {
                    // Only SlabArea polygons are checked for bars; SlabBlock polygons are not read
                    // in this method.
                    if (this.dp.Polygons[i].Layer == LayerEnum.SlabArea.ToString())
                    {
                        PolygonObject po = this.dp.Polygons[i];
                        Slab slab = new Slab(m_Fd, dp, po);
                        // 横筋
                        if (slab.HBar != string.Empty)
                        {
                            // Slab bars use the same "name@spacing" form as stirrups, but names
                            // are looked up in rlist instead of nlist.
                            string[] items = slab.HBar.Split('@');
                            if (items.Length == 2)
                            {
                                if (!rlist.Contains(items[0]) ||
                                    !Information.IsNumeric(items[1]))
                                {
                                    // Slab messages carry no location, so a fault shared by
                                    // several slabs is listed once and does not say which slab has
                                    // it.
                                    string msg = "・ｽﾗﾌﾞの横筋の入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                            else
                            {
                                string msg = "・ｽﾗﾌﾞの横筋の入力が不正です。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }
                        else
                        {
                            string msg = "・ｽﾗﾌﾞの横筋が設定されていません。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                        // 縦筋
                        if (slab.VBar != string.Empty)
                        {
                            string[] items = slab.VBar.Split('@');
                            if (items.Length == 2)
                            {
                                if (!rlist.Contains(items[0]) ||
                                    !Information.IsNumeric(items[1]))
                                {
                                    string msg = "・ｽﾗﾌﾞの縦筋の入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                            else
                            {
                                string msg = "・ｽﾗﾌﾞの縦筋の入力が不正です。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }
                        else
                        {
                            string msg = "・ｽﾗﾌﾞの縦筋が設定されていません。";
                            if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                        }
                        // 横筋(下端)
                        if (slab.IsDouble)
                        {
                            // The lower horizontal and vertical bars are only required and checked
                            // when the slab reports IsDouble.
                            if (slab.HLowerBar != string.Empty)
                            {
                                string[] items = slab.HLowerBar.Split('@');
                                if (items.Length == 2)
                                {
                                    if (!rlist.Contains(items[0]) ||
                                        !Information.IsNumeric(items[1]))
                                    {
                                        string msg = "・ｽﾗﾌﾞの横筋(下端)の入力が不正です。";
                                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                    }
                                }
                                else
                                {
                                    string msg = "・ｽﾗﾌﾞの横筋(下端)の入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                            else
                            {
                                string msg = "・ｽﾗﾌﾞの横筋(下端)が設定されていません。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                            // 縦筋(下端)
                            if (slab.VLowerBar != string.Empty)
                            {
                                string[] items = slab.VLowerBar.Split('@');
                                if (items.Length == 2)
                                {
                                    if (!rlist.Contains(items[0]) ||
                                        !Information.IsNumeric(items[1]))
                                    {
                                        string msg = "・ｽﾗﾌﾞの縦筋(下端)の入力が不正です。";
                                        if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                    }
                                }
                                else
                                {
                                    string msg = "・ｽﾗﾌﾞの縦筋(下端)の入力が不正です。";
                                    if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                                }
                            }
                            else
                            {
                                string msg = "・ｽﾗﾌﾞの縦筋(下端)が設定されていません。";
                                if (sb.ToString().IndexOf(msg) == -1) sb.Append(msg + "\r\n");
                            }
                        }
                    }
                }

                // Empty when every footing, vent hole and slab passed.
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Same wrapping as in Check2nd, with this method's name added. Because there is no
                // finally block, nothing is cleaned up here.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".Check3rd)");
            }
        }

        /// <summary>
        /// Releases components only when disposing is true; base.Dispose runs in every case so the
        /// base class can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null, so it is only disposed when it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
