/*
 * Computes derived footing quantities (concrete and soil weight, base area and the distance from a
 * shared centre to the footing's outer edge) and supplies static helpers that map type and shape
 * labels to FootingShapeEnum and back, give each shape a rank, and turn reinforcing-bar notation
 * into areas, weights, diameters and per-size lengths. Most properties only hold values that other
 * parts of the class write and read. Center, Ixy, Outline, ShortDirection and the three Mt values
 * are static, so every Footing instance shares one copy, and OuterDistance reads Center, so Center
 * must be set before it. GetAt and GetSlabAt rely on GetBarArea, and GetBarDiameter hands strings
 * with several bars to GetSmallBar, which calls GetBarDiameter back on single pieces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYRALIO;
using System.Text;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
	public partial class Footing : IDisposable
	{
		#region Properties
		public float Wfu
		{
			// Section is the stem (width m_b over height m_h2 - m_t) plus the slab (width m_B over
			// m_t), times length and SgRc; e.g. b=150, h2=500, t=150, B=450, Length=1000 gives
			// (52500 + 67500) * 1000 / 1e9 = 0.12, times SgRc.
			get { return ((m_b * (m_h2 - m_t)) + (m_B * m_t)) * m_Length * SgRc / 1000000000; }
		}
		public float Wd
		{
			// Soil on the slab outside the stem: width m_B - m_b times the mean of So and Si times
			// length and SgSoil; e.g. B=600, b=150, So=Si=300, Length=1000 gives 450 * 300 * 1000
			// / 1e9 = 0.135, times SgSoil.
			get { return (m_B - m_b) * ((So + Si) / 2) * m_Length * SgSoil / 1000000000; }
		}
		public float Af
		{
			// Three lengths are divided by 1e9 above and two by 1e6 here; e.g. B=600, Length=10000
			// gives 6.
			get { return m_B * m_Length / 1000000; }
		}
		public List<VentHole> VentHoles
		{
			get { return m_VentHoles; }
			set { m_VentHoles = value; }
		}
		public List<Opening> Openings
		{
			get { return m_Openings; }
			set { m_Openings = value; }
		}
		/// <summary>
		/// Static, so a value set through one footing is seen by all of them.
		/// </summary>
		public static PointF Center
		{
			get { return m_Center; }
			set { m_Center = value; }
		}
		public static float Cx
		{
			get { return m_Center.X; }
		}
		public static float Cy
		{
			get { return m_Center.Y; }
		}
		public static List<float> Ixy
		{
			get { return m_Ixy; }
			set { m_Ixy = value; }
		}
		public static float IxySum
		{
			get
			{
				// An empty list sums to 0; a null m_Ixy throws NullReferenceException.
				float sum = 0.0f;
				for (int i = 0; i < m_Ixy.Count; i++) { sum += m_Ixy[i]; }
				return sum;
			}
		}
		public static PolygonObject Outline
		{
			get { return m_Outline; }
			set { m_Outline = value; }
		}
		public static string ShortDirection
		{
			get { return m_ShortDirection; }
			set { m_ShortDirection = value; }
		}
		public static float MtQuake
		{
			get { return m_MtQuake; }
			set { m_MtQuake = value; }
		}
		public static float MtWind
		{
			get { return m_MtWind; }
			set { m_MtWind = value; }
		}
		public static float Mt
		{
			get { return m_Mt; }
			set { m_Mt = value; }
		}
		#region Common
		public float GpLong
		{
			get { return m_GpLong; }
			set { m_GpLong = value; }
		}
		public float GpShort
		{
			get { return m_GpShort; }
			set { m_GpShort = value; }
		}
		public float OuterDistance
		{
			get
			{
				// Gives the distance from the shared centre to the edge of the footing that lies
				// farther from it. The footing line's coordinate is divided by 1000 to match the
				// centre and GetBaseOuterDistance. If the line is on or beyond the centre, the
				// half-width is added, otherwise it is subtracted, and Abs keeps the result
				// positive; e.g. Sy=3000, Center.Y=1, B=600 gives 3 + 0.3 - 1 = 2.3. Horizontal
				// footings use Y, all others use X.
				if (IsHorizontal)
				{
					if (m_LObject.Sy / 1000 >= m_Center.Y)
					{
						return Math.Abs(m_LObject.Sy / 1000 + GetBaseOuterDistance(m_B) - m_Center.Y);
					}
					else
					{
						return Math.Abs(m_LObject.Sy / 1000 - GetBaseOuterDistance(m_B) - m_Center.Y);
					}
				}
				else
				{
					if (m_LObject.Sx / 1000 >= m_Center.X)
					{
						return Math.Abs(m_LObject.Sx / 1000 + GetBaseOuterDistance(m_B) - m_Center.X);
					}
					else
					{
						return Math.Abs(m_LObject.Sx / 1000 - GetBaseOuterDistance(m_B) - m_Center.X);
					}
				}
			}
			set { m_OuterDistance = value; }
		}
		public float Zxy
		{
			get { return m_Zxy; }
			set { m_Zxy = value; }
		}
		public float Wh
		{
			get { return m_Wh; }
			set { m_Wh = value; }
		}
		public List<DistributedLoad> DsLoad
		{
			get { return m_DsLoad; }
			set { m_DsLoad = value; }
		}
		public List<ConcentratedLoad> CnLoad
		{
			get { return m_CnLoad; }
			set { m_CnLoad = value; }
		}
		public List<BeamStress> MhPlus
		{
			get { return m_MhPlus; }
			set { m_MhPlus = value; }
		}
		public List<BeamStress> MhMinus
		{
			get { return m_MhMinus; }
			set { m_MhMinus = value; }
		}
		public float wb
		{
			get { return m_wb; }
			set { m_wb = value; }
		}
		#endregion
		#region Beam
		public float BeamMLupper
		{
			get { return m_BeamMLupper; }
			set { m_BeamMLupper = value; }
		}
		public float BeamMLlower
		{
			get { return m_BeamMLlower; }
			set { m_BeamMLlower = value; }
		}
		public float BeamQL
		{
			get { return m_BeamQL; }
			set { m_BeamQL = value; }
		}
		public float BeamMSupper
		{
			get { return m_BeamMSupper; }
			set { m_BeamMSupper = value; }
		}
		public float BeamMSlower
		{
			get { return m_BeamMSlower; }
			set { m_BeamMSlower = value; }
		}
		public float BeamQS
		{
			get { return m_BeamQS; }
			set { m_BeamQS = value; }
		}
		public float BeamMLmax
		{
			get
			{
				// Larger of the upper and lower moments; on a tie the upper value is returned.
				// BeamMSmax below works the same way.
				float max = m_BeamMLupper;
				if (m_BeamMLlower > max) max = m_BeamMLlower;
				return max;
			}
		}
		public float BeamMSmax
		{
			get
			{
				float max = m_BeamMSupper;
				if (m_BeamMSlower > max) max = m_BeamMSlower;
				return max;
			}
		}
		public float BeamUpperJ
		{
			get { return m_BeamUpperJ; }
			set { m_BeamUpperJ = value; }
		}
		public float BeamLowerJ
		{
			get { return m_BeamLowerJ; }
			set { m_BeamLowerJ = value; }
		}
		public float BeamUpperAtlOrigin
		{
			get { return m_BeamUpperAtlOrigin; }
			set { m_BeamUpperAtlOrigin = value; }
		}
		public float BeamLowerAtlOrigin
		{
			get { return m_BeamLowerAtlOrigin; }
			set { m_BeamLowerAtlOrigin = value; }
		}
		public float BeamUpperAtl
		{
			get { return m_BeamUpperAtl; }
			set { m_BeamUpperAtl = value; }
		}
		public float BeamUpperAts
		{
			get { return m_BeamUpperAts; }
			set { m_BeamUpperAts = value; }
		}
		public float BeamLowerAtl
		{
			get { return m_BeamLowerAtl; }
			set { m_BeamLowerAtl = value; }
		}
		public float BeamLowerAts
		{
			get { return m_BeamLowerAts; }
			set { m_BeamLowerAts = value; }
		}
		public float BeamUpperAtMin
		{
			get { return m_BeamUpperAtMin; }
			set { m_BeamUpperAtMin = value; }
		}
		public float BeamLowerAtMin
		{
			get { return m_BeamLowerAtMin; }
			set { m_BeamLowerAtMin = value; }
		}
		public float Alpha
		{
			get { return m_Alpha; }
			set { m_Alpha = value; }
		}
		public float bjafsL
		{
			get { return m_bjafsL; }
			set { m_bjafsL = value; }
		}
		public float bjafsS
		{
			get { return m_bjafsS; }
			set { m_bjafsS = value; }
		}
		public float pwL
		{
			get { return m_pwL; }
			set { m_pwL = value; }
		}
		public float pwS
		{
			get { return m_pwS; }
			set { m_pwS = value; }
		}
		public float BeamStirrupAtl
		{
			get { return m_BeamStirrupAtl; }
			set { m_BeamStirrupAtl = value; }
		}
		public float BeamStirrupAts
		{
			get { return m_BeamStirrupAts; }
			set { m_BeamStirrupAts = value; }
		}
		public float BeamUpperAt
		{
			get { return m_BeamUpperAt; }
			set { m_BeamUpperAt = value; }
		}
		public float BeamLowerAt
		{
			get { return m_BeamLowerAt; }
			set { m_BeamLowerAt = value; }
		}
		public float BeamStirrupAt
		{
			get { return m_BeamStirrupAt; }
			set { m_BeamStirrupAt = value; }
		}
		#endregion
		#region Base
		public float BaseSigmaL
		{
			get { return m_BaseSigmaL; }
			set { m_BaseSigmaL = value; }
		}
		public float BaseSigmaS
		{
			get { return m_BaseSigmaS; }
			set { m_BaseSigmaS = value; }
		}
		public float BaseML
		{
			get { return m_BaseML; }
			set { m_BaseML = value; }
		}
		public float BaseMS
		{
			get { return m_BaseMS; }
			set { m_BaseMS = value; }
		}
		public float BaseQL
		{
			get { return m_BaseQL; }
			set { m_BaseQL = value; }
		}
		public float BaseQS
		{
			get { return m_BaseQS; }
			set { m_BaseQS = value; }
		}
		public float BaseJ
		{
			get { return m_BaseJ; }
			set { m_BaseJ = value; }
		}
		public float BaseAtl
		{
			get { return m_BaseAtl; }
			set { m_BaseAtl = value; }
		}
		public float BaseAts
		{
			get { return m_BaseAts; }
			set { m_BaseAts = value; }
		}
		public float BaseAt
		{
			get { return m_BaseAt; }
			set { m_BaseAt = value; }
		}
		public float BaseCll
		{
			get { return m_BaseCll; }
			set { m_BaseCll = value; }
		}
		public float BaseCls
		{
			get { return m_BaseCls; }
			set { m_BaseCls = value; }
		}
		public float BaseCl
		{
			get { return m_BaseCl; }
			set { m_BaseCl = value; }
		}
		public float BasePitchByAt
		{
			get { return m_BasePitchByAt; }
			set { m_BasePitchByAt = value; }
		}
		public float BasePitchByCl
		{
			get { return m_BasePitchByCl; }
			set { m_BasePitchByCl = value; }
		}
		#endregion
		public float MtotalLeftPlus
		{
			get { return m_MtotalLeftPlus; }
			set { m_MtotalLeftPlus = value; }
		}
		public float MtotalRightPlus
		{
			get { return m_MtotalRightPlus; }
			set { m_MtotalRightPlus = value; }
		}
		public float MtotalLeftMinus
		{
			get { return m_MtotalLeftMinus; }
			set { m_MtotalLeftMinus = value; }
		}
		public float MtotalRightMinus
		{
			get { return m_MtotalRightMinus; }
			set { m_MtotalRightMinus = value; }
		}
		public float TotalLength
		{
			get { return m_TotalLength; }
			set { m_TotalLength = value; }
		}
		public float RleftPlus
		{
			get { return m_RleftPlus; }
			set { m_RleftPlus = value; }
		}
		public float RrightPlus
		{
			get { return m_RrightPlus; }
			set { m_RrightPlus = value; }
		}
		public float RleftMinus
		{
			get { return m_RleftMinus; }
			set { m_RleftMinus = value; }
		}
		public float RrightMinus
		{
			get { return m_RrightMinus; }
			set { m_RrightMinus = value; }
		}
		public string[] Parray
		{
			get { return m_Parray; }
			set { m_Parray = value; }
		}
		public float[] QarrayPlus
		{
			get { return m_QarrayPlus; }
			set { m_QarrayPlus = value; }
		}
		public float[] QarrayMinus
		{
			get { return m_QarrayMinus; }
			set { m_QarrayMinus = value; }
		}
		public float[] MarrayPlus
		{
			get { return m_MarrayPlus; }
			set { m_MarrayPlus = value; }
		}
		public float[] MarrayMinus
		{
			get { return m_MarrayMinus; }
			set { m_MarrayMinus = value; }
		}
		public string Pstring
		{
			get
			{
				// Joins the items with commas and no trailing separator; an empty array gives ""
				// and a null one throws.
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < m_Parray.Length; i++)
				{
					sb.Append(m_Parray[i]);
					if (i < m_Parray.Length - 1) sb.Append(",");
				}
				return sb.ToString();
			}
		}
		public string QstringPlus
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < m_QarrayPlus.Length; i++)
				{
					// Each value is written with three decimals, e.g. 1.5 becomes "1.500"; the
					// Minus and M strings below use the same format.
					sb.Append(m_QarrayPlus[i].ToString("0.000"));
					if (i < m_QarrayPlus.Length - 1) sb.Append(",");
				}
				return sb.ToString();
			}
		}
		public string QstringMinus
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < m_QarrayMinus.Length; i++)
				{
					sb.Append(m_QarrayMinus[i].ToString("0.000"));
					if (i < m_QarrayMinus.Length - 1) sb.Append(",");
				}
				return sb.ToString();
			}
		}
		public string MstringPlus
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < m_MarrayPlus.Length; i++)
				{
					sb.Append(m_MarrayPlus[i].ToString("0.000"));
					if (i < m_MarrayPlus.Length - 1) sb.Append(",");
				}
				return sb.ToString();
			}
		}
		public string MstringMinus
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < m_MarrayMinus.Length; i++)
				{
					sb.Append(m_MarrayMinus[i].ToString("0.000"));
					if (i < m_MarrayMinus.Length - 1) sb.Append(",");
				}
				return sb.ToString();
			}
		}
		#endregion
		#region Other properties
		public SYRALIO.Drawing Drawing
		{
			get { return m_Drawing; }
			set { m_Drawing = value; }
		}
		public PointF Origin
		{
			get { return m_Origin; }
			set { m_Origin = value; }
		}
		public string Layer
		{
			get { return m_Layer; }
			set { m_Layer = value; }
		}
		public string LineType
		{
			get { return m_LineType; }
			set { m_LineType = value; }
		}
		public StringBuilder Result
		{
			get { return m_Result; }
			set { m_Result = value; }
		}
		public bool Done
		{
			get { return m_Done; }
			set { m_Done = value; }
		}
		#endregion
		#region Method
		public float GetBaseOuterDistance(float B)
		{
			// The L-shaped strip footing measures to half the stem width m_b, every other shape to
			// half of the width passed in; both are divided by 1000 to match the scaled
			// coordinates in OuterDistance.
			if (m_Shape == FootingShapeEnum.NunoL) return m_b / 2 / 1000;
			else return B / 2 / 1000;
		}
		public static FootingShapeEnum GetShape(string type, string shape)
		{
			// Under a known type, an unlisted shape label gives Default; any type other than the
			// two listed gives Hoop whatever the shape. Some shape labels appear under both types,
			// so the type decides which enum value comes back.
			if (type == "布基礎")
			{
				if (shape == "逆Ｔ形") return FootingShapeEnum.NunoTi;
				else if (shape == "逆Ｔ形(偏心)") return FootingShapeEnum.NunoTiH;
				else if (shape == "Ｌ形") return FootingShapeEnum.NunoL;
				else if (shape == "立上り無し") return FootingShapeEnum.NunoTn;
				else if (shape == "逆Ｔ形・ダブル") return FootingShapeEnum.NunoTi_W;
				else if (shape == "逆Ｔ形(偏心)・ダブル") return FootingShapeEnum.NunoTiH_W;
				else if (shape == "Ｌ形・ダブル") return FootingShapeEnum.NunoL_W;
				else return FootingShapeEnum.Default;
			}
			else if (type == "べた基礎")
			{
				if (shape == "Ｌ形") return FootingShapeEnum.BetaL;
				else if (shape == "Ｉ形") return FootingShapeEnum.BetaI;
				else if (shape == "跳出し") return FootingShapeEnum.BetaExt;
				else if (shape == "Ｌ形・立上り無し") return FootingShapeEnum.BetaLn;
				else if (shape == "Ｉ形・立上り無し") return FootingShapeEnum.BetaIn;
				else if (shape == "Ｉ形・段差有") return FootingShapeEnum.BetaId;
				else if (shape == "逆Ｌ形") return FootingShapeEnum.BetaLi;
				else if (shape == "逆Ｉ形") return FootingShapeEnum.BetaIi;
				else if (shape == "Ｌ形・ダブル") return FootingShapeEnum.BetaL_W;
				else if (shape == "Ｉ形・ダブル") return FootingShapeEnum.BetaI_W;
				else if (shape == "跳出し・ダブル") return FootingShapeEnum.BetaCanti_W;
				else if (shape == "逆Ｌ形・ダブル") return FootingShapeEnum.BetaLi_W;
				else if (shape == "逆Ｉ形・ダブル") return FootingShapeEnum.BetaIi_W;
				else return FootingShapeEnum.Default;
			}
			else
			{
				return FootingShapeEnum.Hoop;
			}
		}
		/// <summary>
		/// Reverse of the overload above: unlisted shapes give string.Empty, and any other type
		/// gives the fixed label below even if the shape is not Hoop.
		/// </summary>
		public static string GetShape(string type, FootingShapeEnum shape)
		{
			if (type == "布基礎")
			{
				if (shape == FootingShapeEnum.NunoTi) return "逆Ｔ形";
				else if (shape == FootingShapeEnum.NunoTiH) return "逆Ｔ形(偏心)";
				else if (shape == FootingShapeEnum.NunoL) return "Ｌ形";
				else if (shape == FootingShapeEnum.NunoTn) return "立上り無し";
				else if (shape == FootingShapeEnum.NunoTi_W) return "逆Ｔ形・ダブル";
				else if (shape == FootingShapeEnum.NunoTiH_W) return "逆Ｔ形(偏心)・ダブル";
				else if (shape == FootingShapeEnum.NunoL_W) return "Ｌ形・ダブル";
				else return string.Empty;
			}
			else if (type == "べた基礎")
			{
				if (shape == FootingShapeEnum.BetaL) return "Ｌ形";
				else if (shape == FootingShapeEnum.BetaI) return "Ｉ形";
				else if (shape == FootingShapeEnum.BetaExt) return "跳出し";
				else if (shape == FootingShapeEnum.BetaLn) return "Ｌ形・立上り無し";
				else if (shape == FootingShapeEnum.BetaIn) return "Ｉ形・立上り無し";
				else if (shape == FootingShapeEnum.BetaId) return "Ｉ形・段差有";
				else if (shape == FootingShapeEnum.BetaLi) return "逆Ｌ形";
				else if (shape == FootingShapeEnum.BetaIi) return "逆Ｉ形";
				else if (shape == FootingShapeEnum.BetaL_W) return "Ｌ形・ダブル";
				else if (shape == FootingShapeEnum.BetaI_W) return "Ｉ形・ダブル";
				else if (shape == FootingShapeEnum.BetaCanti_W) return "跳出し・ダブル";
				else if (shape == FootingShapeEnum.BetaLi_W) return "逆Ｌ形・ダブル";
				else if (shape == FootingShapeEnum.BetaIi_W) return "逆Ｉ形・ダブル";
				else return string.Empty;
			}
			else
			{
				return "かご形";
			}
		}
		public static int GetOrder(Footing fg)
		{
			// The first group of shapes gets 0 to 11 and the strip shapes get 12 to 18. BetaExt,
			// BetaCanti_W, Hoop, Default and any other value fall through to 99.
			if (fg.Shape == FootingShapeEnum.BetaL_W) return 0;
			else if (fg.Shape == FootingShapeEnum.BetaLi_W) return 1;
			else if (fg.Shape == FootingShapeEnum.BetaL) return 2;
			else if (fg.Shape == FootingShapeEnum.BetaLn) return 3;
			else if (fg.Shape == FootingShapeEnum.BetaLi) return 4;
			else if (fg.Shape == FootingShapeEnum.BetaI_W) return 5;
			else if (fg.Shape == FootingShapeEnum.BetaIi_W) return 6;
			else if (fg.Shape == FootingShapeEnum.BetaI) return 7;
			else if (fg.Shape == FootingShapeEnum.BetaIn) return 8;
			else if (fg.Shape == FootingShapeEnum.BetaId) return 9;
			else if (fg.Shape == FootingShapeEnum.BetaIi) return 11;
			else if (fg.Shape == FootingShapeEnum.NunoL_W) return 12;
			else if (fg.Shape == FootingShapeEnum.NunoTi_W) return 13;
			else if (fg.Shape == FootingShapeEnum.NunoTiH_W) return 14;
			else if (fg.Shape == FootingShapeEnum.NunoL) return 15;
			else if (fg.Shape == FootingShapeEnum.NunoTi) return 16;
			else if (fg.Shape == FootingShapeEnum.NunoTiH) return 17;
			else if (fg.Shape == FootingShapeEnum.NunoTn) return 18;
			else return 99;
		}
		public static List<string> GetBarList(bool useMix)
		{
			// Six single sizes always come first; useMix appends five names that pair each size
			// with the next larger one.
			List<string> barList = new List<string>();
			barList.Add("D10");
			barList.Add("D13");
			barList.Add("D16");
			barList.Add("D19");
			barList.Add("D22");
			barList.Add("D25");
			if (useMix)
			{
				barList.Add("D10D13");
				barList.Add("D13D16");
				barList.Add("D16D19");
				barList.Add("D19D22");
				barList.Add("D22D25");
			}
			return barList;
		}
		public static float GetAt(string bar)
		{
			float a = 0.0f;
			// Splits on commas unless the string contains '+', in which case only '+' separates
			// pieces; e.g. "2-D13+1-D16" gives ["2-D13", "1-D16"].
			string[] arg = bar.Split(',');
			if (bar.IndexOf("+") != -1) arg = bar.Split('+');
			for (int i = 0; i < arg.Length; i++)
			{
				// A piece written "count-bar" adds count times the bar area; a piece without '-'
				// counts as one bar. For the example above this gives 2 * 127 + 199 = 453. A
				// non-numeric count makes Convert.ToInt32 throw FormatException, and an unknown
				// bar name adds 0.
				int n = arg[i].IndexOf("-");
				if (n != -1)
				{
					int num = Convert.ToInt32(arg[i].Substring(0, n));
					string bar1 = arg[i].Substring(n + 1);
					a += num * GetBarArea(bar1);
				}
				else
				{
					string bar2 = arg[i];
					a += GetBarArea(bar2);
				}
			}
			return a;
		}
		public static float GetSlabAt(string bar)
		{
			float a = 0.0f;
			// For notation "bar@interval", gives the area per 1000 of width: "D13@200" gives 1000
			// * 127 / 200 = 635. Without '@' the result is 0. An interval of 0 divides a float by
			// zero and yields infinity rather than throwing.
			int n = bar.IndexOf("@");
			if (n != -1)
			{
				float area = GetBarArea(bar);
				float interval = Convert.ToSingle(bar.Substring(n + 1));
				a = 1000 * area / interval;
			}
			return a;
		}
		public static float GetBarArea(string bar)
		{
			// Anything from '@' on is dropped first, so "D13@200" looks up "D13". A count prefix
			// such as "2-D13" is not stripped and falls through to 0.
			int n = bar.IndexOf("@");
			if (n != -1) bar = bar.Substring(0, n);
			switch (bar)
			{
				case "D10":
					return 71.3f;
				case "D13":
					return 127.0f;
				case "D16":
					return 199.0f;
				case "D19":
					return 287.0f;
				case "D22":
					return 387.0f;
				case "D25":
					return 507.0f;
				// Each paired name returns the mean of its two sizes, e.g. (71.3 + 127.0) / 2 =
				// 99.15.
				case "D10D13":
					return 99.15f;
				case "D13D16":
					return 163.0f;
				case "D16D19":
					return 243.0f;
				case "D19D22":
					return 337.0f;
				case "D22D25":
					return 447.0f;
				default:
					break;
			}
			return 0.0f;
		}
		public static float GetBarWeight(string bar)
		{
			// Same '@' stripping and fall-through to 0 as GetBarArea; the paired entries are again
			// the means of their two sizes, e.g. (0.56 + 0.995) / 2 = 0.7775.
			int n = bar.IndexOf("@");
			if (n != -1) bar = bar.Substring(0, n);
			switch (bar)
			{
				case "D10":
					return 0.56f;
				case "D13":
					return 0.995f;
				case "D16":
					return 1.56f;
				case "D19":
					return 2.25f;
				case "D22":
					return 3.04f;
				case "D25":
					return 3.98f;
				case "D10D13":
					return 0.77750003f;
				case "D13D16":
					return 1.2774999f;
				case "D16D19":
					return 1.905f;
				case "D19D22":
					return 2.645f;
				case "D22D25":
					return 3.51f;
				default:
					break;
			}
			return 0.0f;
		}
		public static float GetBarDiameter(string bar)
		{
			string[] arg = bar.Split(',');
			if (bar.IndexOf("+") != -1) arg = bar.Split('+');
			// With several bars, only the smallest one is measured; e.g. "2-D16,3-D13" is reduced
			// to "D13".
			if (arg.Length > 1) bar = GetSmallBar(bar);
			int n = bar.IndexOf("@");
			// Strips an "@interval" suffix and then a "count-" prefix, leaving a bare bar name
			// such as "D13".
			if (n != -1) bar = bar.Substring(0, n);
			n = bar.IndexOf("-");
			if (n != -1) bar = bar.Substring(n + 1);
			// A leading "D" is dropped and the rest is parsed, so "D13" gives 13 and "13" gives
			// 13. Text that does not parse as a number makes Convert.ToSingle throw
			// FormatException. A string of one character or none returns 0.
			if (bar.Length > 1)
			{
				if (bar.Substring(0, 1) == "D") return Convert.ToSingle(bar.Substring(1));
				else return Convert.ToSingle(bar);
			}
			else
				return 0;
		}
		public static string GetSmallBar(string bar)
		{
			// A single bar is returned unchanged, which also stops the mutual recursion with
			// GetBarDiameter, since the pieces passed below contain neither ',' nor '+'.
			if (bar.IndexOf(",") == -1 && bar.IndexOf("+") == -1) return bar;
			else
			{
				string sBar = string.Empty;
				// Starts at 999 so the first piece with a smaller diameter replaces it; on equal
				// diameters the earlier piece is kept.
				float diameter = 999;
				string[] arg = bar.Split(',');
				if (bar.IndexOf("+") != -1) arg = bar.Split('+');
				for (int i = 0; i < arg.Length; i++)
				{
					int n = arg[i].IndexOf("-");
					// When there is no '-', n is -1 and Substring(0) keeps the whole piece; the
					// bar name is returned without its count.
					string bar1 = arg[i].Substring(n + 1);
					float d = GetBarDiameter(bar1);
					if (d < diameter)
					{
						sBar = bar1;
						diameter = d;
					}
				}
				return sBar;
			}
		}
		public static float GetBarMaxDiameter(string bar)
		{
			// The six single sizes have table entries; any other text that Information.IsNumeric
			// accepts is parsed as the diameter itself, and everything else, including the paired
			// names, returns 0.
			int n = bar.IndexOf("@");
			if (n != -1) bar = bar.Substring(0, n);
			switch (bar)
			{
				case "D10":
					return 11;
				case "D13":
					return 14;
				case "D16":
					return 18;
				case "D19":
					return 22;
				case "D22":
					return 25;
				case "D25":
					return 29;
				default:
					if (Information.IsNumeric(bar))
					{
						return Convert.ToSingle(bar);
					}
					else
						break;
			}
			return 0.0f;
		}
		public static float GetBarCircLength(string bar)
		{
			// Only exact single-size names match here: a string with an "@interval" suffix, a
			// count or a paired name returns 0.
			switch (bar)
			{
				case "D10":
					return 29.9f;
				case "D13":
					return 39.9f;
				case "D16":
					return 50;
				case "D19":
					return 60;
				case "D22":
					return 69.8f;
				case "D25":
					return 79.8f;
				default:
					break;
			}
			return 0.0f;
		}
		public static float GetCutLength(string bar)
		{
			// Returns the class's per-size CutLength static for an exact single-size name;
			// anything else returns 0.
			switch (bar)
			{
				case "D10":
					return CutLengthD10;
				case "D13":
					return CutLengthD13;
				case "D16":
					return CutLengthD16;
				case "D19":
					return CutLengthD19;
				case "D22":
					return CutLengthD22;
				case "D25":
					return CutLengthD25;
				default:
					break;
			}
			return 0.0f;
		}
		public static float GetLapLength(string bar)
		{
			// Returns the matching per-size LapLength static; as with GetCutLength, there is no
			// '@' or count stripping.
			switch (bar)
			{
				case "D10":
					return LapLengthD10;
				case "D13":
					return LapLengthD13;
				case "D16":
					return LapLengthD16;
				case "D19":
					return LapLengthD19;
				case "D22":
					return LapLengthD22;
				case "D25":
					return LapLengthD25;
				default:
					break;
			}
			return 0.0f;
		}
		public static float GetSJointLength(string bar)
		{
			// Returns the matching per-size SJointLength static, or 0 for any name not listed.
			switch (bar)
			{
				case "D10":
					return SJointLengthD10;
				case "D13":
					return SJointLengthD13;
				case "D16":
					return SJointLengthD16;
				case "D19":
					return SJointLengthD19;
				case "D22":
					return SJointLengthD22;
				case "D25":
					return SJointLengthD25;
				default:
					break;
			}
			return 0.0f;
		}
		public static float GetCJointLength(string bar)
		{
			// Returns the matching per-size CJointLength static, or 0 for any name not listed.
			switch (bar)
			{
				case "D10":
					return CJointLengthD10;
				case "D13":
					return CJointLengthD13;
				case "D16":
					return CJointLengthD16;
				case "D19":
					return CJointLengthD19;
				case "D22":
					return CJointLengthD22;
				case "D25":
					return CJointLengthD25;
				default:
					break;
			}
			return 0.0f;
		}
		#endregion
	}
}
