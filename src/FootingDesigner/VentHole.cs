/*
 * Models an opening (vent hole) placed on a footing and the reinforcement data used to detail it.
 * The constructor reads the opening's settings from its point object's Info dictionary. It then
 * builds a separate line-shaped Footing that spans the opening's width around its centre, with a
 * reduced h1, an h2 derived from D, and the opening's own bar specifications, and it flags
 * openings that sit under a bearing wall. Most dimension properties read from that line footing,
 * and IsSame compares two openings through it. VentHoleSortComparer orders openings either by
 * code, with the first digit run zero-padded, or by position.
 */
using System;
using System.Drawing;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using SYRALIO;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
	/// <summary>開口クラス</summary>
	public class VentHole
	{
		#region クラス定数/変数/プロパティ

		/// <summary>クラス名</summary>
		string m_ClassName="VentHole";
		/// <summary>[Fd]クラスの参照</summary>
		Fd m_Fd=null;
		/// <summary>[DrawingPanel]クラスの参照</summary>
		DrawingPanel m_Dp=null;
		/// <summary>[PointObject]クラスの参照</summary>
		PointObject m_Object=null;
		/// <summary>開口の名称</summary>
		string m_Name=string.Empty;
		/// <summary>開口の標準幅</summary>
		public static float StandardWidth
		{
			// Static, so one value is shared by every VentHole instance rather than stored per
			// opening.
			get {return m_StandardWidth;}
			set {m_StandardWidth=value;}
		}
		/// <summary>開口の標準幅</summary>
		static float m_StandardWidth=600;
		/// <summary>開口の標準高さ</summary>
		public static float StandardHeight
		{
			get {return m_StandardHeight;}
			set {m_StandardHeight=value;}
		}
		/// <summary>開口の標準高さ</summary>
		static float m_StandardHeight=400;
		/// <summary>開口の位置</summary>
		string m_Location=string.Empty;
		/// <summary>開口の種類</summary>
		string m_Type=string.Empty;
		/// <summary>開口符号</summary>
		string m_Code=string.Empty;
		/// <summary>開口の寸法</summary>
		SizeF m_Size=SizeF.Empty;
		/// <summary>開口部の高さ</summary>
		float m_D=0;
		/// <summary>開口補強筋上側主筋</summary>
		string m_UpperMainBar=string.Empty;
		/// <summary>開口補強筋下側主筋</summary>
		string m_LowerMainBar=string.Empty;
		/// <summary>開口補強筋スターラップ</summary>
		string m_Stirrup=string.Empty;
		/// <summary>開口補強筋中ばしら筋</summary>
		string m_MidBar=string.Empty;
		/// <summary>開口周りの基礎クラス(他の連続基礎のクラスではなく、独立して開口の周りにあると仮定した別の基礎）</summary>
		Footing m_Footing=null;
		/// <summary>開口周りの基礎クラス(開口補強筋の詳細および配筋図の表示で使用するため、開口を中心とした線として基礎クラスを作成し直したもの))</summary>
		Footing m_LineFooting=null;
		/// <summary>開口が壁の下にあるかどうか</summary>
		bool m_IsUnderWall=false;
		/// <summary>開口補強筋長辺方向主筋</summary>
		string m_MainBarLong=string.Empty;
		/// <summary>開口補強筋短辺方向主筋</summary>
		string m_MainBarShort=string.Empty;
		/// <summary>開口補強筋端部の補強</summary>
		string[] m_Parameter=null;
		/// <summary>開口補強筋bo部分の補強</summary>
		StringBuilder m_Result=new StringBuilder();
		/// <summary>計算終了フラグ</summary>
		bool m_Done=false;
		/// <summary>壁の下にある開口を除いて集計するかどうか</summary>
		public static bool IgnoreUnderWall
		{
			get {return m_IgnoreUnderWall;}
			set {m_IgnoreUnderWall=value;}
		}
		/// <summary>壁の下にある開口を除いて集計するかどうか</summary>
		static bool m_IgnoreUnderWall=true;
		/// <summary>[PointObject]クラスの参照</summary>
		public PointObject Object
		{
			get {return m_Object;}
		}
		/// <summary>開口周りの基礎クラス(他の連続基礎のクラスではなく、独立して開口の周りにあると仮定した別の基礎）</summary>
		public Footing Footing
		{
			get {return m_Footing;}
		}
		/// <summary>開口周りの基礎クラス(開口補強筋の詳細および配筋図の表示で使用するため、開口を中心とした線として基礎クラスを作成し直したもの))</summary>
		public Footing LineFooting
		{
			get {return m_LineFooting;}
		}
		/// <summary>開口の名称</summary>
		public string Name
		{
			get {return m_Name;}
			set {m_Name=value;}
		}
		/// <summary>開口の種類(幅×高さ)</summary>
		public string Type
		{
			get {return m_Type;}
			set {m_Type=value;}
		}
		/// <summary>開口符号</summary>
		public string Code
		{
			get {return m_Code;}
			set {m_Code=value;}
		}
		/// <summary>[PointObject]クラスのプロパティ名[Point]へのアクセスッド</summary>
		public PointF Point
		{
			// The setter moves only the point object; the line footing's Start and End keep the
			// position computed in the constructor.
			get {return m_Object.Point;}
			set {m_Object.Point=value;}
		}
		/// <summary>開口の中心点のX座標</summary>
		public float X
		{
			get {return m_Object.X;}
		}
		/// <summary>開口の中心点のY座標</summary>
		public float Y
		{
			get {return m_Object.Y;}
		}
		/// <summary>開口の左端点</summary>
		public PointF Left
		{
			get	
			{
				// Half the width is laid along the host footing's axis, so with X=1000 and width
				// 600 a horizontal opening has its left end at X=700; a vertical footing shifts Y
				// instead. Requires a non-null host footing.
				if(m_Footing.IsHorizontal)
					return new PointF(m_Object.X-m_Size.Width/2,m_Object.Y);
				else 
					return new PointF(m_Object.X,m_Object.Y-m_Size.Width/2);			
			}	
		}
		/// <summary>開口の右端点</summary>
		public PointF Right
		{
			get	
			{
				if(m_Footing.IsHorizontal)
					return new PointF(m_Object.X+m_Size.Width/2,m_Object.Y);
				else 
					return new PointF(m_Object.X,m_Object.Y+m_Size.Width/2);			
			}	
		}
		/// <summary>開口の上端点</summary>
		public float Top
		{
			// Top is the host footing's h1, and Bottom subtracts the opening height without
			// clamping, so h1=300 and height 400 give -100, unlike the line footing's h1, which
			// stops at 0.
			get	{return m_Footing.h1;}
		}
		/// <summary>開口の底端</summary>
		public float Bottom
		{
			get	{return m_Footing.h1-m_Size.Height;}
		}
		/// <summary>開口の位置</summary>
		public string Location
		{
			get	{return m_Location;}
		}
		/// <summary>開口の寸法を取得、または設定するプロパティ名へのアクセス</summary>
		public SizeF Size
		{
			get {return m_Size;}
			set {m_Size=value;}
		}
		/// <summary>開口の幅を取得するプロパティ名へのアクセス</summary>
		public float Width
		{
			get {return m_Size.Width;}
		}
		/// <summary>開口の高さを取得するプロパティ名へのアクセス</summary>
		public float Height
		{
			get {return m_Size.Height;}
		}
		/// <summary>開口の基礎形状[直線上の基礎 or スリーブ基礎]を取得するプロパティ名へのアクセス</summary>
		public string FootingType
		{
			// Every property from here that reads m_LineFooting depends on the constructor having
			// built it, and each one returns the derived values, not the host footing's.
			get {return m_LineFooting.Type;}		
		}
		/// <summary>開口の基礎形状[直線上の基礎 or スリーブ基礎]を取得するプロパティ名へのアクセス</summary>
		public FootingShapeEnum Shape
		{
			get {return m_LineFooting.Shape;}
		}
		/// <summary>開口が壁下にあるか</summary>
		public bool IsUnderWall
		{
			get {return m_IsUnderWall;}		
		}
		/// <summary>開口部の高さを取得するプロパティ名へのアクセス</summary>
		public float D
		{
			get {return m_LineFooting.D;}		
		}
		/// <summary>基礎の根入れ部分の幅を取得するプロパティ名へのアクセス</summary>
		public float b
		{
			get {return m_LineFooting.b;}
		}
		/// <summary>基礎(開口本体部)底版左部の張り出し幅を取得するプロパティ名へのアクセス</summary>
		public float B1
		{
			get {return m_LineFooting.B1;}
		}
		/// <summary>基礎(開口本体部)底版右部の張り出し幅を取得するプロパティ名へのアクセス</summary>
		public float B2
		{
			get {return m_LineFooting.B2;}
		}
		/// <summary>基礎(開口本体部)底版左部の幅、底版右部の幅、根入れ埋め戻し部の幅、根入れ部の幅、および開口部の幅の合計値を取得するプロパティ名へのアクセス</summary>
		public float B
		{
			get {return m_LineFooting.B;}
		}
		/// <summary>基礎(開口連続部)底版左部の幅、底版右部の幅、根入れ埋め戻し部の幅、根入れ部の幅、および開口の幅の合計値を取得するプロパティ名へのアクセス</summary>
		public float Bo
		{
			get {return m_LineFooting.Bo;}
		}
		/// <summary>基礎(開口連続部)左部、右部の幅と開口部の幅の合計値を取得するプロパティ名へのアクセス</summary>
		public float Bs
		{
			get {return m_LineFooting.Bs;}		
		}
		/// <summary>基礎(開口本体部)の根入れ部の高さを取得するプロパティ名へのアクセス</summary>
		public float h1
		{
			get {return m_LineFooting.h1;}
		}
		/// <summary>基礎(開口本体部)底版の高さを取得するプロパティ名へのアクセス</summary>
		public float h2
		{
			get {return m_LineFooting.h2;}
		}
		/// <summary>基礎(開口本体部)底版左部、または右部のi端部の高さを取得するプロパティ名へのアクセス</summary>
		public float h3
		{
			get {return m_LineFooting.h3;}
		}
		/// <summary>基礎(開口本体部)の根入れ埋め戻し部の高さを取得するプロパティ名へのアクセス</summary>
		public float dh
		{
			get {return m_LineFooting.dh;}
		}
		/// <summary>基礎のの立ち上がり部の幅を取得するプロパティ名へのアクセス</summary>
		public float t
		{
			get {return m_LineFooting.t;}			
		}
		/// <summary>基礎の立ち上り部と無筋部の差の幅の1/2を取得するプロパティ名へのアクセス</summary>
		public float DeltaS
		{
			get {return m_LineFooting.DeltaS;}		
		}
		/// <summary>基礎の立ち上がり部の上のかぶり厚さを取得するプロパティ名へのアクセス</summary>
		public float ct
		{
			get {return m_LineFooting.ct;}		
		}
		/// <summary>基礎の立ち上がり部の下のかぶり厚さを取得するプロパティ名へのアクセス</summary>
		public float cb
		{
			get {return m_LineFooting.cb;}
		}
		/// <summary>開口補強筋上側主筋を取得、または設定するプロパティ名へのアクセス</summary>
		public string UpperMainBar
		{
			get {return m_UpperMainBar;}
			set {m_UpperMainBar=value;}
		}
		/// <summary>開口補強筋下側主筋を取得、または設定するプロパティ名へのアクセス</summary>
		public string LowerMainBar
		{
			get {return m_LowerMainBar;}
			set {m_LowerMainBar=value;}
		}
		/// <summary>開口補強筋スターラップを取得、または設定するプロパティ名へのアクセス</summary>
		public string Stirrup
		{
			get {return m_Stirrup;}
			set {m_Stirrup=value;}
		}
		/// <summary>開口補強筋中ばしら筋 を取得、または設定するプロパティ名へのアクセス</summary>
		public string MidBar
		{
			get {return m_MidBar;}
			set {m_MidBar=value;}
		}
		/// <summary>開口補強筋bの1/2部長さ出し筋を取得するプロパティ名へのアクセス</summary>
		public string BaseBar
		{
			get {return m_LineFooting.BaseBar;}
		}
		/// <summary>開口補強筋Bの1/4長さ出し筋を取得するプロパティ名へのアクセス</summary>
		public string TransmitBar
		{
			get {return m_LineFooting.TransmitBar;}
		}
		/// <summary>開口補強筋長辺方向主筋を取得、または設定するプロパティ名へのアクセス</summary>
		public string MainBarLong
		{
			get {return m_MainBarLong;}
			set {m_MainBarLong=value;}
		}
		/// <summary>開口補強筋短辺方向主筋を取得、または設定するプロパティ名へのアクセス</summary>
		public string MainBarShort
		{
			get {return m_MainBarShort;}
			set {m_MainBarShort=value;}
		}
		/// <summary>開口補強筋端部の補強を取得、または設定するプロパティ名へのアクセス</summary>
		public string[] Parameter
		{
			get {return m_Parameter;}
			set {m_Parameter=value;}
		}
		/// <summary>開口補強筋bo部分の補強を取得、または設定するプロパティ名へのアクセス</summary>
		public StringBuilder Result
		{
			get {return m_Result;}
			set {m_Result=value;}
		}
		/// <summary>計算終了フラグを取得、または設定するプロパティ名へのアクセス</summary>
		public bool Done
		{
			get {return m_Done;}
			set {m_Done=value;}
		}
		#endregion

		#region コンストラクタ

		/// <summary>コンストラクタ</summary>
		/// <param name="fd">[Fd]クラスの参照</param>
		/// <param name="dp">[DrawingPanel]クラスの参照</param>
		/// <param name="ventHole">[PointObject]クラスの参照</param>
		/// <param name="fg">[Footing]クラスの参照</param>
		public VentHole(Fd fd,DrawingPanel dp,PointObject ventHole,Footing fg)
		{
			//クラスの参照
			m_Fd=fd;
			m_Dp=dp;
			// The references must be stored first, because the location lookup and all the Info
			// reads below go through m_Dp and m_Object.
			m_Object=ventHole;
			m_Footing=fg;	

			//開口の名称
			m_Name=m_Object.Name;
			//開口の位置
			m_Location=Fd.GetPointLocation(m_Dp,m_Object,false);

			//開口の種類
			if(m_Object.Info.ContainsKey("Type"))
				m_Type=m_Object.Info["Type"].ToString();
			
			//開口符号
			if(m_Object.Info.ContainsKey("Code"))
				m_Code=m_Object.Info["Code"].ToString();

			//開口の寸法
			if(m_Object.Info.ContainsKey("Width") && m_Object.Info.ContainsKey("Height"))
			{
				// Convert.ToSingle throws if the stored value cannot be converted to a number,
				// which aborts construction.
				float w=Convert.ToSingle(m_Object.Info["Width"]);
				float h=Convert.ToSingle(m_Object.Info["Height"]);
				m_Size=new SizeF(w,h);
			}
			
			//開口部の高さ
			if(m_Object.Info.ContainsKey("D"))
				m_D=Convert.ToSingle(m_Object.Info["D"]);

			//開口補強筋上側主筋を取得、または設定する
			if(m_Object.Info.ContainsKey("UpperMainBar"))
				m_UpperMainBar=m_Object.Info["UpperMainBar"].ToString();
			//開口補強筋下側主筋を取得、または設定する
			if(m_Object.Info.ContainsKey("LowerMainBar"))
				m_LowerMainBar=m_Object.Info["LowerMainBar"].ToString();
			//開口補強筋スターラップを取得、または設定する
			if(m_Object.Info.ContainsKey("Stirrup"))
				m_Stirrup=m_Object.Info["Stirrup"].ToString();
			//開口補強筋中ばしら筋 を取得、または設定する
			if(m_Object.Info.ContainsKey("MidBar"))
				m_MidBar=m_Object.Info["MidBar"].ToString();
			
			//開口周りの基礎クラス(開口補強筋の詳細および配筋図の表示で使用するため、開口を中心とした線として基礎クラスを作成し直したもの))
			m_LineFooting=new Footing(m_Fd,m_Dp,m_Footing.LObject.Clone());
			m_LineFooting.Code=m_Code;
			// The span follows the host's orientation: a horizontal footing at X=1000 with width
			// 600 gets Start X=700 and End X=1300, while a vertical one varies Y the same way.
			if(m_Footing.IsHorizontal)
			{
				m_LineFooting.LObject.Start=new PointF(m_Object.X-m_Size.Width/2,m_Object.Y);
				m_LineFooting.LObject.End=new PointF(m_Object.X+m_Size.Width/2,m_Object.Y);
			}
			else
			{
				m_LineFooting.LObject.Start=new PointF(m_Object.X,m_Object.Y-m_Size.Width/2);
				m_LineFooting.LObject.End=new PointF(m_Object.X,m_Object.Y+m_Size.Width/2);			
			}
			// The Footing's own Start and End are copied from its line object after that object's
			// endpoints are reassigned.
			m_LineFooting.Start=m_LineFooting.LObject.Start;
			m_LineFooting.End=m_LineFooting.LObject.End;
	
			// h1 becomes the depth left below the opening: host h1=500 with height 400 gives 100,
			// and height 600 would be negative, so it is clamped to 0.
			if(m_Footing.h1-m_Size.Height>=0)
				m_LineFooting.h1=m_Footing.h1-m_Size.Height;
			else
				m_LineFooting.h1=0;
			// h2 is overridden only when D was given and positive, for example D=800 with h1=100
			// gives h2=700; otherwise h2 keeps whatever the new Footing took from the cloned line.
			if(m_D>0)
				m_LineFooting.h2=m_D-m_LineFooting.h1;

			// The upper, lower and middle bars end up as the opening's own values, empty or not,
			// whereas an empty stirrup falls back to the host footing's stirrup.
			if(m_UpperMainBar!=string.Empty)
				m_LineFooting.UpperMainBar=m_UpperMainBar;
			else
				m_LineFooting.UpperMainBar=string.Empty;
			if(m_LowerMainBar!=string.Empty)
				m_LineFooting.LowerMainBar=m_LowerMainBar;
			else
				m_LineFooting.LowerMainBar=string.Empty;
			if(m_Stirrup!=string.Empty)
				m_LineFooting.Stirrup=m_Stirrup;
			else
				m_LineFooting.Stirrup=m_Footing.Stirrup;
			if(m_MidBar!=string.Empty)
				m_LineFooting.MidBar=m_MidBar;
			else
				m_LineFooting.MidBar=string.Empty;
			
			//開口の下に壁があるかどうか
			if(m_Fd.IsWallStructure)
			{
				string[] lnm={LayerEnum.Wall1.ToString()};	
				Lines lnes=m_Dp.Lines.SearchByPoint(lnm,ventHole.Point,false);
				for(int i=0;i<lnes.Count;i++)
				{
					if(lnes[i].Tag!=WallTypeEnum.Partition.ToString())
					{
						m_IsUnderWall=true;
						break;
					}
				}
			}
		}
		#endregion
		
		/// <summary>同じ仕様か確認</summary>
		/// <param name="vh">[VentHole]クラスの参照</param>
		/// <returns>true:同じ仕様</returns>
		public bool IsSame(VentHole vh)
		{
			// Values of vh are compared against this opening's line footing; vh's stirrup is read
			// through its LineFooting because only there has the host-stirrup fallback been
			// applied.
			Footing lfg=LineFooting;

			// The host footing type of vh is compared with this opening's line footing type.
			if(vh.Footing.Type!=lfg.Type)
				return false;
			// SizeF.Equals requires width and height to match exactly as floats.
			if(!vh.Size.Equals(Size))
				return false;
			
			// The "べた基礎" branch compares B1, B2, h3 and dh, while the other branch compares B, Bo,
			// Bs, DeltaS and the BaseBar and TransmitBar strings. All float checks are exact
			// equality, so values that differ only by rounding count as different specifications.
			if(lfg.Type=="べた基礎")
			{
				if(vh.Shape!=lfg.Shape)
					return false;
				if(vh.b!=lfg.b)
					return false;
				if(vh.B1!=lfg.B1)
					return false;
				if(vh.B2!=lfg.B2)
					return false;
				if(vh.h1!=lfg.h1)
					return false;
				if(vh.h2!=lfg.h2)
					return false;
				if(vh.h3!=lfg.h3)
					return false;
				if(vh.dh!=lfg.dh)
					return false;
				if(vh.t!=lfg.t)
					return false;
				if(vh.ct!=lfg.ct)
					return false;
				if(vh.cb!=lfg.cb)
					return false;
				if(vh.UpperMainBar!=lfg.UpperMainBar)
					return false;

				if(vh.LowerMainBar!=lfg.LowerMainBar)
					return false;
				if(vh.LineFooting.Stirrup!=lfg.Stirrup)
					return false;
				if(vh.MidBar!=lfg.MidBar)
					return false;
			}
			else
			{
				if(vh.Shape!=lfg.Shape)
					return false;
				if(vh.b!=lfg.b)
					return false;
				if(vh.B!=lfg.B)
					return false;
				if(vh.Bo!=lfg.Bo)
					return false;
				if(vh.Bs!=lfg.Bs)
					return false;
				if(vh.h1!=lfg.h1)
					return false;
				if(vh.h2!=lfg.h2)
					return false;
				if(vh.t!=lfg.t)
					return false;
				if(vh.DeltaS!=lfg.DeltaS)
					return false;
				if(vh.ct!=lfg.ct)
					return false;
				if(vh.cb!=lfg.cb)
					return false;
				if(vh.BaseBar!=lfg.BaseBar)
					return false;
				
				if(vh.TransmitBar!=lfg.TransmitBar)
					return false;
				if(vh.UpperMainBar!=lfg.UpperMainBar)
					return false;
				if(vh.LowerMainBar!=lfg.LowerMainBar)
					return false;
				if(vh.LineFooting.Stirrup!=lfg.Stirrup)
					return false;
				if(vh.MidBar!=lfg.MidBar)
					return false;
			}			
			// Reached only when every check for the chosen footing type matched.
			return true;
		}

	}

	/// <summary>開口符号を比較するクラス</summary>
	public class VentHoleSortComparer:IComparer<VentHole>
	{
		/// <summary>Y座標比較</summary>
		bool m_CompareY=true;
		/// <summary>開口符号比較</summary>
		bool m_CompareCode=false;

		/// <summary>開口の並び順</summary>
		System.Windows.Forms.SortOrder m_SortOrder =System.Windows.Forms.SortOrder.Ascending ;
		
		/// <summary>国際化対応カルチャ情報</summary>
		System.Globalization.CultureInfo m_CompareInfo=new System.Globalization.CultureInfo("ja-JP");
		/// <summary>比較オプション(ひらがな・カタカナを区別しない)</summary>
		System.Globalization.CompareOptions m_CompareOptions=System.Globalization.CompareOptions.IgnoreKanaType;

		/// <summary>開口の並び順のプロパティ名へのアクセス</summary>
		public System.Windows.Forms.SortOrder SortOrder
		{
			get{return m_SortOrder;}
			set{m_SortOrder =value;}
		}
		/// <summary>Y座標比較のプロパティ名へのアクセス</summary>
		public bool CompareY
		{
			get{return m_CompareY;}
			set{m_CompareY=value;}
		}
		/// <summary>開口符号比較のプロパティ名へのアクセス</summary>
		public bool CompareCode
		{
			get {return m_CompareCode;}
			set {m_CompareCode=value;}
		}

		/// <summary>既定のコンストラクタ</summary>
		public VentHoleSortComparer()
		{
		}
		/// <summary>コンストラクタ</summary>
		/// <param name="sortOrder">開口の並び順</param>
		public VentHoleSortComparer(System.Windows.Forms.SortOrder sortOrder)
		{
			m_SortOrder =sortOrder;
		}
		/// <summary>コンストラクタ</summary>
		/// <param name="compareY">Y座標比較</param>
		/// <param name="sortOrder">開口の並び順</param>
		public VentHoleSortComparer(bool compareY,System.Windows.Forms.SortOrder sortOrder)
		{
			m_CompareY=compareY;
			m_SortOrder =sortOrder;
		}
				
		/// <summary>X座標比較 または 寄り心を用いたY座標比較</summary>
		/// <param name="ventHole1">[VentHole]クラスの参照</param>
		/// <param name="ventHole2">[VentHole]クラスの参照</param>
		/// <returns>比較結果(-1、0、または 1)</returns>
		public int Compare(VentHole ventHole1,VentHole ventHole2)
		{
			// Sorting by code takes precedence: when CompareCode is set, the position settings are
			// never consulted.
			PointObject vh1=ventHole1.Object;
			PointObject vh2=ventHole2.Object;

			// Code comparison splits each code around its first run of digits.
			if(m_CompareCode)
			{
				// 開口符号を比較
				string code1=ventHole1.Code;
				string code2=ventHole2.Code;
				
				#region 文字列に数値が含まれるか
				string left1=string.Empty;
				string right1=string.Empty;

				int ci1=-1;
				int si1=-1;
				int ei1=-1;
				// si1 and ei1 mark the first and last index of the first digit run, and the loop
				// stops at the first non-digit after it, so "VH12a" yields left "VH", number 12
				// and right "a", and any later digits stay inside right1.
				for(int i=0;i<code1.Length;i++)
				{
					// Each character is tested separately, so a run holds only the digits 0 to 9.
					if(code1[i]>='0' && code1[i]<='9')
					{
						if(si1==-1)
						{
							si1=i;
							ei1=i;
						}
						else
						{
							ei1=i;						
						}
					}
					else
					{
						if(si1!=-1 && ei1!=-1)
						{
							break;
						}
					}
				}
				if(si1!=-1 && ei1!=-1)
				{
					left1=code1.Substring(0,si1);
					// Convert.ToInt32 throws OverflowException if the digit run exceeds the int
					// range.
					ci1=Convert.ToInt32(code1.Substring(si1,ei1-si1+1));
					if(code1.Length>ei1+1)
						right1=code1.Substring(ei1+1);
				}
				#endregion

				#region 文字列に数値が含まれるか
				string left2=string.Empty;
				string right2=string.Empty;

				int ci2=-1;
				int si2=-1;
				int ei2=-1;
				for(int i=0;i<code2.Length;i++)
				{
					if(code2[i]>='0' && code2[i]<='9')
					{
						if(si2==-1)
						{
							si2=i;
							ei2=i;
						}
						else
						{
							ei2=i;						
						}
					}
					else
					{
						if(si2!=-1 && ei2!=-1)
						{
							break;
						}
					}
				}
				if(si2!=-1 && ei2!=-1)
				{
					left2=code2.Substring(0,si2);
					ci2=Convert.ToInt32(code2.Substring(si2,ei2-si2+1));
					if(code2.Length>ei2+1)
						right2=code2.Substring(ei2+1);
				}
				#endregion

				// The number is reformatted with at least four digits so that a string comparison
				// orders it numerically: "VH2" and "VH10" become "VH0002" and "VH0010". Leading
				// zeros are dropped first, so "VH007" also becomes "VH0007", and runs of five or
				// more digits are not padded.
				if(ci1!=-1 && ci2!=-1)
				{
					// 数値を含めて比較
					string s1=left1 + ci1.ToString("0000") + right1;
					string s2=left2 + ci2.ToString("0000") + right2;
					// The culture comparison result is multiplied by 1 for Ascending and by -1
					// otherwise, so SortOrder.None also sorts in reverse.
					return (m_SortOrder==System.Windows.Forms.SortOrder.Ascending ? 1 : -1)*m_CompareInfo.CompareInfo.Compare(s1 ,s2, m_CompareOptions);
				}
				else
				{
					// 数値を含めないで比較
					return (m_SortOrder==System.Windows.Forms.SortOrder.Ascending ? 1 : -1)*m_CompareInfo.CompareInfo.Compare(code1 ,code2, m_CompareOptions);
				}
			}
			
			#region X座標比較 または 寄り心を用いたY座標比較

			// By position, CompareY orders by Y and breaks ties on X, and otherwise orders by X
			// and breaks ties on Y. Ties need exact float equality, and ret stays 0 only when both
			// coordinates match.
			int ret=0;
			if(m_CompareY==true)
			{
				float dy=vh1.Point.Y- vh2.Point.Y;
				if(dy==0)
					dy=vh1.Point.X-vh2.Point.X;
				if(0<dy)
					ret=1;
				else if(dy<0)
					ret=-1;
			}
			else
			{
				float dy=vh1.Point.X-vh2.Point.X;
				if(dy==0)
					dy=vh1.Point.Y-vh2.Point.Y;
				if(0<dy)
					ret=1;
				else if(dy<0)
					ret=-1;
			}

			// Any order other than Ascending, including None, negates the result, which matches
			// the code branch.
			if(m_SortOrder==System.Windows.Forms.SortOrder.Ascending )
				return ret;
			else
				return -ret;
			#endregion
		}
	}
}
