/*
 * Implements the designer form's menu commands for overwrite saving, printing, the job information
 * dialog, the load file dialog, license key entry and user configuration. Each dialog handler sets
 * a wait cursor, fills a modal dialog from current state, and copies the results back only when
 * the dialog's Cancel flag is false. Any exception is shown in a message box rather than rethrown,
 * and the dialog is disposed and the cursor reset in finally. The job information handler is the
 * largest: it reads string values from dp.JobInfo, falling back to defaults from m_Fd, Footing or
 * Slab, then writes the edited values to dp.JobInfo, m_Fd, Footing and Slab. The form state shared
 * across handlers is m_FileName, the drawing panel dp, the settings object m_Fd and the print
 * document pd.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmDesigner : System.Windows.Forms.Form
	{
		#region "上書き保存メニュー"
		/// <summary>
		/// 上書き保存メニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuOverWrite_Click(object sender, System.EventArgs e)
		{
			// If the file already exists, the user confirms and it is overwritten in place;
			// otherwise the work is handed to the mnuSave_Click handler.
			try
			{
				// File.Exists returns false for an empty or invalid path, so a job that was never
				// saved takes the else branch.
				if(System.IO.File.Exists(m_FileName))
				{
					DialogResult dr = MessageBox.Show(m_FileName + "\nに上書きします。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if(dr == DialogResult.OK)
					{
						// The wait cursor is set only after the user confirms; finally restores it
						// on every path, including Cancel.
						Cursor = Cursors.WaitCursor;

						// EraseCode and EraseAxForce run before dp.Save in this order; if either
						// throws, the save is skipped and the catch reports the error.
						EraseCode();
						EraseAxForce();
						dp.Save(m_FileName);
					}
				}
				else
					mnuSave_Click(this, System.EventArgs.Empty);
			} 
			catch(Exception ex)
			{
				// Errors are reported and swallowed, so the form stays open with its in-memory
				// data intact after a failed save.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// This runs on every exit path, including when no wait cursor was set.
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region "印刷メニュー"
		/// <summary>
		/// 印刷メニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuPrint_Click(object sender, System.EventArgs e)
		{
			// Declared outside try so that finally can dispose it even when a later step throws.
			PrintDialog pdg = null;
			try
			{
				pdg = new PrintDialog();
				// Requests the extended Windows print dialog instead of the older style.
				pdg.UseEXDialog = true;
				// Binding pd lets the printer chosen in the dialog flow into pd's printer settings
				// before Print is called.
				pdg.Document = pd;
				// 既定を横ﾓｰﾄﾞとする
				pd.DefaultPageSettings.Landscape = true;
				// Landscape is reset before each dialog, so every print starts in landscape. Print
				// runs only on OK, and any exception it raises lands in the catch below.
				if(pdg.ShowDialog() == DialogResult.OK)
					pd.Print();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// pdg stays null if construction failed, so the check avoids a second exception in
				// finally.
				if(pdg != null)
					pdg.Dispose();
			}
		}
		#endregion

		#region "物件情報登録ダイアログ表示メニュー"
		/// <summary>
		/// 物件情報登録ダイアログを表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuInfo_Click(object sender, System.EventArgs e)
		{
			// Declared outside try so finally can dispose it whatever happens during setup or
			// saving.
			frmInfo	infoForm = null;
			try
			{
				// Loading follows one rule for every key: a value present in dp.JobInfo wins;
				// otherwise either the dialog's own default stays or a default from m_Fd, Footing
				// or Slab is used.
				Cursor = Cursors.WaitCursor;
				// 物件情報ダイアログ
				infoForm = new frmInfo(m_Fd);
				// 作業日
				if(dp.JobInfo.ContainsKey("CreationDate"))
					infoForm.CreationDate = Convert.ToDateTime(dp.JobInfo["CreationDate"]);
				else
					infoForm.CreationDate = DateTime.Today;
				// 物件名
				if(dp.JobInfo.ContainsKey("JobTitle"))
					infoForm.JobTitle = dp.JobInfo["JobTitle"].ToString();
				// 発注者
				if(dp.JobInfo.ContainsKey("Client"))
					infoForm.Client = dp.JobInfo["Client"].ToString();
				// 建設場所
				if(dp.JobInfo.ContainsKey("BuildAddress"))
					infoForm.BuildAddress = dp.JobInfo["BuildAddress"].ToString();
				// 会社名
				if(dp.JobInfo.ContainsKey("Company"))
					infoForm.Company = dp.JobInfo["Company"].ToString();
				else
					infoForm.Company = m_Fd.MyCompanyName;
				// 支社名
				if(dp.JobInfo.ContainsKey("Office"))
					infoForm.Office = dp.JobInfo["Office"].ToString();
				else
					infoForm.Office = m_Fd.MyOfficeInfo;
				// 担当者名
				if(dp.JobInfo.ContainsKey("Staff"))
					infoForm.Staff = dp.JobInfo["Staff"].ToString();
				else
					infoForm.Staff = m_Fd.MyName;
				// 建築担当者名
				if(dp.JobInfo.ContainsKey("Architect"))
					infoForm.Architect = dp.JobInfo["Architect"].ToString();
				else
					infoForm.Architect = m_Fd.MyArchitectInfo;
				// 図面のﾀｲﾄﾙ
				if(dp.JobInfo.ContainsKey("Title"))
					infoForm.Title = dp.JobInfo["Title"].ToString();
				// 図面の大きさ
				if(dp.JobInfo.ContainsKey("DrawingAreaX") && dp.JobInfo.ContainsKey("DrawingAreaY"))
				{
					// Both size keys must exist; with only one present, the dialog keeps its own
					// drawing area. Convert.ToSingle parses with the current culture.
					float x	= Convert.ToSingle(dp.JobInfo["DrawingAreaX"]);
					float y	= Convert.ToSingle(dp.JobInfo["DrawingAreaY"]);
					infoForm.DrawingArea = new SizeF(x, y);
				}
				// 基礎伏図の割付ﾋﾟｯﾁ
				if(dp.JobInfo.ContainsKey("GridPitch"))
					infoForm.GridPitch = Convert.ToSingle(dp.JobInfo["GridPitch"]);
				// ﾒﾓ
				if(dp.JobInfo.ContainsKey("Memo"))
					infoForm.Memo = dp.JobInfo["Memo"].ToString();
				// 構造種別
				if(dp.JobInfo.ContainsKey("Construction"))
					infoForm.Construction = dp.JobInfo["Construction"].ToString();
				// 建物構造
				if(dp.JobInfo.ContainsKey("Structure"))
					infoForm.Structure = dp.JobInfo["Structure"].ToString();
				// 建物規模
				if(dp.JobInfo.ContainsKey("BuildSize"))
					infoForm.BuildSize = dp.JobInfo["BuildSize"].ToString();
				// 塔屋有無
				infoForm.HasPentHouse = dp.JobInfo.ContainsKey("HasPentHouse");
				// 建物地域
				if(dp.JobInfo.ContainsKey("BuildRegion"))
					infoForm.BuildRegion = dp.JobInfo["BuildRegion"].ToString();
				else
					infoForm.BuildRegion = m_Fd.BuildRegion;
				// 法22条区域区分
				if(dp.JobInfo.ContainsKey("FireProof"))
					infoForm.FireProof = dp.JobInfo["FireProof"].ToString();
				else
					infoForm.FireProof = m_Fd.FireProof;
				// 地震ｿﾞｰﾝ係数
				if(dp.JobInfo.ContainsKey("QuakeZoneCoef"))
					infoForm.QuakeZoneCoef = Convert.ToSingle(dp.JobInfo["QuakeZoneCoef"]);
				else
					infoForm.QuakeZoneCoef = m_Fd.QuakeZoneCoef;
				// 建物立地 
				if(dp.JobInfo.ContainsKey("Roughness"))
					infoForm.Roughness = dp.JobInfo["Roughness"].ToString();
				else
					infoForm.Roughness = m_Fd.Roughness;
				// 基準風速
				if(dp.JobInfo.ContainsKey("WindSpeed"))
					infoForm.WindSpeed = Convert.ToSingle(dp.JobInfo["WindSpeed"]);
				else
					infoForm.WindSpeed = m_Fd.WindSpeed;
				// 建物高さ
				if(dp.JobInfo.ContainsKey("MaxHeight"))
					infoForm.MaxHeight = Convert.ToSingle(dp.JobInfo["MaxHeight"]);
				// 軒高
				if(dp.JobInfo.ContainsKey("EaveHeight"))
					infoForm.EaveHeight = Convert.ToSingle(dp.JobInfo["EaveHeight"]);
				// 階高(1階～)
				if(dp.JobInfo.ContainsKey("FloorHeight"))
				{
					// The floor heights are stored as one '|'-separated string; for example
					// "2.9|2.8" becomes {2.9f, 2.8f}. An empty value splits into one empty
					// element, so Convert.ToSingle throws, the catch shows the message, and the
					// dialog is never shown.
					string[] values = dp.JobInfo["FloorHeight"].ToString().Split('|');
					float[] heights = new float[values.Length];
					for(int i = 0; i < values.Length; i++)
					{
						heights[i] = Convert.ToSingle(values[i]);
					}
					infoForm.FloorHeight = heights;
				}
				// 地上部分
				if(dp.JobInfo.ContainsKey("FloorLevel"))
					infoForm.FloorLevel = Convert.ToSingle(dp.JobInfo["FloorLevel"]);
				// 延べ床面積
				if(dp.JobInfo.ContainsKey("TotalArea"))
					infoForm.TotalArea = Convert.ToSingle(dp.JobInfo["TotalArea"]);
				// 壁構造
				if(infoForm.Structure == "壁構造")
				{
					// 壁高さ
					if(dp.JobInfo.ContainsKey("WallHeight"))
						infoForm.WallHeight = Convert.ToSingle(dp.JobInfo["WallHeight"]);
					// 壁の立ち上がり位置
					if(dp.JobInfo.ContainsKey("Inflection"))
						infoForm.Inflection = Convert.ToSingle(dp.JobInfo["Inflection"]);
				}
				// ｽﾊﾟﾝ表使用
				else if(infoForm.Structure == "ｽﾊﾟﾝ表使用")
				{
					// 使用されている積雪荷重
					if(dp.JobInfo.ContainsKey("SnowSpec"))
						infoForm.SnowSpec = dp.JobInfo["SnowSpec"].ToString();
					// 使用されている建物仕様
					if(dp.JobInfo.ContainsKey("BuildSpec"))
						infoForm.BuildSpec = dp.JobInfo["BuildSpec"].ToString();
				}
				// 地盤種別
				if(dp.JobInfo.ContainsKey("SoilType"))
					infoForm.SoilType = dp.JobInfo["SoilType"].ToString();
				else
					infoForm.SoilType = Footing.SoilType;
				// 基礎種別
				if(dp.JobInfo.ContainsKey("FootingType"))
					infoForm.FootingType = dp.JobInfo["FootingType"].ToString();
				else
					infoForm.FootingType = Footing.FootingType;
				// 地盤許容応力度
				if(dp.JobInfo.ContainsKey("SoilCapacity"))
					infoForm.SoilCapacity = Convert.ToSingle(dp.JobInfo["SoilCapacity"]);
				else
					infoForm.SoilCapacity = Footing.SoilCapacity;
				// 基礎高さ
				if(dp.JobInfo.ContainsKey("FootingHeight"))
					infoForm.FootingHeight = Convert.ToSingle(dp.JobInfo["FootingHeight"]);
				else
					infoForm.FootingHeight = Footing.StandardHeight;
				// 根入れ深さ
				if(dp.JobInfo.ContainsKey("FootingDepth"))
					infoForm.FootingDepth = Convert.ToSingle(dp.JobInfo["FootingDepth"]);
				else
					infoForm.FootingDepth = Footing.StandardDepth;
				// べた基礎
				if(infoForm.FootingType == "べた基礎")
				{
					// 床面からの高さ
					if(dp.JobInfo.ContainsKey("SlabLevel"))
						infoForm.SlabLevel = Convert.ToSingle(dp.JobInfo["SlabLevel"]);
					else
						infoForm.SlabLevel = Slab.StandardLevel;
					// スラブ厚さ
					if(dp.JobInfo.ContainsKey("SlabThickness"))
						infoForm.SlabThickness = Convert.ToSingle(dp.JobInfo["SlabThickness"]);
					else
						infoForm.SlabThickness = Slab.StandardThickness;
				}
				// 布基礎
				else
				{
					// 基礎梁上端から床板下端までの高さ
					if(dp.JobInfo.ContainsKey("BaseThickness"))
						infoForm.BaseThickness = Convert.ToSingle(dp.JobInfo["BaseThickness"]);
					else
						infoForm.BaseThickness = Footing.StandardBaseThickness;
				}
				// あばら筋ﾌｯｸ
				if(dp.JobInfo.ContainsKey("HasStirrupHook"))
					infoForm.HasStirrupHook = true;
				else
				{
					// 新規物件の場合は、既定値を適用する
					if(m_FileName == string.Empty)
						infoForm.HasStirrupHook = Footing.HasStirrupHook;
				}
				// ベース筋定着方向
				if(dp.JobInfo.ContainsKey("HasBaseBarHook"))
					infoForm.HasBaseBarHook = true;
				// コンクリート設計基準強度
				if(dp.JobInfo.ContainsKey("Fc"))
					infoForm.Fc = Convert.ToSingle(dp.JobInfo["Fc"]);
				else
					infoForm.Fc = Footing.Fc;
				// 引張力
				infoForm.ftlSmall = Footing.ftlSmall;
				// These four always come from Footing and never from the job file; the save branch
				// below neither writes them to JobInfo nor reads them back.
				infoForm.ftsSmall = Footing.ftsSmall;
				infoForm.ftlLarge = Footing.ftlLarge;
				infoForm.ftsLarge = Footing.ftsLarge;
				// 風荷重(X方向)
				if(dp.JobInfo.ContainsKey("WindX"))
				{
					// Wind and quake loads use the same '|'-separated format as FloorHeight, and
					// the save branch writes each of them through Fd.GetStringFromFloatArray.
					string[] values = dp.JobInfo["WindX"].ToString().Split('|');
					float[] heights = new float[values.Length];
					for(int i = 0; i < values.Length; i++)
					{
						heights[i] = Convert.ToSingle(values[i]);
					}
					infoForm.WindX = heights;
				}
				// 風荷重(Y方向)
				if(dp.JobInfo.ContainsKey("WindY"))
				{
					// The same parsing for the Y-direction wind load.
					string[] values = dp.JobInfo["WindY"].ToString().Split('|');
					float[] heights = new float[values.Length];
					for(int i = 0; i < values.Length; i++)
					{
						heights[i] = Convert.ToSingle(values[i]);
					}
					infoForm.WindY = heights;
				}
				// 地震荷重(X方向)
				if(dp.JobInfo.ContainsKey("QuakeX"))
				{
					// The same parsing for the X-direction quake load.
					string[] values = dp.JobInfo["QuakeX"].ToString().Split('|');
					float[] heights = new float[values.Length];
					for(int i = 0; i < values.Length; i++)
					{
						heights[i] = Convert.ToSingle(values[i]);
					}
					infoForm.QuakeX = heights;
				}
				// 地震荷重(Y方向)
				if(dp.JobInfo.ContainsKey("QuakeY"))
				{
					// The same parsing for the Y-direction quake load.
					string[] values = dp.JobInfo["QuakeY"].ToString().Split('|');
					float[] heights = new float[values.Length];
					for(int i = 0; i < values.Length; i++)
					{
						heights[i] = Convert.ToSingle(values[i]);
					}
					infoForm.QuakeY = heights;
				}
				// 設計方針
				if(dp.JobInfo.ContainsKey("Policy"))
					infoForm.Policy = dp.JobInfo["Policy"].ToString();
				// 物件情報ﾀﾞｲｱﾛｸﾞを描画ﾊﾟﾈﾙの右上に配置
				infoForm.Location = PointToScreen(new Point(dp.Left + dp.Width - infoForm.Width, dp.Top));
				// Aligns the dialog's right edge with dp's right edge and its top with dp's top,
				// then converts from form to screen coordinates; for example, dp.Left 200,
				// dp.Width 800 and a dialog width of 400 give a client x of 600.
				infoForm.ShowDialog();
				// Flags such as HasPentHouse, HasStirrupHook and HasBaseBarHook are stored by key
				// presence alone, so the reading code checks ContainsKey only and clearing a flag
				// means removing the key.
				if(!infoForm.Cancel)
				{
					// 作業日
					dp.JobInfo.Set("CreationDate", infoForm.CreationDate.ToString("yyyy/MM/dd"));
					// 物件名
					dp.JobInfo.Set("JobTitle", infoForm.JobTitle);
					// 発注者
					dp.JobInfo.Set("Client", infoForm.Client);
					// 建設場所
					dp.JobInfo.Set("BuildAddress", infoForm.BuildAddress);
					// 会社名
					dp.JobInfo.Set("Company", infoForm.Company);
					// 支社名
					dp.JobInfo.Set("Office", infoForm.Office);
					// 担当者名
					dp.JobInfo.Set("Staff", infoForm.Staff);
					// 建築担当者名
					dp.JobInfo.Set("Architect", infoForm.Architect);
					// 図面のﾀｲﾄﾙ
					dp.JobInfo.Set("Title", infoForm.Title);
					// 図面の大きさ
					dp.JobInfo.Set("DrawingAreaX", infoForm.DrawingArea.Width.ToString());
					// Width and height go into two keys, and the reading side uses them only when
					// both are present.
					dp.JobInfo.Set("DrawingAreaY", infoForm.DrawingArea.Height.ToString());
					// 基礎伏図の割付ﾋﾟｯﾁ
					dp.JobInfo.Set("GridPitch", infoForm.GridPitch);
					// ﾒﾓ
					if(infoForm.Memo != string.Empty)
						dp.JobInfo.Set("Memo", infoForm.Memo);
					else
						dp.JobInfo.Remove("Memo");
					// 構造種別
					dp.JobInfo.Set("Construction", infoForm.Construction);
					// 建物構造
					dp.JobInfo.Set("Structure", infoForm.Structure);
					// 建物規模
					dp.JobInfo.Set("BuildSize", infoForm.BuildSize);
					// 塔屋有無
					if(infoForm.HasPentHouse)
						dp.JobInfo.Set("HasPentHouse", true);
					else
						dp.JobInfo.Remove("HasPentHouse");
					// 建物地域
					dp.JobInfo.Set("BuildRegion", infoForm.BuildRegion);
					// 法22条区域区分
					dp.JobInfo.Set("FireProof", infoForm.FireProof);
					// 地震ｿﾞｰﾝ係数
					dp.JobInfo.Set("QuakeZoneCoef", infoForm.QuakeZoneCoef);
					// 建物立地
					dp.JobInfo.Set("Roughness", infoForm.Roughness);
					// 基準風速
					dp.JobInfo.Set("WindSpeed", infoForm.WindSpeed);
					// 建物高さ
					dp.JobInfo.Set("MaxHeight", infoForm.MaxHeight);
					// 軒高
					dp.JobInfo.Set("EaveHeight", infoForm.EaveHeight);
					// 階高(1階～)
					dp.JobInfo.Set("FloorHeight", Fd.GetStringFromFloatArray(infoForm.FloorHeight));
					// 地上部分
					dp.JobInfo.Set("FloorLevel", infoForm.FloorLevel);
					// 延べ床面積
					dp.JobInfo.Set("TotalArea", infoForm.TotalArea);
					// 壁構造
					if(infoForm.Structure == "壁構造")
					{
						// 壁高さ
						dp.JobInfo.Set("WallHeight", infoForm.WallHeight);
						// 壁の立ち上がり位置
						dp.JobInfo.Set("Inflection", infoForm.Inflection);
					}
					else
					{
						// Removing keys that do not apply to the chosen structure means a later
						// switch back finds no key and falls back to the dialog's defaults instead
						// of old values.
						dp.JobInfo.Remove("WallHeight");
						dp.JobInfo.Remove("Inflection");
					}
					// ｽﾊﾟﾝ表使用
					if(infoForm.Structure == "ｽﾊﾟﾝ表使用")
					{
						// 使用されている積雪荷重
						dp.JobInfo.Set("SnowSpec", infoForm.SnowSpec);
						// 使用されている建物仕様
						dp.JobInfo.Set("BuildSpec", infoForm.BuildSpec);
					}
					else
					{
						// The same removal rule applies to the span-table keys when another
						// structure is chosen.
						dp.JobInfo.Remove("SnowSpec");
						dp.JobInfo.Remove("BuildSpec");
					}
					// 地盤種別
					dp.JobInfo.Set("SoilType", infoForm.SoilType);
					// 基礎種別
					dp.JobInfo.Set("FootingType", infoForm.FootingType);
					// 地盤許容応力度
					dp.JobInfo.Set("SoilCapacity", infoForm.SoilCapacity);
					// 基礎高さ
					dp.JobInfo.Set("FootingHeight", infoForm.FootingHeight);
					// 根入れ深さ
					dp.JobInfo.Set("FootingDepth", infoForm.FootingDepth);
					// べた基礎
					if(infoForm.FootingType == "べた基礎")
					{
						// 床面からの高さ
						dp.JobInfo.Set("SlabLevel", infoForm.SlabLevel);
						// スラブ厚さ
						dp.JobInfo.Set("SlabThickness", infoForm.SlabThickness);
						// 基礎梁上端から床板下端までの高さ
						dp.JobInfo.Remove("BaseThickness");
					}
					// 布基礎
					else
					{
						// 基礎梁上端から床板下端までの高さ
						dp.JobInfo.Set("BaseThickness", infoForm.BaseThickness);
						// 床面からの高さ、スラブ厚さ
						dp.JobInfo.Remove("SlabLevel");
						// Each foundation type removes the other type's keys, so only one set of
						// foundation dimensions stays in JobInfo at a time.
						dp.JobInfo.Remove("SlabThickness");
					}
					// あばら筋ﾌｯｸ
					if(infoForm.HasStirrupHook)
						dp.JobInfo.Set("HasStirrupHook", true);
					else
						dp.JobInfo.Remove("HasStirrupHook");
					// ベース筋定着方向
					if(infoForm.HasBaseBarHook)
						dp.JobInfo.Set("HasBaseBarHook", true);
					else
						dp.JobInfo.Remove("HasBaseBarHook");
					// コンクリート設計基準強度
					dp.JobInfo.Set("Fc", infoForm.Fc);
					// 地震荷重(X方向)
					dp.JobInfo.Set("QuakeX", Fd.GetStringFromFloatArray(infoForm.QuakeX));
					// 地震荷重(Y方向)
					dp.JobInfo.Set("QuakeY", Fd.GetStringFromFloatArray(infoForm.QuakeY));
					// 風荷重(X方向)
					dp.JobInfo.Set("WindX", Fd.GetStringFromFloatArray(infoForm.WindX));
					// 風荷重(Y方向)
					dp.JobInfo.Set("WindY", Fd.GetStringFromFloatArray(infoForm.WindY));
					// 設計方針
					dp.JobInfo.Set("Policy", infoForm.Policy);
					// 図面の大きさが変更された場合は基準線を描き直す
					if(infoForm.DrawingAreaChanged)
						RedrawBaseLine(infoForm.DrawingArea);
					// 設定値を反映
					m_Fd.CreationDate		= infoForm.CreationDate;
					// JobInfo is updated first and m_Fd second, and the settings object follows
					// field by field.
					m_Fd.JobTitle			= infoForm.JobTitle;
					m_Fd.Client				= infoForm.Client;
					m_Fd.BuildAddress		= infoForm.BuildAddress ;
					m_Fd.Company			= infoForm.Company;
					m_Fd.Office				= infoForm.Office;
					m_Fd.Staff				= infoForm.Staff;
					m_Fd.Architect			= infoForm.Architect;
					m_Fd.Title				= infoForm.Title;
					m_Fd.DrawingArea		= infoForm.DrawingArea;
					m_Fd.GridPitch			= infoForm.GridPitch;
					m_Fd.Memo				= infoForm.Memo;
					m_Fd.Construction		= infoForm.Construction;
					m_Fd.Structure			= infoForm.Structure;
					m_Fd.BuildSize			= infoForm.BuildSize;
					m_Fd.HasPentHouse		= infoForm.HasPentHouse;
					m_Fd.BuildRegion		= infoForm.BuildRegion;
					m_Fd.FireProof			= infoForm.FireProof;
					m_Fd.QuakeZoneCoef		= infoForm.QuakeZoneCoef;
					m_Fd.Roughness			= infoForm.Roughness;
					m_Fd.WindSpeed			= infoForm.WindSpeed;
					m_Fd.MaxHeight			= infoForm.MaxHeight;
					m_Fd.EaveHeight			= infoForm.EaveHeight;
					m_Fd.FloorHeight		= infoForm.FloorHeight;
					m_Fd.FloorLevel			= infoForm.FloorLevel;
					m_Fd.TotalArea			= infoForm.TotalArea;
					// Unlike JobInfo, m_Fd keeps its previous WallHeight, Inflection, SnowSpec and
					// BuildSpec when the structure does not use them, because nothing is cleared
					// here.
					if(infoForm.Structure	== "壁構造")
					{
						m_Fd.WallHeight			= infoForm.WallHeight;
						m_Fd.Inflection			= infoForm.Inflection;
					}
					else if(infoForm.Structure	== "ｽﾊﾟﾝ表使用")
					{
						// Assigned only for the span-table structure, which matches the keys
						// written to JobInfo above.
						m_Fd.SnowSpec			= infoForm.SnowSpec;
						m_Fd.BuildSpec			= infoForm.BuildSpec;
					}
					// The foundation settings go to Footing and Slab rather than m_Fd; the same
					// members serve as the defaults the loading code falls back to on the next
					// open.
					Footing.SoilType		= infoForm.SoilType;
					Footing.FootingType		= infoForm.FootingType;
					Footing.SoilCapacity	= infoForm.SoilCapacity;
					Footing.StandardHeight	= infoForm.FootingHeight;
					Footing.StandardDepth	= infoForm.FootingDepth;
					// Only the active foundation type's dimensions are copied; the other type's
					// defaults keep their current values.
					if(infoForm.FootingType == "べた基礎")
					{
						Slab.StandardLevel		= infoForm.SlabLevel;
						Slab.StandardThickness	= infoForm.SlabThickness;
					}
					else
						Footing.StandardBaseThickness	= infoForm.BaseThickness;
					// Both hook flags are copied on every save, so a false in the dialog also
					// clears the Footing default.
					Footing.HasStirrupHook	= infoForm.HasStirrupHook;
					Footing.HasBaseBarHook	= infoForm.HasBaseBarHook;
					Footing.Fc				= infoForm.Fc;
					// The load arrays and every other setting are assigned before AddQuake and
					// AddWind run, so those calls see the dialog's values.
					m_Fd.QuakeX				= infoForm.QuakeX;
					m_Fd.QuakeY				= infoForm.QuakeY;
					m_Fd.WindX				= infoForm.WindX;
					m_Fd.WindY				= infoForm.WindY;
					m_Fd.Policy				= infoForm.Policy;
					m_Fd.AddQuake();
					m_Fd.AddWind();
					// ｽﾊﾟﾝ表使用時のみ位置指定ﾎﾞﾀﾝを使用可能とする
					rdoLocation.Enabled = m_Fd.UseSpanTable;
					chkLocation.Enabled = m_Fd.UseSpanTable;
				}
			}
			catch(Exception ex)
			{
				// An exception part-way through the save branch leaves JobInfo, m_Fd and Footing
				// partly updated, since nothing is rolled back.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Null when the frmInfo constructor itself threw.
				if(infoForm != null)
					infoForm.Dispose();
				// Restores the cursor set at the start on every path.
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region "荷重ﾌｧｲﾙ登録ダイアログ表示メニュー"
		/// <summary>
		/// 荷重ﾌｧｲﾙ登録ダイアログ表示メニュー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuLoad_Click(object sender, System.EventArgs e)
		{
			// Declared outside try so finally can dispose it on every path, including the early
			// returns.
			frmLoad lForm = null;
			try
			{
				// The load file name comes from the job file name, so a job must be saved first;
				// the method returns before any cursor change or dialog.
				if(!File.Exists(m_FileName))
				{
					MessageBox.Show("ﾃﾞｰﾀを保存して下さい。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				Cursor = Cursors.WaitCursor;
				// 作業ﾌｧｲﾙと同じ名称でｶﾚﾝﾄ物件ﾌｫﾙﾀﾞ中の荷重ﾌｧｲﾙの名称生成
				string	prevFile = string.Empty;
				// The match ignores case because it compares against the upper-cased name; for
				// example "C:\Jobs\A.ftd.xml" becomes "C:\Jobs\A.Load.xml". If there is no match,
				// prevFile stays empty.
				int		idx = m_FileName.ToUpper().IndexOf(".FTD.XML");
				if(idx != -1)
					prevFile = m_FileName.Substring(0, idx) + ".Load.xml";
				// 荷重ﾌｧｲﾙ制御ﾀﾞｲｱﾛｸﾞ
				lForm = new frmLoad(m_Fd, prevFile);
				// 荷重ﾌｧｲﾙ制御ﾀﾞｲｱﾛｸﾞを描画ﾊﾟﾈﾙの右上に配置
				lForm.Location = PointToScreen(new Point(dp.Left + dp.Width - lForm.Width, dp.Top));
				// Shown modally; its tables are read only after it closes and before finally
				// disposes it.
				lForm.ShowDialog();
				// Cancel skips both the overwrite prompt and the write.
				if(!lForm.Cancel)
				{
					// An existing load file needs confirmation; answering No returns with m_Fd's
					// tables unchanged.
					if(File.Exists(prevFile))
					{
						DialogResult dr = MessageBox.Show("ｶﾚﾝﾄ物件ﾌｫﾙﾀﾞの荷重ﾌｧｲﾙを上書きします。\nよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if(dr == DialogResult.No)
							return;
					}
					// ﾌｧｲﾙに書き込む前に積雪荷重のメンバ変数を更新しておく
					for(int i = 0; i < m_Fd.SnowLoadTable.Rows.Count; i++)
					{
						// This reads m_Fd.SnowLoadTable as it stands before lForm's copies are
						// assigned below. Rows match on the exact F_Item text, and rows that match
						// none of the five items are ignored.
						DataRow dr = m_Fd.SnowLoadTable.Rows[i];
						string item = dr["F_Item"].ToString();
						if(item == "垂直積雪量(cm)") m_Fd.SnowDepth = Convert.ToSingle(dr["F_Value"]);
						else if(item == "単位荷重(N/cm/m2)") m_Fd.SnowWeight = Convert.ToSingle(dr["F_Value"]);
						else if(item == "屋根勾配(/10)") m_Fd.RoofPitchForSnow = Convert.ToSingle(dr["F_Value"]);
						else if(item == "長期積雪の低減率(%)") m_Fd.LongDecreasingForSnow = Convert.ToSingle(dr["F_Value"]);
						else if(item == "短期積雪の低減率(%)") m_Fd.ShortDecreasingForSnow = Convert.ToSingle(dr["F_Value"]);
					}
					// DataTable.Copy copies both structure and rows, so m_Fd keeps its own tables
					// after lForm is disposed in finally.
					m_Fd.DeadLoadTable	= lForm.DeadLoadTable.Copy();
					m_Fd.LiveLoadTable	= lForm.LiveLoadTable.Copy();
					m_Fd.SnowLoadTable	= lForm.SnowLoadTable.Copy();
					// Written only after all three tables are replaced, so the file holds the
					// dialog's dead, live and snow loads.
					m_Fd.WriteLoadTable(prevFile);
				}
			}
			catch(Exception ex)
			{
				// Errors in parsing, copying or writing are reported here and not rethrown.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Null on the early return or when construction failed.
				if(lForm != null)
					lForm.Dispose();
				// Restores the cursor set before the dialog.
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region "ﾗｲｾﾝｽ登録ﾌｫｰﾑ"
		/// <summary>
		/// ﾗｲｾﾝｽｷｰ登録ダイアログ表示
		/// </summary>
		private void mnuLicenseKey_Click(object sender, System.EventArgs e)
		{
			// Declared outside try so finally can dispose it.
			frmLicenseKey	licenseKeyForm = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				licenseKeyForm = new frmLicenseKey();
				// Launched and the current SerialCode are set before ShowDialog so the dialog
				// opens with them.
				licenseKeyForm.Launched = true;
				licenseKeyForm.SerialCode = Fd.SerialCode;
				licenseKeyForm.ShowDialog();
				if(!licenseKeyForm.Cancel)
				{
					// Hidden first so an earlier reminder does not stay visible once a new key
					// moves the expiry further out.
					tslRemain.Visible = false;
					Fd.ExpirationDate = licenseKeyForm.ExpirationDate;
					// The int cast truncates toward zero; for example, 9.5 days gives 9. The
					// reminder shows only for 0 to 30 days, so keys that have expired or that run
					// longer leave it hidden.
					TimeSpan ts = Fd.ExpirationDate - DateTime.Today;
					int days = (int)ts.TotalDays;
					if(0 <= days && days < 31)
					{
						tslRemain.Visible = true;
						tslRemain.Text = "ﾗｲｾﾝｽｷｰ有効期限まで残り" + days.ToString() + "日";
					}
				}
			}
			catch(Exception ex)
			{
				// Errors from the dialog or the date arithmetic are shown and not rethrown.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Null when construction failed.
				if(licenseKeyForm != null)
					licenseKeyForm.Dispose();
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region "ｺﾝﾌｨｸﾞ登録"
		/// <summary>
		/// ﾕｰｻﾞ 固有ﾃﾞｰﾀ登録ダイアログ表示
		/// </summary>
		private void mnuConfig_Click(object sender, System.EventArgs e)
		{
			// Declared outside try so finally can dispose it.
			frmConfig configForm = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				// Every field is copied from m_Fd into the dialog, so it opens showing the current
				// configuration.
				configForm = new frmConfig();
				configForm.CompanyName = m_Fd.MyCompanyName;
				configForm.CompanyAddress = m_Fd.MyCompanyAddress;
				configForm.CompanyPhone = m_Fd.MyCompanyPhone;
				configForm.CompanyUrl = m_Fd.MyCompanyUrl;
				configForm.User	= m_Fd.MyName;
				configForm.OfficeInfo		= m_Fd.MyOfficeInfo;
				configForm.ArchitectInfo	= m_Fd.MyArchitectInfo;
				configForm.JobFolder		= m_Fd.JobFolder;
				configForm.DrawingFrameFolder = m_Fd.DrawingFrameFolder;
				configForm.Cad = m_Fd.Cad;
				configForm.ShowDialog();
				// On Cancel nothing is copied back or written, so m_Fd and the stored
				// configuration stay as they were.
				if(!configForm.Cancel)
				{
					m_Fd.MyCompanyName = configForm.CompanyName;
					m_Fd.MyCompanyAddress = configForm.CompanyAddress;
					m_Fd.MyCompanyPhone	= configForm.CompanyPhone;
					m_Fd.MyCompanyUrl = configForm.CompanyUrl;
					m_Fd.MyName = configForm.User ;
					m_Fd.MyCompanyUrl = configForm.CompanyUrl;
					m_Fd.MyCompanyUrl = configForm.CompanyUrl;
					m_Fd.JobFolder = configForm.JobFolder;
					m_Fd.MyOfficeInfo = configForm.OfficeInfo;
					m_Fd.MyArchitectInfo = configForm.ArchitectInfo;
					m_Fd.JobFolder = configForm.JobFolder;
					m_Fd.DrawingFrameFolder = configForm.DrawingFrameFolder;
					m_Fd.Cad = configForm.Cad;
					// WriteConfig runs only after every field has been assigned, so the saved
					// configuration reflects the whole dialog.
					m_Fd.WriteConfig();
				}
			}
			catch(Exception ex)
			{
				// A failure in WriteConfig leaves m_Fd already updated in memory, since the
				// assignments above have run.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				if(configForm != null)
					configForm.Dispose();
				// Restores the cursor on every exit path.
				Cursor = Cursors.Default;
			}
		}
		#endregion
	}
}
