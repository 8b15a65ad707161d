/*
 * Chooses and compares main-bar combinations, computes stirrup and base-bar pitches, compares
 * footing specifications, computes section area and bar lengths, and builds stirrup outlines as
 * drawing primitives. Bar specs are passed around as strings of the form "count-Ddiameter",
 * sometimes two joined by ',' or '+'. The static bar methods read shared settings such as
 * MainBarMin, MainBarMax, IsMainBarDualSame, the allowable-stress fields and StirrupPitchMax, so
 * those must be set before any call. The instance methods read only this footing's m_ fields. Most
 * instance methods rethrow any failure as an ApplicationException that carries only the original
 * message.
 */
using System;
using System.Collections;
using System.Drawing;
using SYRALIO;

namespace FootingDesigner
{
	public partial class Footing:IDisposable
	{
		// 主筋を取得する
		public static string GetMainBar(float at, bool isDouble)
		{
			// Turns a required value at into the smallest bar combination allowed by the
			// MainBarMin..MainBarMax size range. Each branch is a table ordered by rising upper
			// limit, and the first range that holds at wins. Every limit is a sum of one fixed
			// value per bar: D13 127, D16 199, D19 287, D22 387, D25 507. For example,
			// "1-D13,1-D16" covers at up to 127+199=326. A negative or zero at gets the first
			// entry.
			if (isDouble==false)
			{
				// Only the five sizes D13 to D25 are matched. Any other MainBarMin, or a
				// MainBarMax smaller than MainBarMin, matches nothing and ends at the empty
				// return.
				if (MainBarMin=="D13")
				{
					if (MainBarMax=="D13")
					{
						// With a single size allowed there are only two steps: one bar up to its
						// value, then two bars up to twice it (here 127 and 254).
						if (at<=127) return "1-D13";
						else if (127<at && at<=254) return "2-D13";
					}
					else if (MainBarMax=="D16")
					{
						if (at<=127) return "1-D13";
						else if (127<at && at<=199) return "1-D16";
						else if (199<at && at<=254) return "2-D13";
						else if (254<at && at<=326) return "1-D13,1-D16";
						else if (326<at && at<=398) return "2-D16";
					}
					else if (MainBarMax=="D19")
					{
						if (at<=127) return "1-D13";
						else if (127<at && at<=199) return "1-D16";
						else if (199<at && at<=254) return "2-D13";
						else if (254<at && at<=287) return "1-D19";
						else if (287<at && at<=326) return "1-D13,1-D16";
						else if (326<at && at<=398) return "2-D16";
						else if (398<at && at<=486) return "1-D16,1-D19";
						else if (486<at && at<=574) return "2-D19";
					}
					else if (MainBarMax=="D22")
					{
						// When D22 is allowed, "1-D22" (limit 387) sits before "2-D16" (limit
						// 398), so 2-D16 is only chosen for at in 387..398. The tables are sorted
						// by capacity, not by bar count.
						if (at<=127) return "1-D13";
						else if (127<at && at<=199) return "1-D16";
						else if (199<at && at<=254) return "2-D13";
						else if (254<at && at<=287) return "1-D19";
						else if (287<at && at<=326) return "1-D13,1-D16";
						else if (326<at && at<=387) return "1-D22";
						else if (387<at && at<=398) return "2-D16";
						else if (398<at && at<=486) return "1-D16,1-D19";
						else if (486<at && at<=574) return "2-D19";
						else if (574<at && at<=674) return "1-D19,1-D22";
						else if (674<at && at<=774) return "2-D22";
					}
					else if (MainBarMax=="D25")
					{
						if (at<=127) return "1-D13";
						else if (127<at && at<=199) return "1-D16";
						else if (199<at && at<=254) return "2-D13";
						else if (254<at && at<=287) return "1-D19";
						else if (287<at && at<=326) return "1-D13,1-D16";
						else if (326<at && at<=387) return "1-D22";
						else if (387<at && at<=398) return "2-D16";
						else if (398<at && at<=486) return "1-D16,1-D19";
						else if (486<at && at<=507) return "1-D25";
						else if (507<at && at<=574) return "2-D19";
						else if (574<at && at<=674) return "1-D19,1-D22";
						else if (674<at && at<=774) return "2-D22";
						else if (774<at && at<=894) return "1-D22,1-D25";
						else if (894<at && at<=1014) return "2-D25";
					}
				}
				else if (MainBarMin=="D16")
				{
					if (MainBarMax=="D16")
					{
						if (at<=199) return "1-D16";
						else if (199<at && at<=398) return "2-D16";
					}
					else if (MainBarMax=="D19")
					{
						if (at<=199) return "1-D16";
						else if (199<at && at<=287) return "1-D19";
						else if (287<at && at<=398) return "2-D16";
						else if (398<at && at<=486) return "1-D16,1-D19";
						else if (486<at && at<=574) return "2-D19";
					}
					else if (MainBarMax=="D22")
					{
						if (at<=199) return "1-D16";
						else if (199<at && at<=287) return "1-D19";
						else if (287<at && at<=387) return "1-D22";
						else if (387<at && at<=398) return "2-D16";
						else if (398<at && at<=486) return "1-D16,1-D19";
						else if (486<at && at<=574) return "2-D19";
						else if (574<at && at<=674) return "1-D19,1-D22";
						else if (674<at && at<=774) return "2-D22";
					}
					else if (MainBarMax=="D25")
					{
						if (at<=199) return "1-D16";
						else if (199<at && at<=287) return "1-D19";
						else if (287<at && at<=387) return "1-D22";
						else if (387<at && at<=398) return "2-D16";
						else if (398<at && at<=486) return "1-D16,1-D19";
						else if (486<at && at<=574) return "2-D19";
						else if (574<at && at<=674) return "1-D19,1-D22";
						else if (674<at && at<=774) return "2-D22";
						else if (774<at && at<=894) return "1-D22,1-D25";
						else if (894<at && at<=1014) return "2-D25";
					}
				}
				else if (MainBarMin=="D19")
				{
					if (MainBarMax=="D19")
					{
						if (at<=287) return "1-D19";
						else if (287<at && at<=574) return "2-D19";
					}
					else if (MainBarMax=="D22")
					{
						if (at<=287) return "1-D19";
						else if (287<at && at<=387) return "1-D22";
						else if (387<at && at<=574) return "2-D19";
						else if (574<at && at<=674) return "1-D19,1-D22";
						else if (674<at && at<=774) return "2-D22";
					}
					else if (MainBarMax=="D25")
					{
						if (at<=287) return "1-D19";
						else if (287<at && at<=387) return "1-D22";
						else if (387<at && at<=507) return "1-D25";
						else if (507<at && at<=574) return "2-D19";
						else if (574<at && at<=674) return "1-D19,1-D22";
						else if (674<at && at<=774) return "2-D22";
						else if (774<at && at<=894) return "1-D22,1-D25";
						else if (894<at && at<=1014) return "2-D25";
					}
				}
				else if (MainBarMin=="D22")
				{
					if (MainBarMax=="D22")
					{
						if (at<=387) return "1-D22";
						else if (387<at && at<=774) return "2-D22";
					}
					else if (MainBarMax=="D25")
					{
						if (at<=387) return "1-D22";
						else if (387<at && at<=507) return "1-D25";
						else if (507<at && at<=774) return "2-D22";
						else if (774<at && at<=894) return "1-D22,1-D25";
						else if (894<at && at<=1014) return "2-D25";
					}
				}
				else if (MainBarMin=="D25")
				{
					if (MainBarMax=="D25")
					{
						if (at<=507) return "1-D25";
						else if (507<at && at<=1014) return "2-D25";
					}
				}
			}
			else
			{
				// In the double case every count and every limit is doubled. For example, "2-D13"
				// covers up to 254, and "4-D13" covers 254..508.
				if (MainBarMin=="D13")
				{
					if (MainBarMax=="D13")
					{
						if (at<=254) return "2-D13";
						else if (254<at && at<=508) return "4-D13";
					}
					else if (MainBarMax=="D16")
					{
						if (at<=254) return "2-D13";
						else if (254<at && at<=398) return "2-D16";
						else if (398<at && at<=508) return "4-D13";
						else if (508<at && at<=652) return "2-D13,2-D16";
						else if (652<at && at<=796) return "4-D16";
					}
					else if (MainBarMax=="D19")
					{
						if (at<=254) return "2-D13";
						else if (254<at && at<=398) return "2-D16";
						else if (398<at && at<=508) return "4-D13";
						else if (508<at && at<=574) return "2-D19";
						else if (574<at && at<=652) return "2-D13,2-D16";
						else if (652<at && at<=796) return "4-D16";
						else if (796<at && at<=972) return "2-D16,2-D19";
						else if (972<at && at<=1148) return "4-D19";
					}
					else if (MainBarMax=="D22")
					{
						if (at<=254) return "2-D13";
						else if (254<at && at<=398) return "2-D16";
						else if (398<at && at<=508) return "4-D13";
						else if (508<at && at<=574) return "2-D19";
						else if (574<at && at<=652) return "2-D13,2-D16";
						else if (652<at && at<=774) return "2-D22";
						else if (774<at && at<=796) return "4-D16";
						else if (796<at && at<=972) return "2-D16,2-D19";
						else if (972<at && at<=1148) return "4-D19";
						else if (1148<at && at<=1348) return "2-D19,2-D22";
						else if (1348<at && at<=1548) return "4-D22";
					}
					else if (MainBarMax=="D25")
					{
						if (at<=254) return "2-D13";
						else if (254<at && at<=398) return "2-D16";
						else if (398<at && at<=508) return "4-D13";
						else if (508<at && at<=574) return "2-D19";
						else if (574<at && at<=652) return "2-D13,2-D16";
						else if (652<at && at<=774) return "2-D22";
						else if (774<at && at<=796) return "4-D16";
						else if (796<at && at<=972) return "2-D16,2-D19";
						else if (972<at && at<=1014) return "2-D25";
						else if (1014<at && at<=1148) return "4-D19";
						else if (1148<at && at<=1348) return "2-D19,2-D22";
						else if (1348<at && at<=1548) return "4-D22";
						else if (1548<at && at<=1788) return "2-D22,2-D25";
						else if (1788<at && at<=2028) return "4-D25";
					}
				}
				else if (MainBarMin=="D16")
				{
					if (MainBarMax=="D16")
					{
						if (at<=398) return "2-D16";
						else if (398<at && at<=796) return "4-D16";
					}
					else if (MainBarMax=="D19")
					{
						if (at<=398) return "2-D16";
						else if (398<at && at<=574) return "2-D19";
						else if (574<at && at<=796) return "4-D16";
						else if (796<at && at<=972) return "2-D16,2-D19";
						else if (972<at && at<=1148) return "4-D19";
					}
					else if (MainBarMax=="D22")
					{
						if (at<=398) return "2-D16";
						else if (398<at && at<=574) return "2-D19";
						else if (574<at && at<=774) return "2-D22";
						else if (774<at && at<=796) return "4-D16";
						else if (796<at && at<=972) return "2-D16,2-D19";
						else if (972<at && at<=1148) return "4-D19";
						else if (1148<at && at<=1348) return "2-D19,2-D22";
						else if (1348<at && at<=1548) return "4-D22";
					}
					else if (MainBarMax=="D25")
					{
						if (at<=398) return "2-D16";
						else if (398<at && at<=574) return "2-D19";
						else if (574<at && at<=774) return "2-D22";
						else if (774<at && at<=796) return "4-D16";
						else if (796<at && at<=972) return "2-D16,2-D19";
						else if (972<at && at<=1014) return "2-D25";
						else if (1014<at && at<=1148) return "4-D19";
						else if (1148<at && at<=1348) return "2-D19,2-D22";
						else if (1348<at && at<=1548) return "4-D22";
						else if (1548<at && at<=1788) return "2-D22,2-D25";
						else if (1788<at && at<=2028) return "4-D25";
					}
				}
				else if (MainBarMin=="D19")
				{
					if (MainBarMax=="D19")
					{
						if (at<=574) return "2-D19";
						else if (574<at && at<=1148) return "4-D19";
					}
					else if (MainBarMax=="D22")
					{
						if (at<=574) return "2-D19";
						else if (574<at && at<=774) return "2-D22";
						else if (774<at && at<=1148) return "4-D19";
						else if (1148<at && at<=1348) return "2-D19,2-D22";
						else if (1348<at && at<=1548) return "4-D22";
					}
					else if (MainBarMax=="D25")
					{
						if (at<=574) return "2-D19";
						else if (574<at && at<=774) return "2-D22";
						else if (774<at && at<=1014) return "2-D25";
						else if (1014<at && at<=1148) return "4-D19";
						else if (1148<at && at<=1348) return "2-D19,2-D22";
						else if (1348<at && at<=1548) return "4-D22";
						else if (1548<at && at<=1788) return "2-D22,2-D25";
						else if (1788<at && at<=2028) return "4-D25";
					}
				}
				else if (MainBarMin=="D22")
				{
					if (MainBarMax=="D22")
					{
						if (at<=774) return "2-D22";
						else if (774<at && at<=1548) return "4-D22";
					}
					else if (MainBarMax=="D25")
					{
						if (at<=774) return "2-D22";
						else if (774<at && at<=1014) return "2-D25";
						else if (1014<at && at<=1548) return "4-D22";
						else if (1548<at && at<=1788) return "2-D22,2-D25";
						else if (1788<at && at<=2028) return "4-D25";
					}
				}
				else if (MainBarMin=="D25")
				{
					if (MainBarMax=="D25")
					{
						if (at<=1014) return "2-D25";
						else if (1014<at && at<=2028) return "4-D25";
					}
				}
			}
			// Reached when at is above the largest limit for the chosen size range, when the size
			// pair is not in the tables, or when at is NaN, since every comparison with NaN is
			// false.
			return string.Empty;
		}

		// 主筋本数・鉄筋径比較用
		public static string GetMainBar( string bar )
		{
			// Substring(1) drops the leading "D", so "D13" becomes 13. The setting must have that
			// form, or Convert.ToInt32 throws.
			int min_dia=Convert.ToInt32( MainBarMin.Substring(1) );
			int max_dia=Convert.ToInt32( MainBarMax.Substring(1) );

			string[] s=bar.Split(',');
			// A '+' separator takes priority over ','. Only the first two parts are read further
			// on.
			if (bar.IndexOf("+")!=-1) s=bar.Split('+');

			if ( s.Length==1 )
			{
				// A single part such as "3-D10" splits into count "3" and size "D10". A size above
				// the maximum returns a warning message instead of a bar spec. A size below the
				// minimum is raised to it, so with MainBarMin D13 the result is "3-D13".
				string[] t=s[0].Split('-');
				int d=Convert.ToInt32( t[1].Substring(1) );
				if ( d>max_dia ) return "鉄筋径が最大径("+MainBarMax+")を超えました。";
				if ( d<min_dia ) d=min_dia;
				return t[0]+"-D"+d.ToString();
			}
			else
			{
				string[] t;
				t=s[0].Split('-');
				// Both parts get the same clamp, and each can return the over-maximum message.
				int n1=Convert.ToInt32(t[0]);
				int d1=Convert.ToInt32( t[1].Substring(1) );
				if ( d1>max_dia ) return "鉄筋径が最大径("+MainBarMax+")を超えました。";
				if ( d1<min_dia ) d1=min_dia;
				t=s[1].Split('-');
				int n2=Convert.ToInt32(t[0]);
				int d2=Convert.ToInt32( t[1].Substring(1) );
				if ( d2>max_dia ) return "鉄筋径が最大径("+MainBarMax+")を超えました。";
				if ( d2<min_dia ) d2=min_dia;
			
				// Clamping can make two different sizes equal. For example, "1-D10,2-D13" with
				// minimum D13 merges into "3-D13".
				if ( d1==d2 )
				{
					return (n1+n2).ToString()+"-D"+d1.ToString();
				}
				else
				{
					// When IsMainBarDualSame is set, the counts are summed and the larger size is
					// used, so "2-D16,1-D19" becomes "3-D19". Otherwise both parts are kept with
					// their clamped sizes and joined by ','.
					if (IsMainBarDualSame)
					{
						int n=n1+n2;
						if (d1>d2) return n.ToString()+"-D"+d1.ToString();
						else return n.ToString()+"-D"+d2.ToString();
					}
					else
					{
						return s[0].Split('-')[0]+"-D"+d1.ToString()+","+s[1].Split('-')[0]+"-D"+d2.ToString();
					}
				}
			}
		}

		// 主筋本数・鉄筋径比較用
		public static string GetMainBar(string upper,string lower)
		{
			// Returns whichever of two bar specs has the larger sum of count times diameter
			// number. If either spec is empty, it returns empty.
			if ( upper==string.Empty || lower==string.Empty ) return string.Empty;
			int uat=0;
			int lat=0;
			
			string[] s=upper.Split(',');
			if (upper.IndexOf("+")!=-1) s=upper.Split('+');

			string[] t=lower.Split(',');
			if (lower.IndexOf("+")!=-1) t=lower.Split('+');

			if ( s.Length==1 )
			{
				string[] a=s[0].Split('-');
				int n=Convert.ToInt32(a[0]);
				int d=Convert.ToInt32( a[1].Substring(1) );
				// For one part the score is the count times the number after "D". For example,
				// "2-D19" scores 38.
				uat=n*d;
			}
			else
			{
				string[] a;
				a=s[0].Split('-');
				int n1=Convert.ToInt32(a[0]);
				int d1=Convert.ToInt32( a[1].Substring(1) );
				a=s[1].Split('-');
				int n2=Convert.ToInt32(a[0]);
				int d2=Convert.ToInt32( a[1].Substring(1) );
				// For two parts the score is the sum of each count times its diameter. For
				// example, "1-D16,1-D22" scores 16+22=38.
				uat=n1*d1+n2*d2;
			}

			if ( t.Length==1 )
			{
				string[] a=t[0].Split('-');
				int n=Convert.ToInt32(a[0]);
				int d=Convert.ToInt32( a[1].Substring(1) );
				lat=n*d;
			}
			else
			{
				string[] a;
				a=t[0].Split('-');
				int n1=Convert.ToInt32(a[0]);
				int d1=Convert.ToInt32( a[1].Substring(1) );
				a=t[1].Split('-');
				int n2=Convert.ToInt32(a[0]);
				int d2=Convert.ToInt32( a[1].Substring(1) );
				lat=n1*d1+n2*d2;
			}

			// A tie returns lower, so "2-D19" against "1-D16,1-D22" (both 38) returns lower.
			if (uat>lat) return upper; else return lower;
		}

		// あばら筋の間隔を求める
		public static float GetStirrupPitch(Footing fg,float q,float a,bool isShort)
		{
			// Computes a stirrup spacing from the shear force q and the factor a, capped at
			// StirrupPitchMax. isShort selects the short-term allowable values (Fss, fts*) instead
			// of the long-term ones (Fsl, ftl*).
			float b=fg.b;					// 柱幅
			// j is 0.875 times the effective height: h1+h2 minus the top cover ct.
			float j=0.875f*(fg.h1+fg.h2-fg.ct);	// 応力中心距離
			// q is made positive and multiplied by 1000, so its sign does not matter.
			q=1000*Math.Abs(q);				// 剪断力
			float fs=Fsl;
			float ft=ftlSmall;
			if ( isShort ) { fs=Fss; ft=ftsSmall; }
			// The first three characters of Stirrup are taken as the bar size, for example "D13"
			// from "D13@200". Sizes of 19 and up switch ft to the Large variant.
			string s=fg.Stirrup.Substring(0,3);
			if ( GetBarDiameter(s)>=19 )
			{
				if (isShort==false) ft=ftlLarge; else ft=ftsLarge;
			}
			float ag=GetBarArea(s);			// 帯筋断面積
			if (fg.IsDouble) ag=2*ag;		// 複筋検討
			// qa is the shear the section carries without stirrup help, a*b*j*fs. If qa covers q,
			// only a minimum ratio applies.
			float qa=a*b*j*fs;				// コンクリートが負担できるせん断力
			float pw=0;
			float pitch=0;
			if (qa>=q)
			{
				if (UseBeamAtMin)
				{
					pw=0.002f;
					// With the minimum ratio pw=0.002, the pitch is ag/(b*pw). For example, ag=254
					// and b=300 give 254/0.6 ≈ 423, which the cap at the end then limits to
					// StirrupPitchMax.
					pitch=ag/(b*pw);
				}
				else
				{
					pitch=StirrupPitchMax;
				}
			}
			else
			{
				// The shear above qa raises the ratio: pw = 0.002 + (q-qa)/(0.5*b*j*ft). A larger
				// excess gives a larger pw and therefore a smaller pitch.
				pw=0.002f+(q-qa)/(0.5f*b*j*ft);
				pitch=ag/(b*pw);
			}
			if ( pitch>StirrupPitchMax ) pitch=StirrupPitchMax;
			return pitch;
		}

		// 短辺方向配筋のピッチを取得
		public static float GetBaseBarPitchByAt(string bar,float at)
		{
			// Anything from "@" onward is dropped, so only the bar size is looked up. q is the
			// number of bars needed to reach at, and 1000/q is the spacing over a width of 1000.
			// For example, a bar area of 127 and at=635 give q=5 and a pitch of 200. An at of 0
			// gives float infinity.
			int p=bar.IndexOf("@");
			if ( p!=-1 ) bar=bar.Substring(0,p);
			float q=at/GetBarArea(bar);
			return 1000/q;
		}

		// 短辺方向配筋のピッチを取得（鉄筋周長による方法）
		public static float GetBaseBarPitchByCl(string bar,float cl)
		{
			// Same as the at-based pitch, but divides a required perimeter cl by the bar's
			// circumference from GetBarCircLength.
			int p=bar.IndexOf("@");
			if ( p!=-1 ) bar=bar.Substring(0,p);
			float q=cl/GetBarCircLength(bar);
			return 1000/q;
		}

		// 同じ緒元か比較
		public bool IsSame(Footing fg)
		{
			// Footings of different Type are never equal. Floats are compared exactly, so tiny
			// rounding differences make two footings unequal.
			if (fg.Type!=m_Type) return false;

			// The "べた基礎" type compares B1, B2, h3 and dh. Every other type compares B, Bo, Bs,
			// DeltaS and BaseBar instead. Shape, sizes, covers and the remaining bar specs are
			// compared in both cases.
			if (m_Type=="べた基礎")
			{
				if (m_Shape!=fg.Shape) return false;
				if (m_b!=fg.b) return false;
				if (m_B1!=fg.B1) return false;
				if (m_B2!=fg.B2) return false;
				if (m_h1!=fg.h1) return false;
				if (m_h2!=fg.h2) return false;
				if (m_h3!=fg.h3) return false;
				if (m_dh!=fg.dh) return false;
				if (m_t!=fg.t) return false;
				if (ct!=fg.ct) return false;
				if (cb!=fg.cb) return false;
				if (m_UpperMainBar!=fg.UpperMainBar) return false;
				if (m_LowerMainBar!=fg.LowerMainBar) return false;
				if (m_MidBar!=fg.MidBar) return false;
				if (m_Stirrup!=fg.Stirrup) return false;
				if (m_TransmitBar!=fg.TransmitBar) return false;
			}
			else
			{
				if (m_Shape!=fg.Shape) return false;
				if (m_b!=fg.b) return false;
				if (m_B!=fg.B) return false;
				if (m_Bo!=fg.Bo) return false;
				if (m_Bs!=fg.Bs) return false;
				if (m_h1!=fg.h1) return false;
				if (m_h2!=fg.h2) return false;
				if (m_t!=fg.t) return false;
				if (m_DeltaS!=fg.DeltaS) return false;
				if (ct!=fg.ct) return false;
				if (cb!=fg.cb) return false;
				if (m_UpperMainBar!=fg.UpperMainBar) return false;
				if (m_LowerMainBar!=fg.LowerMainBar) return false;
				if (m_MidBar!=fg.MidBar) return false;
				if (m_Stirrup!=fg.Stirrup) return false;
				if (m_BaseBar!=fg.BaseBar) return false;
				if (m_TransmitBar!=fg.TransmitBar) return false;
			}

			return true;
		}


		// 面積
		public float GetArea()
		{
			try
			{
				float area=0;
				// The NunoTi case is a separate if, not part of the else-if chain. That is
				// harmless because each footing has only one shape. A shape that matches no branch
				// gives area 0.
				if (m_Shape==FootingShapeEnum.NunoTi)
				{
					// Stem width times the stem height above the base slab, plus the slab
					// thickness t times the full width B.
					area=m_b*(m_h1+m_h2-m_t)+m_t*m_B;
				}
				if (m_Shape==FootingShapeEnum.BetaL)
				{
					// The lower part, of height h3, is a trapezoid with parallel sides 2*B1+B2 and
					// B2, which averages to (2*B1+B2)/2. The term bi*m_t is subtracted from the
					// stem rectangle.
					area=m_b*(m_h1+m_h2-m_h3)-bi*m_t+(2*m_B1+m_B2)*m_h3/2;
				}
				else if (m_Shape==FootingShapeEnum.BetaI)
				{
					area=m_b*(m_h1+m_h2-m_h3-m_t)+(m_B1+m_B2)*m_h3;
				}
				else if (m_Shape==FootingShapeEnum.BetaId)
				{
					// When dh reaches h3, a triangle of area m_b*(dh-h3)/2 is added on top of the
					// same I-shape area.
					if (m_dh>=m_h3) area=m_b*(m_h1+m_h2-m_h3-m_t)-m_b*m_t+(m_B1+m_B2)*m_h3+m_b*(m_dh-m_h3)/2;
					else area=m_b*(m_h1+m_h2-m_h3-m_t)-m_b*m_t+(m_B1+m_B2)*m_h3;
				}
				else if (m_Shape==FootingShapeEnum.BetaLn)
				{
					area=m_b*(m_h1+m_h2-m_h3)-bi*m_t/2+(2*m_B1+m_B2)*m_h3/2;
				}
				else if (m_Shape==FootingShapeEnum.BetaIn)
				{
					// For BetaIn only the lower band (B1+B2)*h3 is counted. The final result is
					// divided by 1e6.
					area=(m_B1+m_B2)*m_h3;
				}
				return area/1e6f;
			}
			catch ( Exception ex ) { throw new ApplicationException(ex.Message); }
		}
		
		// 帯筋の長さ
		private float GetStirrupLength()
		{
			try
			{
				// Stirrup length is the height between the top and bottom bar centres, plus 100 at
				// each end when hooks are on.
				float dy=100;
				if (!m_HasStirrupHook) dy=0;
				return m_h1+m_h2-UpperBarCenterFromStpTop-LowerBarCenterFromStpBottom+2*dy;
			}
			catch ( Exception ex ) { throw new ApplicationException(ex.Message); }
		}

		// 底盤幅方向筋の長さ
		private float GetBaseBarLength()
		{
			try
			{
				float dy=100;
				if (!m_HasStirrupHook) dy=0;
				// Base bar length is B less 2*TransmitBarKs, plus the same 100-per-end allowance
				// as the stirrups. That allowance is also switched by m_HasStirrupHook.
				return m_B-2*TransmitBarKs+2*dy;	// l=B-2*kd+2*dy
			}
			catch ( Exception ex ) { throw new ApplicationException(ex.Message); }
		}

		// 直線を取得
		public ArrayList GetLinearBar_H()
		{
			try
			{
				// Builds a closed hoop around the section with x centred on the stem, the bottom
				// bar level at -h2+cb1, and the top bar level at h1-ct1. Straight sides sit at
				// corner centres ±r, and quarter arcs of radius 20 join them.
				ArrayList arr=new ArrayList();
				string bar=m_Stirrup;
				int p=bar.IndexOf("@");
				if (p!=-1) bar=bar.Substring(0,p);

				float r=20;
				PointF p1=new PointF( -m_b/2+m_cx-r,-m_h2+m_cb1 );
				PointF p2=new PointF( -m_b/2+m_cx-r, m_h1-m_ct1 );
				PointF p3=new PointF(  m_b/2-m_cx+r,-m_h2+m_cb1 );
				PointF p4=new PointF(  m_b/2-m_cx+r, m_h1-m_ct1 );
				PointF p5=new PointF( -m_b/2+m_cx  ,-m_h2+m_cb1 -r );
				PointF p6=new PointF(  m_b/2-m_cx  ,-m_h2+m_cb1 -r );
				PointF p7=new PointF( -m_b/2+m_cx  , m_h1-m_ct1 +r );
				PointF p8=new PointF(  m_b/2-m_cx  , m_h1-m_ct1 +r );

				// The hook tails start at the top-right corner, offset from the corner by
				// r*tan(22.5°) (about 8.28 for r=20): Q on the top side and S on the right side.
				PointF Q=new PointF( m_b/2-m_cx-r*(float)Math.Tan(22.5*Math.PI/180), m_h1-m_ct1+r );
				// Each tail runs 40 long at 45°, going down and to the left of its start point,
				// because both components are 40/√2.
				PointF Q1=new PointF( Q.X-40/(float)Math.Sqrt(2),Q.Y-40/(float)Math.Sqrt(2) );
				PointF S=new PointF( m_b/2-m_cx+r, m_h1-m_ct1-r*(float)Math.Tan(22.5*Math.PI/180) );
				PointF S1=new PointF( S.X-40/(float)Math.Sqrt(2),S.Y-40/(float)Math.Sqrt(2) );

				PointF pc1=new PointF( -m_b/2+m_cx,-m_h2+m_cb1 );
				PointF pc2=new PointF( -m_b/2+m_cx, m_h1-m_ct1 );
				PointF pc3=new PointF(  m_b/2-m_cx,-m_h2+m_cb1 );
				PointF pc4=new PointF(  m_b/2-m_cx, m_h1-m_ct1 );

				LineObject lo1=new LineObject(p1,p2); arr.Add(lo1);
				LineObject lo2=new LineObject(p3,p4); arr.Add(lo2);
				LineObject lo3=new LineObject(p5,p6); arr.Add(lo3);
				LineObject lo4=new LineObject(p7,p8); arr.Add(lo4);
				// "StartClose" is set on the tails' free ends, Q1 and S1.
				LineObject lo5=new LineObject(Q1,Q); lo5.Info.Set("StartClose",true); arr.Add(lo5);
				LineObject lo6=new LineObject(S1,S); lo6.Info.Set("StartClose",true); arr.Add(lo6);
				// Arc angles follow the corners: 180–270 is bottom-left, 90–180 is top-left,
				// 270–360 is bottom-right, and 0–90 is top-right.
				ArcObject ao1=new ArcObject(pc1,r,180,270,bar); arr.Add(ao1);
				ArcObject ao2=new ArcObject(pc2,r, 90,180,bar); arr.Add(ao2);
				ArcObject ao3=new ArcObject(pc3,r,270,360,bar); arr.Add(ao3);
				ArcObject ao4=new ArcObject(pc4,r,  0, 90,bar); arr.Add(ao4);

				return arr;
			}
			catch ( Exception ex ) { throw new ApplicationException(ex.Message); }
		}
		
		// Ｉ形帯筋
		public ArrayList GetLinearBar_I()
		{
			try
			{
				// Builds a single-leg tie. The main leg runs at x=-20, semicircles of radius 20
				// centred at x=0 wrap the top and bottom bar levels, and short return legs run at
				// x=+20.
				ArrayList arr=new ArrayList();
				string bar=m_Stirrup;
				int p=bar.IndexOf("@");
				if (p!=-1) bar=bar.Substring(0,p);

				if (m_HasStirrupHook)
				{
					PointF p1=new PointF( -20,-m_h2+m_cb1 );
					PointF p2=new PointF( -20, m_h1-m_ct1 );
					PointF p3=new PointF(  20,-m_h2+m_cb1 );
					PointF p11=new PointF( 20,-m_h2+m_cb1+40 );
					PointF p12=new PointF( 20, m_h1-m_ct1-40 );
					PointF p13=new PointF( 20, m_h1-m_ct1 );
					PointF p4=new PointF( 0,-m_h2+m_cb1 );
					PointF p5=new PointF( 0, m_h1-m_ct1 );

					float r=20;
					if (IsLowerDual)
					{
						// With a lower double layer, the bottom wrap moves to cb2 -
						// DualMainBarPitch/2 from the bottom, and the lower return leg grows from
						// 40 to 60.
						float cb_span=m_cb2-m_DualMainBarPitch/2;
						p1=new PointF( -20,-m_h2+cb_span);
						p3=new PointF(  20,-m_h2+cb_span );
						p11=new PointF( 20,-m_h2+cb_span+60 );
						p4=new PointF( 0,  -m_h2+cb_span );
					}

					if (IsUpperDual)
					{
						// With an upper double layer, the top wrap moves to ct2 -
						// DualMainBarPitch/2 from the top. The upper return leg stays 40.
						float ct_span=m_ct2-m_DualMainBarPitch/2;
						p2=new PointF( -20,m_h1-ct_span );
						p12=new PointF( 20,m_h1-ct_span-40 );
						p13=new PointF( 20,m_h1-ct_span );
						p5=new PointF( 0,  m_h1-ct_span );
					}

					LineObject lo1=new LineObject(p1,p2,bar); arr.Add(lo1);
					LineObject lo2=new LineObject(p3,p11,bar); lo2.Info.Set("EndClose",true); arr.Add(lo2);
					LineObject lo3=new LineObject(p12,p13,bar); lo3.Info.Set("StartClose",true); arr.Add(lo3);
					// The bottom semicircle spans 180–360 and the top one spans 0–180, so each one
					// turns from the x=-20 leg to the x=+20 leg.
					ArcObject ao1=new ArcObject(p4,r,180,360,bar); arr.Add(ao1);
					ArcObject ao2=new ArcObject(p5,r,  0,180,bar); arr.Add(ao2);
				}
				else
				{
					// Without hooks the tie is one straight line, extended 20 beyond each bar
					// level. Both of its ends are flagged closed.
					PointF p1=new PointF( -20,-m_h2+m_cb1-20 );
					PointF p2=new PointF( -20, m_h1-m_ct1+20 );
					if (IsLowerDual)
					{
						float cb_span=m_cb2-m_DualMainBarPitch/2;
						p1=new PointF( -20, -m_h2+cb_span-20 );
					}
					if (IsUpperDual)
					{
						float ct_span=m_ct2-m_DualMainBarPitch/2;
						p2=new PointF( -20,  m_h1-ct_span+20 );
					}
					LineObject lo1=new LineObject(p1,p2,bar); lo1.Info.Set("StartClose",true); lo1.Info.Set("EndClose",true); arr.Add(lo1);
				}			
			
				return arr;
			}
			catch ( Exception ex ) { throw new ApplicationException(ex.Message); }
		}

		// Ｊ形帯筋
		public ArrayList GetLinearBar_J()
		{
			try
			{
				// Returns an empty list, so a caller that draws these primitives adds nothing for
				// this stirrup shape.
				return new ArrayList();
			}
			catch ( Exception ex ) { throw new ApplicationException(ex.Message); }
		}
		
		// Ｋ形帯筋
		public ArrayList GetLinearBar_K()
		{
			try
			{
				// Returns an empty list, the same as the J shape.
				return new ArrayList();
			}
			catch ( Exception ex ) { throw new ApplicationException(ex.Message); }
		}
		
		/// <summary>
		/// Returns an empty list, the same as the J and K shapes.
		/// </summary>
		public ArrayList GetLinearBar_L()
		{
			try
			{
				return new ArrayList();
			}
            catch (Exception ex) { throw new ApplicationException(ex.Message); }
        }

    }
}
