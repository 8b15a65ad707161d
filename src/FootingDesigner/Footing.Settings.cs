/*
 * Holds the design defaults shared by every Footing (analysis options, material strengths, unit
 * weights, cover depths, bar-centre offsets, pitch limits and per-diameter cut, lap and joint
 * lengths) as static fields, and draws the foundation beam cross-section. Since the fields are
 * static, a value changed through one instance is seen by all others. DrawBetaIi builds one
 * temporary Drawing in a fixed order: outline, leveling concrete and cobblestone bands with hatch
 * strokes, bar circles, stirrup outlines, and optional dimensions. It then hands the Drawing to
 * m_Drawing and disposes it. The bar and stirrup geometry comes from GetUpperMainBarPoints,
 * GetLowerMainBarPoints, GetMidBarPoints and GetStirrupLines in coordinates relative to m_Origin,
 * so every point they return is shifted by m_Origin before it is added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;

using SYRALIO;

namespace FootingDesigner
{
	public partial class Footing : IDisposable
	{
		/// <summary>
		/// はり形の計算部材全般
		/// </summary>
		static CalcRangeEnum m_CalcRange = CalcRangeEnum.Opening;

		/// <summary>
		/// 両端がピンの場合 ： ピンとモーメントが連続
		/// 両端が固定の場合 ： ピンとモーメントが連続
		/// 片方は固定で他方はピンの場合 ： ピンとモーメントが連続
		/// </summary>
		static FootingEndStatusEnum m_OuterEnd = FootingEndStatusEnum.Pin;

		/// <summary>
		/// 安定計算における地盤反力度検討用荷重
		/// </summary>
		static FootingLoadEnum m_DesignLoad = FootingLoadEnum.Average;

		/// <summary>
		/// 基礎梁の標準配筋図の上端の出方の位置
		/// </summary>
		static SingleSpanStressEnum m_SingleSpanStress = SingleSpanStressEnum.EndMid;

		/// <summary>
		/// 基礎梁の標準配筋図の上端の出方の位置
		/// </summary>
		static MultiSpanStressEnum m_MultiSpanStress = MultiSpanStressEnum.DisContinuous;

		/// <summary>
		/// 梁断面の中央点
		/// </summary>
		static System.Drawing.PointF m_Center = System.Drawing.PointF.Empty;

		/// <summary>
		/// 梁断面の図心
		/// </summary>
		static System.Drawing.PointF m_GravityCenter = System.Drawing.PointF.Empty;

		/// <summary>
		/// 梁断面の回転断面二次モーメント
		/// </summary>
		static List<float> m_Ixy = null;

		/// <summary>
		/// 輪郭形状
		/// </summary>
		static PolygonObject	m_Outline = null;

		/// <summary>
		/// 短手方向
		/// </summary>
		static string			m_ShortDirection = string.Empty;

		/// <summary>
		/// 地震時の基礎梁に作用する土圧による軸方向力
		/// </summary>
		static float m_MtQuake = 0;

		/// <summary>
		/// 風圧力時の基礎梁に作用する土圧による軸方向力
		/// </summary>
		static float m_MtWind = 0;

		/// <summary>
		/// 地震時あるいは風圧力時の基礎梁に作用する土圧による軸方向力
		/// </summary>
		static float m_Mt = 0;

		/// <summary>
		/// 地盤の種類
		/// </summary>			
		static string	m_SoilType = "第１種";

		/// <summary>
		/// 基礎の種類
		/// </summary>
		static string	m_FootingType = "べた基礎";

		/// <summary>
		/// 地耐力 t/m2
		/// </summary>
		static float	m_SoilCapacity = 20.0F;

		/// <summary>
		/// 基礎面からＧＬ面までの高さ 標準値
		/// </summary>
		static float	m_StandardHeight = 400;

		/// <summary>
		/// GL深さ 標準値
		/// </summary>
		static float	m_StandardDepth = 300;

		/// <summary>
		/// 土間コンクリート上端のレベル　標準値
		/// </summary>
		static float	m_StandardSlabLevel = 50;

		/// <summary>
		/// 土間コンクリートの厚さ 標準値
		/// </summary>
		static float	m_StandardSlabThickness = 180;

		/// <summary>
		/// ベースコンクリートの厚さ　標準値
		/// </summary>
		static float	m_StandardBaseThickness = 150;

		/// <summary>
		/// 換気用孔の大きさ
		/// </summary>
		static SizeF m_StandardVentHoleSize = new SizeF(700, 350);

		/// <summary>
		/// 均し捨てコンクリートの厚さ
		/// </summary>
		static float	m_LevelingConcreteThickness = 30;

		/// <summary>
		/// 均し捨てコンクリートを基礎幅より延長する寸法
		/// </summary>
		static float	m_LevelingConcreteExtLength = 50;

		/// <summary>
		/// 割栗石の厚さ
		/// </summary>
		static float	m_CobbleStoneThickness = 100;

		/// <summary>
		/// 床荷重の負担幅
		/// </summary>
		static float	m_FloorLoadShareWidth = 455;

		/// <summary>
		/// コンクリートの種類
		/// </summary>
		static string	m_ConcreteType = "普通";	

		/// <summary>
		/// コンクリートの設計基準強度 N/mm2
		/// </summary>
		static float	m_Fc = 24.0f;	

		/// <summary>
		/// スターラップの鉄筋の種類
		/// </summary>
		static string	m_SmallBar = "SD295A";

		/// <summary>
		/// 主筋およびあばら筋以外の鉄筋の種類
		/// </summary>
		static string	m_LargeBar = "SD345";

		/// <summary>
		/// D16以下の主筋およびあばら筋の長期許容引張り応力度
		/// </summary>
		static float	m_ftlSmall = 195;

		/// <summary>
		/// D16以下の主筋およびあばら筋の短期許容引張り応力度
		/// </summary>
		static float	m_ftsSmall = 295;

		/// <summary>
		/// D19以上の主筋およびあばら筋の長期許容引張り応力度
		/// </summary>
		static float	m_ftlLarge = 215;

		/// <summary>
		/// D19以上の主筋およびあばら筋の短期許容引張り応力度
		/// </summary>
		static float	m_ftsLarge = 345;

		/// <summary>
		/// 鉄筋コンクリートの単位容積重量(kN/m3)
		/// </summary>
		static float	m_SgRc = 24;

		/// <summary>
		/// コンクリートの単位容積重量(kN/m3)
		/// </summary>
		static float	m_SgC = 23;

		/// <summary>
		/// 土の単位容積重量(kN/m3)
		/// </summary>
		static float	m_SgSoil = 16;

		/// <summary>
		/// 主動土圧係数
		/// </summary>
		static float	m_EarthPressureCoef = 0.5F;

		/// <summary>
		/// 短期時に割増しして良い安全率の割増係数の最大
		/// </summary>
		static float	m_AlphaMax = 1.0F;

		/// <summary>
		/// 基礎の側面角度　水平：垂直
		/// </summary>
		static float	m_BaseExtRatio = 4.0F;

		/// <summary>
		/// べた基礎の厚さの標準値
		/// </summary>
		static float	m_BaseMax = 1200;

		/// <summary>
		/// スターラップ間隔の上限
		/// </summary>
		static float	m_StirrupPitchMax = 300;

		/// <summary>
		/// スターラップ間隔の下限
		/// </summary>
		static float	m_StirrupPitchMin = 100;

		/// <summary>
		/// 基礎底盤筋間隔の上限
		/// </summary>
		static float	m_BaseBarPitchMax = 300;

		/// <summary>
		/// 基礎底盤筋間隔の下限
		/// </summary>
		static float	m_BaseBarPitchMin = 100;

		/// <summary>
		/// t側スターラップかぶり厚さ
		/// </summary>
		static float	m_StirrupKt = 50;

		/// <summary>
		/// b側スターラップかぶり厚さ
		/// </summary>
		static float	m_StirrupKb = 70;

		/// <summary>
		/// l側スターラップかぶり厚さ
		/// </summary>
		static float m_StirrupKl = 70;

		/// <summary>
		/// s側スターラップかぶり厚さ
		/// </summary>
		static float	m_StirrupKs = 70;

		/// <summary>
		/// 腹筋のあるs側スターラップかぶり厚さ
		/// </summary>
		static float	m_StirrupKsDouble = 50;

		/// <summary>
		/// 連絡筋のs側かぶり厚さ
		/// </summary>
		static float	m_TransmitBarKs = 70;

		/// <summary>
		/// 上端側主筋図心
		/// </summary>
		static float m_UpperBarCenter = 76;

		/// <summary>
		/// 下端側主筋図心
		/// </summary>
		static float m_LowerBarCenter = 88;

		/// <summary>
		/// 複筋時の上端側主筋図心
		/// </summary>
		static float m_DualUpperBarCenter = 96;

		/// <summary>
		/// 複筋時の下端側主筋図心
		/// </summary>
		static float m_DualLowerBarCenter = 108;

		/// <summary>
		/// 一段二列主筋図心
		/// </summary>
		static float m_DoubleBarCenter = 76;

		/// <summary>
		/// 複筋時の主筋の間隔
		/// </summary>
		static float m_DualMainBarPitch = 40;

		/// <summary>
		/// スターラップ上端からの上端側主筋図心
		/// </summary>
		static float m_UpperBarCenterFromStpTop = 15;

		/// <summary>
		/// スターラップ下端からの下端側主筋図心
		/// </summary>
		static float m_LowerBarCenterFromStpBottom = 20;

		/// <summary>
		/// 主筋の最小径
		/// </summary>
		static string m_MainBarMin = "D13";

		/// <summary>
		/// 主筋の最大径
		/// </summary>
		static string m_MainBarMax = "D22";

		/// <summary>
		/// モーメントが基礎梁上端位置で断面を決めるか否か
		/// </summary>
		static bool		m_UseBeamAtMin = true;

		/// <summary>
		/// スターラップにフック有無
		/// </summary>
		static bool m_HasStirrupHook = true;

		/// <summary>
		/// 基礎底盤筋にフック有無
		/// </summary>
		static bool m_HasBaseBarHook = false;

		/// <summary>
		/// 上端筋と下端筋が同一かどうか
		/// </summary>
		static bool m_IsMainBarDualSame = false;

		/// <summary>
		/// 上端筋と下端筋の本数が同一かどうか
		/// </summary>
		static bool m_IsMainBarSame = false;

		/// <summary>
		/// 主筋を図心で処理するか内面
		/// </summary>
		static bool m_UseBarCenter = true;
		
		/// <summary>
		/// 基礎の土間下端を支点として計算するかどうか
		/// </summary>
		static bool m_IsFulcrumCrossPoint = false;
		
		/// <summary>
		/// 単位長さで主筋を計算するかどうか
		/// </summary>
		static bool m_UseUnit = false;
		
		/// <summary>
		/// スターラップ間隔の丸め
		/// </summary>
		static float m_StirrupPitchRound = 50;

		/// <summary>
		/// 基礎底盤筋間隔の丸め
		/// </summary>
		static float m_BaseBarPitchRound = 50;

		/// <summary>
		/// 主筋を継ぐかどうか
		/// </summary>
		static bool	m_JointMainBar = true;

		/// <summary>
		/// 中子筋を継ぐかどうか
		/// </summary>
		static bool	m_JointMidBar = true;

		/// <summary>
		/// 連絡筋を継ぐかどうか
		/// </summary>
		static bool	m_JointTransmitBar = true;

		// 単位長さ
		/// <summary>
		/// 最大単位長さ
		/// </summary>
		static float	m_UnitMaxLength = 3640;	

		/// <summary>
		/// 定尺寸法
		/// </summary>
		static float	m_CutLengthD10 = 5500;	

		/// <summary>
		/// 定尺寸法
		/// </summary>
		static float	m_CutLengthD13 = 5500;	

		/// <summary>
		/// 定尺寸法
		/// </summary>
		static float	m_CutLengthD16 = 5500;	

		/// <summary>
		/// 定尺寸法
		/// </summary>
		static float	m_CutLengthD19 = 5500;	

		/// <summary>
		/// 定尺寸法
		/// </summary>
		static float	m_CutLengthD22 = 5500;	

		/// <summary>
		/// 定尺寸法
		/// </summary>
		static float	m_CutLengthD25 = 5500;	

		/// <summary>
		/// 重ね筋長さ
		/// </summary>
		static float	m_LapLengthD10 = 500;	

		/// <summary>
		/// 重ね筋長さ
		/// </summary>
		static float	m_LapLengthD13 = 600;	

		/// <summary>
		/// 重ね筋長さ
		/// </summary>
		static float	m_LapLengthD16 = 700;	

		/// <summary>
		/// 重ね筋長さ
		/// </summary>
		static float	m_LapLengthD19 = 800;	

		/// <summary>
		/// 重ね筋長さ
		/// </summary>
		static float	m_LapLengthD22 = 900;	

		/// <summary>
		/// 重ね筋長さ
		/// </summary>
		static float	m_LapLengthD25 = 1100;	

		/// <summary>
		/// 重ね継手長さ
		/// </summary>
		static float	m_SJointLengthD10 = 900;	

		/// <summary>
		/// 重ね継手長さ
		/// </summary>
		static float	m_SJointLengthD13 = 1200;	

		/// <summary>
		/// 重ね継手長さ
		/// </summary>
		static float	m_SJointLengthD16 = 1400;	

		/// <summary>
		/// 重ね継手長さ
		/// </summary>
		static float	m_SJointLengthD19 = 1700;	

		/// <summary>
		/// 重ね継手長さ
		/// </summary>
		static float	m_SJointLengthD22 = 1900;	

		/// <summary>
		/// 重ね継手長さ
		/// </summary>
		static float	m_SJointLengthD25 = 2100;	

		/// <summary>
		/// カプラ継手長さ
		/// </summary>
		static float	m_CJointLengthD10 = 500;	

		/// <summary>
		/// カプラ継手長さ
		/// </summary>
		static float	m_CJointLengthD13 = 600;	

		/// <summary>
		/// カプラ継手長さ
		/// </summary>
		static float	m_CJointLengthD16 = 700;	

		/// <summary>
		/// カプラ継手長さ
		/// </summary>
		static float	m_CJointLengthD19 = 800;	

		/// <summary>
		/// カプラ継手長さ
		/// </summary>
		static float	m_CJointLengthD22 = 1000;	

		/// <summary>
		/// カプラ継手長さ
		/// </summary>
		static float	m_CJointLengthD25 = 1100;

		/// <summary>
		/// 地盤伏図上の換気孔寸法
		/// </summary>
		static System.Drawing.SizeF m_VentHoleSize = new SizeF(700, 350);


		/// <summary>
		/// 基礎梁の図形表現
		/// </summary>
		/// <param name="drawDimension"></param>
		void DrawBetaIi(bool drawDimension)
        {
            // All five locals are declared outside the try so the finally block can dispose the
            // Drawing and release the lists whether drawing succeeds or throws.
            Drawing drawing = null;
            List<PointObject> upperMainBar = null;
            List<PointObject> lowerMainBar = null;
            List<PointObject> midBar = null;
            ArrayList stirrupLines = null;

            try
            {
                // Every line, rectangle, circle, arc and dimension below goes into this one
                // Drawing, which reaches m_Drawing only in a single AddDrawing call at the end.
                drawing = new Drawing();

                // 基礎下端位置線
                PointF s = new PointF(m_Origin.X - 500, m_Origin.Y + m_h1);
                // This horizontal line at m_Origin.Y + m_h1 spans a fixed 1000 units, 500 each
                // side of the centre, whatever the beam width; the side hatching below uses the
                // same ±500 limits.
                PointF e = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1);
                drawing.AddLine(m_Layer, m_LineType, s, e);

                // 左側段差
                s = new PointF(m_Origin.X - 500, m_Origin.Y + m_h1 - m_t);
                // The left shoulder uses three segments: a flat line at height m_h1 - m_t out to
                // the shoulder edge, a slope dropping m_h3 over the horizontal width m_B2, and a
                // vertical face at -m_B1/2 down to -m_h2. Example: m_B1 = 450, m_B2 = 200 puts the
                // slope between x = -425 and x = -225 relative to the origin.
                e = new PointF(m_Origin.X - (m_B1 / 2 + m_B2), m_Origin.Y + m_h1 - m_t);
                drawing.AddLine(m_Layer, m_LineType, s, e);
                s = new PointF(m_Origin.X - (m_B1 / 2 + m_B2), m_Origin.Y + m_h1 - m_t);
                e = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y + m_h1 - m_t - m_h3);
                drawing.AddLine(m_Layer, m_LineType, s, e);
                s = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y + m_h1 - m_t - m_h3);
                e = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
                drawing.AddLine(m_Layer, m_LineType, s, e);

                // 基礎下端
                s = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
                // The bottom edge spans only the web width m_B1, between the two vertical faces.
                e = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
                drawing.AddLine(m_Layer, m_LineType, s, e);

                // 右側段差
                s = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
                // Mirrors the left side in reverse order, from the bottom corner up the face,
                // along the slope and out to +500. The outline is therefore one continuous path
                // from left to right.
                e = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y + m_h1 - m_t - m_h3);
                drawing.AddLine(m_Layer, m_LineType, s, e);
                s = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y + m_h1 - m_t - m_h3);
                e = new PointF(m_Origin.X + (m_B1 / 2 + m_B2), m_Origin.Y + m_h1 - m_t);
                drawing.AddLine(m_Layer, m_LineType, s, e);
                s = new PointF(m_Origin.X + (m_B1 / 2 + m_B2), m_Origin.Y + m_h1 - m_t);
                e = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t);
                drawing.AddLine(m_Layer, m_LineType, s, e);

                //　均し捨てコンクリート
                if (m_LevelingConcreteThickness > 0)
                {
                    // The leveling band is wider than the base by m_LevelingConcreteExtLength on
                    // each side. Example: m_B1 = 450 and extension 50 give a 550-wide rectangle
                    // starting at x = -275. A thickness of zero or less skips it.
                    s = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2);
                    SizeF size = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_LevelingConcreteThickness);
                    drawing.AddRectangle(m_Layer, m_LineType, s, size, RectangleDiagonalEnum.Both);
                }

                //　割栗
                if (m_CobbleStoneThickness > 0)
                {
                    // The cobblestone rectangle sits one leveling thickness below the leveling one
                    // and uses the same width, so the two bands stack directly.
                    s = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                    SizeF size = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_CobbleStoneThickness);
                    drawing.AddRectangle(m_Layer, m_LineType, s, size, RectangleDiagonalEnum.Both);

                    // 割栗
                    s = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                    // Hatch strokes fill the cobblestone band between m_Origin.Y - m_h2 - leveling
                    // - cobble and m_Origin.Y - m_h2 - leveling. Each stroke leans right by a
                    // quarter of the cobblestone thickness (100 gives 25). The strokes are bounded
                    // by m_b, not by m_B1 or the rectangle width.
                    e = new PointF(s.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                    drawing.AddLine(m_Layer, m_LineType, s, e);
                    // The end point is tested before it is advanced by 60, so the last stroke can
                    // end up to 60 beyond the m_Origin.X + m_b/2 - 60 limit.
                    while (e.X < m_Origin.X + m_b / 2 - 60)
                    {
                        s = new PointF(s.X + 60, s.Y);
                        e = new PointF(e.X + 60, e.Y);
                        drawing.AddLine(m_Layer, m_LineType, s, e);
                    }

                    // The line marking the top of the side cobblestone layer sits
                    // m_CobbleStoneThickness below the step level m_h1 - m_t. Where it stops
                    // depends on whether there is a sloped shoulder (m_B2 > 0) and whether that
                    // layer lies within the shoulder depth (m_h3 > thickness).
                    if (m_B2 > 0)
                    {
                        if (m_h3 > m_CobbleStoneThickness)
                        {
                            // 左肩がみ
                            s = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y + m_h1 - m_t - m_h3);
                            // The sloped shoulder edge is rebuilt as a LineObject so GetX can find
                            // where it crosses the cobblestone-top level. The horizontal line then
                            // stops on the slope instead of running into the concrete.
                            e = new PointF(m_Origin.X - m_B1 / 2 - m_B2, m_Origin.Y + m_h1 - m_t);
                            LineObject lo = new LineObject(s, e);
                            float y = m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness;
                            float x = lo.GetX(y);
                            // Single.Equals treats NaN as equal to NaN, unlike ==. This test
                            // therefore skips the line exactly when GetX returns NaN.
                            if (!x.Equals(Single.NaN))
                            {
                                s = new PointF(m_Origin.X - 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                                e = new PointF(x, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                                drawing.AddLine(m_Layer, m_LineType, s, e);
                            }

                            // 右肩がみ
                            s = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y + m_h1 - m_t - m_h3);
                            // The right shoulder uses the same intersection, with the line running
                            // from the slope outward to +500.
                            e = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y + m_h1 - m_t);
                            lo = new LineObject(s, e);
                            y = m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness;
                            x = lo.GetX(y);
                            if (!x.Equals(Single.NaN))
                            {
                                s = new PointF(x, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                                e = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                                drawing.AddLine(m_Layer, m_LineType, s, e);
                            }
                        }
                        else
                        {
                            // When the shoulder is no deeper than the cobblestone layer, the layer
                            // lies beneath the shoulder. Its top line then stops at the
                            // leveling-concrete edge (m_B1/2 plus the extension), not at the
                            // concrete face.
                            s = new PointF(m_Origin.X - 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            e = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, s, e);
                            s = new PointF(m_Origin.X + m_B1 / 2 + m_LevelingConcreteExtLength, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            e = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, s, e);
                        }
                    }
                    else
                    {
                        if (m_h3 > m_CobbleStoneThickness)
                        {
                            // With no sloped shoulder but a step deeper than the cobblestone
                            // layer, the line meets the vertical face, so it ends at ±m_B1/2.
                            s = new PointF(m_Origin.X - 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            e = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, s, e);
                            s = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            e = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, s, e);
                        }
                        else
                        {
                            // Same as the shallow sloped case: the line stops at the
                            // leveling-concrete edge on each side.
                            s = new PointF(m_Origin.X - 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            e = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, s, e);
                            s = new PointF(m_Origin.X + m_B1 / 2 + m_LevelingConcreteExtLength, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            e = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, s, e);
                        }
                    }

                    // 左側
                    s = new PointF(m_Origin.X - 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                    // Side hatching fills the band from m_h1 - m_t - cobble up to m_h1 - m_t, with
                    // strokes every 100 leaning by a quarter of the thickness. The left run starts
                    // at -500 and continues while the stroke end stays left of -m_b/2 - 100.
                    e = new PointF(s.X + m_CobbleStoneThickness / 4, m_Origin.Y + m_h1 - m_t);
                    drawing.AddLine(m_Layer, m_LineType, s, e);
                    while (e.X < m_Origin.X - m_b / 2 - 100)
                    {
                        s = new PointF(s.X + 100, s.Y);
                        e = new PointF(e.X + 100, e.Y);
                        drawing.AddLine(m_Layer, m_LineType, s, e);
                    }
                    // The right run starts 100 outside the +m_b/2 edge and repeats until the
                    // stroke end passes +400. This leaves a gap around the beam width on both
                    // sides.
                    s = new PointF(m_Origin.X + m_b / 2 + 100, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
                    e = new PointF(s.X + m_CobbleStoneThickness / 4, m_Origin.Y + m_h1 - m_t);
                    drawing.AddLine(m_Layer, m_LineType, s, e);
                    while (e.X < m_Origin.X + 500 - 100)
                    {
                        s = new PointF(s.X + 100, s.Y);
                        e = new PointF(e.X + 100, e.Y);
                        drawing.AddLine(m_Layer, m_LineType, s, e);
                    }
                }

                // 基礎梁筋
                string layer = DxfLayerEnum.BAR.ToString();
                // Bar geometry goes on the BAR layer with a ByLayer line type, so it is styled
                // separately from the outline drawn on m_Layer with m_LineType.
                string l = LineTypeEnum.ByLayer.ToString();

                // 上端筋
                upperMainBar = GetUpperMainBarPoints();
                for (int i = 0; i < upperMainBar.Count; i++)
                {
                    PointObject p = upperMainBar[i];
                    PointF pt = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
                    drawing.AddCircle(layer, l, pt, 10);
                }

                // 下端筋
                lowerMainBar = GetLowerMainBarPoints();
                for (int i = 0; i < lowerMainBar.Count; i++)
                {
                    PointObject p = lowerMainBar[i];
                    PointF pt = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
                    drawing.AddCircle(layer, l, pt, 10);
                }

                // 上下端筋
                midBar = GetMidBarPoints();
                for (int i = 0; i < midBar.Count; i++)
                {
                    PointObject p = midBar[i];
                    PointF pt = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
                    drawing.AddCircle(layer, l, pt, 7);
                }

                // 縦横筋
                layer = DxfLayerEnum.LINEARBAR.ToString();
                stirrupLines = GetStirrupLines();
                for (int i = 0; i < stirrupLines.Count; i++)
                {
                    // Half of this width (5) is added to and taken from the centreline offset or
                    // the arc radius.
                    float PitchRound = 10;    // 配筋図での鉄筋の描画幅

					// The "as" casts pick the branch: a LineObject is drawn as straight pairs, and
					// anything else goes to the arc branch.
					LineObject lo = stirrupLines[i] as LineObject;
					ArcObject  ao = stirrupLines[i] as ArcObject;

                    if (lo != null)
                    {
                        // Line
                        PointF s1 = new PointF(lo.Sx, lo.Sy - PitchRound / 2);
                        // The two edges are first built horizontally from the line's start with
                        // the line's full length. For a line from (0,0) to (0,100), that gives
                        // edges from (0,-5) to (100,-5) and from (0,5) to (100,5).
                        PointF s2 = new PointF(lo.Sx + lo.GetLength(), lo.Sy - PitchRound / 2);
                        PointF s3 = new PointF(lo.Sx, lo.Sy + PitchRound / 2);
                        PointF s4 = new PointF(lo.Sx + lo.GetLength(), lo.Sy + PitchRound / 2);

                        // 傾きがある場合には回転させる必要あり
                        float angle = lo.GetAngle(lo.Start);
                        if (angle != 0)
                        {
                            s1 = SYRALIO.DrawingPanel.GetRotatedPoint(s1, lo.Start, angle);
                            s2 = SYRALIO.DrawingPanel.GetRotatedPoint(s2, lo.Start, angle);
                            s3 = SYRALIO.DrawingPanel.GetRotatedPoint(s3, lo.Start, angle);
                            s4 = SYRALIO.DrawingPanel.GetRotatedPoint(s4, lo.Start, angle);
                        }

                        // 平行移動
                        s1 = new PointF(m_Origin.X + s1.X, m_Origin.Y + s1.Y);
                        s2 = new PointF(m_Origin.X + s2.X, m_Origin.Y + s2.Y);
                        s3 = new PointF(m_Origin.X + s3.X, m_Origin.Y + s3.Y);
                        s4 = new PointF(m_Origin.X + s4.X, m_Origin.Y + s4.Y);

                        drawing.AddLine(layer, l, s1, s2);
                        drawing.AddLine(layer, l, s3, s4);

                        // 立ち上がっている部分
                        if (lo.Info.ContainsKey("StartClose")) drawing.AddLine(layer, l, s1, s3);
                        if (lo.Info.ContainsKey("EndClose")) drawing.AddLine(layer, l, s2, s4);
                    }
                    else
                    {
                        // Arc
                        PointF c = new PointF(m_Origin.X + ao.Cx, m_Origin.Y + ao.Cy);
                        drawing.AddArc(layer, l, c, ao.Radius - PitchRound / 2, ao.StartAngle, ao.EndAngle);
                        drawing.AddArc(layer, l, c, ao.Radius + PitchRound / 2, ao.StartAngle, ao.EndAngle);
                    }
                }

                // Dimensions are added only when the caller asks. Each one depends on its size
                // being positive, so zero-thickness layers get no dimension.
                if (drawDimension)
                {
                    layer = DxfLayerEnum.DIMENSION.ToString();

                    // 基礎梁断面形状寸法線
                    float ht = m_Drawing.DimensionTextHeight;
                    DimensionTextLocationEnum loc = DimensionTextLocationEnum.NearBySide;
                    if (m_b > 0)
                    {
                        // The beam width m_b is dimensioned on the upper side along the m_h1 line.
                        s = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                        e = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.Upper, 1, s, e, m_b.ToString(), m_TextStyle, ht, loc);
                    }

                    // 割栗
                    if (m_CobbleStoneThickness > 0)
                    {
                        // The vertical layer dimensions sit at x = m_Origin.X - m_b, a full width
                        // left of centre, so they clear the section. Level 1 is the inner row,
                        // used for the individual layers.
                        s = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        e = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.Left, 1, s, e, m_CobbleStoneThickness.ToString(), m_TextStyle, ht, loc);
                    }

                    // 均し
                    if (m_LevelingConcreteThickness > 0)
                    {
                        s = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                        e = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        drawing.AddDimension(layer, DimensionSideEnum.Left, 1, s, e, m_LevelingConcreteThickness.ToString(), m_TextStyle, ht, loc);
                    }

                    // 下
                    if (m_h1 > 0 && m_h2 > 0)
                    {
                        // m_h2 is dimensioned from the bottom up to the origin level only when
                        // m_h1 is also positive. The next block then adds m_h1 above it, and the
                        // two stack into the full height.
                        s = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        e = new PointF(m_Origin.X - m_b, m_Origin.Y);
                        drawing.AddDimension(layer, DimensionSideEnum.Left, 1, s, e, m_h2.ToString(), m_TextStyle, ht, loc);
                    }
                    if (m_h1 > 0)
                    {
                        s = new PointF(m_Origin.X - m_b, m_Origin.Y);
                        e = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.Left, 1, s, e, m_h1.ToString(), m_TextStyle, ht, loc);
                    }

                    // 全高
                    if (m_CobbleStoneThickness > 0 || m_LevelingConcreteThickness > 0)
                    {
                        // On the outer row (level 2) the leveling and cobblestone thicknesses are
                        // combined into one dimension. Example: 30 + 100 shows 130.
                        s = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        e = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        string tail = (m_CobbleStoneThickness + m_LevelingConcreteThickness).ToString();
                        drawing.AddDimension(layer, DimensionSideEnum.Left, 2, s, e, tail, m_TextStyle, ht, loc);
                    }
                    if (m_h1 + m_h2 > 0)
                    {
                        // The total height m_h1 + m_h2 spans from -m_h2 to +m_h1 on the outer row.
                        // When m_h1 is negative, the part of the section above the origin is
                        // dimensioned separately with the positive value -m_h1.
                        s = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        e = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.Left, 2, s, e, (m_h1 + m_h2).ToString(), m_TextStyle, ht, loc);

                        if (m_h1 < 0)
                        {
                            s = new PointF(m_Origin.X - m_b, m_Origin.Y);
                            e = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                            drawing.AddDimension(layer, DimensionSideEnum.Left, 2, s, e, (-m_h1).ToString(), m_TextStyle, ht, loc);
                        }
                    }

                    // 右側
                    if (m_t > 0)
                    {
                        // Right-side dimensions at x = m_Origin.X + m_b measure m_t down from the
                        // top, then the shoulder drop m_h3 below it.
                        s = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h1 - m_t);
                        e = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.Right, 2, s, e, m_t.ToString(), m_TextStyle, ht, loc);
                    }
                    if (m_h3 > 0)
                    {
                        s = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h1 - m_t - m_h3);
                        e = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h1 - m_t);
                        drawing.AddDimension(layer, DimensionSideEnum.Right, 2, s, e, m_h3.ToString(), m_TextStyle, ht, loc);
                    }

                    // 基礎梁幅
                    if (m_B1 > 0)
                    {
                        // The base and shoulder widths are placed at the very bottom of the
                        // cobblestone band, so they clear all the stacked layers.
                        s = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        e = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.Lower, 1, s, e, m_B1.ToString(), m_TextStyle, ht, loc);
                    }

                    // 肩
                    if (m_B2 > 0)
                    {
                        // 左肩幅
                        s = new PointF(m_Origin.X - m_B1 / 2 - m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        // Both shoulders use the same m_B2, so the left and right dimensions show
                        // the same value.
                        e = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.Lower, 1, s, e, m_B2.ToString(), m_TextStyle, ht, loc);

                        // 右肩幅
                        s = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        e = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.Lower, 1, s, e, m_B2.ToString(), m_TextStyle, ht, loc);
                    }
                }

                // The fully built Drawing is passed to the shared m_Drawing in one call, after
                // every part and dimension has been added.
                m_Drawing.AddDrawing(drawing);
            }
			catch (Exception ex)
			{
				// Only the message of the original exception is kept, with the class name and
				// ".DrawBetaIi" appended so the failing drawing routine can be identified.
				throw new ApplicationException(ex.Message + "(" + m_ClassName + ".DrawBetaIi)");
			}
			finally
			{
				// The temporary Drawing is disposed in every path, including after it has been
				// given to m_Drawing.AddDrawing.
				if (drawing != null)
				{
					drawing.Dispose();
				}

				// The local list references are cleared after use. The lists themselves are not
				// emptied.
				upperMainBar = null;
				lowerMainBar = null;
				midBar = null;
				stirrupLines = null;
			}
		} 
	}
}
