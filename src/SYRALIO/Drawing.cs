/*
 * Collects plot entities as private Entity records in world millimetres with Y up, and writes them
 * as an R12 DXF merged with a title-block template. Add methods append records, Rotate and Invert
 * transform only records already present, and AddDrawing copies another drawing's records.
 * WriteDxf reads the template through ReadSections and splits each dimension with Explode. It then
 * converts every record through ToGroups and Groups, adds missing table entries and writes the
 * sections in order. Text heights, dimension spacing and arrows are paper millimetres, multiplied
 * by Scale only when writing, so the settings in force at WriteDxf apply to every record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Group = System.Collections.Generic.KeyValuePair<int, string>;

namespace SYRALIO
{
	/// <summary>
	/// 出図用の図面。線，矩形，多角形，円弧，円，文字，寸法をレイヤと線種つきで集め，図枠テンプレートの
	/// 要素と表を合わせてR12形式のDXF(Shift-JIS)に書き出す。座標はY上向きの実寸[mm]。文字高さ，寸法の
	/// 離れと矢印は用紙上の寸法[mm]で持ち，WriteDxfがScaleを掛ける。
	/// </summary>
	public class Drawing : IDisposable
	{
		#region 要素

		/// <summary>
		/// 一つの要素。Points は LINE が始点と終点，POLYLINE が頂点，ARC/CIRCLE が中心，TEXT が挿入点，
		/// SOLID が3点，DIMENSION が測る2点。
		/// </summary>
		private class Entity
		{
			/// <summary>
			/// DXF entity name written under code 0; ToGroups and the transforms branch on it.
			/// </summary>
			public string Kind;
			public string Layer;
			/// <summary>
			/// Empty leaves out code 6, so the entity takes its layer's line type.
			/// </summary>
			public string LineType = string.Empty;
			/// <summary>
			/// ByLayer (256) leaves out code 62; any other number is written as the entity colour.
			/// </summary>
			public int Color = (int)ColorEnum.ByLayer;
			public PointF[] Points;
			public float Radius;
			public float StartAngle;
			public float EndAngle;
			public string Text;
			public string Style;
			public float Height;
			public float Angle;
			/// <summary>
			/// DXF justification: Align is code 72 (0 left, 1 centre, 2 right), VAlign is code 73
			/// (0 baseline, 1 bottom, 2 middle, 3 top). When both are 0, no alignment point is
			/// written.
			/// </summary>
			public int Align;
			public int VAlign;
			public DimensionSideEnum Side;
			/// <summary>
			/// Dimension line tier; Explode multiplies the tier spacing by it.
			/// </summary>
			public int Level;
			public DimensionTextLocationEnum Location;

			/// <summary>
			/// Shallow copy: the Points array stays shared with the source until a rotate or mirror
			/// replaces it with a new array, so transforming the copy leaves the source alone.
			/// </summary>
			public Entity Clone()
			{
				return (Entity)MemberwiseClone();
			}
		}

		#endregion

		#region フィールド

		private List<Entity> m_Entities = new List<Entity>();
		private CadEnum m_Cad = CadEnum.Win;
		/// <summary>
		/// E.g. 50 for 1:50, so a 2.5 mm paper text becomes 125 world mm in the DXF.
		/// </summary>
		private float m_Scale = 1f;									// 縮尺の分母
		private float m_TextHeight = 2.5f;							// 文字高さ[用紙mm]
		private string m_TextStyle = string.Empty;
		private float m_DimensionTextHeight = 2.5f;					// 寸法文字高さ[用紙mm]
		private string m_DimensionStyle = string.Empty;
		private float m_DimensionOffset = 3f;						// 測点から寸法補助線までの離れ[用紙mm]
		private float m_DimensionExtLength = 6f;					// 寸法線の段の間隔[用紙mm]
		private bool m_DimensionUseText = true;						// true=渡された文字，false=実測値

		#endregion

		#region プロパティ

		public CadEnum Cad
		{
			get { return m_Cad; }
			set { m_Cad = value; }
		}

		public float Scale
		{
			get { return m_Scale; }
			set { m_Scale = value; }
		}

		public float TextHeight
		{
			get { return m_TextHeight; }
			set { m_TextHeight = value; }
		}

		public string TextStyle
		{
			get { return m_TextStyle; }
			set { m_TextStyle = value; }
		}

		public float DimensionTextHeight
		{
			get { return m_DimensionTextHeight; }
			set { m_DimensionTextHeight = value; }
		}

		/// <summary>
		/// 現在の寸法スタイル。図枠テンプレートのDIMSTYLE表にあるときだけ $DIMSTYLE に書く。
		/// </summary>
		public string DimensionStyle
		{
			get { return m_DimensionStyle; }
			set { m_DimensionStyle = value; }
		}

		public float DimensionOffset
		{
			get { return m_DimensionOffset; }
			set { m_DimensionOffset = value; }
		}

		public float DimensionExtLength
		{
			get { return m_DimensionExtLength; }
			set { m_DimensionExtLength = value; }
		}

		public bool DimensionUseText
		{
			get { return m_DimensionUseText; }
			set { m_DimensionUseText = value; }
		}

		#endregion

		#region 作図

		public void AddLine(string layer, string lineType, PointF start, PointF end)
		{
			AddLine(layer, lineType, (int)ColorEnum.ByLayer, start, end);
		}

		/// <param name="color">DXFの色番号(ColorEnum)</param>
		public void AddLine(string layer, string lineType, int color, PointF start, PointF end)
		{
			m_Entities.Add(new Entity { Kind = "LINE", Layer = layer, LineType = lineType, Color = color, Points = new PointF[] { start, end } });
		}

		/// <param name="index">呼び出し側の要素番号。DXFの要素には番号の置き場がないので書かない。</param>
		public void AddLine(int index, string layer, string lineType, PointF start, PointF end)
		{
			// index is dropped; the record is the same as from the overload without it.
			AddLine(layer, lineType, start, end);
		}

		public void AddLine(int index, string layer, string lineType, int color, PointF start, PointF end)
		{
			AddLine(layer, lineType, color, start, end);
		}

		public void AddRectangle(string layer, string lineType, PointF point, SizeF size, RectangleDiagonalEnum diagonal)
		{
			AddRectangle(layer, lineType, point, size, diagonal, string.Empty);
		}

		/// <summary>
		/// point は左上の角。矩形は右と下(Y−)へ広がる。
		/// </summary>
		public void AddRectangle(string layer, string lineType, PointF point, SizeF size, RectangleDiagonalEnum diagonal, string diagonalLineType)
		{
			// Corners run top-left, top-right, bottom-right, bottom-left: point (0,100) with size
			// (50,20) gives (0,100), (50,100), (50,80), (0,80).
			PointF[] points = new PointF[] { point, new PointF(point.X + size.Width, point.Y), new PointF(point.X + size.Width, point.Y - size.Height), new PointF(point.X, point.Y - size.Height) };
			AddPolygon(layer, lineType, points, diagonal, diagonalLineType);
		}

		/// <summary>
		/// 閉じた折れ線と対角線。対角線は外接矩形の角に最も近い頂点どうしを結ぶ。線種が空か Unknown
		/// なら外周と同じ線種で描く。
		/// </summary>
		public void AddPolygon(string layer, string lineType, PointF[] points, RectangleDiagonalEnum diagonal, string diagonalLineType)
		{
			// Cloned so later edits to the caller's array do not reach the stored outline.
			m_Entities.Add(new Entity { Kind = "POLYLINE", Layer = layer, LineType = lineType, Points = (PointF[])points.Clone() });

			if (diagonalLineType == string.Empty || diagonalLineType == LineTypeEnum.Unknown.ToString()) diagonalLineType = lineType;
			// Bounding box of the vertices; an empty array makes Min throw, so points must hold at
			// least one vertex.
			float l = points.Min(p => p.X), r = points.Max(p => p.X), b = points.Min(p => p.Y), t = points.Max(p => p.Y);
			// Vertex closest to a given box corner; on a tie the earlier vertex wins, because
			// OrderBy keeps input order.
			Func<float, float, PointF> nearest = (x, y) => points.OrderBy(p => (p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y)).First();
			bool slash = false, backSlash = false;
			// Any value not listed draws no diagonal.
			switch (diagonal)
			{
			case RectangleDiagonalEnum.Slash:
			case RectangleDiagonalEnum.LeftBottomRightTop:
				slash = true;
				break;
			case RectangleDiagonalEnum.BackSlash:
			case RectangleDiagonalEnum.LeftTop2RightBottom:
			case RectangleDiagonalEnum.RD_Main:
				backSlash = true;
				break;
			case RectangleDiagonalEnum.Both:
			case RectangleDiagonalEnum.ALL:
			case RectangleDiagonalEnum.RD_Both:
				slash = backSlash = true;
				break;
			}
			// Slash joins the vertices nearest the bottom-left and top-right corners.
			if (slash) AddLine(layer, diagonalLineType, nearest(l, b), nearest(r, t));
			if (backSlash) AddLine(layer, diagonalLineType, nearest(l, t), nearest(r, b));
		}

		/// <param name="startAngle">開始角[度]。X+から反時計回り。</param>
		public void AddArc(string layer, string lineType, PointF center, float radius, float startAngle, float endAngle)
		{
			// Angles are stored as given; DXF draws the arc counter-clockwise from start to end.
			m_Entities.Add(new Entity { Kind = "ARC", Layer = layer, LineType = lineType, Points = new PointF[] { center }, Radius = radius, StartAngle = startAngle, EndAngle = endAngle });
		}

		public void AddCircle(string layer, string lineType, PointF center, float radius)
		{
			AddCircle(layer, lineType, (int)ColorEnum.ByLayer, center, radius);
		}

		public void AddCircle(string layer, string lineType, int color, PointF center, float radius)
		{
			m_Entities.Add(new Entity { Kind = "CIRCLE", Layer = layer, LineType = lineType, Color = color, Points = new PointF[] { center }, Radius = radius });
		}

		/// <param name="height">文字高さ[用紙mm]</param>
		/// <param name="point">左下の挿入点</param>
		/// <param name="angle">角度[度]</param>
		public void AddText(string layer, string text, float height, PointF point, string style, float angle)
		{
			// Align and VAlign stay 0, so the text is left-baseline at point; the height is scaled
			// when written.
			m_Entities.Add(new Entity { Kind = "TEXT", Layer = layer, Text = text, Height = height, Points = new PointF[] { point }, Style = style, Angle = angle });
		}

		/// <summary>
		/// 寸法。side が上下なら水平寸法(Xの差)，左右なら垂直寸法(Yの差)。寸法線は測点のうち side 側に
		/// 出ている方から DimensionExtLength×level 離れる。寸法補助線，矢印，文字に分けて書き出す。
		/// </summary>
		/// <param name="level">寸法線の段(1,2…)</param>
		/// <param name="text">寸法文字。空か DimensionUseText=false なら実測値。</param>
		/// <param name="height">文字高さ＝矢印の長さ[用紙mm]</param>
		public void AddDimension(string layer, DimensionSideEnum side, int level, PointF start, PointF end, string text, string style, float height, DimensionTextLocationEnum location)
		{
			// Stored whole; Explode splits it during WriteDxf using the dimension settings and
			// Scale current then, not at this call.
			m_Entities.Add(new Entity { Kind = "DIMENSION", Layer = layer, Side = side, Level = level, Points = new PointF[] { start, end }, Text = text, Style = style, Height = height, Location = location });
		}

		/// <summary>
		/// drawing の要素の写しを加える。
		/// </summary>
		public void AddDrawing(Drawing drawing)
		{
			// Copies, so later rotations or mirrors here do not move the source drawing's
			// entities.
			m_Entities.AddRange(drawing.m_Entities.Select(e => e.Clone()));
		}

		public void Clear()
		{
			m_Entities.Clear();
		}

		public void Dispose()
		{
			m_Entities.Clear();
		}

		#endregion

		#region 回転・反転

		/// <summary>
		/// 線，矩形，多角形を center の周りに angle[度]反時計回りに回す。
		/// </summary>
		public void RotateLines(PointF center, float angle)
		{
			Rotate(center, angle, "LINE", "POLYLINE");
		}

		/// <summary>
		/// 円弧と円を回す。
		/// </summary>
		public void RotateArcs(PointF center, float angle)
		{
			Rotate(center, angle, "ARC", "CIRCLE");
		}

		/// <summary>
		/// 文字の挿入点と角度を回す。
		/// </summary>
		public void RotateText(PointF center, float angle)
		{
			Rotate(center, angle, "TEXT");
		}

		/// <summary>
		/// 線，矩形，多角形を line を軸に鏡映する。
		/// </summary>
		public void InvertLines(LineObject line)
		{
			Invert(line, "LINE", "POLYLINE");
		}

		public void InvertArcs(LineObject line)
		{
			Invert(line, "ARC", "CIRCLE");
		}

		/// <summary>
		/// 文字は読める向きのまま，挿入点を鏡映し，揃えを反対側にする(左揃えは右揃えに)。
		/// </summary>
		public void InvertText(LineObject line)
		{
			Invert(line, "TEXT");
		}

		private void Rotate(PointF c, float angle, params string[] kinds)
		{
			// Rotation about c: turning (10,0) about (0,0) by 90 gives (0,10). Every angle field
			// is shifted, though only arc start/end and text angle are ever written.
			double a = angle * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
			foreach (Entity e in m_Entities.Where(e => kinds.Contains(e.Kind)))
			{
				e.Points = e.Points.Select(p => new PointF((float)(c.X + (p.X - c.X) * cos - (p.Y - c.Y) * sin), (float)(c.Y + (p.X - c.X) * sin + (p.Y - c.Y) * cos))).ToArray();
				e.StartAngle += angle;
				e.EndAngle += angle;
				e.Angle += angle;
			}
		}

		private void Invert(LineObject line, params string[] kinds)
		{
			// 軸の角度 a による鏡映 [cos2a sin2a; sin2a −cos2a]
			PointF s = line.Start;
			// a is the axis direction; cos and sin are taken of 2a, the entries of the reflection
			// matrix.
			double a = Math.Atan2(line.End.Y - s.Y, line.End.X - s.X), cos = Math.Cos(2 * a), sin = Math.Sin(2 * a);
			// 2a in degrees, because reflecting a direction θ across the axis gives 2a − θ.
			float twice = (float)(a * 360 / Math.PI);
			Func<double, double, PointF> mirror = (x, y) => new PointF((float)(s.X + x * cos + y * sin), (float)(s.Y + x * sin - y * cos));
			foreach (Entity e in m_Entities.Where(e => kinds.Contains(e.Kind)))
			{
				e.Points = e.Points.Select(p => mirror(p.X - s.X, p.Y - s.Y)).ToArray();
				float start = e.StartAngle;
				// Start and end are reflected and swapped so the arc still runs counter-clockwise:
				// across the X axis, 0 to 90 becomes −90 to 0.
				e.StartAngle = twice - e.EndAngle;
				e.EndAngle = twice - start;
				// Text keeps its angle so it stays readable; only its insertion point and
				// justification change.
				if (e.Kind != "TEXT") continue;
				// 文字の進む向きが逆になるなら左右の揃えを，上向きが逆になるなら上下の揃えを入れ替える
				double t = e.Angle * Math.PI / 180;
				// Images of the origin and of unit vectors along and up the text, used to test
				// which directions reverse.
				PointF o = mirror(0, 0), d = mirror(Math.Cos(t), Math.Sin(t)), u = mirror(-Math.Sin(t), Math.Cos(t));
				// Direction reversed: left 0 and right 2 swap, while centre 1 stays. A mirror
				// across a vertical axis turns left-aligned text right-aligned.
				if ((d.X - o.X) * Math.Cos(t) + (d.Y - o.Y) * Math.Sin(t) < 0) e.Align = 2 - e.Align;
				// Up reversed: middle 2 stays, top 3 becomes baseline 0, and baseline or bottom
				// become top 3. Across the X axis, baseline text at angle 0 becomes top-aligned.
				if (-(u.X - o.X) * Math.Sin(t) + (u.Y - o.Y) * Math.Cos(t) < 0) e.VAlign = e.VAlign == 2 ? 2 : (e.VAlign == 3 ? 0 : 3);
			}
		}

		#endregion

		#region DXF出力

		/// <summary>
		/// 図枠テンプレートの表(線種，画層，文字スタイル他)，ブロックと要素に，この図面の要素を加えて
		/// R12形式のDXFを Shift-JIS で書く。使われた画層，線種，文字スタイルで表にないものは加える。
		/// 寸法は寸法補助線，寸法線，矢印(SOLID)，文字に分けて書く。
		/// </summary>
		/// <param name="templatePath">図枠DXF</param>
		/// <param name="filePath">出力DXF</param>
		public void WriteDxf(string templatePath, string filePath)
		{
			// Code page 932 is Shift-JIS, matching ANSI_932 in the header.
			Encoding enc = Encoding.GetEncoding(932);
			Dictionary<string, List<List<Group>>> sections = ReadSections(templatePath, enc);
			// A new outer list, so appending does not alter the template's section.
			List<List<Group>> entities = sections["ENTITIES"].ToList();
			// Each dimension expands to six entities (three lines, two solids, one text); every
			// other record passes through as is.
			entities.AddRange(m_Entities.SelectMany(e => e.Kind == "DIMENSION" ? Explode(e) : new Entity[] { e }).Select(ToGroups));

			// 表: テンプレートの項目を名前(コード2)ごとに
			var tables = new Dictionary<string, List<List<Group>>>();
			// Template table entries are grouped by their code-0 type, such as LAYER. The TABLE
			// and ENDTAB markers are dropped and rebuilt when writing.
			foreach (List<Group> item in sections["TABLES"].Where(o => o[0].Value != "TABLE" && o[0].Value != "ENDTAB"))
			{
				if (!tables.ContainsKey(item[0].Value)) tables[item[0].Value] = new List<List<Group>>();
				tables[item[0].Value].Add(item);
			}
			// 要素が使う名前(画層8，線種6，文字スタイル7)のうち，テンプレートの表にないもの
			Func<string, int, string[], List<string>> missing = (table, code, extra) => entities.Concat(sections["BLOCKS"]).SelectMany(o => o)
				.Where(g => g.Key == code).Select(g => g.Value).Concat(extra)
				.Where(n => n != string.Empty && !n.Equals("BYLAYER", StringComparison.OrdinalIgnoreCase) && !n.Equals("BYBLOCK", StringComparison.OrdinalIgnoreCase) && !Has(tables, table, n))
				.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
			// missing collects names under one group code from all entities being written and the
			// template's blocks, plus extra names. It skips empty names, BYLAYER, BYBLOCK and
			// names already in the table, case-insensitively and without duplicates.
			var added = new Dictionary<string, IEnumerable<List<Group>>>();
			// CONTINUOUS is always checked. A new line type gets its Pattern: DASHED writes 73 2,
			// total length 40 4.5, and dashes 3 and −1.5.
			added["LTYPE"] = missing("LTYPE", 6, new string[] { "CONTINUOUS" }).Select(n =>
			{
				float[] dash = Pattern(n);
				var g = Groups(0, "LTYPE", 2, n, 70, 0, 3, n, 72, 65, 73, dash.Length, 40, dash.Sum(x => Math.Abs(x)));
				g.AddRange(dash.SelectMany(d => Groups(49, d)));
				return g;
			});
			added["LAYER"] = missing("LAYER", 8, new string[0]).Select(n => Groups(0, "LAYER", 2, n, 70, 0, 62, 7, 6, "CONTINUOUS"));
			// New text styles get height 0, width factor 1 and fixed font files; the current
			// TextStyle is included even if no entity names it.
			added["STYLE"] = missing("STYLE", 7, new string[] { m_TextStyle }).Select(n => Groups(0, "STYLE", 2, n, 70, 0, 40, 0f, 41, 1f, 50, 0f, 71, 0, 42, m_TextHeight, 3, "txt", 4, "extfont2.shx"));

			using (StreamWriter w = new StreamWriter(filePath, false, enc))
			{
				Action<IEnumerable<Group>> write = gs =>
				{
					// Each group is two CRLF lines: the code right-aligned in three characters,
					// e.g. "  8", then the value.
					foreach (Group g in gs) w.Write(g.Key.ToString().PadLeft(3) + "\r\n" + g.Value + "\r\n");
				};

				// AC1009 marks R12; $LTSCALE and $DIMSCALE take Scale, so paper-size patterns grow
				// to world size.
				var header = Groups(0, "SECTION", 2, "HEADER", 9, "$ACADVER", 1, "AC1009", 9, "$DWGCODEPAGE", 3, "ANSI_932", 9, "$LTSCALE", 40, m_Scale, 9, "$DIMSCALE", 40, m_Scale);
				if (m_TextStyle != string.Empty) header.AddRange(Groups(9, "$TEXTSTYLE", 7, m_TextStyle));
				if (Has(tables, "DIMSTYLE", m_DimensionStyle)) header.AddRange(Groups(9, "$DIMSTYLE", 2, m_DimensionStyle));
				write(header);
				write(Groups(0, "ENDSEC", 0, "SECTION", 2, "TABLES"));
				// VPORT, LTYPE, LAYER and STYLE come first, then the template's other tables.
				foreach (string name in new string[] { "VPORT", "LTYPE", "LAYER", "STYLE" }.Concat(tables.Keys).Distinct())
				{
					List<List<Group>> items = (tables.ContainsKey(name) ? tables[name] : new List<List<Group>>())
						.Concat(added.ContainsKey(name) ? added[name] : new List<Group>[0]).ToList();
					// LTYPE, LAYER and STYLE always have an entry in added, so they are written
					// even when empty; other tables are written only when they have items.
					if (items.Count == 0 && !added.ContainsKey(name)) continue;
					write(Groups(0, "TABLE", 2, name, 70, items.Count));
					items.ForEach(write);
					write(Groups(0, "ENDTAB"));
				}
				write(Groups(0, "ENDSEC"));
				if (sections["BLOCKS"].Count > 0)
				{
					write(Groups(0, "SECTION", 2, "BLOCKS"));
					sections["BLOCKS"].ForEach(write);
					write(Groups(0, "ENDSEC"));
				}
				write(Groups(0, "SECTION", 2, "ENTITIES"));
				entities.ForEach(write);
				write(Groups(0, "ENDSEC", 0, "EOF"));
			}
		}

		private static bool Has(Dictionary<string, List<List<Group>>> tables, string table, string name)
		{
			// Case-insensitive match on the entry's name, code 2.
			return tables.ContainsKey(table) && tables[table].Any(o => o.Any(g => g.Key == 2 && g.Value.Equals(name, StringComparison.OrdinalIgnoreCase)));
		}

		/// <summary>
		/// DXFを読み，TABLES，BLOCKS，ENTITIESの各節をコード0で始まる項目の並びに分ける。R12にない
		/// ハンドル，サブクラス，所有者などのコード(5，100～105，300番台以上)は落とす。
		/// </summary>
		private static Dictionary<string, List<List<Group>>> ReadSections(string path, Encoding enc)
		{
			var sections = new Dictionary<string, List<List<Group>>>();
			foreach (string name in new string[] { "TABLES", "BLOCKS", "ENTITIES" }) sections[name] = new List<List<Group>>();
			// The template must be a text DXF of code and value line pairs; a code that is not an
			// integer makes int.Parse throw.
			string[] lines = File.ReadAllLines(path, enc);
			List<List<Group>> section = null;
			for (int i = 0; i + 1 < lines.Length; i += 2)
			{
				Group g = new Group(int.Parse(lines[i].Trim()), lines[i + 1].Trim());
				// A SECTION's name is the value of the next pair, which the i += 2 skips. Sections
				// other than the three map to null, and their groups are dropped, as are groups
				// before a section's first code 0.
				if (g.Key == 0 && g.Value == "SECTION")
				{
					sections.TryGetValue(lines[i + 3].Trim(), out section);
					i += 2;
				}
				else if (g.Key == 0 && (g.Value == "ENDSEC" || g.Value == "EOF")) section = null;
				else if (section != null && g.Key == 0) section.Add(new List<Group> { g });
				else if (section != null && section.Count > 0 && g.Key != 5 && (g.Key < 100 || g.Key > 105) && g.Key < 300) section[section.Count - 1].Add(g);
			}
			return sections;
		}

		/// <summary>
		/// 寸法を寸法補助線，寸法線，両端の矢印，文字に分ける。
		/// </summary>
		private IEnumerable<Entity> Explode(Entity d)
		{
			// The defaults cover the right side: a vertical dimension with its line toward X+.
			bool vertical = true;
			float sign = 1f;
			switch (d.Side)
			{
			case DimensionSideEnum.Left:
			case DimensionSideEnum.LEFT:
			case DimensionSideEnum.West:
				sign = -1f;
				break;
			case DimensionSideEnum.Right:
			case DimensionSideEnum.RIGHT:
			case DimensionSideEnum.East:
				break;
			case DimensionSideEnum.Below:
			case DimensionSideEnum.Bottom:
			case DimensionSideEnum.BOTTOM:
			case DimensionSideEnum.Lower:
			case DimensionSideEnum.Down:
				vertical = false;
				sign = -1f;
				break;
			// Every other side, Above and its variants, gives a horizontal dimension above the
			// points.
			default:
				vertical = false;
				break;
			}
			// a: 寸法線に沿う座標，c: 寸法線に直交する座標
			Func<float, float, PointF> pt = (a, c) => vertical ? new PointF(c, a) : new PointF(a, c);
			// a runs along the dimension (X for horizontal, Y for vertical) and c across it; pt
			// maps back to X,Y.
			float a1 = vertical ? d.Points[0].Y : d.Points[0].X, a2 = vertical ? d.Points[1].Y : d.Points[1].X;
			float c1 = vertical ? d.Points[0].X : d.Points[0].Y, c2 = vertical ? d.Points[1].X : d.Points[1].Y;
			// The line sits beyond the outermost point on the chosen side. For side Above, level
			// 1, points at Y 0 and 200, ExtLength 6 and Scale 50, this gives 200 + 300 = 500.
			float line = (sign > 0 ? Math.Max(c1, c2) : Math.Min(c1, c2)) + sign * m_DimensionExtLength * d.Level * m_Scale;
			// dir points from the first point to the second so both arrows face inward; it is 0
			// for a zero-length dimension, which collapses the arrow triangles.
			float gap = m_DimensionOffset * m_Scale, h = d.Height * m_Scale, dir = Math.Sign(a2 - a1);

			// Extension lines start gap off each point; with Offset 3 and Scale 50, the first runs
			// from Y 150 to 500.
			yield return new Entity { Kind = "LINE", Layer = d.Layer, Points = new PointF[] { pt(a1, c1 + sign * gap), pt(a1, line) } };
			yield return new Entity { Kind = "LINE", Layer = d.Layer, Points = new PointF[] { pt(a2, c2 + sign * gap), pt(a2, line) } };
			yield return new Entity { Kind = "LINE", Layer = d.Layer, Points = new PointF[] { pt(a1, line), pt(a2, line) } };
			// Arrowhead triangle with its tip on the line at the end, its base h back along it and
			// half-width h/6. SOLID takes four corners, so the third is repeated.
			yield return new Entity { Kind = "SOLID", Layer = d.Layer, Points = new PointF[] { pt(a1, line), pt(a1 + dir * h, line + h / 6), pt(a1 + dir * h, line - h / 6), pt(a1 + dir * h, line - h / 6) } };
			yield return new Entity { Kind = "SOLID", Layer = d.Layer, Points = new PointF[] { pt(a2, line), pt(a2 - dir * h, line + h / 6), pt(a2 - dir * h, line - h / 6), pt(a2 - dir * h, line - h / 6) } };

			// The measured length uses at most one decimal, e.g. 1250.5 or 1000.
			string text = m_DimensionUseText && !string.IsNullOrEmpty(d.Text) ? d.Text : Math.Abs(a2 - a1).ToString("0.#", CultureInfo.InvariantCulture);
			// 文字の上向きは水平寸法で Y+，垂直寸法(90°)で X−。寸法線の外側に置く。
			float up = vertical ? -1f : 1f;
			// Centred text is bottom-aligned when the outward side matches the text's up
			// direction, and top-aligned otherwise. The text therefore lies outside the line:
			// above an Above line, under a Below one, right of a Right one.
			Entity t = new Entity { Kind = "TEXT", Layer = d.Layer, Text = text, Style = d.Style, Height = d.Height, Angle = vertical ? 90f : 0f, Align = 1, VAlign = sign == up ? 1 : 3 };
			// By default the text sits h/4 outward from the line, at its midpoint.
			float across = line + sign * h / 4, along = (a1 + a2) / 2;
			// Middle and Center put the text's middle on the line itself.
			if (d.Location == DimensionTextLocationEnum.Middle || d.Location == DimensionTextLocationEnum.Center)
			{
				t.VAlign = 2;
				across = line;
			}
			else if (d.Location == DimensionTextLocationEnum.Left)
			{
				// Left starts the text left-aligned, one arrow length past the lower-coordinate
				// end.
				t.Align = 0;
				along = Math.Min(a1, a2) + h;
			}
			t.Points = new PointF[] { pt(along, across) };
			yield return t;
		}

		private List<Group> ToGroups(Entity e)
		{
			List<Group> g = Groups(0, e.Kind, 8, e.Layer);
			if (!string.IsNullOrEmpty(e.LineType)) g.AddRange(Groups(6, e.LineType));
			if (e.Color != (int)ColorEnum.ByLayer) g.AddRange(Groups(62, e.Color));
			if (e.Kind == "POLYLINE")
			{
				// 66 1 announces the VERTEX entities that follow, the polyline's own 10/20/30
				// point is written as zero, and 70 1 closes it.
				g.AddRange(Groups(66, 1, 10, 0f, 20, 0f, 30, 0f, 70, 1));
				foreach (PointF p in e.Points) g.AddRange(Groups(0, "VERTEX", 8, e.Layer, 10, p.X, 20, p.Y, 30, 0f));
				g.AddRange(Groups(0, "SEQEND", 8, e.Layer));
				return g;
			}
			// Points go under 10/20/30, 11/21/31 and so on: a LINE's two ends, a SOLID's four
			// corners.
			for (int i = 0; i < e.Points.Length; i++) g.AddRange(Groups(10 + i, e.Points[i].X, 20 + i, e.Points[i].Y, 30 + i, 0f));
			if (e.Kind == "ARC" || e.Kind == "CIRCLE") g.AddRange(Groups(40, e.Radius));
			if (e.Kind == "ARC") g.AddRange(Groups(50, e.StartAngle, 51, e.EndAngle));
			if (e.Kind == "TEXT")
			{
				// Height is scaled here: 2.5 paper mm at Scale 50 becomes 125.
				g.AddRange(Groups(40, e.Height * m_Scale, 1, e.Text, 50, e.Angle));
				if (!string.IsNullOrEmpty(e.Style)) g.AddRange(Groups(7, e.Style));
				// With any justification, DXF places text by alignment point 11, so the insertion
				// point is written there too.
				if (e.Align != 0 || e.VAlign != 0) g.AddRange(Groups(72, e.Align, 11, e.Points[0].X, 21, e.Points[0].Y, 31, 0f, 73, e.VAlign));
			}
			return g;
		}

		/// <summary>
		/// コードと値の組の並び。実数は不変カルチャで書く。
		/// </summary>
		private static List<Group> Groups(params object[] items)
		{
			// items alternate code and value; each code must be a boxed int for the cast.
			List<Group> g = new List<Group>();
			for (int i = 0; i < items.Length; i += 2)
			{
				// Floats go through double with up to six decimals: 2.5f writes 2.5, and 0f writes
				// 0.
				string value = items[i + 1] is float f ? ((double)f).ToString("0.######", CultureInfo.InvariantCulture) : Convert.ToString(items[i + 1], CultureInfo.InvariantCulture);
				g.Add(new Group((int)items[i], value));
			}
			return g;
		}

		/// <summary>
		/// 線種のパターン[用紙mm]。$LTSCALE が縮尺を掛ける。知らない線種は実線。
		/// </summary>
		private static float[] Pattern(string lineType)
		{
			// The match is case-insensitive; dashes are positive and gaps negative. An unknown
			// name gives an empty pattern, written as a continuous line with 73 0 and 40 0.
			switch (lineType.ToUpper())
			{
			case "DASHED":
			case "DASH2":
				return new float[] { 3f, -1.5f };
			case "HIDDEN":
				return new float[] { 1.5f, -1f };
			case "CENTER":
				return new float[] { 10f, -1.5f, 1.5f, -1.5f };
			default:
				return new float[0];
			}
		}

		#endregion
	}
}
