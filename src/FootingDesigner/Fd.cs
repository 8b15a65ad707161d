/*
 * Holds the settings and shared data of one footing design job: file and folder locations, company
 * and project details, building conditions, load tables, snow values, and fixed drawing colors,
 * line widths and dash styles for each layer. Most members are plain accessors over private
 * fields, but some derive values from stored text: BuildSize sets the story count, BuildSpec and
 * SnowSpec are split or searched to give their parts, and the snow load properties scale
 * GetSnowLoad by percentage rates. Static helpers build short names for drawn points, lines,
 * rectangles and polygons from their layer and coordinates. Other static helpers build location
 * labels by finding the nearest named base lines on a DrawingPanel. CreateDeadLoadTable builds the
 * empty dead load table, and Dispose releases six of the DataTables and drops the recent file
 * list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using System.Security.Cryptography;
using SYRALIO;

namespace FootingDesigner
{
    /*****************************************************************************************************************/
    public partial class Fd : IDisposable
    {
        //変数定義
        private string m_ClassName = "Fd";
        private string m_Policy = string.Empty;                             // 設計に対する基本的な考え方
        /// <summary>
        /// The load item and company hardware files sit in a FootingDesigner folder under the
        /// user's roaming application data. The path is built once, when the instance is
        /// constructed, and nothing in this class changes it afterwards.
        /// </summary>
        private string m_LoadItemFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FootingDesigner\\LoadItem.xml";               // 荷重項目ファイル
        private string m_HardwareFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FootingDesigner\\Hardware.xml";       // 自社金物テーブルファイル
        /// <summary>
        /// Ends with a backslash so a file name can be appended without adding a separator. It is
        /// exposed read-only through SpanTableFolder.
        /// </summary>
        private string m_SpanTableFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FdSt\\";              // スパン表ファイルのフォルダー
        private string m_FdFileName = string.Empty;                       // フーチング設計ファイル名
        private string m_SyralioFileName = string.Empty;                       // SYRALIO-CAD図面ファイル名
        private string m_CsvFileName = string.Empty;                       // CSV図面ファイル名
        private string m_CurrentJobFolder = string.Empty;                      // カレントフォルダー
        private string m_RecentOutputFolder = string.Empty;                       // 最新の一括印刷や図面出力のフォルダー
        /// <summary>
        /// The constructor creates this as an empty list and Dispose sets it to null, so
        /// RecentFiles returns null after disposal. The RecentFiles setter stores the caller's list
        /// itself, so later changes the caller makes to that list show up here.
        /// </summary>
        private List<string> m_RecentFiles = null;                       //　最近使用されたファイル
        
        private string m_MyCompanyName = string.Empty;                       //　自社名
        private string m_MyCompanyAddress = string.Empty;                       //　自社住所
        private string m_MyCompanyUrl = string.Empty;                       //　自社URL
        private string m_MyName = string.Empty;                       //　自社担当者
        private string m_MyOfficeInfo = string.Empty;                       //　自社担当者事務所情報
        private string m_MyArchitectInfo = string.Empty;                       //　自社担当設計者情報

        private string m_JobFolder = string.Empty;                       // 工事フォルダー
        private string m_DrawingFrameFolder = string.Empty;                       // 図面枠フォルダー   
        private CadEnum m_Cad = CadEnum.Win; // 使用しているCAD名　
        /// <summary>
        /// Kept as text in the form of the default "3x3"; this class stores it and does not parse
        /// it.
        /// </summary>
        private string m_TextSize = "3x3";        // 文字のサイズ
        /// <summary>
        /// The static label helpers in this class cannot read this instance field. They take an
        /// isReverse argument instead, which flips their sort order and the +/- signs of their
        /// offsets.
        /// </summary>
        private bool m_IsReverse = false;        // 通り芯の反転フラグ（管理者モード）

        /// <summary>
        /// Defaults to the date the instance is constructed, with the time part at midnight.
        /// </summary>
        private DateTime m_CreationDate = DateTime.Today;         // 作成日
        private string m_JobTitle = string.Empty;                // 工事名
        private string m_Client = string.Empty;                // 建設地

        private string m_BuildAddress = string.Empty;                // 建設場所
        private string m_Company = string.Empty;                // 会社
        private string m_CompanyAddress = string.Empty;                // 会社住所
        private string m_CompanyPhone = string.Empty;                // 電話番号
        private string m_CompanyUrl = string.Empty;                // URL

        private string m_Office = string.Empty;                // 設計室
        private string m_Staff = string.Empty;                // 担当者
        private string m_Architect = string.Empty;                // 設計者
        private string m_Title = string.Empty;                // 配置図タイトル

        private SizeF m_DrawingArea = SizeF.Empty;                // 図面枠のサイズ
        private float m_GridPitch = 455;       // マス目のピッチ
        private string m_Memo = string.Empty;                // メモ
        private string m_Construction = string.Empty;                // 工法

        private string m_Structure = string.Empty;                // 構造計算方法
        private string m_BuildSize = string.Empty;                // 建物規模
        /// <summary>
        /// Stays 0 until BuildSize is assigned. NofStories has no setter, so the BuildSize setter
        /// is the only place shown that changes it, always to 1, 2 or 3.
        /// </summary>
        private int m_NofStories = 0;             // 地上階数
        private bool m_HasPentHouse = false;           // 階段室等の塔状部分の有無
        private string m_BuildRegion = "一般地域";        // 特定行政庁がある場合は特定地域
        
        private string m_FireProof = "準耐火";           // 防火地域
        private float m_QuakeZoneCoef = 1.0f;            // 地震地域係数
        private float m_VibrationCoef = 1.0f;            // 地盤による振動特性係数
        private string m_Roughness = "Ⅲ";            // 地表面のあらさ
        private float m_WindSpeed = 46.0f;            // 基準風速

        private float m_MaxHeight = 0f;            // 最高の高さ
        private float m_EaveHeight = 0f;            // 軒高
        /// <summary>
        /// Null until a caller assigns an array. Neither this field nor the wind and quake arrays
        /// below is checked against NofStories or against each other's length.
        /// </summary>
        private float[] m_FloorHeight = null;            // 各階の床面の高さの配列
        private float m_FloorLevel = 400;             // 1階床面の高さ
        private float m_WallHeight = 0f;            // 壁の高さ
        private float m_Inflection = 0f;            // 変曲点

        private string m_SnowSpec = string.Empty;                // 積雪地方仕様
        private string m_BuildSpec = string.Empty;                // 建物仕様
        private float m_TotalArea = 0f;            // 総床面積
        /// <summary>
        /// The four wind and quake arrays start null, and their setters keep the caller's array
        /// reference.
        /// </summary>
        private float[] m_WindX = null;            // X方向の風圧力の設定
        private float[] m_WindY = null;            // Y方向の風圧力の設定
        private float[] m_QuakeX = null;            // X方向の地震力の設定
        private float[] m_QuakeY = null;            // Y方向の地震力の設定

        /// <summary>
        /// All of these tables start null. CreateDeadLoadTable builds m_DeadLoadTable, and the
        /// other tables arrive only through their setters. Dispose releases the two item tables,
        /// the three load tables and the parameter table.
        /// </summary>
        private DataTable m_DeadLoadItemTable = null;            // 固定荷重項目のデータテーブル
        private DataTable m_LiveLoadItemTable = null;            // 積載荷重項目のデータテーブル
        private DataTable m_DeadLoadTable = null;            // 固定荷重のデータテーブル
        private DataTable m_LiveLoadTable = null;            // 積載荷重のデータテーブル
        private DataTable m_SnowLoadTable = null;            // 積雪荷重のデータテーブル

        /// <summary>
        /// Dispose does not touch the hardware, anchor bolt, quake or wind tables, so whoever
        /// supplies them keeps the job of releasing them.
        /// </summary>
        private DataTable m_HardwareTable = null;            // 金物類のデータテーブル
        private DataTable m_AnchorBoltTable = null;            // アンカーボルトのデータテーブル

        private DataTable m_QuakeTable = null;            // 地震力の項目のデータテーブル
        private DataTable m_WindTable = null;            // 風圧力の項目のデータテーブル
        private DataTable m_ParameterTable = null;            // パラメータ表のデータテーブル
        private float m_SnowDepth = 0f;            // 積雪の厚さ
        private float m_SnowWeight = 0f;            // 積雪の単位重量
        private float m_RoofPitchForSnow = 0;             // 屋根の傾斜（積雪用）
        private float m_RoofCoef = 0f;            // 屋根勾配係数
        /// <summary>
        /// Both reduction rates are percentages. LongSnowLoad and ShortSnowLoad divide them by 100,
        /// so the defaults 70 and 35 give 0.7 and 0.35 of the snow load.
        /// </summary>
        private float m_LongDecreasingForSnow = 70f;          // 長期に対する低減率
        private float m_ShortDecreasingForSnow = 35f;          // 短期に対する低減率

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Fd()
        {
            // インスタンスを作成する
            m_RecentFiles = new List<string>();
        }
        /// <summary>
        /// Each null check lets this run even when a table was never created. The table fields are
        /// not cleared afterwards, so their properties still return the disposed tables.
        /// </summary>
        public void Dispose()
        {
            if (m_ParameterTable != null) m_ParameterTable.Dispose();
            if (m_DeadLoadItemTable != null) m_DeadLoadItemTable.Dispose();
            if (m_LiveLoadItemTable != null) m_LiveLoadItemTable.Dispose();
            if (m_DeadLoadTable != null) m_DeadLoadTable.Dispose();
            if (m_LiveLoadTable != null) m_LiveLoadTable.Dispose();
            if (m_SnowLoadTable != null) m_SnowLoadTable.Dispose();

            // After disposal RecentFiles returns null, so any code that reads it later must check
            // for null before using it.
            m_RecentFiles = null;
        }
        /*************************************************************************************************************/
        // プロパティ設定
        /*************************************************************************************************************/
        public static string ProductsCode
        {
            get
            {
                // Fixed code that Edition compares against.
                return "FTDSPL";
            }
        }
        public static int Shift
        {
            get
            {
                return 19;
            }
        }
        /// <summary>
        /// 設定日
        /// </summary>
        public static string SetupDate
        {
            // This and the other static accessors that follow work on values shared by every Fd
            // instance, and they can be used without creating one.
            get
            {
                return m_SetupDate;
            }
            set
            {
                m_SetupDate = value;
            }
        }

        /// <summary>
        /// プログラムファイルのパス
        /// </summary>
        public static string SetupPath
        {
            get
            {
                return m_SetupPath;
            }
            set
            {
                m_SetupPath = value;
            }
        }

        /// <summary>
        /// 販売形態
        /// </summary>
        public static string Edition
        {
            get
            {
                // ProductsCode returns "FTDSPL", which matches neither comparison below, so this
                // getter returns "Sample" as the code stands.
                if (ProductsCode == "FTDSTD")
                    return "Standard";
                else if (ProductsCode == "FTDTRY")
                    return "Trial";
                else
                    return "Sample";
            }
        }
        /// <summary>
        /// シリアルコード
        /// </summary>
        public static string SerialCode
        {
            get
            {
                return m_SerialCode;
            }
            set
            {
                m_SerialCode = value;
            }
        }
        public static string LicenseKey
        {
            get
            {
                return m_LicenseKey;
            }
            set
            {
                m_LicenseKey = value;
            }
        }


        /// <summary>
        /// 有効期限　
        /// </summary>
        public static DateTime ExpirationDate
        {
            get
            {
                return m_ExpirationDate;
            }
            set
            {
                m_ExpirationDate = value;
            }
        }
        /// <summary>
        /// オフラインコード　
        /// </summary>
        public static string OfflineCode
        {
            get
            {
                return m_OfflineCode;
            }
            set
            {
                m_OfflineCode = value;
            }
        }

        /// <summary>
        /// 不正使用フラグ
        /// </summary>
        public static bool IsFraud
        {
            // There is no setter, so only code inside the class can change the value this returns.
            get
            {
                return m_IsFraud;
            }
        }
        /// <summary>
        /// プログラムサポートのメールアドレス
        /// </summary>
        public static string MailAddress
        {
            get
            {
                return "license.staff@vendor.example";
            }
        }

        /// <summary>
        /// Each drawn element gets a fixed Color, line width and DashStyle from these static
        /// getters. Changing how a layer looks means editing the constant its getter returns.
        /// </summary>
        public static Color ColorFloor
        {
            get
            {
                return Color.Orange;
            }
        }
        public static float WidthFloor
        {
            get
            {
                return 2;
            }
        }
        public static DashStyle StyleFloor
        {
            get
            {
                return DashStyle.Dot;
            }
        }
        public static Color ColorWall
        {
            get
            {
                return Color.Blue;
            }
        }
        public static float WidthWall
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// Partitions share ColorWall and StyleWall but are drawn at width 1 instead of the wall
        /// width 2.
        /// </summary>
        public static float WidthPartition
        {
            get
            {
                return 1;
            }
        }
        public static DashStyle StyleWall
        {
            get
            {
                return DashStyle.Solid;
            }
        }
        public static Color ColorLintel
        {
            get
            {
                return Color.Red;
            }
        }
        /// <summary>
        /// Lintels always use ColorLintel. With a spandrel they are drawn at width 4 with a dashed
        /// line, and without one at width 3 with a dotted line.
        /// </summary>
        public static float WidthSpandrel
        {
            get
            {
                return 4;
            }
        }
        public static float WidthNoSpandrel
        {
            get
            {
                return 3;
            }
        }
        public static DashStyle StyleSpandrel
        {
            get
            {
                return DashStyle.Dash;
            }
        }
        public static DashStyle StyleNoSpandrel
        {
            get
            {
                return DashStyle.Dot;
            }
        }
        public static Color ColorColumn
        {
            get
            {
                return Color.Aqua;
            }
        }
        public static float WidthColumn
        {
            get
            {
                return 1;
            }
        }
        public static DashStyle StyleColumn
        {
            get
            {
                return DashStyle.Solid;
            }
        }
        public static Color ColorPost
        {
            get
            {
                return Color.Magenta;
            }
        }
        public static float WidthPost
        {
            get
            {
                return 2;
            }
        }
        public static DashStyle StylePost
        {
            get
            {
                return DashStyle.Dot;
            }
        }
        public static Color ColorLineFooting
        {
            get
            {
                return Color.Brown;
            }
        }
        public static float WidthLineFooting
        {
            get
            {
                return 2;
            }
        }
        public static DashStyle StyleLineFooting
        {
            get
            {
                return DashStyle.Solid;
            }
        }
        /// <summary>
        /// Low footings reuse ColorLineFooting and WidthLineFooting and change only the dash style,
        /// from solid to dotted.
        /// </summary>
        public static DashStyle StyleLowFooting
        {
            get
            {
                return DashStyle.Dot;
            }
        }
        /// <summary>
        /// 独立基礎の色
        /// </summary>
        public static Color ColorPointFooting
        {
            get
            {
                return Color.Brown;
            }
        }
        /// <summary>
        /// 独立基礎の幅
        /// </summary>
        public static float WidthPointFooting
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// 独立基礎のスタイル
        /// </summary>
        public static DashStyle StylePointFooting
        {
            get
            {
                return DashStyle.Solid;
            }
        }
        /// <summary>
        /// 194　床換気孔の色
        /// </summary>
        public static Color ColorVentHole
        {
            get
            {
                return Color.Green;
            }
        }
        /// <summary>
        /// 194　床換気孔の線の幅
        /// </summary>
        public static float WidthVentHole
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// 194　床換気孔の線のスタイル
        /// </summary>
        public static DashStyle StyleVentHole
        {
            get
            {
                return DashStyle.Solid;
            }
        }
        /// <summary>
        /// 196　スラブ上面の色
        /// </summary>
        public static Color ColorSlabArea
        {
            get
            {
                return Color.Violet;
            }
        }
        /// <summary>
        /// 196　スラブ上面の線の幅
        /// </summary>
        public static float WidthSlabArea
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// 196　スラブ上面の線のスタイル
        /// </summary>
        public static DashStyle StyleSlabArea
        {
            get
            {
                return DashStyle.Solid;
            }
        }
        /// <summary>
        /// 197　コンクリートブロックの色
        /// </summary>
        public static Color ColorSlabBlock
        {
            get
            {
                return Color.DarkGray;
            }
        }
        /// <summary>
        /// 197　コンクリートブロックの線の幅
        /// </summary>
        public static float WidthSlabBlock
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// 197　コンクリートブロックの線のスタイル
        /// </summary>
        public static DashStyle StyleSlabBlock
        {
            get
            {
                return DashStyle.Dot;
            }
        }
        /// <summary>
        /// アンカーボルトの色
        /// </summary>
        public static Color ColorAnchorBolt
        {
            get
            {
                return Color.Green;
            }
        }
        /// <summary>
        /// アンカーボルトの幅
        /// </summary>
        public static float WidthAnchorBolt
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// アンカーボルトのスタイル
        /// </summary>
        public static DashStyle StyleAnchorBolt
        {
            get
            {
                return DashStyle.Solid;
            }
        }
        /// <summary>
        /// 180 D10の鉄筋色
        /// </summary>
        public static Color D10Color
        {
            // Colors for bar diameters D10 to D25. D16 shares Aqua with ColorColumn, and D19
            // shares Brown with the footing colors, so color alone does not separate these on one
            // drawing.
            get
            {
                return Color.Navy;
            }
        }
        /// <summary>
        /// 180 D13の鉄筋色
        /// </summary>
        public static Color D13Color
        {
            get
            {
                return Color.Lime;
            }
        }
        /// <summary>
        /// 180 D16の鉄筋色
        /// </summary>
        public static Color D16Color
        {
            get
            {
                return Color.Aqua;
            }
        }
        /// <summary>
        /// 180 D19の鉄筋色
        /// </summary>
        public static Color D19Color
        {
            get
            {
                return Color.Brown;
            }
        }
        /// <summary>
        /// 180 D22の鉄筋色
        /// </summary>
        public static Color D22Color
        {
            get
            {
                return Color.Magenta;
            }
        }
        /// <summary>
        /// 180 D25の鉄筋色
        /// </summary>
        public static Color D25Color
        {
            get
            {
                return Color.Red;
            }
        }
        /// <summary>
        /// フーチング設計ファイル名
        /// </summary>
        public string FdFileName
        {
            get
            {
                return m_FdFileName;
            }
            set
            {
                m_FdFileName = value;
            }
        }
        /// <summary>
        /// SYRALIO-CAD図面ファイル名
        /// </summary>
        public string SyralioFileName
        {
            get
            {
                return m_SyralioFileName;
            }
            set
            {
                m_SyralioFileName = value;
            }
        }
        /// <summary>
        /// CSV図面ファイル名
        /// </summary>
        public string CsvFileName
        {
            get
            {
                return m_CsvFileName;
            }
            set
            {
                m_CsvFileName = value;
            }
        }
        /// <summary>
        /// カレントフォルダー
        /// </summary>
        public string CurrentJobFolder
        {
            get
            {
                return m_CurrentJobFolder;
            }
            set
            {
                m_CurrentJobFolder = value;
            }
        }
        /// <summary>
        /// 最新の一括印刷や図面出力のフォルダー
        /// </summary>
        public string RecentOutputFolder
        {
            get
            {
                return m_RecentOutputFolder;
            }
            set
            {
                m_RecentOutputFolder = value;
            }
        }
        /// <summary>
        /// 最近使用されたファイル
        /// </summary>
        public List<string> RecentFiles
        {
            get
            {
                // Returns the stored list itself, so callers that add or remove entries change the
                // list this instance holds.
                return m_RecentFiles;
            }
            set
            {
                m_RecentFiles = value;
            }
        }

        /// <summary>
        /// スパン表ファイルのフォルダー
        /// </summary>
        public string SpanTableFolder
        {
            get
            {
                // Read-only, because the folder is fixed when the field is initialized.
                return m_SpanTableFolder;
            }
        }
        /// <summary>
        /// 自社の名称
        /// </summary>
        public string MyCompanyName
        {
            get
            {
                return m_MyCompanyName;
            }
            set
            {
                m_MyCompanyName = value;
            }
        }
        /// <summary>
        /// 自社の住所
        /// </summary>
        public string MyCompanyAddress
        {
            get
            {
                return m_MyCompanyAddress;
            }
            set
            {
                m_MyCompanyAddress = value;
            }
        }
        /// <summary>
        /// 自社の電話番号
        /// </summary>
        public string MyCompanyPhone
        {
            get
            {
                return m_MyCompanyPhone;
            }
            set
            {
                m_MyCompanyPhone = value;
            }
        }
        /// <summary>
        /// 自社のURL
        /// </summary>
        public string MyCompanyUrl
        {
            get
            {
                return m_MyCompanyUrl;
            }
            set
            {
                m_MyCompanyUrl = value;
            }
        }
        /// <summary>
        /// 自社の担当者の名前（構造設計者）
        /// </summary>
        public string MyName
        {
            get
            {
                return m_MyName;
            }
            set
            {
                m_MyName = value;
            }
        }
        /// <summary>
        /// 自社の事務所情報
        /// </summary>
        public string MyOfficeInfo
        {
            get
            {
                return m_MyOfficeInfo;
            }
            set
            {
                m_MyOfficeInfo = value;
            }
        }
        /// <summary>
        /// 自社の設計者情報
        /// </summary>
        public string MyArchitectInfo
        {
            get
            {
                return m_MyArchitectInfo;
            }
            set
            {
                m_MyArchitectInfo = value;
            }
        }

        /// <summary>
        /// 工事フォルダー
        /// </summary>
        public string JobFolder
        {
            get
            {
                return m_JobFolder;
            }
            set
            {
                m_JobFolder = value;
            }
        }
        /// <summary>
        /// 図面枠フォルダー
        /// </summary>
        public string DrawingFrameFolder
        {
            get
            {
                return m_DrawingFrameFolder;
            }
            set
            {
                m_DrawingFrameFolder = value;
            }
        }
        /// <summary>
        /// 使用しているCAD名
        /// </summary>
        public CadEnum Cad
        {
            get
            {
                return m_Cad;
            }
            set
            {
                m_Cad = value;
            }
        }
        /// <summary>
        /// 文字のサイズ
        /// </summary>
        public string TextSize
        {
            get
            {
                return m_TextSize;
            }
            set
            {
                m_TextSize = value;
            }
        }
        /// <summary>
        /// 通り芯の反転フラグ（管理者モード）
        /// </summary>
        public bool IsReverse
        {
            get
            {
                return m_IsReverse;
            }
            set
            {
                m_IsReverse = value;
            }
        }
        /// <summary>
        /// 作成日
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                return m_CreationDate;
            }
            set
            {
                m_CreationDate = value;
            }
        }
        /// <summary>
        /// 工事名
        /// </summary>
        public string JobTitle
        {
            get
            {
                return m_JobTitle;
            }
            set
            {
                m_JobTitle = value;
            }
        }
        /// <summary>
        /// 建設地
        /// </summary>
        public string Client
        {
            get
            {
                return m_Client;
            }
            set
            {
                m_Client = value;
            }
        }
        /// <summary>
        /// 建設場所
        /// </summary>
        public string BuildAddress
        {
            get
            {
                return m_BuildAddress;
            }
            set
            {
                m_BuildAddress = value;
            }
        }
        /// <summary>
        /// 設計者会社
        /// </summary>
        public string Company
        {
            get
            {
                return m_Company;
            }
            set
            {
                m_Company = value;
            }
        }
        /// <summary>
        /// 設計者住所
        /// </summary>
        public string CompanyAddress
        {
            get
            {
                return m_CompanyAddress;
            }
            set
            {
                m_CompanyAddress = value;
            }
        }
        /// <summary>
        /// 電話番号
        /// </summary>
        public string CompanyPhone
        {
            get
            {
                return m_CompanyPhone;
            }
            set
            {
                m_CompanyPhone = value;
            }
        }
        /// <summary>
        /// URL
        /// </summary>
        public string CompanyUrl
        {
            get
            {
                return m_CompanyUrl;
            }
            set
            {
                m_CompanyUrl = value;
            }
        }
        /// <summary>
        /// 設計室
        /// </summary>
        public string Office
        {
            get
            {
                return m_Office;
            }
            set
            {
                m_Office = value;
            }
        }
        /// <summary>
        /// 担当者名前
        /// </summary>
        public string Staff
        {
            get
            {
                return m_Staff;
            }
            set
            {
                m_Staff = value;
            }
        }
        /// <summary>
        /// 設計者名前
        /// </summary>
        public string Architect
        {
            get
            {
                return m_Architect;
            }
            set
            {
                m_Architect = value;
            }
        }
        /// <summary>
        /// 構造仕様書のタイトル
        /// </summary>
        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }
        /// <summary>
        /// 図面枠のサイズ
        /// </summary>
        public SizeF DrawingArea
        {
            get
            {
                // Starts as SizeF.Empty, a zero width and height, until a frame size is assigned.
                return m_DrawingArea;
            }
            set
            {
                m_DrawingArea = value;
            }
        }
        /// <summary>
        /// マス目のピッチ
        /// </summary>
        public float GridPitch
        {
            get
            {
                // Starts at 455 and the setter accepts any float, including zero or negative
                // values.
                return m_GridPitch;
            }
            set
            {
                m_GridPitch = value;
            }
        }
        /// <summary>
        /// メモ
        /// </summary>
        public string Memo
        {
            get
            {
                return m_Memo;
            }
            set
            {
                m_Memo = value;
            }
        }
        /// <summary>
        /// 工法
        /// </summary>
        public string Construction
        {
            get
            {
                return m_Construction;
            }
            set
            {
                m_Construction = value;
            }
        }
        /// <summary>
        /// 構造計算方法
        /// </summary>
        public string Structure
        {
            get
            {
                return m_Structure;
            }
            set
            {
                m_Structure = value;
            }
        }
        /// <summary>
        /// 壁構造
        /// </summary>
        public bool IsWallStructure
        {
            get
            {
                // The three structure tests compare m_Structure as exact strings. At most one of
                // them is true, and all three are false for an empty string or any other text.
                return m_Structure == "壁構造";
            }
        }
        /// <summary>
        /// 軸組構造
        /// </summary>
        public bool IsFrameStructure
        {
            get
            {
                return m_Structure == "軸組構造";
            }
        }
        /// <summary>
        /// ｽﾊﾟﾝ表使用
        /// </summary>
        public bool UseSpanTable
        {
            get
            {
                // The text compared here uses half-width katakana, so the same word written in
                // full-width katakana gives false.
                return m_Structure == "ｽﾊﾟﾝ表使用";
            }
        }
        /// <summary>
        /// 建物規模
        /// </summary>
        public string BuildSize
        {
            get
            {
                return m_BuildSize;
            }
            set
            {
                m_BuildSize = value;
                // The story count is derived from the exact size text. "平屋建て" gives 1 and "２階建て"
                // with a full-width digit gives 2. Any other text gives 3, including an empty
                // string or "2階建て" written with a half-width digit.
                if (m_BuildSize == "平屋建て")
                    m_NofStories = 1;
                else if (m_BuildSize == "２階建て")
                    m_NofStories = 2;
                else
                    m_NofStories = 3;
            }
        }
        /// <summary>
        /// 地上階数
        /// </summary>
        public int NofStories
        {
            get
            {
                // Read-only; the value comes from the BuildSize setter and is 0 before that setter
                // runs.
                return m_NofStories;
            }
        }
        /// <summary>
        /// 階段室等の塔状部分の有無
        /// </summary>
        public bool HasPentHouse
        {
            get
            {
                return m_HasPentHouse;
            }
            set
            {
                m_HasPentHouse = value;
            }
        }
        /// <summary>
        /// 特定行政庁がある場合は特定地域
        /// </summary>
        public string BuildRegion
        {
            get
            {
                return m_BuildRegion;
            }
            set
            {
                m_BuildRegion = value;
            }
        }
        /// <summary>
        /// 防火地域
        /// </summary>
        public string FireProof
        {
            get
            {
                return m_FireProof;
            }
            set
            {
                m_FireProof = value;
            }
        }

        /// <summary>
        /// 地震地域係数
        /// </summary>
        public float QuakeZoneCoef
        {
            get
            {
                return m_QuakeZoneCoef;
            }
            set
            {
                m_QuakeZoneCoef = value;
            }
        }
        /// <summary>
        /// 地盤による振動特性係数
        /// </summary>
        public float VibrationCoef
        {
            get
            {
                return m_VibrationCoef;
            }
            set
            {
                m_VibrationCoef = value;
            }
        }
        /// <summary>
        /// 地表面のあらさ
        /// </summary>
        public string Roughness
        {
            get
            {
                return m_Roughness;
            }
            set
            {
                m_Roughness = value;
            }
        }
        /// <summary>
        /// 基準風速
        /// </summary>
        public float WindSpeed
        {
            get
            {
                return m_WindSpeed;
            }
            set
            {
                m_WindSpeed = value;
            }
        }
        /// <summary>
        /// 最高の高さ
        /// </summary>
        public float MaxHeight
        {
            get
            {
                return m_MaxHeight;
            }
            set
            {
                m_MaxHeight = value;
            }
        }
        /// <summary>
        /// 軒高
        /// </summary>
        public float EaveHeight
        {
            get
            {
                return m_EaveHeight;
            }
            set
            {
                m_EaveHeight = value;
            }
        }
        /// <summary>
        /// 各階の床面の高さ
        /// </summary>
        public float[] FloorHeight
        {
            get
            {
                return m_FloorHeight;
            }
            set
            {
                m_FloorHeight = value;
            }
        }
        /// <summary>
        /// 1階床面の高さ
        /// </summary>
        public float FloorLevel
        {
            get
            {
                return m_FloorLevel;
            }
            set
            {
                m_FloorLevel = value;
            }
        }
        /// <summary>
        /// 壁の高さ
        /// </summary>
        public float WallHeight
        {
            get
            {
                return m_WallHeight;
            }
            set
            {
                m_WallHeight = value;
            }
        }
        /// <summary>
        /// 変曲点
        /// </summary>
        public float Inflection
        {
            get
            {
                return m_Inflection;
            }
            set
            {
                m_Inflection = value;
            }
        }
        /// <summary>
        /// 総床面積
        /// </summary>
        public float TotalArea
        {
            get
            {
                return m_TotalArea;
            }
            set
            {
                m_TotalArea = value;
            }
        }
        /// <summary>
        ///  建物仕様
        /// </summary>
        public string BuildSpec
        {
            get
            {
                return m_BuildSpec;
            }
            set
            {
                m_BuildSpec = value;
            }
        }
        public string BuildWeight
        {
            get
            {
                // Without a "・" separator, the result is an empty string. BuildSpec must not be
                // null here, because IndexOf is called on it directly.
                if (m_BuildSpec.IndexOf("・") != -1)
                {
                    string[] text = m_BuildSpec.Split('・');
                    // Only the part before the first separator is returned. For example, "A・B"
                    // gives "A", and a BuildSpec that starts with "・" gives an empty string.
                    return text[0];
                }
                else
                    return string.Empty;
            }
        }
        public string EaveLength
        {
            get
            {
                if (m_BuildSpec.IndexOf("・") != -1)
                {
                    string[] text = m_BuildSpec.Split('・');
                    // text[1] always exists here because the separator was found above. Any second
                    // part that contains "900" gives "900", and every other second part gives
                    // "450". For example, "A・B900" gives "900" and "A・B" gives "450".
                    if (text[1].IndexOf("900") != -1)
                        return  "900";
                    else
                        return "450";
                }
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// 積雪地方仕様
        /// </summary>
        public string SnowSpec
        {
            get
            {
                return m_SnowSpec;
            }
            set
            {
                m_SnowSpec = value;
            }
        }
        public string SnowDeepness
        {
            get
            {
                // The checks run in order and the first match wins, so a spec that contains both
                // "100cm" and "150cm" gives "100". Text with none of the three depths gives an
                // empty string, and SnowSpec must not be null.
                if (m_SnowSpec.IndexOf("100cm") != -1)
                    return "100";
                else if (m_SnowSpec.IndexOf("150cm") != -1)
                    return "150";
                else if (m_SnowSpec.IndexOf("200cm") != -1)
                    return "200";
                else
                    return string.Empty;
            }
        }
        public string SnowClass
        {
            get
            {
                // Matches full-width digits only, so "等級1" written with a half-width 1 gives an
                // empty string.
                if (m_SnowSpec.IndexOf("等級１") != -1)
                    return "等級１";
                else if (m_SnowSpec.IndexOf("等級２") != -1)
                    return "等級２";
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// X方向の地震力の設定
        /// </summary>
        public float[] QuakeX
        {
            get
            {
                return m_QuakeX;
            }
            set
            {
                m_QuakeX = value;
            }
        }

        /// <summary>
        /// Y方向の地震力の設定
        /// </summary>
        public float[] QuakeY
        {
            get
            {
                return m_QuakeY;
            }
            set
            {
                m_QuakeY = value;
            }
        }
        /// <summary>
        /// X方向の風圧力の設定
        /// </summary>
        public float[] WindX
        {
            get
            {
                return m_WindX;
            }
            set
            {
                m_WindX = value;
            }
        }

        /// <summary>
        /// Y方向の風圧力の設定
        /// </summary>
        public float[] WindY
        {
            get
            {
                return m_WindY;
            }
            set
            {
                m_WindY = value;
            }
        }
        /// <summary>
        /// 設計に対する基本的な考え方
        /// </summary>
        public string Policy
        {
            get
            {
                return m_Policy;
            }
            set
            {
                m_Policy = value;
            }
        }
        /// <summary>
        /// 固定荷重項目のデータテーブル
        /// </summary>
        public DataTable DeadLoadItemTable
        {
            get
            {
                return m_DeadLoadItemTable;
            }
            set
            {
                m_DeadLoadItemTable = value;
            }
        }
        /// <summary>
        /// 積載荷重項目のデータテーブル
        /// </summary>
        public DataTable LiveLoadItemTable
        {
            get
            {
                return m_LiveLoadItemTable;
            }
            set
            {
                m_LiveLoadItemTable = value;
            }
        }
        /// <summary>
        /// 固定荷重のデータテーブル
        /// </summary>
        public DataTable DeadLoadTable
        {
            get
            {
                return m_DeadLoadTable;
            }
            set
            {
                m_DeadLoadTable = value;
            }
        }
        /// <summary>
        /// 積載荷重のデータテーブル
        /// </summary>
        public DataTable LiveLoadTable
        {
            get
            {
                return m_LiveLoadTable;
            }
            set
            {
                m_LiveLoadTable = value;
            }
        }
        /// <summary>
        /// 積雪荷重のデータテーブル
        /// </summary>
        public DataTable SnowLoadTable
        {
            get
            {
                return m_SnowLoadTable;
            }
            set
            {
                m_SnowLoadTable = value;
            }
        }
        /// <summary>
        /// 金物類のデータテーブル
        /// </summary>
        public DataTable HardwareTable
        {
            get
            {
                return m_HardwareTable;
            }
            set
            {
                m_HardwareTable = value;
            }
        }
        /// <summary>
        /// 地震力の項目のデータテーブル
        /// </summary>
        public DataTable QuakeTable
        {
            get
            {
                return m_QuakeTable;
            }
            set
            {
                m_QuakeTable = value;
            }
        }
        /// <summary>
        /// 風圧力の項目のデータテーブル
        /// </summary>
        public DataTable WindTable
        {
            get
            {
                return m_WindTable;
            }
            set
            {
                m_WindTable = value;
            }
        }
        /// <summary>
        /// パラメータ表のデータテーブル
        /// </summary>
        public DataTable ParameterTable
        {
            get
            {
                return m_ParameterTable;
            }
            set
            {
                m_ParameterTable = value;
            }
        }
        /// <summary>
        /// 積雪の厚さ
        /// </summary>
        public float SnowDepth
        {
            get
            {
                return m_SnowDepth;
            }
            set
            {
                m_SnowDepth = value;
            }
        }
        /// <summary>
        /// 積雪の単位重量
        /// </summary>
        public float SnowWeight
        {
            get
            {
                return m_SnowWeight;
            }
            set
            {
                m_SnowWeight = value;
            }
        }
        /// <summary>
        /// 屋根の傾斜（積雪用）
        /// </summary>
        public float RoofPitchForSnow
        {
            get
            {
                return m_RoofPitchForSnow;
            }
            set
            {
                m_RoofPitchForSnow = value;
            }
        }
        /// <summary>
        /// 長期に対する低減率（積雪用）
        /// </summary>
        public float LongDecreasingForSnow
        {
            get
            {
                return m_LongDecreasingForSnow;
            }
            set
            {
                m_LongDecreasingForSnow = value;
            }
        }
        /// <summary>
        /// 短期に対する低減率（積雪用）
        /// </summary>
        public float ShortDecreasingForSnow
        {
            get
            {
                return m_ShortDecreasingForSnow;
            }
            set
            {
                m_ShortDecreasingForSnow = value;
            }
        }
        /// <summary>
        /// 積雪荷重
        /// </summary>
        public float SnowLoad
        {
            get
            {
                // Nothing is cached; GetSnowLoad runs on every read, as it does for LongSnowLoad
                // and ShortSnowLoad.
                return GetSnowLoad();
            }
        }
        /// <summary>
        /// 積雪荷重（長期）
        /// </summary>
        public float LongSnowLoad
        {
            get
            {
                // For example, if GetSnowLoad returns 600 with the default rate of 70, the
                // long-term value is 600 × 70 / 100 = 420, and the short-term value at 35 is 210.
                return GetSnowLoad() * m_LongDecreasingForSnow / 100f;
            }
        }
        /// <summary>
        /// 積雪荷重（短期）
        /// </summary>
        public float ShortSnowLoad
        {
            get
            {
                return GetSnowLoad() * m_ShortDecreasingForSnow / 100f;
            }
        }
        /// <summary>
        /// 図形の名前　
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static string GetPointName(PointObject point)
        {
            string a = point.X.ToString();
            string b = point.Y.ToString();
            // The name ends with the point's X and Y joined by a comma, using each float's default
            // ToString. For example, a post at 910,1820 is named "P-910,1820".
            string c = a + "," + b;
            // The order matters: the exact PointFooting match is tested first, then any layer
            // containing "Column" or "Post". Column names keep the characters after the first six
            // of the layer name, so "Column2" gives "C2-". This relies on the layer starting with
            // "Column". Layers that match nothing get the prefix "X-".
            if (point.Layer == LayerEnum.PointFooting.ToString())
                return "I-" + c;
            else if (point.Layer.IndexOf("Column") != -1)
                return "C" + point.Layer.Substring(6) + "-" + c;
            else if (point.Layer.IndexOf("Post") != -1)
                return "P-" + c;
            else if (point.Layer == LayerEnum.VentHole.ToString())
                return "V-" + c;
            else if (point.Layer == LayerEnum.AnchorBolt1.ToString())
                return "A-" + c;
            else
                return "X-" + c;
        }
        /// <summary>
        /// 図形の名前　
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static string GetLineName(LineObject line)
        {
            string a1 = line.Left.X.ToString();
            string a2 = line.Left.Y.ToString();
            string b1 = line.Right.X.ToString();
            string b2 = line.Right.Y.ToString();

            // Both endpoints go into the name, left first and then right, separated by "|". For
            // example, "C-0,0|1820,0" names a line footing.
            string c = a1 + "," + a2 + "|" + b1 + "," + b2;
            // Wall layers keep the characters after the first four, so "Wall1" gives "W1-". This
            // relies on the layer starting with "Wall".
            if (line.Layer == LayerEnum.LineFooting.ToString())
                return "C-" + c;
            else if (line.Layer.IndexOf("Wall") != -1)
                return "W" + line.Layer.Substring(4) + "-" + c;
            else if (line.Layer == LayerEnum.Opening.ToString())
                return "O-" + c;
            else
                return "X-" + c;
        }
        /// <summary>
        /// 図形の名前　
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static string GetRectangleName(RectangleObject rect)
        {
            // Only the lower-left corner goes into the name. Two rectangles on the same layer that
            // share that corner therefore get the same name.
            string c = rect.LeftBottom.X.ToString() + "," + rect.LeftBottom.Y.ToString();
            // The slab layers are tested before the substring checks. Floor layers keep the
            // characters after the first five, and roof layers keep those after the first four.
            // For example, "Floor1" at 0,0 gives "RF1-0,0".
            if (rect.Layer == LayerEnum.SlabArea.ToString())
                return "RS-" + c;
            else if (rect.Layer == LayerEnum.SlabBlock.ToString())
                return "RB-" + c;
            else if (rect.Layer.IndexOf("Floor") != -1)
                return "RF" + rect.Layer.Substring(5) + "-" + c;
            else if (rect.Layer.IndexOf("Roof") != -1)
                return "RR" + rect.Layer.Substring(4) + "-" + c;
            else
                return "RX-" + c;
        }
        /// <summary>
        /// 図形の名前　
        /// </summary>
        /// <param name="polygon"></param>
        /// <returns></returns>
        public static string GetPolygonName(PolygonObject polygon)
        {
            string c = polygon.LeftBottom.X.ToString() + "," + polygon.LeftBottom.Y.ToString();
            // Unlike the rectangle names, the outline, floor and roof forms put no hyphen before
            // the coordinates. For example, layer "Floor1" at 0,0 gives "PF10,0", and the outline
            // form gives "PO0,0".
            if (polygon.Layer == LayerEnum.Outline.ToString())
                return "PO" +  c;
            else if (polygon.Layer == LayerEnum.SlabArea.ToString())
                return "PS-" + c;
            else if (polygon.Layer == LayerEnum.SlabBlock.ToString())
                return "PB-" + c;
            else if (polygon.Layer.IndexOf("Floor") != -1)
                return "PF" + polygon.Layer.Substring(5) + c;
            else if (polygon.Layer.IndexOf("Roof") != -1)
                return "PR" + polygon.Layer.Substring(4) + c;
            else
                return "PX-" + c;
        }
        public static string GetPointInfo(DrawingPanel dp, PointObject point,bool isReverse)
        {
            // The floor number is taken as the last character of the layer name. For example, a
            // layer ending in "2" gives "2階  ", which is followed by the grid location.
            string text = point.Layer.Substring(point.Layer.Length - 1) + "階  ";
            return text + GetPointLocation(dp, point, isReverse);
        }
        public static string GetPointLocation(DrawingPanel dp, PointObject point,bool isReverse)
        {
            var text = GetNearBaseLine(dp, point.Point,isReverse);
            // Joins the X-axis label and then the Y-axis label from GetNearBaseLine, for example
            // "A+90 , 1-455".
            return text[0] + " , " + text[1];
        }
        public static string GetLineInfo(DrawingPanel dp, LineObject line,bool isReverse)
        {
                 
            // The range and the length always come from the line's own geometry, even when the
            // branch below uses stored coordinates for the axis label.
            string text0 = GetLineRange(dp, line, isReverse);
            string text_Length = " (L=" + line.GetLength().ToString() + ")";
            // When the line's Info holds "SX", the axis label is measured from a line rebuilt from
            // the stored SX, SY, EX and EY values instead of from the drawn line. The other three
            // keys are read without a check, so all four must be present together.
            if (line.Info.ContainsKey("SX"))
            {
                float sx = Convert.ToSingle(line.Info["SX"]);
                float sy = Convert.ToSingle(line.Info["SY"]);
                float ex = Convert.ToSingle(line.Info["EX"]);
                float ey = Convert.ToSingle(line.Info["EY"]);

                var mline = new LineObject(new PointF(sx, sy), new PointF(ex, ey));
                string text1 = GetLineLocation(dp, mline,isReverse);
                // The result has the form "<axis>通り <range> (L=<length>)", for example "B通り A～C
                // (L=1820)".
                return  text1 + " " + text0 + text_Length;
            }
            else
            {
                string text1 = GetLineLocation(dp, line,isReverse);
                return text1 + " " + text0 + text_Length;
            }
        }
        /// <summary>
        /// 図形の名前　
        /// </summary>
        /// <returns></returns>
        public static string GetLineLocation(DrawingPanel dp, LineObject line,bool isReverse)
        {
            // Only the start point is measured. A horizontal line is named by its Y-axis label.
            // Any other line, vertical or sloped, is named by its X-axis label.
            var text = GetNearBaseLine(dp, line.Start,isReverse);
            if (line.IsHorizontal)
                return text[1] + "通り";
            else
                return text[0] + "通り";
        }
        public static string GetLineRange(DrawingPanel dp, LineObject line,bool isReverse)
        {
            // Both ends are labeled separately. A horizontal line takes the X labels of its ends
            // and any other line takes the Y labels.
            string[] text0 = GetNearBaseLine(dp, line.Left,isReverse);
            string[] text1 = GetNearBaseLine(dp, line.Right, isReverse);
            // Without reversal the left end comes first, for example "A～C". With reversal the
            // order swaps to "C～A", so the range reads in the same direction as the reversed grid.
            if (!isReverse)
            {
                if (line.IsHorizontal)
                    return text0[0] + "～" + text1[0];
                else
                    return text0[1] + "～" + text1[1];
            }
            else
            {
                if (line.IsHorizontal)
                    return text1[0] + "～" + text0[0];
                else
                    return text1[1] + "～" + text0[1];

            }
        }
        /// <summary>
        /// Returns two labels: index 0 for the X axis, taken from the nearest vertical line, and
        /// index 1 for the Y axis, taken from the nearest horizontal line. A slot stays an empty
        /// string when there are no named lines of that direction.
        /// </summary>
        public static string[] GetNearBaseLine(DrawingPanel dp, PointF point,bool isReverse)
        {
            List<LineObject> horline = new List<LineObject>();
            List<LineObject> verline = new List<LineObject>();

            for (int i = 0; i < dp.BaseLines.Count; i++)
            {
                // Only base lines with a non-empty Name are candidates, so unnamed guide lines
                // never appear in a label.
                if (dp.BaseLines[i].Name != string.Empty)
                {
                    LineObject line = dp.BaseLines[i];
                    if (line.IsHorizontal)
                        horline.Add(line);
                    else
                        verline.Add(line);
                }
            }
            LineSortComparer sortcomparer = new LineSortComparer();
            // The sort sets the visiting order. Because the nearest-line tests below use strict
            // less-than, a point exactly halfway between two lines keeps whichever line comes
            // first, and reversing the sort can change which label wins.
            if (isReverse)
                sortcomparer.SortOrder = SortOrder.Descending;
            horline.Sort(sortcomparer);
            verline.Sort(sortcomparer);


            string result1 = string.Empty;
            string result2 = string.Empty;
            float min1 = float.MaxValue;
            float min2 = float.MaxValue;
            for (int i = 0; i < horline.Count; i++)
            {
                // Distances use each horizontal line's start Y (Sy). The minimum starts at
                // float.MaxValue, so the first line is always accepted and a later line replaces
                // it only when it is strictly closer.
                if (Math.Abs(point.Y - horline[i].Sy) < min2)
                {
                    min2 = (float)Math.Abs(point.Y - horline[i].Sy);
                    // An exact float match gives the bare name. Otherwise the offset is rounded to
                    // a whole number by "0", so a point 0.4 above line "1" is labeled "1+0" rather
                    // than "1".
                    if (point.Y == horline[i].Sy)
                        result2 = horline[i].Name;
                    else if (point.Y > horline[i].Sy)
                    {
                        // Without reversal, a point above the line gets "+" and a point below gets
                        // "-". Reversal swaps the signs to match the flipped grid direction.
                        if (!isReverse)
                            result2 = horline[i].Name + "+" + (point.Y - horline[i].Sy).ToString("0");
                        else
                            result2 = horline[i].Name + "-" + (point.Y - horline[i].Sy).ToString("0");

                    }
                    else
                    {
                        if (!isReverse)
                            result2 = horline[i].Name + "-" + (horline[i].Sy - point.Y).ToString("0");
                        else
                            result2 = horline[i].Name + "+" + (horline[i].Sy - point.Y).ToString("0");
                    }

                }

            }
            for (int i = 0; i < verline.Count; i++)
            {
                // The same search runs on the vertical lines using their start X (Sx). For
                // example, with lines A at 0 and B at 910, a point at X=1000 first gets "A+1000",
                // then "B+90" because 90 is smaller, and with reversal it gets "B-90".
                if (Math.Abs(point.X - verline[i].Sx) < min1)
                {
                    min1 = (float)Math.Abs(point.X - verline[i].Sx);
                    if (point.X == verline[i].Sx)
                        result1 = verline[i].Name;
                    else if (point.X > verline[i].Sx)
                    {
                        if (!isReverse)
                            result1 = verline[i].Name + "+" + (point.X - verline[i].Sx).ToString("0");
                        else
                            result1 = verline[i].Name + "-" + (point.X - verline[i].Sx).ToString("0");
                    }
                    else
                    {
                        if (!isReverse)
                            result1 = verline[i].Name + "-" + (verline[i].Sx - point.X).ToString("0");
                        else
                            result1 = verline[i].Name + "+" + (verline[i].Sx - point.X).ToString("0");
                    }
                }
            }
            return new string[] { result1, result2 };
        }
        public static string GetPolygonLocation(DrawingPanel dp, PolygonObject polygon)
        {
            string text = string.Empty;
            // A label is built only when all four side references exist; otherwise the result is
            // an empty string.
            if (polygon.Left != null && polygon.Right != null
                && polygon.Bottom != null && polygon.Top != null)
            {
                // Two lines are built from the polygon's extremes: a horizontal one along the
                // bottom from the left X to the right X, and a vertical one along the left side
                // from the bottom Y to the top Y.
                LineObject line0 = new LineObject(new PointF(polygon.Left.Sx, polygon.Bottom.Sy), 
                    new PointF(polygon.Right.Sx, polygon.Bottom.Sy));
                LineObject line1 = new LineObject(new PointF(polygon.Left.Sx, polygon.Bottom.Sy), 
                    new PointF(polygon.Left.Sx, polygon.Top.Sy));
                // Both ranges are always built with reversal off, so this label ignores any
                // reversed grid setting. The result reads, for example, "A～C間, 1～3間".
                string text0 = Fd.GetLineRange(dp, line0,false);
                string text1 = Fd.GetLineRange(dp, line1, false);
                text = text0 + "間, " + text1 + "間";
            }
            return text;
        }
        /// <summary>
        /// Each call replaces m_DeadLoadTable with a new, empty "DeadLoad" table that has four text
        /// columns. Any rows held by the previous table are no longer reachable through this
        /// instance.
        /// </summary>
        public void CreateDeadLoadTable()
        {
            DataColumn column = null;
            try
            {
                m_DeadLoadTable = new DataTable("DeadLoad");
                column = new DataColumn("F_Type", typeof(string));
                m_DeadLoadTable.Columns.Add(column);
                column = new DataColumn("F_Name", typeof(string));
                m_DeadLoadTable.Columns.Add(column);
                column = new DataColumn("F_Detail", typeof(string));
                m_DeadLoadTable.Columns.Add(column);
                // F_Order is stored as text, so a sort on it compares strings and puts "10" before
                // "2".
                column = new DataColumn("F_Order", typeof(string));
                m_DeadLoadTable.Columns.Add(column);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an ApplicationException whose message ends with the
                // class and method name, so the error can be traced to this step. The original
                // exception object is not attached.
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".CreateDeadLoadTable)");
            }
            finally
            {
                if (column != null) column.Dispose();
            }
        }

    }// クラスの終わり
}// namespaceの終わり
