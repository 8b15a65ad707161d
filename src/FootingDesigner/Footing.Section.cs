/*
 * Holds the cross-section geometry and reinforcement of a footing beam, and derives covers, bar
 * positions, section area, weight and load totals from them. Every member reads the shared fields
 * of this partial class. Bar strings use "n-spec" parts joined by '+' or ',', and IsDouble changes
 * how the cover strings and placement points are read. Placement methods return points in section
 * coordinates: the top face is at y = h1, the bottom face at y = -h2, and x is centred on the web.
 * Order matters: set IsDouble before the cover strings and b before bo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	public partial class Footing: IDisposable
	{
		public bool IsVertical { get { return m_LObject.IsVertical; } }
		public bool IsBottomOuter { get { return m_IsBottomOuter; } }

		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		public string Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		/// <summary>
		/// べた要素が含まれている節点か
		/// </summary>
		public bool IsBeta { get { return m_Type == "べた基礎"; } }
		public FootingShapeEnum Shape
		{
			get { return m_Shape; }
			set { m_Shape = value; }
		}

		public bool IsDouble
		{
			get { return m_IsDouble; }
			set { m_IsDouble = value; }
		}

		public bool IsCanti
		{
			get { return m_IsCanti; }
			set { m_IsCanti = value; }
		}

		public bool IsLeftCanti
		{
			get { return m_IsLeftCanti; }
			set { m_IsLeftCanti = value; }
		}

		/// <summary>
		/// 全体が別要素
		/// </summary>
		public bool Except { get { return m_Except; } }
		/// <summary>
		/// Setting b also resets bo to half of b. Assign bo after b, or the b setter will overwrite
		/// it; for example b = 150 gives bo = 75 and bi = 75, and setting bo = 50 afterwards gives
		/// bi = 100.
		/// </summary>
		public float b
		{
			get { return m_b; }
			set
			{
				m_b = value;
				m_bo = m_b / 2;
			}
		}

		public float bDouble
		{
			get { return m_bDouble; }
			set { m_bDouble = value; }
		}

		public float bo
		{
			get { return m_bo; }
			set { m_bo = value; }
		}

		/// <summary>
		/// bi is the rest of the web width after bo. It is recomputed on every read, so it always
		/// follows the current b and bo.
		/// </summary>
		public float bi { get { return m_b - m_bo; } }
		public float h1
		{
			get { return m_h1; }
			set { m_h1 = value; }
		}

		public float h2
		{
			get { return m_h2; }
			set { m_h2 = value; }
		}

		public float h3
		{
			get { return m_h3; }
			set { m_h3 = value; }
		}

		public float dh
		{
			get { return m_dh; }
			set { m_dh = value; }
		}

		/// <summary>
		/// Total depth: h1 above the origin plus h2 below it.
		/// </summary>
		public float D { get { return m_h1 + m_h2; } }

		public float BStart
		{
			get { return m_BStart; }
			set { m_BStart = value; }
		}

		public float BuStart
		{
			get { return m_BuStart; }
			set { m_BuStart = value; }
		}

		public float BIncrement
		{
			get { return m_BIncrement; }
			set { m_BIncrement = value; }
		}

		public float BuIncrement
		{
			get { return m_BuIncrement; }
			set { m_BuIncrement = value; }
		}

		public float Bo
		{
			get { return m_Bo; }
			set { m_Bo = value; }
		}

		/// <summary>
		/// Unlike b, setting B does not reset Bo, so Bi is simply whatever remains of the current B
		/// after the stored Bo.
		/// </summary>
		public float Bi { get { return m_B - m_Bo; } }
		public float Bs
		{
			get { return m_Bs; }
			set { m_Bs = value; }
		}

		public float B1
		{
			get { return m_B1; }
			set { m_B1 = value; }
		}

		public float B2
		{
			get { return m_B2; }
			set { m_B2 = value; }
		}

		public float B
		{
			get { return m_B; }
			set { m_B = value; }
		}

		/// <summary>
		/// 梁端からべた端までの長さ＝張出長さ
		/// </summary>
		public float BaseExtLength
		{
			// For NunoL the whole difference B - b is on one side; every other shape splits it in
			// half. For example, B = 900 and b = 150 give 750 for NunoL and 375 otherwise.
			get
			{
				if (m_Shape == FootingShapeEnum.NunoL)
					return m_B - m_b;
				else
					return (m_B - m_b) / 2;
			}
		}

		public float t
		{
			get { return m_t; }
			set { m_t = value; }
		}

		public float DeltaS
		{
			get { return m_DeltaS; }
			set { m_DeltaS = value; }
		}

		/// <summary>
		/// So is h2 less t. Si adds DeltaS on top of that.
		/// </summary>
		public float So { get { return m_h2 - m_t; } }
		public float Si { get { return m_h2 - m_t + m_DeltaS; } }
		public float kt
		{
			get { return m_kt; }
			set { m_kt = value; }
		}

		public float kb
		{
			get { return m_kb; }
			set { m_kb = value; }
		}

		public float kl
		{
			get { return m_kl; }
			set { m_kl = value; }
		}

		public float ct1
		{
			get { return m_ct1; }
			set { m_ct1 = value; }
		}

		public float cb1
		{
			get { return m_cb1; }
			set { m_cb1 = value; }
		}

		public float ct2
		{
			get { return m_ct2; }
			set { m_ct2 = value; }
		}

		public float cb2
		{
			get { return m_cb2; }
			set { m_cb2 = value; }
		}

		public float cx
		{
			get { return m_cx; }
			set { m_cx = value; }
		}

		public float cl
		{
			get { return m_cl; }
			set { m_cl = value; }
		}

		/// <summary>
		/// The top cover to the bar centre either comes from the stored ct1/ct2, chosen by whether
		/// the top bars are in two rows, or is computed from the stirrup and main-bar strings.
		/// </summary>
		public float ct
		{
			get
			{
				if (m_UseBarCenter)
				{
					if (!IsUpperDual)
						return m_ct1;
					else
						return m_ct2;
				}
				else
				{
					if (m_HasStirrupHook)
					{
						float d = 10;		// フック長:φ
						// Characters 1–2 of the stirrup string are read as its diameter. "D10@200"
						// gives 10. "D6@200" gives "6@", which is not numeric, so the default of
						// 10 stays.
						if (m_Stirrup.Length > 2 && Microsoft.VisualBasic.Information.IsNumeric(m_Stirrup.Substring(1, 2)))	// スターラップ径
							d = Convert.ToSingle(m_Stirrup.Substring(1, 2));

						float r = 13;       // 主筋径:D
						// Only '+' separates parts here. Text before a '-' count is dropped, and r
						// keeps the largest two-digit diameter found. Because r starts at 13,
						// smaller diameters never lower it.
						string[] s = m_UpperMainBar.Split('+');
						for (int i = 0; i < s.Length; i++)
						{
							string t = s[i];
							int index = s[i].IndexOf("-");
							if (index != -1)
								t = s[i].Substring(index + 1);
							if (t.Length > 2 && Microsoft.VisualBasic.Information.IsNumeric(t.Substring(1, 2)))
							{
								float d1 = Convert.ToSingle(t.Substring(1, 2));
								if (d1 > r)
									r = d1;
							}
						}

						// Worked example: kt = 40, stirrup "D10@200" and top bars "2-D16" give 40
						// + 10 + 16/2 = 58. Since "2-D16" counts as two rows, half of
						// DualMainBarPitch is then added.
						float d2 = m_kt + d + r / 2;
						if (IsUpperDual)
							d2 += m_DualMainBarPitch / 2;

						return d2;
					}
					else
					{
						// Without a hook, a fixed offset from the stirrup top replaces the hook
						// length and bar radius. A dual layout still adds half of the row pitch.
						float d2 = m_kt + m_UpperBarCenterFromStpTop;
						if (IsUpperDual)
							d2 += m_DualMainBarPitch / 2;

						return d2;
					}
				}
			}
		}

		/// <summary>
		/// Mirrors ct for the bottom bars, using cb1/cb2, kb, LowerMainBar and the offset from the
		/// stirrup bottom.
		/// </summary>
		public float cb
		{
			get
			{
				if (m_UseBarCenter)
				{
					if (!IsLowerDual)
						return m_cb1;
					else
						return m_cb2;
				}
				else
				{
					if (m_HasStirrupHook)
					{
						float d = 10;		// フック長:φ
						if (m_Stirrup.Length > 2 && Microsoft.VisualBasic.Information.IsNumeric(m_Stirrup.Substring(1, 2)))	// スターラップ径
							d = Convert.ToSingle(m_Stirrup.Substring(1, 2));

						float r = 13;       // 主筋径:D
						string[] s = m_LowerMainBar.Split('+');
						for (int i = 0; i < s.Length; i++)
						{
							string t = s[i];
							int index = s[i].IndexOf("-");
							if (index != -1)
								t = s[i].Substring(index + 1);
							if (t.Length > 2 && Microsoft.VisualBasic.Information.IsNumeric(t.Substring(1, 2)))
							{
								float d1 = Convert.ToSingle(t.Substring(1, 2));
								if (d1 > r)
									r = d1;
							}
						}

						// For example, kb = 60, stirrup "D13@200" and a single "D22" give 60 + 13
						// + 11 = 84.
						float d2 = m_kb + d + r / 2;
						if (IsLowerDual)
							d2 += m_DualMainBarPitch / 2;

						return d2;
					}
					else
					{
						float d2 = m_kb + m_LowerBarCenterFromStpBottom;
						if (IsLowerDual)
							d2 += m_DualMainBarPitch / 2;

						return d2;
					}
				}
			}
		}

		/// <summary>
		/// The meaning of the pair depends on m_IsDouble at the time of the call. A single layout
		/// stores "ct1,ct2"; a double layout stores "cx,ct1", and ct2 is then neither read nor
		/// written.
		/// </summary>
		public string ctString
		{
			get
			{
				if (!m_IsDouble)
					return m_ct1.ToString() + "," + m_ct2.ToString();
				else
					return m_cx.ToString() + "," + m_ct1.ToString();
			}

			set
			{
				// Input that does not split into exactly two parts is ignored and the fields stay
				// unchanged. Non-numeric parts make Convert.ToSingle throw under the current
				// culture.
				string[] s = value.Split(',');
				if (s.Length == 2)
				{
					if (!m_IsDouble)
					{
						m_ct1 = Convert.ToSingle(s[0]);
						m_ct2 = Convert.ToSingle(s[1]);
					}
					else
					{
						m_cx = Convert.ToSingle(s[0]);
						m_ct1 = Convert.ToSingle(s[1]);
					}
				}
			}
		}

		/// <summary>
		/// Same two layouts as ctString, with cb1/cb2 in place of ct1/ct2; cx is shared with
		/// ctString.
		/// </summary>
		public string cbString
		{
			get
			{
				if (!m_IsDouble)
					return m_cb1.ToString() + "," + m_cb2.ToString();
				else
					return m_cx.ToString() + "," + m_cb1.ToString();
			}

			set
			{
				string[] s = value.Split(',');
				if (s.Length == 2)
				{
					if (!m_IsDouble)
					{
						m_cb1 = Convert.ToSingle(s[0]);
						m_cb2 = Convert.ToSingle(s[1]);
					}
					else
					{
						m_cx = Convert.ToSingle(s[0]);
						m_cb1 = Convert.ToSingle(s[1]);
					}
				}
			}
		}

		/// <summary>
		/// 主筋文字列から上端筋２段配筋の判定
		/// </summary>
		public bool IsUpperDual
		{
			// Counts the top bars: each "n-spec" part adds n, a part without '-' adds 1, and a
			// part whose prefix is not numeric adds nothing. "D13" gives 1, so false. "2-D13"
			// gives 2, and "1-D13+1-D16" also gives 2, so both are true. An empty string counts
			// one empty part, so false.
			get
			{
				int count = 0;
				string[] type = m_UpperMainBar.Split(',');
				// The string is split on ',' by default, but any '+' makes '+' the separator
				// instead, so the two separators are not mixed.
				if (m_UpperMainBar.IndexOf("+") != -1)
					type = m_UpperMainBar.Split('+');
				for (int i = 0; i < type.Length; i++)
				{
					int index = type[i].IndexOf("-");
					if (index != -1)
					{
						if (Microsoft.VisualBasic.Information.IsNumeric(type[i].Substring(0, index)))
							count += Convert.ToInt32(type[i].Substring(0, index));
					}
					else
						count++;
				}
				return count > 1;
			}
		}

		/// <summary>
		/// 主筋文字列から下端筋２段配筋の判定
		/// </summary>
		public bool IsLowerDual
		{
			// Same counting rule as IsUpperDual, applied to LowerMainBar.
			get
			{
				int count = 0;
				string[] type = m_LowerMainBar.Split(',');
				if (m_LowerMainBar.IndexOf("+") != -1)
					type = m_LowerMainBar.Split('+');
				for (int i = 0; i < type.Length; i++)
				{
					int index = type[i].IndexOf("-");
					if (index != -1)
					{
						if (Microsoft.VisualBasic.Information.IsNumeric(type[i].Substring(0, index)))
							count += Convert.ToInt32(type[i].Substring(0, index));
					}
					else
						count++;
				}
				return count > 1;
			}
		}

		public string UpperMainBar
		{
			get { return m_UpperMainBar; }
			set { m_UpperMainBar = value; }
		}

		public string LowerMainBar
		{
			get { return m_LowerMainBar; }
			set { m_LowerMainBar = value; }
		}

		public string MidBar
		{
			get { return m_MidBar; }
			set { m_MidBar = value; }
		}

		public string Stirrup
		{
			get { return m_Stirrup; }
			set { m_Stirrup = value; }
		}

		public string BaseBar
		{
			get { return m_BaseBar; }
			set { m_BaseBar = value; }
		}

		public string TransmitBar
		{
			get { return m_TransmitBar; }
			set { m_TransmitBar = value; }
		}

		/// <summary>
		/// The pitch is the text after '@', so "D10@200" gives 200. Without '@' it returns 0, and
		/// non-numeric text after '@' throws.
		/// </summary>
		public float StirrupPitch
		{
			get
			{
				int index = m_Stirrup.IndexOf("@");
				if (index != -1)
					return Convert.ToSingle(m_Stirrup.Substring(index + 1));
				else
					return 0;
			}
		}

		/// <summary>
		/// Same rule as StirrupPitch, applied to the base bar string.
		/// </summary>
		public float BaseBarPitch
		{
			get
			{
				int index = m_BaseBar.IndexOf("@");
				if (index != -1)
					return Convert.ToSingle(m_BaseBar.Substring(index + 1));
				else
					return 0;
			}
		}

		public float StirrupLength
		{
			get { return m_StirrupLength; }
			set { m_StirrupLength = value; }
		}

		public float BaseBarLength
		{
			get { return m_BaseBarLength; }
			set { m_BaseBarLength = value; }
		}

		public float LoadShareWidth
		{
			get { return m_LoadShareWidth; }
			set { m_LoadShareWidth = value; }
		}

		public bool IsVentHole { get { return m_IsVentHole; } }

		public string MainBarLong
		{
			get { return m_MainBarLong; }
			set { m_MainBarLong = value; }
		}

		public string MainBarShort
		{
			get { return m_MainBarShort; }
			set { m_MainBarShort = value; }
		}

		public string SpanTableLocation { get { return m_SpanTableLocation; } }

		public float SpanL
		{
			get { return m_SpanL; }
			set { m_SpanL = value; }
		}

		public float SpanS
		{
			get { return m_SpanS; }
			set { m_SpanS = value; }
		}

		public Lambda Lambda
		{
			get { return m_Lambda; }
			set { m_Lambda = value; }
		}

		public string BeamType
		{
			get { return m_BeamType; }
			set { m_BeamType = value; }
		}

		public float Nr
		{
			get { return m_Nr; }
			set { m_Nr = value; }
		}

		public float Nc
		{
			get { return m_Nc; }
			set { m_Nc = value; }
		}

		public float Lw
		{
			get { return m_Lw; }
			set { m_Lw = value; }
		}

		public float Rgk
		{
			get { return m_Rgk; }
			set { m_Rgk = value; }
		}

		/// <summary>
		/// Beam特有の部材記号集合
		/// </summary>
		public string[] BeamParameter
		{
			get { return m_BeamParameter; }
			set { m_BeamParameter = value; }
		}

		/// <summary>
		/// Beta特有の部材記号集合
		/// </summary>
		public string[] BaseParameter
		{
			get { return m_BaseParameter; }
			set { m_BaseParameter = value; }
		}

		/// <summary>
		/// 上端筋配置点集合
		/// </summary>
		public List<PointObject> GetUpperMainBarPoints()
		{
			// Expands the top-bar string into one spec per bar, then places the bars by count and
			// layout. Counts the layout does not handle yield an empty list, and an empty string
			// also yields an empty list.
			List<string> s = new List<string>();
			try
			{
				List<PointObject> points = new List<PointObject>();

				if (m_UpperMainBar != string.Empty)
				{
					string[] type = m_UpperMainBar.Split(',');
					if (m_UpperMainBar.IndexOf("+") != -1)
						type = m_UpperMainBar.Split('+');
					for (int i = 0; i < type.Length; i++)
					{
						int index = type[i].IndexOf("-");
						if (index == -1)
						{
							s.Add(type[i]);
						}
						else
						{
							// A part whose prefix before '-' is not numeric is dropped entirely.
							// For example, "2-D16" adds "D16" twice.
							if (Microsoft.VisualBasic.Information.IsNumeric(type[i].Substring(0, index)))
							{
								int c = Convert.ToInt32(type[i].Substring(0, index));
								string s1 = type[i].Substring(index + 1);
								for (int j = 0; j < c; j++)
								{
									s.Add(s1);
								}
							}
						}
					}
					// After the reversal, s[0] is the last bar written in the string, and s[0] is
					// the one placed in the outermost row below.
					s.Reverse();

					if (!m_IsDouble)
					{
						if (s.Count == 1)
						{
							// One bar sits on the centre line at distance ct1 below the top face.
							PointF point_f = new PointF(0, m_h1 - m_ct1);
							PointObject point_o = new PointObject(point_f, s[0]);
							points.Add(point_o);
						}
						else if (s.Count == 2)
						{
							// Two rows straddle ct2 by half the row pitch. For example, "D16+D13"
							// reverses to [D13, D16]: D13 goes to the row nearer the top face and
							// D16 to the inner row.
							float lower = m_ct2 - m_DualMainBarPitch / 2;
							float upper = m_ct2 + m_DualMainBarPitch / 2;
							PointF point11 = new PointF(0, m_h1 - lower);
							PointObject point_o11 = new PointObject(point11, s[0]);
							PointF point21 = new PointF(0, m_h1 - upper);
							PointObject point_o21 = new PointObject(point21, s[1]);
							points.Add(point_o11);
							points.Add(point_o21);
						}
					}
					else
					{
						// In the double layout the bars pair up at x = ±(b/2 - cx). Two bars use
						// the spec of s[0] on both sides at depth ct1.
						if (s.Count == 2)		// 同径短辺の場合
						{
							PointF point11 = new PointF(-m_b / 2 + m_cx, m_h1 - m_ct1);
							PointObject point_o11 = new PointObject(point11, s[0]);
							PointF point21 = new PointF(m_b / 2 - m_cx, m_h1 - m_ct1);
							PointObject point_o21 = new PointObject(point21, s[0]);
							points.Add(point_o11);
							points.Add(point_o21);
						}
						else if (s.Count == 4)	// 同径短辺２段筋の場合
						{
							// With four bars, each side gets s[0] in the outer row and s[3] in the
							// inner row, centred on ct2.
							float lower = m_ct2 - m_DualMainBarPitch / 2;
							float upper = m_ct2 + m_DualMainBarPitch / 2;

							PointF point11 = new PointF(-m_b / 2 + m_cx, m_h1 - lower);
							PointObject point_o11 = new PointObject(point11, s[0]);
							PointF point21 = new PointF(-m_b / 2 + m_cx, m_h1 - upper);
							PointObject point_o21 = new PointObject(point21, s[3]);
							PointF point31 = new PointF(m_b / 2 - m_cx, m_h1 - lower);
							PointObject point_o31 = new PointObject(point31, s[0]);
							PointF point41 = new PointF(m_b / 2 - m_cx, m_h1 - upper);
							PointObject point_o41 = new PointObject(point41, s[3]);
							points.Add(point_o11);
							points.Add(point_o21);
							points.Add(point_o31);
							points.Add(point_o41);
						}
					}
				}
				return points;
			}
			catch (Exception ex)
			{
				// Any failure, such as an overflowing count in Convert.ToInt32, reaches callers as
				// an ApplicationException carrying only the original message.
				throw new ApplicationException(ex.Message);
			}
			finally
			{
				s = null;
			}
		}

		/// <summary>
		/// 下端筋配置点集合
		/// </summary>
		public List<PointObject> GetLowerMainBarPoints()
		{
			// Same expansion and reversal as the top bars, with positions measured upward from the
			// bottom face at y = -h2.
			List<string> s = new List<string>();
			try
			{
				List<PointObject> points = new List<PointObject>();

				if (m_LowerMainBar != string.Empty)
				{
					string[] type = m_LowerMainBar.Split(',');
					if (m_LowerMainBar.IndexOf("+") != -1)
						type = m_LowerMainBar.Split('+');
					for (int i = 0; i < type.Length; i++)
					{
						int index = type[i].IndexOf("-");
						if (index == -1)
						{
							s.Add(type[i]);
						}
						else
						{
							if (Microsoft.VisualBasic.Information.IsNumeric(type[i].Substring(0, index)))
							{
								int c = Convert.ToInt32(type[i].Substring(0, index));
								string s1 = type[i].Substring(index + 1);
								for (int j = 0; j < c; j++)
								{
									s.Add(s1);
								}
							}
						}
					}
					s.Reverse();

					if (!m_IsDouble)
					{
						if (s.Count == 1)
						{
							PointF point_f = new PointF(0, -m_h2 + m_cb1);
							PointObject point_o = new PointObject(point_f, s[0]);
							points.Add(point_o);
						}
						else if (s.Count == 2)
						{
							// "lower" here is the row farther from the bottom face. s[1], the
							// first bar written, goes there, and s[0] goes to the row nearer the
							// bottom face.
							float lower = m_cb2 + m_DualMainBarPitch / 2;
							float upper = m_cb2 - m_DualMainBarPitch / 2;
							PointF point11 = new PointF(0, -m_h2 + lower);
							PointObject point_o11 = new PointObject(point11, s[1]);
							PointF point21 = new PointF(0, -m_h2 + upper);
							PointObject point_o21 = new PointObject(point21, s[0]);
							points.Add(point_o11);
							points.Add(point_o21);
						}
					}
					else
					{
						if (s.Count == 2)		// 同径短辺の場合
						{
							PointF point11 = new PointF(-m_b / 2 + m_cx, -m_h2 + m_cb1);
							PointObject point_o11 = new PointObject(point11, s[0]);
							PointF point21 = new PointF(m_b / 2 - m_cx, -m_h2 + m_cb1);
							PointObject point_o21 = new PointObject(point21, s[0]);
							points.Add(point_o11);
							points.Add(point_o21);
						}
						else if (s.Count == 4)	// 同径短辺２段筋の場合
						{
							// The four-bar double layout puts s[0] in the outer row and s[3] in
							// the inner row on each side, about cb2.
							float lower = m_cb2 + m_DualMainBarPitch / 2;
							float upper = m_cb2 - m_DualMainBarPitch / 2;

							PointF point11 = new PointF(-m_b / 2 + m_cx, -m_h2 + lower);
							PointObject point_o11 = new PointObject(point11, s[3]);
							PointF point21 = new PointF(-m_b / 2 + m_cx, -m_h2 + upper);
							PointObject point_o21 = new PointObject(point21, s[0]);
							PointF point31 = new PointF(m_b / 2 - m_cx, -m_h2 + lower);
							PointObject point_o31 = new PointObject(point31, s[3]);
							PointF point41 = new PointF(m_b / 2 - m_cx, -m_h2 + upper);
							PointObject point_o41 = new PointObject(point41, s[0]);
							points.Add(point_o11);
							points.Add(point_o21);
							points.Add(point_o31);
							points.Add(point_o41);
						}
					}
				}
				return points;
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
			finally
			{
				s = null;
			}
		}

		/// <summary>
		/// 中間筋配置点集合
		/// </summary>
		public List<PointObject> GetMidBarPoints()
		{
			try
			{
				List<PointObject> points = new List<PointObject>();

				if (m_MidBar != string.Empty)
				{
					// The span between the top and bottom covers is split into count + 1 equal
					// gaps. The double layout measures the span with ct2/cb2, while the points
					// still start from ct1.
					float pitch = m_h1 + m_h2 - m_ct1 - m_cb1;
					if (m_IsDouble)
						pitch = m_h1 + m_h2 - m_ct2 - m_cb2;

					int count = 0;
					string type = string.Empty;
					int index = m_MidBar.IndexOf("-");
					if (index == -1)
					{
						type = m_MidBar;
						count = 1;
					}
					else
					{
						// A non-numeric prefix leaves count at 0, so no points are returned.
						if (Microsoft.VisualBasic.Information.IsNumeric(m_MidBar.Substring(0, index)))
						{
							count = Convert.ToInt32(m_MidBar.Substring(0, index));
							type = m_MidBar.Substring(index + 1);
						}
					}

					if (count > 0)
					{
						// Worked example: h1 = 300, h2 = 500, ct1 = cb1 = 60 and "2-D13" give a
						// span of 680 and a gap of about 226.67. The y values are then (int)13.33
						// = 13 and (int)-213.33 = -213, because the cast truncates toward zero.
						float dif = pitch / (count + 1);
						if (!m_IsDouble)
						{
							for (int i = 0; i < count; i++)
							{
								PointF point_f = new PointF(0, (int)(m_h1 - m_ct1 - (i + 1) * dif));
								PointObject point_o = new PointObject(point_f, type);
								points.Add(point_o);
							}
						}
						else
						{
							// Each level produces a pair at x = ±(b/2 - cx), so the list holds 2 ×
							// count points.
							for (int i = 0; i < count; i++)
							{
								PointF point1_f = new PointF(-m_b / 2 + m_cx, (int)(m_h1 - m_ct1 - (i + 1) * dif));
								PointObject point1_o = new PointObject(point1_f, type);
								PointF point2_f = new PointF(m_b / 2 - m_cx, (int)(m_h1 - m_ct1 - (i + 1) * dif));
								PointObject point2_o = new PointObject(point2_f, type);
								points.Add(point1_o);
								points.Add(point2_o);
							}
						}
					}
				}
				return points;
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		public List<PointObject> GetTransmitBarPoints()
		{
			// Spreads the transmit bars evenly along one row at bottom cover cb1, with the pitch
			// and start x chosen by shape.
			List<string> s = new List<string>();
			try
			{
				List<PointObject> points = new List<PointObject>();

				if (m_TransmitBar != string.Empty)
				{
					// Expansion rule as for the main bars: "n-spec" gives n copies and a bare spec
					// gives one.
					int index = m_TransmitBar.IndexOf("-");
					if (index == -1)
					{
						s.Add(m_TransmitBar);
					}
					else
					{
						if (Microsoft.VisualBasic.Information.IsNumeric(m_TransmitBar.Substring(0, index)))
						{
							int c = Convert.ToInt32(m_TransmitBar.Substring(0, index));
							string s1 = m_TransmitBar.Substring(index + 1);
							for (int j = 0; j < c; j++)
							{
								s.Add(s1);
							}
						}
					}

					float interval = 0;
					float pitch = 0;
					PointF grid = PointF.Empty;
					if (m_Shape == FootingShapeEnum.NunoTi || m_Shape == FootingShapeEnum.NunoTn)
					{
						// The usable width is B less 20 + kl at each end, starting from the slab's
						// left edge. For example, B = 900 and kl = 50 give 760; three bars then
						// sit at x = -380, 0 and 380.
						interval = m_B - 2 * (m_kl + 20);
						pitch = interval / (s.Count - 1);
						grid = new PointF(-m_B / 2 + (m_kl + 20), -m_h2 + m_cb1);
					}
					else if (m_Shape == FootingShapeEnum.NunoL)
					{
						interval = m_B - 2 * (m_kl + 20);
						pitch = interval / (s.Count - 1);
						// For NunoL the same width is laid out from the web's left face, so the
						// row runs to one side.
						grid = new PointF(-m_b / 2 + (m_kl + 20), -m_h2 + m_cb1);
					}
					else if (m_Shape == FootingShapeEnum.NunoTiH)
					{
						interval = m_B - 2 * (m_kl + 20);
						pitch = interval / (s.Count - 1);
						// For NunoTiH the start is also shifted left by Bs from the web's left
						// face.
						grid = new PointF(-m_b / 2 - m_Bs + (m_kl + 20), -m_h2 + m_cb1);
					}

					// Shapes other than NunoTi, NunoTn, NunoL and NunoTiH leave pitch at 0 and
					// return no points.
					if (pitch > 0)
					{
						for (int i = 0; i < s.Count; i++)
						{
							// Every point carries the first spec, and x advances by pitch from the
							// start point.
							PointObject point = new PointObject(grid, s[0]);
							points.Add(point);
							grid = new PointF(grid.X + pitch, grid.Y);
						}
					}
				}
				return points;
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
			finally
			{
				s = null;
			}
		}

		/// <summary>
		/// 線配筋集合
		/// </summary>
		public ArrayList GetStirrupLines()
		{
			try
			{
				ArrayList lines = new ArrayList();

				if (m_StirrupShape == LinearBarShapeEnum.H)
					lines.AddRange(GetLinearBar_H());
				else if (m_StirrupShape == LinearBarShapeEnum.I)
					lines.AddRange(GetLinearBar_I());

				if (m_StirrupShape == LinearBarShapeEnum.R)
					lines.AddRange(GetLinearBar_R());

				return lines;
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 線配筋集合
		/// </summary>
		public ArrayList GetBaseBarLines()
		{
			ArrayList lines = new ArrayList();

			// Only the Y shape produces base bar lines; every other shape returns an empty list.
			if (m_BaseBarShape == LinearBarShapeEnum.Y)
				lines.AddRange(GetLinearBar_Y());

			return lines;
		}

		/// <summary>
		/// 梁断面積
		/// </summary>
		public float Area
		{
			// Section area by shape. Shapes without a formula return 0, which also makes Weight 0.
			get
			{
				if (m_Shape == FootingShapeEnum.NunoTi || m_Shape == FootingShapeEnum.NunoTi_W)
				{
					return m_b * (m_h1 + m_h2 - m_t) + m_B * m_t;
				}
				else if (m_Shape == FootingShapeEnum.NunoTn)
				{
					return m_B * m_t;
				}
				else if (m_Shape == FootingShapeEnum.NunoL || m_Shape == FootingShapeEnum.NunoL_W)
				{
					return m_b * (m_h1 + m_h2 - m_t) + m_B * m_t;
				}
				else if (m_Shape == FootingShapeEnum.BetaL || m_Shape == FootingShapeEnum.BetaLn || m_Shape == FootingShapeEnum.BetaL_W)
				{
					// The BetaL formulas take the web down to h3 and a haunch band of height h3
					// with average width (2·B1 + B2)/2, less half of b·t. The BetaI formulas
					// double B2 and subtract the full b·t.
					return m_b * (m_h1 + m_h2 - m_h3) + (m_B1 + m_B2 + m_B1) * m_h3 / 2 - m_b * m_t / 2;
				}
				else if (m_Shape == FootingShapeEnum.BetaI || m_Shape == FootingShapeEnum.BetaId || m_Shape == FootingShapeEnum.BetaIn || m_Shape == FootingShapeEnum.BetaI_W)
				{
					return m_b * (m_h1 + m_h2 - m_h3) + (m_B1 + 2 * m_B2 + m_B1) * m_h3 / 2 - m_b * m_t;
				}
				else if (m_Shape == FootingShapeEnum.BetaLi || m_Shape == FootingShapeEnum.BetaLi_W)
				{
					// The Li and Ii variants use B1 as the width over the full depth h1 + h2, in
					// place of b.
					return m_B1 * (m_h1 + m_h2) + m_B2 * m_h3 / 2 - m_B1 * m_t / 2;
				}
				else if (m_Shape == FootingShapeEnum.BetaIi || m_Shape == FootingShapeEnum.BetaIi_W)
				{
					return m_B1 * (m_h1 + m_h2) + m_B2 * m_h3 - m_B1 * m_t;
				}
				else
					return 0;
			}
		}

		/// <summary>
		/// 梁単位重量
		/// </summary>
		public float Weight
		{
			get
			{
				// Each branch repeats the matching Area formula, multiplied by m_SgRc and divided
				// by 1000000. Keep the two in step when either changes.
				if (m_Shape == FootingShapeEnum.NunoTi || m_Shape == FootingShapeEnum.NunoTi_W)
				{
					return m_SgRc * (m_b * (m_h1 + m_h2 - m_t) + m_B * m_t) / 1000000;
				}
				else if (m_Shape == FootingShapeEnum.NunoTn)
				{
					return m_SgRc * m_B * m_t / 1000000;
				}
				else if (m_Shape == FootingShapeEnum.NunoL || m_Shape == FootingShapeEnum.NunoL_W)
				{
					return m_SgRc * (m_b * (m_h1 + m_h2 - m_t) + m_B * m_t) / 1000000;
				}
				else if (m_Shape == FootingShapeEnum.BetaL || m_Shape == FootingShapeEnum.BetaLn || m_Shape == FootingShapeEnum.BetaL_W)
				{
					float A = m_b * (m_h1 + m_h2 - m_h3) + (m_B1 + m_B2 + m_B1) * m_h3 / 2 - m_b * m_t / 2;
					return m_SgRc * A / 1000000;
				}
				else if (m_Shape == FootingShapeEnum.BetaI || m_Shape == FootingShapeEnum.BetaId || m_Shape == FootingShapeEnum.BetaIn || m_Shape == FootingShapeEnum.BetaI_W)
				{
					float A = m_b * (m_h1 + m_h2 - m_h3) + (m_B1 + 2 * m_B2 + m_B1) * m_h3 / 2 - m_b * m_t;
					return m_SgRc * A / 1000000;
				}
				else if (m_Shape == FootingShapeEnum.BetaLi || m_Shape == FootingShapeEnum.BetaLi_W)
				{
					float A = m_B1 * (m_h1 + m_h2) + m_B2 * m_h3 / 2 - m_B1 * m_t / 2;
					return m_SgRc * A / 1000000;
				}
				else if (m_Shape == FootingShapeEnum.BetaIi || m_Shape == FootingShapeEnum.BetaIi_W)
				{
					float A = m_B1 * (m_h1 + m_h2) + m_B2 * m_h3 - m_B1 * m_t;
					return m_SgRc * A / 1000000;
				}
				else
					return 0;
			}
		}

		/// <summary>
		/// 梁スラブを含めない梁単位重量
		/// </summary>
		public float BeamWeight { get { return m_SgRc * m_b * (m_h1 + m_h2 - m_h3 - m_t) / 1000000; } }

		/// <summary>
		/// 梁ジョイント
		/// </summary>
		public FootingEndEnum LeftEnd
		{
			get { return m_LeftEnd; }
			set { m_LeftEnd = value; }
		}

		public FootingEndEnum RightEnd
		{
			get { return m_RightEnd; }
			set { m_RightEnd = value; }
		}

		/// <summary>
		/// 配筋描画用
		/// </summary>
		public LinearBarShapeEnum StirrupShape
		{
			get { return m_StirrupShape; }
			set { m_StirrupShape = value; }
		}

		public LinearBarShapeEnum BaseBarShape
		{
			get { return m_BaseBarShape; }
			set { m_BaseBarShape = value; }
		}

		public Footing LeftCrossFooting
		{
			get { return m_LeftCrossFooting; }
			set { m_LeftCrossFooting = value; }
		}

		public Footing RightCrossFooting
		{
			get { return m_RightCrossFooting; }
			set { m_RightCrossFooting = value; }
		}

		/// <summary>
		/// 立ち上がり床の幅
		/// </summary>
		public float FloorLoadShareWidth
		{
			get { return m_FloorLoadShareWidth; }
			set { m_FloorLoadShareWidth = value; }
		}

		/// <summary>
		/// 梁上の壁
		/// </summary>
		public List<Wall> Walls
		{
			get { return m_Walls; }
			set { m_Walls = value; }
		}

		/// <summary>
		/// 梁上の柱
		/// </summary>
		public List<Column> Columns
		{
			get { return m_Columns; }
			set { m_Columns = value; }
		}

        public List<float> Nl
        {
            get { return m_Nl; }
            set { m_Nl = value; }
        }

		public List<float[]> FloorLoad
		{
			get { return m_FloorLoad; }
			set { m_FloorLoad = value; }
		}

		/// <summary>
		/// Sums the Nl list with LINQ; an empty list gives 0.
		/// </summary>
		public float NlSum { get { return m_Nl.Sum(); } }

		public float WySum
		{
			get
			{
				// Each FloorLoad entry must hold at least four values, and each value is divided
				// by 1000. For example, [2000, 1000, 500, 3000] with m_Length = 4000 gives (2 + 1
				// + 0.5) × 3 × 4 = 42. An empty list gives 0.
				float WySum = 0;
				for (int i = 0; i < m_FloorLoad.Count; i++)
				{
					float DL = m_FloorLoad[i][0] / 1000;
					float CL = m_FloorLoad[i][1] / 1000;
					float SDL = m_FloorLoad[i][2] / 1000;
					float LL = m_FloorLoad[i][3] / 1000;

					float WyCase = (DL + CL + SDL) * LL;
					WySum += WyCase * m_Length / 1000;
				}
				return WySum;
			}
		}

		/// <summary>
		/// Per-unit Weight multiplied by m_Length / 1000.
		/// </summary>
		public float Wf { get { return Weight * m_Length / 1000; } }
	}
}
