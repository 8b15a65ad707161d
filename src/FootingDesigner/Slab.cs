/*
 * Models one slab polygon taken from the drawing panel for footing design. The three-argument
 * constructor reads level, thickness, cover and bar strings from the polygon's Info keys and
 * derives area in m² and self-weight. The lists of surrounding footings, slab blocks and floor
 * pieces are filled elsewhere; WfSum, NlSum and WySum total them, and TraceWl combines those
 * totals with the stored wl. GetSlabShape sorts a block into a rectangle or one of four six-sided
 * shapes, and GetDsLoad combines that with GetVirtualRectangle and GetCrankFootings to turn a
 * footing line on a block edge into a trapezoidal distributed load. GetParts totals concrete and
 * bar quantities, and DrawPlan merges the outline and labels into the slab's Drawing, which must
 * be set first.
 */
using System;
using System.Text;
using System.Drawing;
using Microsoft.VisualBasic;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// Dispose only drops the three list references, so WfSum, NlSum, WySum and TraceWy must be
	/// read before disposal because they dereference those lists.
	/// </summary>
	public class Slab : IDisposable
	{
		/// <summary>
		/// Appended to the message of the ApplicationException thrown from GetParts, so the failing
		/// class and method appear in the error text.
		/// </summary>
		private string m_ClassName = "Slab";
		/// <summary>
		/// Supplies the load values and the span-table location; WySum and TraceWy call its load
		/// getters, so they need a Slab built with an Fd.
		/// </summary>
		private Fd m_Fd = null;
		/// <summary>
		/// Slab polygon that Points, Center, the corner properties, Size, IsLandscape, WySum,
		/// GetParts and DrawPlan all dereference; only the three-argument constructor sets it, so
		/// otherwise the Object setter must be called first.
		/// </summary>
		private PolygonObject m_Object = null;
		/// <summary>
		/// These static settings are shared by every Slab instance, so changing one through its
		/// static property changes it for all slabs at once.
		/// </summary>
		private static float m_StandardThickness = 180f;			// 標準スラブ厚
		private static float m_StandardLevel = 50f;				// 標準レベル
		/// <summary>
		/// GetParts falls back to this pitch when the text after '@' in a bar string is not
		/// numeric.
		/// </summary>
		private static float m_MaxPitch = 300f;					// 配筋の最大間隔
		private static float m_MinPitch = 100f;					// 配筋の最小間隔
		private static float m_UpperBarCenter = 75f;				// 上部筋のかぶり芯々
		private static float m_LowerBarCenter = 80f;				// 下部筋のかぶり芯々
		private static float m_DoubleUpperBarCenter = 75f;		// ダブルスラブ上部筋のかぶり芯々
		private static float m_DoubleLowerBarCenter = 80f;		// ダブルスラブ下部筋のかぶり芯々
		/// <summary>
		/// GetParts adds this length twice, once for each end, to the leftover length of every bar
		/// run.
		/// </summary>
		private static float m_EndLength = 200f;					// 配筋の端部寸法
		private static float m_PitchRound = 50f;					// 配筋のピッチの端数処理
		/// <summary>
		/// Stays -1 until a caller assigns Index.
		/// </summary>
		private int m_Index = -1;							// インデックス
		private string m_Name = string.Empty;					// スラブ番号(A1,B2等)
		private string m_Location = string.Empty;				// スラブ位置(D2-E1等)
		private float m_Area = 0f;							// 面積(m2)
		private bool m_IsDouble = false;						// ダブルスラブかどうか
		private bool m_IsXCanti = false;						// X方向キャンチかどうか
		private bool m_IsYCanti = false;						// Y方向キャンチかどうか
		/// <summary>
		/// The defaults in this block are replaced in the three-argument constructor when the
		/// polygon Info holds the matching key; DrawPlan prints Level in its GL label.
		/// </summary>
		private float m_Level = 50f;							// レベル
		private float m_Thickness = 180f;						// スラブ厚
		private float m_DoubleThickness = 280f;				// ダブルスラブ厚
		private float m_kl = 60f;							// [0.06]下かぶり
		private float m_ku = 60f;							// [0.06]上かぶり
		private float m_cl1 = 80f;							// [0.08]単スラブ下筋芯から床芯までの芯々距離
		private float m_cu1 = 75f;							// [0.075]単スラブ上筋芯から床芯までの芯々距離
		private float m_cl2 = 80f;							// [0.08]ダブルスラブ下筋芯から床芯までの芯々距離
		private float m_cu2 = 75f;							// [0.075]ダブルスラブ上筋芯から床芯までの芯々距離
		/// <summary>
		/// Bar strings take the form name@pitch, such as D13@200: the constructor reads the pitch
		/// after '@', the diameter properties read the digits after the leading letter, and
		/// GetParts and GetAt split on '@'.
		/// </summary>
		private string m_HBar = "D13";							// 横筋の配筋
		private string m_VBar = "D13";							// 縦筋の配筋
		private string m_HLowerBar = "D13";						// 下横筋の配筋
		private string m_VLowerBar = "D13";						// 下縦筋の配筋
		/// <summary>
		/// Set only in the three-argument constructor; later changes to Thickness or Area do not
		/// recompute it, and TraceWs prints this stored value.
		/// </summary>
		private float m_Weight = 0f;							// スラブ自重(kN)
		private float m_wl = 0f;								// 等分布荷重(kN/m2)
		private float m_ws = 0f;								// スラブ自重(kN/m2)
		private float m_Wh = 0f;								// 積載荷重(kN/m2)
		private float m_SigmaL = 0f;							// ΣL
		private float m_atH = 0f;								// 横方向配筋の応力度
		private float m_atV = 0f;								// 縦方向配筋の応力度
		private float m_HPitchMin = 0f;						// 横方向の最小ピッチ
		private float m_VPitchMin = 0f;						// 縦方向の最小ピッチ
		private float m_HPitch = 0f;							// 横方向のピッチ
		private float m_VPitch = 0f;							// 縦方向のピッチ
		/// <summary>
		/// These three lists are created only by the three-argument constructor; the other
		/// constructors leave them null until a caller assigns them through the properties.
		/// </summary>
		private System.Collections.Generic.List<Footing> m_Footings = null;	// スラブ周辺をとりまくフーチングリスト
		private System.Collections.Generic.List<SlabBlock> m_Blocks = null;	// スラブブロックリスト
		private System.Collections.Generic.List<PolygonObject> m_FloorAreas = null;	// 小間面積片リスト
		private static float m_TriangleRatio = 1.333f;			// 三角形スラブ筋応力検討幅に対する配筋負担幅の比
		private static string m_MinBar = "D10";				// 配筋として使用する最小鉄筋
		private static string m_MaxBar = "D19";				// 配筋として使用する最大鉄筋
		/// <summary>
		/// Read by Cl and cu to choose between the stored cl/cu distances and cover plus half the
		/// largest bar diameter.
		/// </summary>
		private static bool m_UseBarCenter = true;				// 鉄筋かぶり芯々確認に用いるプロパティ（true=芯々厚、false=最大鉄筋径を用いる）
		private float m_wSlab = 0f;							// スラブ自重(kN/m2)
		private float m_wFooting = 0f;						// スラブ周辺フーチング自重(kN/m2)
		private float m_wNl = 0f;								// スラブよりの集中荷重係数(kN/m2)
		private float m_wFloor = 0f;							// 小間積載荷重(kN/m2)
		private PolygonObject m_Outline = null;				// このスラブブロックの外形塗りつぶし図面
		private string m_ShortDirection = string.Empty;			// スラブ短辺方向
		private float m_MtQuake = 0f;							// 地震時固定モーメント
		private float m_MtWind = 0f;							// 風時固定モーメント
		private float m_Mt = 0f;								// 検討用固定モーメント
		private float m_Ls = 0f;								// 受け梁内々長さ
		private float m_e = 0f;								// 受け梁内々長さと受け梁芯々長の差
		private float m_el = 0f;								// 短辺方向端から最大固定モーメント面までの距離
		private float m_Alpha = 0f;							// ならし幅を平面分割幅で除算した値
		private string m_SpanTableLocation = string.Empty;		// スパン表上の位置
		private string[] m_Parameter = null;					// 各スラブに設定された算定用パラメータ
		private Drawing m_Drawing = null;						// 各スラブ図面計算
		private PointF m_Origin = PointF.Empty;				// 参照座標
		/// <summary>
		/// DrawPlan uses this layer and line type for both the outline polygon and the label text.
		/// </summary>
		private string m_Layer = DxfLayerEnum.SLAB.ToString();		// 外周線のレイヤー
		private string m_LineType = LineTypeEnum.Continuous.ToString();// 外周線の線種
		private string m_TextStyle = "2.5x2.5";					// 文字列スタイル
		private float m_TextHeight = 2.5f;						// 文字列高さ
		private StringBuilder m_Result = new StringBuilder();	// 結果出力情報

		/// <summary>
		/// 標準スラブ厚(mm)
		/// </summary>
		public static float StandardThickness
		{
			get {return m_StandardThickness;}
			set {m_StandardThickness = value;}
		}
		/// <summary>
		/// 標準レベル
		/// </summary>
		public static float StandardLevel
		{
			get {return m_StandardLevel;}
			set {m_StandardLevel = value;}
		}
		/// <summary>
		/// 配筋の最大ピッチ(mm)(通常300mm)
		/// </summary>
		public static float MaxPitch
		{
			get {return m_MaxPitch;}
			set {m_MaxPitch = value;}
		}
		/// <summary>
		/// 配筋の最小ピッチ(mm)(通常100mm)
		/// </summary>
		/// <remarks>
		/// これより細かくなる場合は最小ピッチを越えないように鉄筋径をアップして計算する
		/// </remarks>
		public static float MinPitch
		{
			get {return m_MinPitch;}
			set {m_MinPitch = value;}
		}
		/// <summary>
		/// 上部筋のかぶり芯々(mm) MarginBarCenterを優先する
		/// </summary>
		public static float UpperBarCenter
		{
			get {return m_UpperBarCenter;}
			set {m_UpperBarCenter = value;}
		}
		/// <summary>
		/// 下部筋のかぶり芯々(mm) MarginBarCenterを優先する
		/// </summary>
		public static float LowerBarCenter
		{
			get {return m_LowerBarCenter;}
			set {m_LowerBarCenter = value;}
		}
		/// <summary>
		/// ダブルスラブの上部筋のかぶり芯々(mm) MarginBarCenterを優先する
		/// </summary>
		public static float DoubleUpperBarCenter
		{
			get {return m_DoubleUpperBarCenter;}
			set {m_DoubleUpperBarCenter = value;}
		}
		/// <summary>
		/// ダブルスラブの下部筋のかぶり芯々(mm) MarginBarCenterを優先する
		/// </summary>
		public static float DoubleLowerBarCenter
		{
			get {return m_DoubleLowerBarCenter;}
			set {m_DoubleLowerBarCenter = value;}
		}
		/// <summary>
		/// 配筋の端部寸法(mm)
		/// </summary>
		public static float EndLength
		{
			get {return m_EndLength;}
			set {m_EndLength = value;}
		}
		/// <summary>
		/// 配筋ピッチの端数処理(mm) 通常50mm
		/// </summary>
		public static float PitchRound
		{
			get {return m_PitchRound;} 
			set {m_PitchRound = value;} 
		}
		/// <summary>
		/// 三角形スラブの配筋負担幅と応力検討負担幅の比率
		/// </summary>
		public static float TriangleRatio
		{
			get {return m_TriangleRatio;}
			set {m_TriangleRatio = value;}
		}
		/// <summary>
		/// 配筋に用いる最大鉄筋径(最小ではない点に注意) 通常19mm
		/// </summary>
		public static string MaxBar
		{
			get {return m_MaxBar;}
			set {m_MaxBar = value;}
		}
		/// <summary>
		/// 配筋に用いる最小鉄筋径 通常10mm(D10)
		/// </summary>
		public static string MinBar
		{
			get {return m_MinBar;}
			set {m_MinBar = value;}
		}
		/// <summary>
		/// 鉄筋かぶり芯々の計算に芯々かぶり厚を用いる（MarginBarCenterプロパティを用いる）場合は[true]、
		/// 最大鉄筋径を用いる(MinBar,MaxBarプロパティの使用)場合は[false]
		/// </summary>
		public static bool UseBarCenter
		{
			get {return m_UseBarCenter;}
			set {m_UseBarCenter = value;}
		}

		/// <summary>
		/// ctor
		/// </summary>
		public Slab()
		{
		}

		/// <summary>
		/// Slab objectをctorする
		/// </summary>
		/// <param name="fd">Fdへのポインタ</param>
		public Slab(Fd fd)
		{
			// Only stores Fd; the polygon, the lists and all derived values stay at their
			// defaults.
			m_Fd = fd;
		}

		/// <summary>
		/// 基本情報に基づいてSlab objectをctorする
		/// </summary>
		/// <param name="fd">Fdへのポインタ</param>
		/// <param name="dp">DrawingPanel</param>
		/// <param name="slab">選択されたスラブポリゴンオブジェクト</param>
		public Slab(Fd fd, DrawingPanel dp, PolygonObject slab)
		{
			// Every Info key is optional, and a missing key keeps the field default. IsDouble,
			// IsXCanti and IsYCanti become true when their key is present, whatever value it
			// holds. cl2, cu2 and the lower bars are read only for double slabs. The span-table
			// location is fetched only when Fd.UseSpanTable is set. Area is converted from mm² to
			// m², and self-weight is SgRc × area × thickness/1000, so 12 m² at 180 mm gives SgRc ×
			// 2.16.
			m_Fd = fd;

			// スラブポリゴンオブジェクト
			m_Object = slab;
			// スラブ名
			m_Name = m_Object.Name;
			// ダブルスラブかどうか
			m_IsDouble = m_Object.Info.ContainsKey("IsDouble");
			// X方向キャンチかどうか
			m_IsXCanti = m_Object.Info.ContainsKey("IsXCanti");
			// Y方向キャンチかどうか
			m_IsYCanti = m_Object.Info.ContainsKey("IsYCanti");

			// 位置の取得
			m_Location = Fd.GetPolygonLocation(dp, slab);

			// レベル
			if (m_Object.Info.ContainsKey("Level"))
				m_Level = Convert.ToSingle(m_Object.Info["Level"]);
			// スラブ厚
			if (m_Object.Info.ContainsKey("t"))
				m_Thickness = Convert.ToSingle(m_Object.Info["t"]);
			// 下かぶり
			if (m_Object.Info.ContainsKey("kl"))
				m_kl = Convert.ToSingle(m_Object.Info["kl"]);
			// 上かぶり
			if (m_Object.Info.ContainsKey("ku"))
				m_ku = Convert.ToSingle(m_Object.Info["ku"]);

			// 単スラブ下筋芯から床芯までの芯々距離
			if (m_Object.Info.ContainsKey("cl1"))
				m_cl1 = Convert.ToSingle(m_Object.Info["cl1"]);
			// 単スラブ上筋芯から床芯までの芯々距離
			if (m_Object.Info.ContainsKey("cu1"))
				m_cu1 = Convert.ToSingle(m_Object.Info["cu1"]);
			// ダブルスラブの場合
			if (m_IsDouble)
			{
				// ダブルスラブ下筋芯から床芯までの芯々距離
				if (m_Object.Info.ContainsKey("cl2"))
					m_cl2 = Convert.ToSingle(m_Object.Info["cl2"]);
				// ダブルスラブ上筋芯から床芯までの芯々距離
				if (m_Object.Info.ContainsKey("cu2"))
					m_cu2 = Convert.ToSingle(m_Object.Info["cu2"]);
			}

			// 横筋
			if (m_Object.Info.ContainsKey("HBar"))
			{
				// The whole string, pitch suffix included, is kept as the bar specification.
				m_HBar = m_Object.Info["HBar"].ToString();
				// For D13@200 the index is 3 and the text after it, 200, becomes HPitch; without
				// '@' HPitch stays 0.
				int idx = m_HBar.IndexOf("@");
				if (idx != -1)
					m_HPitch = Convert.ToSingle(m_HBar.Substring(idx + 1));
			}
			// 縦筋
			if (m_Object.Info.ContainsKey("VBar"))
			{
				// Same parsing as the horizontal bar, feeding VPitch.
				m_VBar = m_Object.Info["VBar"].ToString();
				int idx = m_VBar.IndexOf("@");
				if (idx != -1)
					m_VPitch = Convert.ToSingle(m_VBar.Substring(idx + 1));
			}
			// ダブルスラブの場合
			if (m_IsDouble)
			{
				// 下横筋
				if (m_Object.Info.ContainsKey("HLowerBar"))
					m_HLowerBar = m_Object.Info["HLowerBar"].ToString();
				// 下縦筋
				if (m_Object.Info.ContainsKey("VLowerBar"))
					m_VLowerBar = m_Object.Info["VLowerBar"].ToString();
			}
			// スパン表位置
			if (m_Fd.UseSpanTable)
				m_SpanTableLocation = m_Fd.GetSlabLocation(dp, m_Object);

			// 面積(m2)
			m_Area = slab.GetArea() / 1000000f;
			// スラブ荷重(kN)
			m_Weight = Footing.SgRc * m_Area * m_Thickness / 1000;
			// スラブ周辺のフーチングリスト
			m_Footings = new System.Collections.Generic.List<Footing>();
			// スラブブロックリスト
			m_Blocks = new System.Collections.Generic.List<SlabBlock>();
			// 小間面積片リスト
			m_FloorAreas = new System.Collections.Generic.List<PolygonObject>();
		}
		
		// Clean up any resources being used.
		public void Dispose()
		{
			// Only the list references are released; m_Object, m_Fd and m_Drawing keep their
			// values.
			m_Footings = null;
			m_Blocks = null;
			m_FloorAreas = null;
		}

		////////////////
		// Properties //
		////////////////
		#region Properties
		/// <summary>
		/// 多角形オブジェクト
		/// </summary>
		public PolygonObject Object
		{
			get {return m_Object;}
			set {m_Object = value;}
		}
		/// <summary>
		/// 各点座標の配列を返す
		/// </summary>
		public PointF[] Points
		{
			get {return m_Object.Points;}
		}
		/// <summary>
		/// 重心座標を返す
		/// </summary>
		public PointF Center
		{
			get {return m_Object.GravityCenter;}
		}
		/// <summary>
		/// 外形矩形の左下座標を返す
		/// </summary>
		public PointF LeftBottom
		{
			get {return m_Object.LeftBottom;}
		}
		/// <summary>
		/// 外形矩形の左上座標を返す
		/// </summary>
		public PointF LeftTop
		{
			get {return m_Object.LeftTop;}
		}
		/// <summary>
		/// 外形矩形の右下座標を返す
		/// </summary>
		public PointF RightBottom
		{
			get {return m_Object.RightBottom;}
		}
		/// <summary>
		/// 外形矩形の右上座標を返す
		/// </summary>
		public PointF RightTop
		{
			get {return m_Object.RightTop;}
		}
		/// <summary>
		/// スラブ外形が横長か(単純な横長スラブの場合は[True])
		/// </summary>
		public bool IsLandscape
		{
			get
			{
				// A square outline counts as landscape because the comparison is >=.
				return m_Object.MaxSize.Width >= m_Object.MaxSize.Height;
			}
		}
		/// <summary>
		/// 登録順のインデックス番号
		/// </summary>
		public int Index
		{
			get {return m_Index;}
			set {m_Index = value;}
		}
		/// <summary>
		/// スラブ名
		/// </summary>
		public string Name
		{
			get {return m_Name;}
		}
		/// <summary>
		/// スラブ位置
		/// </summary>
		public string Location
		{
			get {return m_Location;}
		}
		/// <summary>
		/// スラブオブジェクトの外接矩形の縦横長さ
		/// </summary>
		public SizeF Size
		{
			get {return m_Object.MaxSize;}
		}
		/// <summary>
		/// スラブオブジェクトの外接矩形の縦横長さを文字列表示する
		/// </summary>
		public string SizeString
		{
			get
			{
				// Produces text such as W6000 x H4000 from the bounding size.
				return "W" + m_Object.MaxSize.Width.ToString() + " x H" + m_Object.MaxSize.Height.ToString();
			}
		}
		/// <summary>
		/// レベル(通常は1250に設定する)
		/// </summary>
		public float Level
		{
			get {return m_Level;}
			set {m_Level = value;}
		}
		/// <summary>
		/// スラブ厚(mm)
		/// </summary>
		public float Thickness
		{
			get {return m_Thickness;}
			set {m_Thickness = value;}
		}
		/// <summary>
		/// スラブ重なり時の厚み(mm)
		/// </summary>
		public float DoubleThickness
		{
			get {return m_DoubleThickness;}
			set {m_DoubleThickness = value;}
		}
		/// <summary>
		/// ダブルスラブかどうか
		/// </summary>
		public bool IsDouble
		{
			get {return m_IsDouble;}
			set {m_IsDouble = value;}
		}
		/// <summary>
		/// X方向キャンチかどうか
		/// </summary>
		public bool IsXCanti
		{
			get {return m_IsXCanti;}
			set {m_IsXCanti = value;}
		}
		/// <summary>
		/// Y方向キャンチかどうか
		/// </summary>
		public bool IsYCanti
		{
			get {return m_IsYCanti;}
			set {m_IsYCanti = value;}
		}
		/// <summary>
		/// [0.06]下かぶり
		/// </summary>
		public float kl
		{
			get {return m_kl;}
			set {m_kl = value;}
		}
		/// <summary>
		/// [0.06]上かぶり
		/// </summary>
		public float ku
		{
			get {return m_ku;}
			set {m_ku = value;}
		}
		/// <summary>
		/// [0.08]単スラブ下筋芯から床芯までの芯々距離
		/// </summary>
		public float cl1
		{
			get {return m_cl1;}
			set {m_cl1 = value;}
		}
		/// <summary>
		/// [0.075]単スラブ上筋芯から床芯までの芯々距離
		/// </summary>
		public float cu1
		{
			get {return m_cu1;}
			set {m_cu1 = value;}
		}
		/// <summary>
		/// [0.08]ダブルスラブ下筋芯から床芯までの芯々距離
		/// </summary>
		public float cl2
		{
			get {return m_cl2;}
			set {m_cl2 = value;}
		}
		/// <summary>
		/// [0.075]ダブルスラブ上筋芯から床芯までの芯々距離
		/// </summary>
		public float cu2
		{
			get {return m_cu2;}
			set {m_cu2 = value;}
		}
		/// <summary>
		/// [0.08]下筋芯から床芯までの芯々距離
		/// </summary>
		public float Cl
		{
			get
			{
				// 鉄筋かぶり芯々厚を用いて算出する場合
				if (UseBarCenter)
				{
					// When bar centers are used, the stored distance is chosen by slab type: cl1
					// for a single slab, cl2 for a double slab.
					if (!m_IsDouble)
						return m_cl1;
					else
						return m_cl2;
				}
				// 最大鉄筋径を用いて算出する場合
				else
				{
					// Starting at 10 means the result never uses a diameter below 10, even when no
					// bar string can be parsed.
					float MaxBar = 10f;			// 使用している最大鉄筋径
					float ret = 0f;

					if (!m_IsDouble)
					{
						if (m_HBar.Length > 2)
						{
							// Characters 1 and 2 of the string are taken as the diameter, so
							// D16@200 gives 16; strings of two characters or fewer are skipped.
							float Diameter = Convert.ToSingle(m_HBar.Substring(1, 2));
							if (Diameter > MaxBar) MaxBar = Diameter;
						}
						if (m_VBar.Length > 2)
						{
							float Diameter = Convert.ToSingle(m_VBar.Substring(1, 2));
							if (Diameter > MaxBar) MaxBar = Diameter;
						}
					}
					else	// ダブルスラブの場合
					{
						// For a double slab only the lower-layer bars are compared here.
						if (m_HLowerBar.Length > 2)
						{
							float Diameter = Convert.ToSingle(m_HLowerBar.Substring(1, 2));
							if (Diameter > MaxBar) MaxBar = Diameter;
						}
						if (m_VLowerBar.Length > 2)
						{
							float Diameter = Convert.ToSingle(m_VLowerBar.Substring(1, 2));
							if (Diameter > MaxBar) MaxBar = Diameter;
						}
					}

					// Cover plus half the largest diameter: kl 60 with D16 and D13 bars gives 60 +
					// 16/2 = 68.
					ret = m_kl + MaxBar / 2;
					return ret;
				}
			}
		}
		/// <summary>
		/// [0.075]上筋芯から床芯までの芯々距離
		/// </summary>
		public float cu
		{
			get
			{
				// 鉄筋かぶり芯々厚を用いて算出する場合
				if (UseBarCenter)
				{
					// Chooses cu1 or cu2 by slab type, mirroring Cl.
					if (!m_IsDouble)
						return m_cu1;
					else
						return m_cu2;
				}
				// 最大鉄筋径を用いて算出する場合
				else
				{
					float MaxBar = 10f;			// 使用している最大鉄筋径
					float ret = 0f;

					// Unlike Cl, the upper bars HBar and VBar are used for both single and double
					// slabs.
					if (m_HBar.Length > 2)
					{
						float Diameter = Convert.ToSingle(m_HBar.Substring(1, 2));
						if (Diameter > MaxBar) MaxBar = Diameter;
					}
					if (m_VBar.Length > 2)
					{
						float Diameter = Convert.ToSingle(m_VBar.Substring(1, 2));
						if (Diameter > MaxBar) MaxBar = Diameter;
					}

					// ku 60 with a D19 upper bar gives 60 + 19/2 = 69.5.
					ret = m_ku + MaxBar / 2;
					return ret;
				}
			}
		}
		/// <summary>
		/// 横方向配筋の算定応力度(N/mm2)
		/// </summary>
		public float atH
		{
			get {return m_atH;}
			set {m_atH = value;}
		}
		/// <summary>
		/// 縦方向配筋の算定応力度(N/mm2)
		/// </summary>
		public float atV
		{
			get {return m_atV;}
			set {m_atV = value;}
		}
		/// <summary>
		/// 横方向配筋のピッチ(mm)
		/// </summary>
		public float HPitch
		{
			get {return m_HPitch;}
			set {m_HPitch = value;}
		}
		/// <summary>
		/// 縦方向配筋のピッチ(mm)
		/// </summary>
		public float VPitch
		{
			get {return m_VPitch;}
			set {m_VPitch = value;}
		}
		/// <summary>
		/// 横方向配筋
		/// </summary>
		public string HBar
		{
			get {return m_HBar;}
			set {m_HBar = value;}
		}
		/// <summary>
		/// 縦方向配筋
		/// </summary>
		public string VBar
		{
			get {return m_VBar;}
			set {m_VBar = value;}
		}
		/// <summary>
		/// 下横方向配筋
		/// </summary>
		public string HLowerBar
		{
			get {return m_HLowerBar;}
			set {m_HLowerBar = value;}
		}
		/// <summary>
		/// 下縦方向配筋
		/// </summary>
		public string VLowerBar
		{
			get {return m_VLowerBar;}
			set {m_VLowerBar = value;}
		}
		/// <summary>
		/// 横方向配筋の鉄筋呼び数
		/// </summary>
		public float HDiameter
		{
			get
			{
				// A leading D is skipped, so D13@200 yields 13; otherwise the first two characters
				// are read, so 13@200 also yields 13. A string of one character or less gives 0.
				if (m_HBar.Length > 1)
				{
					if (m_HBar.Substring(0,1) == "D")
						return Convert.ToSingle(m_HBar.Substring(1,2));
					else
						return Convert.ToSingle(m_HBar.Substring(0,2));
				}
				else
					return 0;
			}
		}
		/// <summary>
		/// 縦方向配筋の鉄筋呼び数
		/// </summary>
		public float VDiameter
		{
			get
			{
				if (m_VBar.Length > 1)
				{
					if (m_VBar.Substring(0,1) == "D")
						return Convert.ToSingle(m_VBar.Substring(1,2));
					else
						return Convert.ToSingle(m_VBar.Substring(0,2));
				}
				else
					return 0;
			}
		}
		/// <summary>
		/// 下横方向配筋の鉄筋呼び数
		/// </summary>
		public float HLowerDiameter
		{
			get
			{
				// Returns 0 for a single slab even when HLowerBar holds a value, so the lower
				// layers count only for double slabs.
				if (m_IsDouble && m_HLowerBar.Length > 1)
				{
					if (m_HLowerBar.Substring(0,1) == "D")
						return Convert.ToSingle(m_HLowerBar.Substring(1,2));
					else
						return Convert.ToSingle(m_HLowerBar.Substring(0,2));
				}
				else
					return 0;
			}
		}
		/// <summary>
		/// 下縦方向配筋の鉄筋呼び数
		/// </summary>
		public float VLowerDiameter
		{
			get
			{
				if (m_IsDouble && m_VLowerBar.Length > 1)
				{
					if (m_VLowerBar.Substring(0,1) == "D")
						return Convert.ToSingle(m_VLowerBar.Substring(1,2));
					else
						return Convert.ToSingle(m_VLowerBar.Substring(0,2));
				}
				else
					return 0;
			}
		}
		/// <summary>
		/// 使用鉄筋の最大鉄筋径
		/// </summary>
		public float MaxD
		{
			get
			{
				// Starts at 0, so with no parsable bar the result is 0; only strings of at least
				// three characters are read, using characters 1 and 2 as the diameter.
				float max = 0;
				if (m_HBar.Length >= 3)
				{
					float d = Convert.ToSingle(m_HBar.Substring(1, 2));
					if (d > max) max = d;
				}
				if (m_VBar.Length >= 3)
				{
					float d = Convert.ToSingle(m_VBar.Substring(1, 2));
					if (d > max) max = d;
				}
				// Lower bars join the comparison only for a double slab.
				if (m_IsDouble)
				{
					if (m_HLowerBar.Length >= 3)
					{
						float d = Convert.ToSingle(m_HLowerBar.Substring(1, 2));
						if (d > max) max = d;
					}
					if (m_VLowerBar.Length >= 3)
					{
						float d = Convert.ToSingle(m_VLowerBar.Substring(1, 2));
						if (d > max) max = d;
					}
				}
				return max;
			}
		}
		/// <summary>
		/// スパン表上の位置
		/// </summary>
		public string SpanTableLocation
		{
			get {return m_SpanTableLocation;}
		}
		/// <summary>
		/// 各スラブに設置された空き欄の備考を含めた算定用付加情報リスト
		/// </summary>
		public string[] Parameter
		{
			get {return m_Parameter;}
			set {m_Parameter = value;}
		}
		/// <summary>
		/// スラブ周辺をとりまくフーチングリスト
		/// </summary>
		public System.Collections.Generic.List<Footing> Footings
		{
			get {return m_Footings;}
			set {m_Footings = value;}
		}
		/// <summary>
		/// スラブブロックリスト
		/// </summary>
		public System.Collections.Generic.List<SlabBlock> Blocks
		{
			get {return m_Blocks;}
			set {m_Blocks = value;}
		}
		/// <summary>
		/// 小間面積片リスト
		/// </summary>
		public System.Collections.Generic.List<PolygonObject> FloorAreas
		{
			get {return m_FloorAreas;}
			set {m_FloorAreas = value;}
		}
		/// <summary>
		/// 面積(m2)
		/// </summary>
		public float Area
		{
			get {return m_Area;}
			set	{m_Area = value;}
		}
		/// <summary>
		/// スラブ自重(kN)
		/// </summary>
		public float Weight
		{
			get {return m_Weight;}
		}
		/// <summary>
		/// スラブ周辺のWf-Wfストリップスの合計
		/// </summary>
		public float WfSum
		{
			get
			{
				// Sums weight times effective length over the surrounding footings; LengthRatio
				// and WeightRatio scale a footing's share only when they differ from 1.
				float Wf = 0f;

				for (int i = 0; i < m_Footings.Count; i++)
				{
					Footing fg = m_Footings[i];
					// Length is stored in mm and converted to metres before multiplying.
					float len = (float)fg.Length / 1000f;
					if (fg.LengthRatio != 1f) len *= fg.LengthRatio;
					float w = fg.Weight;
					if (fg.WeightRatio != 1f) w *= fg.WeightRatio;
					// A 4000 mm footing with LengthRatio 0.5 and Weight 10 adds 10 × 2 = 20.
					Wf += w * len;	// (kN)
				}
				return Wf;
			}
		}
		/// <summary>
		/// ΣNlの合計
		/// </summary>
		public float NlSum
		{
			get
			{
				// Adds every entry of every surrounding footing's Nl list; an empty footing list
				// gives 0.
				float Nl = 0f;

				for (int i = 0; i < m_Footings.Count; i++)
				{
					Footing fg = m_Footings[i];
					for (int j = 0; j < fg.Nl.Count; j++)
					{
						Nl += fg.Nl[j];
					}
				}
				return Nl;
			}
		}
		/// <summary>
		/// スラブ内小間片ΣWyの合計
		/// </summary>
		public float WySum
		{
			get
			{
				// Each floor piece contributes its dead, live and snow loads times an area chosen
				// by containment; a piece that neither lies within the slab nor contains it adds
				// nothing.
				float Wy = 0f;

				for (int i = 0; i < m_FloorAreas.Count; i++)
				{
					PolygonObject fl = m_FloorAreas[i];
					// 長期荷重(固定+活荷重)
					float DeadLoad = 0f;
					float LiveLoad = 0f;
					float SnowLoad = 0f;
					// Values from the load getters are divided by 1000 before use; a missing key
					// leaves that load at 0.
					if (fl.Info.ContainsKey("DeadLoadName"))
						DeadLoad = (m_Fd.GetDeadLoad(fl.Info["DeadLoadName"].ToString()))/1000f;
					if (fl.Info.ContainsKey("LiveLoadName"))
						LiveLoad = (m_Fd.GetLiveLoad(fl.Info["LiveLoadName"].ToString(), LiveLoadTypeEnum.Structure))/1000f;
					// Snow is included whenever the key is present, but its value comes from
					// GetSnowLoad without passing the stored name.
					if (fl.Info.ContainsKey("SnowLoadName"))
						SnowLoad = m_Fd.GetSnowLoad() / 1000f;

					// 当該スラブに含まれる小間片の場合
					if (m_Object.IsInsideOrOnline(fl))
					{
						// A piece lying inside or on the slab outline contributes its own area in
						// m².
						float Area = fl.GetArea() / 1000000f;
						Wy += (DeadLoad + LiveLoad + SnowLoad) * Area;	// (kN)
					}
					// 当該スラブに内接する小間片の場合
					else if (fl.IsInsideOrOnline(m_Object))
					{
						// A piece that encloses the slab contributes only the slab's area, so the
						// part of the piece outside this slab is not counted here.
						float Area = m_Object.GetArea() / 1000000f;
						Wy += (DeadLoad + LiveLoad + SnowLoad) * Area;	// (kN)
					}
				}
				return Wy;
			}
		}
		/// <summary>
		/// 等分布荷重(kN/m2)
		/// </summary>
		public float wl
		{
			get {return m_wl;}
			set {m_wl = value;}
		}
		/// <summary>
		/// スラブ自重(kN/m2)
		/// </summary>
		public float ws
		{
			get {return m_ws;}
			set {m_ws = value;}
		}
		/// <summary>
		/// スラブ自重計算式文字列表示
		/// </summary>
		public string TraceWs
		{
			get
			{
				return Footing.SgRc.ToString() + " x " + (m_Thickness / 1000).ToString() + " x " + m_Area.ToString("0.000") + " = " + m_Weight.ToString("0.000 (kN)");
			}
		}
		/// <summary>
		/// スラブと共同する小間片ΣWyの計算式文字列表示
		/// </summary>
		public string TraceWy
		{
			get
			{

				// Repeats WySum's calculation while writing each term, so the printed total
				// matches WySum for the same lists.
				StringBuilder sb = new StringBuilder();

				float Wy = 0f;

				for (int i = 0; i < m_FloorAreas.Count; i++)
				{
					PolygonObject fl = m_FloorAreas[i];
					// 長期荷重(固定+活荷重)
					float DeadLoad = 0f;
					float LiveLoad = 0f;
					float SnowLoad = 0f;
					if (fl.Info.ContainsKey("DeadLoadName"))
						DeadLoad = (m_Fd.GetDeadLoad(fl.Info["DeadLoadName"].ToString()))/1000f;
					if (fl.Info.ContainsKey("LiveLoadName"))
						LiveLoad = (m_Fd.GetLiveLoad(fl.Info["LiveLoadName"].ToString(), LiveLoadTypeEnum.Structure))/1000f;
					if (fl.Info.ContainsKey("SnowLoadName"))
						SnowLoad = m_Fd.GetSnowLoad() / 1000f;

					// Stays 0 for a piece outside the slab, so that piece still appears as a term
					// with area 0.000.
					float Area = 0f;

					// 当該スラブに含まれる小間片の場合
					if (m_Object.IsInsideOrOnline(fl))
					{
						Area = fl.GetArea() / 1000000f;
						Wy += (DeadLoad + LiveLoad + SnowLoad) * Area;	// (kN)
					}
					// 当該スラブに内接する小間片の場合
					else if (fl.IsInsideOrOnline(m_Object))
					{
						Area = m_Object.GetArea() / 1000000f;
						Wy += (DeadLoad + LiveLoad + SnowLoad) * Area;	// (kN)
					}

					// Each term reads (dead + live) x area, and + snow is added inside the
					// parentheses only when snow is non-zero.
					sb.Append("(");
					sb.Append(DeadLoad.ToString() + " + ");
					sb.Append(LiveLoad.ToString());
					if (SnowLoad != 0)
					{
						sb.Append(" + ");
						sb.Append(SnowLoad.ToString());
					}
					sb.Append(") x ");
					sb.Append(Area.ToString("0.000"));
					// Terms are joined with +, and the text breaks onto an indented new line after
					// the fifth and tenth terms; the last term is followed by =.
					if (i < m_FloorAreas.Count - 1)
					{
						sb.Append(" + ");
						// 表示を折り返す
						if (i == 4 || i == 9)
						{
							sb.Append("\r\n");
							sb.Append("       ");
						}
					}
					else
						sb.Append(" = ");
				}
				// With no floor pieces the text is only the total, 0.000 (kN).
				sb.Append(Wy.ToString("0.000 (kN)"));
				return sb.ToString();
			}
		}
		/// <summary>
		/// 等分布荷重の計算式文字列表示
		/// </summary>
		public string TraceWl
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				// Prints the stored m_wl instead of dividing the sums, so wl must be set first for
				// the result to agree with the terms shown; the four sums are recomputed on every
				// call.
				sb.Append("(ΣWs + ΣWf + ΣNl + ΣWy) / As = (");
				sb.Append(Weight.ToString("0.0") + " + ");
				sb.Append(WfSum.ToString("0.0") + " + ");
				sb.Append(NlSum.ToString("0.0") + " + ");
				sb.Append(WySum.ToString("0.0") + ") / ");
				sb.Append(m_Area.ToString("0.0") + " = ");
				sb.Append(m_wl.ToString("0.000 (kN/m²)"));
				return sb.ToString();
			}
		}
		/// <summary>
		/// スラブ自重(kN/m2)
		/// </summary>
		public float wSlab
		{
			get {return m_wSlab;}
			set {m_wSlab = value;}
		}
		/// <summary>
		/// スラブ周辺フーチング自重(kN/m2)
		/// </summary>
		public float wFooting
		{
			get {return m_wFooting;}
			set {m_wFooting = value;}
		}
		/// <summary>
		/// スラブよりの集中荷重係数(kN/m2)
		/// </summary>
		public float wNl
		{
			get {return m_wNl;}
			set {m_wNl = value;}
		}
		/// <summary>
		/// 小間積載荷重(kN/m2)
		/// </summary>
		public float wFloor
		{
			get {return m_wFloor;}
			set {m_wFloor = value;}
		}
		/// <summary>
		/// 合計面荷重(kN/m2)
		/// </summary>
		public float wTotal
		{
			// Sum of the four stored components; nothing in this class computes them, so each must
			// be set by the caller.
			get {return (m_wSlab + m_wFooting + m_wNl + m_wFloor);}
		}

		/// <summary>
		/// 受け梁ブロックオブジェクト
		/// </summary>
		public PolygonObject Outline
		{
			get {return m_Outline;}
			set {m_Outline = value;}
		}
		/// <summary>
		/// スラブ短辺方向
		/// </summary>
		public string ShortDirection
		{
			get {return m_ShortDirection;}
			set {m_ShortDirection = value;}
		}
		/// <summary>
		/// 地震時固定モーメント
		/// </summary>
		public float MtQuake
		{
			get {return m_MtQuake;}
			set {m_MtQuake = value;}
		}
		/// <summary>
		/// 風時固定モーメント
		/// </summary>
		public float MtWind
		{
			get {return m_MtWind;}
			set {m_MtWind = value;}
		}
		/// <summary>
		/// 検討用固定モーメント
		/// </summary>
		public float Mt
		{
			get {return m_Mt;}
			set {m_Mt = value;}
		}
		/// <summary>
		/// 受け梁内々長さ
		/// </summary>
		public float Ls
		{
			get {return m_Ls;}
			set {m_Ls = value;}
		}
		/// <summary>
		/// 受け梁内々長さと受け梁芯々長の差
		/// </summary>
		public float e
		{
			get {return m_e;}
			set {m_e = value;}
		}
		/// <summary>
		/// 短辺方向端から最大固定モーメント面までの距離
		/// </summary>
		public float el
		{
			get {return m_el;}
			set {m_el = value;}
		}
		/// <summary>
		/// ならし幅を平面分割幅で除算した値
		/// </summary>
		public float Alpha
		{
			get {return m_Alpha;}
			set {m_Alpha = value;}
		}
		/// <summary>
		/// スラブ図面
		/// </summary>
		public Drawing Drawing
		{
			get {return m_Drawing;}
			set {m_Drawing = value;}
		}
		/// <summary>
		/// 描画原点座標(各図面スケールで移動した位置)
		/// </summary>
		public PointF Origin
		{
			get {return m_Origin;}
			set {m_Origin = value;}
		}
		/// <summary>
		/// 各計算過程結果情報
		/// </summary>
		public StringBuilder Result
		{
			get {return m_Result;}
			set {m_Result = value;}
		}
		#endregion ////////////////////////////////////////////////////////////

		/// <summary>
		/// スラブの鉄筋の負担応力度を求める
		/// </summary>
		/// <param name="upperBar">上段筋D16@175</param>
		/// <param name="lowerBar">下段筋D16@150</param>
		/// <returns>鉄筋の応力度</returns>
		public static float GetAt(string upperBar, string lowerBar)
		{
			// Computes bar area per metre of width from the upper bar string: D13@200 gives 1000 ×
			// GetBarArea("D13") / 200.
			float ret = 0;
			string[] s = upperBar.Split('@');
			// Requires exactly one '@' and a numeric pitch; otherwise ret stays 0.
			if (s.Length == 2 && Information.IsNumeric(s[1]))
			{
				string BarName = s[0];
				float BarArea = Footing.GetBarArea(BarName);
				float Pitch = Convert.ToSingle(s[1]);
				ret = 1000 * BarArea / Pitch;
			}
			// A zero result, whether from unparsable input or a zero bar area, becomes 9999.
			if (ret == 0) ret = 9999;
			return ret;
		}
		/// <summary>
		/// スラブ形状を求める
		/// </summary>
		/// <param name="slab">スラブオブジェクト</param>
		/// <returns>0=長方形、1=／＼、2=＼／、3=／＼以外、4＝＼／以外</returns>
		public static SlabShapeEnum GetSlabShape(PolygonObject slab)
		{
			// A four-sided polygon is a rectangle when its sides, in stored order, alternate
			// between the bounding width and height.
			if (slab.Side.Length == 4)
			{
				float Side1 = slab.Side[0].GetLength();
				float Side2 = slab.Side[1].GetLength();
				float Side3 = slab.Side[2].GetLength();
				float Side4 = slab.Side[3].GetLength();

				float W = slab.Xmax - slab.Xmin;
				float H = slab.Ymax - slab.Ymin;

				// Lengths are compared with exact float equality, so a side that differs from the
				// bounding size by rounding makes the shape Unavailable.
				if (Side1 == W && Side2 == H && Side3 == W && Side4 == H)
					return SlabShapeEnum.Rectangle;
			}
			else if (slab.Side.Length == 6)
			{
				float Side1 = slab.Side[0].GetLength();
				float Side2 = slab.Side[1].GetLength();
				float Side3 = slab.Side[2].GetLength();
				float Side4 = slab.Side[3].GetLength();
				float Side5 = slab.Side[4].GetLength();
				float Side6 = slab.Side[5].GetLength();

				float W = slab.Xmax - slab.Xmin;
				float H = slab.Ymax - slab.Ymin;

				// Each six-sided pattern states which sides span the full bounding width or height
				// and requires the others to be shorter; here sides 1 and 2 are full and sides 3
				// to 6 are shorter.
				if (Side1 == W && Side2 == H && Side3 < W && Side4 < H && Side5 < W && Side6 < H)
					return SlabShapeEnum.LeftTopLost;

				// Here sides 2 and 3 are full and the other four are shorter.
				if (Side1 < W && Side2 == H && Side3 == W && Side4 < H && Side5 < W && Side6 < H)
					return SlabShapeEnum.LeftBottomLost;

				// Here sides 1 and 6 are full and sides 2 to 5 are shorter.
				if (Side1 == W && Side2 < H && Side3 < W && Side4 < H && Side5 < W && Side6 == H)
					return SlabShapeEnum.RightTopLost;

				// Here sides 5 and 6 are full and sides 1 to 4 are shorter.
				if (Side1 < W && Side2 < H && Side3 < W && Side4 < H && Side5 == W && Side6 == H)
					return SlabShapeEnum.RightBottomLost;
			}

			// Any other side count or pattern, including a six-sided polygon that matches none of
			// the four, is Unavailable.
			return SlabShapeEnum.Unavailable;
		}

		/// <summary>
		/// フーチングヒストから等分布荷重を算出する
		/// </summary>
		/// <param name="dp">DrawingPanel</param>
		/// <param name="fg">スラブ周辺のフーチングヒスト</param>
		/// <param name="sBlock">近接するスラブブロック</param>
		/// <returns>sBlockの中にある等分布荷重</returns>
		/// <remarks>
		/// 基本的な考え方は、スラブ外形枠を等辺の矩形に範囲制限してフーチングヒスト線がtrueの場合等分布荷重を返す。<br/>
		/// スラブ形状は、矩形を含めて、４辺か６辺の多角形である。<br/>
		/// L字/T字形状の場合は、<br/>
		/// フーチングヒスト線がskewセグメントに掛かっているときはスキップする。
		/// </remarks>
		public DistributedLoad GetDsLoad(DrawingPanel dp, Footing fg, SlabBlock sBlock)
		{
			// Stays null when the block shape is Unavailable or no block side coincides with the
			// footing line, so callers must handle a null result.
			DistributedLoad ret = null;
			LineObject FgLine = fg.LObject;
			PolygonObject Block = sBlock.Object;
			// The classification decides between the rectangle path and the four six-sided paths
			// below.
			SlabShapeEnum SlabShape = GetSlabShape(Block);

			// スラブブロックにフーチングヒスト線が掛かっているかどうか
			if (SlabShape != SlabShapeEnum.Unavailable)
			{
				// スラブ辺の実長で各分布荷重を計算する
				// 長方形の場合
				if (SlabShape == SlabShapeEnum.Rectangle)
				{
					// スラブ塗りつぶし外形長方形枠で置き換える
					RectangleObject Rectangle = Block.ToRectangle();
					// 底辺
					if (Rectangle.BottomSide.IsDuplicate(FgLine))
					{
						// The side that coincides with the footing line selects the trapezoid of
						// the block's rectangle on that side, and BaseLocation records which side
						// it is.
						PolygonObject Trapezoid = Rectangle.BottomTrapezoid;
						ret = new DistributedLoad(Trapezoid);
						ret.SlabBlock = sBlock;
						ret.BaseSide = Trapezoid.Bottom;
						ret.BaseLocation = "Bottom";
						// h is the trapezoid's extent perpendicular to its base, converted from mm
						// to m: height for the bottom and top, width for the left and right.
						ret.h = Trapezoid.MaxSize.Height / 1000;
					}
					// 天辺
					else if (Rectangle.TopSide.IsDuplicate(FgLine))
					{
						PolygonObject Trapezoid = Rectangle.TopTrapezoid;
						ret = new DistributedLoad(Trapezoid);
						ret.SlabBlock = sBlock;
						ret.BaseSide = Trapezoid.Top;
						ret.BaseLocation = "Top";
						ret.h = Trapezoid.MaxSize.Height / 1000;
					}
					// 左辺
					else if (Rectangle.LeftSide.IsDuplicate(FgLine))
					{
						PolygonObject Trapezoid = Rectangle.LeftTrapezoid;
						ret = new DistributedLoad(Trapezoid);
						ret.SlabBlock = sBlock;
						ret.BaseSide = Trapezoid.Left;
						ret.BaseLocation = "Left";
						ret.h = Trapezoid.MaxSize.Width / 1000;
					}
					// 右辺
					else if (Rectangle.RightSide.IsDuplicate(FgLine))
					{
						PolygonObject Trapezoid = Rectangle.RightTrapezoid;
						ret = new DistributedLoad(Trapezoid);
						ret.SlabBlock = sBlock;
						ret.BaseSide = Trapezoid.Right;
						ret.BaseLocation = "Right";
						ret.h = Trapezoid.MaxSize.Width / 1000;
					}
				}
				// L字、T字形状等の場合
				else
				{
					// 面積の等しい仮想長方形を基本に分布荷重を算出する
					RectangleObject VirtualRect = GetVirtualRectangle(Block);
					// スラブ形状の各辺
					LineObject Side1 = Block.Side[0];
					// Side1 to Side6 follow the block's stored side order, the same order
					// GetSlabShape used to classify it, so every branch below refers to sides by
					// position in that order.
					LineObject Side2 = Block.Side[1];
					LineObject Side3 = Block.Side[2];
					LineObject Side4 = Block.Side[3];
					LineObject Side5 = Block.Side[4];
					LineObject Side6 = Block.Side[5];
					// スラブ形状の各頂点の座標取得を第１点から時計回りで始点を到達点に変更してスラブ辺の長さを使用する
					PointF[] Pnts = Block.GetOrderedPoints();
					// クランクした基礎ヒスト線の比率(初期値)
					float LengthRatio = 1f;
					// 当該スラブブロック外周に沿う基礎ヒスト線リストを取得
					Lines vFgLines = GetCrankFootings(dp, Block);
					// スラブ形状外周が基礎ヒスト線の繋がりで構成されている場合
					if (vFgLines.Contains(FgLine))
					{
						// When the footing line is one of the crank lines along the grouped sides,
						// its share is its length over their total; otherwise LengthRatio stays 1.
						float SideTotal = 0f;
						for (int j = 0; j < vFgLines.Count; j++)
						{
							SideTotal += vFgLines[j].GetLength();
						}
						// Crank lines of 2000, 3000 and 5000 mm give a 3000 mm footing line a
						// ratio of 3000 / 10000 = 0.3.
						LengthRatio = FgLine.GetLength() / SideTotal;
					}

					// 左上欠け形状
					if (SlabShape == SlabShapeEnum.LeftTopLost)
					{
						// 幅1 - 高0の直接荷重で代表値を求める
						if (Side4.GetLength() < Side5.GetLength())
						{
							// 下辺
							if (Side1.IsDuplicate(FgLine))
							{
								// For LeftTopLost with Side4 shorter than Side5, Sides 3 to 5 are
								// grouped as the top edge; Side1 uses the bottom trapezoid of the
								// equal-area virtual rectangle with no ratio.
								PolygonObject Trapezoid = VirtualRect.BottomTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Bottom;
								ret.BaseLocation = "Bottom";
								ret.h = Trapezoid.MaxSize.Height / 1000;
							}
							// 右辺
							else if (Side2.IsDuplicate(FgLine))
							{
								// A single side outside the grouped edge gets a local rectangle
								// sized from two side lengths and anchored at a vertex from
								// GetOrderedPoints, and uses that rectangle's trapezoid.
								PointF LeftBottom = new PointF(Pnts[0].X, Pnts[2].Y);
								SizeF Size = new SizeF(Block.Side[0].GetLength(), Block.Side[1].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftBottom, Size);
								PolygonObject RTrapezoid = NewRectangle.RightTrapezoid;
								ret = new DistributedLoad(RTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = RTrapezoid.Right;
								ret.BaseLocation = "Right";
								ret.h = RTrapezoid.MaxSize.Width / 1000;
							}
							// 天辺
							else if (Side3.IsDuplicate(FgLine) || Side4.IsDuplicate(FgLine) || Side5.IsDuplicate(FgLine))
							{
								// Any of the grouped Sides 3 to 5 maps to the virtual rectangle's
								// top trapezoid, and Ratio scales the load to this footing line's
								// share of the grouped length.
								PolygonObject Trapezoid = VirtualRect.TopTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Top;
								ret.BaseLocation = "Top";
								ret.h = Trapezoid.MaxSize.Height / 1000;
								ret.Ratio = LengthRatio;
							}
							// 左辺
							else if (Side6.IsDuplicate(FgLine))
							{
								PointF LeftTop = Pnts[5];
								SizeF Size = new SizeF(Block.Side[0].GetLength(), Block.Side[5].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftTop, Size);
								PolygonObject LTrapezoid = NewRectangle.LeftTrapezoid;
								ret = new DistributedLoad(LTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = LTrapezoid.Left;
								ret.BaseLocation = "Left";
								ret.h = LTrapezoid.MaxSize.Width / 1000;
							}
						}
							// 幅0 - 高1の直接荷重で代表値を求める
						else
						{
							// 下
							if (Side1.IsDuplicate(FgLine))
							{
								// When Side4 is not shorter than Side5, Sides 4 to 6 are grouped
								// as the left edge, and the bottom and top sides use local
								// rectangles instead.
								PointF RightBottom = new PointF(Pnts[0].X, Pnts[2].Y);
								SizeF Size = new SizeF(Block.Side[0].GetLength(), Block.Side[1].GetLength());
								RectangleObject Rectangle = new RectangleObject(RightBottom, Size);
								PolygonObject BTrapezoid = Rectangle.BottomTrapezoid;
								ret = new DistributedLoad(BTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = BTrapezoid.Bottom;
								ret.BaseLocation = "Bottom";
								ret.h = BTrapezoid.MaxSize.Height / 1000;
							}
							// 右
							else if (Side2.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.RightTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Right;
								ret.BaseLocation = "Right";
								ret.h = Trapezoid.MaxSize.Width / 1000;
							}
							// 上
							else if (Side3.IsDuplicate(FgLine))
							{
								PointF LeftBottom = Pnts[3];
								SizeF Size = new SizeF(Block.Side[2].GetLength(), Block.Side[1].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftBottom, Size);
								PolygonObject TTrapezoid = NewRectangle.TopTrapezoid;
								ret = new DistributedLoad(TTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = TTrapezoid.Top;
								ret.BaseLocation = "Top";
								ret.h = TTrapezoid.MaxSize.Height / 1000;
							}
							// 左辺
							else if (Side4.IsDuplicate(FgLine) || Side5.IsDuplicate(FgLine) || Side6.IsDuplicate(FgLine))
							{
								// The grouped left edge takes the virtual rectangle's left
								// trapezoid together with the length ratio.
								PolygonObject Trapezoid = VirtualRect.LeftTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Left;
								ret.BaseLocation = "Left";
								ret.h = Trapezoid.MaxSize.Width / 1000;
								ret.Ratio = LengthRatio;
							}
						}
					}
						// 左下欠け形状
					else if (SlabShape == SlabShapeEnum.LeftBottomLost)
					{
						// 幅1 - 高0の直接荷重で代表値を求める
						if (Side6.GetLength() < Side5.GetLength())
						{
							// 下辺
							if (Side1.IsDuplicate(FgLine) || Side5.IsDuplicate(FgLine) || Side6.IsDuplicate(FgLine))
							{
								// For LeftBottomLost with Side6 shorter than Side5, Sides 1, 5 and
								// 6 are grouped as the bottom edge, the same set GetCrankFootings
								// collects for this case.
								PolygonObject Trapezoid = VirtualRect.BottomTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Bottom;
								ret.BaseLocation = "Bottom";
								ret.h = Trapezoid.MaxSize.Height / 1000;
								ret.Ratio = LengthRatio;
							}
							// 右辺
							else if (Side2.IsDuplicate(FgLine))
							{
								// The local rectangle is anchored at Pnts[3] and sized by Sides 3
								// and 2.
								PointF RightTop = Pnts[3];
								SizeF Size = new SizeF(Block.Side[2].GetLength(), Block.Side[1].GetLength());
								RectangleObject Rectangle = new RectangleObject(RightTop, Size);
								PolygonObject RTrapezoid = Rectangle.RightTrapezoid;
								ret = new DistributedLoad(RTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = RTrapezoid.Right;
								ret.BaseLocation = "Right";
								ret.h = RTrapezoid.MaxSize.Width / 1000;
							}
							// 天辺
							else if (Side3.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.TopTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Top;
								ret.BaseLocation = "Top";
								ret.h = Trapezoid.MaxSize.Height / 1000;
							}
							// 左辺上
							else if (Side4.IsDuplicate(FgLine))
							{
								PointF RightTop = Pnts[3];
								SizeF Size = new SizeF(Block.Side[2].GetLength(), Block.Side[3].GetLength());
								RectangleObject Rectangle = new RectangleObject(RightTop, Size);
								PolygonObject LTrapezoid = Rectangle.LeftTrapezoid;
								ret = new DistributedLoad(LTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = LTrapezoid.Left;
								ret.BaseLocation = "Left";
								ret.h = LTrapezoid.MaxSize.Width / 1000;
							}
						}
							// 幅0 - 高1の直接荷重で代表値を求める
						else
						{
							// 下
							if (Side1.IsDuplicate(FgLine))
							{
								// When Side6 is not shorter, the grouped edge is Sides 4 to 6 on
								// the left, handled in the last branch of this block.
								PointF LeftBottom = new PointF(Pnts[0].X, Pnts[2].Y);
								SizeF Size = new SizeF(Block.Side[0].GetLength(), Block.Side[1].GetLength());
								RectangleObject Rectangle = new RectangleObject(LeftBottom, Size);
								PolygonObject BTrapezoid = Rectangle.BottomTrapezoid;
								ret = new DistributedLoad(BTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = BTrapezoid.Bottom;
								ret.BaseLocation = "Bottom";
								ret.h = BTrapezoid.MaxSize.Height / 1000;
							}
							// 右
							else if (Side2.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.RightTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Right;
								ret.BaseLocation = "Right";
								ret.h = Trapezoid.MaxSize.Width / 1000;
							}
							// 上
							else if (Side3.IsDuplicate(FgLine))
							{
								PointF LeftBottom = Pnts[3];
								SizeF Size = new SizeF(Block.Side[2].GetLength(), Block.Side[1].GetLength());
								RectangleObject Rectangle = new RectangleObject(LeftBottom, Size);
								PolygonObject TTrapezoid = Rectangle.TopTrapezoid;
								ret = new DistributedLoad(TTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = TTrapezoid.Top;
								ret.BaseLocation = "Top";
								ret.h = TTrapezoid.MaxSize.Height / 1000;
							}
							// 左辺
							else if (Side4.IsDuplicate(FgLine) || Side5.IsDuplicate(FgLine) || Side6.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.LeftTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Left;
								ret.BaseLocation = "Left";
								ret.h = Trapezoid.MaxSize.Width / 1000;
								ret.Ratio = LengthRatio;
							}
						}
					}
						// 右上欠け形状
					else if (SlabShape == SlabShapeEnum.RightTopLost)
					{
						// 幅1 - 高0の直接荷重で代表値を求める
						if (Side4.GetLength() < Side3.GetLength())
						{
							// 下辺
							if (Side1.IsDuplicate(FgLine))
							{
								// RightTopLost groups Sides 3 to 5 as the top edge when Side4 is
								// shorter than Side3; Side1 here uses the full virtual bottom
								// trapezoid.
								PolygonObject Trapezoid = VirtualRect.BottomTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Bottom;
								ret.BaseLocation = "Bottom";
								ret.h = Trapezoid.MaxSize.Height / 1000;
							}
							// 右辺
							else if (Side2.IsDuplicate(FgLine))
							{
								PointF LeftBottom = new PointF(Pnts[0].X, Pnts[2].Y);
								SizeF Size = new SizeF(Block.Side[0].GetLength(), Block.Side[1].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftBottom, Size);
								PolygonObject RTrapezoid = NewRectangle.RightTrapezoid;
								ret = new DistributedLoad(RTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = RTrapezoid.Right;
								ret.BaseLocation = "Right";
								ret.h = RTrapezoid.MaxSize.Width / 1000;
							}
							// 天辺
							else if (Side3.IsDuplicate(FgLine) || Side4.IsDuplicate(FgLine) || Side5.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.TopTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Top;
								ret.BaseLocation = "Top";
								ret.h = Trapezoid.MaxSize.Height / 1000;
								ret.Ratio = LengthRatio;
							}
							// 左辺
							else if (Side6.IsDuplicate(FgLine))
							{
								PointF LeftTop = Pnts[5];
								SizeF Size = new SizeF(Block.Side[0].GetLength(), Block.Side[5].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftTop, Size);
								PolygonObject LTrapezoid = NewRectangle.LeftTrapezoid;
								ret = new DistributedLoad(LTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = LTrapezoid.Left;
								ret.BaseLocation = "Left";
								ret.h = LTrapezoid.MaxSize.Width / 1000;
							}
						}
							// 幅0 - 高1の直接荷重で代表値を求める
						else
						{
							// 下
							if (Side1.IsDuplicate(FgLine))
							{
								// Otherwise Sides 2 to 4 are grouped as the right edge, and the
								// bottom side uses a local rectangle anchored at Pnts[5] and sized
								// by Sides 1 and 6.
								PointF LeftTop = Pnts[5];
								SizeF Size = new SizeF(Block.Side[0].GetLength(), Block.Side[5].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftTop, Size);
								PolygonObject BTrapezoid = NewRectangle.BottomTrapezoid;
								ret = new DistributedLoad(BTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = BTrapezoid.Bottom;
								ret.BaseLocation = "Bottom";
								ret.h = BTrapezoid.MaxSize.Height / 1000;
							}
							// 右辺
							else if (Side2.IsDuplicate(FgLine) || Side3.IsDuplicate(FgLine) || Side4.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.RightTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Right;
								ret.BaseLocation = "Right";
								ret.h = Trapezoid.MaxSize.Width / 1000;
								ret.Ratio = LengthRatio;
							}
							// 上
							else if (Side5.IsDuplicate(FgLine))
							{
								PointF LeftTop = Pnts[5];
								SizeF Size = new SizeF(Block.Side[4].GetLength(), Block.Side[5].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftTop, Size);
								PolygonObject TTrapezoid = NewRectangle.TopTrapezoid;
								ret = new DistributedLoad(TTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = TTrapezoid.Top;
								ret.BaseLocation = "Top";
								ret.h = TTrapezoid.MaxSize.Height / 1000;
							}
							// 左辺
							else if (Side6.IsDuplicate(FgLine))
							{
								// Side6 here takes the virtual rectangle's left trapezoid without
								// a length ratio.
								PolygonObject LTrapezoid = VirtualRect.LeftTrapezoid;
								ret = new DistributedLoad(LTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = LTrapezoid.Left;
								ret.BaseLocation = "Left";
								ret.h = LTrapezoid.MaxSize.Width / 1000;
							}
						}
					}
						// 右下欠け形状
					else if (SlabShape == SlabShapeEnum.RightBottomLost)
					{
						// 幅1 - 高0の直接荷重で代表値を求める
						if (Side2.GetLength() < Side3.GetLength())
						{
							// 下辺
							if (Side1.IsDuplicate(FgLine) || Side2.IsDuplicate(FgLine) || Side3.IsDuplicate(FgLine))
							{
								// RightBottomLost groups Sides 1 to 3 as the bottom edge when
								// Side2 is shorter than Side3.
								PolygonObject Trapezoid = VirtualRect.BottomTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Bottom;
								ret.BaseLocation = "Bottom";
								ret.h = Trapezoid.MaxSize.Height / 1000;
								ret.Ratio = LengthRatio;
							}
							// 右辺
							else if (Side4.IsDuplicate(FgLine))
							{
								PointF LeftTop = Pnts[5];
								SizeF Size = new SizeF(Block.Side[4].GetLength(), Block.Side[3].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftTop, Size);
								PolygonObject RTrapezoid = NewRectangle.RightTrapezoid;
								ret = new DistributedLoad(RTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = RTrapezoid.Right;
								ret.BaseLocation = "Right";
								ret.h = RTrapezoid.MaxSize.Width / 1000;
							}
							// 天辺
							else if (Side5.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.TopTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Top;
								ret.BaseLocation = "Top";
								ret.h = Trapezoid.MaxSize.Height / 1000;
							}
							// 左辺
							else if (Side6.IsDuplicate(FgLine))
							{
								PointF LeftTop = Pnts[5];
								SizeF Size = new SizeF(Block.Side[4].GetLength(), Block.Side[5].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftTop, Size);
								PolygonObject LTrapezoid = NewRectangle.LeftTrapezoid;
								ret = new DistributedLoad(LTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = LTrapezoid.Left;
								ret.BaseLocation = "Left";
								ret.h = LTrapezoid.MaxSize.Width / 1000;
							}
						}
							// 幅0 - 高1の直接荷重で代表値を求める
						else
						{
							// 下
							if (Side1.IsDuplicate(FgLine))
							{
								// Otherwise Sides 2 to 4 are grouped as the right edge, with the
								// same side handling as the second RightTopLost case.
								PointF LeftTop = Pnts[5];
								SizeF Size = new SizeF(Block.Side[0].GetLength(), Block.Side[5].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftTop, Size);
								PolygonObject BTrapezoid = NewRectangle.BottomTrapezoid;
								ret = new DistributedLoad(BTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = BTrapezoid.Bottom;
								ret.BaseLocation = "Bottom";
								ret.h = BTrapezoid.MaxSize.Height / 1000;
							}
							// 右辺
							else if (Side2.IsDuplicate(FgLine) || Side3.IsDuplicate(FgLine) || Side4.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.RightTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Right;
								ret.BaseLocation = "Right";
								ret.h = Trapezoid.MaxSize.Width / 1000;
								ret.Ratio = LengthRatio;
							}
							// 上
							else if (Side5.IsDuplicate(FgLine))
							{
								PointF LeftTop = Pnts[5];
								SizeF Size = new SizeF(Block.Side[4].GetLength(), Block.Side[5].GetLength());
								RectangleObject NewRectangle = new RectangleObject(LeftTop, Size);
								PolygonObject TTrapezoid = NewRectangle.TopTrapezoid;
								ret = new DistributedLoad(TTrapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = TTrapezoid.Top;
								ret.BaseLocation = "Top";
								ret.h = TTrapezoid.MaxSize.Height / 1000;
							}
							// 左辺
							else if (Side6.IsDuplicate(FgLine))
							{
								PolygonObject Trapezoid = VirtualRect.LeftTrapezoid;
								ret = new DistributedLoad(Trapezoid);
								ret.SlabBlock = sBlock;
								ret.BaseSide = Trapezoid.Left;
								ret.BaseLocation = "Left";
								ret.h = Trapezoid.MaxSize.Width / 1000;
							}
						}
					}
				}
			}
			// スラブ積載荷重(kN/m2)をセットする
			if (ret != null)
			{
				// SigmaL is copied from the block only when a load was built.
				ret.SigmaL = sBlock.SigmaL;
			}
			return ret;
		}

		/// <summary>
		/// スラブ形状と面積の等しい仮想長方形を求める
		/// </summary>
		/// <param name="polygon">スラブポリゴン形状</param>
		/// <returns>polygonと面積の等しい矩形</returns>
		public RectangleObject GetVirtualRectangle(PolygonObject polygon)
		{
			// A rectangular polygon is returned as a rectangle. For a classified six-sided shape,
			// one full side length is kept and the other side is derived from the area, so the
			// rectangle has the same area as the polygon.
			if (polygon.IsRectangle) // 矩形ならそのまま
				return polygon.ToRectangle();
			else // 矩形でなければ
			{
				if (polygon.Side.Length == 6) // 6角形ならば
				{
					// A six-sided polygon that matches none of the four shapes falls through every
					// branch and gets null.
					SlabShapeEnum Shape = GetSlabShape(polygon);
					float s1 = polygon.Side[0].GetLength();
					float s2 = polygon.Side[1].GetLength();
					float s3 = polygon.Side[2].GetLength();
					float s4 = polygon.Side[3].GetLength();
					float s5 = polygon.Side[4].GetLength();
					float s6 = polygon.Side[5].GetLength();

					if (Shape == SlabShapeEnum.LeftTopLost) // ／＼形状
					{
						if (s4 < s5)
						{
							float Width = s1;
							// With s1 = 8000 mm and an area of 40,000,000 mm², Height is 5000 and
							// the anchor point is (Xmin, Ymin + 5000).
							float Height = polygon.GetArea() / s1;
							SizeF Size = new SizeF(Width, Height);
							PointF LT = new PointF(polygon.Xmin, polygon.Ymin + Height);
							return new RectangleObject(LT, Size);
						}
						else
						{
							// Here the full side s2 is kept as the height, the width shrinks to
							// area / s2, and the anchor is (Xmax − Width, Ymax).
							float Width = polygon.GetArea() / s2;
							float Height = s2;
							SizeF Size = new SizeF(Width, Height);
							PointF LB = new PointF(polygon.Xmax - Width, polygon.Ymax);
							return new RectangleObject(LB, Size);
						}
					}
					else if (Shape == SlabShapeEnum.LeftBottomLost) // ＼／形状
					{
						if (s6 < s5)
						{
							float Width = s3;
							float Height = polygon.GetArea() / s3;
							SizeF Size = new SizeF(Width, Height);
							PointF LB = new PointF(polygon.Xmin, polygon.Ymax);
							return new RectangleObject(LB, Size);
						}
						else
						{
							float Width = polygon.GetArea() / s2;
							float Height = s2;
							SizeF Size = new SizeF(Width, Height);
							PointF LB = new PointF(polygon.Xmax - Width, polygon.Ymax);
							return new RectangleObject(LB, Size);
						}
					}
					else if (Shape == SlabShapeEnum.RightTopLost) // ＼／形状
					{
						// RightTopLost makes the same choice as LeftTopLost, with s3 in place of
						// s5 and s6 as the kept height in the else case.
						if (s4 < s3)
						{
							float Width = s1;
							float Height = polygon.GetArea() / s1;
							SizeF Size = new SizeF(Width, Height);
							PointF LT = new PointF(polygon.Xmin, polygon.Ymin + Height);
							return new RectangleObject(LT, Size);
						}
						else
						{
							float Width = polygon.GetArea() / s6;
							float Height = s6;
							SizeF Size = new SizeF(Width, Height);
							PointF LB = new PointF(polygon.Xmin, polygon.Ymax);
							return new RectangleObject(LB, Size);
						}
					}
					else if (Shape == SlabShapeEnum.RightBottomLost) // ／＼形状
					{
						// RightBottomLost keeps s5 as the width when s2 is shorter than s3, and s6
						// as the height otherwise.
						if (s2 < s3)
						{
							float Width = s5;
							float Height = polygon.GetArea() / s5;
							SizeF Size = new SizeF(Width, Height);
							PointF LB = new PointF(polygon.Xmin, polygon.Ymax);
							return new RectangleObject(LB, Size);
						}
						else
						{
							float Width = polygon.GetArea() / s6;
							float Height = s6;
							SizeF Size = new SizeF(Width, Height);
							PointF LB = new PointF(polygon.Xmin, polygon.Ymax);
							return new RectangleObject(LB, Size);
						}
					}
				}
			}
			// Null for any polygon that is neither a rectangle nor one of the four classified
			// six-sided shapes; GetDsLoad calls this only for classified shapes.
			return null;
		}

		/// <summary>
		/// スラブブロックの外周に沿うクランクした基礎ヒスト線を取得する
		/// </summary>
		/// <param name="dp">DrawingPanel</param>
		/// <param name="slabBlock">スラブブロック</param>
		/// <returns>スラブブロックの外周に沿うクランクした基礎ヒスト線リスト</returns>
		/// <remarks>L字/T字形状の場合は、<br/>
		/// 形状を形成する３辺に掛かる基礎ヒスト線でWf-Wfの幅寄与比を算出する。
		/// </remarks>
		private Lines GetCrankFootings(DrawingPanel dp, PolygonObject slabBlock)
		{
			// Stays empty for anything but a six-sided block, which leaves GetDsLoad's LengthRatio
			// at 1.
			Lines fgLines = new Lines();
			// L字/T字形状の場合
			if (slabBlock.Side.Length == 6)
			{
				// スラブ形状の各辺
				LineObject Side1 = slabBlock.Side[0];
				LineObject Side2 = slabBlock.Side[1];
				LineObject Side3 = slabBlock.Side[2];
				LineObject Side4 = slabBlock.Side[3];
				LineObject Side5 = slabBlock.Side[4];
				LineObject Side6 = slabBlock.Side[5];
				// スラブ形状の種類を取得
				SlabShapeEnum Shape = GetSlabShape(slabBlock);
				// スラブブロック外周に沿うフーチング幅を取得
				for (int j = 0; j < dp.Lines.Count; j++)
				{
					// Only lines on the footing layer of the drawing panel are considered, and
					// each is kept when it coincides with one of the three grouped sides.
					if (dp.Lines[j].Layer == LayerEnum.LineFooting.ToString())
					{
						LineObject line = dp.Lines[j];
						// 左上欠け形状
						if (Shape == SlabShapeEnum.LeftTopLost)
						{
							if (Side4.GetLength() < Side5.GetLength())
							{
								// In every case, the side sets chosen here match the grouped sides
								// that GetDsLoad maps to a virtual trapezoid with Ratio, so the
								// ratio's denominator covers the same edge.
								if (line.IsDuplicate(Side3) || line.IsDuplicate(Side4) || line.IsDuplicate(Side5))
									fgLines.Add(line);
							}
							else
							{
								if (line.IsDuplicate(Side4) || line.IsDuplicate(Side5) || line.IsDuplicate(Side6))
									fgLines.Add(line);
							}
						}
							// 左下欠け形状
						else if (Shape == SlabShapeEnum.LeftBottomLost)
						{
							if (Side6.GetLength() < Side5.GetLength())
							{
								if (line.IsDuplicate(Side1) || line.IsDuplicate(Side5) || line.IsDuplicate(Side6))
									fgLines.Add(line);
							}
							else
							{
								if (line.IsDuplicate(Side4) || line.IsDuplicate(Side5) || line.IsDuplicate(Side6))
									fgLines.Add(line);
							}
						}
							// 右上欠け形状
						else if (Shape == SlabShapeEnum.RightTopLost)
						{
							if (Side4.GetLength() < Side3.GetLength())
							{
								if (line.IsDuplicate(Side3) || line.IsDuplicate(Side4) || line.IsDuplicate(Side5))
									fgLines.Add(line);
							}
							else
							{
								if (line.IsDuplicate(Side2) || line.IsDuplicate(Side3) || line.IsDuplicate(Side4))
									fgLines.Add(line);
							}
						}
							// 右下欠け形状
						else if (Shape == SlabShapeEnum.RightBottomLost)
						{
							if (Side2.GetLength() < Side3.GetLength())
							{
								if (line.IsDuplicate(Side1) || line.IsDuplicate(Side2) || line.IsDuplicate(Side3))
									fgLines.Add(line);
							}
							else
							{
								if (line.IsDuplicate(Side2) || line.IsDuplicate(Side3) || line.IsDuplicate(Side4))
									fgLines.Add(line);
							}
						}
					}
				}
			}
			// Each panel line is added at most once, because the three side tests are joined with
			// ||.
			return fgLines;
		}

		/// <summary>
		/// １枚のスラブの材料集計結果を取得する
		/// </summary>
		/// <remarks>
		/// 材料の集計：<br/>
		/// スラブの面積はスラブ図形の外枠で集計する<br/>
		/// モデルスペースのスラブは天端が１２５０としているが、
		/// 実際に打設するコンクリートの厚みは１８０mmであるので<br/>
		/// 実厚で集計する<br/>
		/// </remarks>
		public System.Collections.Generic.List<Parts> GetParts()
		{
			try
			{
				// Builds one concrete item, then up to two items per bar layer: a leftover piece
				// and a count of full cut lengths.
				System.Collections.Generic.List<Parts> list = new System.Collections.Generic.List<Parts>();

				// スラブの縦横の長さ
				SizeF SizeF = m_Object.MaxSize;
				float Width = SizeF.Width;
				float Height = SizeF.Height;
				// The longer bounding side is kept and the shorter becomes area divided by it: a
				// 6000 × 4000 outline with 20 m² of area gives Height 20,000,000 / 6000 ≈ 3333.
				if (Width > Height)
				{
					Height = m_Object.GetArea() / Width;
				}
				else
				{
					Width = m_Object.GetArea() / Height;
				}

				// コンクリート数量
				float Volume = this.m_Area * m_Thickness / 1000;
				// Volume in m³ from area in m² and thickness in mm, so 12 m² at 180 mm gives 2.16.
				Parts newParts = new Parts("ｺﾝｸﾘｰﾄ", "ｽﾗﾌﾞ", Volume);
				list.Add(newParts);

				// 横筋の集計
				if (m_HBar != string.Empty)
				{
					string[] HBar = m_HBar.Split('@');
					// A string without exactly one '@' is skipped, so that bar produces no items.
					if (HBar.Length == 2)
					{
						// Each lapped bar advances Cut − Lap along the run.
						float Cut = Footing.GetCutLength(HBar[0]);
						float Lap = Footing.GetLapLength(HBar[0]);
						// Number counts whole advances: Width 10000 with Cut 5500 and Lap 500
						// gives 2, and Left = 10000 − 2 × 5000 + 2 × 200 = 400.
						int Number = (int)(Width / (Cut - Lap));
						float Left = Width - Number * (Cut - Lap) + 2 * m_EndLength;
						// A run shorter than one advance becomes a single piece of Width plus both
						// end lengths.
						if (Number == 0) Left = Width + 2 * m_EndLength;
						// A leftover longer than one cut bar is absorbed by one more full bar and
						// Left is recomputed; it can then be zero or negative, which the Left > 0
						// test below excludes.
						if (Left > Cut)
						{
							Number++;
							Left = Width - Number * (Cut - Lap) + 2 * m_EndLength;
						}
						float Pitch = m_MaxPitch;
						if (Information.IsNumeric(HBar[1])) Pitch = Convert.ToSingle(HBar[1]);
						// Bars are counted across the other dimension: Height 3000 at pitch 200
						// gives 3000/200 + 1 = 16.
						int PitchCount = (int)(Height / Pitch) + 1;
						Parts hp = new Parts("ｽﾗﾌﾞ筋", HBar[0], Left / 1000, PitchCount);
						// Lengths are passed to Parts in metres.
						if (Left > 0)
							list.Add(hp);
						if (Number > 0)
						{
							hp = new Parts("ｽﾗﾌﾞ筋", HBar[0], Cut / 1000, PitchCount * Number);
							list.Add(hp);
						}
					}
				}
				// 縦筋の集計
				if (m_VBar != string.Empty)
				{
					string[] VBar = m_VBar.Split('@');
					if (VBar.Length == 2)
					{
						// Vertical bars repeat the same steps, with Height as the run and Width
						// for the count.
						float Cut = Footing.GetCutLength(VBar[0]);
						float Lap = Footing.GetLapLength(VBar[0]);
						int Number = (int)(Height / (Cut - Lap));
						float Left = Height - Number * (Cut - Lap) + 2 * m_EndLength;
						if (Number == 0) Left = Height + 2 * m_EndLength;
						if (Left > Cut)
						{
							Number++;
							Left = Height - Number * (Cut - Lap) + 2 * m_EndLength;
						}
						float Pitch = m_MaxPitch;
						if (Information.IsNumeric(VBar[1])) Pitch = Convert.ToSingle(VBar[1]);
						int PitchCount = (int)(Width / Pitch) + 1;
						Parts hp = new Parts("ｽﾗﾌﾞ筋", VBar[0], Left / 1000, PitchCount);
						if (Left > 0)
							list.Add(hp);
						if (Number > 0)
						{
							hp = new Parts("ｽﾗﾌﾞ筋", VBar[0], Cut / 1000, PitchCount * Number);
							list.Add(hp);
						}
					}
				}
				// ダブルスラブの場合
				if (m_IsDouble)
				{
					// 下横筋の集計
					if (m_HLowerBar != string.Empty)
					{
						// Lower layers are added only for double slabs, following the same run and
						// count rules as the upper layers.
						string[] HBar = m_HLowerBar.Split('@');
						if (HBar.Length == 2)
						{
							float Cut = Footing.GetCutLength(HBar[0]);
							float Lap = Footing.GetLapLength(HBar[0]);
							int Number = (int)(Width / (Cut - Lap));
							float Left = Width - Number * (Cut - Lap) + 2 * m_EndLength;
							if (Number == 0) Left = Width + 2 * m_EndLength;
							if (Left > Cut)
							{
								Number++;
								Left = Width - Number * (Cut - Lap) + 2 * m_EndLength;
							}
							float Pitch = m_MaxPitch;
							if (Information.IsNumeric(HBar[1])) Pitch = Convert.ToSingle(HBar[1]);
							int PitchCount = (int)(Height / Pitch) + 1;
							Parts hp = new Parts("ｽﾗﾌﾞ筋", HBar[0], Left / 1000, PitchCount);
							if (Left > 0)
								list.Add(hp);
							if (Number > 0)
							{
								hp = new Parts("ｽﾗﾌﾞ筋", HBar[0], Cut / 1000, PitchCount * Number);
								list.Add(hp);
							}
						}
					}
					// 下縦筋の集計
					if (m_VLowerBar != string.Empty)
					{
						string[] VBar = m_VLowerBar.Split('@');
						if (VBar.Length == 2)
						{
							float Cut = Footing.GetCutLength(VBar[0]);
							float Lap = Footing.GetLapLength(VBar[0]);
							int Number = (int)(Height / (Cut - Lap));
							float Left = Height - Number * (Cut - Lap) + 2 * m_EndLength;
							if (Number == 0) Left = Height + 2 * m_EndLength;
							if (Left > Cut)
							{
								Number++;
								Left = Height - Number * (Cut - Lap) + 2 * m_EndLength;
							}
							float Pitch = m_MaxPitch;
							if (Information.IsNumeric(VBar[1])) Pitch = Convert.ToSingle(VBar[1]);
							int PitchCount = (int)(Width / Pitch) + 1;
							Parts hp = new Parts("ｽﾗﾌﾞ筋", VBar[0], Left / 1000, PitchCount);
							if (Left > 0)
								list.Add(hp);
							if (Number > 0)
							{
								hp = new Parts("ｽﾗﾌﾞ筋", VBar[0], Cut / 1000, PitchCount * Number);
								list.Add(hp);
							}
						}
					}
				}
				return list;
			}
			catch (Exception ex)
			{
				// Any failure is rethrown as an ApplicationException with the class and method
				// name appended to the message.
				throw (new ApplicationException(ex.Message + "(" + m_ClassName + ".GetParts)"));
			}
		}

		/// <summary>
		/// 各スラブ平面図を描く
		/// </summary>
		/// <param name="drawInfo">スラブ外周線の他にスラブ情報テキストも入力するかどうか。</param>
		public void DrawPlan(bool drawInfo)
		{
			// m_Drawing must be set, because the temporary drawing is merged into it and, when
			// drawInfo is true, its scale and text settings are read.
			Drawing drawing = null;

			try
			{
				// 一時的な計算用図面準備
				drawing = new Drawing();

				// The point array is cloned, so shifting the points by Origin leaves the polygon's
				// own points unchanged.
				PointF[] Pnts = (PointF[])m_Object.Points.Clone();
				for (int i = 0; i < Pnts.Length; i++)
				{
					Pnts[i] = new PointF(m_Origin.X + Pnts[i].X, m_Origin.Y + Pnts[i].Y);
				}

				// The outline uses m_Layer and m_LineType; the Slash and dash2 arguments are
				// passed to AddPolygon as given.
				drawing.AddPolygon(m_Layer, m_LineType, Pnts, RectangleDiagonalEnum.Slash, LineTypeEnum.dash2.ToString());

				// スラブ情報を記入する場合
				if (drawInfo)
				{
					// レベルを記入する
					string strLevel = "[GL+" + m_Level.ToString() + "]";
					// Level 50 prints [GL+50], −300 prints [GL-300], and 0 prints GL±0 without
					// brackets.
					if (m_Level < 0)
						strLevel = "[GL-" + (-m_Level).ToString() + "]";
					else if (m_Level == 0)
						strLevel = "GL±0";
					float Scale = m_Drawing.Scale;
					float TextHeight = m_Drawing.TextHeight;
					string TextStyle = m_Drawing.TextStyle;
					// 記入文字列の半幅
					float tw = (TextHeight * Scale) * System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(strLevel) * 0.5f;
					// tw multiplies the scaled text height by the Shift_JIS byte count, so each
					// full-width character counts twice; the text start is moved left of (Gx, Gy)
					// by half of tw.
					PointF MiddlePoint = new PointF(m_Origin.X + m_Object.Gx - tw / 2, m_Origin.Y + m_Object.Gy);
					drawing.AddText(this.m_Layer, strLevel, TextHeight, MiddlePoint, TextStyle, 0f);

					// 鉄筋
					if (m_HBar != string.Empty && m_VBar != string.Empty)
					{
						strLevel = "横筋:" + m_HBar + ", 縦筋:" + m_VBar;
						// Each further line is placed 1.2 scaled text heights below the previous
						// one.
						MiddlePoint = new PointF(MiddlePoint.X, (MiddlePoint.Y - 1.2f * TextHeight * Scale));
						drawing.AddText(this.m_Layer, strLevel, TextHeight, MiddlePoint, TextStyle, 0f);
						// The lower-bar line depends only on both lower strings being non-empty,
						// not on IsDouble; with their D13 defaults it is written for single slabs
						// too.
						if (m_HLowerBar != string.Empty && m_VLowerBar != string.Empty)
						{
							strLevel = "横筋(下):" + m_HLowerBar + ", 縦筋(下):" + m_VLowerBar;
							MiddlePoint = new PointF(MiddlePoint.X, (MiddlePoint.Y - 1.2f * TextHeight * Scale));
							drawing.AddText(this.m_Layer, strLevel, TextHeight, MiddlePoint, TextStyle, 0f);
						}
					}
				}

				// 正式な計算用図面にセットする
				m_Drawing.AddDrawing(drawing);
			}
			catch (Exception ex)
			{
				// Errors are rethrown as an ApplicationException that carries only the original
				// message.
				throw (new ApplicationException(ex.Message));
			}
			finally
			{
				// The temporary drawing is disposed whether the merge succeeded or failed.
				if (drawing != null)
					drawing.Dispose();
			}
		}
	}
}
