/*
 * Loads a sectioned text data file describing a wooden building into private fields, per-storey
 * element lists and four DataTables, and exposes them through read-only properties. The
 * constructor builds the table schemas and the empty storey lists; Read then scans the file,
 * collects lines until a line starting with ':' names the next section, and passes the collected
 * lines to the ReadXxx method chosen by the previous section's name. The readers depend on file
 * order: element readers turn 1-based grid numbers into coordinates through the grid lists built
 * by ReadGeneral2. ReadKanamono, ReadVWaku and ReadVHashira change walls and columns that were
 * read earlier, and ReadGeneral12, ReadGeneral14 and ReadGeneral15 use storey, penthouse and snow
 * values set by earlier sections. Element readers also widen the Xmin..Ymax bounds behind
 * DrawingArea. Debug writes a Shift_JIS text dump of everything that was read.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;

using OpenTK.Graphics.OpenGL;

namespace SYRALIO
{
	/// <summary>
	/// One instance holds one file's data. Calling Read a second time on the same instance
	/// overwrites the scalar fields but appends to the element lists, hardware and lumber lists and
	/// the DataTables, so old and new rows end up mixed together.
	/// </summary>
	public class Wdo : IDisposable
	{
		//==========================================================================================
		//【共有変数領域】
		//==========================================================================================
		private string m_ClassName = "Wdo";

		/// <summary>
		/// The bounds start at the opposite float extremes, so the first point any element reader
		/// sees sets both the min and the max. If no element is read, DrawingArea subtracts
		/// MaxValue from MinValue, which overflows to negative infinity.
		/// </summary>
		private float m_Xmin = Single.MaxValue;
		private float m_Ymin = Single.MaxValue;
		private float m_Xmax = Single.MinValue;
		private float m_Ymax = Single.MinValue;
		/// <summary>
		/// Grid line counts that ReadGeneral2 and ReadGeneral11 rely on. They are never read from
		/// the file, so GENERAL2 must hold exactly 250 + 250 + 3 = 503 lines.
		/// </summary>
		private int m_NofX = 250;
		private int m_NofY = 250;

		//【Comment】
		private string m_FileVersion = string.Empty;
		/// <summary>
		/// ReadHeader rejects the file unless this text contains "6." somewhere.
		/// </summary>
		private string m_ProgramVersion = string.Empty;
		private string m_Comment = string.Empty;
		private string m_StructuralDesigner = string.Empty;
		private string m_StructuralDesignerInfo = string.Empty;
		private string m_Office = string.Empty;
		private string m_ZipCode = string.Empty;
		private string m_Address = string.Empty;
		private string m_Phone = string.Empty;
		private string m_MainUse = string.Empty;
		
		//【General1】
		private string m_JobTitle = string.Empty;
		private string m_BuildAddress = string.Empty;
		private string m_Client = string.Empty;
		private string m_Designer = string.Empty;
		/// <summary>
		/// ReadGeneral1 replaces this default with one of two footing names. Debug compares the
		/// field with "べた基礎" to choose which foundation lines it prints.
		/// </summary>
		private string m_FootingType = "べた基礎";
		/// <summary>
		/// Debug prints this value under a kN/m2 label. It holds until GENERAL1 is read.
		/// </summary>
		private float m_SoilCapacity = 20.0f;
		private float m_StandardFootingDepth = 0.0f;
		private float m_StandardFootingBeam = 0.0f;
		private float m_StandardFootingHeight = 0.0f;
		private float m_WallQuantityByWind = 0.0f;
		private float m_QuakeZoneCoef = 1.0f;
		private float m_ShearCoef = 0.3f;
		/// <summary>
		/// Read from a line of GENERAL1 that holds a single value. No property exposes it.
		/// </summary>
		private float m_SoftGroundCoef = 0.0f;
		private string m_BuildRegion = "一般地域";
		private float m_SnowDepth = 0.0f;
		private float m_LongDecreasingForSnow = 70.0f;
		private float m_ShortDecreasingForSnow = 35.0f;
		private string m_SoilType = string.Empty;
		private bool m_IsSizuoka = false;
		private bool m_Is1791_1  = false;

		//【General2】
		private int m_NofStories = 1;
		/// <summary>
		/// Holds a Japanese build-size label, or an empty string for an unknown code. ReadGeneral2
		/// derives m_NofStories from this text.
		/// </summary>
		private string m_BuildSize = string.Empty;
		private string m_StructureType = string.Empty;
		private float m_Weight1 = 0.0f;
		private string[] m_FloorUse = new string[4];
		private string[] m_OtherUse = new string[8];
		private bool[] m_IsOutdoor = new bool[8];
		/// <summary>
		/// Default pitches in mm. ReadGeneral2 replaces them with file values multiplied by 1000.
		/// </summary>
		private float m_GridPitch = 910.0f;
		private float m_JoistPitch = 455.0f;
		private float m_RafterPitch = 455.0f;
		/// <summary>
		/// Grid lines in file order, with blank entries left out, so list position k is the k-th
		/// non-blank grid line. Every element reader turns its 1-based grid number g into item g-1
		/// of this list.
		/// </summary>
		private List<KBaseLine> m_BaseLineX = new List<KBaseLine>();
		private List<KBaseLine> m_BaseLineY = new List<KBaseLine>();

		//【General3】
		private float m_FloorLevel = 0.0f;
		/// <summary>
		/// Slots 0–2 are storey heights from GENERAL3 (multiplied by 1000). ReadGeneral12 writes
		/// the penthouse height into the slot just above the top storey, so slot 3 is set only for
		/// three-storey buildings.
		/// </summary>
		private float[] m_FloorHeight = new float[4];
		private float m_EaveHeight = 0.0f;
		private float m_MaxHeight = 0.0f;
		private float m_FloorThickness = 0.0f;
		private string m_RoofWeight = string.Empty;
		private string m_RoofType = string.Empty;
		private float m_EaveLengthX = 0.0f;
		private float m_EaveLengthY = 0.0f;
		private float m_RoofPitchX = 0.0f;
		private float m_RoofPitchY = 0.0f;
		/// <summary>
		/// Four slots each, but ReadGeneral3 fills only slots 0–2. Areas are stored unscaled and
		/// loft heights are multiplied by 1000.
		/// </summary>
		private float[] m_FloorArea = new float[4];
		private float[] m_LoftArea = new float[4];
		private float[] m_LoftHeight = new float[4];

		//【General4】
		private DataTable m_DeadLoad = null;
		private DataRow[] m_OtherDeadLoad = new DataRow[14];
		
		//【General5】
		private bool m_IsWindAreaSame = false;
		private float[] m_ElevationAreaX_87 = new float[6];
		private float[] m_ElevationAreaY_87 = new float[6];
		private float[] m_ElevationAreaX_46 = new float[6];
		private float[] m_ElevationAreaY_46 = new float[6];

		//【General7】
		private bool m_IsRigidFloor = true;
		/// <summary>
		/// Eight values per member type: ratio and mm limit alternate for four load cases, which
		/// Debug labels 長期, 短期, 中長期 and 積雪時.
		/// </summary>
		private float[] m_DeflectionOfLintel = new float[8];
		private float[] m_DeflectionOfFloorBeam = new float[8];
		private float[] m_DeflectionOfRoofBeam = new float[8];
		private float[] m_DeflectionOfCantilever = new float[8];
		private bool[] m_HasReference = new bool[15];

		//【General8】
		private float[] m_RigitLimit = new float[2];
		/// <summary>
		/// Multiplied by 1000 from the file. Debug labels it in mm.
		/// </summary>
		private float m_OrthogonalWallLength = 0.0f;
		private bool m_CalcOnlyOuter = false;
		private bool m_CalcCrushing = false;
		/// <summary>
		/// Default torsion mode until GENERAL8 token 8 is mapped through GetTorsion.
		/// </summary>
		private KTorsionEnum m_Torsion = KTorsionEnum.Correct;
		private bool m_CalcMix = false;
		private bool m_CalcMixX = false;
		private bool m_CalcMixY = false;
		private float m_MixFloorHeight1 = 0.0f;
		private float m_MixDeltaByQuakeX = 0.0f;
		private float m_MixDeltaByQuakeY = 0.0f;
		/// <summary>
		/// Deformation-angle denominators: Debug prints each as "1/" followed by the value, so the
		/// defaults read 1/200 and 1/150.
		/// </summary>
		private float m_MixDefAngle1 = 200.0f;
		private float m_MixDefAngle23 = 150.0f;
		private float m_DefAngle = 150.0f;
		private bool m_CalcStoryDeflectionByWind = false;

		//【General9】
		private string m_Roughness = "Ⅲ";
		private float m_WindSpeed = 46.0f;
		private float m_RoofPitchForSnow = 0.0f;
		private float m_RoofCoef = 0.0f;
		private float[] m_WindFactorX = new float[4];
		private float[] m_WindFactorY = new float[4];
		private float m_IncreasingDeformationCoef = 1.0f;

		//【General10】
		private bool m_ShowClass = false;
		/// <summary>
		/// Default grade labels. GetClass returns an empty string for codes outside 1–3, so a bad
		/// code blanks the label instead of keeping the default.
		/// </summary>
		private string m_QuakeClass = "等級１";
		private string m_WindClass = "等級１";
		private string m_SnowClass = "等級１";
		private bool m_PrintHardwareToTable = false;
		private bool m_PrintHardwareToPlan = false;
		private bool m_CalcHardwareByExternalForce = false;
		/// <summary>
		/// Named hardware entries from GENERAL10, in file order, with blank names skipped. Debug
		/// looks a wall's left and right hardware numbers up by position in this list.
		/// </summary>
		private List<KHardware> m_Hardwares = new List<KHardware>();
		private string m_SillMaterial = string.Empty;
		private float m_SillThickness = 0.0f;
		private float m_AnchorBoltDiameter = 0.0f;
		/// <summary>
		/// Both values come from the last line of GENERAL10. Debug labels them N/mm2.
		/// </summary>
		private float m_Fc = 0.0f;
		private float m_F = 0.0f;

		//【General11】
		private bool[] m_OutputStressDiagramX = null;
		/// <summary>
		/// Both arrays stay null until ReadGeneral11 runs. It then always allocates them at m_NofX
		/// and m_NofY length, even when the section has the wrong line count.
		/// </summary>
		private bool[] m_OutputStressDiagramY = null;

		//【General12】
		private bool m_HasPentHouse = false;
		private float m_PhMaxHeight = 0.0f;
		private float m_PhFloorHeight = 0.0f;
		private float m_PhFloorArea = 0.0f;
		private string m_PhDeadLoad = string.Empty;
		/// <summary>
		/// Three entries per set: Debug labels index 0 PH階下, 1 PH階上 and 2 PH屋根.
		/// </summary>
		private float[] m_PhElevationAreaX_87 = new float[3];
		private float[] m_PhElevationAreaY_87 = new float[3];
		private float[] m_PhElevationAreaX_46 = new float[3];
		private float[] m_PhElevationAreaY_46 = new float[3];
		/// <summary>
		/// Two entries per direction: index 0 is the penthouse storey and index 1 the penthouse
		/// roof.
		/// </summary>
		private float[] m_PhWindFactorX = new float[2];
		private float[] m_PhWindFactorY = new float[2];
	
		//【General13】
		private float[] m_InflectionRatioForParts = new float[4];
		private float[] m_InflectionRatioForFooting = new float[4];
		private float[] m_Ai = new float[4];

		//【General14】
		private DataTable m_LiveLoadItem = null;
		private float m_FootingTopLevel = 0.0f;
		private float m_SillTopLevel = 0.0f;
		/// <summary>
		/// Exposed through the TotalArea property.
		/// </summary>
		private float m_ToatalArea = 0.0f;
		private float m_BuildingArea = 0.0f;
		private int m_NofBasementFloor = 0;
		/// <summary>
		/// Set through GetFc, which maps codes 0–5 to 18–33. Any other code gives 0.
		/// </summary>
		private float m_ConcreteFc = 0.0f;
		private bool m_UseSR235 = false;
		private bool m_UseSD295 = false;
		private bool m_UseSD345 = false;

		//【General15】
		private float m_NunoLength = 0.0f;
		private float m_NunoSafetyRatio = 1.0f;
		private float m_SlabArea = 0.0f;         
		private float m_SlabWeight = 0.0f;
		private float m_BeamWeight = 0.0f;
		private float m_FloorWeight = 0.0f;
		private float m_FloorLiveLoad = 0.0f;
		private float m_FootingLengthX = 0.0f;
		private float m_FootingLengthY = 0.0f;
		private int m_NofFootingX = 0;
		private int m_NofFootingY = 0;
		private float m_NunoSectionArea = 0.0f;
		private float m_NunoBaseWidth = 0.0f;
		private float m_FootingDepth = 0.0f;
		private float m_SnowWeight = 0.0f;

		//【ORYOKUDO】
		private List<KLumber> m_Lumbers = new List<KLumber>();

		//【TAIRYOKU_KABE1】～【TAIRYOKU_KABE5】
		private List<KWall>[] m_Walls = new List<KWall>[4];
		//【MAGUSA1】～【MAGUSA5】
		private List<KLintel>[] m_Lintels = new List<KLintel>[4];
		//【HASHIRA1】～【HASHIRA5】
		private List<KColumn>[] m_Columns = new List<KColumn>[4];
		//【TSUKA1】～【TSUKA6】
		private List<KPost>[] m_Posts = new List<KPost>[4];
		//【HARI1】～【HARI6】
		private List<KBeam>[] m_Beams = new List<KBeam>[5];
		//【HARI_YANE1】～【HARI_YANE4】
		private List<KBeam>[] m_RoofBeams = new List<KBeam>[4];
		//【NEDA_DIRECTION1】～【NEDA_DIRECTION6】
		private List<KJoist>[] m_Joists = new List<KJoist>[5];
		//【KANAMONO1】～【KANAMONO5】
		//【VWAKU1】～【VWAKU5】
		//【VHASHIRA1】～【VHASHIRA5】

		//【VIEW】
		//ビュー座標等の画面位置を処理するため、読込みを省略する。

		//【公開変数】
		private DataTable m_LiveLoad = null;         //積載荷重表(屋根、床)
		/// <summary>
		/// Built row by row at the end of ReadGeneral15, in the fixed order 01–06.
		/// </summary>
		private DataTable m_SnowLoad = null;         //積雪荷重表

		//==========================================================================================
		//【共通メソッド部】
		//==========================================================================================
		#region 共通メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Wdo()
		{
			//荷重表の生成
			CreateLoadTable();
			//Wall,Lintel,Column,Postは各階毎にリストを作る
			for (int i=0; i<4; i++)
			{
				// Each storey slot gets an empty list here, so readers can Add and Debug can loop
				// without null checks. Storey n is kept at index n-1, and CreateLoadTable runs
				// first because the section readers add rows to its tables.
				m_Walls[i] = new List<KWall>();
				m_Lintels[i] = new List<KLintel>();
				m_Columns[i] = new List<KColumn>();
				m_Posts[i] = new List<KPost>();
				m_RoofBeams[i] = new List<KBeam>();
			}
			for(int i=0;i<5;i++)
			{
				// Beams and joists get five slots because ReadHari and ReadNeda_Direction add one
				// to the section's digit before subtracting one for the index.
				m_Beams[i] = new List<KBeam>();
				m_Joists[i] = new List<KJoist>();
			}
		}
		/// <summary>
		/// 描画した図面情報の範囲を元に、図面面積を返す。
		/// </summary>
		public SizeF DrawingArea
		{
			get
			{
				// Width and height of the box around every wall, lintel, column, post and beam
				// point read so far. Joists do not affect it.
				return new SizeF(this.m_Xmax - this.m_Xmin, this.m_Ymax - this.m_Ymin);
			}
		}
		#region IDisposable メンバ

		/// <summary>
		/// Holds no unmanaged state between calls. Read and Debug close their own streams in
		/// finally blocks.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
		#endregion

		/// <summary>
		/// 描画対象物のＸ軸最小値
		/// </summary>
		public float Xmin
		{
			get{return this.m_Xmin;}
		}
		public float Ymin
		{
			get{return this.m_Ymin;}
		}
		public float Xmax
		{
			get{return this.m_Xmax;}
		}
		public float Ymax
		{
			get{return this.m_Ymax;}
		}
		public string FileVersion
		{
			get{return this.m_FileVersion;}
		}
		public string ProgramVersion
		{
			get{return this.m_ProgramVersion;}
		}
		public string Comment
		{
			get{return this.m_Comment;}
		}
		public string StructuralDesigner
		{
			get{return this.m_StructuralDesigner;}
		}
		public string StructuralDesignerInfo
		{
			get{return this.m_StructuralDesignerInfo;}
		}
		public string Office
		{
			get{return this.m_Office;}
		}
		public string ZipCode
		{
			get{return this.m_ZipCode;}
		}
		public string Address
		{
			get{return this.m_Address;}
		}
		public string Phone
		{
			get{return this.m_Phone;}
		}
		/// <summary>
		/// Returns m_MainUse, the last COMMENT line.
		/// </summary>
		public string MinUse
		{
			get{return this.m_MainUse;}
		}
		public string JobTitle
		{
			get{return this.m_JobTitle;}
		}
		public string BuildAddress
		{
			get{return this.m_BuildAddress;}
		}
		public string Client
		{
			get{return this.m_Client;}
		}
		public string Designer
		{
			get{return this.m_Designer;}
		}
		public float WallQuantityByWind
		{
			get{return this.m_WallQuantityByWind;}
		}
		public float QuakeZoneCoef
		{
			get{return this.m_QuakeZoneCoef;}
		}
		public float ShearCoef
		{
			get{return this.m_ShearCoef;}
		}
		public string BuildRegion
		{
			get{return this.m_BuildRegion;}
		}
		public float SnowDepth
		{
			get{return this.m_SnowDepth;}
		}
		public float LongDecreasingForSnow
		{
			get{return this.m_LongDecreasingForSnow;}
		}
		public float ShortDecreasingForSnow
		{
			get{return this.m_ShortDecreasingForSnow;}
		}
		public bool IsSizuoka
		{
			get{return this.m_IsSizuoka;}
		}
		public bool Is1791_1
		{
			get{return this.m_Is1791_1;}
		}
		public int NofStories
		{
			get{return this.m_NofStories;}
		}
		public string BuildSize
		{
			get{return this.m_BuildSize;}
		}
		public float GridPitch
		{
			get{return this.m_GridPitch;}
		}
		public float JoistPitch
		{
			get{return this.m_JoistPitch;}
		}
		public float RafterPitch
		{
			get{return this.m_RafterPitch;}
		}
		public float FloorLevel
		{
			get{return this.m_FloorLevel;}
		}
		/// <summary>
		/// Returns the internal array itself, so a caller that writes into it changes this object's
		/// data. The same holds for the other array and list properties.
		/// </summary>
		public float[] FloorHeight
		{
			get{return this.m_FloorHeight;}
		}
		public float EaveHeight
		{
			get{return this.m_EaveHeight;}
		}
		public float MaxHeight
		{
			get{return this.m_MaxHeight;}
		}
		public float[] InflectionRatioForParts
		{
			get{return this.m_InflectionRatioForParts;}
		}
		public float[] InflectionRatioForFooting
		{
			get{return this.m_InflectionRatioForFooting;}
		}
		public float FloorThickness
		{
			get{return this.m_FloorThickness;}
		}
		public string RoofWeight
		{
			get{return this.m_RoofWeight;}
		}
		public string RoofType
		{
			get{return this.m_RoofType;}
		}
		public float EaveLengthX
		{
			get{return this.m_EaveLengthX;}
		}
		public float EaveLengthY
		{
			get{return this.m_EaveLengthY;}
		}
		public float RoofPitchX
		{
			get{return this.m_RoofPitchX;}
		}
		public float RoofPitchY
		{
			get{return this.m_RoofPitchY;}
		}
		/// <summary>
		/// Backed by m_ToatalArea, which ReadGeneral14 sets only when GENERAL14 has 22 lines.
		/// </summary>
		public float TotalArea
		{
			get{return this.m_ToatalArea;}
		}
		public float[] FloorArea
		{
			get{return this.m_FloorArea;}
		}
		public float[] LoftArea
		{
			get{return this.m_LoftArea;}
		}
		public float[] LoftHeight
		{
			get{return this.m_LoftHeight;}
		}
		public bool HasPentHouse
		{
			get{return this.m_HasPentHouse;}
		}
		public string Roughness
		{
			get{return this.m_Roughness;}
		}
		public float WindSpeed
		{
			get{return this.m_WindSpeed;}
		}
		public string SoilType
		{
			get{return this.m_SoilType;}
		}
		public string FootingType
		{
			get{return this.m_FootingType;}
		}
		public float SoilCapacity
		{
			get{return this.m_SoilCapacity;}
		}
		public float StandardFootingBeam
		{
			get{return this.m_StandardFootingBeam;}
		}
		public float StandardFootingHeight
		{
			get{return this.m_StandardFootingHeight;}
		}
		public float StandardFootingDepth
		{
			get{return this.m_StandardFootingDepth;}
		}
		public float ConcreteFc
		{
			get{return this.m_ConcreteFc;}
		}
		public float Fc
		{
			get{return this.m_Fc;}
		}
		/// <summary>
		/// The returned lists are the same ones the element readers index into, so adding or
		/// removing entries changes how later grid numbers resolve.
		/// </summary>
		public List<KBaseLine> BaseLineX
		{
			get{return this.m_BaseLineX;}
		}
		public List<KBaseLine> BaseLineY
		{
			get{return this.m_BaseLineY;}
		}

                                                                           
		//【共有変数領域】にあるリストのプロパティ                         
		public List<KWall>[] Walls 
		{
			// Index i holds storey i+1. Only the first four storeys have slots.
			get{return this.m_Walls;}
		}
		public List<KLintel>[] Lintels 
		{
			get{return this.m_Lintels;}
		}
		public List<KColumn>[] Columns 
		{
			get{return this.m_Columns;}
		}
		public List<KPost>[] Posts 
		{
			get{return this.m_Posts;}
		}
		public List<KBeam>[] Beams 
		{
			get{return this.m_Beams;}
		}
		public List<KBeam>[] RoofBeams 
		{
			get{return this.m_RoofBeams;}
		}
		public List<KJoist>[] Joists 
		{
			get{return this.m_Joists;}
		}
		public DataTable DeadLoad
		{
			get{return this.m_DeadLoad;}
		}
		public DataTable LiveLoad
		{
			get{return this.m_LiveLoad;}
		}
		public DataTable SnowLoad
		{
			get{return this.m_SnowLoad;}
		}
		public DataTable LiveLoadItem
		{
			get{return this.m_LiveLoadItem;}
		}
		
		//==========================================================================================
		//【入力データ処理部】
		//==========================================================================================
		#region 入力データの読み込み
		/// <summary>
		/// Fdﾌｧｲﾙの読込
		/// </summary>
		/// <param name="fileName">ﾌｧｲﾙのﾌﾙﾊﾟｽ名</param>
		public string Read(string fileName)
		{
			// StreamReader.Null marks "not opened", so the finally block closes only a reader that
			// was actually created.
			StreamReader sr=StreamReader.Null;
			string result=string.Empty;
			try
			{
				StringBuilder sb=new StringBuilder();
				List<string> lst=new List<string>();
				int linecount=0;

				// Lines before the first ':' line are collected under HEADER and handed to
				// ReadHeader when that first marker appears.
				string section="HEADER";											//個別ﾃﾞｰﾀの開始ﾊﾟｰﾂ
				// Opened with the platform default encoding, not Shift_JIS as Debug uses for
				// writing.
				sr=new StreamReader(fileName,System.Text.Encoding.Default);

					while (sr.Peek() != -1)
					{
						linecount++;
						// Every line is trimmed before use, so indentation never reaches the
						// readers and a marker may be indented.
						string wk=sr.ReadLine().Trim();							//行読込
						// A marker is a non-empty line starting with ':'. Blank lines are not
						// markers and fall through to the else branch, so they stay in the list as
						// empty strings that count toward each reader's line-count checks.
						if(wk.Trim()!=string.Empty && wk.Substring(0,1)==":")
						{	//ｾｸｼｮﾝの開始ﾏｰｸ":"が現れた場合
							// The collected lines belong to the previous section, so the name
							// tested is the one saved at the last marker. The tests are ordered:
							// "HARI_YANE2" matches the HARI prefix, while "VHASHIRA1" fails the
							// HASHIRA prefix test and reaches its own branch. Names with no
							// branch, such as GENERAL6, are dropped.
							if(section=="HEADER")			ReadHeader(lst);
							else if(section=="COMMENT")		ReadComment(lst);							
							else if(section=="GENERAL1")	ReadGeneral1(lst);
							else if(section=="GENERAL2")	ReadGeneral2(lst);
							else if(section=="GENERAL3")	ReadGeneral3(lst);
							else if(section=="GENERAL4")	ReadGeneral4(lst);
							else if(section=="GENERAL5")	ReadGeneral5(lst);
							else if(section=="GENERAL7")	ReadGeneral7(lst);
							else if(section=="GENERAL8")	ReadGeneral8(lst);
							else if(section=="GENERAL9")	ReadGeneral9(lst);
							else if(section=="GENERAL10")	ReadGeneral10(lst);
							else if(section=="GENERAL11")	ReadGeneral11(lst);
							else if(section=="GENERAL12")	ReadGeneral12(lst);
							else if(section=="GENERAL13")	ReadGeneral13(lst);
							else if(section=="GENERAL14")	ReadGeneral14(lst);
							else if(section=="GENERAL15")	ReadGeneral15(lst);
							else if(section=="ORYOKUDO")	ReadOryokudo(lst);
							else if(section.IndexOf("TAIRYOKU_KABE")!=-1)	ReadTairyoku_Kabe(section, lst);
							else if(section.Length >  6 && section.Substring(0,6)=="MAGUSA")	ReadMagusa(section, lst);
							else if(section.Length > 7 && section.Substring(0,7)=="HASHIRA")	ReadHashira(section, lst);
							else if(section.IndexOf("TSUKA")!=-1)	ReadTsuka(section, lst);
							else if(section.Length > 4 && section.Substring(0,4)=="HARI")	ReadHari(section, lst);
							else if(section.IndexOf("NEDA_DIRECTION")!=-1)	ReadNeda_Direction(section, lst);
							else if(section.IndexOf("KANAMONO")!=-1)	ReadKanamono(section, lst);
							else if(section.IndexOf("VWAKU")!=-1)	ReadVWaku(section, lst);
							else if(section.IndexOf("VHASHIRA")!=-1)	ReadVHashira(section, lst);

                            // The new name is everything after the colon, so ":GENERAL1" becomes
                            // GENERAL1. Clearing after the dispatch leaves the list holding only
                            // the next section's lines.
                            section=wk.Substring(1);
                            lst.Clear();
                        }
						else
						{
							// Non-marker lines, including blank ones, belong to the current
							// section in file order. Readers address them by position.
							lst.Add(wk);
						}
						//ﾌｧｲﾙ終端を読み終わった場合の最終処理
						if (sr.Peek() == -1)
                        {
							// The last section has no following marker, so its lines are
							// dispatched here. Only VIEW is handled at end of file, and any other
							// final section's lines go to no reader.
							if(section=="VIEW")	ReadView(lst);
						}
					}
				
				result=sb.ToString();
				
				return result;
			}
			catch(Exception ex)
			{
				// Keeps only the message. Inner readers have already appended their method name,
				// so a failure reads like "...(Wdo.ReadGeneral1)".
				throw new ApplicationException(ex.Message);
			}
			finally
			{
				// Closes the reader on success and on failure alike.
				if(sr!=StreamReader.Null) sr.Close();
			}
		}

		#region Fdﾌｧｲﾙの読み込み
		/// <summary>
		/// ﾍｯﾀﾞｰﾃﾞｰﾀの読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadHeader(List<string> lst)
		{
			try
			{
				if(lst.Count==3)
				{
					this.m_FileVersion=Convert.ToString(lst[1]).Replace("Version ","");
					this.m_ProgramVersion=Convert.ToString(lst[2]).Replace("ProgVer ","");
					// A plain substring test: "6.0" and "16.2" both pass, while "5.3" throws.
					if (m_ProgramVersion.IndexOf("6.")==-1)
					{
						throw new ApplicationException("ver 6.*のﾃﾞｰﾀを指定して下さい。");
					}
				}
				else
					throw new ApplicationException("ﾃﾞｰﾀ形式が異なります。");
			}
			catch(Exception ex)
			{
				// The Japanese message and the method name travel up through Read's wrapper.
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadHeader)");
			}
		}

		/// <summary>
		/// ｺﾒﾝﾄﾃﾞｰﾀの読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadComment(List<string> lst)
		{
			try
			{
				// Exactly eight lines, stored in fixed order with no parsing. Any other count
				// throws.
				if(lst.Count==8)
				{
					this.m_Comment=Convert.ToString(lst[0]);
					this.m_StructuralDesigner=Convert.ToString(lst[1]);
					this.m_StructuralDesignerInfo=Convert.ToString(lst[2]);
					this.m_Office=Convert.ToString(lst[3]);
					this.m_ZipCode=Convert.ToString(lst[4]);
					this.m_Address=Convert.ToString(lst[5]);
					this.m_Phone=Convert.ToString(lst[6]);
					this.m_MainUse=Convert.ToString(lst[7]);
				}
				else
					throw new ApplicationException("ﾃﾞｰﾀ形式が異なります。");
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadComment)");
			}
		}
	
		/// <summary>
		/// 全般ﾃﾞｰﾀ1の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral1(List<string> lst)
		{
			try
			{
				if(lst.Count==11)
				{
					this.m_JobTitle=Convert.ToString(lst[0]);
					this.m_BuildAddress=Convert.ToString(lst[1]);
					this.m_Client=Convert.ToString(lst[2]);
					this.m_Designer=Convert.ToString(lst[3]);
					// Only "1" selects 布基礎. Every other value, including a blank, gives べた基礎.
					if(lst[4]=="1") this.m_FootingType="布基礎"; else this.m_FootingType="べた基礎";
					// Pairs of spaces are collapsed before splitting on whitespace, so tokens may
					// be separated by one or two spaces. "20  0.12" becomes ["20","0.12"], but a
					// run of three spaces leaves an empty token and shifts every later index.
					string[] wk=lst[5].Replace("  "," ").Split();
					this.m_SoilCapacity=Convert.ToSingle(wk[0]);
					this.m_StandardFootingDepth=1000*Convert.ToSingle(wk[1]);
					this.m_StandardFootingBeam=1000*Convert.ToSingle(wk[2]);
					// Derived rather than read: with depth 0.12 and beam 0.6 in the file, depth is
					// 120, beam 600 and height 600 − 120 = 480.
					this.m_StandardFootingHeight=this.m_StandardFootingBeam-this.m_StandardFootingDepth;
					wk=lst[6].Replace("  "," ").Split();
					this.m_WallQuantityByWind=Convert.ToSingle(wk[0]);
					this.m_QuakeZoneCoef=Convert.ToSingle(wk[1]);
					this.m_ShearCoef=Convert.ToSingle(wk[2]);
					this.m_SoftGroundCoef=Convert.ToSingle(lst[7]);
					wk=lst[8].Replace("  "," ").Split();
					// "0" means the general region. Any other code means the heavy-snow region,
					// and the snow depth follows in the same line.
					if(wk[0]=="0") this.m_BuildRegion="一般地域"; else this.m_BuildRegion="多雪区域";
					this.m_SnowDepth=Convert.ToSingle(wk[1]);
					wk=lst[9].Replace("  "," ").Split();
					this.m_LongDecreasingForSnow=Convert.ToSingle(wk[0]);
					this.m_ShortDecreasingForSnow=Convert.ToSingle(wk[1]);
					if(wk[4]=="2") this.m_SoilType="第２種(1.0)";
					else if(wk[4]=="3") this.m_SoilType="第３種(1.5)";
					else if(wk[4]=="13") this.m_SoilType="第３種(1.0)";
					else this.m_SoilType="第１種(1.0)";
					wk=lst[10].Replace("  "," ").Split();
					this.m_IsSizuoka=wk[0]=="1";
					this.m_Is1791_1=wk[1]=="1";
				}
				else
					throw new ApplicationException("ﾃﾞｰﾀ形式が異なります。");
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral1)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ2の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral2(List<string> lst)
		{
			try
			{
				// With the fixed grid counts the section must have 503 lines. On any other count
				// the method changes nothing and raises no error.
				if(lst.Count==this.m_NofX+this.m_NofY+3)
				{
					string[] wk=lst[0].Replace("  "," ").Split();
					this.m_BuildSize=this.GetBuildSize(wk[0]);
					this.m_StructureType=this.GetStructureType(wk[1]);
					this.m_Weight1=Convert.ToSingle(wk[2]);
					this.m_FloorUse[0]=this.GetUse(wk[4]);
					this.m_FloorUse[1]=this.GetUse(wk[5]);
					this.m_FloorUse[2]=this.GetUse(wk[6]);
					this.m_FloorUse[3]=this.GetUse(wk[3]);
					wk=lst[1].Replace("  "," ").Split();
					for(int i=0;i<8;i++) {this.m_OtherUse[i]=this.GetUse(wk[i]);}
					for(int i=8;i<16;i++){this.m_IsOutdoor[i-8]=wk[i]=="-1";}
					wk=lst[2].Replace("  "," ").Split();
					// The three pitches are multiplied by 1000, so 0.91 in the file becomes 910.
					this.m_GridPitch=1000*Convert.ToSingle(wk[0]);
				 	this.m_JoistPitch=1000*Convert.ToSingle(wk[1]);
				 	this.m_RafterPitch=1000*Convert.ToSingle(wk[2]);
				 	// x and y hold the running coordinate, and wx and wy hold the spacing read
				 	// from the previous non-blank grid line.
				 	float x=0.0f,wx=0.0f,y=0.0f,wy=0.0f;
					for(int i=0;i<this.m_NofX;i++)
					{
						// Grid lines are "name,spacing". A line with an empty name adds no grid
						// line and leaves the running spacing alone.
						wk=lst[3+i].Split(new char[]{','});
						string idx=wk[0];
						if(idx!=string.Empty)
						{
							// Each line's spacing moves the next line, not its own. "A,0.91",
							// "B,1.82", "C,0" put A at 0, B at 910 and C at 910 + 1820 = 2730.
							x=x+wx;
							// Every grid line gets a fixed length of 10000 from the axis. Element
							// readers take only their coordinates from these lines.
							KBaseLine bl=new KBaseLine(idx,new PointF(x,0.0f),new PointF(x,10000.0f));
							this.m_BaseLineX.Add(bl);
							wx=1000*Convert.ToSingle(wk[1]);

						}
					}
					// The Y grid lines follow the X block, starting at index 3 + m_NofX, and are
					// laid out the same way.
					for(int i=0;i<this.m_NofY;i++)
					{
						wk=lst[3+this.m_NofX+i].Split(new char[]{','});
						string idy=wk[0];
						if(idy!=string.Empty)
						{
							y=y+wy;
							KBaseLine bl=new KBaseLine(idy,new PointF(0.0f,y),new PointF(10000.0f,y));
							this.m_BaseLineY.Add(bl);
							wy=1000*Convert.ToSingle(wk[1]);
						}		
					}
					
					//階数を計算しておく
					if(this.m_BuildSize=="平屋建て") this.m_NofStories=1;
					else if(this.m_BuildSize.IndexOf("２階建て")!=-1) this.m_NofStories=2;
					else this.m_NofStories=3;
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral2)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ3の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral3(List<string> lst)
		{
			try
			{
				if(lst.Count==6)
				{
					string[] wk=lst[0].Replace("  "," ").Split();
					this.m_FloorLevel=1000*Convert.ToSingle(wk[0]);
					this.m_FloorHeight[0]=1000*Convert.ToSingle(wk[1]);
					this.m_FloorHeight[1]=1000*Convert.ToSingle(wk[2]);
					this.m_FloorHeight[2]=1000*Convert.ToSingle(wk[3]);
					this.m_EaveHeight=1000*Convert.ToSingle(wk[4]);
					this.m_MaxHeight=1000*Convert.ToSingle(wk[5]);
					this.m_FloorThickness=1000*Convert.ToSingle(wk[6]);
					wk=lst[1].Replace("  "," ").Split();
					// Roof weight and type are mapped to labels, while the eave lengths on the
					// same line are multiplied by 1000.
					this.m_RoofWeight=this.GetRoofWeight(wk[0]);
					this.m_RoofType =this.GetRoofType(wk[1]);
					this.m_EaveLengthX =1000*Convert.ToSingle(wk[2]);
					this.m_EaveLengthY =1000*Convert.ToSingle(wk[3]);
					wk=lst[2].Replace("  "," ").Split();
					// Roof pitches are stored as read. Debug prints them as "/10".
					this.m_RoofPitchX=Convert.ToSingle(wk[0]);
					this.m_RoofPitchY=Convert.ToSingle(wk[1]);
					wk=lst[3].Replace("  "," ").Split();
					// Floor areas are stored unscaled, and only three storeys are read.
					this.m_FloorArea[0]=Convert.ToSingle(wk[0]);
					this.m_FloorArea[1]=Convert.ToSingle(wk[1]);
					this.m_FloorArea[2]=Convert.ToSingle(wk[2]);
					wk=lst[4].Replace("  "," ").Split();
					this.m_LoftArea[0]=Convert.ToSingle(wk[0]);
					this.m_LoftArea[1]=Convert.ToSingle(wk[1]);
					this.m_LoftArea[2]=Convert.ToSingle(wk[2]);
					wk=lst[5].Replace("  "," ").Split();
					this.m_LoftHeight[0]=1000*Convert.ToSingle(wk[0]);
					this.m_LoftHeight[1]=1000*Convert.ToSingle(wk[1]);
					this.m_LoftHeight[2]=1000*Convert.ToSingle(wk[2]);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral3)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ4の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral4(List<string> lst)
		{
			try
			{
				if(lst.Count==25)
				{
					// order numbers the rows in the sequence they are added: roof, ceiling, floors
					// 3→1, outer walls 3→1, inner walls 3→1, then others. With the 2nd and 3rd
					// floor lines blank, rows 01–05 are roof, ceiling, 1階床, 1階外壁 and 1階内壁.
					int order=1;
					DataRow dr=this.m_DeadLoad.NewRow();		//屋根
					dr["F_Type"]="屋根";
					dr["F_Name"]="屋根";
					dr["F_Detail"]=lst[0];
					// Two-digit text keeps string sorting on F_Order in numeric order up to 99,
					// which Debug relies on when it sorts by F_Order.
					dr["F_Order"]=order.ToString("00");
					this.m_DeadLoad.Rows.Add(dr);
					order++;
					dr=this.m_DeadLoad.NewRow();				//天井
					dr["F_Type"]="天井";
					dr["F_Name"]="天井";
					dr["F_Detail"]=lst[1];
					dr["F_Order"]=order.ToString("00");
					this.m_DeadLoad.Rows.Add(dr);
					// Third-floor and second-floor rows are added only when their lines are
					// non-blank. The numbers after them simply move up.
					if(lst[4].Trim()!=string.Empty)				//3階床
					{		
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="3階床";
						dr["F_Name"]="3階床";
						dr["F_Detail"]=lst[4];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					if(lst[3].Trim()!=string.Empty)				//2階床
					{		
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="2階床";
						dr["F_Name"]="2階床";
						dr["F_Detail"]=lst[3];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					{											//1階床
						// The first-floor row is always added, even when its line is blank, so
						// each section gets at least one row per category.
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="1階床";
						dr["F_Name"]="1階床";
						dr["F_Detail"]=lst[2];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					if(lst[7].Trim()!=string.Empty)				//3階外壁
					{		
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="3階外壁";
						dr["F_Name"]="3階外壁";
						dr["F_Detail"]=lst[7];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					if(lst[6].Trim()!=string.Empty)				//2階外壁
					{		
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="2階外壁";
						dr["F_Name"]="2階外壁";
						dr["F_Detail"]=lst[6];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					{											//1階外壁
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="1階外壁";
						dr["F_Name"]="1階外壁";
						dr["F_Detail"]=lst[5];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					if(lst[10].Trim()!=string.Empty)			//3階内壁
					{		
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="3階内壁";
						dr["F_Name"]="3階内壁";
						dr["F_Detail"]=lst[10];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					if(lst[9].Trim()!=string.Empty)				//2階内壁
					{		
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="2階内壁";
						dr["F_Name"]="2階内壁";
						dr["F_Detail"]=lst[9];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					{											//1階内壁
						order++;
						dr=this.m_DeadLoad.NewRow();
						dr["F_Type"]="1階内壁";
						dr["F_Name"]="1階内壁";
						dr["F_Detail"]=lst[8];
						dr["F_Order"]=order.ToString("00");
						this.m_DeadLoad.Rows.Add(dr);
					}
					// Lines 11 to 24 hold up to 14 "other" loads. A name before a single ':'
					// becomes F_Name. Otherwise the name is "その他" followed by 1 to 14, based on
					// the line position, not on the order number. Debug later looks these rows up
					// by the same line position.
					for(int i=11;i<=24;i++)						//その他
					{		
						if(lst[i].Trim()!=string.Empty)
						{
							string[] wk=lst[i].Split(new char[]{':'});
							order++;
							dr=this.m_DeadLoad.NewRow();
							dr["F_Type"]="その他";
							if(wk.Length==2) dr["F_Name"]=wk[0];
							else dr["F_Name"]="その他"+(i-10);
							// F_Detail keeps the whole line, so a name given before ':' also
							// appears in the detail text.
							dr["F_Detail"]=lst[i];
							dr["F_Order"]=order.ToString("00");
							this.m_DeadLoad.Rows.Add(dr);
							this.m_OtherDeadLoad[i-11]=dr;
						}
					}
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral4)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ5の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral5(List<string> lst)
		{
			try
			{
				if(lst.Count==3)
				{
					this.m_IsWindAreaSame=(lst[0]=="-1");
					// Tokens 0–5 are skipped. From token 6 on, X/Y pairs fill six levels, so each
					// line needs at least 18 tokens.
					string[] wk=lst[1].Replace("  "," ").Split();
					this.m_ElevationAreaX_87[0]=Convert.ToSingle(wk[6]);
					this.m_ElevationAreaY_87[0]=Convert.ToSingle(wk[7]);
					this.m_ElevationAreaX_87[1]=Convert.ToSingle(wk[8]);
					this.m_ElevationAreaY_87[1]=Convert.ToSingle(wk[9]);
					this.m_ElevationAreaX_87[2]=Convert.ToSingle(wk[10]);
					this.m_ElevationAreaY_87[2]=Convert.ToSingle(wk[11]);
					this.m_ElevationAreaX_87[3]=Convert.ToSingle(wk[12]);
					this.m_ElevationAreaY_87[3]=Convert.ToSingle(wk[13]);
					this.m_ElevationAreaX_87[4]=Convert.ToSingle(wk[14]);
					this.m_ElevationAreaY_87[4]=Convert.ToSingle(wk[15]);
					this.m_ElevationAreaX_87[5]=Convert.ToSingle(wk[16]);
					this.m_ElevationAreaY_87[5]=Convert.ToSingle(wk[17]);
					wk=lst[2].Replace("  "," ").Split();
					this.m_ElevationAreaX_46[0]=Convert.ToSingle(wk[6]);
					this.m_ElevationAreaY_46[0]=Convert.ToSingle(wk[7]);
					this.m_ElevationAreaX_46[1]=Convert.ToSingle(wk[8]);
					this.m_ElevationAreaY_46[1]=Convert.ToSingle(wk[9]);
					this.m_ElevationAreaX_46[2]=Convert.ToSingle(wk[10]);
					this.m_ElevationAreaY_46[2]=Convert.ToSingle(wk[11]);
					this.m_ElevationAreaX_46[3]=Convert.ToSingle(wk[12]);
					this.m_ElevationAreaY_46[3]=Convert.ToSingle(wk[13]);
					this.m_ElevationAreaX_46[4]=Convert.ToSingle(wk[14]);
					this.m_ElevationAreaY_46[4]=Convert.ToSingle(wk[15]);
					this.m_ElevationAreaX_46[5]=Convert.ToSingle(wk[16]);
					this.m_ElevationAreaY_46[5]=Convert.ToSingle(wk[17]);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral5)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ7の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral7(List<string> lst)
		{
			try
			{
				if(lst.Count==3)
				{
					this.m_IsRigidFloor=lst[0]=="0";
					string[] wk=lst[1].Replace("  "," ").Split();
					this.m_DeflectionOfLintel[0]=Convert.ToSingle(wk[0]);			//Ratio
					this.m_DeflectionOfLintel[1]=10*Convert.ToSingle(wk[1]);		//mm
					this.m_DeflectionOfLintel[2]=Convert.ToSingle(wk[2]);
					this.m_DeflectionOfLintel[3]=10*Convert.ToSingle(wk[3]);
					this.m_DeflectionOfLintel[4]=Convert.ToSingle(wk[4]);
					this.m_DeflectionOfLintel[5]=10*Convert.ToSingle(wk[5]);
					this.m_DeflectionOfLintel[6]=Convert.ToSingle(wk[6]);
					this.m_DeflectionOfLintel[7]=10*Convert.ToSingle(wk[7]);

					this.m_DeflectionOfFloorBeam[0]=Convert.ToSingle(wk[8]);		//Ratio
					this.m_DeflectionOfFloorBeam[1]=10*Convert.ToSingle(wk[9]);		//mm
					this.m_DeflectionOfFloorBeam[2]=Convert.ToSingle(wk[10]);
					this.m_DeflectionOfFloorBeam[3]=10*Convert.ToSingle(wk[11]);
					this.m_DeflectionOfFloorBeam[4]=Convert.ToSingle(wk[12]);
					this.m_DeflectionOfFloorBeam[5]=10*Convert.ToSingle(wk[13]);
					this.m_DeflectionOfFloorBeam[6]=Convert.ToSingle(wk[14]);
					this.m_DeflectionOfFloorBeam[7]=10*Convert.ToSingle(wk[15]);

					this.m_DeflectionOfRoofBeam[0]=Convert.ToSingle(wk[16]);		//Ratio
					this.m_DeflectionOfRoofBeam[1]=10*Convert.ToSingle(wk[17]);		//mm
					this.m_DeflectionOfRoofBeam[2]=Convert.ToSingle(wk[18]);
					this.m_DeflectionOfRoofBeam[3]=10*Convert.ToSingle(wk[19]);
					this.m_DeflectionOfRoofBeam[4]=Convert.ToSingle(wk[20]);
					this.m_DeflectionOfRoofBeam[5]=10*Convert.ToSingle(wk[21]);
					this.m_DeflectionOfRoofBeam[6]=Convert.ToSingle(wk[22]);
					this.m_DeflectionOfRoofBeam[7]=10*Convert.ToSingle(wk[23]);

					this.m_DeflectionOfCantilever[0]=Convert.ToSingle(wk[24]);		//Ratio
					this.m_DeflectionOfCantilever[1]=10*Convert.ToSingle(wk[25]);	//mm
					this.m_DeflectionOfCantilever[2]=Convert.ToSingle(wk[26]);
					this.m_DeflectionOfCantilever[3]=10*Convert.ToSingle(wk[27]);
					this.m_DeflectionOfCantilever[4]=Convert.ToSingle(wk[28]);
					this.m_DeflectionOfCantilever[5]=10*Convert.ToSingle(wk[29]);
					this.m_DeflectionOfCantilever[6]=Convert.ToSingle(wk[30]);
					this.m_DeflectionOfCantilever[7]=10*Convert.ToSingle(wk[31]);

					wk=lst[2].Replace("  "," ").Split();
					// The flag count follows the token count, so slots beyond the last token keep
					// their previous value.
					for(int i=0;i<wk.Length;i++)
					{
						this.m_HasReference[i]=wk[i]=="1";
					}
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral7)");
			}
		}
		
		/// <summary>
		/// 全般ﾃﾞｰﾀ8(計算方法)の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral8(List<string> lst)
		{
			try
			{
				// Two lines. On any other count every calculation setting keeps its default.
				if(lst.Count==2)
				{
					string[] wk=lst[0].Replace("  "," ").Split();
					this.m_RigitLimit[0]=1000*Convert.ToSingle(wk[2]);
					this.m_RigitLimit[1]=1000*Convert.ToSingle(wk[3]);
					this.m_OrthogonalWallLength=1000*Convert.ToSingle(wk[4]);				//直交壁による押えこみ効果を見る壁長
					this.m_CalcOnlyOuter=wk[5]=="1";
					this.m_CalcCrushing=wk[6]=="1";
					this.m_Torsion=this.GetTorsion(wk[8]);
					wk=lst[1].Replace("  "," ").Split();
					// Flag conventions differ by token: the overall flag is true on "1", while the
					// X, Y and wind flags are true on "-1".
					this.m_CalcMix=wk[0]=="1";
					this.m_CalcMixX=wk[1]=="-1";
					this.m_CalcMixY=wk[2]=="-1";
					this.m_MixFloorHeight1=1000*Convert.ToSingle(wk[3]);		//1階構造階高
					// Displacements are multiplied by 10, while the angle denominators that follow
					// are stored as read.
					this.m_MixDeltaByQuakeX=10*Convert.ToSingle(wk[4]);		//Ｘ方向地震時変位δ
					this.m_MixDeltaByQuakeY=10*Convert.ToSingle(wk[5]);		//Ｙ方向地震時変位δ
					this.m_MixDefAngle1=Convert.ToSingle(wk[6]);				//1階の許容変形角
					this.m_MixDefAngle23=Convert.ToSingle(wk[7]);				//2･3階の許容変形角
					this.m_DefAngle=Convert.ToSingle(wk[8]);					//木造の許容変形角
					this.m_CalcStoryDeflectionByWind=wk[9]=="-1";				//風時の層間変形角を計算する
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral8)");
			}	
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ9(基本データ)の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral9(List<string> lst)
		{
			try
			{
				if(lst.Count==3)
				{
					string[] wk=lst[0].Replace("  "," ").Split();
					this.m_Roughness=this.GetRoughness(wk[0]);
					this.m_WindSpeed=Convert.ToSingle(wk[1]);
					this.m_RoofPitchForSnow=Convert.ToSingle(wk[2]);
					wk=lst[1].Replace("  "," ").Split();
					// The file lists the roof pair first, so it goes into slot 3, and the next
					// three pairs fill storeys 1–3 in slots 0–2.
					this.m_WindFactorX[3]=Convert.ToSingle(wk[0]);
					this.m_WindFactorY[3]=Convert.ToSingle(wk[1]);
					this.m_WindFactorX[0]=Convert.ToSingle(wk[2]);
					this.m_WindFactorY[0]=Convert.ToSingle(wk[3]);
					this.m_WindFactorX[1]=Convert.ToSingle(wk[4]);
					this.m_WindFactorY[1]=Convert.ToSingle(wk[5]);
					this.m_WindFactorX[2]=Convert.ToSingle(wk[6]);
					this.m_WindFactorY[2]=Convert.ToSingle(wk[7]);
					wk=lst[2].Replace("  "," ").Split();
					this.m_IncreasingDeformationCoef=Convert.ToSingle(wk[0]);		//変形増大係数
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral9)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ10(基本データ2)の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral10(List<string> lst)
		{
			try
			{
				// Eleven hardware slots, each taking a name line and a value line. With two
				// setting lines before them and one after, the section must have 3 + 22 = 25
				// lines.
				int size=11;
				if(lst.Count==3+2*size)
				{
					string[] wk=lst[0].Replace("  "," ").Split();
					this.m_ShowClass=wk[0]=="1";
					this.m_QuakeClass=this.GetClass(wk[1]);
					this.m_WindClass=this.GetClass(wk[2]);
					this.m_SnowClass=this.GetClass(wk[3]);
					wk=lst[1].Replace("  "," ").Split();
					this.m_PrintHardwareToTable=wk[0]=="1";
					this.m_PrintHardwareToPlan=wk[1]=="1";
					// Unlike the two print flags above it, this flag is true when the token is
					// "0".
					this.m_CalcHardwareByExternalForce=wk[2]=="0";
					for(int i=0;i<2*size;i=i+2)
					{
						string name=lst[i+2];
						if(name!=string.Empty)
						{
							wk=lst[i+3].Replace("  "," ").Split();
							float ts=Convert.ToSingle(wk[0]);
							float us=Convert.ToSingle(wk[1]);
							KHardware hw=new KHardware(name,ts,us);
							this.m_Hardwares.Add(hw);
						}
					}
					// The final line (index 24) holds sill material, sill thickness, anchor bolt
					// diameter, Fc and F.
					wk=lst[2+2*size].Replace("  "," ").Split();
					this.m_SillMaterial=wk[0];
					this.m_SillThickness=Convert.ToSingle(wk[1]);
					this.m_AnchorBoltDiameter=Convert.ToSingle(wk[2]);
					this.m_Fc=Convert.ToSingle(wk[3]);
					this.m_F=Convert.ToSingle(wk[4]);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral10)");
			}
		}
		
		/// <summary>
		/// 全般ﾃﾞｰﾀ11(応力図出力設定)の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral11(List<string> lst)
		{
			try
			{
				// The arrays are allocated before the count check. A section without exactly two
				// lines therefore still replaces any earlier arrays with all-false ones.
				this.m_OutputStressDiagramX=new bool[m_NofX];
				this.m_OutputStressDiagramY=new bool[m_NofY];
				if(lst.Count==2)
				{
					string[] wk=lst[0].Replace("  "," ").Split();
					for(int i=0;i<m_NofX;i++)
					{
						// Each line must hold at least m_NofX or m_NofY tokens. A flag is true
						// only on "1".
						this.m_OutputStressDiagramX[i]=wk[i]=="1";
					}
					wk=lst[1].Replace("  "," ").Split();
					for(int i=0;i<m_NofY;i++)
					{
						this.m_OutputStressDiagramY[i]=wk[i]=="1";
					}
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral11)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ12(ﾍﾟﾝﾄﾊｳｽ)の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral12(List<string> lst)
		{
			try
			{
				if(lst.Count==7)
				{
					string[] wk=lst[0].Replace("  "," ").Split();
					
					this.m_HasPentHouse=wk[0]=="-1";
					this.m_PhMaxHeight=1000*Convert.ToSingle(wk[1]);
					this.m_PhFloorHeight=1000*Convert.ToSingle(wk[2]);
					this.m_PhFloorArea=Convert.ToSingle(wk[3]);
					// Depends on m_NofStories, which ReadGeneral2 sets. With two storeys the
					// penthouse height goes into m_FloorHeight[2], just above storeys 0 and 1.
					// This write happens whether or not the penthouse flag is set.
					if(this.m_NofStories==1) this.m_FloorHeight[1]=this.m_PhFloorHeight;
					else if(this.m_NofStories==2) this.m_FloorHeight[2]=this.m_PhFloorHeight;
					else if(this.m_NofStories==3) this.m_FloorHeight[3]=this.m_PhFloorHeight;
					
					// The penthouse dead load is kept as the raw line text, unlike GENERAL4, which
					// builds table rows.
					this.m_PhDeadLoad=lst[1];
					wk=lst[2].Replace("  "," ").Split();
					this.m_PhElevationAreaX_87[0]=Convert.ToSingle(wk[0]);
					this.m_PhElevationAreaY_87[0]=Convert.ToSingle(wk[1]);
					this.m_PhElevationAreaX_87[1]=Convert.ToSingle(wk[2]);
					this.m_PhElevationAreaY_87[1]=Convert.ToSingle(wk[3]);
					wk=lst[3].Replace("  "," ").Split();
					this.m_PhElevationAreaX_87[2]=Convert.ToSingle(wk[0]);
					this.m_PhElevationAreaY_87[2]=Convert.ToSingle(wk[1]);
					wk=lst[4].Replace("  "," ").Split();
					this.m_PhElevationAreaX_46[0]=Convert.ToSingle(wk[0]);
					this.m_PhElevationAreaY_46[0]=Convert.ToSingle(wk[1]);
					this.m_PhElevationAreaX_46[1]=Convert.ToSingle(wk[2]);
					this.m_PhElevationAreaY_46[1]=Convert.ToSingle(wk[3]);
					wk=lst[5].Replace("  "," ").Split();
					this.m_PhElevationAreaX_46[2]=Convert.ToSingle(wk[0]);
					this.m_PhElevationAreaY_46[2]=Convert.ToSingle(wk[1]);
					wk=lst[6].Replace("  "," ").Split();
					this.m_PhWindFactorX[0]=Convert.ToSingle(wk[0]);
					this.m_PhWindFactorY[0]=Convert.ToSingle(wk[1]);
					this.m_PhWindFactorX[1]=Convert.ToSingle(wk[2]);
					this.m_PhWindFactorY[1]=Convert.ToSingle(wk[3]);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral12)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ13(反曲点高比・Ai)の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral13(List<string> lst)
		{
			try
			{
				// Three lines of four per-storey values each. On any other count all three arrays
				// keep their previous values.
				if(lst.Count==3)
				{
					string[] wk=lst[0].Replace("  "," ").Split();
					this.m_InflectionRatioForParts[0]=Convert.ToSingle(wk[0]);
					this.m_InflectionRatioForParts[1]=Convert.ToSingle(wk[1]);
					this.m_InflectionRatioForParts[2]=Convert.ToSingle(wk[2]);
					this.m_InflectionRatioForParts[3]=Convert.ToSingle(wk[3]);
					wk=lst[1].Replace("  "," ").Split();			//基礎考慮は反曲点高比６８は丁度0.5のため、これまでと変わらない
					this.m_InflectionRatioForFooting[0]=Convert.ToSingle(wk[0]);
					this.m_InflectionRatioForFooting[1]=Convert.ToSingle(wk[1]);
					this.m_InflectionRatioForFooting[2]=Convert.ToSingle(wk[2]);
					this.m_InflectionRatioForFooting[3]=Convert.ToSingle(wk[3]);
					wk=lst[2].Replace("  "," ").Split();
					this.m_Ai[0]=Convert.ToSingle(wk[0]);
					this.m_Ai[1]=Convert.ToSingle(wk[1]);
					this.m_Ai[2]=Convert.ToSingle(wk[2]);
					this.m_Ai[3]=Convert.ToSingle(wk[3]);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral13)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ14(積載荷重)の読込
		/// if(lst.Count==22)時
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		/// <remarks>baseLoadによる設定項目が無い場合、設定時に作成した
		/// 項目が設定されない</remarks>
		private void ReadGeneral14(List<string> lst)
		{
			try
			{
				// order is shared by both tables built here. It restarts at 1 before the LiveLoad
				// rows.
				int order=1;
				DataRow dr=null;
				List<string> name=new List<string>();
				bool isFirst=true;

				//Itemテーブルに既定値を入れる
				dr=this.m_LiveLoadItem.NewRow();			//－－－－－－－－－－-
				// The ten default rows (five roof, five floor) are added on every call, before the
				// line count is checked. Each row carries floor, frame and seismic values; for 居室
				// these are 1800, 1300 and 600.
				dr["F_Type"]="屋根";
				dr["F_Item"]="積載無し";
				dr["F_Floor"]=0;
				dr["F_Structure"]=0;
				dr["F_Quake"]=0;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				
				order++;
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="屋根";
				dr["F_Item"]="居室の半分";
				dr["F_Floor"]=900;
				dr["F_Structure"]=650;
				dr["F_Quake"]=300;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				
				order++;
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="屋根";
				dr["F_Item"]="居室";
				dr["F_Floor"]=1800;
				dr["F_Structure"]=1300;
				dr["F_Quake"]=600;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				
				order++;
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="屋根";
				dr["F_Item"]="事務室";
				dr["F_Floor"]=2900;
				dr["F_Structure"]=1800;
				dr["F_Quake"]=800;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				
				order++;
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="屋根";
				dr["F_Item"]="店舗";
				dr["F_Floor"]=2900;
				dr["F_Structure"]=2400;
				dr["F_Quake"]=1300;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				//－－－－－－－－－－－
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="床";
				dr["F_Item"]="積載無し";
				dr["F_Floor"]=0;
				dr["F_Structure"]=0;
				dr["F_Quake"]=0;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				
				order++;
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="床";
				dr["F_Item"]="居室の半分";
				dr["F_Floor"]=900;
				dr["F_Structure"]=650;
				dr["F_Quake"]=300;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				
				order++;
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="床";
				dr["F_Item"]="居室";
				dr["F_Floor"]=1800;
				dr["F_Structure"]=1300;
				dr["F_Quake"]=600;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);

				order++;
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="床";
				dr["F_Item"]="事務室";
				dr["F_Floor"]=2900;
				dr["F_Structure"]=1800;
				dr["F_Quake"]=800;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				
				order++;
				dr=this.m_LiveLoadItem.NewRow();
				dr["F_Type"]="床";
				dr["F_Item"]="店舗";
				dr["F_Floor"]=2900;
				dr["F_Structure"]=2400;
				dr["F_Quake"]=1300;
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoadItem.Rows.Add(dr);
				
				//Itemテーブル作成
				if(lst.Count==22)
				{
					int n=10;
					string[] wk=null;
					for(int i=0;i<2*n;i=i+2)
					{
						string item=lst[i];
						// A blank name skips its pair. Non-blank names are also collected in name,
						// in file order, for the LiveLoad rows built below.
						if(item!=string.Empty)
						{
							name.Add(item);
							wk=lst[i+1].Replace("  "," ").Split();
							float floor=Convert.ToSingle(wk[0]);
							float structure=Convert.ToSingle(wk[1]);
							float quake=Convert.ToSingle(wk[2]);
							//DataRowを作って、StandardLoadTableに追加する
							dr=this.m_LiveLoadItem.NewRow();
							dr["F_Type"]="その他";
							dr["F_Item"]=item;
							dr["F_Floor"]=floor;
							dr["F_Structure"]=structure;
							dr["F_Quake"]=quake;
							dr["F_Order"]=order.ToString("00");
							this.m_LiveLoadItem.Rows.Add(dr);
						}
					}
					wk=lst[2*n].Replace("  "," ").Split();
					this.m_FootingTopLevel=1000*Convert.ToSingle(wk[0]);
					this.m_SillTopLevel=1000*Convert.ToSingle(wk[1]);
					wk=lst[2*n+1].Replace("  "," ").Split();
					this.m_ToatalArea=Convert.ToSingle(wk[0]);
					this.m_BuildingArea=Convert.ToSingle(wk[1]);
					this.m_NofBasementFloor=Convert.ToInt32(wk[3]);
					this.m_ConcreteFc=this.GetFc(wk[5]);
					this.m_UseSR235=wk[6]=="1";
					this.m_UseSD295=wk[7]=="1";
					this.m_UseSD345=wk[8]=="1";
				}

				//Storyテーブルの設定
				isFirst=true;

				order=1;	//順序
				// The PH roof row takes order 01 only with a penthouse. The increment below runs
				// either way, so without a penthouse the roof row is 02 and numbering starts
				// there.
				if(this.m_HasPentHouse)
				{
					dr=this.m_LiveLoad.NewRow();
					dr["F_Type"]="屋根";
					dr["F_Name"]="PH屋根";
					dr["F_Use"]="積載無し";
					dr["F_Floor"]=0;
					dr["F_Structure"]=0;
					dr["F_Quake"]=0;
					dr["F_Order"]=order.ToString("00");
					this.m_LiveLoad.Rows.Add(dr);
				}
				order++;											//屋根
				dr=this.m_LiveLoad.NewRow();
				dr["F_Type"]="屋根";
				dr["F_Name"]="屋根";
				// Without a penthouse the roof carries no live load. With one, the roof row gets
				// the same values as the default 居室 item.
				if(!this.m_HasPentHouse)
				{
					dr["F_Use"]="積載無し";
					dr["F_Floor"]=0;
					dr["F_Structure"]=0;
					dr["F_Quake"]=0;
				}
				else
				{
					dr["F_Use"]="居室";
					dr["F_Floor"]=1800;
					dr["F_Structure"]=1300;
					dr["F_Quake"]=600;
				}
				dr["F_Order"]=order.ToString("00");
				this.m_LiveLoad.Rows.Add(dr);

				// A 3rd-floor row is added for three storeys, and a 2nd-floor row for two or
				// more storeys.
				if(this.m_NofStories==3)
				{				
					order++;										
					dr=this.m_LiveLoad.NewRow();
					dr["F_Type"]="3階";
					dr["F_Name"]="3階";
					dr["F_Use"]="居室";
					dr["F_Floor"]=1800;
					dr["F_Structure"]=1300;
					dr["F_Quake"]=600;
					dr["F_Order"]=order.ToString("00");
					this.m_LiveLoad.Rows.Add(dr);
				}
				if(this.m_NofStories>=2)
				{				
					order++;										
					dr=this.m_LiveLoad.NewRow();
					dr["F_Type"]="2階";
					dr["F_Name"]="2階";
					dr["F_Use"]="居室";
					dr["F_Floor"]=1800;
					dr["F_Structure"]=1300;
					dr["F_Quake"]=600;
					dr["F_Order"]=order.ToString("00");
					this.m_LiveLoad.Rows.Add(dr);
				}
				{												
					// The first-floor row is always added. With two storeys and no penthouse the
					// orders are 屋根 02, 2階 03 and 1階 04.
					order++;										
					dr=this.m_LiveLoad.NewRow();
					dr["F_Type"]="1階";
					dr["F_Name"]="1階";
					dr["F_Use"]="居室";
					dr["F_Floor"]=1800;
					dr["F_Structure"]=1300;
					dr["F_Quake"]=600;
					dr["F_Order"]=order.ToString("00");
					this.m_LiveLoad.Rows.Add(dr);
				}
				// One LiveLoad row per custom item, with its values looked up again in
				// LiveLoadItem by name. Because every name in the list was added there above,
				// results[0] always exists; with a duplicate name, the first matching row supplies
				// the values.
				for(int i=0;i<name.Count;i++)
				{
					order++;
					string theName=name[i];
					// Single quotes are doubled for the DataTable filter syntax, so a name a'b
					// becomes 'a''b' inside the expression.
					string search="F_Type = 'その他' AND F_Item = '"+theName.Replace("'","''")+"'";
					DataRow[] results=this.m_LiveLoadItem.Select(search,"",DataViewRowState.CurrentRows);
					dr=this.m_LiveLoad.NewRow();
					dr["F_Type"]="その他";
					dr["F_Name"]=theName;
					dr["F_Use"]=theName;
					dr["F_Floor"]=Convert.ToSingle(results[0]["F_Floor"]);
					dr["F_Structure"]=Convert.ToSingle(results[0]["F_Structure"]);
					dr["F_Quake"]=Convert.ToSingle(results[0]["F_Quake"]);
					dr["F_Order"]=order.ToString("00");
					this.m_LiveLoad.Rows.Add(dr);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral14)");
			}
		}

		/// <summary>
		/// 全般ﾃﾞｰﾀ15(積雪荷重)の読込
		/// if(lst.Count==11)時
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadGeneral15(List<string> lst)
		{
			try
			{
				if(lst.Count==11)
				{
					string[] wk=lst[1].Replace("  "," ").Split();
					this.m_NunoLength=Convert.ToSingle(wk[0]);
					this.m_NunoSafetyRatio=Convert.ToSingle(wk[1]);
					this.m_SlabArea=Convert.ToSingle(wk[2]);
					this.m_SlabWeight=Convert.ToSingle(wk[3]);
					this.m_BeamWeight=Convert.ToSingle(wk[4]);
					this.m_FloorWeight=Convert.ToSingle(wk[5]);
					this.m_FloorLiveLoad=Convert.ToSingle(wk[6]);
					wk=lst[2].Replace("  "," ").Split();
					this.m_FootingLengthX=Convert.ToSingle(wk[0]);
					this.m_FootingLengthY=Convert.ToSingle(wk[1]);
					this.m_NofFootingX=Convert.ToInt32(wk[2]);
					this.m_NofFootingY=Convert.ToInt32(wk[3]);
					this.m_NunoSectionArea=Convert.ToSingle(wk[4]);
					this.m_NunoBaseWidth=Convert.ToSingle(wk[5]);
					this.m_FootingDepth=Convert.ToSingle(wk[6]);
					this.m_SnowWeight=Convert.ToSingle(lst[3]);
				}
				// The SnowLoad rows are added even when the count check fails. They copy snow
				// depth from GENERAL1, roof pitch from GENERAL9 and the unit weight from this
				// section, so those sections must come first in the file.
				bool isFirst=true;
				int order=1;	//順序
				DataRow dr=null;
			
				dr=this.m_SnowLoad.NewRow();		//垂直積雪量
				dr["F_Item"]="垂直積雪量(cm)";
				dr["F_Value"]=this.m_SnowDepth;
				dr["F_Order"]=order.ToString("00");
				this.m_SnowLoad.Rows.Add(dr);
				order++;

				dr=this.m_SnowLoad.NewRow();		//単位荷重
				dr["F_Item"]="単位荷重(N/cm/m2)";
				dr["F_Value"]=this.m_SnowWeight;
				dr["F_Order"]=order.ToString("00");
				this.m_SnowLoad.Rows.Add(dr);
				order++;

				dr=this.m_SnowLoad.NewRow();		//屋根勾配
				dr["F_Item"]="屋根勾配(/10)";
				dr["F_Value"]=this.m_RoofPitchForSnow;
				dr["F_Order"]=order.ToString("00");
				this.m_SnowLoad.Rows.Add(dr);
				order++;

				dr=this.m_SnowLoad.NewRow();		//屋根形状係数
				dr["F_Item"]="屋根形状係数";
				dr["F_Value"]=this.m_RoofCoef;
				dr["F_Order"]=order.ToString("00");
				this.m_SnowLoad.Rows.Add(dr);
				order++;

				dr=this.m_SnowLoad.NewRow();		//長期積雪の低減率
				dr["F_Item"]="長期積雪の低減率(%)";
				dr["F_Value"]=this.m_LongDecreasingForSnow;
				dr["F_Order"]=order.ToString("00");
				this.m_SnowLoad.Rows.Add(dr);
				order++;

				dr=this.m_SnowLoad.NewRow();		//短期積雪の低減率
				dr["F_Item"]="短期積雪の低減率(%)";
				dr["F_Value"]=this.m_ShortDecreasingForSnow;
				dr["F_Order"]=order.ToString("00");
				this.m_SnowLoad.Rows.Add(dr);						
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadGeneral15)");
			}
		}

		/// <summary>
		/// 許容応力度の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadOryokudo(List<string> lst)
		{
			try
			{
				// Up to twelve lumber entries, each a name line followed by a value line, for 24
				// lines in all. Any other count adds nothing.
				int size=12;
				if(lst.Count==24)
				{
					for(int i=0;i<2*size;i=i+2)
					{
						string name=lst[i];
						// Names shorter than two characters skip the entry, so blank slots add no
						// KLumber.
						if(name.Length>1)
						{
							string[] wk=lst[i+1].Replace("  "," ").Split();
							// Each strength is divided by 100, so "2700" becomes 27.
							float f1=Convert.ToSingle(wk[0])/100f;
							float f2=Convert.ToSingle(wk[1])/100f;
							float e=Convert.ToSingle(wk[2])/100f;
							float s=Convert.ToSingle(wk[3])/100f;
							// c starts as a copy of s and fa as a copy of f. Only a value line
							// with more than eight tokens supplies them separately, from tokens 8
							// and 9.
							float c=s;
							float fs=Convert.ToSingle(wk[4])/100f;
							float f=Convert.ToSingle(wk[5])/100f;
							float fa=f;
							float ft=Convert.ToSingle(wk[6])/100f;
							bool u=wk[7]=="1";
							if(wk.Length>8)
							{
								c=Convert.ToSingle(wk[8])/100f;
								fa=Convert.ToSingle(wk[9])/100f;
							}
							// The constructor's argument order differs from the token order: ft
							// (token 6) comes before s, c, fs, f and fa.
							KLumber oryoku=new KLumber(name,f1,f2,e,ft,s,c,fs,f,fa,u);
							m_Lumbers.Add(oryoku);
						}
					}
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadOryokudo)");
			}
		}

		/// <summary>
		/// 耐力壁の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadTairyoku_Kabe(string section, List<string> lst)
		{
			try
			{
				//現在読込中の階数を、Section名から取得
				int n=Convert.ToInt32(section.Substring(section.Length-1));
				// The first line is the wall count, and each wall takes two lines. The section's
				// last character gives the storey, so "TAIRYOKU_KABE2" fills storey 2 (index 1);
				// only a single digit from 1 to 4 fits the four slots.
				int size=Convert.ToInt32(lst[0]);
				for(int i=0; i<2*size;i=i+2)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(wk[0]);	//入力データは1から始まっているので、
					int y1=Convert.ToInt32(wk[1]);	//baseLine配列とは1ずれている
					int x2=Convert.ToInt32(wk[2]);
					int y2=Convert.ToInt32(wk[3]);
					// Grid numbers index the compacted grid lists. A number of 0 or beyond the
					// list length throws, and the exception is wrapped with this method's name.
					float x3=this.m_BaseLineX[x1-1].Sx;
					float y3=this.m_BaseLineY[y1-1].Sy;
					float x4=this.m_BaseLineX[x2-1].Sx;
					float y4=this.m_BaseLineY[y2-1].Sy;
					PointF start=new PointF(x3,y3);
					PointF end=new PointF(x4,y4);
					// Tokens 4–8 are ratio, nl, outer flag (true on "1") and the left and right
					// hardware numbers.
					float ratio=Convert.ToSingle(wk[4]);
					float nl=Convert.ToSingle(wk[5]);
					bool isOuter=wk[6]=="1";
					int lh=Convert.ToInt32(wk[7]);
					int rh=Convert.ToInt32(wk[8]);
					float rvr = 0;
					// A tenth token is optional, and rvr stays 0 when it is missing.
					if(wk.Length>9) rvr = Convert.ToSingle(wk[9]);
					string rv=string.Empty;
					// The second line of a wall record is read only when nl is non-zero. It is
					// skipped over either way because the loop steps by two.
					if(nl!=0)
					{
						wk=lst[i+2].Replace("  "," ").Split();
						rv=wk[0];
					}
					//baseLineは1からは始まっていないので、
					KWall kabe=new KWall(n,start,end,ratio,rvr,lh,rh,rv,nl,isOuter);
					// Storey n is stored at index n-1. ReadKanamono and ReadVWaku later search
					// this same list.
					this.m_Walls[n-1].Add(kabe);
					//描画領域サイズの計算
					if(x3<this.m_Xmin) this.m_Xmin=x3;
					// Both endpoints widen the drawing bounds. A wall from (910,0) to (2730,0)
					// after an empty start sets Xmin 910, Xmax 2730 and Ymin = Ymax = 0.
					if(x4<this.m_Xmin) this.m_Xmin=x4;
					if(x3>this.m_Xmax) this.m_Xmax=x3;
					if(x4>this.m_Xmax) this.m_Xmax=x4;
					if(y3<this.m_Ymin) this.m_Ymin=y3;
					if(y4<this.m_Ymin) this.m_Ymin=y4;
					if(y3>this.m_Ymax) this.m_Ymax=y3;
					if(y4>this.m_Ymax) this.m_Ymax=y4;
				}			
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadTairyoku_Kabe)");
			}
		}

		/// <summary>
		/// まぐさの読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadMagusa(string section, List<string> lst)
		{
			try
			{
				//階数の算出
				int n=Convert.ToInt32(section.Substring(section.Length-1));

				// Unlike walls, each lintel takes a single line, so the loop steps by one. Storey
				// comes from the section's last digit, as for walls.
				int size=Convert.ToInt32(lst[0]);
				for(int i=0;i<size;i++)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(wk[0]);	//入力データは1から始まっているので、
					int y1=Convert.ToInt32(wk[1]);	//baseLine配列とは1ずれている
					int x2=Convert.ToInt32(wk[2]);
					int y2=Convert.ToInt32(wk[3]);
					float x3=this.m_BaseLineX[x1-1].Sx;
					float y3=this.m_BaseLineY[y1-1].Sy;
					float x4=this.m_BaseLineX[x2-1].Sx;
					float y4=this.m_BaseLineY[y2-1].Sy;
					PointF start=new PointF(x3,y3);
					PointF end=new PointF(x4,y4);
					// Any integer is cast to the enum without a range check.
					KLintelWeightEnum weight=(KLintelWeightEnum)Convert.ToInt32(wk[4]);
					//baseLineは1からは始まっていないので、
					KLintel lintel=new KLintel(n,start,end,weight);
					this.m_Lintels[n-1].Add(lintel);
					//描画領域サイズの計算
					if(x3<this.m_Xmin) this.m_Xmin=x3;
					if(x4<this.m_Xmin) this.m_Xmin=x4;
					if(x3>this.m_Xmax) this.m_Xmax=x3;
					if(x4>this.m_Xmax) this.m_Xmax=x4;
					if(y3<this.m_Ymin) this.m_Ymin=y3;
					if(y4<this.m_Ymin) this.m_Ymin=y4;
					if(y3>this.m_Ymax) this.m_Ymax=y3;
					if(y4>this.m_Ymax) this.m_Ymax=y4;
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadMagusa)");
			}
		}

		/// <summary>
		/// 柱の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadHashira(string section, List<string> lst)
		{
			try
			{
				//階数の算出
				int n=Convert.ToInt32(section.Substring(section.Length-1));

				int size=Convert.ToInt32(lst[0]);
				// Columns take two lines each, like walls. The second line is read only when nl
				// (token 6) is non-zero.
				for(int i=0;i<2*size;i=i+2)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(wk[0]);	//入力データは1から始まっているので、
					int y1=Convert.ToInt32(wk[1]);	//baseLine配列とは1ずれている
					float x2=this.m_BaseLineX[x1-1].Sx;
					float y2=this.m_BaseLineY[y1-1].Sy;
					PointF point=new PointF(x2,y2);
					// Width and height are multiplied by 10, and the buckling length by 1000.
					float width=10*Convert.ToSingle(wk[2]);
					float height=10*Convert.ToSingle(wk[3]);
					int hw=Convert.ToInt32(wk[4]);
					// Token 5 marks FC only when it is "-1".
					bool isFC=wk[5]=="-1";
					float nl=Convert.ToSingle(wk[6]);
					float bucklingLength=1000*Convert.ToSingle(wk[7]);
					float hosa=Convert.ToSingle(wk[8]);
					int bucklingID=Convert.ToInt32(wk[9]);
					string n2=string.Empty;
					if(nl!=0)
					{
						wk=lst[i+2].Replace("  "," ").Split();
						n2=wk[0];
					}
					//baseLineは1からは始まっていないので、
					KColumn hasira=new KColumn(n,point,width,height,hw,bucklingLength,hosa,bucklingID,n2,nl,isFC);
					// A column has one point, so it widens each bound with a single coordinate
					// pair.
					this.m_Columns[n-1].Add(hasira);
					//描画領域サイズの計算
					if(x2<this.m_Xmin) this.m_Xmin=x2;
					if(x2>this.m_Xmax) this.m_Xmax=x2;
					if(y2<this.m_Ymin) this.m_Ymin=y2;
					if(y2>this.m_Ymax) this.m_Ymax=y2;
				}			
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadHashira)");
			}
		}

		/// <summary>
		/// 束の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadTsuka(string section, List<string> lst)
		{
			try
			{
				//階数の算出
				int n=Convert.ToInt32(section.Substring(section.Length-1))+1;

				// Posts are stored one storey above the section digit: "TSUKA1" gives n = 2 and
				// fills m_Posts[1]. Digits 0–3 fit the four slots.
				int size=Convert.ToInt32(lst[0]);
				for(int i=0;i<2*size;i=i+2)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(wk[0]);	//入力データは1から始まっているので、
					int y1=Convert.ToInt32(wk[1]);	//baseLine配列とは1ずれている
					float x2=this.m_BaseLineX[x1-1].Sx;
					float y2=this.m_BaseLineY[y1-1].Sy;
					PointF point=new PointF(x2,y2);
					float nl=Convert.ToSingle(wk[2]);
					string n2=string.Empty;
					if(nl!=0)
					{
						wk=lst[i+2].Replace("  "," ").Split();
						n2=wk[0];
					}
					//baseLineは1からは始まっていないので、
					KPost post=new KPost(n,point,n2,nl);
					// A post record takes two lines. The second is read only when nl is non-zero.
					this.m_Posts[n-1].Add(post);
					//描画領域サイズの計算
					if(x2<this.m_Xmin) this.m_Xmin=x2;
					if(x2>this.m_Xmax) this.m_Xmax=x2;
					if(y2<this.m_Ymin) this.m_Ymin=y2;
					if(y2>this.m_Ymax) this.m_Ymax=y2;
				}			
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadTsuka)");
			}
		}

		/// <summary>
		/// 梁の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadHari(string section, List<string> lst)
		{
			try
			{
				//階数の算出
				int n=Convert.ToInt32(section.Substring(section.Length-1))+1;
				// Anything longer than one character after "HARI" marks a roof beam: "HARI3"
				// leaves "3" and is a floor beam, while "HARI_YANE2" leaves "_YANE2" and is a roof
				// beam.
				bool isRoof=section.Replace("HARI","").Length>1;		//屋根梁

				int size=Convert.ToInt32(lst[0]);
				// One line per beam. n is the section digit plus one, so "HARI1" fills m_Beams[1].
				for(int i=0;i<size;i++)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(wk[0]);	//入力データは1から始まっているので、
					int y1=Convert.ToInt32(wk[1]);	//baseLine配列とは1ずれている
					int x2=Convert.ToInt32(wk[2]);
					int y2=Convert.ToInt32(wk[3]);
					float x3=this.m_BaseLineX[x1-1].Sx;
					float y3=this.m_BaseLineY[y1-1].Sy;
					float x4=this.m_BaseLineX[x2-1].Sx;
					float y4=this.m_BaseLineY[y2-1].Sy;
					PointF start=new PointF(x3,y3);
					PointF end=new PointF(x4,y4);
					// Token 4 is cast to KBeamEnum without a range check.
					KBeamEnum bl=(KBeamEnum)Convert.ToInt32(wk[4]);
					//baseLineは1からは始まっていないので、
					KBeam beam=new KBeam(n,isRoof,start,end,bl);
					// Roof beams go to the four-slot array and floor beams to the five-slot one,
					// both at index n-1.
					if(!isRoof) this.m_Beams[n-1].Add(beam);
					else this.m_RoofBeams[n-1].Add(beam);
					//描画領域サイズの計算
					if(x3<this.m_Xmin) this.m_Xmin=x3;
					if(x4<this.m_Xmin) this.m_Xmin=x4;
					if(x3>this.m_Xmax) this.m_Xmax=x3;
					if(x4>this.m_Xmax) this.m_Xmax=x4;
					if(y3<this.m_Ymin) this.m_Ymin=y3;
					if(y4<this.m_Ymin) this.m_Ymin=y4;
					if(y3>this.m_Ymax) this.m_Ymax=y3;
					if(y4>this.m_Ymax) this.m_Ymax=y4;
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadHari)");
			}
		}

		/// <summary>
		/// 根太の読込
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadNeda_Direction(string section, List<string> lst)
		{
			try
			{
				//階数の算出
				int n=Convert.ToInt32(section.Substring(section.Length-1))+1;

				// One line per joist. The storey is the section digit plus one, as for beams and
				// posts.
				int size=Convert.ToInt32(lst[0]);
				for(int i=0;i<size;i++)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(wk[0]);	//入力データは1から始まっているので、
					int y1=Convert.ToInt32(wk[1]);	//baseLine配列とは1ずれている
					float x2=this.m_BaseLineX[x1-1].Sx;
					float y2=this.m_BaseLineY[y1-1].Sy;
					PointF start=new PointF(x2,y2);
					int l=Convert.ToInt32(wk[2]);			//-1はその他
					KJoist joist=new KJoist(n,start,l);
					joist.Start=start;
					// The end point lies one grid line after the start. Grid number 3 starts at
					// item 2 and ends at item 3, so a joist starting on the last grid line throws.
					// Joists do not change the drawing bounds.
					if(joist.IsHorizontal) joist.End=new PointF(this.m_BaseLineX[x1].Sx,start.Y);
					else joist.End=new PointF(start.X,this.m_BaseLineY[y1].Sy);
					//baseLineは1からは始まっていないので、
					this.m_Joists[n-1].Add(joist);
				
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadNeda_Direction)");
			}
		}

		/// <summary>
		/// 金物の設定
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadKanamono(string section, List<string> lst)
		{
			try
			{
				// Applies only to walls of storey n that TAIRYOKU_KABE has already read. A
				// KANAMONO section that comes before them matches nothing.
				int n=Convert.ToInt32(section.Substring(section.Length-1));
				int size=Convert.ToInt32(lst[0]);
				for(int i=0;i<size;i++)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();	//指示部
					//指示部の解析
					int x1=Convert.ToInt32(wk[0]);
					int y1=Convert.ToInt32(wk[1]);
					float x2=this.m_BaseLineX[x1-1].Sx;
					float y2=this.m_BaseLineY[y1-1].Sy;
					PointF point=new PointF(x2,y2);
					// Matches walls whose start or end equals the grid point exactly, by PointF
					// equality. Every wall meeting at that point gets the value.
					List<KWall> walls=this.m_Walls[n-1].FindAll(delegate(KWall w){return (w.Start.Equals(point) || w.End.Equals(point));});
					//ﾃﾞｰﾀ部の解析
					float th=Convert.ToSingle(wk[6]);		//金物ID
					for(int k=0;k<walls.Count;k++)
					{
						KWall wall=walls[k];
						// The value goes to NSLeft when the point is the wall's Left end, and to
						// NSRight otherwise.
						if(wall.Left.Equals(point)) wall.NSLeft=th; else wall.NSRight=th;
					}
				}			
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadKanamono)");
			}
		}
		
		/// <summary>
		/// 補助改訂読込み部
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadVWaku(string section, List<string> lst)
		{
			try
			{
				int n=Convert.ToInt32(section.Substring(section.Length-1));
				int size=Convert.ToInt32(lst[0]);
				// Two lines per record: the wall's grid endpoints, then a value line whose first
				// token becomes NL.
				for(int i=0;i<2*size;i=i+2)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();	//指示部
					//指示部の解析
					int x1=Convert.ToInt32(wk[0]);
					int y1=Convert.ToInt32(wk[1]);
					int x2=Convert.ToInt32(wk[2]);
					int y2=Convert.ToInt32(wk[3]);
					float x3=this.m_BaseLineX[x1-1].Sx;
					float y3=this.m_BaseLineY[y1-1].Sy;
					float x4=this.m_BaseLineX[x2-1].Sx;
					float y4=this.m_BaseLineY[y2-1].Sy;
					PointF start=new PointF(x3,y3);
					PointF end=new PointF(x4,y4);
					//ﾃﾞｰﾀ部の解析
					wk=lst[i+2].Replace("  "," ").Split();
					float nl=Convert.ToSingle(wk[0]);
					// Only the first wall matching these endpoints via IsMatch is updated. Records
					// with no match are silently skipped.
					KWall theWall=this.m_Walls[n-1].Find(delegate(KWall w){return w.IsMatch(start,end);});
					if(theWall!=null)
					{
						theWall.NL=nl;
					}
				}			
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadVWaku)");
			}
		}

		/// <summary>
		/// 補助改訂読込み部
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadVHashira(string section, List<string> lst)
		{
			try
			{
				int n=Convert.ToInt32(section.Substring(section.Length-1));
				int size=Convert.ToInt32(lst[0]);
				for(int i=0;i<2*size;i=i+2)
				{
					string[] wk=lst[i+1].Replace("  "," ").Split();	//指示部
					//指示部の解析
					int x1=Convert.ToInt32(wk[0]);
					int y1=Convert.ToInt32(wk[1]);
					float x2=this.m_BaseLineX[x1-1].Sx;
					float y2=this.m_BaseLineY[y1-1].Sy;
					PointF point=new PointF(x2,y2);
					//ﾃﾞｰﾀ部の解析
					wk=lst[i+2].Replace("  "," ").Split();
					float nl=Convert.ToSingle(wk[0]);
					// The first column of storey n at exactly this point gets the new NL. Records
					// for empty points are skipped.
					KColumn theColumn=this.m_Columns[n-1].Find(delegate(KColumn c){return (c.Point.Equals(point));});
					if(theColumn!=null)
					{
						theColumn.NL=nl;
					}
				}			
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadVHashira)");
			}
		}

		/// <summary>
		/// ビュー情報の取得
		/// </summary>
		/// <param name="lst">ｾｸｼｮﾝのﾃﾞｰﾀを集めたリスト</param>
		private void ReadView(List<string> lst)
		{
			// VIEW lines hold screen-position data, and nothing from them is stored.
			try
			{
				//画面位置決定のための情報のため、此処では読込みを省略する。
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".ReadView)");
			}
		}

		public void Debug(string fileName)
		{
			// The Null sentinel lets the finally block close only a writer that was actually
			// created.
			StreamWriter sw=StreamWriter.Null;
			try
			{
				// Overwrites any existing file (append is false) and writes Shift_JIS.
				sw=new StreamWriter(fileName,false,System.Text.Encoding.GetEncoding("Shift_JIS"));
				sw.WriteLine("【Header】");
				sw.WriteLine("  FileVersion:"+this.m_FileVersion+", ProgramVersion:"+this.m_ProgramVersion);
				sw.WriteLine("");
				sw.WriteLine("【Comment】");
				sw.WriteLine("  ｺﾒﾝﾄ:"+this.m_Comment);
				sw.WriteLine("  構造設計者:"+this.m_StructuralDesigner+", "+this.m_StructuralDesignerInfo);
				sw.WriteLine("  構造設計事務所:"+this.m_Office+", "+this.m_ZipCode+" "+this.m_Address+" "+this.m_Phone);
				sw.WriteLine("  建物主要用途:"+this.m_MainUse);
				sw.WriteLine("");
				sw.WriteLine("【General1】建設地等");
				sw.WriteLine("  物件名:"+this.m_JobTitle+", 施主:"+this.m_Client+", 建設地:"+this.m_BuildAddress);
				sw.WriteLine("  基礎:"+this.m_FootingType+", 地耐力(kN/m2):"+this.m_SoilCapacity.ToString()+", 根入れ(mm):"+this.m_StandardFootingDepth.ToString()+", 梁せい(mm):"+this.m_StandardFootingBeam.ToString());
				sw.WriteLine("  建設地域:"+this.m_BuildRegion+", 地震地域係数:"+this.m_QuakeZoneCoef.ToString("0.0")+", C0:"+this.m_ShearCoef.ToString()+", 垂直積雪量(cm):"+this.m_SnowDepth.ToString());
				sw.WriteLine("  長期積雪の低減率(%):"+this.m_LongDecreasingForSnow.ToString()+", 短期積雪の低減率(%):"+this.m_ShortDecreasingForSnow.ToString());
				sw.WriteLine("");
				sw.WriteLine("【General2】建物概要");
				sw.WriteLine("  建物規模:"+this.m_BuildSize+", 構造形態:"+this.m_StructureType);
				StringBuilder sb=new StringBuilder();
				// Per-storey values are listed for the first m_NofStories slots only,
				// space-separated: "1階=居室 2階=居室".
				for(int i=0; i<this.m_NofStories;i++)
				{
					int idx=i+1;
					sb.Append(idx.ToString()+"階="+this.m_FloorUse[i]);
					if(i<this.m_NofStories-1) sb.Append(" ");
				}
				sw.WriteLine("  各階用途:"+sb.ToString());
				sw.WriteLine("  ｸﾞﾘｯﾄﾞﾋﾟｯﾁ(mm):"+this.m_GridPitch.ToString()+", 根太ﾋﾟｯﾁ(mm):"+this.m_JoistPitch.ToString()+", 垂木ﾋﾟｯﾁ(mm):"+this.m_RafterPitch.ToString());
				sw.WriteLine("");
				sw.WriteLine("【General3】基本データ");
				// One builder is reused, so it must be cleared before each new listing.
				sb.Clear();
				for(int i=0; i<this.m_NofStories;i++)
				{
					int idx=i+1;
					sb.Append(idx.ToString()+"階="+this.m_FloorHeight[i].ToString());
					if(i<this.m_NofStories-1) sb.Append(" ");
				}
				sw.WriteLine("  1階床高(mm):"+this.m_FloorLevel.ToString()+", 階高(mm):"+sb.ToString());
				sw.WriteLine("  軒高(mm):"+this.m_EaveHeight.ToString()+", 最高高さ(mm)"+this.m_MaxHeight.ToString()+", 床厚(mm):"+this.m_FloorThickness.ToString());
				sw.WriteLine("  屋根形式:"+this.m_RoofType+", 軒出X(mm):"+this.m_EaveLengthX.ToString()+", 軒出Y(mm):"+this.m_EaveLengthY.ToString()+", X方向勾配:"+this.m_RoofPitchX.ToString()+"/10, Y方向勾配:"+this.m_RoofPitchY.ToString()+"/10");
				sb.Clear();
				for(int i=0; i<this.m_NofStories;i++)
				{
					int idx=i+1;
					sb.Append(idx.ToString()+"階="+this.m_FloorArea[i].ToString());
					if(i<this.m_NofStories-1) sb.Append(" ");
				}
				sw.WriteLine("  床面積(m2):"+sb.ToString());
				sw.WriteLine("");
				sw.WriteLine("【General4】固定荷重");
				// An empty filter with F_Order as the sort gives every current row in the order
				// ReadGeneral4 assigned.
				DataRow[] results= this.m_DeadLoad.Select("", "F_Order", DataViewRowState.CurrentRows);
				for(int i=0;i<results.Length;i++)
				{
					string name=results[i]["F_Name"].ToString();
					string detail=results[i]["F_Detail"].ToString();
					sw.WriteLine("  <"+name+"> "+detail);
				}

				sw.WriteLine("");
				sw.WriteLine("【General5】風圧力算定用見付面積");
				// m_IsWindAreaSame decides only whether one or both area sets are printed. Both
				// sets were filled regardless.
				if(this.m_IsWindAreaSame)
				{
					sw.WriteLine("  告示1541号と令第87条の壁量計算を同じ見付面積で行う");
					sw.WriteLine("          X方向    Y方向");
					sw.WriteLine("  屋  根  "+this.m_ElevationAreaX_87[5].ToString()+"    "+this.m_ElevationAreaY_87[5].ToString());
					sw.WriteLine("  ３階上  "+this.m_ElevationAreaX_87[4].ToString()+"    "+this.m_ElevationAreaY_87[4].ToString());
					sw.WriteLine("  ３階下  "+this.m_ElevationAreaX_87[3].ToString()+"    "+this.m_ElevationAreaY_87[3].ToString());
					sw.WriteLine("  ２階上  "+this.m_ElevationAreaX_87[2].ToString()+"    "+this.m_ElevationAreaY_87[2].ToString());
					sw.WriteLine("  ２階下  "+this.m_ElevationAreaX_87[1].ToString()+"    "+this.m_ElevationAreaY_87[1].ToString());
					sw.WriteLine("  １階上  "+this.m_ElevationAreaX_87[0].ToString()+"    "+this.m_ElevationAreaY_87[0].ToString());
				}
				else
				{
					sw.WriteLine("  告示1541号と令第87条の壁量計算を個々に入力した見付面積で行う");
					sw.WriteLine("  令第87条");
					sw.WriteLine("          X方向    Y方向");
					sw.WriteLine("  屋  根  "+this.m_ElevationAreaX_87[5].ToString()+"    "+this.m_ElevationAreaY_87[5].ToString());
					sw.WriteLine("  ３階上  "+this.m_ElevationAreaX_87[4].ToString()+"    "+this.m_ElevationAreaY_87[4].ToString());
					sw.WriteLine("  ３階下  "+this.m_ElevationAreaX_87[3].ToString()+"    "+this.m_ElevationAreaY_87[3].ToString());
					sw.WriteLine("  ２階上  "+this.m_ElevationAreaX_87[2].ToString()+"    "+this.m_ElevationAreaY_87[2].ToString());
					sw.WriteLine("  ２階下  "+this.m_ElevationAreaX_87[1].ToString()+"    "+this.m_ElevationAreaY_87[1].ToString());
					sw.WriteLine("  １階上  "+this.m_ElevationAreaX_87[0].ToString()+"    "+this.m_ElevationAreaY_87[0].ToString());
					sw.WriteLine("");
					sw.WriteLine("  告示1541号");
					sw.WriteLine("          X方向    Y方向");
					sw.WriteLine("  屋  根  "+this.m_ElevationAreaX_46[5].ToString()+"    "+this.m_ElevationAreaY_46[5].ToString());
					sw.WriteLine("  ３階上  "+this.m_ElevationAreaX_46[4].ToString()+"    "+this.m_ElevationAreaY_46[4].ToString());
					sw.WriteLine("  ３階下  "+this.m_ElevationAreaX_46[3].ToString()+"    "+this.m_ElevationAreaY_46[3].ToString());
					sw.WriteLine("  ２階上  "+this.m_ElevationAreaX_46[2].ToString()+"    "+this.m_ElevationAreaY_46[2].ToString());
					sw.WriteLine("  ２階下  "+this.m_ElevationAreaX_46[1].ToString()+"    "+this.m_ElevationAreaY_46[1].ToString());
					sw.WriteLine("  １階上  "+this.m_ElevationAreaX_46[0].ToString()+"    "+this.m_ElevationAreaY_46[0].ToString());
				}
				sw.WriteLine("");
				sw.WriteLine("【General6】使用材料");
				sw.WriteLine("");
				sw.WriteLine("【General7】たわみ制限・参考図書");
				sw.WriteLine("  まぐさ");
				sw.WriteLine("    長  期:1/"+this.m_DeflectionOfLintel[0].ToString()+", 長  期(mm):"+this.m_DeflectionOfLintel[1].ToString());
				sw.WriteLine("    短  期:1/"+this.m_DeflectionOfLintel[2].ToString()+", 短  期(mm):"+this.m_DeflectionOfLintel[3].ToString());
				sw.WriteLine("    中長期:1/"+this.m_DeflectionOfLintel[4].ToString()+", 中長期(mm):"+this.m_DeflectionOfLintel[5].ToString());
				sw.WriteLine("    積雪時:1/"+this.m_DeflectionOfLintel[6].ToString()+", 積雪時(mm):"+this.m_DeflectionOfLintel[7].ToString());
				sw.WriteLine("  床梁");
				sw.WriteLine("    長  期:1/"+this.m_DeflectionOfFloorBeam[0].ToString()+", 長  期(mm):"+this.m_DeflectionOfFloorBeam[1].ToString());
				sw.WriteLine("    短  期:1/"+this.m_DeflectionOfFloorBeam[2].ToString()+", 短  期(mm):"+this.m_DeflectionOfFloorBeam[3].ToString());
				sw.WriteLine("    中長期:1/"+this.m_DeflectionOfFloorBeam[4].ToString()+", 中長期(mm):"+this.m_DeflectionOfFloorBeam[5].ToString());
				sw.WriteLine("    積雪時:1/"+this.m_DeflectionOfFloorBeam[6].ToString()+", 積雪時(mm):"+this.m_DeflectionOfFloorBeam[7].ToString());
				sw.WriteLine("  小屋梁");
				sw.WriteLine("    長  期:1/"+this.m_DeflectionOfRoofBeam[0].ToString()+", 長  期(mm):"+this.m_DeflectionOfRoofBeam[1].ToString());
				sw.WriteLine("    短  期:1/"+this.m_DeflectionOfRoofBeam[2].ToString()+", 短  期(mm):"+this.m_DeflectionOfRoofBeam[3].ToString());
				sw.WriteLine("    中長期:1/"+this.m_DeflectionOfRoofBeam[4].ToString()+", 中長期(mm):"+this.m_DeflectionOfRoofBeam[5].ToString());
				sw.WriteLine("    積雪時:1/"+this.m_DeflectionOfRoofBeam[6].ToString()+", 積雪時(mm):"+this.m_DeflectionOfRoofBeam[7].ToString());
				sw.WriteLine("  片持ち梁");
				sw.WriteLine("    長  期:1/"+this.m_DeflectionOfCantilever[0].ToString()+", 長  期(mm):"+this.m_DeflectionOfCantilever[1].ToString());
				sw.WriteLine("    短  期:1/"+this.m_DeflectionOfCantilever[2].ToString()+", 短  期(mm):"+this.m_DeflectionOfCantilever[3].ToString());
				sw.WriteLine("    中長期:1/"+this.m_DeflectionOfCantilever[4].ToString()+", 中長期(mm):"+this.m_DeflectionOfCantilever[5].ToString());
				sw.WriteLine("    積雪時:1/"+this.m_DeflectionOfCantilever[6].ToString()+", 積雪時(mm):"+this.m_DeflectionOfCantilever[7].ToString());

				sw.WriteLine("");
				sw.WriteLine("【General8】計算方法");
				sw.WriteLine("  剛体と見なせる壁の芯ｽﾞﾚ(mm):"+this.m_RigitLimit[0].ToString()+", 剛体と見なせる柱の芯ｽﾞﾚ(mm):"+this.m_RigitLimit[1].ToString());
				sw.WriteLine("  直交壁による押さえ込み効果を見る壁長(mm):"+this.m_OrthogonalWallLength.ToString());
				if(this.m_CalcOnlyOuter) sw.WriteLine("  応力計算:外周のみ行う"); else sw.WriteLine("  応力計算:外周・内周とも行う");
				if(this.m_CalcCrushing) sw.WriteLine("  めり込み計算:行う"); else sw.WriteLine("  めり込み計算:行わない");
				// Torsion modes print in the order Extra, CorrectAlways, Correct, with every other
				// value falling to the last branch.
				if(this.m_Torsion==KTorsionEnum.Extra) sw.WriteLine("  ねじれ補正:偏心率が 0.15 を超える場合、地震力せん断係数の割り増しを行う");
				else if(this.m_Torsion==KTorsionEnum.CorrectAlways) sw.WriteLine("  ねじれ補正:偏心率に関わらず、ねじれ補正を行う");
				else if(this.m_Torsion==KTorsionEnum.Correct) sw.WriteLine("  ねじれ補正:偏心率が 0.15 を超える場合、ねじれ補正を行う");
				else sw.WriteLine("  ねじれ補正:ねじれ補正は行わない");
				// The mixed-structure details are printed only when the overall flag is set. The X
				// and Y texts are appended without a separator.
				if(this.m_CalcMix)
				{
					sb.Clear();
					sb.Append("行う, ");
					if(this.m_CalcMixX) sb.Append("X方向:行う"); else sb.Append("X方向:行わない");
					if(this.m_CalcMixY) sb.Append("Y方向:行う"); else sb.Append("Y方向:行わない");
					sw.WriteLine("  混構造ﾙｰﾄ2の計算:"+sb.ToString());
					sw.WriteLine("  S造の1階構造階高(mm):"+this.m_MixFloorHeight1.ToString());
					sw.WriteLine("  S造の地震時変位(mm):X="+this.m_MixDeltaByQuakeX.ToString()+", Y="+this.m_MixDeltaByQuakeY.ToString());
					sw.WriteLine("  混構造の1階の許容変形角:1/"+this.m_MixDefAngle1.ToString());
					sw.WriteLine("  混構造の2･3階の許容変形角:1/"+this.m_MixDefAngle23.ToString());
				}
				else
				{
					sw.WriteLine("  混構造ﾙｰﾄ2の計算:行わない");
				}
				sw.WriteLine("  木造の許容変形角:1/"+this.m_DefAngle.ToString());
				if(this.m_CalcStoryDeflectionByWind) sw.WriteLine("  風圧時層間変形角の計算:行う"); else sw.WriteLine("  風圧時層間変形角の計算:行わない");
				sw.WriteLine("");
				sw.WriteLine("【General9】基本ﾃﾞｰﾀ");
				sw.WriteLine("  疎度区分:"+this.m_Roughness+", 基準風速:"+this.m_WindSpeed.ToString()+", 積雪低減用屋根勾配:"+this.m_RoofPitchForSnow.ToString()+"/10");
				sw.WriteLine("  変形増大係数:"+this.m_IncreasingDeformationCoef.ToString());
				sw.WriteLine("  風力係数");
				sw.WriteLine("          X方向    Y方向");
				sw.WriteLine("  屋  根  "+this.m_WindFactorX[3].ToString()+"    "+this.m_WindFactorY[3].ToString());
				sw.WriteLine("  ３  階  "+this.m_WindFactorX[2].ToString()+"    "+this.m_WindFactorY[2].ToString());
				sw.WriteLine("  ２  階  "+this.m_WindFactorX[1].ToString()+"    "+this.m_WindFactorY[1].ToString());
				sw.WriteLine("  １  階  "+this.m_WindFactorX[0].ToString()+"    "+this.m_WindFactorY[0].ToString());
				sw.WriteLine("");
				sw.WriteLine("【General10】基本ﾃﾞｰﾀ");
				if(this.m_ShowClass)
				{
					sw.WriteLine("  等級:表示する");
					sw.WriteLine("  耐震等級:"+this.m_QuakeClass+", 耐風等級:"+this.m_WindClass+", 耐積雪等級:"+this.m_SnowClass);
				}
				else
				{
					sw.WriteLine("  等級:表示しない");
				}
				if(this.m_PrintHardwareToTable) sw.WriteLine("  引抜力表に金物を印刷:する"); else sw.WriteLine("  引抜力表に金物を印刷:しない");
				if(this.m_PrintHardwareToPlan) sw.WriteLine("  引抜力図に金物を印刷:する"); else sw.WriteLine("  引抜力図に金物を印刷:しない");
				if(this.m_CalcHardwareByExternalForce) sw.WriteLine("  金物計算:仮定外力で計算"); else sw.WriteLine("  金物計算:降伏せん断力で計算");
				// Lists the named hardware entries in the order wall hardware numbers refer to.
				for(int i=0;i<this.m_Hardwares.Count;i++)
				{
					KHardware h=this.m_Hardwares[i];
					sw.WriteLine("  名称:"+h.Name+", 短期許容引張耐力(N):"+h.TShort.ToString()+", 終局倍率:"+h.UltimateCoef.ToString());
				}
				sw.WriteLine("  土台材種:"+this.m_SillMaterial+", 土台材厚:"+this.m_SillThickness.ToString()+", ｱﾝｶｰﾎﾞﾙﾄ径:"+this.m_AnchorBoltDiameter.ToString());
				sw.WriteLine("  Fc(N/mm2):"+this.m_Fc.ToString()+", F(N/mm2):"+this.m_F.ToString());
				sw.WriteLine("");
				sw.WriteLine("【General11】応力図出力設定");
				sw.WriteLine("");

				sw.WriteLine("【General12】ﾍﾟﾝﾄﾊｳｽ");
				if(this.m_HasPentHouse)
				{
					sw.WriteLine("  ﾍﾟﾝﾄﾊｳｽ:有り");
					sw.WriteLine("  PH最高高さ(mm):"+this.m_PhMaxHeight.ToString()+", PH階階高(mm):"+this.m_PhFloorHeight.ToString()+", PH階床面積(m2):"+this.m_PhFloorArea.ToString());
					sw.WriteLine("  PH階固定荷重:"+this.m_PhDeadLoad);
					if(this.m_IsWindAreaSame)
					{
						sw.WriteLine("  告示1541号と令第87条の壁量計算を同じ見付面積で行う");
							sw.WriteLine("          X方向    Y方向");
							sw.WriteLine("  PH屋根  "+this.m_PhElevationAreaX_87[2].ToString()+"    "+this.m_PhElevationAreaY_87[2].ToString());
							sw.WriteLine("  PH階上  "+this.m_PhElevationAreaX_87[1].ToString()+"    "+this.m_PhElevationAreaY_87[1].ToString());
							sw.WriteLine("  PH階下  "+this.m_PhElevationAreaX_87[0].ToString()+"    "+this.m_PhElevationAreaY_87[0].ToString());
					}
					else
					{
						sw.WriteLine("  告示1541号と令第87条の壁量計算を個々に入力した見付面積で行う");
						sw.WriteLine("  令第87条");
							sw.WriteLine("          X方向    Y方向");
							sw.WriteLine("  PH屋根  "+this.m_PhElevationAreaX_87[2].ToString()+"    "+this.m_PhElevationAreaY_87[2].ToString());
							sw.WriteLine("  PH階上  "+this.m_PhElevationAreaX_87[1].ToString()+"    "+this.m_PhElevationAreaY_87[1].ToString());
							sw.WriteLine("  PH階下  "+this.m_PhElevationAreaX_87[0].ToString()+"    "+this.m_PhElevationAreaY_87[0].ToString());
						sw.WriteLine("");
						sw.WriteLine("  告示1541号");
							sw.WriteLine("          X方向    Y方向");
							sw.WriteLine("  PH屋根  "+this.m_PhElevationAreaX_46[2].ToString()+"    "+this.m_PhElevationAreaY_46[2].ToString());
							sw.WriteLine("  PH階上  "+this.m_PhElevationAreaX_46[1].ToString()+"    "+this.m_PhElevationAreaY_46[1].ToString());
							sw.WriteLine("  PH階下  "+this.m_PhElevationAreaX_46[0].ToString()+"    "+this.m_PhElevationAreaY_46[0].ToString());
					}
					sw.WriteLine("");
					sw.WriteLine("  風力係数");
							sw.WriteLine("          X方向    Y方向");
							sw.WriteLine("  PH屋根  "+this.m_PhWindFactorX[1].ToString()+"    "+this.m_PhWindFactorY[1].ToString());
							sw.WriteLine("  PH  階  "+this.m_PhWindFactorX[0].ToString()+"    "+this.m_PhWindFactorY[0].ToString());
				}
				else
				{
					sw.WriteLine("  ﾍﾟﾝﾄﾊｳｽ:無し");
				}
				sw.WriteLine("");
				sw.WriteLine("【General13】反曲点高比・Ai");
				sw.WriteLine("  反曲点高比(部材):1階="+this.m_InflectionRatioForParts[0].ToString()+", 2階="+this.m_InflectionRatioForParts[1].ToString()+", 3階="+this.m_InflectionRatioForParts[2].ToString()+", 4階="+this.m_InflectionRatioForParts[3].ToString());
				sw.WriteLine("  反曲点高比(基礎):1階="+this.m_InflectionRatioForFooting[0].ToString()+", 2階="+this.m_InflectionRatioForFooting[1].ToString()+", 3階="+this.m_InflectionRatioForFooting[2].ToString()+", 4階="+this.m_InflectionRatioForFooting[3].ToString());
				sw.WriteLine("  Ai:1階="+this.m_Ai[0].ToString()+", 2階="+this.m_Ai[1].ToString()+", 3階="+this.m_Ai[2].ToString()+", 4階="+this.m_Ai[3].ToString());
				sw.WriteLine("");
				sw.WriteLine("【General14】積載荷重");
				// The same empty-filter sort as the dead-load listing, so defaults and custom
				// items print by F_Order.
				results = this.m_LiveLoadItem.Select("", "F_Order", DataViewRowState.CurrentRows);
				for(int i=0;i<results.Length;i++)
				{
					string item=results[i]["F_Item"].ToString();
					string floor=results[i]["F_Floor"].ToString();
					string structure=results[i]["F_Structure"].ToString();
					string quake=results[i]["F_Quake"].ToString();
					sw.WriteLine("  <"+item+"> 床用="+floor+", 架構用="+structure+", 地震用="+quake);
				}
				sw.WriteLine("  基礎天端(mm):"+this.m_FootingTopLevel.ToString()+", 土台天端(mm):"+this.m_SillTopLevel.ToString());
				sw.WriteLine("  延べ床面積(m2):"+this.m_ToatalArea.ToString()+", 建築面積(m2):"+this.m_BuildingArea.ToString());
				sb.Clear();
				sb.Append("  ｺﾝｸﾘｰﾄ:FC"+this.m_ConcreteFc.ToString());
				sb.Append(", 鉄筋:");
				if(this.m_UseSR235) sb.Append("SR235,");
				if(this.m_UseSD295) sb.Append("SD295,");
				if(this.m_UseSD345) sb.Append("SD345,");
				// Each chosen steel grade adds a trailing comma, and the final character is
				// dropped: SR235 and SD295 print as "鉄筋:SR235,SD295".
				sw.WriteLine(sb.ToString().Substring(0,sb.Length-1));
				sw.WriteLine("");
				sw.WriteLine("【General15】基礎");
				// Slab values are printed for べた基礎 and strip-foundation values for any other type.
				if(this.m_FootingType=="べた基礎")
				{
					sw.WriteLine("  ｽﾗﾌﾞ面積(m2):"+this.m_SlabArea.ToString()+", ｽﾗﾌﾞ重量(N):"+this.m_SlabWeight.ToString()+", 積載荷重(N):"+this.m_FloorLiveLoad.ToString());
				}
				else
				{
					sw.WriteLine("  布基礎長(mm):"+this.m_NunoLength.ToString()+", 布基礎断面積(m2)"+this.m_NunoSectionArea.ToString()+", 布基礎ﾍﾞｰｽ幅(mm)"+this.m_NunoBaseWidth.ToString()+", 基礎幅検討の安全率:"+this.m_NunoSafetyRatio.ToString());
					sw.WriteLine("  X方向布基礎本数:"+this.m_NofFootingX.ToString()+", Y方向布基礎本数:"+this.m_NofFootingY.ToString());
				}
				sw.WriteLine("  立上り部重量(N):"+this.m_BeamWeight.ToString()+", 根入れ(mm)"+this.m_FootingDepth.ToString()+", 1階床重量(N)"+this.m_FloorWeight.ToString());
				sw.WriteLine("  X方向基礎長(mm):"+this.m_FootingLengthX.ToString()+", Y方向基礎長(mm):"+this.m_FootingLengthY.ToString());
				sw.WriteLine("  積雪単位荷重(N/cm/m2):"+this.m_SnowWeight.ToString());

				sw.WriteLine("");
				sw.WriteLine("【ORYOKUDO】木材の基準強度");
				for(int i=0;i<this.m_Lumbers.Count;i++)
				{
					KLumber lb=this.m_Lumbers[i];
					sw.WriteLine("  "+lb.ToString());
				}
							
				sw.WriteLine("");
				sw.WriteLine("【TAIRYOKU_KABE】耐力壁");
				// The storey lists are printed for NofStories, plus one for a penthouse. The loops
				// below use size+1, limited to the length of m_Posts and m_RoofBeams.
				int size=this.m_NofStories;
				// Walls, lintels and columns have four slots, so three storeys plus a penthouse
				// give the largest size of 4.
				if(this.m_HasPentHouse) size++;
				for(int i=0;i<size;i++)
				{
					int idx=i+1;
					sw.WriteLine("  "+idx.ToString()+"階");
					for(int k=0;k<this.m_Walls[i].Count;k++)
					{
						KWall w=this.m_Walls[i][k];
						int lh=w.LeftHardware;
						int rh=w.RightHardware;
						string lhname="Auto";
						string rhname="Auto";
						// A hardware number below 0 or past the end of the list prints "Auto". A
						// wall whose left number is -1 shows 左金物:Auto.
						if(lh>=0 && this.m_Hardwares.Count>lh){KHardware h=this.m_Hardwares[lh]; lhname=h.Name;}
						if(rh>=0 && this.m_Hardwares.Count>rh){KHardware h=this.m_Hardwares[rh]; rhname=h.Name;}
						sw.WriteLine("    "+w.StartEndString+", 倍率:"+w.Ratio.ToString()+", 左金物:"+lhname+", 右金物:"+rhname);
					}	
				}
				sw.WriteLine("");
				sw.WriteLine("【MAGUSA】まぐさ");
				for(int i=0;i<size;i++)
				{
					int idx=i+1;
					sw.WriteLine("  "+idx.ToString()+"階");
					for(int k=0;k<this.m_Lintels[i].Count;k++)
					{
						KLintel l=this.m_Lintels[i][k];
						sw.WriteLine("    "+l.StartEndString+", 重量区分:"+l.WeightString);
					}	
				}
				sw.WriteLine("");
				sw.WriteLine("【HASHIRA】柱");
				for(int i=0;i<size;i++)
				{
					int idx=i+1;
					sw.WriteLine("  "+idx.ToString()+"階");
					for(int k=0;k<this.m_Columns[i].Count;k++)
					{
						KColumn c=this.m_Columns[i][k];
						sw.WriteLine("    "+c.PointString+", bxD:"+c.SizeString+", kl:"+c.BucklingLengthString);
					}	
				}
				sw.WriteLine("");
				sw.WriteLine("【TSUKA】束");
				// Posts are stored one storey up, so the loop covers size+1 slots but stops at the
				// array's four slots.
				for(int i=0;i<size+1 && i<this.m_Posts.Length;i++)
				{
					int idx=i+1;
					sw.WriteLine("  "+idx.ToString()+"階");
					for(int k=0;k<this.m_Posts[i].Count;k++)
					{
						KPost p=this.m_Posts[i][k];
						sw.WriteLine("    "+p.PointString);
					}	
				}
				sw.WriteLine("");
				sw.WriteLine("【HARI】梁");
				// Beams have five slots, so size+1 reaches 5 at most, with three storeys plus a
				// penthouse.
				for(int i=0;i<size+1;i++)
				{
					int idx=i+1;
					sw.WriteLine("  "+idx.ToString()+"階");
					for(int k=0;k<this.m_Beams[i].Count;k++)
					{
						KBeam b=this.m_Beams[i][k];
						sw.WriteLine("    "+b.StartEndString+", 種別:"+b.TypeString);
					}	
				}
				sw.WriteLine("");
				sw.WriteLine("【HARI】屋根梁");
				// Roof beams are capped at their four slots, like posts.
				for(int i=0;i<size+1 && i<this.m_RoofBeams.Length;i++)
				{
					int idx=i+1;
					sw.WriteLine("  "+idx.ToString()+"階");
					for(int k=0;k<this.m_RoofBeams[i].Count;k++)
					{
						KBeam b=this.m_RoofBeams[i][k];
						sw.WriteLine("    "+b.StartEndString+", 種別:"+b.TypeString);
					}	
				}
				sw.WriteLine("");
				sw.WriteLine("【HARI】根太");
				// Joists have five slots, listed like beams.
				for(int i=0;i<size+1;i++)
				{
					int idx=i+1;
					sw.WriteLine("  "+idx.ToString()+"階");
					for(int k=0;k<this.m_Joists[i].Count;k++)
					{
						KJoist j=this.m_Joists[i][k];
						string loadString=j.LoadString;
						if(loadString.IndexOf("その他")!=-1)
						{
							// A load named "その他N" is resolved to the dead-load row read from the
							// Nth other-load line, whether or not earlier other-load lines were blank.
							int theNumber=Convert.ToInt32(loadString.Replace("その他",""));
							loadString=this.m_OtherDeadLoad[theNumber-1]["F_Name"].ToString();
						}
						if(j.IsHorizontal) sw.WriteLine("    "+j.PointString+", 水平方向, 荷重:"+loadString);

						else sw.WriteLine("    "+j.PointString+", 垂直方向, 荷重:"+loadString);
					}	
				}
			}
			catch(Exception ex)
			{
				// The message carries the name of the method that failed, as in the readers.
				throw new ApplicationException(ex.Message+"("+this.m_ClassName+".Debug)");
			}
			finally
			{
				// Closing in finally flushes the output, even when an exception stops the dump
				// partway.
				if(sw!=StreamWriter.Null) sw.Close();
			}
		}

		#endregion
		#endregion

		//==========================================================================================
		//【ｻﾌﾞﾙｰﾁﾝ部】
		//==========================================================================================
		#region 独自ﾒｿｯﾄﾞ
		/// <summary>
		/// 荷重表の生成
		/// </summary>
		private void CreateLoadTable()
		{
			// One variable is reused for every column. Each column belongs to the table it was
			// added to.
			DataColumn column=null;
			try
			{
				// Dead-load rows keep their text as read: type, name, the full line and a
				// two-digit order string.
				this.m_DeadLoad=new DataTable("DeadLoad");		//固定荷重設定リスト
				column=new DataColumn("F_Type",typeof(string));
				this.m_DeadLoad.Columns.Add(column);
				column=new DataColumn("F_Name",typeof(string));
				this.m_DeadLoad.Columns.Add(column);
				column=new DataColumn("F_Detail",typeof(string));
				this.m_DeadLoad.Columns.Add(column);
				column=new DataColumn("F_Order",typeof(string));
				this.m_DeadLoad.Columns.Add(column);

				this.m_LiveLoad=new DataTable("LiveLoad");		//積載荷重設定リスト
				column=new DataColumn("F_Type",typeof(string));
				this.m_LiveLoad.Columns.Add(column);
				column=new DataColumn("F_Name",typeof(string));
				this.m_LiveLoad.Columns.Add(column);
				column=new DataColumn("F_Use",typeof(string));
				this.m_LiveLoad.Columns.Add(column);
				// Load values are float columns, so ReadGeneral14 can copy them back with
				// Convert.ToSingle.
				column=new DataColumn("F_Floor",typeof(float));
				this.m_LiveLoad.Columns.Add(column);
				column=new DataColumn("F_Structure",typeof(float));
				this.m_LiveLoad.Columns.Add(column);
				column=new DataColumn("F_Quake",typeof(float));
				this.m_LiveLoad.Columns.Add(column);
				column=new DataColumn("F_Order",typeof(string));
				this.m_LiveLoad.Columns.Add(column);
				
				this.m_SnowLoad=new DataTable("SnowLoad");		//積雪荷重設定リスト
				column=new DataColumn("F_Item",typeof(string));
				this.m_SnowLoad.Columns.Add(column);
				// F_Value is a string column, although ReadGeneral15 assigns float fields to it.
				column=new DataColumn("F_Value",typeof(string));
				this.m_SnowLoad.Columns.Add(column);
				column=new DataColumn("F_Order",typeof(string));
				this.m_SnowLoad.Columns.Add(column);
				
				// Holds the ten default live-load items plus any custom ones, keyed by F_Type and
				// F_Item in ReadGeneral14's filter.
				this.m_LiveLoadItem=new DataTable();			//"その他"の積載荷重の標準値
				column=new DataColumn("F_Type",typeof(string));
				this.m_LiveLoadItem.Columns.Add(column);
				column=new DataColumn("F_Item",typeof(string));
				this.m_LiveLoadItem.Columns.Add(column);
				column=new DataColumn("F_Floor",typeof(float));
				this.m_LiveLoadItem.Columns.Add(column);
				column=new DataColumn("F_Structure",typeof(float));
				this.m_LiveLoadItem.Columns.Add(column);
				column=new DataColumn("F_Quake",typeof(float));
				this.m_LiveLoadItem.Columns.Add(column);
				column=new DataColumn("F_Order",typeof(string));
				this.m_LiveLoadItem.Columns.Add(column);
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
			finally
			{
				if(column!=null) column.Dispose();
			}
		}

		/// <summary>
		/// 文字列の整数化
		/// </summary>
		/// <param name="num">数字文字列</param>
		/// <returns>数値</returns>
		private int ToInt(string num)
		{
			// Returns the position of num in a digit-then-letter sequence: "7" gives 7 and "A"
			// gives 10. A string not found gives -1, and multi-character input matches as a
			// substring, so "12" gives 1.
			string s="0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			return s.IndexOf(num);
		}

		/// <summary>
		/// 建物規模の生成
		/// </summary>
		/// <param name="n">建物規模を示す文字列</param>
		/// <returns>建物規模を示す文字列</returns>
		/// <remarks>入力された文字列を日本語の文字列に変換して生成する</remarks>
		private string GetBuildSize(string n)
		{
			// Codes 1–5 map to build-size labels. ReadGeneral2 then counts storeys from the label
			// text, and an unknown code gives an empty string, which it counts as three storeys.
			if(n=="1") return "平屋建て";
			else if(n=="2") return "小屋裏２階建て";
			else if(n=="3") return "２階建て";
			else if(n=="4") return "小屋裏３階建て";
			else if(n=="5") return "３階建て";
			else return string.Empty;
		}

		/// <summary>
		/// 構造形態の生成
		/// </summary>
		/// <param name="n">構造形態を示す文字列</param>
		/// <returns>構造形態を示す文字列</returns>
		/// <remarks>入力された文字列を日本語の文字列に変換して生成する</remarks>
		private string GetStructureType(string n)
		{
			// Codes 1–3 map to structure-type labels, and any other code gives an empty string.
			if(n=="1") return "木造";
			else if(n=="2") return "RC+木造";
			else if(n=="3") return "S+木造";
			else return string.Empty;
		}

		private string GetUse(string n)
		{
			// Seven use codes (0–6). ReadGeneral2 uses it for both per-floor and other uses. An
			// unknown code gives an empty label.
			if(n=="0") return "居室";
			else if(n=="1") return "事務室";
			else if(n=="2") return "店舗";
			else if(n=="3") return "無し";
			else if(n=="4") return "居室の半分";
			else if(n=="5") return "教室";
			else if(n=="6") return "図書室";
			else return string.Empty;
		}

		/// <summary>
		/// 屋根の重さを判定
		/// </summary>
		/// <param name="n">屋根重量を表す文字列</param>
		/// <returns>屋根重量を表す日本語文字列</returns>
		/// <remarks>入力された文字列を日本語の文字列に変換して生成する</remarks>
		private string GetRoofWeight(string n)
		{
			// Only "0" is light. Every other value, including a blank, is heavy.
			if(n=="0") return "軽い"; else return "重い";
		}

		/// <summary>
		/// 屋根の形態を判定
		/// </summary>
		/// <param name="n">屋根形態を表す文字列</param>
		/// <returns>屋根形態を表す日本語文字列</returns>
		/// <remarks>入力された文字列を日本語の文字列に変換して生成する</remarks>
		private string GetRoofType(string n)
		{
			// Codes 0–3 map to roof-type labels, and any other code gives an empty string.
			if(n=="0") return "陸屋根";
			else if(n=="1") return "切妻";
			else if(n=="2") return "寄せ棟";
			else if(n=="3") return "片流れ";
			else return string.Empty;
		}

		/// <summary>
		/// ねじれ補正を判定
		/// </summary>
		/// <param name="n">ねじれ補正を表す文字</param>
		/// <returns>ねじれ補正の種別(KTorsionEnum)</returns>
		private KTorsionEnum GetTorsion(string n)
		{
			// "0", "1" and "2" map to Extra, CorrectAlways and Correct. Anything else gives
			// Nothing, which Debug prints as no correction.
			if(n=="0") return KTorsionEnum.Extra;
			else if(n=="1") return KTorsionEnum.CorrectAlways;
			else if(n=="2") return KTorsionEnum.Correct;
			else return KTorsionEnum.Nothing;
		}

		/// <summary>
		/// 疎度区分を判定
		/// </summary>
		/// <param name="n">疎度区分を表す文字列</param>
		/// <returns>疎度区分を表す日本語文字列</returns>
		/// <remarks>入力された文字列を日本語の文字列に変換して生成する</remarks>
		private string GetRoughness(string n)
		{
			// Codes 1–4 map to roman-numeral classes. An unknown code gives an empty string,
			// replacing the "Ⅲ" default.
			if(n=="1") return "Ⅰ";
			else if(n=="2") return "Ⅱ";
			else if(n=="3") return "Ⅲ";
			else if(n=="4") return "Ⅳ";
			else return string.Empty;
		}

		/// <summary>
		/// 等級を判定
		/// </summary>
		/// <param name="n">等級を表す文字列</param>
		/// <returns>等級を表す日本語文字列</returns>
		/// <remarks>入力された文字列を日本語の文字列に変換して生成する</remarks>
		private string GetClass(string n)
		{
			// Codes 1–3 map to grade labels, and other codes give an empty string.
			if(n=="1") return "等級１";
			else if(n=="2") return "等級２";
			else if(n=="3") return "等級３";
			else return string.Empty;
		}

		/// <summary>
		/// Fcを判定
		/// </summary>
		/// <param name="n">Fcを表す文字列</param>
		/// <returns>Fcの値(N/mm2)</returns>
		private float GetFc(string n)
		{
			// Codes 0–5 step by 3 from 18, so "3" gives 18 + 3×3 = 27. Any other code gives 0.
			if(n=="0") return 18.0f;
			else if(n=="1") return 21.0f;
			else if(n=="2") return 24.0f;
			else if(n=="3") return 27.0f;
			else if(n=="4") return 30.0f;
			else if(n=="5") return 33.0f;
			else return 0.0f;
		}



		#endregion
	}
}
