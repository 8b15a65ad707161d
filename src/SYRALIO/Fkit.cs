/*
 * Reads a sectioned, comma-separated text file into grid lines, RC beam sections and beam
 * placements. Read buffers non-empty lines until a line containing "name=" starts a new section,
 * then passes the buffer to the parser for the section just ended and records the new section
 * name. The final section has no following "name=" line, so it is parsed after the loop. ReadBeams
 * depends on ReadSpan having run first, because GetPoint looks up beam ends by name in the grid
 * lists that ReadSpan fills. RcBeam, Concrete and Bar hold the parsed section data and format bar
 * descriptions from Bar counts and names.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace SYRALIO
{
	public class Fkit
	{
		private string m_ClassName = "Fkit";
		private string m_FileName = string.Empty;
		private List<string> m_SectionList = new List<string>();
		/// <summary>
		/// Kept unless the header's second line splits into exactly two fields.
		/// </summary>
		private string m_Version = "1. 1. 1.15";
		private string m_JobTitle = string.Empty;
		private float m_Xmin = 0;
		/// <summary>
		/// Raised only when a grid line is chained off an existing one; the first pair of lines
		/// does not update it.
		/// </summary>
		private float m_Xmax = 0;
		private float m_Ymax = 0;
		private float m_Ymin = 0;
		/// <summary>
		/// Set by ReadSpan to 455, 500 or 0, depending on which module divides the most span
		/// lengths.
		/// </summary>
		private float m_GridPitch = 0;
		/// <summary>
		/// Vertical grid lines (constant X, Y from 0 to 10000), named after the ends of span rows,
		/// in read order.
		/// </summary>
		private List<LineObject> m_BaseLineX = new List<LineObject>();
		/// <summary>
		/// Horizontal grid lines (constant Y, X from 0 to 10000), built the same way as the
		/// vertical ones.
		/// </summary>
		private List<LineObject> m_BaseLineY = new List<LineObject>();
		private List<RcBeam> m_RcBeamSections = new List<RcBeam>();
		/// <summary>
		/// Beam lines from the 大梁配置 section, each tagged with its level.
		/// </summary>
		private List<LineObject> m_Beams = new List<LineObject>();

		public Fkit(string fileName)
		{
			this.m_FileName = fileName;
		}
		#region プロパティ
		/// <summary>
		/// Returns the internal list itself, so changes a caller makes to it change this object's
		/// sections.
		/// </summary>
		public List<RcBeam> RcBeamSextions
		{
			get { return m_RcBeamSections; }
		}
		public List<LineObject> Beams
		{
			get { return m_Beams; }
		}
		#endregion

		#region Read
		/// <summary>
		/// Returns n, the count of every line read, blank ones included; any failure is rethrown as
		/// an ApplicationException carrying only the message.
		/// </summary>
		public int Read()
		{
			StreamReader sr = StreamReader.Null;
			try
			{
				List<string> lstData = new List<string>();
				int n = 0;
				// Lines before the first "name=" line form the header, which ReadHeader parses
				// only once that first section line appears.
				string section = "HEADER";
				sr = new StreamReader(this.m_FileName, Encoding.Default);
				while (-1 != sr.Peek())
				{
					n++;
					// Trimming turns whitespace-only lines into empty ones, so they are skipped.
					string strLine = sr.ReadLine().Trim();
					if (strLine != string.Empty)
					{
						// A section line closes the buffered section; sections with names not
						// listed below are dropped unparsed.
						if (strLine.IndexOf("name=") != -1)
						{
							if (section == "HEADER")
							{
								ReadHeader(lstData);
							}
							else if (section == "基準スパン長")
							{
								ReadSpan(lstData);
							}
							else if (section == "RC梁断面")
							{
								ReadRcBeamSection(lstData);
							}
							else if (section == "大梁配置")
							{
								// Only placement rows whose first field is exactly Z01 become
								// beams.
								ReadBeams(lstData, "Z01");
							}
							// Cleared so each parser receives only the lines of its own section.
							lstData.Clear();

							string[] data = strLine.Split(',');
							// The section name is the first comma field minus "name=", e.g.
							// "name=RC梁断面,..." gives "RC梁断面".
							section = data[0].Replace("name=", "");
							m_SectionList.Add(section);
						}
						else
						{
							lstData.Add(strLine);
						}
					}
				}
				// A header that is never followed by a "name=" line is not parsed here.
				if (section == "基準スパン長") ReadSpan(lstData);
				else if (section == "RC梁断面") ReadRcBeamSection(lstData);
				else if (section == "大梁配置") ReadBeams(lstData, "Z01");
				return n;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				// StreamReader.Null marks that the constructor never succeeded, so there is
				// nothing to close.
				if (sr != StreamReader.Null) sr.Close();
			}
		}
		/// <summary>
		/// Needs at least three lines; the second and third give version and job title. Errors gain
		/// a suffix naming the class and method.
		/// </summary>
		private void ReadHeader(List<string> lst)
		{
			try
			{
				string[] data = null;
				if (lst.Count > 2)
				{
					data = lst[1].Split(',');
					if (data.Length == 2) m_Version = data[1];
					data = lst[2].Split(',');
					if (data.Length == 2) m_JobTitle = data[1];
				}
				else
				{
					throw new ApplicationException("ﾃﾞｰﾀ形式が異なります。");
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadHeader)");
			}
		}
		/// <summary>
		/// Reads rows after the "&lt;data&gt;" marker of the form "A－B,length", with a full-width
		/// dash, placing B at A's offset plus length. E.g. "X1－X2,6000" puts X1 at 0 and X2 at
		/// 6000; a later "X2－X3,5000" puts X3 at 11000.
		/// </summary>
		private void ReadSpan(List<string> lst)
		{
			try
			{
				string[] data = null;
				PointF sp = PointF.Empty;
				PointF ep = PointF.Empty;
				bool isData = false;
				List<float> lstD = new List<float>();
				List<float> lstK = new List<float>();
				List<float> lstO = new List<float>();

				for (int i = 0; i < lst.Count; i++)
				{
					if (lst[i] == "<data>")
					{
						isData = true;
					}
					else if (isData)
					{
						data = lst[i].Split(',');
						if (data.Length > 1)
						{
							string[] name = data[0].Split('－');
							if (name.Length == 2)
							{
								// Any start name containing "X" is treated as a vertical line;
								// every other name is treated as horizontal.
								bool isX = name[0].IndexOf("X") != -1;
								float fLength = 0;

								// A non-numeric length stays 0, so the new line lands on top of
								// its start line.
								if (Microsoft.VisualBasic.Information.IsNumeric(data[1])) fLength = Convert.ToSingle(data[1]);
								if (fLength > 0)
								{
									// 910 counts toward 455 and 1000 toward 500; a length
									// divisible by both counts only toward 455.
									if (fLength % 455 == 0) lstD.Add(fLength);
									else if (fLength % 500 == 0) lstK.Add(fLength);
									else lstO.Add(fLength);
								}

								if (isX)
								{
									// The first row in a direction seeds both of its ends,
									// starting at 0, whatever the row's names.
									if (m_BaseLineX.Count == 0)
									{
										sp = new PointF(0, 0);
										ep = new PointF(0, 10000);
										LineObject l1 = new LineObject(sp, ep, name[0]);
										m_BaseLineX.Add(l1);
										sp = new PointF(fLength, 0);
										ep = new PointF(fLength, 10000);
										l1 = new LineObject(sp, ep, name[1]);
										m_BaseLineX.Add(l1);
									}
									else
									{
										LineObject bl = m_BaseLineX.Find(l => l.Name == name[0]);
										// A row whose start name is not yet placed is skipped, so
										// each row must follow the row that defines its start
										// line.
										if (bl != null)
										{
											sp = new PointF(bl.Sx + fLength, 0);
											ep = new PointF(bl.Ex + fLength, 10000);
											LineObject l1 = new LineObject(sp, ep, name[1]);
											m_BaseLineX.Add(l1);
											if (sp.X > m_Xmax) m_Xmax = sp.X;
										}
									}
								}
								else
								{
									if (m_BaseLineY.Count == 0)
									{
										sp = new PointF(0, 0);
										ep = new PointF(10000, 0);
										LineObject l1 = new LineObject(sp, ep, name[0]);
										m_BaseLineY.Add(l1);
										sp = new PointF(0, fLength);
										ep = new PointF(10000, fLength);
										l1 = new LineObject(sp, ep, name[1]);
										m_BaseLineY.Add(l1);
									}
									else
									{
										LineObject bl = m_BaseLineY.Find(l => l.Name == name[0]);
										if (bl != null)
										{
											sp = new PointF(0, bl.Sy + fLength);
											ep = new PointF(10000, bl.Ey + fLength);
											LineObject l1 = new LineObject(sp, ep, name[1]);
											m_BaseLineY.Add(l1);
											if (sp.Y > m_Ymax) m_Ymax = sp.Y;
										}
									}
								}
							}
						}
					}
				}
				// Ties favour 455, then 500; e.g. counts 3, 3, 1 give 455, and 1, 1, 2 give 0.
				// With no positive lengths the result is 455.
				if (lstD.Count >= lstK.Count)
				{
					if (lstD.Count >= lstO.Count) m_GridPitch = 455;
					else m_GridPitch = 0;
				}
				else
				{
					if (lstK.Count >= lstO.Count) m_GridPitch = 500;
					else m_GridPitch = 0;
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSpan)");
			}
		}
		/// <summary>
		/// Uses fixed column positions: rows need at least 78 fields and numeric width and depth at
		/// fields 7 and 8, otherwise they are skipped silently.
		/// </summary>
		private void ReadRcBeamSection(List<string> lst)
		{
			try
			{
				string[] data = null;
				bool isData = false;

				for (int i = 0; i < lst.Count; i++)
				{
					if (lst[i] == "<data>")
					{
						isData = true;
					}
					else if (isData)
					{
						data = lst[i].Split(',');
						if (data.Length > 77)
						{
							if (Microsoft.VisualBasic.Information.IsNumeric(data[7]) && Microsoft.VisualBasic.Information.IsNumeric(data[8]))
							{
								string story = data[0];
								string code = data[1];
								float b = Convert.ToSingle(data[7]);
								float d = Convert.ToSingle(data[8]);

								string concrete = data[11];
								int um1n = 0;
								// Non-numeric counts and sizes below default to 0 rather than
								// failing.
								if (Microsoft.VisualBasic.Information.IsNumeric(data[20])) um1n = Convert.ToInt32(data[20]);
								int lm1n = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[21])) lm1n = Convert.ToInt32(data[21]);
								string umn1Name = data[26];
								string lmn1Name = data[27];
								string umb1Strength = data[32];
								string lmb1Strength = data[33];
								int um2n = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[50])) um2n = Convert.ToInt32(data[50]);
								int lm2n = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[51])) lm2n = Convert.ToInt32(data[51]);
								string umn2Name = data[56];
								string lmn2Name = data[57];
								string umb2Strength = data[62];
								string lmb2Strength = data[63];
								float dtu = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[38])) dtu = Convert.ToSingle(data[38]);
								float dtl = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[39])) dtl = Convert.ToSingle(data[39]);
								float kbu = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[44])) kbu = Convert.ToSingle(data[44]);
								float kbl = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[45])) kbl = Convert.ToSingle(data[45]);
								int sn = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[69])) sn = Convert.ToInt32(data[69]);
								string sName = data[70];
								float pitch = 0;
								if (Microsoft.VisualBasic.Information.IsNumeric(data[71])) pitch = Convert.ToSingle(data[71]);
								string sStrength = data[76];

								RcBeam rc = new RcBeam(story, code, b, d);
								rc.Concrete = new Concrete(concrete);

								rc.UpperMain1 = new Bar(umn1Name, umb1Strength, um1n);
								rc.LowerMain1 = new Bar(lmn1Name, lmb1Strength, lm1n);
								// Second layers are created only when their count is positive, so
								// UpperMain2 and LowerMain2 may stay null.
								if (um2n > 0) rc.UpperMain2 = new Bar(umn2Name, umb2Strength, um2n);
								if (lm2n > 0) rc.LowerMain2 = new Bar(lmn2Name, lmb2Strength, lm2n);
								// A positive dt wins; otherwise the kb value is stored, so at most
								// one of the pair is non-zero.
								if (dtu > 0) rc.dtUpper = dtu; else rc.kbUpper = kbu;
								if (dtl > 0) rc.dtLower = dtl; else rc.kbLower = kbl;
								rc.Stirrup = new Bar(sName, sStrength, sn, pitch);

								m_RcBeamSections.Add(rc);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadRcBeamSection)");
			}
		}
		/// <summary>
		/// Reads placement rows "level,comp-n1-n2,code". If comp contains "X", the beam runs along
		/// that vertical line from horizontal line n1 to n2; otherwise it runs along horizontal
		/// line comp between vertical lines. E.g. "X2-Y1-Y3" spans from (X2, Y1) to (X2, Y3).
		/// </summary>
		private void ReadBeams(List<string> lst, string zName = "")
		{
			try
			{
				string[] data = null;
				bool isData = false;

				for (int i = 0; i < lst.Count; i++)
				{
					if (lst[i] == "<data>")
					{
						isData = true;
					}
					else if (isData)
					{
						data = lst[i].Split(',');
						if (data.Length > 3)
						{
							string level = data[0];
							string code = data[2];
							// An empty zName accepts every level.
							if (zName == string.Empty || zName == data[0])
							{
								string[] name = data[1].Split('-');
								if (name.Length == 3)
								{
									string comp = name[0].Trim();
									string n1 = name[1].Trim();
									string n2 = name[2].Trim();

									PointF sp = PointF.Empty;
									PointF ep = PointF.Empty;
									if (comp.IndexOf("X") != -1)
									{
										sp = GetPoint(comp, n1);
										ep = GetPoint(comp, n2);
									}
									else
									{
										sp = GetPoint(n1, comp);
										ep = GetPoint(n2, comp);
									}
									// Single.Equals, unlike ==, reports NaN equal to NaN, so this
									// drops beams whose grid names GetPoint could not resolve.
									if (!sp.X.Equals(Single.NaN) && !ep.X.Equals(Single.NaN))
									{
										LineObject l = new LineObject(sp, ep, code);
										l.Info.Set("Level", level);
										m_Beams.Add(l);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadBeams)");
			}
		}

		#endregion

		#region Get
		/// <summary>
		/// Combines the X of the named vertical line with the Y of the named horizontal line, or
		/// returns (NaN, NaN) if either name is missing.
		/// </summary>
		private PointF GetPoint(string nameX, string nameY)
		{
			LineObject lx = m_BaseLineX.Find(l => l.Name == nameX);
			LineObject ly = m_BaseLineY.Find(l => l.Name == nameY);
			if (lx != null && ly != null) return new PointF(lx.Sx, ly.Sy);
			else return new PointF(Single.NaN, Single.NaN);
		}


		#endregion


	}
	#region RcBeam
	/// <summary>
	/// One beam cross-section. The default constructor leaves every bar null, which the bar-string
	/// properties below do not allow for.
	/// </summary>
	public class RcBeam
	{
		private string m_ClassName = "RcBeam";
		private string m_Story = string.Empty;
		private string m_Code = string.Empty;
		private float m_b = 0;
		private float m_D = 0;
		private float m_dtUpper = 0;
		private float m_dtLower = 0;
		private float m_kbUpper = 0;
		private float m_kbLower = 0;
		private Concrete m_Concrete = null;
		private Bar m_UpperMain1 = null;
		private Bar m_LowerMain1 = null;
		private Bar m_UpperMain2 = null;
		private Bar m_LowerMain2 = null;
		private Bar m_Stirrup = null;

		public RcBeam()
		{

		}
		public RcBeam(string story, string code, float b, float d)
		{
			m_Story = story;
			m_Code = code;
			m_b = b;
			m_D = d;
		}

		#region プロパティ
		public string Story
		{
			get { return m_Story; }
			set { m_Story = value; }
		}
		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}
		public float b
		{
			get { return m_b; }
			set { m_b = value; }
		}
		public float D
		{
			get { return m_D; }
			set { m_D = value; }
		}
		public float dtUpper
		{
			get { return m_dtUpper; }
			set { m_dtUpper = value; }
		}
		public float dtLower
		{
			get { return m_dtLower; }
			set { m_dtLower = value; }
		}
		public float kbUpper
		{
			get { return m_kbUpper; }
			set { m_kbUpper = value; }
		}
		public float kbLower
		{
			get { return m_kbLower; }
			set { m_kbLower = value; }
		}
		public Concrete Concrete
		{
			get { return m_Concrete; }
			set { m_Concrete = value; }
		}
		public Bar UpperMain1
		{
			get { return m_UpperMain1; }
			set { m_UpperMain1 = value; }
		}
		public Bar UpperMain2
		{
			get { return m_UpperMain2; }
			set { m_UpperMain2 = value; }
		}
		public Bar LowerMain1
		{
			get { return m_LowerMain1; }
			set { m_LowerMain1 = value; }
		}
		public Bar LowerMain2
		{
			get { return m_LowerMain2; }
			set { m_LowerMain2 = value; }
		}
		public Bar Stirrup
		{
			get { return m_Stirrup; }
			set { m_Stirrup = value; }
		}

		/// <summary>
		/// E.g. UpperMain1 = 4 of "D25" and UpperMain2 = 2 of "D22" gives "4-D25,2-D22"; the second
		/// part is added only when its count is positive.
		/// </summary>
		public string UpperMianBar
		{
			get
			{
				string s = m_UpperMain1.N.ToString() + "-" + m_UpperMain1.Name;
				if (m_UpperMain2 != null && m_UpperMain2.N > 0)
					s += "," + m_UpperMain2.N.ToString() + "-" + m_UpperMain2.Name;
				return s;
			}
		}
		public string LowerMianBar
		{
			get
			{
				string s = m_LowerMain1.N.ToString() + "-" + m_LowerMain1.Name;
				if (m_LowerMain2 != null && m_LowerMain2.N > 0)
					s += "," + m_LowerMain2.N.ToString() + "-" + m_LowerMain2.Name;
				return s;
			}
		}
		public string StirrupBar
		{
			get
			{
				// E.g. a stirrup named "D10" with pitch 200 gives "D10@200".
				return m_Stirrup.Name + "@" + m_Stirrup.Pitch.ToString();
			}
		}
		#endregion
	}
	#endregion RcBeam

	#region 部材メンバー
	public class Concrete
	{
		private string m_Name = string.Empty;
		private string m_Type = string.Empty;
		private float m_Fc = 0;

		public Concrete()
		{

		}
		public Concrete(string name)
		{
			m_Name = name;
			// ToUpper makes the match case-insensitive, so "Fc24" yields 24, while Name keeps the
			// original casing; a non-numeric remainder leaves Fc at 0.
			string f = name.ToUpper().Replace("FC", "");
			if (Microsoft.VisualBasic.Information.IsNumeric(f))
				m_Fc = Convert.ToSingle(f);
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		public string Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
		public float Fc
		{
			get { return m_Fc; }
			set { m_Fc = value; }
		}
	}
	public class Bar
	{
		private string m_Name = string.Empty;
		private string m_Strength = string.Empty;
		private int m_N = 0;
		private float m_Pitch = 0;

		/// <summary>
		/// Used for main bars; Pitch stays 0.
		/// </summary>
		public Bar(string name, string strength, int n)
		{
			m_Name = name;
			m_Strength = strength;
			m_N = n;
		}
		public Bar(string name, string strength, int n, float pitch)
		{
			m_Name = name;
			m_Strength = strength;
			m_N = n;
			m_Pitch = pitch;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		public string Strength
		{
			get { return m_Strength; }
			set { m_Strength = value; }
		}
		public int N
		{
			get { return m_N; }
			set { m_N = value; }
		}
		public float Pitch
		{
			get { return m_Pitch; }
			set { m_Pitch = value; }
		}
		public float Diameter
		{
			get
			{
				// Removes every "D", so "D25" gives 25; anything else that is not numeric
				// afterwards gives 0.
				string dia = m_Name.Replace("D", "");
				if (Microsoft.VisualBasic.Information.IsNumeric(dia))
					return Convert.ToSingle(dia);
				else return 0;
			}
		}
	}
	#endregion 部材メンバー
}
