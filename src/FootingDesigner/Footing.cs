/*
 * Models one foundation beam taken from a line on a drawing. The constructor copies the line's
 * endpoints, name, location, range and length, checks where the line's midpoint falls on the
 * outline polygon, and replaces default section dimensions and bar labels with any keys found in
 * the line's Info dictionary. Settings shared by every footing live in static properties: concrete
 * strength, pitch limits, covers, and cut, lap and joint lengths per bar size. The concrete
 * allowable stresses are recomputed from Fc on every read. Instance properties expose the line
 * geometry, with Start and End ordered along the line's axis, and Dispose drops only the load,
 * wall and stress lists.
 */
namespace FootingDesigner
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Collections;
    using System.Management;
    using System.Text;
    using Microsoft.VisualBasic;

    using SYRALIO;
    using FootingDesigner;

    /// <summary>
    /// 基礎の情報を持つクラス
    /// </summary>

    // ===================================
    //  CLASS  : Footing
    // -----------------------------------
    public partial class Footing : IDisposable
    // -----------------------------------
    {
        private string m_ClassName = "Footing";
        //
        private Fd m_Fd = null;                                                 // 基礎図が属する親図面
        /// <summary>
        /// Source line for this footing. Length, MidPoint, IsHorizontal and the ordering in Start
        /// and End all read it live, so it must be non-null before any of those properties is used.
        /// </summary>
        private LineObject m_LObject = null;                                    // 基礎の線オブジェクト
        /// <summary>
        /// Set only through the PObject property; neither constructor assigns it, so it is null
        /// until then.
        /// </summary>
        private PointObject m_PObject = null;                                   // 記号の位置を示す点オブジェクト
        /// <summary>
        /// A value of -1 means no index has been assigned yet; only the Index setter changes it.
        /// </summary>
        private int m_Index=-1;                                                 // 基礎のインデックス番号
        //
        private PointF m_Start = PointF.Empty, m_End = PointF.Empty;            // 線分の端点座標（実際の始点と終点）
        private float m_OuterDistance = 0f;
        private string m_Name = string.Empty;                                   // 記号
        private string m_Location = string.Empty;                               // 位置
        private string m_Range = string.Empty;                                  // 範囲
        /// <summary>
        /// Computed once in the constructor. It ends up true exactly when the outline location of
        /// the line's midpoint has no "Side" in its enum name, whatever the line's orientation.
        /// </summary>
        private bool m_IsBottomOuter = true;                                    // 基礎は外周の下部に位置しているか？
        /// <summary>
        /// Snapshot of the line length taken in the constructor. The Length property asks the line
        /// object on each read instead, so the two can differ once LObject is replaced.
        /// </summary>
        private float m_Length = 0f;                                            // 長さ
        private float m_CantiLength = 0f;                                       // キャンテレバー配筋で追加する長さ
        private LineObject m_Canti = null;                                      // 出隅のキャンティを表す線オブジェクト
        /// <summary>
        /// Starts at 1 and changes only through the LengthRatio setter; m_WeightRatio below follows
        /// the same rule through WeightRatio.
        /// </summary>
        private float m_LengthRatio = 1f;                                       // 基礎の長さ（入力した梁の配筋表に対する比率を求め、最も必要な比率を保管する）
        private float m_WeightRatio = 1f;                                       // 基礎の重量（入力した梁の配筋表に対する比率を求め、最も必要な比率を保管する）
        private string m_Code = string.Empty;                                   // 基礎記号
        private string m_Type = "べた基礎";                                     // 基礎のタイプ
        /// <summary>
        /// The BetaL default survives when Info has no Shape key. The constructor still derives the
        /// stirrup shape from it in that case and picks R.
        /// </summary>
        private FootingShapeEnum m_Shape = FootingShapeEnum.BetaL;              // 基礎の断面形状
        /// <summary>
        /// Set from the shape's enum name containing "_W". It is only recomputed when Info supplies
        /// a Shape, so the default BetaL leaves it false.
        /// </summary>
        private bool m_IsDouble = false;                                        // 複筋配置の有無
        /// <summary>
        /// Set from the mere presence of an IsCanti key; the stored value is never read, so a key
        /// whose value is false still turns this on.
        /// </summary>
        private bool m_IsCanti = false;                                         // キャンティレバー配筋の有無
        private bool m_IsLeftCanti = false;                                     // 左側にキャンティレバー配筋するか？
        /// <summary>
        /// Follows the same rule as m_IsCanti: only the presence of an Except key counts, not its
        /// value.
        /// </summary>
        private bool m_Except=false;                                            //検討対象からはずす場合は、true
        
        //
        // --- 基礎の寸法
        private float m_b = 150f;                                               // 横方向の幅
        private float m_bDouble = 270f;                                         // 複筋梁の立ち上がり幅
        private float m_bo = 75f;                                               // 根首幅
        private float m_h1 = 400f;                                              // ハンチ高
        private float m_h2 = 300f;                                              // 根太の高さ
        private float m_h3 = 150f;                                              // 立ち上がりの横幅
        private float m_dh = 0f;                                                // 荷重分担する梁のフカシ高
        /// <summary>
        /// BStart and BIncrement can each be overridden per footing by an Info key of the same
        /// name.
        /// </summary>
        private float m_BStart = 450f;                                          // 基礎BStartは、根太が欠けないように、幅を検討する場合に上書きできるようにしておく （2013/02/11)
        /// <summary>
        /// No Info key sets this or m_BuIncrement, so a footing built from a line starts with 300
        /// and 50 for them until other code assigns them.
        /// </summary>
        private float m_BuStart = 300f;                                         // 基礎BuStart は、根太が欠けないように、幅を検討する場合に上書きできるようにしておく （2013/02/11)
        private float m_BIncrement = 50f;                                       // 基礎BIncrementは、根太が欠けないように、幅を検討する場合に上書きできるようにしておく （2013/02/11)
        private float m_BuIncrement = 50f;                                       // 基礎BuIncrement は、根太が欠けないように、幅を検討する場合に上書きできるようにしておく （2013/02/11)
        /// <summary>
        /// Neither m_Bo nor m_Bs is read from Info in the constructor, so they keep 225 and 150
        /// there.
        /// </summary>
        private float m_Bo = 225f;                                              // 根を除く幅
        private float m_Bs = 150f;                                              // 根の幅
        /// <summary>
        /// The constructor reads this from the B1 key as given and never recomputes it from m_B and
        /// m_b. A footing whose Info changes B but has no B1 key keeps the B1 default of 150; m_B2
        /// behaves the same way with its own key.
        /// </summary>
        private float m_B1 = 150f;                                              // Bからbを引いた値
        private float m_B2 = 150f;                                              // Bを2で除した値
        private float m_B = 450f;                                               // 全幅
        private float m_t = 180f;                                               // ベース厚
        private float m_DeltaS = 50f;                                           // 根太の外面キラーを考慮した場合の増分
        private float m_kt = 50f, m_kb = 70f, m_kl = 60f;                       // スターラップのかぶり
        /// <summary>
        /// The constructor copies the ct and cb keys into separate text fields, not into these four
        /// numbers, so m_ct1, m_cb1, m_ct2 and m_cb2 keep their defaults through construction.
        /// </summary>
        private float m_ct1 = 76f, m_cb1 = 88f;                                 // 複筋梁の場合の主筋の芯かぶり厚上
        private float m_ct2 = 96f, m_cb2 = 108f;                                // 複筋梁の場合の主筋の芯かぶり厚下
        private float m_cl = 70f;                                               // ベース筋のかぶり厚
        private float m_cx = 76f;                                               // 布基礎の場合の立ち上がりと底板が接する位置から外面のキラーまでの距離
        //
        // --- 配筋情報
        private string m_UpperMainBar = string.Empty;                           // 主筋の記号（上図心間）
        /// <summary>
        /// Empty until the UpperMainBar key supplies a bar label. The constructor has no fallback
        /// label for it or for m_LowerMainBar.
        /// </summary>
        private string m_LowerMainBar = string.Empty;                           // 主筋の記号（下図心間）
        /// <summary>
        /// The D10 default only survives the parameterless constructor, because the line-based
        /// constructor sets this to empty when Info has no MidBar key.
        /// </summary>
        private string m_MidBar = "D10";                                        // 中バーの記号
        /// <summary>
        /// Unlike m_MidBar, this keeps D10 when Info has no Stirrup key; m_BaseBar keeps its D10
        /// default the same way.
        /// </summary>
        private string m_Stirrup = "D10";                                       // スターラップの記号
        private string m_BaseBar = "D10";                                       // ベースバー筋の記号
        /// <summary>
        /// Like m_MidBar, this default is replaced by an empty string when the line's Info has no
        /// TransmitBar key.
        /// </summary>
        private string m_TransmitBar = "2-D10";                                 // ベースの力を根太に伝達する鉄筋
        /// <summary>
        /// Always assigned by the line-based constructor, either from the StirrupLength key or by
        /// GetStirrupLength. m_BaseBarLength is filled the same way from BaseBarLength or
        /// GetBaseBarLength.
        /// </summary>
        private float m_StirrupLength = 0f;                                     // スターラップの長さ
        private float m_BaseBarLength = 0f;                                     // ベースバー筋の長さ
        private float m_LoadShareWidth = 0f;                                    // 荷重の負担幅（3.4版で追加。建物周囲の基礎に対して、荷重を負担する梁幅を入力せずに、抜き勾配をもとに自動計算するように変更。そのため、基礎の出力帳票は更新が必要：2014/3/9)
        private bool m_IsVentHole = false;                                      // 通気口の有無
        private LinearBarShapeEnum m_StirrupShape = LinearBarShapeEnum.I;       // スターラップの定着形状
        /// <summary>
        /// No constructor step changes it, so it stays Y unless other code assigns it.
        /// </summary>
        private LinearBarShapeEnum m_BaseBarShape = LinearBarShapeEnum.Y;       // ベースバー筋の定着形状
        private FootingEndEnum m_LeftEnd = FootingEndEnum.Default;              // 始点側の端部処理の種類
        private FootingEndEnum m_RightEnd = FootingEndEnum.Default;             // 終点側の端部処理の種類
        private Footing m_LeftCrossFooting = null;                              // 始点側が交差している基礎
        private Footing m_RightCrossFooting = null;                             // 終点側が交差している基礎
        /// <summary>
        /// The lists from here to m_CnLoad, plus m_MhPlus, m_MhMinus and m_FloorLoad, are null
        /// until the line-based constructor creates them empty, and Dispose sets them back to null.
        /// An instance from the parameterless constructor, or one already disposed, holds null in
        /// all of them.
        /// </summary>
        private List<Wall> m_Walls = null;                                      // 基礎上に存在する壁リスト
        private List<Column> m_Columns = null;                                  // 基礎上に存在する柱リスト
        private List<float> m_Nl = null;                                        // 基礎上に存在する壁の軸線位置リスト
        private List<float[]> m_FloorLoad = null;                               // 伏せ図データを元に求めた積載重量、積雪重量等の面荷重を格納するリスト（2013/03/07)
        private List<Opening> m_Openings = null;                                // 基礎上に存在する開口リスト
        private List<VentHole> m_VentHoles = null;                              // 通気口リスト
        private List<DistributedLoad> m_DsLoad = null;                          // 分布荷重リスト
        private List<ConcentratedLoad> m_CnLoad = null;                         // 集中荷重リスト
        //
        private float m_GpLong = 0f;                                            // 横方向の地耐力
        private float m_GpShort = 0f;                                           // 流れ方向の地耐力
        private float m_Wh = 0f;                                                // 建物固定・非固定荷重の合成荷重
        private float m_Zxy = 0f;                                               // 主筋の配置間隔
        private float m_wb = 0f;                                                // 上載荷重
        //
        // --- 梁の断面算定 
        private List<BeamStress> m_MhPlus =null;                                // MH最大荷重の組み合わせ情報 正側
        private List<BeamStress> m_MhMinus = null;                              // MH最大荷重の組み合わせ情報 負側
        private float m_BeamMLupper = 0f;                                       // L方向最大上筋モーメント
        private float m_BeamMLlower = 0f;                                       // L方向最大下筋モーメント
        private float m_BeamQL = 0f;                                            // L方向最大せん断力
        private float m_BeamMSupper = 0f;                                       // S方向最大上筋モーメント
        private float m_BeamMSlower = 0f;                                       // S方向最大下筋モーメント
        private float m_BeamQS = 0f;                                            // S方向最大せん断力
        private float m_BeamUpperJ = 0f;                                        // 梁の上筋必要応力間隔
        private float m_BeamLowerJ = 0f;                                        // 梁の下筋必要応力間隔
        private float m_BeamUpperAtlOrigin = 0f;                                // L方向出力用最大上筋必要鉄筋量
        private float m_BeamLowerAtlOrigin = 0f;                                // L方向出力用最大下筋必要鉄筋量 
        private float m_BeamUpperAtl = 0f;                                      // L方向最大上筋必要鉄筋量
        private float m_BeamUpperAts = 0f;                                      // S方向最大上筋必要鉄筋量
        private float m_BeamLowerAtl = 0f;                                      // L方向最大下筋必要鉄筋量
        private float m_BeamLowerAts = 0f;                                      // S方向最大下筋必要鉄筋量
        private float m_BeamUpperAtMin = 0f;                                    // 必要最小上筋鉄筋量
        private float m_BeamLowerAtMin = 0f;                                    // 必要最小下筋鉄筋量
        private float m_Alpha = 1f;                                             // 主筋が複筋の場合の下筋のα値
        private float m_bjafsL = 0f;                                            // L方向付着応力度
        private float m_bjafsS = 0f;                                            // S方向付着応力度
        private float m_pwL = 0f;                                               // L方向最大斜張力比せん断補強
        private float m_pwS = 0f;                                               // S方向最大斜張力比せん断補強
        private float m_BeamStirrupAtl = 0f;                                    // L方向最大ストラップ必要鉄筋量
        private float m_BeamStirrupAts = 0f;                                    // S方向最大ストラップ必要鉄筋量
        /// <summary>
        /// Like the other beam section results in this group, this reads 0 after construction,
        /// because neither constructor assigns any of them.
        /// </summary>
        private float m_BeamUpperAt = 0f;                                       // 梁の最大上筋必要鉄筋量
        private float m_BeamLowerAt = 0f;                                       // 梁の最大下筋必要鉄筋量
        private float m_BeamStirrupAt = 0f;                                     // 梁の最大ストラップ必要鉄筋量
        //
        // --- ベースの断面算定
        private float m_BaseSigmaL = 0f;                                        // Ｌ方向地耐力 
        /// <summary>
        /// The base section results also start at 0 and are not touched by either constructor.
        /// </summary>
        private float m_BaseSigmaS = 0f;                                        // Ｓ方向地耐力 
        private float m_BaseML = 0f;                                            // Ｌ方向モーメント
        private float m_BaseQL = 0f;                                            // Ｌ方向せん断力
        private float m_BaseMS = 0f;                                            // Ｓ方向モーメント
        private float m_BaseQS = 0f;                                            // Ｓ方向せん断力
        private float m_BaseJ = 0f;                                             // ベース筋の応力間隔
        private float m_BaseAtl = 0f;                                           // 必要ベース筋(Ｌ方向)
        private float m_BaseAts = 0f;                                           // 必要ベース筋(Ｓ方向)
        private float m_BaseAt=0f;                                              // 必要ベース筋（短辺、長辺のうち筋量の大きい方）
        private float m_BaseCll = 0f;                                           // (Ｌ方向)
        private float m_BaseCls = 0f;                                           // (Ｓ方向)
        private float m_BaseCl=0f;                                              // (ベース筋)のコンクリートt=10cm相当の余裕
        private float m_BasePitchByAt = 0f;                                     // 断面算定から計算したベース筋間隔
        private float m_BasePitchByCl = 0f;                                     // かぶりの条件から計算したベース筋間隔
        //
        private float m_MtotalLeftPlus = 0f;                                    // 全基礎複合モーメント(左：プラス-MH:B)
        private float m_MtotalRightPlus = 0f;                                   // 全基礎複合モーメント(右：プラス-MH:B)
        private float m_MtotalLeftMinus = 0f;                                   // 全基礎複合モーメント(左：マイナス-MH:B)
        private float m_MtotalRightMinus = 0f;                                  // 全基礎複合モーメント(右：マイナス-MH:B)
        private float m_TotalLength = 0f;                                       // 全長さ
        private float m_RleftPlus = 0f;                                         // 左R反力
        private float m_RrightPlus = 0f;                                        // 右R反力
        private float m_RleftMinus = 0f;                                        // 左R反力
        private float m_RrightMinus = 0f;                                       // 右R反力
        /// <summary>
        /// Null after construction. Neither constructor allocates it or the four plus and minus
        /// float arrays that follow.
        /// </summary>
        private string[] m_Parray = null;                                       // 荷重条件の表示用データ
        private float[] m_QarrayPlus = null;
        private float[] m_MarrayPlus = null;
        private float[] m_QarrayMinus = null;
        private float[] m_MarrayMinus = null;
        //
        private string m_MainBarLong = string.Empty;                            // 明細書などに表示する長辺の主筋記号
        private string m_MainBarShort = string.Empty;                           // 明細書などに表示する短辺の主筋記号

        // --- 基礎スパン表が使用出来る場合に必要な情報 （2012/01/20）
        private string m_SpanTableLocation="";                                  //  基礎スパン表から該当のスパン表の位置（1_1_1：図面番号_通り芯番号_通り芯位置）を抽出するときのカギとなる文字列
        private float m_SpanL = 0f;                                             // 梁幅方向の支持スパン表
        private float m_SpanS = 0f;                                             // 流れ方向の支持スパン長さ
        private Lambda m_Lambda = null;                                         // 入力した基礎形状から、算出される基礎情報を取得するためのラムダブロック。
        private string m_BeamType = string.Empty;                               // ラムダによって尽くられた文字列
        private float m_Nr = 0f;                                                // Nr算出用の配筋情報    （梁幅方向）
        private float m_Nc = 0f;                                                // Nc算出用の配筋情報    （梁幅方向）
        private float m_Lw = 0f;                                                // Lw
        private float m_Rgk = 0f;                                               // Rgk
        private string[] m_BeamParameter = null;                                // 梁に関するデータ
        private string[] m_BaseParameter = null;                                // ベースに関するデータ

        // --- 帳票用
        private Drawing m_Drawing = null;                                       // 図面        
        private PointF m_Origin = PointF.Empty;                                 // 開始位置 

        //
        private string m_Layer = DxfLayerEnum.FOOTING.ToString();               // DXF用のレイヤ名
        /// <summary>
        /// Holds the enum member's name as text, here Solid, not the enum value itself.
        /// </summary>
        private string m_LineType =  LineTypeEnum.Solid.ToString();             // DXF用の線種名
        /// <summary>
        /// The style name and m_TextHeight are independent fields, so changing one does not change
        /// the other.
        /// </summary>
        private string m_TextStyle = "2.5x2.5";                                 // DXF文字スタイルサイズ
        private float m_TextHeight = 2.5f;                                      // DXF用文字サイズ
        /// <summary>
        /// Created for each instance at construction, even by the parameterless constructor, and
        /// Dispose leaves it in place.
        /// </summary>
        private StringBuilder m_Result = new StringBuilder();                   // 計産書用の帳票出力
        /// <summary>
        /// Starts false; neither constructor nor Dispose changes it.
        /// </summary>
        private bool m_Done = false;                                            // 計算完了のフラグ

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// Leaves m_LObject, m_Fd and every list null and all other fields at their declared
        /// defaults. Geometry properties such as Start, Length or IsHorizontal therefore need
        /// LObject set before they are read.
        /// </summary>
        public Footing()
        {
        }

        /// <summary>
        /// Builds a footing from one drawing line, and the order of its steps matters. Dimensions
        /// and bar labels are read from Info before GetStirrupLength and GetBaseBarLength run, so
        /// any of those fields they read already holds the Info value. The stirrup shape is chosen
        /// only after m_Shape is final. Keys missing from Info keep field defaults, except MidBar
        /// and TransmitBar, which become empty. The lists are created last.
        /// </summary>
        public Footing(Fd fd, DrawingPanel dp, LineObject footing)
        {
            // --- 親図面の割当
            m_Fd = fd;

            // --- 基礎の線分
            m_LObject = footing;
            // Stores the endpoints in the order the line's Left and Right give them. The Start and
            // End properties sort them later, while Sx, Sy, Ex and Ey return them unsorted.
            m_Start = m_LObject.Left;
            m_End = m_LObject.Right;

            // --- 名称
            m_Name = m_LObject.Name;
            // --- 位置
            m_Location = Fd.GetLineLocation(dp, m_LObject, false);
            // --- 範囲
            m_Range = Fd.GetLineRange(dp, m_LObject, false);
            // --- 長さ
            m_Length = m_LObject.GetLength();

            // --- 梁の位置が最適範囲の上のほうにある場合は全て下向きの配筋
            PolygonLocationEnum location = PolygonLocationEnum.PG_BOTTOM_LEFT;
            // Default before the outline check: PG_BOTTOM_LEFT for a horizontal line, PG_LEFT for
            // a vertical one. The bottom-outer test below treats both defaults as true, so
            // orientation alone never makes m_IsBottomOuter false.
            if (!m_LObject.IsHorizontal) location = PolygonLocationEnum.PG_LEFT;

            // --- 梁がいずれの辺に属しているか？
            PolygonObject outline = m_Fd.GetOutline(dp);
            // Only the line's midpoint is classified against the outline polygon; the endpoints
            // play no part in the location.
            PolygonLocationEnum gLoc = outline.GetLocation(m_LObject.MidPoint);
            // Only a location whose enum name contains "Side" replaces the default. Neither
            // default name contains "Side", so a replacement here is the one case that leads to
            // m_IsBottomOuter being false.
            if (gLoc.ToString().IndexOf("Side") != -1) location = gLoc;
            m_IsBottomOuter = (location == PolygonLocationEnum.PG_BOTTOM_LEFT || location == PolygonLocationEnum.PG_LEFT);

            // --- 記号
            if (m_LObject.Info.ContainsKey("Code")) m_Code = m_LObject.Info["Code"].ToString();

            // --- タイプ
            if (m_LObject.Info.ContainsKey("Type")) m_Type = m_LObject.Info["Type"].ToString();

            // --- タイプ別寸法情報
            if (m_LObject.Info.ContainsKey("Shape"))
            {
                // Enum.Parse throws ArgumentException if the stored text is not a FootingShapeEnum
                // member name. It is case-sensitive in this overload and also accepts numeric text
                // as the underlying value.
                m_Shape = (FootingShapeEnum)Enum.Parse(typeof(FootingShapeEnum), m_LObject.Info["Shape"].ToString());
                // A shape name containing "_W" marks double reinforcement; the same substring test
                // later picks the H stirrup shape.
                m_IsDouble = (m_Shape.ToString().IndexOf("_W") != -1);
            }
            m_IsCanti = (m_LObject.Info.ContainsKey("IsCanti"));
            m_Except = (m_LObject.Info.ContainsKey("Except"));


            // Each of these keys overrides its default only when present. Unlike B and cl, they
            // are converted without an IsNumeric check, so Convert.ToSingle throws FormatException
            // on text that is not a number.
            if (m_LObject.Info.ContainsKey("b")) m_b = Convert.ToSingle(m_LObject.Info["b"]);
            if (m_LObject.Info.ContainsKey("h1")) m_h1 = Convert.ToSingle(m_LObject.Info["h1"]);
            if (m_LObject.Info.ContainsKey("h2")) m_h2 = Convert.ToSingle(m_LObject.Info["h2"]);
            if (m_LObject.Info.ContainsKey("h3")) m_h3 = Convert.ToSingle(m_LObject.Info["h3"]);
            if (m_LObject.Info.ContainsKey("dh")) m_dh = Convert.ToSingle(m_LObject.Info["dh"]);
            if (m_LObject.Info.ContainsKey("BStart")) m_BStart = Convert.ToSingle(m_LObject.Info["BStart"]);
            if (m_LObject.Info.ContainsKey("BIncrement")) m_BIncrement = Convert.ToSingle(m_LObject.Info["BIncrement"]);
            
            // "B" may hold non-numeric text. In that case it is skipped and the default full width
            // of 450 stays. The panel stores an emptied cl as "", which likewise keeps the default.
            if (m_LObject.Info.ContainsKey("B")) if (Information.IsNumeric(m_LObject.Info["B"])) m_B = Convert.ToSingle(m_LObject.Info["B"]);
            if (m_LObject.Info.ContainsKey("cl")) if (Information.IsNumeric(m_LObject.Info["cl"])) m_cl = Convert.ToSingle(m_LObject.Info["cl"]);

            
            if (m_LObject.Info.ContainsKey("B1")) m_B1 = Convert.ToSingle(m_LObject.Info["B1"]);
            if (m_LObject.Info.ContainsKey("B2")) m_B2 = Convert.ToSingle(m_LObject.Info["B2"]);
            // t, DeltaS and the covers kt, kb and kl follow the same present-key override. The
            // shared StirrupKt, StirrupKb and StirrupKl settings are not consulted here.
            if (m_LObject.Info.ContainsKey("t")) m_t = Convert.ToSingle(m_LObject.Info["t"]);
            if (m_LObject.Info.ContainsKey("DeltaS")) m_DeltaS = Convert.ToSingle(m_LObject.Info["DeltaS"]);
            if (m_LObject.Info.ContainsKey("kt")) m_kt = Convert.ToSingle(m_LObject.Info["kt"]);
            if (m_LObject.Info.ContainsKey("kb")) m_kb = Convert.ToSingle(m_LObject.Info["kb"]);
            if (m_LObject.Info.ContainsKey("kl")) m_kl = Convert.ToSingle(m_LObject.Info["kl"]);
            // These two values are copied as text through ToString with no numeric conversion, so
            // any string is accepted at this step.
            if (m_LObject.Info.ContainsKey("ct")) ctString = m_LObject.Info["ct"].ToString();
            if (m_LObject.Info.ContainsKey("cb")) cbString = m_LObject.Info["cb"].ToString();

            // --- 主筋(上側)
            if (m_LObject.Info.ContainsKey("UpperMainBar")) m_UpperMainBar = m_LObject.Info["UpperMainBar"].ToString();

            // --- 主筋(下側)
            if (m_LObject.Info.ContainsKey("LowerMainBar")) m_LowerMainBar = m_LObject.Info["LowerMainBar"].ToString();


            // --- オプションの中バー
            if (m_LObject.Info.ContainsKey("MidBar")) m_MidBar = m_LObject.Info["MidBar"].ToString(); else m_MidBar = string.Empty;

            // --- スターラップ
            if (m_LObject.Info.ContainsKey("Stirrup")) m_Stirrup = m_LObject.Info["Stirrup"].ToString();

            // --- 根太を伝達する配筋
            if (m_LObject.Info.ContainsKey("TransmitBar")) m_TransmitBar = m_LObject.Info["TransmitBar"].ToString(); else m_TransmitBar = string.Empty;

            // --- ベースバー筋
            if (m_LObject.Info.ContainsKey("BaseBar")) m_BaseBar = m_LObject.Info["BaseBar"].ToString();

            // --- スターラップの長さ
            if (m_LObject.Info.ContainsKey("StirrupLength")) m_StirrupLength = Convert.ToSingle(m_LObject.Info["StirrupLength"]); else m_StirrupLength = this.GetStirrupLength();

            // --- ベースバー筋の長さ
            if (m_LObject.Info.ContainsKey("BaseBarLength")) m_BaseBarLength = Convert.ToSingle(m_LObject.Info["BaseBarLength"]); else m_BaseBarLength = this.GetBaseBarLength();

            // --- スターラップの形状
            if (m_Shape == FootingShapeEnum.BetaL) m_StirrupShape = LinearBarShapeEnum.R;
            else if (m_Shape.ToString().IndexOf("_W") != -1) m_StirrupShape = LinearBarShapeEnum.H;
            else m_StirrupShape = LinearBarShapeEnum.I;

            // --- 基礎スパン表が使用出来る場合に必要な情報 （2012/01/20）
            if (m_Fd.UseSpanTable) m_SpanTableLocation = m_Fd.GetFootingLocation(dp, m_LObject);

            // --- リストの初期化       
            m_Walls = new List<Wall>();
            m_Columns = new List<Column>();
            m_Nl = new List<float>();
            m_Openings = new List<Opening>();
            m_VentHoles = new List<VentHole>();
            m_DsLoad = new List<DistributedLoad>();
            m_CnLoad = new List<ConcentratedLoad>();
            m_MhPlus = new List<BeamStress>();
            m_MhMinus = new List<BeamStress>();
            m_FloorLoad = new List<float[]>();

        }

        #endregion


        #region ディスポーザ

        /// <summary>
        /// Drops the references to the ten lists and nothing else. The line object, parent drawing,
        /// result builder and every scalar field stay as they were. A second call just assigns null
        /// again, and any later code that adds to these lists meets null.
        /// </summary>
        public void Dispose()
        {
            m_Walls = null;
            m_Columns = null;
            m_Nl = null;
            m_Openings = null;
            m_VentHoles = null;
            m_DsLoad = null;
            m_CnLoad = null;
            m_MhPlus = null;
            m_MhMinus = null;
            m_FloorLoad = null;
        }
        #endregion


        #region 共通のプロパティ 按分荷重計算方法

        /// <summary>
        /// Static, so one value is shared by every Footing; setting it while working on one footing
        /// changes it for all of them. The same holds for every static property that follows.
        /// </summary>
        public static CalcRangeEnum CalcRange
        {
            get { return m_CalcRange; }
            set { m_CalcRange = value; }
        }
        public static FootingEndStatusEnum OuterEnd
        {
            get { return m_OuterEnd; }
            set { m_OuterEnd = value; }
        }

        public static FootingLoadEnum DesignLoad
        {
            get
            {
                return m_DesignLoad;
            }
            set
            {
                m_DesignLoad = value;
            }
        }
        #endregion


        #region 共通のプロパティ 単スパン時の反力モーメント時の支持方法

        /// <summary>
        /// Held apart from MultiSpanStress. Choosing which of the two applies is left to the
        /// calling code; neither property refers to the other.
        /// </summary>
        public static SingleSpanStressEnum SingleSpanStress
        {
            get
            {
                return m_SingleSpanStress;
            }
            set
            {
                m_SingleSpanStress = value;
            }
        }
        #endregion


        #region 共通のプロパティ 連続スパン時の反力モーメント時の支持方法

        public static MultiSpanStressEnum MultiSpanStress
        {
            get
            {
                return m_MultiSpanStress;
            }
            set
            {
                m_MultiSpanStress = value;
            }
        }
        #endregion


        #region 共通のプロパティ 最大支持間隔

        public static float AlphaMax
        {
            get
            {
                return m_AlphaMax;
            }
            set
            {
                m_AlphaMax = value;
            }
        }
        #endregion


        #region 共通のプロパティ 地盤の種類

        public static string SoilType
        {
            get
            {
                return m_SoilType;
            }
            set
            {
                m_SoilType = value;
            }
        }
        #endregion


        #region 共通のプロパティ 基礎の種類

        /// <summary>
        /// This shared setting is separate from each instance's m_Type, which the constructor reads
        /// from the Type key, so changing one does not change the other.
        /// </summary>
        public static string FootingType
        {
            get
            {
                return m_FootingType;
            }
            set
            {
                m_FootingType = value;
            }
        }
        #endregion


        #region 共通のプロパティ 地耐力

        /// <summary>
        /// A single shared value. This setter does not write to any footing's m_GpLong or
        /// m_GpShort.
        /// </summary>
        public static float SoilCapacity
        {
            get
            {
                return m_SoilCapacity;
            }
            set
            {
                m_SoilCapacity = value;
            }
        }
        #endregion


        #region 共通のプロパティ 標準根太

        public static float StandardHeight
        {
            get
            {
                return m_StandardHeight;
            }
            set
            {
                m_StandardHeight = value;
            }
        }
        #endregion


        #region 共通のプロパティ 標準土間天端高

        public static float StandardDepth
        {
            get
            {
                return m_StandardDepth;
            }
            set
            {
                m_StandardDepth = value;
            }
        }
        #endregion


        #region 共通のプロパティ 標準床高

        public static float StandardSlabLevel
        {
            get
            {
                return m_StandardSlabLevel;
            }
            set
            {
                m_StandardSlabLevel = value;
            }
        }
        #endregion


        #region 共通のプロパティ 床厚

        public static float StandardSlabThickness
        {
            get
            {
                return m_StandardSlabThickness;
            }
            set
            {
                m_StandardSlabThickness = value;
            }
        }
        #endregion


        #region 共通のプロパティ 基礎厚

        public static float StandardBaseThickness
        {
            get
            {
                return m_StandardBaseThickness;
            }
            set
            {
                m_StandardBaseThickness = value;
            }
        }
        #endregion


        #region 共通のプロパティ 標準通気口サイズ

        /// <summary>
        /// Separate from VentHoleSize; setting either one leaves the other unchanged.
        /// </summary>
        public static SizeF StandardVentHoleSize
        {
            get
            {
                return m_StandardVentHoleSize;
            }
            set
            {
                m_StandardVentHoleSize = value;
            }
        }
        #endregion


        #region 共通のプロパティ ベース厚

        public static float LevelingConcreteThickness
        {
            get
            {
                return m_LevelingConcreteThickness;
            }
            set
            {
                m_LevelingConcreteThickness = value;
            }
        }
        #endregion


        #region 共通のプロパティ レベリングコン増し長さ

        public static float LevelingConcreteExtLength
        {
            get
            {
                return m_LevelingConcreteExtLength;
            }
            set
            {
                m_LevelingConcreteExtLength = value;
            }
        }


        #endregion


        #region 共通のプロパティ 割栗石

        public static float CobbleStoneThickness
        {
            get
            {
                return m_CobbleStoneThickness;
            }
            set
            {
                m_CobbleStoneThickness = value;
            }
        }
        #endregion


        #region 共通のプロパティ コンクリートの種類

        public static string ConcreteType
        {
            get
            {
                return m_ConcreteType;
            }
            set
            {
                m_ConcreteType = value;
            }
        }
        #endregion


        #region 共通のプロパティ 設計基準強度

        /// <summary>
        /// Fcl, Fcs, Fsl, Fss, falU, fasU, falL and fasL are all recomputed from this value on each
        /// read. Setting Fc therefore takes effect at once, with no cached values to refresh.
        /// </summary>
        public static float Fc
        {
            get
            {
                return m_Fc;
            }
            set
            {
                m_Fc = value;
            }
        }
        #endregion


        #region 共通のプロパティ コンクリートの圧縮許容応力度(長)

        /// <summary>
        /// Fc divided by 3. For Fc = 21 this gives 7, and Fcs then doubles it to 14.
        /// </summary>
        public static float Fcl
        {
            get
            {
                return Footing.Fc / 3f;
            }
        }
        #endregion


        #region 共通のプロパティ コンクリートの圧縮許容応力度(短)

        /// <summary>
        /// Twice Fcl, so two thirds of Fc; Fc = 24 gives 8 for Fcl and 16 here.
        /// </summary>
        public static float Fcs
        {
            get
            {
                return 2 * Footing.Fcl;
            }
        }
        #endregion


        #region 共通のプロパティ コンクリートのせん断許容応力度(長)

        /// <summary>
        /// Takes the smaller of Fc/30 and 0.49 + Fc/100. The two meet at Fc = 21, where both give
        /// 0.7. Below that Fc/30 governs: Fc = 18 gives 0.6 against 0.67. Above it the linear form
        /// governs: Fc = 24 gives 0.73 against 0.8.
        /// </summary>
        public static float Fsl
        {
            get
            {
                float a = Footing.Fc / 30f;
                float b = 0.49f + Footing.Fc / 100f;
                // On a tie the fall-through returns b, which equals a then, so the result is the
                // same either way.
                if (a < b) return a;
                return b;
            }
        }
        #endregion


        #region 共通のプロパティ コンクリートのせん断許容応力度(短)

        /// <summary>
        /// One and a half times Fsl. With Fc = 21, Fsl is 0.7 and this is 1.05; with Fc = 24, Fsl
        /// is 0.73 and this is about 1.095.
        /// </summary>
        public static float Fss
        {
            get
            {
                return (float)1.5 * Footing.Fsl;
            }
        }
        #endregion


        #region 共通のプロパティ 細い方の鉄筋

        public static string SmallBar
        {
            get
            {
                return m_SmallBar;
            }
            set
            {
                m_SmallBar = value;
            }
        }
        #endregion


        #region 共通のプロパティ 太い方の鉄筋

        public static string LargeBar
        {
            get
            {
                return m_LargeBar;
            }
            set
            {
                m_LargeBar = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋及び腹筋の許容応力度 引張(長)

        /// <summary>
        /// Stored as set, not derived from Fc like the concrete stresses. ftsSmall, ftlLarge and
        /// ftsLarge are plain stored values in the same way.
        /// </summary>
        public static float ftlSmall
        {
            get
            {
                return m_ftlSmall;
            }
            set
            {
                m_ftlSmall = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋及び腹筋の許容応力度 引張(短)

        public static float ftsSmall
        {
            get
            {
                return m_ftsSmall;
            }
            set
            {
                m_ftsSmall = value;
            }
        }
        #endregion


        #region 共通のプロパティ 補強筋の許容応力度 引張(長)

        public static float ftlLarge
        {
            get
            {
                return m_ftlLarge;
            }
            set
            {
                m_ftlLarge = value;
            }
        }
        #endregion


        #region 共通のプロパティ 補強筋の許容応力度 引張(短)

        public static float ftsLarge
        {
            get
            {
                return m_ftsLarge;
            }
            set
            {
                m_ftsLarge = value;
            }
        }
        #endregion


        #region 共通のプロパティ 引張許容応力度の式による計算値(長)

        /// <summary>
        /// Takes the smaller of Fc/15 and 0.9 + 0.026666667·Fc, which cross at Fc = 22.5 where both
        /// give 1.5. Fc = 21 compares 1.4 with 1.46 and returns 1.4. Fc = 24 compares 1.6 with 1.54
        /// and returns 1.54.
        /// </summary>
        public static float falU
        {
            get
            {
                float a = Footing.Fc / 15f;
                float b = 0.9f + 0.026666667f * Footing.Fc;
                if (a < b) return a;
                return b;
            }
        }
        #endregion


        #region 共通のプロパティ 引張許容応力度の式による計算値(短)

        /// <summary>
        /// 1.5 times falU, so Fc = 21 gives 2.1 and Fc = 24 gives 2.31.
        /// </summary>
        public static float fasU
        {
            get
            {
                return 1.5f * Footing.falU;
            }
        }
        #endregion


        #region 共通のプロパティ 引張許容応力度の式による計算値(長)

        /// <summary>
        /// Takes the smaller of Fc/10 and 1.35 + 0.04·Fc, which also cross at Fc = 22.5, where both
        /// give 2.25. Fc = 21 returns 2.1 and Fc = 24 returns 2.31.
        /// </summary>
        public static float falL
        {
            get
            {
                float a = Footing.Fc / 10f;
                float b = 1.35f + 0.04f * Footing.Fc;
                if (a < b) return a;
                return b;
            }
        }
        #endregion


        #region 共通のプロパティ 付着許容応力度の式による計算値(短)

        /// <summary>
        /// 1.5 times falL, for example 3.15 for Fc = 21.
        /// </summary>
        public static float fasL
        {
            get
            {
                return (float)1.5 * Footing.falL;
            }
        }
        #endregion


        #region 共通のプロパティ RC造の単位体積重量

        public static float SgRc
        {
            get
            {
                return m_SgRc;
            }
            set
            {
                m_SgRc = value;
            }
        }
        #endregion


        #region 共通のプロパティ 無筋コンクリートの重量

        public static float SgC
        {
            get
            {
                return m_SgC;
            }
            set
            {
                m_SgC = value;
            }
        }
        #endregion


        #region 共通のプロパティ 土の単位体積量

        public static float SgSoil
        {
            get
            {
                return m_SgSoil;
            }
            set
            {
                m_SgSoil = value;
            }
        }
        #endregion


        #region 共通のプロパティ 静止土圧係数 Ka=1-sin()

        /// <summary>
        /// Returned exactly as set. The getter evaluates no sine of any angle, so the caller
        /// supplies the finished coefficient.
        /// </summary>
        public static float EarthPressureCoef
        {
            get
            {
                return m_EarthPressureCoef;
            }
            set
            {
                m_EarthPressureCoef = value;
            }
        }
        #endregion


        #region 共通のプロパティ 外部にはみ出したベース長さの比率

        public static float BaseExtRatio
        {
            get
            {
                return m_BaseExtRatio;
            }
            set
            {
                m_BaseExtRatio = value;
            }
        }
        #endregion


        #region 共通のプロパティ ベース幅の最大寸法

        public static float BaseMax
        {
            get
            {
                return m_BaseMax;
            }
            set
            {
                m_BaseMax = value;
            }
        }
        #endregion


        #region 共通のプロパティ スターラップピッチ最大値

        /// <summary>
        /// The four pitch limits are independent stored values; setting a maximum does not adjust
        /// the matching minimum, or the other way round.
        /// </summary>
        public static float StirrupPitchMax
        {
            get
            {
                return m_StirrupPitchMax;
            }
            set
            {
                m_StirrupPitchMax = value;
            }
        }
        #endregion


        #region 共通のプロパティ スターラップピッチ最小値

        public static float StirrupPitchMin
        {
            get
            {
                return m_StirrupPitchMin;
            }
            set
            {
                m_StirrupPitchMin = value;
            }
        }
        #endregion


        #region 共通のプロパティ ベースバー筋ピッチ最大値

        public static float BaseBarPitchMax
        {
            get
            {
                return m_BaseBarPitchMax;
            }
            set
            {
                m_BaseBarPitchMax = value;
            }
        }
        #endregion


        #region 共通のプロパティ ベースバー筋ピッチ最小値
        public static float BaseBarPitchMin
        {
            get
            {
                return m_BaseBarPitchMin;
            }
            set
            {
                m_BaseBarPitchMin = value;
            }
        }
        #endregion


        #region 共通のプロパティ スターラップかぶり上

        /// <summary>
        /// These shared cover settings are not linked to the instance fields m_kt, m_kb and m_kl.
        /// Each footing fills those fields from its own Info keys or their defaults.
        /// </summary>
        public static float StirrupKt
        {
            get
            {
                return m_StirrupKt;
            }
            set
            {
                m_StirrupKt = value;
            }
        }

        #endregion


        #region 共通のプロパティ スターラップかぶり下

        public static float StirrupKb
        {
            get
            {
                return m_StirrupKb;
            }
            set
            {
                m_StirrupKb = value;
            }
        }
        #endregion


        #region 共通のプロパティ スターラップかぶり左右
        public static float StirrupKl
        {
            get
            {
                return m_StirrupKl;
            }
            set
            {
                m_StirrupKl = value;
            }
        }
        #endregion


        #region 共通のプロパティ スターラップかぶり左右

        public static float StirrupKs
        {
            get
            {
                return m_StirrupKs;
            }
            set
            {
                m_StirrupKs = value;
            }
        }
        #endregion


        #region 共通のプロパティ スターラップかぶり左右

        public static float StirrupKsDouble
        {
            get
            {
                return m_StirrupKsDouble;
            }
            set
            {
                m_StirrupKsDouble = value;
            }
        }
        #endregion


        #region 共通のプロパティ 根太を伝達する鉄筋かぶり
        public static float TransmitBarKs
        {
            get
            {
                return m_TransmitBarKs;
            }
            set
            {
                m_TransmitBarKs = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋(上側)の図心位置
        public static float UpperBarCenter
        {
            get
            {
                return m_UpperBarCenter;
            }
            set
            {
                m_UpperBarCenter = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋(下側)の図心位置
        public static float LowerBarCenter
        {
            get
            {
                return m_LowerBarCenter;
            }
            set
            {
                m_LowerBarCenter = value;
            }
        }
        #endregion


        #region 共通のプロパティ 複筋主筋(上側)の図心位置
        public static float DualUpperBarCenter
        {
            get
            {
                return m_DualUpperBarCenter;
            }
            set
            {
                m_DualUpperBarCenter = value;
            }
        }
        #endregion


        #region 共通のプロパティ 複筋主筋(下側)の図心位置
        public static float DualLowerBarCenter
        {
            get
            {
                return m_DualLowerBarCenter;
            }
            set
            {
                m_DualLowerBarCenter = value;
            }
        }
        #endregion


        #region 共通のプロパティ 複筋主筋(双方)の図心位置

        public static float DoubleBarCenter
        {
            get
            {
                return m_DoubleBarCenter;
            }
            set
            {
                m_DoubleBarCenter = value;
            }
        }
        #endregion


        #region 共通のプロパティ 複筋主筋(双方)のピッチ
        public static float DualMainBarPitch
        {
            get
            {
                return m_DualMainBarPitch;
            }
            set
            {
                m_DualMainBarPitch = value;
            }
        }
        #endregion


        #region 共通のプロパティ 複筋主筋(上側)の立ち上がり走行方向のピッチ
        public static float UpperBarCenterFromStpTop
        {
            get
            {
                return m_UpperBarCenterFromStpTop;
            }
            set
            {
                m_UpperBarCenterFromStpTop = value;
            }
        }
        #endregion


        #region 共通のプロパティ 複筋主筋(下側)の立ち上がり走行方向のピッチ
        public static float LowerBarCenterFromStpBottom
        {
            get
            {
                return m_LowerBarCenterFromStpBottom;
            }
            set
            {
                m_LowerBarCenterFromStpBottom = value;
            }
        }
        #endregion


        #region 共通のプロパティ スターラップピッチ丸め単位
        public static float StirrupPitchRound
        {
            get
            {
                return m_StirrupPitchRound;
            }
            set
            {
                m_StirrupPitchRound = value;
            }
        }
        #endregion


        #region 共通のプロパティ ベースバー筋ピッチ丸め単位
        public static float BaseBarPitchRound
        {
            get
            {
                return m_BaseBarPitchRound;
            }
            set
            {
                m_BaseBarPitchRound = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋最小鉄筋径
        /// <summary>
        /// Held as a bar label string, like MainBarMax, not as a numeric diameter.
        /// </summary>
        public static string MainBarMin
        {
            get
            {
                return m_MainBarMin;
            }
            set
            {
                m_MainBarMin = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋最大鉄筋径
        public static string MainBarMax
        {
            get
            {
                return m_MainBarMax;
            }
            set
            {
                m_MainBarMax = value;
            }
        }
        #endregion


        #region 共通のプロパティ 梁の断面算定で必要鉄筋量が配筋表より小さい場合に最小値を採用するか？

        public static bool UseBeamAtMin
        {
            get
            {
                return m_UseBeamAtMin;
            }
            set
            {
                m_UseBeamAtMin = value;
            }
        }
        #endregion


        #region 共通のプロパティ スターラップのOption
        public static bool HasStirrupHook
        {
            get
            {
                return m_HasStirrupHook;
            }
            set
            {
                m_HasStirrupHook = value;
            }
        }
        #endregion


        #region 共通のプロパティ ベースバー筋のOption

        public static bool HasBaseBarHook
        {
            get
            {
                return m_HasBaseBarHook;
            }
            set
            {
                m_HasBaseBarHook = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋の配筋パターン(Ｌ方向・Ｓ方向同一)

        public static bool IsMainBarDualSame
        {
            get
            {
                return m_IsMainBarDualSame;
            }
            set
            {
                m_IsMainBarDualSame = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋の配筋パターン(全断面同一)

        public static bool IsMainBarSame
        {
            get
            {
                return m_IsMainBarSame;
            }
            set
            {
                m_IsMainBarSame = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋・中筋の配置間隔をセンター指定とするか否か。

        public static bool UseBarCenter
        {
            get
            {
                return m_UseBarCenter;
            }
            set
            {
                m_UseBarCenter = value;
            }
        }
        #endregion


        #region 共通のプロパティ 応力算定間を鉄筋量が合致する位置で締結するか否か

        public static bool IsFulcrumCrossPoint
        {
            get
            {
                return m_IsFulcrumCrossPoint;
            }
            set
            {
                m_IsFulcrumCrossPoint = value;
            }
        }
        #endregion


        #region 共通のプロパティ 単位化するか否か
        public static bool UseUnit
        {
            get
            {
                return m_UseUnit;
            }
            set
            {
                m_UseUnit = value;
            }
        }
        #endregion


        #region 共通のプロパティ 主筋(上側・下側の両方）を継ぐか、

        public static bool JointMainBar
        {
            get
            {
                return m_JointMainBar;
            }
            set
            {
                m_JointMainBar = value;
            }
        }
        #endregion


        #region 共通のプロパティ 中筋を継ぐか否か
        public static bool JointMidBar
        {
            get
            {
                return m_JointMidBar;
            }
            set
            {
                m_JointMidBar = value;
            }
        }
        #endregion


        #region 共通のプロパティ 連絡筋を継ぐか否か
        public static bool JointTransmitBar
        {
            get
            {
                return m_JointTransmitBar;
            }
            set
            {
                m_JointTransmitBar = value;
            }
        }
        #endregion


        #region 共通のプロパティ 単位長さ―詳細ビューを想定
        public static float UnitMaxLength
        {
            get
            {
                return m_UnitMaxLength;
            }
            set
            {
                m_UnitMaxLength = value;
            }
        }
        #endregion


        #region 共通のプロパティ D10の現場切り長さ

        /// <summary>
        /// There is one property for each bar size from D10 to D25. None of these accessors looks a
        /// length up by bar label; each returns its own stored value.
        /// </summary>
        public static float CutLengthD10
        {
            get
            {
                return m_CutLengthD10;
            }
            set
            {
                m_CutLengthD10 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D13の現場切り長さ

        public static float CutLengthD13
        {
            get
            {
                return m_CutLengthD13;
            }
            set
            {
                m_CutLengthD13 = value;
            }
        }

        #endregion


        #region 共通のプロパティ D16の現場切り長さ

        public static float CutLengthD16
        {
            get
            {
                return m_CutLengthD16;
            }
            set
            {
                m_CutLengthD16 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D19の現場切り長さ
        public static float CutLengthD19
        {
            get
            {
                return m_CutLengthD19;
            }
            set
            {
                m_CutLengthD19 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D22の現場切り長さ

        public static float CutLengthD22
        {
            get
            {
                return m_CutLengthD22;
            }
            set
            {
                m_CutLengthD22 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D25の現場切り長さ

        public static float CutLengthD25
        {
            get
            {
                return m_CutLengthD25;
            }
            set
            {
                m_CutLengthD25 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D10の重ね長さ
        /// <summary>
        /// The lap, straight-joint and CJoint lengths follow the same six-size pattern as the cut
        /// lengths, each a plain shared value per bar size.
        /// </summary>
        public static float LapLengthD10
        {
            get
            {
                return m_LapLengthD10;
            }
            set
            {
                m_LapLengthD10 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D13の重ね長さ

        public static float LapLengthD13
        {
            get
            {
                return m_LapLengthD13;
            }
            set
            {
                m_LapLengthD13 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D16の重ね長さ

        public static float LapLengthD16
        {
            get
            {
                return m_LapLengthD16;
            }
            set
            {
                m_LapLengthD16 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D19の重ね長さ
        public static float LapLengthD19
        {
            get
            {
                return m_LapLengthD19;
            }
            set
            {
                m_LapLengthD19 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D22の重ね長さ

        public static float LapLengthD22
        {
            get
            {
                return m_LapLengthD22;
            }
            set
            {
                m_LapLengthD22 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D25の重ね長さ

        public static float LapLengthD25
        {
            get
            {
                return m_LapLengthD25;
            }
            set
            {
                m_LapLengthD25 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D10の直線継ぎ手長さ

        public static float SJointLengthD10
        {
            get
            {
                return m_SJointLengthD10;
            }
            set
            {
                m_SJointLengthD10 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D13の直線継ぎ手長さ
        public static float SJointLengthD13
        {
            get
            {
                return m_SJointLengthD13;
            }
            set
            {
                m_SJointLengthD13 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D16の直線継ぎ手長さ

        public static float SJointLengthD16
        {
            get
            {
                return m_SJointLengthD16;
            }
            set
            {
                m_SJointLengthD16 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D19の直線継ぎ手長さ
        public static float SJointLengthD19
        {
            get
            {
                return m_SJointLengthD19;
            }
            set
            {
                m_SJointLengthD19 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D22の直線継ぎ手長さ
        public static float SJointLengthD22
        {
            get
            {
                return m_SJointLengthD22;
            }
            set
            {
                m_SJointLengthD22 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D25の直線継ぎ手長さ
        public static float SJointLengthD25
        {
            get
            {
                return m_SJointLengthD25;
            }
            set
            {
                m_SJointLengthD25 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D10の圧接継ぎ手長さ
        public static float CJointLengthD10
        {
            get
            {
                return m_CJointLengthD10;
            }
            set
            {
                m_CJointLengthD10 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D13の圧接継ぎ手長さ
        public static float CJointLengthD13
        {
            get
            {
                return m_CJointLengthD13;
            }
            set
            {
                m_CJointLengthD13 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D16の圧接継ぎ手長さ
        public static float CJointLengthD16
        {
            get
            {
                return m_CJointLengthD16;
            }
            set
            {
                m_CJointLengthD16 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D19の圧接継ぎ手長さ
        public static float CJointLengthD19
        {
            get
            {
                return m_CJointLengthD19;
            }
            set
            {
                m_CJointLengthD19 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D22の圧接継ぎ手長さ
        public static float CJointLengthD22
        {
            get
            {
                return m_CJointLengthD22;
            }
            set
            {
                m_CJointLengthD22 = value;
            }
        }
        #endregion


        #region 共通のプロパティ D25の圧接継ぎ手長さ
        public static float CJointLengthD25
        {
            get
            {
                return m_CJointLengthD25;
            }
            set
            {
                m_CJointLengthD25 = value;
            }
        }
        #endregion


        #region 共通のプロパティ 通気口サイズ
        public static SizeF VentHoleSize
        {
            get
            {
                return m_VentHoleSize;
            }
            set
            {
                m_VentHoleSize = value;
            }
        }
        #endregion


        #region パブリック

        /// <summary>
        ///  基礎（線オブジェクト）を渡します。
        /// </summary>
        public LineObject LObject
        {
            get { return m_LObject; }
            // Replacing the line does not refresh m_Start, m_End, m_Name, m_Location, m_Range or
            // m_Length. IsHorizontal, MidPoint and Length follow the new line at once, while Start
            // and End sort the old stored points by the new line's orientation.
            set { m_LObject = value; }
        }

        /// <summary>
        ///  記号の位置を示す点オブジェクトを渡します。
        /// </summary>
        public PointObject PObject
        {
            get { return m_PObject; }
            set { m_PObject = value; }
        }

        /// <summary>
        ///  基礎のインデックス番号を渡します。
        /// </summary>
        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }

        /// <summary>
        /// 記号
        /// </summary>
        public string Name
        {
            // Fixed at construction from the line's Name. There is no setter, and replacing
            // LObject does not update it.
            get { return m_Name; }
        }

        /// <summary>
        /// 線分の始点
        /// </summary>
        public PointF Start
        {
            get
            {
                // Returns whichever stored endpoint comes first along the line's axis: smaller X
                // for a horizontal line, smaller Y otherwise. For m_Start (500, 0) and m_End (100,
                // 0) on a horizontal line it returns (100, 0). When the compared coordinates are
                // equal it returns m_End.
                if (m_LObject.IsHorizontal)
                {
                    if (m_Start.X < m_End.X) return m_Start;
                    else return m_End;
                }
                else
                {
                    if (m_Start.Y < m_End.Y) return m_Start;
                    else return m_End;
                }
            }
            // Writes m_Start directly with no reordering, so a point set here comes back from End
            // instead if it lies further along the axis than m_End.
            set { m_Start = value; }
        }

        /// <summary>
        /// 線分の終点
        /// </summary>
        public PointF End
        {
            get
            {
                // Mirror of Start: it returns the endpoint with the larger X for a horizontal line
                // or the larger Y otherwise. On equal coordinates it returns m_Start, so Start and
                // End still return different stored fields.
                if (m_LObject.IsHorizontal)
                {
                    if (m_Start.X < m_End.X) return m_End;
                    else return m_Start;
                }
                else
                {
                    if (m_Start.Y < m_End.Y) return m_End;
                    else return m_Start;
                }
            }
            // Writes m_End directly; as with the Start setter, the getters decide afterwards which
            // stored point counts as the end.
            set { m_End = value; }
        }

        /// <summary>
        /// X座標
        /// </summary>
        public float Sx
        {
            // Reads the raw stored start, not the sorted Start. With the example above, Sx is 500
            // while Start.X is 100; Sy, Ex and Ey are unsorted in the same way.
            get { return m_Start.X; }
        }
        /// <summary>
        /// Y座標
        /// </summary>
        public float Sy
        {
            get { return m_Start.Y; }
        }

        /// <summary>
        /// X座標
        /// </summary>
        public float Ex
        {
            get { return m_End.X; }
        }
        /// <summary>
        /// Y座標
        /// </summary>
        public float Ey
        {
            get { return m_End.Y; }
        }

        /// <summary>
        /// 線分の長さ
        /// </summary>
        public float Length
        {
            // Asked of the current line object on every read, not taken from the m_Length captured
            // by the constructor.
            get { return m_LObject.GetLength(); }
        }

        /// <summary>
        /// 出隅キャンティレバーの長さ
        /// </summary>
        public float CantiLength
        {
            get { return m_CantiLength; }
            set { m_CantiLength = value; }
        }

        /// <summary>
        /// キャンティ部のLineObject
        /// </summary>
        public LineObject Canti
        {
            // Null until assigned through this setter; neither constructor creates it.
            get { return m_Canti; }
            set { m_Canti = value; }
        }
        /// <summary>
        /// 一致する基礎配筋設計表の比率
        /// </summary>
        public float LengthRatio
        {
            get { return m_LengthRatio; }
            set { m_LengthRatio = value; }
        }

        /// <summary>
        /// 基礎重量比率
        /// </summary>
        public float WeightRatio
        {
            get { return m_WeightRatio; }
            set { m_WeightRatio = value; }
        }


        /// <summary>
        /// 梁の中点
        /// </summary>
        public PointF MidPoint
        {
            // Comes from the current line object, the same kind of point the constructor used when
            // classifying the footing against the outline.
            get { return m_LObject.MidPoint; }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public string Location
        {
            get { return m_Location; }
        }

        /// <summary>
        /// 範囲
        /// </summary>
        public string Range
        {
            get { return m_Range; }
        }

        public string LocationAndRange
        {
            // Joins the two texts with one space, so when both are empty the result is a single
            // space rather than an empty string.
            get { return m_Location + " " + m_Range; }
        }

        /// <summary>
        /// 横方向に位置する梁
        /// </summary>
        public bool IsHorizontal
        {
            // Decides which axis Start and End compare on. It reads m_LObject, so it needs a line
            // object to be set.
            get { return m_LObject.IsHorizontal; }
        }
        #endregion
    }
}
