/*
 * Loads a line-based data file for a wall-quantity calculation into memory and can write what it
 * holds to a text log. Read scans the file and collects the lines after each marker line that
 * begins with ':'. When the next marker arrives, it hands that block to the reader chosen by the
 * previous marker's name. The GENERAL2 block builds the X and Y grid lines that the wall, column,
 * post and beam blocks index into, so it must come first, and each element read widens the shared
 * Xmin/Xmax/Ymin/Ymax bounds. Per-story data sits in fixed-size arrays of lists indexed by story
 * minus one, and Debug writes the collected values out in Shift_JIS.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Data;
using SYRALIO;

namespace SYRALIO
{
	/// <summary>
	/// 壁量計算書のデータを管理する
	/// </summary>
	public class Jdo : IDisposable
	{
		/// <summary>
		/// Appended to every wrapped exception message with the method name, so a failure reads
		/// like "message(Jdo.ReadHeader)" and shows which reader threw.
		/// </summary>
		private string m_ClassName="Jdo";

		/// <summary>
		/// The bounds start at opposite extremes so the first coordinate read replaces both min and
		/// max. Until any element is read, DrawingArea reports negative infinity for both sizes,
		/// because -MaxValue minus MaxValue overflows.
		/// </summary>
		private float m_Xmin=float.MaxValue;
		private float m_Ymin=float.MaxValue;
		private float m_Xmax=-float.MaxValue;
		private float m_Ymax=-float.MaxValue;
		
		/// <summary>
		/// These are the exact numbers of X and Y grid rows that ReadGeneral2 expects. With 180
		/// each, its block must hold 180+180+4 = 364 lines.
		/// </summary>
		private int m_NofX=180,m_NofY=180;
		
		//【Header】
		private string m_FileVersion=string.Empty;
		private string m_ProgramVersion=string.Empty;
		
		//【Comment】
		private string m_Comment=string.Empty;
		private string m_StructuralDesigner=string.Empty;
		private string m_StructuralDesignerInfo=string.Empty;
		private string m_Office=string.Empty;
		private string m_ZipCode=string.Empty;
		private string m_Address=string.Empty;
		private string m_Phone=string.Empty;
		private string m_MainUse=string.Empty;
		
		//【General】
		//JOB
		private string m_JobTitle=string.Empty;
		private string m_BuildAddress=string.Empty;
		private string m_Client=string.Empty;
		private string m_Designer=string.Empty;
		//地業
		private string m_FootingType="べた基礎";
		private float m_SoilCapacity=20;
		//標準基礎
		private float m_StandardFootingDepth=0;
		private float m_StandardFootingBeam=0;
		private float m_StandardFootingHeight=0;
		//条件
		private float m_WallQuantityByWind=0;
		private float m_QuakeZoneCoef=1;
		private float m_ShearCoef=0.3f;
		private float m_SoftGroundCoef=0;
		private string m_BuildRegion="一般地域";
		private float m_SnowDepth=0;
		private float m_LongDecreasingForSnow=70;
		private float m_ShortDecreasingForSnow=35;
		private string m_SoilType=string.Empty;
		private bool m_IsSizuoka=false;
		private bool m_Is1791_1=false;
		//建物概要
		private int m_NofStories=1;     //階数
		private string m_BuildSize=string.Empty;
		private string m_StructureType=string.Empty;
		private float m_Weight1=0;
		/// <summary>
		/// ReadGeneral2 fills indices 0–2 with the uses of floors 1–3 and index 3 from a separate
		/// field.
		/// </summary>
		private string[] m_FloorUse=new string[4];
		/// <summary>
		/// Eight extra use codes and their matching outdoor flags come from the second GENERAL2
		/// line.
		/// </summary>
		private string[] m_OtherUse=new string[8];
		private bool[] m_IsOutdoor=new bool[8];
		private float m_GridPitch=910;
		private float m_JoistPitch=455;
		private float m_RafterPitch=455;
		/// <summary>
		/// Grid lines are kept in file order with blank-named rows left out. Element records refer
		/// to them by 1-based position in this list, so a skipped row shifts the numbering of every
		/// later line.
		/// </summary>
		private List<KBaseLine> m_BaseLineX=new List<KBaseLine>();
		private List<KBaseLine> m_BaseLineY=new List<KBaseLine>();
		//基本データ
		private float m_FloorLevel=0;
		/// <summary>
		/// ReadGeneral3 sets only stories 1–3, so index 3 stays 0.
		/// </summary>
		private float[] m_FloorHeight=new float[4];
		private float m_EaveHeight=0;
		private float m_MaxHeight=0;
		private float m_FloorThickness=0;
		private string m_RoofWeight=string.Empty;
		private string m_RoofType=string.Empty;
		private float m_EaveLengthX=0;
		private float m_EaveLengthY=0;
		private float m_RoofPitchX=0;
		private float m_RoofPitchY=0;
		private float[] m_FloorArea=new float[4];
		private float[] m_LoftArea=new float[4];
		private float[] m_LoftHeight=new float[4];
		/// <summary>
		/// CreateLoadTable creates this table, ReadGeneral4 appends rows to it, and Debug lists
		/// them sorted by F_Order.
		/// </summary>
		private DataTable m_DeadLoad=null;
		private bool m_IsWindAreaSame=false;
		/// <summary>
		/// Six areas per direction, from index 0 (first story upper, as Debug labels it) to index 5
		/// (roof). The _87 arrays come from the second GENERAL5 line and the _46 arrays from the
		/// third.
		/// </summary>
		private float[] m_ElevationAreaX_87=new float[6];
		private float[] m_ElevationAreaY_87=new float[6];
		private float[] m_ElevationAreaX_46=new float[6];
		private float[] m_ElevationAreaY_46=new float[6];
		private bool m_IsRigidFloor=true;
		private float[] m_DeflectionOfLintel=new float[8];
		private float[] m_DeflectionOfFloorBeam=new float[8];
		private float[] m_DeflectionOfRoofBeam=new float[8];
		private float[] m_DeflectionOfCantilever=new float[8];
		
		private bool[] m_HasReference=new bool[15];
		
		//【LIVELOADDATA】
		private bool m_HasPentHouse=false;
		
		//【ORYOKUDO】
		private List<KHardware> m_Hardwares=new List<KHardware>();
		private List<KLumber> m_Lumbers=new List<KLumber>();
		
		//【階】
		//壁
		private List<KWall>[] m_Walls=new List<KWall>[4];
		//柱
		private List<KColumn>[] m_Columns=new List<KColumn>[4];
		//束
		private List<KPost>[] m_Posts=new List<KPost>[4];
		//桁
		private List<KBeam>[] m_Beams=new List<KBeam>[5];
		//母屋
		private List<KBeam>[] m_RoofBeams=new List<KBeam>[4];
		
		private DataTable m_LiveLoadItem=null;
		private DataTable m_LiveLoad=null;
		private DataTable m_SnowLoad=null;
		
		/// <summary>
		/// Per-story values from GAIYOU02051, indexed by story minus one. A later record for the
		/// same story and direction overwrites an earlier one.
		/// </summary>
		private float[] m_QuakeX=new float[4];
		private float[] m_QuakeY=new float[4];
		
		/// <summary>
		/// Builds the load tables and one empty list per story slot, so the readers can Add without
		/// null checks. Beams get a fifth slot because ReadHari adds one to the story digit.
		/// </summary>
		public Jdo()
		{
			CreateLoadTable();
			for(int i=0; i<4; i++)
			{
				m_Walls[i]=new List<KWall>();
				m_Columns[i]= new List<KColumn>();
				m_Posts[i]= new List<KPost>();
				m_Beams[i]= new List<KBeam>();
				m_RoofBeams[i]= new List<KBeam>();
			}
			m_Beams[4]=new List<KBeam>();
		}

		public void Dispose()
		{
		}

		public float Xmin
		{
			get {return m_Xmin;}
		}

		public float Ymin
		{
			get {return m_Ymin;}
		}

		public float Xmax
		{
			get {return m_Xmax;}
		}

		public float Ymax
		{
			get {return m_Ymax;}
		}

		/// <summary>
		/// Width and height of the region covered by every element read so far. For example, walls
		/// from x 0 to 7280 give a width of 7280.
		/// </summary>
		public SizeF DrawingArea
		{
			get
			{
				return new SizeF(m_Xmax-m_Xmin,m_Ymax-m_Ymin);
			}
		}

		/// <summary>
		/// Returns the field's own list, so changes a caller makes to it change this object.
		/// </summary>
		public List<KBaseLine> BaseLineX
		{
			get {return m_BaseLineX;}
		}
		public List<KBaseLine> BaseLineY
		{
			get { return m_BaseLineY; }
		}

		/// <summary>
		/// 階数
		/// </summary>
		public int NofStories
		{
			// Derived from the build-size text in ReadGeneral2, and stays 1 until that block is
			// read.
			get {return m_NofStories;}
		}

		/// <summary>
		/// 塔屋があるか
		/// </summary>
		public bool HasPentHouse
		{
			get {return m_HasPentHouse;}
		}

		/// <summary>
		/// 壁
		/// </summary>
		public List<KWall>[] Walls
		{
			// This is the internal array itself. Index 0 holds story 1, as filled by the KABE
			// readers.
			get {return m_Walls;}
		}

		/// <summary>
		/// 柱
		/// </summary>
		public List<KColumn>[] Columns
		{
			get {return m_Columns;}
		}

		/// <summary>
		/// 束
		/// </summary>
		public List<KPost>[] Posts
		{
			get {return m_Posts;}
		}

		/// <summary>
		/// 梁
		/// </summary>
		public List<KBeam>[] Beams
		{
			get {return m_Beams;}
		}

		public List<KBeam>[] RoofBeams
		{
			get {return m_RoofBeams;}
		}


		/// <summary>
		/// 壁量計算書のデータファイルを取り込み、座標などを計算する
		/// </summary>
		/// <param name="fileName">data.txt など</param>
		/// <returns></returns>
		public string Read( string fileName )
		{			
			// StreamReader.Null acts as a sentinel. If opening the file throws, sr stays Null and
			// the finally block skips Close.
			StreamReader sr=StreamReader.Null;
			try
			{
				// The file is decoded with Encoding.Default, so its bytes must match that encoding
				// for the Japanese text to load.
				sr=new StreamReader(fileName,Encoding.Default);
					
				StringBuilder sb=new StringBuilder();
				List<string> lstRecord=new List<string>();
				int i=0;
				// Reading starts in the HEADER section, so every line before the first marker goes
				// to ReadHeader.
				string se="HEADER";
				while(sr.Peek()!= -1)
				{
					i++;
					// Trimming makes a marker count even after leading spaces, and strips outer
					// spaces from every field line.
					string line=sr.ReadLine().Trim();
					
					// Blank lines fail this test and are kept as records, so they count toward
					// each reader's expected line total. TAIRYOKU_KABE is tested before KABE
					// because its name also contains "KABE". Section names that match no branch
					// get no reader, and their lines are dropped.
					if(line.Trim()!=string.Empty && line.Substring(0,1)==":" )
					{
						//説明部キーワード以前
						if(se=="HEADER")
							ReadHeader(lstRecord);
						else if(se=="COMMENT")
							ReadComment(lstRecord);
						else if(se=="GENERAL1")
							ReadGeneral1(lstRecord);
						else if(se=="GENERAL2")
							ReadGeneral2(lstRecord);
						else if(se=="GENERAL3")
							ReadGeneral3(lstRecord);
						else if(se=="GENERAL4")
							ReadGeneral4(lstRecord);
						else if(se=="GENERAL5")
							ReadGeneral5(lstRecord);
						else if(se=="ORYOKUDO")
							ReadOryokudo(lstRecord);
						else if (se.IndexOf("TAIRYOKU_KABE")!=-1)
							ReadTairyoku_Kabe(se,lstRecord);
						else if(se.IndexOf("KABE") != -1)
							ReadKabe(se, lstRecord);
						else if (se.Length > 7 && se.Substring(0, 7) == "HASHIRA")
							ReadHashira(se, lstRecord);
						else if(se.IndexOf("TSUKA") != -1)
							ReadTsuka(se, lstRecord);
						else if (se.Length > 4 && se.Substring(0, 4) == "HARI")
							ReadHari(se, lstRecord);
						else if(se=="GAIYOU02051")
							ReadGaiyou02051(lstRecord);
						
						// The marker text after the colon names the next section, e.g. ":KABE1"
						// gives "KABE1". A block is parsed only when the following marker is met,
						// so lines after the last marker are collected but never passed to a
						// reader.
						se=line.Substring(1);
						lstRecord.Clear();
						
					}
					else
					{
							lstRecord.Add(line) ;
					}
					if(sr.Peek()==-1)
					{
					}
				}
				
				return sb.ToString();
			}
			catch(Exception ex)
			{
				// Every failure, including a reader's own wrapped exception, is rewrapped with
				// only its message. The original exception type and stack trace are not carried
				// on.
				throw new ApplicationException(ex.Message);
			}
			finally
			{
				if(sr!=StreamReader.Null)sr.Close();
			}
		}

		/// <summary>
		/// 【Header】
		/// </summary>
		/// <param name="lst"></param>
		private void ReadHeader(List<string> lst)
		{
			try
			{
				// The block must be exactly three lines. The first is ignored, and the prefixes
				// "Version " and "ProgVer " are stripped from the other two.
				if(lst.Count==3)
				{
					m_FileVersion=lst[1].Replace("Version ","");
					m_ProgramVersion=lst[2].Replace("ProgVer ","");
					
				}
				else throw new ApplicationException("ﾃﾞｰﾀ形式が異なります。");
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadHeader)");
			}
		}

		/// <summary>
		/// 【Comment】
		/// </summary>
		/// <param name="lst"></param>
		private void ReadComment(List<string> lst)
		{
			
			try
			{
				
				
				// Exactly eight lines are mapped in order. Because Read keeps blank lines, an
				// empty field still has to be present as a blank line.
				if(lst.Count==8)
				{
					m_Comment=lst[0];
					m_StructuralDesigner=lst[1];
					m_StructuralDesignerInfo=lst[2];
					m_Office=lst[3];
					m_ZipCode=lst[4];
					m_Address=lst[5];
					m_Phone=lst[6];
					m_MainUse=lst[7];
				}
				else throw new ApplicationException("ﾃﾞｰﾀ形式が異なります。");
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadComment)");
			}
		}

		/// <summary>
		/// 【General1】
		/// </summary>
		/// <param name="lst"></param>
		private void ReadGeneral1(List<string> lst)
		{
			
			try
			{
				//データ読み込み
				if(lst.Count==10)
				{
					m_JobTitle=lst[0];
					m_BuildAddress=lst[1];
					m_Client=lst[2];
					m_Designer=lst[3];
					// Only "1" selects 布基礎. Any other text, including a blank line, gives べた基礎.
					if(lst[4]=="1")
						m_FootingType="布基礎";
					else
						m_FootingType="べた基礎";

					//6行目の読み込みと変換処理
					string[] ss1=lst[5].Replace("  "," ").Split();
					m_SoilCapacity=Convert.ToSingle(ss1[0]);
					// The depth is scaled by 1000 (mm, per Debug's label), so 0.3 becomes 300.
					m_StandardFootingDepth=1000*Convert.ToSingle(ss1[1]);
					
					//7行目の読み込みと変換処理
					ss1=lst[6].Replace("  "," ").Split();
					m_WallQuantityByWind=Convert.ToSingle(ss1[0]);
					m_QuakeZoneCoef=Convert.ToSingle(ss1[1]);
					m_ShearCoef=Convert.ToSingle(ss1[2]);
					
					ss1=lst[7].Replace("  "," ").Split();
					// Only "0" means the general region. Any other code gives the snowy region.
					if(ss1[0]=="0")
						m_BuildRegion="一般地域";
					else
						m_BuildRegion="多雪区域";
					m_SnowDepth=Convert.ToSingle(ss1[1]);
					
					ss1=lst[8].Replace("  "," ").Split();
					// Fields 0 and 1 are the long- and short-term snow reductions, field 2 is not
					// read, and field 3 is the soil code below. lst[9] is not read at all.
					m_LongDecreasingForSnow=Convert.ToSingle(ss1[0]);
					m_ShortDecreasingForSnow=Convert.ToSingle(ss1[1]);					
					
					// "2" and "3" map to types 2 and 3, and "13" maps to type 3 with factor 1.0.
					// Any other code falls back to type 1.
					if(ss1[3]=="2")
						m_SoilType="第２種(1.0)";
					else if(ss1[3]=="3")
						m_SoilType="第３種(1.5)";
					else if(ss1[3]=="13")
						m_SoilType="第３種(1.0)";	//2023年日本住宅性能表示基準準拠ﾓｰﾄﾞのみ
					else
						m_SoilType="第１種(1.0)";


				}
				else throw new ApplicationException("ﾃﾞｰﾀ形式が異なります。");
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadGeneral1)");
			}
		}

		/// <summary>
		/// 【General2】
		/// </summary>
		/// <param name="lst"></param>
		private void ReadGeneral2(List<string> lst)
		{
			try
			{
				if(lst.Count==m_NofX+m_NofY+4)
				{
					string[] ss1=lst[0].Replace("  "," ").Split();
					m_BuildSize=GetBuildSize(ss1[0]);    
					m_StructureType=GetStructureType(ss1[1]);
					m_Weight1=Convert.ToSingle(ss1[2]);

					// Fields 4–6 give floors 1–3, and field 3 goes to index 3.
					m_FloorUse[0]=GetUse(ss1[4]);
					m_FloorUse[1]=GetUse(ss1[5]);
					m_FloorUse[2]=GetUse(ss1[6]);
					m_FloorUse[3]=GetUse(ss1[3]);

					ss1=lst[1].Replace("  "," ").Split();
					for(int i=0; i<8; i++)
					{
						m_OtherUse[i]=GetUse(ss1[i]);
					}
					
					// Fields 8–15 of the same line are outdoor flags, and only "-1" counts as
					// true.
					for(int i=8; i<16; i++)
						m_IsOutdoor[i-8]=ss1[i]=="-1";
					

					// The pitch is scaled by 1000, so 0.91 becomes 910.
					m_GridPitch=1000*Convert.ToSingle(lst[2]);
                    
					// Each row is "name,spacing", and a row's spacing positions the next named
					// row, so the first named line sits at 0. For example, rows "1,0.91",
					// "2,1.82", "3,0" give X = 0, 910 and 2730. A blank-named row is skipped and
					// leaves the pending spacing unchanged.
					float xx=0;
					float dx=0;
					for(int i=0; i<m_NofX; i++)
					{
						ss1=lst[4+i].Split(',');
						string name=ss1[0];
						if(name!=string.Empty)
						{
							xx+=dx;
							// Each X line runs from y 0 to 10000, whatever the building size.
							KBaseLine bl=new KBaseLine(name,new PointF(xx,0),new PointF(xx,10000));
							m_BaseLineX.Add(bl);

							dx=1000*Convert.ToSingle(ss1[1]);
                        
						}
					}

					float yy=0;
					float dy=0;
					for(int i=0; i<m_NofY; i++)
					{
						// Y rows start after the four leading lines and all m_NofX X rows.
						ss1=lst[4+m_NofX+i].Split(',');
						string name=ss1[0];
						if(name!=string.Empty)
						{
							yy+=dy;
							KBaseLine bl=new KBaseLine(name,new PointF(0,yy),new PointF(10000,yy));
							m_BaseLineY.Add(bl);

							dy=1000*Convert.ToSingle(ss1[1]);

						}
					}
                    

					// "平屋" gives 1 story. Any text containing "２階建て", including "小屋裏２階建て", gives
					// 2. Everything else, including "３階建て" and the empty string from an unknown
					// code, gives 3.
					if(m_BuildSize=="平屋")
						m_NofStories=1;
					else if(m_BuildSize.IndexOf("２階建て")!=-1)
						m_NofStories=2;
					else
						m_NofStories=3;
				}

			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadGeneral2)");
			}
		}

		/// <summary>
		/// 【General3】
		/// 軒高、最高高さ、
		/// </summary>
		/// <param name="lst"></param>
		private void ReadGeneral3(List<string> lst)
		{
			try
			{	
				if(lst.Count==6)
				{
					string[] ss1=lst[0].Replace("  "," ").Split();
					m_FloorLevel=1000*Convert.ToSingle(ss1[0]);
					m_FloorHeight[0]=1000*Convert.ToSingle(ss1[1]);
					m_FloorHeight[1]=1000*Convert.ToSingle(ss1[2]);
					m_FloorHeight[2]=1000*Convert.ToSingle(ss1[3]);
					m_EaveHeight=1000*Convert.ToSingle(ss1[4]);
					m_MaxHeight=1000*Convert.ToSingle(ss1[5]);
					m_FloorThickness=1000* Convert.ToSingle(ss1[6]);

					ss1=lst[1].Replace("  "," ").Split();
					// GetRoofWeight maps only "0" to light.
					m_RoofWeight=GetRoofWeight(ss1[0]);
					m_RoofType=GetRoofType(ss1[1]);
					m_EaveLengthX=1000* Convert.ToSingle(ss1[2]);
					m_EaveLengthY=1000*Convert.ToSingle(ss1[3]);

					ss1=lst[2].Replace("  "," ").Split();
					// Pitches are kept as read, and Debug prints them over 10.
					m_RoofPitchX=Convert.ToSingle(ss1[0]);
					m_RoofPitchY=Convert.ToSingle(ss1[1]);

					ss1=lst[3].Replace("  "," ").Split();
					// Areas are not scaled (m2, per Debug's label), and only the first three
					// stories are filled.
					m_FloorArea[0]=Convert.ToSingle(ss1[0]);
					m_FloorArea[1]=Convert.ToSingle(ss1[1]);
					m_FloorArea[2]=Convert.ToSingle(ss1[2]);
                   
					ss1=lst[4].Replace("  "," ").Split();
					m_LoftArea[0]=Convert.ToSingle(ss1[0]);
					m_LoftArea[1]=Convert.ToSingle(ss1[1]);
					m_LoftArea[2]=Convert.ToSingle(ss1[2]);

					ss1=lst[5].Replace("  "," ").Split();
					// Loft heights are scaled by 1000 like the other lengths.
					m_LoftHeight[0]=1000*Convert.ToSingle(ss1[0]);
					m_LoftHeight[1]=1000*Convert.ToSingle(ss1[1]);
					m_LoftHeight[2]=1000*Convert.ToSingle(ss1[2]);

					
				}
            

			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadGeneral3)");
			}
		}

		/// <summary>
		/// 【General4】
		/// </summary>
		/// <param name="lst"></param>
		private void ReadGeneral4(List<string> lst)
		{
			try
			{
				
				
				// The 25 lines are: 0 roof, 1 ceiling, 2–4 floors 1–3, 5–7 exterior walls 1–3,
				// 8–10 interior walls 1–3, and 11–24 others. Rows are added from the top story
				// down. Roof, ceiling and first-story rows are always added, the others only when
				// non-blank. Each call appends, and the table is never cleared.
				if(lst.Count==25)
				{
					int ord=1;
					//屋根
					DataRow dr=m_DeadLoad.NewRow();
					dr["F_Type"]="屋根";
					dr["F_Name"]="屋根";
					dr["F_Detail"]=lst[0];
					// F_Order is a two-digit string so that Debug's text sort keeps insertion
					// order. A one-story block with no optional lines gives 01 roof, 02 ceiling,
					// 03 floor, 04 exterior and 05 interior, since ord is raised just before each
					// later row.
					dr["F_Order"]=ord.ToString("00");
					m_DeadLoad.Rows.Add(dr);
					ord++;
					
					//天井
					dr=m_DeadLoad.NewRow();
					dr["F_Type"]="天井";
					dr["F_Name"]="天井";
					dr["F_Detail"]=lst[1];
					dr["F_Order"]=ord.ToString("00");
					m_DeadLoad.Rows.Add(dr);
					
					//3階床
					if(lst[4].Trim()!=string.Empty)
					{
						ord++;
						dr=m_DeadLoad.NewRow();
						dr["F_Type"]="3階床";
						dr["F_Name"]="3階床";
						dr["F_Detail"]=lst[4];
						dr["F_Order"]=ord.ToString("00");
						m_DeadLoad.Rows.Add(dr);
					}
					
					//2階床
					if(lst[3].Trim()!=string.Empty)
					{
						ord++;
						dr=m_DeadLoad.NewRow();
						dr["F_Type"]="2階床";
						dr["F_Name"]="2階床";
						dr["F_Detail"]=lst[3];
						dr["F_Order"]=ord.ToString("00");
						m_DeadLoad.Rows.Add(dr);
					}
					
					//1階床
					ord++;
					dr=m_DeadLoad.NewRow();
					dr["F_Type"]="1階床";
					dr["F_Name"]="1階床";
					dr["F_Detail"]=lst[2];
					dr["F_Order"]=ord.ToString("00");
					m_DeadLoad.Rows.Add(dr);
					
					//3階外壁
					if(lst[7].Trim()!=string.Empty)
					{
						ord++;
						dr=m_DeadLoad.NewRow();
						dr["F_Type"]="3階外壁";
						dr["F_Name"]="3階外壁";
						dr["F_Detail"]=lst[7];
						dr["F_Order"]=ord.ToString("00");
						m_DeadLoad.Rows.Add(dr);
					}
					
					//2階外壁
					if(lst[6].Trim()!=string.Empty)
					{
						ord++;
						dr=m_DeadLoad.NewRow();
						dr["F_Type"]="2階外壁";
						dr["F_Name"]="2階外壁";
						dr["F_Detail"]=lst[6];
						dr["F_Order"]=ord.ToString("00");
						m_DeadLoad.Rows.Add(dr);
					}
					
					//1階外壁
					ord++;
					dr=m_DeadLoad.NewRow();
					dr["F_Type"]="1階外壁";
					dr["F_Name"]="1階外壁";
					dr["F_Detail"]=lst[5];
					dr["F_Order"]=ord.ToString("00");
					m_DeadLoad.Rows.Add(dr);
					
					//3階内壁
					if(lst[10].Trim()!=string.Empty)
					{
						ord++;
						dr=m_DeadLoad.NewRow();
						dr["F_Type"]="3階内壁";
						dr["F_Name"]="3階内壁";
						dr["F_Detail"]=lst[10];
						dr["F_Order"]=ord.ToString("00");
						m_DeadLoad.Rows.Add(dr);
					}
					
					//2階内壁
					if(lst[9].Trim()!=string.Empty)
					{
						ord++;
						dr=m_DeadLoad.NewRow();
						dr["F_Type"]="2階内壁";
						dr["F_Name"]="2階内壁";
						dr["F_Detail"]=lst[9];
						dr["F_Order"]=ord.ToString("00");
						m_DeadLoad.Rows.Add(dr);
					}
					
					//1階内壁
					ord++;
					dr=m_DeadLoad.NewRow();
					dr["F_Type"]="1階内壁";
					dr["F_Name"]="1階内壁";
					dr["F_Detail"]=lst[8];
					dr["F_Order"]=ord.ToString("00");
					m_DeadLoad.Rows.Add(dr);

					//その他
					for(int i=11; i<=24; i++)
					{
						if(lst[i].Trim()!=string.Empty)
						{
							ord++;
							dr=m_DeadLoad.NewRow();
							dr["F_Type"]="その他";
							dr["F_Name"]="その他"+(i-10).ToString();
							dr["F_Detail"]=lst[i];
							dr["F_Order"]=ord.ToString("00");
							m_DeadLoad.Rows.Add(dr);
						}
					}
				

				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadGeneral4)");
			}
		}

		/// <summary>
		/// 【General5】風圧力算定用見付面積
		/// </summary>
		/// <param name="lst"></param>
		private void ReadGeneral5(List<string> lst)
		{
			
			try
			{	
				if(lst.Count==3)
				{
					m_IsWindAreaSame=lst[0]=="-1";

					//同じ場合
					string[] ss1=lst[1].Replace("  "," ").Split();
					
					// Fields 0–5 of each area line are skipped. Field 6+2k goes to X[k] and field
					// 7+2k to Y[k], for k from 0 to 5.
					m_ElevationAreaX_87[0]=Convert.ToSingle(ss1[6]);
					m_ElevationAreaY_87[0]=Convert.ToSingle(ss1[7]);
					
					m_ElevationAreaX_87[1]=Convert.ToSingle(ss1[8]);
					m_ElevationAreaY_87[1]=Convert.ToSingle(ss1[9]);
					
					m_ElevationAreaX_87[2]=Convert.ToSingle(ss1[10]);
					m_ElevationAreaY_87[2]=Convert.ToSingle(ss1[11]);
					
					m_ElevationAreaX_87[3]=Convert.ToSingle(ss1[12]);
					m_ElevationAreaY_87[3]=Convert.ToSingle(ss1[13]);
					
					m_ElevationAreaX_87[4]=Convert.ToSingle(ss1[14]);
					m_ElevationAreaY_87[4]=Convert.ToSingle(ss1[15]);
                    
					m_ElevationAreaX_87[5]=Convert.ToSingle(ss1[16]);
					m_ElevationAreaY_87[5]=Convert.ToSingle(ss1[17]);

					//１５４１のみの場合
					ss1=lst[2].Replace("  "," ").Split();
					
					m_ElevationAreaX_46[0]=Convert.ToSingle(ss1[6]);
					m_ElevationAreaY_46[0]=Convert.ToSingle(ss1[7]);
					
					m_ElevationAreaX_46[1]=Convert.ToSingle(ss1[8]);
					m_ElevationAreaY_46[1]=Convert.ToSingle(ss1[9]);
					
					m_ElevationAreaX_46[2]=Convert.ToSingle(ss1[10]);
					m_ElevationAreaY_46[2]=Convert.ToSingle(ss1[11]);
					
					m_ElevationAreaX_46[3]=Convert.ToSingle(ss1[12]);
					m_ElevationAreaY_46[3]=Convert.ToSingle(ss1[13]);
					
					m_ElevationAreaX_46[4]=Convert.ToSingle(ss1[14]);
					m_ElevationAreaY_46[4]=Convert.ToSingle(ss1[15]);
                    
					m_ElevationAreaX_46[5]=Convert.ToSingle(ss1[16]);
					m_ElevationAreaY_46[5]=Convert.ToSingle(ss1[17]);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadGeneral5)");
			}
		}

		/// <summary>
		/// 【General7】
		/// </summary>
		/// <param name="lst"></param>
		private void ReadGeneral7(List<string> lst)
		{
			try
			{
				if(lst.Count==3)
				{
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadGeneral7)");
			}
		}

	

		

		/// <summary>
		/// 【ORYOKUDO】木材の基準強度
		/// </summary>
		/// <param name="lst"></param>
		private void ReadOryokudo(List<string> lst)
		{
			try
			{
				int n=12;
				// The block holds 12 name/value pairs (24 lines); other sizes are ignored. A name
				// shorter than two characters, including a blank one, skips that pair.
				if(lst.Count==n*2)
				{
					for(int i=0; i<n*2; i+=2)
					{
						string name=lst[i];
						if(name.Length>1)
						{
							string[] s=lst[i+1].Replace("  "," ").Split();
							// Each value is divided by 100, so 2700 becomes 27.
							float t1=Convert.ToSingle(s[0])/100;
							float t2=Convert.ToSingle(s[1])/100;
							float t3=Convert.ToSingle(s[2])/100;
							float t4=Convert.ToSingle(s[3])/100;
							float t5=Convert.ToSingle(s[4])/100;
							float t6=Convert.ToSingle(s[5])/100;
							float t7=Convert.ToSingle(s[6])/100;
							float t8=Convert.ToSingle(s[7])/100;
							float t9=Convert.ToSingle(s[8])/100;

							// File fields are passed in the order 0,1,2,6,3,7,4,5,8, so check
							// KLumber's parameter order before changing either side.
							KLumber l=new KLumber(name,t1,t2,t3,t7,t4,t8,t5,t6,t9,false);
							m_Lumbers.Add(l);
						}
					}
				}
		
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadOryokudo)");
			}
		}


		/// <summary>
		/// 【階壁】
		/// </summary>
		/// <param name="lst"></param>
		private void ReadTairyoku_Kabe(string section ,List<string> lst)
		{
			try
			{
				// The story is the last character of the section name, e.g. "TAIRYOKU_KABE2" gives
				// story 2, stored in m_Walls[1]. Only single digits 1–4 fit the arrays.
				int sn=Convert.ToInt32(section.Substring(section.Length-1));	
				int n=Convert.ToInt32(lst[0]);
				// Each wall takes two lines after the count line. The second line is read for its
				// joint code only when nl is non-zero, but it is always skipped.
				for(int i=0; i<n*2; i+=2)
				{
					// Record fields: 0–3 are grid numbers, 4 the ratio, 5 nl, 6 the exterior flag,
					// 7–8 the hardware indices, and 9 an optional distance.
					string[] s=lst[i+1].Replace("  " ," ").Split();
					//Record1
					int x1=Convert.ToInt32(s[0]);
					int y1=Convert.ToInt32(s[1]);
					int x2=Convert.ToInt32(s[2]);
					int y2=Convert.ToInt32(s[3]);
					// Grid numbers are 1-based positions in the baseline lists, e.g. x1=3 reads
					// m_BaseLineX[2]. If GENERAL2 has not been read, the lists are empty and this
					// throws.
					float xA=m_BaseLineX[x1-1].Sx;
					float yA=m_BaseLineY[y1-1].Sy;
					float xD=m_BaseLineX[x2-1].Sx;
					float yD=m_BaseLineY[y2-1].Sy;
					PointF ptA=new PointF(xA,yA);
					PointF ptD=new PointF(xD,yD);
                    
					float ratio=Convert.ToSingle(s[4]);
					float nl=Convert.ToSingle(s[5]);
					// Only "1" marks the wall as exterior.
					bool isExt= (s[6]=="1");
					
					int lHard=Convert.ToInt32(s[7]);
					int rHard=Convert.ToInt32(s[8]);
					float distance=0;
					// A record with no tenth field keeps distance at 0.
					if(s.Length>9)
						distance=Convert.ToSingle(s[9]);

					//Record2
					string jCode=string.Empty;
					if(nl!=0)
					{
						s=lst[i+2].Replace("  "," ").Split();
						jCode=s[0];
					}
					KWall w=new KWall(sn,ptA,ptD,ratio,distance,lHard,rHard,jCode,nl,isExt);
					// Both endpoints then widen the shared bounds that DrawingArea and the
					// Xmin–Ymax properties report.
					m_Walls[sn-1].Add(w);

					//範囲更新
					if(xA<m_Xmin)
						m_Xmin=xA;
					if(xD<m_Xmin)
						m_Xmin=xD;
					if(xA>m_Xmax)
						m_Xmax=xA;
					if(xD>m_Xmax)
						m_Xmax=xD;
					if(yA<m_Ymin)
						m_Ymin=yA;
					if(yD<m_Ymin)
						m_Ymin=yD;
					if(yA>m_Ymax)
						m_Ymax=yA;
					if(yD>m_Ymax)
						m_Ymax=yD;
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadTairyoku_Kabe)");
			}
		}

		/// <summary>
		/// 【階壁】
		/// </summary>
		/// <param name="lst"></param>
		private void ReadKabe(string section ,List<string> lst)
		{
			try
			{
				// The same story rule applies, e.g. "KABE1" goes to m_Walls[0]. The fields are
				// fewer: 0–3 grid numbers, 4 nl, 5–6 hardware indices. There is no ratio, exterior
				// flag or distance, so the shorter KWall constructor is used.
				int sn=Convert.ToInt32(section.Substring(section.Length-1));
				int n=Convert.ToInt32(lst[0]);
				for(int i=0; i<n*2; i+=2)
				{
					string[] s=lst[i+1].Replace("  "," ").Split();
					//Record1
					int x1=Convert.ToInt32(s[0]);
					int y1=Convert.ToInt32(s[1]);
					int x2=Convert.ToInt32(s[2]);
					int y2=Convert.ToInt32(s[3]);
					float xA=m_BaseLineX[x1-1].Sx;
					float yA=m_BaseLineY[y1-1].Sy;
					float xD=m_BaseLineX[x2-1].Sx;
					float yD=m_BaseLineY[y2-1].Sy;
					PointF ptA=new PointF(xA,yA);
					PointF ptD=new PointF(xD,yD);
                    
					float nl=Convert.ToSingle(s[4]);
					
					int lHard=Convert.ToInt32(s[5]);
					int rHard=Convert.ToInt32(s[6]);
					
					//Record2
					string jCode=string.Empty;
					// Here the fifth field is nl, the long-term axial force, rather than a ratio. A
					// zero nl also means the second line carries no joint code.
					if(nl!=0)
					{
						s=lst[i+2].Replace("  "," ").Split();
						jCode=s[0];
					}
					KWall w=new KWall(sn,ptA,ptD,lHard,rHard,jCode,nl);
					m_Walls[sn-1].Add(w);

					//範囲更新
					if(xA<m_Xmin)
						m_Xmin=xA;
					if(xD<m_Xmin)
						m_Xmin=xD;
					if(xA>m_Xmax)
						m_Xmax=xA;
					if(xD>m_Xmax)
						m_Xmax=xD;
					if(yA<m_Ymin)
						m_Ymin=yA;
					if(yD<m_Ymin)
						m_Ymin=yD;
					if(yA>m_Ymax)
						m_Ymax=yA;
					if(yD>m_Ymax)
						m_Ymax=yD;
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadKabe)");
			}
		}

		/// <summary>
		/// 【HASHIRAn】柱
		/// </summary>
		/// <param name="lst"></param>
		private void ReadHashira(string section ,List<string> lst)
		{
			try
			{
				// Dispatch needs a name longer than seven characters, such as "HASHIRA1", and the
				// story digit must be 1–4.
				int sn=Convert.ToInt32(section.Substring(section.Length-1));	//階
				int n=Convert.ToInt32(lst[0]);
				// Three lines per column, of which only the first of each triple is read.
				for(int i=0; i<n*3; i+=3)
				{
					string[] s=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(s[0]);
					int y1=Convert.ToInt32(s[1]);
					float x=m_BaseLineX[x1-1].Sx;
					float y=m_BaseLineY[y1-1].Sy;

					PointF pt=new PointF(x,y);
					// The size field is scaled by 10, so 10.5 becomes 105. The same value is
					// passed for both ss and dn.
					float ss=10 * Convert.ToSingle(s[2]);
					float dn=ss;
					// The fourth field is passed to KColumn as read.
					int c=Convert.ToInt32(s[3]);

					KColumn col=new KColumn(sn,pt,ss,dn,c);
					m_Columns[sn-1].Add(col);

					//範囲更新
					if(x<m_Xmin)
						m_Xmin=x;
					if(x>m_Xmax)
						m_Xmax=x;
					if(y<m_Ymin)
						m_Ymin=y;
					if(y>m_Ymax)
						m_Ymax=y;
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadHashira)");
			}
		}

		/// <summary>
		/// 束
		/// </summary>
		/// <param name="lst"></param>
		private void ReadTsuka(string section ,List<string> lst)
		{
			try
			{
				// The story is the digit plus one, e.g. "TSUKA1" gives story 2, stored in
				// m_Posts[1]. Digit 3 is the highest that fits the four lists.
				int sn=Convert.ToInt32(section.Substring(section.Length-1))+1;
				int n=Convert.ToInt32(lst[0]);
				// Three lines per post, of which only the point line is read.
				for(int i=0; i<n*3; i+=3)
				{
					string[] s=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(s[0]);
					int y1=Convert.ToInt32(s[1]);
					float x=m_BaseLineX[x1-1].Sx;
					float y=m_BaseLineY[y1-1].Sy;
					PointF pt=new PointF(x,y);
					
					// Posts are created with empty text and 0 for the last two arguments.
					KPost p=new KPost(sn,pt,string.Empty,0);
					m_Posts[sn-1].Add(p);
					
					//範囲更新
					if(x<m_Xmin)
						m_Xmin=x;
					if(x>m_Xmax)
						m_Xmax=x;
					if(y<m_Ymin)
						m_Ymin=y;
					if(y>m_Ymax)
						m_Ymax=y;
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadTsuka)");
			}
		}

		/// <summary>
		/// 【HARIn】梁
		/// </summary>
		/// <param name="lst"></param>
		private void ReadHari(string section , List<string> lst)
		{
			try
			{
				// The story is the digit plus one, as in ReadTsuka. Ordinary beams accept digits
				// up to 4 (five lists); roof beams only up to 3.
				int sn=Convert.ToInt32(section.Substring(section.Length-1))+1;
				// Removing every "HARI" leaves the suffix. A one-character suffix ("HARI1" gives
				// "1") means an ordinary beam, and a longer one sends the beam to m_RoofBeams.
				bool past=section.Replace("HARI","").Length>1;	//小屋裏なら true	
				int n=Convert.ToInt32(lst[0]);
				// Two lines per beam, of which only the first is read.
				for(int i=0; i<n*2; i+=2)
				{
					string[] s=lst[i+1].Replace("  "," ").Split();
					int x1=Convert.ToInt32(s[0]);
					int y1=Convert.ToInt32(s[1]);
					int x2=Convert.ToInt32(s[2]);
					int y2=Convert.ToInt32(s[3]);
					float x_1=m_BaseLineX[x1-1].Sx;
					float y_1=m_BaseLineY[y1-1].Sy;
					float x_2=m_BaseLineX[x2-1].Sx;
					float y_2=m_BaseLineY[y2-1].Sy;
					PointF pt1=new PointF(x_1,y_1);
					PointF pt2=new PointF(x_2,y_2);
					// The integer is cast to KBeamEnum without a range check, so an undefined code
					// still produces an enum value.
					KBeamEnum pos=(KBeamEnum)Convert.ToInt32(s[4]);
					

					KBeam b=new KBeam(sn,past,pt1,pt2,pos);
					if(!past)
						m_Beams[sn-1].Add(b);
					else
						m_RoofBeams[sn-1].Add(b);
					
					//範囲更新
					if(x_1<m_Xmin)
						m_Xmin=x_1;
					if(x_2<m_Xmin)
						m_Xmin=x_2;
					if(x_1>m_Xmax)
						m_Xmax=x_1;
					if(x_2>m_Xmax)
						m_Xmax=x_2;
					if(y_1<m_Ymin)
						m_Ymin=y_1;
					if(y_2<m_Ymin)
						m_Ymin=y_2;
					if(y_1>m_Ymax)
						m_Ymax=y_1;
					if(y_2>m_Ymax)
						m_Ymax=y_2;
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadHari)");
			}
		}

		/// <summary>
		/// 【GAIYOU02051】
		/// </summary>
		/// <param name="lst"></param>
		public void ReadGaiyou02051(List<string> lst)
		{
			try
			{
				// Unlike the element blocks, each record here takes exactly one line after the
				// count line.
				int n=Convert.ToInt32(lst[0]);
				for(int i=0; i<n; i++)
				{
					string[] s=lst[i+1].Replace("  "," ").Split();
					string dir="X方向";
					// Only "1" means the Y direction. Any other code counts as X.
					if(s[0]=="1")
						dir="Y方向";
					int sn=Convert.ToInt32(s[1]);
					// Fields 2–6 are parsed but not stored. Parsing still throws on non-numeric
					// text, so they must be numbers. Field 7 is stored under the story given in
					// field 1, which must be 1–4.
					float ss=Convert.ToSingle(s[2]);
					float r1=Convert.ToSingle(s[3]);
					float r2=Convert.ToSingle(s[4]);
					float r3=Convert.ToSingle(s[5]);
					float r4=Convert.ToSingle(s[6]);
					float r5=Convert.ToSingle(s[7]);
					if(dir=="X方向")
					{
						m_QuakeX[sn-1]=r5;
					}
					else	//Y方向
					{
						m_QuakeY[sn-1]=r5;
					}
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadGaiyou02051)");
			}
		}

		/// <summary>
		/// ８番補助金物【WHARAD2】をセットする
		/// </summary>
		/// <param name="lst"></param>
		private void ReadWHashira(string section,List<string> lst)
		{
			try
			{	
				int sn=Convert.ToInt32(section.Substring(section.Length-1));
				// Thirteen lines per entry, starting after the count line. The first line of each
				// entry gives the grid point.
				int n=Convert.ToInt32(lst[0]);
				//柱と梁は先に読み込まれている
				for(int i=0; i<n*13; i+=13)
				{
					//種別
					string[] s=lst[i+1].Replace("  "," ").Split();
					int x=Convert.ToInt32(s[0]);
					int y=Convert.ToInt32(s[1]);
					
					float x1=m_BaseLineX[x-1].Sx;
					float y1=m_BaseLineY[y-1].Sy;
					PointF pt=new PointF(x1,y1);

					//インデックスを検索
					KColumn col=m_Columns[sn-1].Find( c => c.Point.Equals(pt));
					// Finds the first wall with a positive ratio that starts or ends at the point.
					// Find returns null when there is none, as it does for the column lookup.
					KWall w=m_Walls[sn-1].Find( _w => _w.Ratio>0 && (_w.Start.Equals(pt) || _w.End.Equals(pt)));

					if(w!=null)
					{	
						
					}
					else
					{	
					}

					//補助金物
					s=lst[i+5].Replace("  "," ").Split();
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".ReadWHashira)");
			}
		}

		/// <summary>
		///  【度】Debug用のログ
		///  </summary>
		/// <param name="fileName"></param>
		public void Debug(string fileName)
		{
			// Uses the same Null sentinel as Read. The file is overwritten, not appended to.
			StreamWriter fw=StreamWriter.Null;
			try
			{
				fw=new StreamWriter(fileName,false,Encoding.GetEncoding("Shift_JIS"));
				
				//Header
				fw.WriteLine("【Header】");
				fw.WriteLine("  FileVersion:"+ m_FileVersion + ", ProgramVersion:" + m_ProgramVersion);
				fw.WriteLine("");

				//ｺﾒﾝﾄ
				fw.WriteLine("【Comment】");
				fw.WriteLine("  ｺﾒﾝﾄ:" + m_Comment);
				fw.WriteLine("  構造設計者:" + m_StructuralDesigner + ", " + m_StructuralDesignerInfo);
				fw.WriteLine("  構造設計事務所:" + m_Office + ", " + m_ZipCode + " " + m_Address + " " + m_Phone);
				fw.WriteLine("  建物主要用途:" + m_MainUse);
				fw.WriteLine("");

				//General1
				fw.WriteLine("【General1】建設地等");
				fw.WriteLine("  物件名:" + m_JobTitle + ", 施主:" + m_Client + ", 建設地:" + m_BuildAddress);
				fw.WriteLine("  基礎:" + m_FootingType + ", 地耐力(kN/m2):" + m_SoilCapacity.ToString() + 
					", 根入れ(mm):" + m_StandardFootingDepth.ToString() + ", 梁せい(mm):" + m_StandardFootingBeam.ToString());
				fw.WriteLine("  建設地域:" + m_BuildRegion + ", 地震地域係数:" + m_QuakeZoneCoef.ToString("0.0") + ", C0:" + m_ShearCoef.ToString() + ", 垂直積雪量(cm):" + m_SnowDepth.ToString());
				fw.WriteLine("  長期積雪の低減率(%):" + m_LongDecreasingForSnow.ToString() +
					", 短期積雪の低減率(%):" + m_ShortDecreasingForSnow.ToString());
				fw.WriteLine("");
				//General2
				fw.WriteLine("【General2】建物概要");
				fw.WriteLine("  建物規模:" + m_BuildSize + ", 構造形態:" + m_StructureType);
				StringBuilder sb=new StringBuilder();
				// Only the first NofStories floor uses are printed. The same limit applies to the
				// heights and areas below.
				for(int i=0; i<m_NofStories; i++)
				{
					sb.Append((i+1).ToString()+ "階=" + m_FloorUse[i]);
					if(i<m_NofStories-1) sb.Append(" ");
				}
				fw.WriteLine("  各階用途:" + sb.ToString());

				fw.WriteLine("  ｸﾞﾘｯﾄﾞﾋﾟｯﾁ(mm):" + m_GridPitch.ToString() +
					", 根太ﾋﾟｯﾁ(mm):" + m_JoistPitch.ToString() + ", 垂木ﾋﾟｯﾁ(mm):" + m_RafterPitch.ToString());
				fw.WriteLine("");

				//General3
				fw.WriteLine("【General3】基本データ");
				sb.Clear();
				for(int i=0; i<m_NofStories; i++)
				{
					sb.Append((i+1).ToString()+ "階=" + m_FloorHeight[i].ToString());
					if(i<m_NofStories-1) sb.Append(" ");
				}
				fw.WriteLine("  1階床高(mm):" + m_FloorLevel.ToString() + ", 階高(mm):" + sb.ToString());
				fw.WriteLine("  軒高(mm):" + m_EaveHeight.ToString() + ", 最高高さ(mm)" + m_MaxHeight.ToString() + ", 床厚(mm):" + m_FloorThickness.ToString());
				fw.WriteLine("  屋根形式:" + m_RoofType + ", 軒出X(mm):" + m_EaveLengthX.ToString() + 
					", 軒出Y(mm):" + m_EaveLengthY.ToString() + ", X方向勾配:" + m_RoofPitchX.ToString() + 
					"/10" + ", Y方向勾配:" + m_RoofPitchY.ToString() + "/10");
				sb.Clear();
				for(int i=0; i<m_NofStories; i++)
				{
					sb.Append((i+1).ToString()+ "階=" + m_FloorArea[i].ToString());
					if(i<m_NofStories-1) sb.Append(" ");
				}
				fw.WriteLine("  床面積(m2):" + sb.ToString());
				fw.WriteLine("");

				//General4
				fw.WriteLine("【General4】固定荷重");
				// An empty filter with sort F_Order lists every current row in F_Order's text
				// order.
				DataRow[] drLst=m_DeadLoad.Select("","F_Order",DataViewRowState.CurrentRows);
				for(int i=0; i<drLst.Length; i++)
				{
					string f_Name=drLst[i]["F_Name"].ToString();
					string f_Detail=drLst[i]["F_Detail"].ToString();
					fw.WriteLine("  <" + f_Name + "> " + f_Detail);
				}

				fw.WriteLine("");

				//General5
				//風圧力算定用見付面積
				fw.WriteLine("【General5】風圧力算定用見付面積");
				// When the flag is set, only the _87 table is printed. Otherwise the _87 and _46
				// tables are both printed.
				if(m_IsWindAreaSame)
				{
					fw.WriteLine("  告示1541号と令第87条の壁量計算を同じ見付面積で行う");
					fw.WriteLine("          X方向    Y方向");
					// Rows are printed from index 5 (roof) down to index 0.
					fw.WriteLine("  屋  根  " + m_ElevationAreaX_87[5].ToString() +  "    " + m_ElevationAreaY_87[5].ToString());
					fw.WriteLine("  ３階上  " + m_ElevationAreaX_87[4].ToString() +  "    " + m_ElevationAreaY_87[4].ToString());
					fw.WriteLine("  ３階下  " + m_ElevationAreaX_87[3].ToString() +  "    " + m_ElevationAreaY_87[3].ToString());
					fw.WriteLine("  ２階上  " + m_ElevationAreaX_87[2].ToString() +  "    " + m_ElevationAreaY_87[2].ToString());
					fw.WriteLine("  ２階下  " + m_ElevationAreaX_87[1].ToString() +  "    " + m_ElevationAreaY_87[1].ToString());
					fw.WriteLine("  １階上  " + m_ElevationAreaX_87[0].ToString() +  "    " + m_ElevationAreaY_87[0].ToString());
				}
				else
				{
					fw.WriteLine("  告示1541号と令第87条の壁量計算を個々に入力した見付面積で行う");
					fw.WriteLine("  令第87条");
					fw.WriteLine("          X方向    Y方向");
					fw.WriteLine("  屋  根  " + m_ElevationAreaX_87[5].ToString() +  "    " + m_ElevationAreaY_87[5].ToString());
					fw.WriteLine("  ３階上  " + m_ElevationAreaX_87[4].ToString() +  "    " + m_ElevationAreaY_87[4].ToString());
					fw.WriteLine("  ３階下  " + m_ElevationAreaX_87[3].ToString() +  "    " + m_ElevationAreaY_87[3].ToString());
					fw.WriteLine("  ２階上  " + m_ElevationAreaX_87[2].ToString() +  "    " + m_ElevationAreaY_87[2].ToString());
					fw.WriteLine("  ２階下  " + m_ElevationAreaX_87[1].ToString() +  "    " + m_ElevationAreaY_87[1].ToString());
					fw.WriteLine("  １階上  " + m_ElevationAreaX_87[0].ToString() +  "    " + m_ElevationAreaY_87[0].ToString());
					fw.WriteLine("");
					fw.WriteLine("  告示1541号");
					fw.WriteLine("          X方向    Y方向");
					fw.WriteLine("  屋  根  " + m_ElevationAreaX_46[5].ToString() +  "    " + m_ElevationAreaY_46[5].ToString());
					fw.WriteLine("  ３階上  " + m_ElevationAreaX_46[4].ToString() +  "    " + m_ElevationAreaY_46[4].ToString());
					fw.WriteLine("  ３階下  " + m_ElevationAreaX_46[3].ToString() +  "    " + m_ElevationAreaY_46[3].ToString());
					fw.WriteLine("  ２階上  " + m_ElevationAreaX_46[2].ToString() +  "    " + m_ElevationAreaY_46[2].ToString());
					fw.WriteLine("  ２階下  " + m_ElevationAreaX_46[1].ToString() +  "    " + m_ElevationAreaY_46[1].ToString());
					fw.WriteLine("  １階上  " + m_ElevationAreaX_46[0].ToString() +  "    " + m_ElevationAreaY_46[0].ToString());
				}
				fw.WriteLine("");

				//ORYOKUDO
				//木材の基準強度F
				fw.WriteLine("【ORYOKUDO】木材の基準強度");
				for(int i=0; i<m_Lumbers.Count; i++)
				{
					KLumber l=m_Lumbers[i];
					fw.WriteLine("  " + l.ToString());
				}

				// n is the story count, plus one with a penthouse. The wall and column loops run
				// to n. The post and beam loops run to n+1, because ReadTsuka and ReadHari add one
				// to the story digit.
				int n=m_NofStories;
				if(m_HasPentHouse)
					n++;
				for(int j=0; j<n; j++)
				{
					int jj=j+1;
					fw.WriteLine("  " + jj.ToString() + "階");
					for(int i=0; i<m_Walls[j].Count; i++)
					{
						KWall w=m_Walls[j][i];
						int lh=w.LeftHardware;
						int rh=w.RightHardware;
						string leftName="Auto";
						string rightName="Auto";
						// A hardware index is shown by name only when it lies inside m_Hardwares.
						// A negative or out-of-range index prints "Auto".
						if(lh>=0 && m_Hardwares.Count>lh)
						{
							KHardware h=m_Hardwares[lh];
							leftName=h.Name;
						}
						if(rh>=0 && m_Hardwares.Count>rh)
						{
							KHardware h=m_Hardwares[rh];
							rightName=h.Name;
						}

						fw.WriteLine("    " + w.StartEndString +
							", 倍率:" + w.Ratio.ToString() + ", 左金物:" + leftName + ", 右金物:" + rightName);
					}
				}


				fw.WriteLine("");

				//【HASHIRA】柱
				fw.WriteLine("【HASHIRA】柱");
				for(int j=0; j<n; j++)
				{
					int jj=j+1;
					fw.WriteLine("  " + jj.ToString() + "階");
					for(int i=0; i<m_Columns[j].Count; i++)
					{
						KColumn col=m_Columns[j][i];
                        fw.WriteLine("    " + col.PointString +  ", bxD:" + col.SizeString + ", kl:" + col.BucklingLengthString);
					}
				}
				fw.WriteLine("");
                
				//【TSUKA】束
				fw.WriteLine("【TSUKA】束");
				for(int j=0; j<n+1; j++)
				{
					int jj=j+1;
					fw.WriteLine("  " + jj.ToString() + "階");
					for(int i=0; i<m_Posts[j].Count; i++)
					{
						KPost pst=m_Posts[j][i];
						fw.WriteLine("    " + pst.PointString);
					}
				}
				fw.WriteLine("");
                
				//【HARI】桁
				fw.WriteLine("【HARI】梁");
				for(int j=0; j<n+1; j++)
				{
					int jj=j+1;
					fw.WriteLine("  " + jj.ToString() + "階");
					for(int i=0; i<m_Beams[j].Count; i++)
					{
						KBeam b=m_Beams[j][i];
						fw.WriteLine("    " + b.StartEndString + ", 種別:" + b.TypeString);
					}
				}
				fw.WriteLine("");

				//【HARI】母屋
				fw.WriteLine("【HARI】屋根梁");
				for(int j=0; j<n+1; j++)
				{
					int jj=j+1;
					fw.WriteLine("  " + jj.ToString() + "階");
					for(int i=0; i<m_RoofBeams[j].Count; i++)
					{
						KBeam b=m_RoofBeams[j][i];
						fw.WriteLine("    " + b.StartEndString + ", 種別:" + b.TypeString);
					}
				}
				fw.WriteLine("");

				//【GAIYOU02051】
				fw.WriteLine("【GAIYOU02051】地震力");
				fw.WriteLine("  方向     階    地震力");
				// Values for each direction are printed from the top story down, with three
				// decimals.
				for(int c=0; c<2; c++)
				{
					string dir="X";
					if(c==1)
						dir="Y";
					for(int i=n; i>0; i--)
					{
						float qk=m_QuakeX[i-1];
						if(dir=="Y")
							qk=m_QuakeY[i-1];
						fw.WriteLine("    " + dir + "      " + i.ToString() + "      " + qk.ToString("0.000"));
					}
				}
				

			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + m_ClassName +".Debug)");
			}
			finally
			{
				if(fw!=StreamWriter.Null)
					fw.Close();
			}
		}
		

		// テーブルを作成
		private void CreateLoadTable()
		{
			// Called from the constructor, so m_DeadLoad exists before ReadGeneral4 adds rows.
			// F_Order is a string column in every table, so sorting on it is by text.
			DataColumn dc=null;
			try
			{
				//固定荷重テーブル
				m_DeadLoad=new DataTable("DeadLoad");
				dc=new DataColumn("F_Type", typeof(string));
				m_DeadLoad.Columns.Add(dc);
				dc=new DataColumn("F_Name", typeof(string));
				m_DeadLoad.Columns.Add(dc);
				dc=new DataColumn("F_Detail", typeof(string));
				m_DeadLoad.Columns.Add(dc);
				dc=new DataColumn("F_Order", typeof(string));
				m_DeadLoad.Columns.Add(dc);
				
				//積載荷重テーブル
				m_LiveLoad=new DataTable("LiveLoad");
				dc=new DataColumn("F_Type", typeof(string));
				m_LiveLoad.Columns.Add(dc);
				dc=new DataColumn("F_Name", typeof(string));
				m_LiveLoad.Columns.Add(dc);
				dc=new DataColumn("F_Use", typeof(string));
				m_LiveLoad.Columns.Add(dc);
				dc=new DataColumn("F_Floor", typeof(float));
				m_LiveLoad.Columns.Add(dc);
				dc=new DataColumn("F_Structure", typeof(float));
				m_LiveLoad.Columns.Add(dc);
				dc=new DataColumn("F_Quake", typeof(float));
				m_LiveLoad.Columns.Add(dc);
				dc=new DataColumn("F_Order", typeof(string));
				m_LiveLoad.Columns.Add(dc);

				//積雪荷重
				m_SnowLoad=new DataTable("SnowLoad");
				dc=new DataColumn("F_Item", typeof(string));
				m_SnowLoad.Columns.Add(dc);
				dc=new DataColumn("F_Value", typeof(string));
				m_SnowLoad.Columns.Add(dc);
				dc=new DataColumn("F_Order", typeof(string));
				m_SnowLoad.Columns.Add(dc);
				
				//表示用テーブル
				m_LiveLoadItem=new DataTable();
				dc=new DataColumn("F_Item", typeof(string));
				m_LiveLoadItem.Columns.Add(dc);
				dc=new DataColumn("F_Floor", typeof(float));
				m_LiveLoadItem.Columns.Add(dc);
				dc=new DataColumn("F_Structure", typeof(float));
				m_LiveLoadItem.Columns.Add(dc);
				dc=new DataColumn("F_Quake", typeof(float));
				m_LiveLoadItem.Columns.Add(dc);
				dc=new DataColumn("F_Order", typeof(string));
				m_LiveLoadItem.Columns.Add(dc);
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
			finally
			{
				if(dc!=null)
					dc.Dispose();
			}
		}

		private int ToInt( string num)
		{
			// Returns the position in this digit-and-letter string, e.g. "7" gives 7 and "A" gives
			// 10. Lowercase letters or other characters not in the string give -1.
			string ss="0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			return ss.IndexOf(num);
		}

		private string GetBuildSize(string n)
		{
			// Codes 1–5 map to build sizes. Any other code returns the empty string, which
			// ReadGeneral2 then counts as three stories.
			if(n=="1")
				return "平屋";
			else if(n=="2")
				return "小屋裏２階建て";
			else if(n=="3")
				return "２階建て";
			else if(n=="4")
				return "小屋裏３階建て";
			else if(n=="5")
				return "３階建て";
			else
				return string.Empty;
		}
		private string GetStructureType(string n)
		{
			if(n=="1")
				return "木造";
			else if(n=="2")
				return "RC+木造";
			else if(n=="3")
				return "S+木造"; 
			else 
				return string.Empty;
		}
		private string GetUse(string n)
		{
			// Codes 0–6 map to room uses, with "3" meaning none. Unknown codes return the empty
			// string.
			if(n=="0")
				return "居室";
			else if(n=="1")
				return "事務室";
			else if(n=="2")
				return "店舗";
			else if(n=="3")
				return "無し";
			else if(n=="4")
				return "居室の半分";
			else if(n=="5")
				return "教室";
			else if(n=="6")
				return "図書室";
			else 
				return string.Empty;
		}
		private string GetRoofWeight(string n)
		{
			// Only "0" means a light roof. Every other value, including blank, means heavy.
			if(n=="0")
				return "軽い";
			else
				return "重い";
		}
		private string GetRoofType(string n)
		{
			// Codes 0–3 map to roof shapes. Other codes give the empty string, which Debug prints
			// as a blank roof type.
			if(n=="0")
				return "陸屋根";
			else if(n=="1")
				return "切妻";
			else if(n=="2")
				return "寄せ棟"; 
			else if(n=="3")
				return "片流れ"; 
			else 
				return string.Empty;
		}
		private KTorsionEnum GetTorsion(string n)
		{
			// Codes 0–2 select a torsion mode. Anything else gives KTorsionEnum.Nothing.
			if(n=="0")
				return KTorsionEnum.Extra;
			else if(n=="1")
				return KTorsionEnum.CorrectAlways;
			else if(n=="2")
				return KTorsionEnum.Correct;
			else 
				return KTorsionEnum.Nothing;
		}
		private string GetRoughness(string n)
		{
			// Codes 1–4 map to the Roman numerals I–IV. Other codes give the empty string.
			if(n=="1")
				return "Ⅰ";
			else if(n=="2")
				return "Ⅱ";
			else if(n=="3")
				return "Ⅲ";
			else if(n=="4")
				return "Ⅳ"; 
			else 
				return string.Empty;
		}
		private string GetClass(string n)
		{
			if(n=="1")
				return "等級１";
			else if(n=="2")
				return "等級２";
			else if(n=="3")
				return "等級３"; 
			// Codes 1–3 return early with a grade. Any other code reaches this line and gets the
			// empty string.
			return string.Empty;
		}
		private string GetFc(string n)
		{
			// Codes 0–5 map to Fc18 up to Fc33 in steps of 3. Other codes give the empty string.
			if(n=="0")
				return "Fc18";
			else if(n=="1")
				return "Fc21";
			else if(n=="2")
				return "Fc24";
			else if(n=="3")
				return "Fc27";
			else if(n=="4")
				return "Fc30";
			else if(n=="5")
				return "Fc33"; 
			else 
				return string.Empty;
		}
	}
}
