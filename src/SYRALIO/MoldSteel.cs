using System;
using System.Drawing;
using System.Data;
using System.Text;
using Microsoft.VisualBasic;

namespace SYRALIO
{
	/// <summary>
	/// The class is not partial, so every field and method it uses is declared here. One instance
	/// holds both one member's section values and the drawing settings. GetZxe creates further
	/// instances internally, and each of them runs its own table lookup in its constructor.
	/// </summary>
	public class MoldSteel
	{
		/// <summary>
		/// Appended to exception messages as "(MoldSteel.Method)", so a rethrown
		/// ApplicationException says which method failed; the wrappers that rethrow with ex.Message
		/// keep that suffix from the inner call.
		/// </summary>
		private string m_ClassName = "MoldSteel";

		// 定数
		private static float m_BoardWeight9  =  5.4F;	// 石膏ボード9mm重量
		private static float m_BoardWeight12 =  7.2F;	// 石膏ボード12mm重量
		private static float m_BoardWeight15 =  9.0F;	// 石膏ボード15mm重量

		// 型鋼マスタ
		private DataTable m_MoldSteelTable = null;
		// 間柱マスタ
		private DataTable m_OpeningStudTable = null;
		// 楣マスタ
		private DataTable m_LintelTable = null;
		// 胎縁マスタ
		private DataTable m_TaifuTable = null;
		// 柱マスタ
		private DataTable m_ColumnTable = null;
		// 金物マスタ
		private DataTable m_HardwareTable = null;

		// 図形クラス
		private Drawing m_Drawing = null;
		// 部材データ
		private string m_Layer = String.Empty;				// レイヤ名
		/// <summary>
		/// Line-type name passed to AddLine by the overloads that take no lineType argument.
		/// DrawSVofLC uses the HIDDEN type instead for its optional inner lines.
		/// </summary>
		private string m_LineType = String.Empty;			// 線種名
		/// <summary>
		/// Element number passed as the first AddLine argument by the non-colour drawing paths; it
		/// stays -1 until Index is set. Most colour overloads pass the colour in its place and
		/// never read this field.
		/// </summary>
		private int m_Index = -1;							// 要素番号
		// 描画オプションデータ
		private bool m_DrawSlash = true;					// true=室内部分にスラッシュ，false=しない
		/// <summary>
		/// Read only by DrawSVofLC. When it is true, inner lip lines that are not drawn solid are
		/// added in the HIDDEN line type; when it is false they are left out entirely.
		/// </summary>
		private bool m_ShowHidden = false;					// true=部材記号を見せない，false=見せる
		// クエリデータ
		private string m_Group = String.Empty;
		/// <summary>
		/// Name used in the F_Member filter. When a row matches, SetData replaces it with the
		/// stored spelling; the Member setter replaces it without any table lookup.
		/// </summary>
		private string m_Member = String.Empty;
		/// <summary>
		/// This name and the inner one below are matched together against F_OuterMember and
		/// F_InnerMember by SetTaifuData; neither is read by SetData.
		/// </summary>
		private string m_OuterMember = String.Empty;
		private string m_InnerMember = String.Empty;
		/// <summary>
		/// Code parsed from the name and set only by the Member setter, so an instance built by a
		/// constructor reports an empty Type until Member is assigned.
		/// </summary>
		private string m_Type = String.Empty;
		/// <summary>
		/// Scale factor applied to sizes in the section (DrawSof…) views and to the elevation
		/// hole-down symbol. Most plan and elevation outlines use unscaled sizes. At 1.0 the drawn
		/// sizes equal the parsed ones.
		/// </summary>
		private float m_Ratio = 1.0F;
		/// <summary>
		/// Nothing in the class writes this field after initialisation, so GetZxe always multiplies
		/// by 280 in its moment term.
		/// </summary>
		private float m_F = 280.0F;							// 許容値[N/mm2]
		// 型鋼データテーブル
		private float m_h = 0.0F;							// h  寸法[mm]
		/// <summary>
		/// Together with m_h, filled from F_h and F_b by the mold-steel branch of SetData, or
		/// parsed from the name by the Member and Size setters. Size reports b as Width and h as
		/// Height.
		/// </summary>
		private float m_b = 0.0F;							// b  寸法[mm]
		/// <summary>
		/// Read only when the F_c cell is numeric, so a blank or DBNull cell leaves the previous
		/// value (0 for a new instance) instead of throwing.
		/// </summary>
		private float m_c = 0.0F;							// c  寸法[mm]
		/// <summary>
		/// Every table branch of SetData and also SetTaifuData fills this field, unlike most
		/// others, so it reflects whichever lookup ran last.
		/// </summary>
		private float m_w = 0.0F;							// 胴縁加算値[mm]
		/// <summary>
		/// GetZxe reads t of the last part of a combined name and adds it twice to the first part's
		/// h when it forms its lever arm.
		/// </summary>
		private float m_t = 0.0F;							// t  板厚[mm]
		/// <summary>
		/// Filled only from the mold-steel table. GetZxe uses A of the last part in both its
		/// full-section inertia and its static moment.
		/// </summary>
		private float m_A = 0.0F;							// A  断面積[cm2]
		/// <summary>
		/// Filled by all four SetData branches. GetZxe multiplies the first part's value by 20000
		/// in the full-section inertia.
		/// </summary>
		private float m_Ix = 0.0F;							// Ix X軸の断面二次モーメント[cm4]
		/// <summary>
		/// Filled from the mold-steel table or, for an outer/inner pair, from the taifu table.
		/// </summary>
		private float m_Iy = 0.0F;							// Iy x軸の断面二次モーメント[cm4]
		/// <summary>
		/// Loaded from column F_rx, not F_ix.
		/// </summary>
		private float m_ix = 0.0F;							// ix X軸の断面二次半径[cm]
		/// <summary>
		/// Loaded from column F_ry, not F_iy.
		/// </summary>
		private float m_iy = 0.0F;							// iy Y軸の断面二次半径[cm]
		/// <summary>
		/// GetZxe uses the last part's Ae in its returned value, weighted by the slip factor x.
		/// </summary>
		private float m_Ae = 0.0F;							// Ae 圧縮時の有効断面積[cm2]
		/// <summary>
		/// Only the mold-steel table supplies this value. A part found in another table keeps 0 in
		/// a fresh instance, and the first term of GetZxe's result then drops out.
		/// </summary>
		private float m_Ixe = 0.0F;							// Ixe 圧縮時のX軸の有効断面二次モーメント[cm4]
		private float m_Iye = 0.0F;							// Iye 圧縮時のY軸の有効断面二次モーメント[cm4]
		/// <summary>
		/// Filled by all four SetData branches.
		/// </summary>
		private float m_Zxe = 0.0F;							// Zxe 圧縮時の断面係数[cm3]
		/// <summary>
		/// Filled from the mold-steel table or the taifu table.
		/// </summary>
		private float m_Zye = 0.0F;							// Zye 圧縮時の断面係数[cm3]
		// 楣データテーブル
        private float m_As = 0.0F;							// As せん断断面積[cm2]
        /// <summary>
        /// Like m_As above it, this is filled only by the lintel branch of SetData or by
        /// SetTaifuData.
        /// </summary>
        private float m_fs = 0.0F;							// fs たわみ[mm]
		// 間柱【開口部データ】
		private int m_NofScrew48 = 0;                       // 44.5mmの間柱の打ち止ネジ数量
		

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MoldSteel()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="member">部材名</param>
		/// <param name="moldSteelTable">型鋼マスタ</param>
		public MoldSteel( string member, DataTable moldSteelTable )
		{
			// SetData runs last so the lookup sees the name and table just stored. With only the
			// mold-steel table, a name found nowhere leaves every section value at 0 and raises no
			// error.
			this.m_Member = member;
			this.m_MoldSteelTable = moldSteelTable;
			SetData();
		}

		/// <summary>
		/// コンストラクタ（軸組作図用）
		/// </summary>
		/// <param name="member">部材名</param>
		/// <param name="moldSteelTable">型鋼マスタ</param>
		/// <param name="openingStudTable">間柱マスタ</param>
		/// <param name="lintelTable">楣マスタ</param>
		/// <param name="columnTable">柱マスタ</param>
		public MoldSteel( string member, DataTable moldSteelTable, DataTable openingStudTable, DataTable lintelTable, DataTable columnTable )
		{
			// All four tables are kept so SetData can fall through them in order, and so GetZxe
			// can build its part instances against the same tables.
			this.m_Member = member;
			this.m_MoldSteelTable = moldSteelTable;
			this.m_OpeningStudTable = openingStudTable;
			this.m_LintelTable = lintelTable;
			this.m_ColumnTable = columnTable;
			SetData();
		}

		/// <summary>
		/// コンストラクタ（伏図作図用）
		/// </summary>
		/// <param name="outerMember">外胎縁部材</param>
		/// <param name="innerMember">内胎縁部材</param>
		/// <param name="taifuTable">胎縁マスタ</param>
		public MoldSteel( string outerMember, string innerMember, DataTable taifuTable )
		{
			// Only the pair table is stored, so SetData finds nothing if called later, and
			// m_Member stays empty unless the Member setter is used.
			this.m_OuterMember = outerMember;
			this.m_InnerMember = innerMember;
			this.m_TaifuTable = taifuTable;
			SetTaifuData();
		}

		/// <summary>
		/// プロパティ
		/// </summary>
		public Drawing Drawing
		{
			// Target for every overload that takes no Drawing argument. If it is still null when a
			// figure is added, the NullReferenceException comes back wrapped in
			// ApplicationException.
			get { return this.m_Drawing; }
			set { this.m_Drawing = value; }
		}

		/// <summary>
		/// Layer and LineType below are defaults only for the overloads that take no layer or
		/// lineType; overloads given explicit values ignore them.
		/// </summary>
		public string Layer
		{
			get { return this.m_Layer; }
			set { this.m_Layer = value; }
		}

		public string LineType
		{
			get { return this.m_LineType; }
			set { this.m_LineType = value; }
		}

		/// <summary>
		/// Write-only. DrawSofLC and DrawSofB check it before adding slash or cross lines; it
		/// defaults to true.
		/// </summary>
		public bool DrawSlash
		{
			set
			{
				this.m_DrawSlash = value;
			}
		}

		/// <summary>
		/// Write-only switch, read only by DrawSVofLC.
		/// </summary>
		public bool ShowHidden
		{
			set
			{
				this.m_ShowHidden = value;
			}
		}

		/// <summary>
		/// Write-only; it must be set before drawing so AddLine receives the intended element
		/// number.
		/// </summary>
		public int Index
		{
			set
			{
				this.m_Index = value;
			}
		}

		/// <summary>
		/// Setting it changes only h and b. Type, Group and every table-loaded value stay as they
		/// were.
		/// </summary>
		public SizeF Size
		{
			get { return new SizeF( this.m_b, this.m_h ); }
			set
			{
				this.m_h = value.Height;
				this.m_b = value.Width;
			}
		}

		/// <summary>
		/// Stays empty until a row matches in the mold-steel table, the lintel table or the taifu
		/// table. The opening-stud and column branches of SetData do not set it.
		/// </summary>
		public string Group
		{
			get { return this.m_Group; }
		}

		/// <summary>
		/// The getter returns the stored spelling when SetData matched a row. The match follows the
		/// table's CaseSensitive setting (false by default), so an input of "89cn10" can match
		/// "89CN10", and the getter then returns "89CN10".
		/// </summary>
		public string Member
		{
			get { return this.m_Member; }
			// The setter parses the name only: it refreshes Type, h and b through GetType and
			// GetSize and leaves every table-loaded value and Group untouched; SetData must run
			// afterwards if those have to follow. A name that GetSize rejects sets h and b to 0.
			set
			{	// 部材ごとに設定した正式名
				this.m_Member = value;
				this.m_Type = GetType( m_Member );
				SizeF size = GetSize( m_Member );
				this.m_h = size.Height;
				this.m_b = size.Width;
			}
		}

		/// <summary>
		/// Changing OuterMember or InnerMember does not rerun SetTaifuData; that call is needed to
		/// reload the pair values.
		/// </summary>
		public string OuterMember
		{
			get { return this.m_OuterMember; }
			set { this.m_OuterMember = value; }
		}

		public string InnerMember
		{
			get { return this.m_InnerMember; }
			set { this.m_InnerMember = value; }
		}

		/// <summary>
		/// Empty unless it has been set through the Member setter.
		/// </summary>
		public string Type
		{
			get { return this.m_Type; }
		}

		public float Ratio
		{
			get { return this.m_Ratio; }
			set { this.m_Ratio = value; }
		}

		/// <summary>
		/// The read-only accessors from here to fs return fields filled by SetData, SetTaifuData or
		/// the Member and Size setters. None of them is recomputed from the others.
		/// </summary>
		public float h
		{
			get { return this.m_h; }
		}

		public float b
		{
			get { return this.m_b; }
		}

		public float c
		{
			get { return this.m_c; }
		}

		public float w
		{
			get { return this.m_w; }
		}

		public float t
		{
			get { return this.m_t; }
		}

		public float A
		{
			get { return this.m_A; }
		}

		/// <summary> X軸の断面二次モーメント </summary>
		public float Ix
		{
			get { return this.m_Ix; }
		}

		/// <summary> Y軸の断面二次モーメント </summary>
		public float Iy
		{
			get { return this.m_Iy; }
		}

		public float ix
		{
			get { return this.m_ix; }
		}

		public float iy
		{
			get { return this.m_iy; }
		}

		public float Ae
		{
			get { return this.m_Ae; }
		}

		public float Ixe
		{
			get { return this.m_Ixe; }
		}

		public float Iye
		{
			get { return this.m_Iye; }
		}

		public float Zxe
		{
			get { return this.m_Zxe; }
		}

		public float Zye
		{
			get { return this.m_Zye; }
		}

		public float As
		{
			get { return this.m_As; }
		}

		public float fs
		{
			get { return this.m_fs; }
		}
		/// <summary>
		/// Loaded from F_NofScrew48 only by the lintel branch of SetData or by SetTaifuData.
		/// </summary>
		public int NofScrew48
		{
			get { return this.m_NofScrew48; }
		}

		/// <summary>
		/// Static, so callers can read the board weights without an instance; nothing in the class
		/// changes them.
		/// </summary>
		public static float BoardWeight9
		{
			get { return m_BoardWeight9; }
		}

		public static float BoardWeight12
		{
			get { return m_BoardWeight12; }
		}

		public static float BoardWeight15
		{
			get { return m_BoardWeight15; }
		}

		/// <summary>
		/// 型鋼データを設定します
		/// </summary>
		public void SetData()
		{
			// Tries the tables in a fixed order (mold steel, opening stud, lintel, column) and
			// stops at the first one with a row whose F_Member equals the name; the ret flag
			// carries that result across the blocks. Each table fills only the columns it has, so
			// fields it lacks keep their previous values. A null table is skipped, and no match
			// anywhere leaves the object unchanged without error.
			try
			{
				bool ret = false;

				// 型鋼マスタから該当部材を取得する
				if( !ret )
				{
					if( m_MoldSteelTable != null )
					{
						// The name is placed between single quotes in the filter text, so a name
						// containing a quote makes the expression unparsable, and Select throws
						// into the catch below.
						string expression = "F_Member = '" + m_Member + "'";
						// Only rows[0] is read; when several rows share the name, the first one
						// returned wins.
						DataRow[] rows = this.m_MoldSteelTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
						if( rows.Length != 0 )
						{
							m_Group = rows[0]["F_Group"].ToString();
							// Replaces the query name with the table's spelling, so Member reports
							// the stored form from now on.
							m_Member = rows[0]["F_Member"].ToString();
							m_h = Convert.ToSingle( rows[0]["F_h"] );
							m_b = Convert.ToSingle( rows[0]["F_b"] );
                            // Information.IsNumeric is false for DBNull and blank text, so this
                            // column alone may be empty; any other empty cell makes
                            // Convert.ToSingle throw InvalidCastException.
                            if (Information.IsNumeric(rows[0]["F_c"]))
                                m_c = Convert.ToSingle(rows[0]["F_c"]);
							m_w = Convert.ToSingle( rows[0]["F_w"] );
							m_t = Convert.ToSingle( rows[0]["F_t"] );
							m_A = Convert.ToSingle( rows[0]["F_A"] );
							m_Ix = Convert.ToSingle( rows[0]["F_Ix"] );
							m_Iy = Convert.ToSingle( rows[0]["F_Iy"] );
							// The radius fields come from columns F_rx and F_ry.
							m_ix = Convert.ToSingle( rows[0]["F_rx"] );
							m_iy = Convert.ToSingle( rows[0]["F_ry"] );
							m_Ae = Convert.ToSingle( rows[0]["F_Ae"] );
							m_Ixe = Convert.ToSingle( rows[0]["F_Ixe"] );
							m_Iye = Convert.ToSingle( rows[0]["F_Iye"] );
							m_Zxe = Convert.ToSingle( rows[0]["F_Zxe"] );
							m_Zye = Convert.ToSingle( rows[0]["F_Zye"] );
							ret = true;
						}
					}
				}

				// 間柱マスタから該当部材を取得する
				if( !ret )
				{
					if( m_OpeningStudTable != null )
					{
						string expression = "F_Member = '" + m_Member + "'";
						DataRow[] rows = this.m_OpeningStudTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
						if( rows.Length != 0 )
						{
							// This branch reads no F_Group, F_b, F_A or F_Ixe columns, so Group,
							// b, A and Ixe keep their earlier values.
							m_Member = rows[0]["F_Member"].ToString();
							m_h = Convert.ToSingle( rows[0]["F_h"] );
							m_w = Convert.ToSingle( rows[0]["F_w"] );
							m_t = Convert.ToSingle( rows[0]["F_t"] );
							m_Ix = Convert.ToSingle( rows[0]["F_Ix"] );
							m_ix = Convert.ToSingle( rows[0]["F_rx"] );
							m_Ae = Convert.ToSingle( rows[0]["F_Ae"] );
							m_Zxe = Convert.ToSingle( rows[0]["F_Zxe"] );
							ret = true;
						}
					}
				}

				// 楣マスタから該当部材を取得する
				if( !ret )
				{
					if( m_LintelTable != null )
					{
						string expression = "F_Member = '" + m_Member + "'";
						DataRow[] rows = this.m_LintelTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
						if( rows.Length != 0 )
						{
							// Lintel rows supply no h, b or t, so the lever arm that GetZxe builds
							// for a lintel part rests on those fields' earlier values (0 in a
							// fresh instance).
							m_Group = rows[0]["F_Group"].ToString();
							m_Member = rows[0]["F_Member"].ToString();
							m_w = Convert.ToSingle( rows[0]["F_w"] );
							m_As = Convert.ToSingle( rows[0]["F_As"] );
							m_Ix = Convert.ToSingle( rows[0]["F_Ix"] );
							m_Zxe = Convert.ToSingle( rows[0]["F_Zxe"] );
							m_fs = Convert.ToSingle( rows[0]["F_fs"] );
							// Convert.ToInt32 is used here, so this cell must hold a value
							// convertible to an integer.
							m_NofScrew48 = Convert.ToInt32( rows[0]["F_NofScrew48"] );
							ret = true;
						}
					}
				}

				// 柱マスタから該当部材を取得する
				if( !ret )
				{
					if( m_ColumnTable != null )
					{
						string expression = "F_Member = '" + m_Member + "'";
						DataRow[] rows = this.m_ColumnTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
						if( rows.Length != 0 )
						{
							// Column rows fill only the name, w, Ix, ix, Ae and Zxe.
							m_Member = rows[0]["F_Member"].ToString();
							m_w = Convert.ToSingle( rows[0]["F_w"] );
							m_Ix = Convert.ToSingle( rows[0]["F_Ix"] );
							m_ix = Convert.ToSingle( rows[0]["F_rx"] );
							m_Ae = Convert.ToSingle( rows[0]["F_Ae"] );
							m_Zxe = Convert.ToSingle( rows[0]["F_Zxe"] );
							ret = true;
						}
					}
				}
			}
			catch( Exception ex )
			{
				// Every failure, including a missing column (ArgumentException from the row
				// indexer) or a null cell, comes out as ApplicationException with the method name
				// appended. The original exception is not attached as the inner exception.
				string msg = ex.Message + "(" + this.m_ClassName + ".SetData)";
				throw new ApplicationException( msg );
			}
		}

		/// <summary>
		/// 胎縁データを設定します
		/// </summary>
		public void SetTaifuData()
		{
			// Matches both names in one row, so the pair has to appear together. Group, w, As, Iy,
			// Zye, fs and NofScrew48 are filled; h, b and the x-axis values are left untouched. A
			// null table or no matching row changes nothing.
			try
			{
				// 胎縁マスタから該当部材を取得する
				if( this.m_TaifuTable != null )
				{
					// Both names are placed between quotes in the filter text in the same way as
					// in SetData, and the same quoting precondition applies.
					string expression = "F_OuterMember = '" + m_OuterMember + "' AND F_InnerMember = '" + m_InnerMember + "'";
					DataRow[] rows = this.m_TaifuTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
					if( rows.Length != 0 )
					{
						m_Group = rows[0]["F_Group"].ToString();
						m_w = Convert.ToSingle( rows[0]["F_w"] );
						m_As = Convert.ToSingle( rows[0]["F_As"] );
						m_Iy = Convert.ToSingle( rows[0]["F_Iy"] );
						m_Zye = Convert.ToSingle( rows[0]["F_Zye"] );
						m_fs = Convert.ToSingle( rows[0]["F_fs"] );
						m_NofScrew48 = Convert.ToInt32( rows[0]["F_NofScrew48"] );
					}
				}
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".SetTaifuData)";
				throw new ApplicationException( msg );
			}
		}

		/// <summary>
		/// 部材名が指定されたマスタに有るかどうか
		/// </summary>
		/// <param name="member"></param>
		/// <returns></returns>
		public static bool IsValid( string member )
		{
			// Decides from the text pattern alone through GetSize; no table is consulted. A
			// well-formed name missing from every master is still valid, and a name with an
			// unlisted code is not. "89CN10" gives (40, 89), so it returns true; null makes
			// GetSize catch and return Empty, so it returns false.
			return GetSize( member ) != SizeF.Empty;
		}

		/// <summary>
		/// Reads the code that sits between a numeric prefix of three or two characters and a
		/// numeric tail; a three-character prefix is tried first. Example "89LCN10": "89L" is not
		/// numeric but "89" is; "N10" (from index 4) is not numeric but "10" (from index 5) is, so
		/// it returns "LCN". As an overload taking a string, it sits beside object.GetType() rather
		/// than replacing it.
		/// </summary>
		public static string GetType( string member )
		{
			try
			{
				// Besides rejecting short names, this check keeps Substring(0, 3) and Substring(5)
				// in range. Substring(6) on a six-character name returns an empty string, which
				// IsNumeric rejects.
				if( member.Length < 6 )
					return String.Empty;

				if( Information.IsNumeric( member.Substring( 0, 3 ) ) )
				{	// 先頭に高さ等の数値がある場合
					if( Information.IsNumeric( member.Substring( 5 ) ) )
					{	// 末尾に板厚等の数値がある場合
						// Example "100BX10": "100" and the tail "10" are both numeric, so it
						// returns "BX". ToUpper upper-cases the code, but GetSize then searches
						// the original name for this upper-case code, so a lower-case name ends up
						// with an Empty size.
						return member.Substring( 3, 2 ).ToUpper();
					}
					else if( Information.IsNumeric( member.Substring( 6 ) ) )
					{	// BX5＋BX5などの場合
						return member.Substring( 3, 3 ).ToUpper();
					}
				}
				else if( Information.IsNumeric( member.Substring( 0, 2 ) ) )
				{	// 先頭に高さ等の数値がある場合
					if( Information.IsNumeric( member.Substring( 4 ) ) )
					{	// 末尾に板厚等の数値がある場合
						return member.Substring( 2, 2 ).ToUpper();
					}
					else if( Information.IsNumeric( member.Substring( 5 ) ) )
					{	// BX5＋BX5などの場合
						return member.Substring( 2, 3 ).ToUpper();
					}
				}

				return String.Empty;
			}
			catch
			{
				// Reached for a null name, because member.Length throws before any check runs.
				return String.Empty;
			}
		}

		/// <summary>
		/// Takes the text before the code as the height and picks a fixed width for each code; BX
		/// is square. Example "89CN10": "CN" is found at index 2 and "89" is numeric, so the result
		/// has Width 40 and Height 89. Short or null names, unlisted codes and non-numeric prefixes
		/// give Empty, which every drawing method treats as "nothing to draw".
		/// </summary>
		public static SizeF GetSize( string member )
		{
			try
			{
				if( member.Length < 6 )
					return SizeF.Empty;

				string type = GetType( member );
				// IndexOf finds the first occurrence of the code. For an empty code it returns 0,
				// and Substring(0, 0) is empty, which IsNumeric rejects, so the result is Empty.
				int index = member.IndexOf( type );

				if( index != -1 &&Information.IsNumeric( member.Substring( 0, index ) ) )
				{
					// Convert.ToSingle parses the prefix with the current culture.
					float h = Convert.ToSingle( member.Substring( 0, index ) );

					// A parsed height of 0 with code BX gives (0, 0), which equals SizeF.Empty, so
					// callers treat it as invalid.
					if( type == "LCN" ) return new SizeF( 40.0F, h );
					else if( type == "LCM" ) return new SizeF( 44.5F, h );
					else if( type == "LCW" ) return new SizeF( 50.0F, h );
					else if( type == "CN" ) return new SizeF( 40.0F, h );
					else if( type == "BM" ) return new SizeF( 44.5F, h );
					else if( type == "BX" ) return new SizeF( h, h );
				}

				return SizeF.Empty;
			}
			catch
			{
				return SizeF.Empty;
			}
		}

		/// <summary>
		/// Reads the last two characters as tenths: "89CN10" gives 1.0 and "89CN16" gives 1.6; a
		/// non-numeric tail gives 0. There is no length guard, so a null name or one shorter than
		/// two characters makes this method throw.
		/// </summary>
		public static float GetThickness( string member )
		{
			if( Information.IsNumeric( member.Substring( member.Length - 2 ) ) )
				return Convert.ToSingle( member.Substring( member.Length - 2 ) ) / 10.0F;
			else
				return 0.0F;
		}

		/// <summary>
		/// The lip depends only on height: over 150 gives 20, otherwise 12, and a name GetSize
		/// rejects gives 0. "89LCN10" (height 89) gives 12. The value is unscaled; DrawSofLC
		/// multiplies it by Ratio.
		/// </summary>
		public static float GetLip( string member )
		{
			if( member.Length < 6 )
				return 0.0F;

			SizeF size = GetSize( member );
			if( size != SizeF.Empty )
			{
				if( size.Height > 150.0F )
					return 20.0F;
				else
					return 12.0F;
			}
			else
				return 0.0F;
		}

		/// <summary>
		/// 鋼材Zxeの計算をします
		/// </summary>
		/// <param name="length">スパン[m]</param>
		/// <param name="ns">打ち止ネジ本数</param>
		/// <param name="ps">ネジの断面積[mm2]</param>
		/// <param name="pns">打ち止ネジ抵抗値[N]</param>
		/// <returns>Zxe[cm3]</returns>
		public float GetZxe( float length, int ns, float ps, float pns )
		{
			// Uses the instance's current Member, which is the stored spelling if SetData matched
			// a row. The rethrow keeps only the message and drops the inner exception.
			try
			{
				return GetZxe( m_Member, length, ns, ps, pns );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 鋼材Zxeの計算をします
		/// </summary>
		/// <param name="member">部材名</param>
		/// <param name="length">スパン[m]</param>
		/// <param name="ns">打ち止ネジ本数</param>
		/// <param name="ps">ネジの断面積[mm2]</param>
		/// <param name="pns">打ち止ネジ抵抗値[N]</param>
		/// <returns>Zxe[cm3]</returns>
		public float GetZxe( string member, float length, int ns, float ps, float pns )
		{
			// Splits a combined name into its first and last parts, loads each through a new
			// instance with this object's tables, and combines their values into a composite value
			// reduced by a factor x between 0 and 1. With no "+" both parts are the same member.
			// Each new instance queries the tables again, so the result depends on which table
			// each part is found in.
			try
			{
				// Removes every "2-", so "2-89CN10+89CN10" becomes "89CN10+89CN10" and splits into
				// two parts. A name with more than two parts uses only the first and the last.
				member = member.Replace( "2-", String.Empty );
                string[] s = member.Split('+');
                MoldSteel m0 = new MoldSteel(s[0], m_MoldSteelTable, m_OpeningStudTable, m_LintelTable, m_ColumnTable);         // 鋼材
                MoldSteel m1 = new MoldSteel(s[s.Length - 1], m_MoldSteelTable, m_OpeningStudTable, m_LintelTable, m_ColumnTable);

                // This is float division, so a length of 0 gives infinity rather than an
                // exception. With positive terms that drives d to 0, and x to 0 below. A length of
                // 2 gives a = 2.
                float a = 4.0F / length;				// 2点集中荷重
                // Lever arm from the first part's h and the last part's t. Example: h 89 and t 1.0
                // give l = (89 + 2) / 2 = 45.5. If neither part is found both values are 0, so l
                // is 0 and the divisions below give infinity or NaN without throwing.
                float l = (m0.h + 2.0F * m1.t) / 2.0F;

				// 全断面有効時の断面二次モーメントを求める
                float inertia = 20000.0F * m0.Ix + 200.0F * m1.A * l * l;
                // Uses m_F, which stays at 280.
                float moment = inertia / l * m_F / 1000.0F;
                // The static moment here and the inertia above both feed the slip d on the next
                // line: d grows with ns·pns and with length (through a = 4/length), and shrinks as
                // ps grows. ns = 0 gives d = 0.
                float statical = 100.0F * m1.A * l;

				// 接合部のすべりを求める
                float d = ns * pns / (a * moment * statical / inertia * ps);

				// 塑性有効係数ξを求める
				float x = 1.0F;

				// x starts at 1 and is lowered to the smaller of 0.6·d and 0.76 + 0.03·d, so it
				// never exceeds 1. Examples: d = 1 gives 0.6 (0.79 is larger); d = 2 gives min(1,
				// 1.2, 0.82) = 0.82; d = 10 gives 1, because 6 and 1.06 both exceed 1.
				if( x > 0.6F * d )
					x = 0.6F * d;
				if( x > 0.76F + 0.03F * d )
					x = 0.76F + 0.03F * d;

				// 実際に使用する条件での剛性を求める
				return ( 20000.0F * m0.Ixe + 2.0F * x * 100.0F * m1.Ae * l * l ) / l;
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".GetFs)";
				// Unlike the wrapper above, this rethrow keeps the original exception as
				// InnerException.
				throw new ApplicationException( msg, ex );
			}
		}

		/// <summary>
		/// Looks up a value from the pair of thicknesses decoded by GetThickness: the first name
		/// picks the row and the second the column, for 1.0, 1.2, 1.4 and 1.6 only. Example
		/// ("89CN10", "89CN12"): t1 1.0 and t2 1.2 give 1.11; swapping the arguments gives 1.08, so
		/// argument order matters. Any other thickness, including a non-numeric tail, falls through
		/// to 0.
		/// </summary>
		public float GetPs( string member1, string member2 )
		{
			float t1 = GetThickness( member1 );
			float t2 = GetThickness( member2 );

			// Exact float comparison works here because 12f / 10f rounds to the same float as the
			// literal 1.2F. A name too short for GetThickness throws, and nothing in this method
			// catches it.
			if( t1 == 1.0F )
			{
				if( t2 == 1.0F )  return 0.91F;
				if( t2 == 1.2F )  return 1.11F;
				if( t2 == 1.4F )  return 1.41F;
                if( t2 == 1.6F ) return 1.71F;
			}
            if (t1 == 1.2F)
            {
                if (t2 == 1.0F) return 1.08F;
                if (t2 == 1.2F) return 1.19F;
                if (t2 == 1.4F) return 1.40F;
                if (t2 == 1.6F) return 1.71F;
            }
            if (t1 == 1.4F)
            {
                if (t2 == 1.0F) return 1.32F;
                if (t2 == 1.2F) return 1.37F;
                if (t2 == 1.4F) return 1.50F;
                if (t2 == 1.6F) return 1.72F;
            }
            if (t1 == 1.6F)
            {
                if (t2 == 1.0F) return 1.43F;
                if (t2 == 1.2F) return 1.62F;
                if (t2 == 1.4F) return 1.69F;
                if (t2 == 1.6F) return 1.83F;
            }

            return 0.0F;
        }

		/// <summary>
		/// CAD主図形に軸組の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="isLeftOpen">左側のスラッシュ記号を描かないか</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSection( PointF point, string member, bool isLeftOpen, float angle )
		{
			// Picks the figure from the name's code: the three LC codes get the lipped outline, CN
			// the plain channel, and BM or BX a closed box. Any other code, including the empty
			// code of a malformed name, draws nothing and raises nothing. Uses the instance's
			// Drawing, Layer and LineType.
			try
			{
				string type = GetType( member );

				if( type == "LCN" || type == "LCM" || type == "LCW" )
					DrawSofLC( m_Drawing, point, member, isLeftOpen, angle, m_Layer, m_LineType );

				else if( type == "CN" )
					DrawSofC( m_Drawing, point, member, isLeftOpen, angle, m_Layer, m_LineType );

				else if( type == "BM" || type == "BX" )
					DrawSofB( m_Drawing, point, member, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				// Only the message survives this rethrow; the inner exception and its stack trace
				// are lost.
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD主図形に軸組の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="isLeftOpen">左側のスラッシュ記号を描かないか</param>
		/// <param name="angle">回転角[degree]</param>
		/// <param name="color">色</param>
		public void DrawSection( PointF point, string member, bool isLeftOpen, float angle, ColorEnum color )
		{
			// Same dispatch as above, passing the colour so the lines carry it instead of the
			// element number.
			try
			{
				string type = GetType( member );

				if( type == "LCN" || type == "LCM" || type == "LCW" )
					DrawSofLC( m_Drawing, point, member, isLeftOpen, angle, color, m_Layer, m_LineType );

				else if( type == "CN" )
					DrawSofC( m_Drawing, point, member, isLeftOpen, angle, color, m_Layer, m_LineType );

				else if( type == "BM" || type == "BX" )
					DrawSofB( m_Drawing, point, member, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Same dispatch with an explicit target, layer and line type. The BM/BX branch has no use
		/// for isLeftOpen and does not pass it.
		/// </summary>
		public void DrawSection( Drawing drawing, PointF point, string member, bool isLeftOpen, float angle , string layer, string lineType )
		{
			try
			{
				string type = GetType( member );

				if( type == "LCN" || type == "LCM" || type == "LCW" )
					DrawSofLC( drawing, point, member, isLeftOpen, angle, layer, lineType );

				else if( type == "CN" )
					DrawSofC( drawing, point, member, isLeftOpen, angle, layer, lineType );

				else if( type == "BM" || type == "BX" )
					DrawSofB( drawing, point, member, angle, layer, lineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}
		/// <summary>
		/// Colour form of the explicit-target dispatch above.
		/// </summary>
		public void DrawSection( Drawing drawing, PointF point, string member, bool isLeftOpen, float angle, ColorEnum color, string layer, string lineType )
		{
			try
			{
				string type = GetType( member );

				if( type == "LCN" || type == "LCM" || type == "LCW" )
					DrawSofLC( drawing, point, member, isLeftOpen, angle, color, layer, lineType );

				else if( type == "CN" )
					DrawSofC( drawing, point, member, isLeftOpen, angle, color, layer, lineType );

				else if( type == "BM" || type == "BX" )
					DrawSofB( drawing, point, member, angle, color, layer, lineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Fills in the instance's Drawing, Layer and LineType and forwards the call.
		/// </summary>
		public void DrawSofLC( PointF point, string member, bool isLeftOpen, float angle )
		{
			try
			{
				DrawSofLC( m_Drawing, point, member, isLeftOpen, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Colour form of the wrapper above.
		/// </summary>
		public void DrawSofLC( PointF point, string member, bool isLeftOpen, float angle, ColorEnum color )
		{
			try
			{
				DrawSofLC( m_Drawing, point, member, isLeftOpen, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD図形クラスにＬＣの図形を追加します
		/// </summary>
		/// <param name="drawing">X軸のみが-Y軸方向に立つようにしたい場合は，drawingにDrawing DrawingX = Drawing.RotateLeftCW90( drawing1 );を渡す</param>
		/// <param name="point">線幅を意味しない纏りとしての作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="isLeftOpen">左側のスラッシュ記号を描かないか</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofLC( Drawing drawing, PointF point, string member, bool isLeftOpen, float angle, string layer, string lineType )
		{
			// The temporary Drawing holds only this member's lines, so the inversion and rotation
			// below affect nothing already in the target. It is disposed in finally on every path,
			// including the early return.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				// An unparsable name returns quietly with nothing added to the target.
				if( size == SizeF.Empty )
					return;

				// Size and lip are both multiplied by Ratio. The reference point is the centre of
				// the figure.
				float height = this.m_Ratio * size.Height;
				float width = this.m_Ratio * size.Width;
				float lip = this.m_Ratio * GetLip( member );

				// バツ印-------------------------------------
				PointF pointS = new PointF( point.X - width / 2, point.Y + height / 2 );
				PointF pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
				// Each line is tagged with m_Index as its element number; this overload carries no
				// colour.
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X - width / 2, point.Y + height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				// The right side is two stubs of lip length, one down from the top corner and one
				// up from the bottom corner, instead of a full edge. Example "89LCN10" at (0, 0)
				// with Ratio 1: width 40, height 89, lip 12, so the top runs (-20, 44.5)–(20,
				// 44.5) and the upper stub (20, 44.5)–(20, 32.5).
				pointS = new PointF( point.X + width / 2, point.Y + height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y + height / 2 - lip );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				pointS = new PointF( point.X + width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y - height / 2 + lip );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

                // When DrawSlash is true, two lines run from the middle of the left side to the
                // right corners, forming a wedge. With the example above they go from (-20, 0) to
                // (20, 44.5) and to (20, -44.5).
                if (this.m_DrawSlash)
                {
					pointS = new PointF( point.X - width / 2, point.Y );
					pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
					draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

					pointS = new PointF( point.X - width / 2, point.Y );
					pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
					draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );
				}

                // 左側を開口とする
                if( isLeftOpen )
				{
					// A vertical segment at point.X spanning Y ± 10 is handed to InvertLines and
					// InvertArcs, and the inversion is taken relative to it. This runs before
					// rotation, while the segment is still vertical in the figure's own frame.
					pointS = new PointF( point.X, point.Y - 10.0F );
					pointE = new PointF( point.X, point.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
					draw.InvertArcs( obj );
				}

				// 軸組図上で回転する
                if( angle != 0.0F )
				{
					// Rotation is about the reference point by angle (in degrees per the parameter
					// doc) and is skipped only for exactly 0.
					draw.RotateLines( point, angle );
					draw.RotateArcs( point, angle );
				}

				// The finished group is appended to the caller's Drawing only after inversion and
				// rotation are done.
				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				// Appends the method name and keeps the original exception as InnerException.
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofLC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Same geometry as the overload above; each line carries the colour and no element number.
		/// </summary>
		public void DrawSofLC( Drawing drawing, PointF point, string member, bool isLeftOpen, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				float height = this.m_Ratio * size.Height;
				float width = this.m_Ratio * size.Width;
				float lip = this.m_Ratio * GetLip( member );

				// バツ印-------------------------------------
				PointF pointS = new PointF( point.X - width / 2, point.Y + height / 2 );
				PointF pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X - width / 2, point.Y + height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X + width / 2, point.Y + height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y + height / 2 - lip );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X + width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y - height / 2 + lip );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

                if (this.m_DrawSlash)
                {
					pointS = new PointF( point.X - width / 2, point.Y );
					pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
					draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

					pointS = new PointF( point.X - width / 2, point.Y );
					pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
					draw.AddLine( layer, lineType, ( int )color, pointS, pointE );
				}

                // 左側を開口とする
                if( isLeftOpen )
				{
					pointS = new PointF( point.X, point.Y - 10.0F );
					pointE = new PointF( point.X, point.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
					draw.InvertArcs( obj );
				}

				// 軸組図上で回転する
                if( angle != 0.0F )
				{
					draw.RotateLines( point, angle );
					draw.RotateArcs( point, angle );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofLC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Fills in the instance's Drawing, Layer and LineType and forwards the call.
		/// </summary>
		public void DrawSofC( PointF point, string member, bool isLeftOpen, float angle )
		{
			try
			{
				DrawSofC( m_Drawing, point, member, isLeftOpen, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Colour form of the wrapper above.
		/// </summary>
		public void DrawSofC( PointF point, string member, bool isLeftOpen, float angle, ColorEnum color )
		{
			try
			{
				DrawSofC( m_Drawing, point, member, isLeftOpen, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD図形クラスにＣの図形を追加します
		/// </summary>
		/// <param name="drawing">X軸のみが-Y軸方向に立つようにしたい場合は，drawingにDrawing DrawingX = Drawing.RotateLeftCW90( drawing1 );を渡す</param>
		/// <param name="point">線幅を意味しない纏りとしての作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="isLeftOpen">左側のスラッシュ記号を描かないか</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofC( Drawing drawing, PointF point, string member, bool isLeftOpen, float angle, string layer, string lineType )
		{
			// Uses the same centred frame as DrawSofLC but draws only the top, bottom and left
			// sides: no lips and no slash lines, so DrawSlash has no effect here. Example "89CN10"
			// at (0, 0) with Ratio 1: lines at y = ±44.5 from x = -20 to 20, and x = -20 between
			// them.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				float height = this.m_Ratio * size.Height;
				float width = this.m_Ratio * size.Width;

				// バツ印-------------------------------------
				PointF pointS = new PointF( point.X - width / 2, point.Y + height / 2 );
				PointF pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X - width / 2, point.Y + height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

                // 左側を開口とする
                if( isLeftOpen )
				{
					// Same inversion as in DrawSofLC, and also applied before rotation.
					pointS = new PointF( point.X, point.Y - 10.0F );
					pointE = new PointF( point.X, point.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
					draw.InvertArcs( obj );
				}

                // 軸組図上で回転する
                if( angle != 0.0F )
				{
					draw.RotateLines( point, angle );
					draw.RotateArcs( point, angle );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the channel figure above.
		/// </summary>
		public void DrawSofC( Drawing drawing, PointF point, string member, bool isLeftOpen, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				float height = this.m_Ratio * size.Height;
				float width = this.m_Ratio * size.Width;

				// バツ印-------------------------------------
				PointF pointS = new PointF( point.X - width / 2, point.Y + height / 2 );
				PointF pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X - width / 2, point.Y + height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

                // 左側を開口とする
                if( isLeftOpen )
				{
					pointS = new PointF( point.X, point.Y - 10.0F );
					pointE = new PointF( point.X, point.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
					draw.InvertArcs( obj );
				}

                // 軸組図上で回転する
                if( angle != 0.0F )
				{
					draw.RotateLines( point, angle );
					draw.RotateArcs( point, angle );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Fills in the instance's Drawing, Layer and LineType; there is no isLeftOpen, because the
		/// box figure is never inverted.
		/// </summary>
		public void DrawSofB( PointF point, string member, float angle )
		{
			try
			{
				DrawSofB( m_Drawing, point, member, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Colour form of the wrapper above.
		/// </summary>
		public void DrawSofB( PointF point, string member, float angle, ColorEnum color )
		{
			try
			{
				DrawSofB( m_Drawing, point, member, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD図形クラスにＢの図形を追加します
		/// </summary>
		/// <param name="drawing">X軸のみが-Y軸方向に立つようにしたい場合は，drawingにDrawing DrawingX = Drawing.RotateLeftCW90( drawing1 );を渡す</param>
		/// <param name="point">線幅を意味しない纏りとしての作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofB( Drawing drawing, PointF point, string member, float angle, string layer, string lineType )
		{
			// A closed rectangle with all four sides: BM is 44.5 wide and BX is square (h × h),
			// both multiplied by Ratio. There is no inversion step, only the optional rotation.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				float height = this.m_Ratio * size.Height;
				float width = this.m_Ratio * size.Width;

				// バツ印-------------------------------------
				PointF pointS = new PointF( point.X - width / 2, point.Y + height / 2 );
				PointF pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X - width / 2, point.Y + height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

				pointS = new PointF( point.X + width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
				draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

                // With DrawSlash on, both diagonals cross the box, unlike the two-line wedge in
                // DrawSofLC. Example "100BX10" at (0, 0) with Ratio 1: a square at ±50 with
                // diagonals (-50, -50)–(50, 50) and (-50, 50)–(50, -50).
                if (this.m_DrawSlash)
                {
					pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
					pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
					draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );

					pointS = new PointF( point.X - width / 2, point.Y + height / 2 );
					pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
					draw.AddLine( this.m_Index, layer, lineType, pointS, pointE );
				}

                // 軸組図上で回転する
                if( angle != 0.0F )
				{
					draw.RotateLines( point, angle );
					draw.RotateArcs( point, angle );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofB)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the box figure above.
		/// </summary>
		public void DrawSofB( Drawing drawing, PointF point, string member, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				float height = this.m_Ratio * size.Height;
				float width = this.m_Ratio * size.Width;

				// バツ印-------------------------------------
				PointF pointS = new PointF( point.X - width / 2, point.Y + height / 2 );
				PointF pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X - width / 2, point.Y + height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

				pointS = new PointF( point.X + width / 2, point.Y - height / 2 );
				pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
				draw.AddLine( layer, lineType, ( int )color, pointS, pointE );

                if (this.m_DrawSlash)
                {
					pointS = new PointF( point.X - width / 2, point.Y - height / 2 );
					pointE = new PointF( point.X + width / 2, point.Y + height / 2 );
					draw.AddLine( layer, lineType, ( int )color, pointS, pointE );
					pointS = new PointF( point.X - width / 2, point.Y + height / 2 );
					pointE = new PointF( point.X + width / 2, point.Y - height / 2 );
					draw.AddLine( layer, lineType, ( int )color, pointS, pointE );
				}

                // 軸組図上で回転する
                if( angle != 0.0F )
				{
					draw.RotateLines( point, angle );
					draw.RotateArcs( point, angle );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofB)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}


		/// <summary>
		/// CAD主図形に両組の補強断面図ＬＣの図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofDoubleLC( PointF point, string member, float angle )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawSofDoubleLC( m_Drawing, point, member, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD主図形に両組の補強断面図ＬＣの図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材</param>
		/// <param name="angle">回転角[degree]</param>
		/// <param name="color">色</param>
		public void DrawSofDoubleLC( PointF point, string member, float angle, ColorEnum color )
		{
			// Colour form of the wrapper above.
			try
			{
				DrawSofDoubleLC( m_Drawing, point, member, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD図形クラスに両組の補強断面図ＬＣの図形を追加します
		/// </summary>
		/// <param name="drawing">X軸のみが-Y軸方向に立つようにしたい場合は，drawingにDrawing DrawingX = Drawing.RotateLeftCW90( drawing1 );を渡す</param>
		/// <param name="point">線幅を意味しない纏りとしての作図基準点</param>
		/// <param name="member">部材</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofDoubleLC( Drawing drawing, PointF point, string member, float angle, string layer, string lineType )
		{
			// Draws two LC figures back to back: the left one is inverted and centred half a width
			// left of point, the right one half a width right, so they meet at point.X. Example
			// "89LCN10" with Ratio 1: centres at X − 20 and X + 20. Each half goes straight into
			// the target and, for a non-zero angle, turns about its own centre rather than about
			// point.
			Drawing draw = null;
			try
			{
				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;
				// Allocated only after the size check, so an unparsable name allocates nothing.
				draw = new Drawing();

				float width = this.m_Ratio * size.Width;

				PointF point1 = new PointF( point.X - width / 2, point.Y );
				PointF point2 = new PointF( point.X + width / 2, point.Y );
				DrawSofLC( drawing, point1, member, true, angle, layer, lineType );
				DrawSofLC( drawing, point2, member, false, angle, layer, lineType );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofDoubleLC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the back-to-back LC pair.
		/// </summary>
		public void DrawSofDoubleLC( Drawing drawing, PointF point, string member, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				draw = new Drawing();

				float width = this.m_Ratio * size.Width;

				PointF point1 = new PointF( point.X - width / 2, point.Y );
				PointF point2 = new PointF( point.X + width / 2, point.Y );
				DrawSofLC( drawing, point1, member, true, angle, color, layer, lineType );
				DrawSofLC( drawing, point2, member, false, angle, color, layer, lineType );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofDoubleLC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// CAD主図形に両組の補強断面図ＣＮの図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofDoubleC( PointF point, string member, float angle )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawSofDoubleC( m_Drawing, point, member, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

				/// <summary>
		/// CAD主図形に両組の補強断面図ＣＮの図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材</param>
		/// <param name="angle">回転角[degree]</param>
		/// <param name="color">色</param>
		public void DrawSofDoubleC( PointF point, string member, float angle, ColorEnum color )
		{
			// Colour form of the wrapper above.
			try
			{
				DrawSofDoubleC( m_Drawing, point, member, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD図形クラスに両組の補強断面図ＣＮの図形を追加します
		/// </summary>
		/// <param name="drawing">X軸のみが-Y軸方向に立つようにしたい場合は，drawingにDrawing DrawingX = Drawing.RotateLeftCW90( drawing1 );を渡す</param>
		/// <param name="point">線幅を意味しない纏りとしての作図基準点</param>
		/// <param name="member">部材</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofDoubleC( Drawing drawing, PointF point, string member, float angle, string layer, string lineType )
		{
			// Same back-to-back placement as DrawSofDoubleLC but with CN channels: the left copy
			// is inverted and the centres are at point.X ± Ratio·width/2, e.g. X ± 20 for
			// "89CN10".
			Drawing draw = null;
			try
			{
				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				draw = new Drawing();

				float width = this.m_Ratio * size.Width;

				PointF point1 = new PointF( point.X - width / 2, point.Y );
				PointF point2 = new PointF( point.X + width / 2, point.Y );
				DrawSofC( drawing, point1, member, true, angle, layer, lineType );
				DrawSofC( drawing, point2, member, false, angle, layer, lineType );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofDoubleC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the back-to-back CN pair.
		/// </summary>
		public void DrawSofDoubleC( Drawing drawing, PointF point, string member, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				draw = new Drawing();

				float width = this.m_Ratio * size.Width;

				PointF point1 = new PointF( point.X - width / 2, point.Y );
				PointF point2 = new PointF( point.X + width / 2, point.Y );
				DrawSofC( drawing, point1, member, true, angle, color, layer, lineType );
				DrawSofC( drawing, point2, member, false, angle, color, layer, lineType );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofDoubleC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// CAD主図形に開口部（窓＋方立）の軸組の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="isRightEnd">開口の右端かどうか</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofOpening( PointF point, string member, bool isRightEnd, float angle )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawSofOpening( m_Drawing, point, member, isRightEnd, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD主図形に開口部（窓＋方立）の軸組の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="isRightEnd">開口の右端かどうか</param>
		/// <param name="angle">回転角[degree]</param>
		/// <param name="color">色</param>
		public void DrawSofOpening( PointF point, string member, bool isRightEnd, float angle, ColorEnum color )
		{
			// Colour form of the wrapper above.
			try
			{
				DrawSofOpening( m_Drawing, point, member, isRightEnd, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Builds the assembly left to right from point.X at angle 0 inside a temporary Drawing,
		/// then inverts and rotates the whole group about point in one step. A name containing "BM"
		/// anywhere takes the box-plus-LC branch even if it also contains "2-"; a name with neither
		/// still adds an empty group.
		/// </summary>
		public void DrawSofOpening( Drawing drawing, PointF point, string member, bool isRightEnd, float angle, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// "+"でスタッドのBMとＬＣを判別する
				// "2-"でその組立材を判別する
				if( member.IndexOf( "BM" ) != -1 )
				{	// スタット
					// Needs at least two parts; without a "+", studs[1] throws
					// IndexOutOfRangeException, which comes back as ApplicationException. Only the
					// first two parts are drawn.
					string[] studs = member.Split( '+' );

					SizeF sizeFirst = GetSize( studs[0] );
					// The box's left edge sits on point.X and the LC starts where the box ends.
					// Example: a BM first part (44.5 wide) and "89LCN10" second, with Ratio 1, put
					// the box centre at X + 22.25 and the LC centre at X + 44.5 + 20 = X + 64.5.
					PointF studPointFirst = new PointF( point.X + this.m_Ratio * sizeFirst.Width / 2.0F, point.Y );
					DrawSofB( draw, studPointFirst, studs[0], 0.0F, layer, lineType );

					SizeF sizeLast = GetSize( studs[1] );
					PointF studPointLast = new PointF( point.X + this.m_Ratio * sizeFirst.Width + this.m_Ratio * sizeLast.Width / 2.0F, point.Y );
					DrawSofLC( draw, studPointLast, studs[1], false, 0.0F, layer, lineType );
				}

				else if( member.IndexOf( "2-" ) != -1 )
				{	// 方立
					string[] modemono = member.Replace( "2-", String.Empty ).Split( '+' );

					// The back-to-back pair is centred 41 units right of point, or 46 if the name
					// contains "LCM", both multiplied by Ratio.
					float distance = this.m_Ratio * 41.0F;
					if( member.IndexOf( "LCM" ) != -1 )
						distance = this.m_Ratio * 46.0F;

					SizeF sizeCenter = GetSize( modemono[1] );
					// Example "2-89LCN10+89CN10" with Ratio 1: the CN centre is at X + 20, and the
					// two LCN copies at X + 41 − 20 = X + 21 (inverted) and X + 61.
					PointF pt1 = new PointF( point.X + this.m_Ratio * sizeCenter.Width / 2.0F, point.Y );
					DrawSofC( draw, pt1, modemono[1], false, 0.0F, layer, lineType );

					SizeF sizeFirst = GetSize( modemono[0] );
					PointF pt2 = new PointF( point.X + distance - this.m_Ratio * sizeFirst.Width / 2.0F, point.Y );
					DrawSofLC( draw, pt2, modemono[0], true, 0.0F, layer, lineType );

					SizeF sizeLast = GetSize( modemono[0] );
					PointF pt3 = new PointF( point.X + distance + this.m_Ratio * sizeLast.Width / 2.0F, point.Y );
					DrawSofLC( draw, pt3, modemono[0], false, 0.0F, layer, lineType );
				}

				// 左側を開口とする
				if( isRightEnd )
				{
					// The child figures add only lines to the group, so inverting and rotating
					// lines is enough for the whole assembly.
					PointF pointS = new PointF( point.X, point.Y - 10.0F );
					PointF pointE = new PointF( point.X, point.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
				}

				// 軸組図上で回転する
				if( angle != 0.0F )
					draw.RotateLines( point, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofOpening)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the assembly above, with the same placements.
		/// </summary>
		public void DrawSofOpening( Drawing drawing, PointF point, string member, bool isRightEnd, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// "+"でスタッドのBMとＬＣを判別する
				// "2-"でその組立材を判別する
				if( member.IndexOf( "BM" ) != -1 )
				{	// スタット
					string[] studs = member.Split( '+' );

					SizeF sizeFirst = GetSize( studs[0] );
					PointF studPointFirst = new PointF( point.X + this.m_Ratio * sizeFirst.Width / 2.0F, point.Y );
					DrawSofB( draw, studPointFirst, studs[0], 0.0F, color, layer, lineType );

					SizeF sizeLast = GetSize( studs[1] );
					PointF studPointLast = new PointF( point.X + this.m_Ratio * sizeFirst.Width + this.m_Ratio * sizeLast.Width / 2.0F, point.Y );
					DrawSofLC( draw, studPointLast, studs[1], false, 0.0F, color, layer, lineType );
				}

				else if( member.IndexOf( "2-" ) != -1 )
				{	// 方立
					string[] modemono = member.Replace( "2-", String.Empty ).Split( '+' );

					float distance = this.m_Ratio * 41.0F;
					if( member.IndexOf( "LCM" ) != -1 )
						distance = this.m_Ratio * 46.0F;

					SizeF sizeCenter = GetSize( modemono[1] );
					PointF pt1 = new PointF( point.X + this.m_Ratio * sizeCenter.Width / 2.0F, point.Y );
					DrawSofC( draw, pt1, modemono[1], false, 0.0F, color, layer, lineType );

					SizeF sizeFirst = GetSize( modemono[0] );
					PointF pt2 = new PointF( point.X + distance - this.m_Ratio * sizeFirst.Width / 2.0F, point.Y );
					DrawSofLC( draw, pt2, modemono[0], true, 0.0F, color, layer, lineType );

					SizeF sizeLast = GetSize( modemono[0] );
					PointF pt3 = new PointF( point.X + distance + this.m_Ratio * sizeLast.Width / 2.0F, point.Y );
					DrawSofLC( draw, pt3, modemono[0], false, 0.0F, color, layer, lineType );
				}

				// 右側を開口とする
				if( isRightEnd )
				{
					PointF pointS = new PointF( point.X, point.Y - 10.0F );
					PointF pointE = new PointF( point.X, point.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
				}

				// 軸組図上で回転する
				if( angle != 0.0F )
					draw.RotateLines( point, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofOpening)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// CAD主図形に隅角部（2-mono(下から上へ取り直し)＋mono）の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名（例：”2-89CN10+89CN10”）</param>
		/// <param name="width">方向を意味する横幅</param>
		/// <param name="isRightEnd">開口の右端かどうか</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofCorner( PointF point, string member, float width, bool isRightEnd, float angle )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawSofCorner( m_Drawing, point, member, width, isRightEnd, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD主図形に隅角部（2-mono(下から上へ取り直し)＋mono）の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名（例：”2-89CN10+89CN10”）</param>
		/// <param name="width">方向を意味する横幅</param>
		/// <param name="isRightEnd">開口の右端かどうか</param>
		/// <param name="angle">回転角[degree]</param>
		/// <param name="color">色</param>
		public void DrawSofCorner( PointF point, string member, float width, bool isRightEnd, float angle, ColorEnum color )
		{
			// Colour form of the wrapper above.
			try
			{
				DrawSofCorner( m_Drawing, point, member, width, isRightEnd, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Puts the first part's left face on point.X and, if there is a second part, places it
		/// inverted with its right face on point.X + Ratio·width, so width sets the span between
		/// the outer faces. Example "89LCN10+89LCN10" with width 150 and Ratio 1: centres at X + 20
		/// and X + 130. Parts are trimmed, so spaces around "+" are allowed.
		/// </summary>
		public void DrawSofCorner( Drawing drawing, PointF point, string member, float width, bool isRightEnd, float angle, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				string[] studs = member.Split( '+' );
				for( int i = 0; i < studs.Length; i++ )
				{
					studs[i] = studs[i].Trim();
				}

				string type = GetType( studs[0] );
				SizeF size = GetSize( studs[0] );
				PointF pointD = new PointF( point.X + this.m_Ratio * size.Width / 2.0F, point.Y );
				// The first part is drawn only when its code contains "LC"; CN, BM or BX codes are
				// not drawn here.
				if( type.IndexOf( "LC" ) != -1 )
					DrawSofLC( draw, pointD, studs[0], false, 0.0F, layer, lineType );

				if( studs.Length > 1 )
				{
					string type2 = GetType( studs[1] );
					SizeF sizeFront = GetSize( studs[1] );
					PointF pointF = new PointF( point.X + this.m_Ratio * width - this.m_Ratio * sizeFront.Width / 2.0F, point.Y );
					if( type.IndexOf( "LC" ) != -1 )
						DrawSofLC( draw, pointF, studs[1], true, 0.0F, layer, lineType );
				}

				// 方向は左側を開口とする
				if( isRightEnd )
				{
					PointF pointS = new PointF( point.X, point.Y - 10.0F );
					PointF pointE = new PointF( point.X, point.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
				}

				// 平面図上で回転する
				if( angle != 0.0F )
					draw.RotateLines( point, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofCorner)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the corner assembly above.
		/// </summary>
		public void DrawSofCorner( Drawing drawing, PointF point, string member, float width, bool isRightEnd, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				string[] studs = member.Split( '+' );
				for( int i = 0; i < studs.Length; i++ )
				{
					studs[i] = studs[i].Trim();
				}

				string type = GetType( studs[0] );
				SizeF size = GetSize( studs[0] );
				PointF pointD = new PointF( point.X + this.m_Ratio * size.Width / 2.0F, point.Y );
				if( type.IndexOf( "LC" ) != -1 )
					DrawSofLC( draw, pointD, studs[0], false, 0.0F, color, layer, lineType );

				if( studs.Length > 1 )
				{
					string type2 = GetType( studs[1] );
					SizeF sizeFront = GetSize( studs[1] );
					PointF pointF = new PointF( point.X + this.m_Ratio * width - this.m_Ratio * sizeFront.Width / 2.0F, point.Y );
					if( type.IndexOf( "LC" ) != -1 )
						DrawSofLC( draw, pointF, studs[1], true, 0.0F, color, layer, lineType );
				}

				// 方向は左側を開口とする
				if( isRightEnd )
				{
					PointF pointS = new PointF( point.X, point.Y - 10.0F );
					PointF pointE = new PointF( point.X, point.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
				}

				// 平面図上で回転する
				if( angle != 0.0F )
					draw.RotateLines( point, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofCorner)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// CAD主図形にＴ字型のクロスの断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="width">方向を意味する横幅</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofTCross( PointF point, string member, float width, float angle )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawSofTCross( m_Drawing, point, member, width, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD主図形にＴ字型のクロスの断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="width">方向を意味する横幅</param>
		/// <param name="angle">回転角[degree]</param>
		/// <param name="color">色</param>
		public void DrawSofTCross( PointF point, string member, float width, float angle, ColorEnum color )
		{
			// Colour form of the wrapper above.
			try
			{
				DrawSofTCross( m_Drawing, point, member, width, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Draws two back-to-back LC pairs of the same member, one centred at point.X −
		/// Ratio·width/2 and one at point.X + Ratio·width/2, each with its left copy inverted, then
		/// rotates the group about point. Example "89LCN10" with width 200 and Ratio 1: copies
		/// centred at X − 120, X − 80, X + 80 and X + 120. An unparsable name gives size 0, and
		/// each DrawSofLC call then returns without drawing.
		/// </summary>
		public void DrawSofTCross( Drawing drawing, PointF point, string member, float width, float angle, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				SizeF size = GetSize( member );
				PointF ptLeft = new PointF( point.X - this.m_Ratio * width / 2.0F - this.m_Ratio * size.Width / 2.0F, point.Y );
				DrawSofLC( draw, ptLeft, member, true, 0.0F, layer, lineType );
				ptLeft = new PointF( point.X - this.m_Ratio * width / 2.0F + this.m_Ratio * size.Width / 2.0F, point.Y );
				DrawSofLC( draw, ptLeft, member, false, 0.0F, layer, lineType );

				PointF ptRight = new PointF( point.X + this.m_Ratio * width / 2.0F - this.m_Ratio * size.Width / 2.0F, point.Y );
				DrawSofLC( draw, ptRight, member, true, 0.0F, layer, lineType );
				ptRight = new PointF( point.X + this.m_Ratio * width / 2.0F + this.m_Ratio * size.Width / 2.0F, point.Y );
				DrawSofLC( draw, ptRight, member, false, 0.0F, layer, lineType );

				if( angle != 0.0F )
					draw.RotateLines( point, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofTCross)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the T-cross assembly above.
		/// </summary>
		public void DrawSofTCross( Drawing drawing, PointF point, string member, float width, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				SizeF size = GetSize( member );
				PointF ptLeft = new PointF( point.X - this.m_Ratio * width / 2.0F - this.m_Ratio * size.Width / 2.0F, point.Y );
				DrawSofLC( draw, ptLeft, member, true, 0.0F, color, layer, lineType );
				ptLeft = new PointF( point.X - this.m_Ratio * width / 2.0F + this.m_Ratio * size.Width / 2.0F, point.Y );
				DrawSofLC( draw, ptLeft, member, false, 0.0F, color, layer, lineType );

				PointF ptRight = new PointF( point.X + this.m_Ratio * width / 2.0F - this.m_Ratio * size.Width / 2.0F, point.Y );
				DrawSofLC( draw, ptRight, member, true, 0.0F, color, layer, lineType );
				ptRight = new PointF( point.X + this.m_Ratio * width / 2.0F + this.m_Ratio * size.Width / 2.0F, point.Y );
				DrawSofLC( draw, ptRight, member, false, 0.0F, color, layer, lineType );

				if( angle != 0.0F )
					draw.RotateLines( point, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofTCross)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Fills in the instance's Drawing, Layer and LineType and forwards the call.
		/// </summary>
		public void DrawSofColumn( PointF point, string section, string member, float angle )
		{
			try
			{
				DrawSofColumn( m_Drawing, point, section, member, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Colour form of the wrapper above.
		/// </summary>
		public void DrawSofColumn( PointF point, string section, string member, float angle, ColorEnum color )
		{
			try
			{
				DrawSofColumn( m_Drawing, point, section, member, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 柱を表す組立材を作図します
		/// </summary>
		/// <param name="drawing">Ｘ軸の方向は-Y軸の方向(右方向)のみ作図できる．
		/// X軸のみが-Y軸方向に立つようにしたい場合は，drawingにDrawing DrawingX = Drawing.RotateLeftCW90( drawing1 );を渡す</param>
		/// <param name="point">作図基準点</param>
		/// <param name="section">柱の断面名称</param>
		/// <param name="member">部材名</param>
		/// <param name="angle">回転角[degree]</param>
		/// <param name="layer">レイヤ</param>
		/// <param name="lineType">図形の線種</param>
		public void DrawSofColumn( Drawing drawing, PointF point, string section, string member, float angle, string layer, string lineType )
		{
			// Needs exactly two "+"-separated parts, otherwise it returns with nothing added. The
			// first part is drawn as an LC pair along X and the second as a CN pair turned 90°,
			// placed according to the section name; any other section name adds an empty group.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// 複数の部材名を分割する
				string[] studs = member.Split( '+' );
				if( studs.Length != 2 )
					return;

				studs[0] = studs[0].Replace( "2-", String.Empty );
				studs[1] = studs[1].Replace( "2-", String.Empty );

				// Rewrites every "89" and "100" in the names, so the first part is sized as 85 or
				// 96 high and the second as 91 or 102. For example "2-89LCN10+89CN10" becomes
				// "85LCN10" and "91CN10". Replace acts on every occurrence, so those digits change
				// wherever they appear in the name.
				studs[0] = studs[0].Replace( "89", "85" ).Replace( "100", "96" );
				studs[1] = studs[1].Replace( "89", "91" ).Replace( "100", "102" );

				// 部材ごとのスタットサイズを取得する
				SizeF stud1 = GetSize( studs[0] );
				SizeF stud2 = GetSize( studs[1] );

				if( section == "２丁断面＋被せ材①" )
				{
					// Section ①: the LC copies face each other across the stud height, with outer
					// faces at point.X ± Ratio·h/2. With "85LCN10" (40 × 85) and Ratio 1 the
					// centres are X − 22.5 and X + 22.5.
					PointF stud1FrontPoint = new PointF( point.X - this.m_Ratio * stud1.Height / 2.0F + this.m_Ratio * stud1.Width / 2.0F, point.Y );
					DrawSofLC( draw, stud1FrontPoint, studs[0], false, 0.0F, layer, lineType );
					PointF stud1RearPoint = new PointF( point.X + this.m_Ratio * stud1.Height / 2.0F - this.m_Ratio * stud1.Width / 2.0F, point.Y );
					DrawSofLC( draw, stud1RearPoint, studs[0], true, 0.0F, layer, lineType );
					// The CN pair sits below and above point with outer faces at ± h/2 of the
					// second part, each turned 90° about its own centre. With "91CN10" (40 × 91)
					// the centres are Y − 25.5 and Y + 25.5.
					PointF stud2DownPoint = new PointF( point.X, point.Y - stud2.Height / 2.0F + stud2.Width / 2.0F );
					DrawSofC( draw, stud2DownPoint, studs[1], false, 90.0F, layer, lineType );
					PointF stud2UpPoint = new PointF( point.X, point.Y + stud2.Height / 2.0F - stud2.Width / 2.0F );
					DrawSofC( draw, stud2UpPoint, studs[1], true, 90.0F, layer, lineType );
				}
				else if( section == "２丁断面＋被せ材②" )
				{
					// Section ②: the LC copies are back to back at point.X ± Ratio·w/2, e.g. X ±
					// 20 for a part 40 wide; the CN pair is placed as in section ①.
					PointF stud1LeftPoint = new PointF( point.X - this.m_Ratio * stud1.Width / 2.0F, point.Y );
					DrawSofLC( draw, stud1LeftPoint, studs[0], true, 0.0F, layer, lineType );
					PointF stud1RightPoint = new PointF( point.X + this.m_Ratio * stud1.Width / 2.0F, point.Y );
					DrawSofLC( draw, stud1RightPoint, studs[0], false, 0.0F, layer, lineType );
					PointF stud2DownPoint = new PointF( point.X, point.Y - stud2.Height / 2.0F + stud2.Width / 2.0F );
					DrawSofC( draw, stud2DownPoint, studs[1], false, 90.0F, layer, lineType );
					PointF stud2UpPoint = new PointF( point.X, point.Y + stud2.Height / 2.0F - stud2.Width / 2.0F );
					DrawSofC( draw, stud2UpPoint, studs[1], true, 90.0F, layer, lineType );
				}

				// 平面図上で回転する
				if( angle != 0.0F )
					draw.RotateLines( point, angle );

				// The empty group is still appended when the section name matched neither case.
				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofColumn)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Unlike the overload above, this one does not rewrite the names, and its CN offsets use h
		/// + 2. With "89CN10", (89 + 2)/2 − 20 = 25.5, the same centres the other overload gets
		/// from "91CN10". In section ① the LC copies use height 89, so their centres are X ∓ 24.5
		/// at Ratio 1.
		/// </summary>
		public void DrawSofColumn( Drawing drawing, PointF point, string section, string member, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				string[] studs = member.Split( '+' );
				if( studs.Length != 2 )
					return;

				studs[0] = studs[0].Replace( "2-", String.Empty );
				studs[1] = studs[1].Replace( "2-", String.Empty );

				// 型鋼マスタから部材の高さを切り出す
				SizeF stud1 = GetSize( studs[0] );
				SizeF stud2 = GetSize( studs[1] );

				if( section == "２丁断面＋被せ材①" )
				{
					PointF stud1FrontPoint = new PointF( point.X - this.m_Ratio * stud1.Height / 2.0F + this.m_Ratio * stud1.Width / 2.0F, point.Y );
					DrawSofLC( draw, stud1FrontPoint, studs[0], false, 0.0F, color, layer, lineType );
					PointF stud1RearPoint = new PointF( point.X + this.m_Ratio * stud1.Height / 2.0F - this.m_Ratio * stud1.Width / 2.0F, point.Y );
					DrawSofLC( draw, stud1RearPoint, studs[0], true, 0.0F, color, layer, lineType );
					PointF stud2DownPoint = new PointF( point.X, point.Y - ( stud2.Height + 2.0F ) / 2.0F + stud2.Width / 2.0F );
					DrawSofC( draw, stud2DownPoint, studs[1], false, 90.0F, color, layer, lineType );
					PointF stud2UpPoint = new PointF( point.X, point.Y + ( stud2.Height + 2.0F ) / 2.0F - stud2.Width / 2.0F );
					DrawSofC( draw, stud2UpPoint, studs[1], true, 90.0F, color, layer, lineType );
				}
				else if( section == "２丁断面＋被せ材②" )
				{
					PointF stud1LeftPoint = new PointF( point.X - this.m_Ratio * stud1.Width / 2.0F, point.Y );
					DrawSofLC( draw, stud1LeftPoint, studs[0], true, 0.0F, color, layer, lineType );
					PointF stud1RightPoint = new PointF( point.X + this.m_Ratio * stud1.Width / 2.0F, point.Y );
					DrawSofLC( draw, stud1RightPoint, studs[0], false, 0.0F, color, layer, lineType );
					PointF stud2DownPoint = new PointF( point.X, point.Y - ( stud2.Height + 2.0F ) / 2.0F + stud2.Width / 2.0F );
					DrawSofC( draw, stud2DownPoint, studs[1], false, 90.0F, color, layer, lineType );
					PointF stud2UpPoint = new PointF( point.X, point.Y + ( stud2.Height + 2.0F ) / 2.0F - stud2.Width / 2.0F );
					DrawSofC( draw, stud2UpPoint, studs[1], true, 90.0F, color, layer, lineType );
				}

				// 平面図上で回転する
				if( angle != 0.0F )
					draw.RotateLines( point, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofColumn)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// CAD主図形にアングル材の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="shape">形状</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofAngle( PointF point, string member, PointShapeEnum shape, float angle )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawSofAngle( m_Drawing, point, member, shape, angle, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// CAD主図形にアングル材の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="shape">形状</param>
		/// <param name="angle">回転角[degree]</param>
		/// <param name="color">色</param>
		public void DrawSofAngle( PointF point, string member, PointShapeEnum shape, float angle, ColorEnum color )
		{
			// Colour form of the wrapper above.
			try
			{
				DrawSofAngle( m_Drawing, point, member, shape, angle, color, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}
		/// <summary>
		/// CAD図形クラスにアングル材の断面図の図形を追加します
		/// </summary>
		/// <param name="point">作図基準点</param>
		/// <param name="member">部材名</param>
		/// <param name="shape">形状</param>
		/// <param name="angle">回転角[degree]</param>
		public void DrawSofAngle( Drawing drawing, PointF point, string member, PointShapeEnum shape, float angle, string layer, string lineType )
		{
			// Parses a size written "L-<leg>x<leg>x<third>": it removes "L-", splits on lower-case
			// "x", requires exactly three parts and uses the first two as leg lengths, never
			// reading the third. "L-50x50x4" gives legs 50 and 50; an upper-case "X" leaves one
			// part, and the method returns. Legs are not multiplied by Ratio, and a non-numeric
			// leg makes Convert.ToSingle throw.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				string[] units = member.Replace( "L-", String.Empty ).Split( 'x' );
				if( units.Length != 3 )
					return;

				float height = System.Convert.ToSingle( units[0] );
				float width = System.Convert.ToSingle( units[1] );

				// The shape picks the corner: the first leg runs along +X for the Right shapes and
				// −X for the Left ones, the second along +Y for Up and −Y for Down, both starting
				// at point. Any other shape value draws nothing.
				if( shape == PointShapeEnum.RightUp )
				{	// 右上コーナー「L」
					PointF pointStart = point;
					PointF pointEnd = new PointF( point.X + height, point.Y );
					draw.AddLine( layer, lineType, pointStart, pointEnd );
					pointEnd = new PointF( point.X, point.Y + width );
					draw.AddLine( layer, lineType, pointStart, pointEnd );
				}
				else if( shape == PointShapeEnum.RightDown )
				{	// 右下コーナー「L」
					PointF pointStart = point;
					PointF pointEnd = new PointF( point.X + height, point.Y );
					draw.AddLine( layer, lineType, pointStart, pointEnd );
					pointEnd = new PointF( point.X, point.Y - width );
					draw.AddLine( layer, lineType, pointStart, pointEnd );
				}
				else if( shape == PointShapeEnum.LeftUp )
				{	// 左上コーナー「L」
					PointF pointStart = point;
					PointF pointEnd = new PointF( point.X - height, point.Y );
					draw.AddLine( layer, lineType, pointStart, pointEnd );
					pointEnd = new PointF( point.X, point.Y + width );
					draw.AddLine( layer, lineType, pointStart, pointEnd );
				}
				else if( shape == PointShapeEnum.LeftDown )
				{	// 左下コーナー「L」
					PointF pointStart = point;
					PointF pointEnd = new PointF( point.X - height, point.Y );
					draw.AddLine( layer, lineType, pointStart, pointEnd );
					pointEnd = new PointF( point.X, point.Y - width );
					draw.AddLine( layer, lineType, pointStart, pointEnd );
				}
				
				// 平面図上で回転する
                if( angle != 0.0F )
				{
					draw.RotateLines( point, angle );
					draw.RotateArcs( point, angle );
				}


				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofAngle)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the angle figure above.
		/// </summary>
		public void DrawSofAngle( Drawing drawing, PointF point, string member, PointShapeEnum shape, float angle, ColorEnum color, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				string[] units = member.Replace( "L-", String.Empty ).Split( 'x' );
				if( units.Length != 3 )
					return;

				float height = System.Convert.ToSingle( units[0] );
				float width = System.Convert.ToSingle( units[1] );

				if( shape == PointShapeEnum.RightUp )
				{	// 右上コーナー「L」
					PointF pointStart = point;
					PointF pointEnd = new PointF( point.X + height, point.Y );
					draw.AddLine( layer, lineType, ( int )color, pointStart, pointEnd );
					pointEnd = new PointF( point.X, point.Y + width );
					draw.AddLine( layer, lineType, ( int )color, pointStart, pointEnd );
				}
				else if( shape == PointShapeEnum.RightDown )
				{	// 右下コーナー「L」
					PointF pointStart = point;
					PointF pointEnd = new PointF( point.X + height, point.Y );
					draw.AddLine( layer, lineType, ( int )color, pointStart, pointEnd );
					pointEnd = new PointF( point.X, point.Y - width );
					draw.AddLine( layer, lineType, ( int )color, pointStart, pointEnd );
				}
				else if( shape == PointShapeEnum.LeftUp )
				{	// 左上コーナー「L」
					PointF pointStart = point;
					PointF pointEnd = new PointF( point.X - height, point.Y );
					draw.AddLine( layer, lineType, ( int )color, pointStart, pointEnd );
					pointEnd = new PointF( point.X, point.Y + width );
					draw.AddLine( layer, lineType, ( int )color, pointStart, pointEnd );
				}
				else if( shape == PointShapeEnum.LeftDown )
				{	// 左下コーナー「L」
					PointF pointStart = point;
					PointF pointEnd = new PointF( point.X - height, point.Y );
					draw.AddLine( layer, lineType, ( int )color, pointStart, pointEnd );
					pointEnd = new PointF( point.X, point.Y - width );
					draw.AddLine( layer, lineType, ( int )color, pointStart, pointEnd );
				}
				
				// 平面図上で回転する
                if( angle != 0.0F )
				{
					draw.RotateLines( point, angle );
					draw.RotateArcs( point, angle );
				}


				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSofAngle)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 伏図上にＬＣ（Ｂ型含む）の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		public void DrawFVofLCB( PointF start, PointF end, string member )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawFVofLCB( m_Drawing, start, end, member, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 伏図上にＬＣ（Ｂ型含む）の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		/// <param name="color">色</param>
		public void DrawFVofLCB( PointF start, PointF end, string member, ColorEnum color )
		{
			// Colour form of the wrapper above; note that this overload passes the colour after
			// lineType.
			try
			{
				DrawFVofLCB( m_Drawing, start, end, member, m_Layer, m_LineType, color );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Draws a plan rectangle for the member along start→end. It is built horizontally from the
		/// point LineObject reports as Left, using the run length and the unscaled section width b,
		/// then rotated about that point by GetAngle. Example "89LCN10" from (0, 0) to (0, 1000): a
		/// 1000 × 40 rectangle, ±20 about the line before rotation. Equal endpoints return before
		/// anything is allocated.
		/// </summary>
		public void DrawFVofLCB( Drawing drawing, PointF start, PointF end, string member, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;

				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				// 作図します
				float width = size.Width;
				// The Euclidean length of the run; its direction is applied separately through the
				// rotation.
				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width / 2.0F );
				PointF rightUp = new PointF( right.X, right.Y - width / 2.0F );
				PointF leftDown = new PointF( left.X, left.Y + width / 2.0F );
				PointF rightDown = new PointF( right.X, right.Y + width / 2.0F );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, rightUp );
				draw.AddLine( this.m_Index, layer, lineType, leftDown, rightDown );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, leftDown );
				draw.AddLine( this.m_Index, layer, lineType, rightUp, rightDown );

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );
				// Rotation about the Left point uses the same point the rectangle was built from,
				// so the rectangle ends up lying along the original run.
				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofLCB)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the plan rectangle above.
		/// </summary>
		public void DrawFVofLCB( Drawing drawing, PointF start, PointF end, string member, string layer, string lineType, ColorEnum color )
		{
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;

				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				// 作図します
				float width = size.Width;
				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width / 2.0F );
				PointF rightUp = new PointF( right.X, right.Y - width / 2.0F );
				PointF leftDown = new PointF( left.X, left.Y + width / 2.0F );
				PointF rightDown = new PointF( right.X, right.Y + width / 2.0F );
				draw.AddLine( layer, lineType, ( int )color, leftUp, rightUp );
				draw.AddLine( layer, lineType, ( int )color, leftDown, rightDown );
				draw.AddLine( layer, lineType, ( int )color, leftUp, leftDown );
				draw.AddLine( layer, lineType, ( int )color, rightUp, rightDown );

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );
				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofLCB)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 伏図上に両組の補強ＬＣの図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		public void DrawFVofDoubleLCB( PointF start, PointF end, string member )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawFVofDoubleLCB( m_Drawing, start, end, member, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 伏図上に両組の補強ＬＣの図形を追加します
		/// </summary>
		/// <param name="drawing">Drawingオブジェクト</param>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		public void DrawFVofDoubleLCB( Drawing drawing, PointF start, PointF end, string member, string layer, string lineType )
		{
			// Like DrawFVofLCB, but the outline reaches a full width b on each side of the run and
			// has a centre line, so a member 40 wide gives an 80-wide rectangle split along the
			// run. Sizes are unscaled.
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;
				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				// 作図します
				float width = size.Width;
				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width );
				PointF rightUp = new PointF( right.X, right.Y - width );
				PointF leftDown = new PointF( left.X, left.Y + width );
				PointF rightDown = new PointF( right.X, right.Y + width );
				draw.AddLine( this.m_Index, layer, lineType, left, right );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, rightUp );
				draw.AddLine( this.m_Index, layer, lineType, leftDown, rightDown );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, leftDown );
				draw.AddLine( this.m_Index, layer, lineType, rightUp, rightDown );

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );
				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofDoubleLCB)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 伏図上に開口（窓＋端柱）の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		/// <param name="isRightEnd">開口の右端かどうか</param>
		public void DrawFVofOpening( PointF start, PointF end, string member, bool isRightEnd )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawFVofOpening( m_Drawing, start, end, member, isRightEnd, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 伏図上に開口（窓＋端柱）の図形を追加します
		/// </summary>
		/// <param name="drawing">Drawingオブジェクト</param>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		/// <param name="isRightEnd">開口の右端かどうか</param>
		public void DrawFVofOpening( Drawing drawing, PointF start, PointF end, string member, bool isRightEnd, string layer, string lineType )
		{
			// Plan form of DrawSofOpening: each part becomes a DrawFVofLCB run parallel to
			// start→end, shifted in X only, so the parts sit side by side when the run is
			// vertical. Part widths are unscaled, while the 41/46 pair offset is multiplied by
			// Ratio. A name with neither "BM" nor "2-" still adds an empty group.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// "+"でスタッドのBMとＬＣを判別する
				if( member.IndexOf( "BM" ) != -1 )
				{	// スタット
					// Needs at least two parts, otherwise studs[1] throws. Example: a BM first
					// part (44.5) and "89LCN10" put the runs at X + 22.25 and X + 64.5.
					string[] studs = member.Split( '+' );

					SizeF size = GetSize( studs[0] );
					PointF pointStart = new PointF( start.X + size.Width / 2.0F, start.Y );
					PointF pointEnd = new PointF( end.X + size.Width / 2.0F, end.Y );
					DrawFVofLCB( draw, pointStart, pointEnd, studs[0], layer, lineType );

					SizeF sizeLast = GetSize( studs[1] );
					pointStart = new PointF( start.X + size.Width + sizeLast.Width / 2.0F, start.Y );
					pointEnd = new PointF( end.X + size.Width + sizeLast.Width / 2.0F, end.Y );
					DrawFVofLCB( draw, pointStart, pointEnd, studs[1], layer, lineType );
				}

					// "2-"でその組立材を判別する
				else if( member.IndexOf( "2-" ) != -1 )
				{	// 方立
					// Example "2-89LCN10+89CN10" with Ratio 1: the CN run is at X + 20 and the LCN
					// runs at X + 21 and X + 61.
					string[] modemono = member.Replace( "2-", String.Empty ).Split( '+' );

					float distance = this.m_Ratio * 41.0F;
					if( member.IndexOf( "LCM" ) != -1 )
						distance = this.m_Ratio * 46.0F;

					SizeF size = GetSize( modemono[1] );
					PointF pointStart = new PointF( start.X + size.Width / 2.0F, start.Y );
					PointF pointEnd = new PointF( end.X + size.Width / 2.0F, end.Y );
					DrawFVofLCB( draw, pointStart, pointEnd, modemono[1], layer, lineType );

					size = GetSize( modemono[0] );
					pointStart = new PointF( start.X + distance - size.Width / 2.0F, start.Y );
					pointEnd = new PointF( end.X + distance - size.Width / 2.0F, end.Y );
					DrawFVofLCB( draw, pointStart, pointEnd, modemono[0], layer, lineType );

					size = GetSize( modemono[0] );
					pointStart = new PointF( start.X + distance + size.Width / 2.0F, start.Y );
					pointEnd = new PointF( end.X + distance + size.Width / 2.0F, end.Y );
					DrawFVofLCB( draw, pointStart, pointEnd, modemono[0], layer, lineType );
				}

				// 左側を開口とする
				if( isRightEnd )
				{
					// Inverts relative to a vertical segment at start.X. No rotation follows,
					// because each run is already rotated inside DrawFVofLCB.
					PointF pointS = new PointF( start.X, start.Y - 10.0F );
					PointF pointE = new PointF( start.X, start.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofOpening)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 伏図上に隅角部（2-mono(下から上へ取り直し)＋mono）の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名（例：”2-89CN10+89CN10”）</param>
		/// <param name="width">方向を意味する横幅</param>
		/// <param name="isRightEnd">方向は左側を開口とする</param>
		public void DrawFVofCorner( PointF start, PointF end, string member, float width, bool isRightEnd )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawFVofCorner( m_Drawing, start, end, member, width, isRightEnd, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 伏図上に隅角部（2-mono(下から上へ取り直し)＋mono）の図形を追加します
		/// </summary>
		/// <param name="drawing">Drawingオブジェクト</param>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名（例：”2-89CN10+89CN10”）</param>
		/// <param name="width">方向を意味する横幅</param>
		/// <param name="isRightEnd">方向は左側を開口とする</param>
		public void DrawFVofCorner( Drawing drawing, PointF start, PointF end, string member, float width, bool isRightEnd, string layer, string lineType )
		{
			// The first part's run has its left face on start.X, and the second, if present, has
			// its right face on start.X + width, both unscaled. Unlike DrawSofCorner, no code
			// check is made, so any name GetSize accepts is drawn. Example "89LCN10+89LCN10" with
			// width 150: runs at X + 20 and X + 130.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				string[] studs = member.Split( '+' );
				for( int i = 0; i < studs.Length; i++ )
				{
					studs[i] = studs[i].Trim();
				}
				string type = GetType( studs[0] );
				SizeF size = GetSize( studs[0] );
				PointF pointStart1 = new PointF( start.X + size.Width / 2.0F, start.Y );
				PointF pointEnd1 = new PointF( end.X + size.Width / 2.0F, end.Y );
				DrawFVofLCB( draw, pointStart1, pointEnd1, studs[0], layer, lineType );

				if( studs.Length > 1 )
				{
					// ２ＬＣの場合 
					string type2 = GetType( studs[1] );
					SizeF sizeFront = GetSize( studs[1] );
					PointF pointStart2 = new PointF( start.X + width - sizeFront.Width / 2.0F, start.Y );
					PointF pointEnd2 = new PointF( end.X + width - sizeFront.Width / 2.0F, end.Y );
					DrawFVofLCB( draw, pointStart2, pointEnd2, studs[1], layer, lineType );
				}

				// 方向は左側を開口とする
				if( isRightEnd )
				{
					PointF pointS = new PointF( start.X, start.Y - 10.0F );
					PointF pointE = new PointF( start.X, start.Y + 10.0F );
					LineObject obj = new LineObject( pointS, pointE );
					draw.InvertLines( obj );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofCorner)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 伏図上にＴ字型のクロスの図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		/// <param name="width">方向を意味する横幅</param>
		public void DrawFVofTCross( PointF start, PointF end, string member, float width )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawFVofTCross( m_Drawing, start, end, member, width, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}
		/// <summary>
		/// 伏図上にＴ字型のクロスの図形を追加します
		/// </summary>
		/// <param name="drawing">Drawingオブジェクト</param>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		/// <param name="width">方向を意味する横幅</param>
		public void DrawFVofTCross( Drawing drawing, PointF start, PointF end, string member, float width, string layer, string lineType )
		{
			// Draws four parallel runs of the member, two on each side of start.X at ±width/2,
			// each pair straddling its centre by half a member width. Example "89LCN10" with width
			// 200: runs at X − 120, X − 80, X + 80 and X + 120. Nothing is scaled.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				SizeF size = GetSize( member );
				PointF pointStart1 = new PointF( start.X - width / 2.0F - size.Width / 2.0F, start.Y );
				PointF pointEnd1 = new PointF( end.X - width / 2.0F - size.Width / 2.0F, end.Y );
				DrawFVofLCB( draw, pointStart1, pointEnd1, member, layer, lineType );
				pointStart1 = new PointF( start.X - width / 2.0F + size.Width / 2.0F, start.Y );
				pointEnd1 = new PointF( end.X - width / 2.0F + size.Width / 2.0F, end.Y );
				DrawFVofLCB( draw, pointStart1, pointEnd1, member, layer, lineType );

				PointF pointStart2 = new PointF( start.X + width / 2.0F - size.Width / 2.0F, start.Y );
				PointF pointEnd2 = new PointF( end.X + width / 2.0F - size.Width / 2.0F, end.Y );
				DrawFVofLCB( draw, pointStart2, pointEnd2, member, layer, lineType );
				pointStart2 = new PointF( start.X + width / 2.0F + size.Width / 2.0F, start.Y );
				pointEnd2 = new PointF( end.X + width / 2.0F + size.Width / 2.0F, end.Y );
				DrawFVofLCB( draw, pointStart2, pointEnd2, member, layer, lineType );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofTCross)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 柱を表す組立材の伏図を作図します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="extLength">先端から壁の中心線までの長さ[mm]</param>
		/// <param name="section">柱の断面名称</param>
		/// <param name="member">部材名</param>
		public void DrawFVofColumn( PointF start, PointF end, float extLength, string section, string member )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawFVofColumn( m_Drawing, start, end, extLength, section, member, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}
		/// <summary>
		/// 柱を表す組立材の伏図を作図します
		/// </summary>
		/// <param name="drawing">Drawingオブジェクト</param>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="extLength">先端から壁の中心線までの長さ[mm]</param>
		/// <param name="section">柱の断面名称</param>
		/// <param name="member">部材名</param>
		/// <param name="layer">レイヤ</param>
		/// <param name="lineType">図形の線種</param>
		public void DrawFVofColumn( Drawing drawing, PointF start, PointF end, float extLength, string section, string member, string layer, string lineType )
		{
			// Draws a plan column as a centre box and two end caps, taking X from start.X and Y
			// from both ends; end.X is used only by the far cap. Needs exactly two parts, of which
			// only the first part's height is read: 100 selects a box width of 102, anything else
			// 91. Ratio is not applied.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				// 複数の部材名を分割する
				string[] studs = member.Split( '+' );
				if( studs.Length != 2 )
					return;

				studs[0] = studs[0].Replace( "2-", String.Empty );
				studs[1] = studs[1].Replace( "2-", String.Empty );

				// 部材ごとのスタットサイズを取得する
				SizeF stud1 = GetSize( studs[0] );
				SizeF stud2 = GetSize( studs[1] );

				const float inSize = 40.0F;
				float size = 91.0F;
				if( stud1.Height == 100.0F )
					size = 102.0F;

				// The box runs from start.Y + extLength to end.Y − extLength. Example: start (0,
				// 0), end (0, 3000), extLength 100 and a first part "89LCN10" give sides at x =
				// ±45.5 from y = 100 to y = 2900.
				PointF pt1Start = new PointF( start.X - size / 2.0F, start.Y + extLength );
				PointF pt1End = new PointF( start.X - size / 2.0F, end.Y - extLength );
				draw.AddLine( layer, lineType, pt1Start, pt1End );
				pt1Start = new PointF( start.X + size / 2.0F, start.Y + extLength );
				pt1End = new PointF( start.X + size / 2.0F, end.Y - extLength );
				draw.AddLine( layer, lineType, pt1Start, pt1End );
				pt1Start = new PointF( start.X - size / 2.0F, start.Y + extLength );
				pt1End = new PointF( start.X + size / 2.0F, start.Y + extLength );
				draw.AddLine( layer, lineType, pt1Start, pt1End );
				pt1Start = new PointF( start.X - size / 2.0F, end.Y - extLength );
				pt1End = new PointF( start.X + size / 2.0F, end.Y - extLength );
				draw.AddLine( layer, lineType, pt1Start, pt1End );

				// Start cap: three lines at x − 40, x and x + 40 from start.Y to start.Y +
				// extLength, closed by a line across at start.Y, 80 wide in all.
				PointF pt2Start = new PointF( start.X - inSize, start.Y );
				PointF pt2End = new PointF( start.X - inSize, start.Y + extLength );
				draw.AddLine( layer, lineType, pt2Start, pt2End );
				pt2Start = new PointF( start.X, start.Y );
				pt2End = new PointF( start.X, start.Y + extLength );
				draw.AddLine( layer, lineType, pt2Start, pt2End );
				pt2Start = new PointF( start.X + inSize, start.Y );
				pt2End = new PointF( start.X + inSize, start.Y + extLength );
				draw.AddLine( layer, lineType, pt2Start, pt2End );
				pt2Start = new PointF( start.X - inSize, start.Y );
				pt2End = new PointF( start.X + inSize, start.Y );
				draw.AddLine( layer, lineType, pt2Start, pt2End );

				// The end cap mirrors the start cap between end.Y − extLength and end.Y, centred
				// on end.X.
				PointF pt3Start = new PointF( end.X - inSize, end.Y - extLength );
				PointF pt3End = new PointF( end.X - inSize, end.Y );
				draw.AddLine( layer, lineType, pt3Start, pt3End );
				pt3Start = new PointF( end.X, end.Y - extLength );
				pt3End = new PointF( end.X, end.Y );
				draw.AddLine( layer, lineType, pt3Start, pt3End );
				pt3Start = new PointF( end.X + inSize, end.Y - extLength );
				pt3End = new PointF( end.X + inSize, end.Y );
				draw.AddLine( layer, lineType, pt3Start, pt3End );
				pt3Start = new PointF( end.X - inSize, end.Y );
				pt3End = new PointF( end.X + inSize, end.Y );
				draw.AddLine( layer, lineType, pt3Start, pt3End );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofColumn)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 伏図上に楣の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		public void DrawFVofLintel( PointF start, PointF end, string member )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawFVofLintel( m_Drawing, start, end, member, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 伏図上に楣の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		public void DrawFVofLintel( Drawing drawing, PointF start, PointF end, string member, string layer, string lineType )
		{
			// Needs at least two "+" parts, because the second is compared below; a single-part
			// name throws IndexOutOfRangeException, which is rethrown as ApplicationException. The
			// rectangle is as wide as the first part's height h, not its width, and is laid along
			// the run as in DrawFVofLCB.
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;

				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				string[] member1 = member.Split( '+' );
				member1[0] = member1[0].Replace( "2-", String.Empty );
				member1[1] = member1[1].Replace( "2-", String.Empty );

				SizeF size = GetSize( member1[0] );
				if( size == SizeF.Empty )
					return;

				// 作図します
				float width = size.Height;
				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width / 2.0F );
				PointF rightUp = new PointF( right.X, right.Y - width / 2.0F );
				PointF leftDown = new PointF( left.X, left.Y + width / 2.0F );
				PointF rightDown = new PointF( right.X, right.Y + width / 2.0F );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, rightUp );
				draw.AddLine( this.m_Index, layer, lineType, leftDown, rightDown );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, leftDown );
				draw.AddLine( this.m_Index, layer, lineType, rightUp, rightDown );

				// 捨て筋記号
				if( member1[1] == "89CN10" )
				{
					// Only when the second part is exactly "89CN10" after removing "2-"
					// (case-sensitive) are two extra lines drawn 40 inside each long edge. Example
					// with first part "89LCN10": edges at ±44.5 about the run, extra lines at
					// ±4.5.
					leftUp = new PointF( leftUp.X, leftUp.Y + 40.0F );
					rightUp = new PointF( rightUp.X, rightUp.Y + 40.0F );
					leftDown = new PointF( leftDown.X, leftDown.Y - 40.0F );
					rightDown = new PointF( rightDown.X, rightDown.Y - 40.0F );
					draw.AddLine( this.m_Index, layer, lineType, leftUp, rightUp );
					draw.AddLine( this.m_Index, layer, lineType, leftDown, rightDown );
				}

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );
				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofLintel)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 軸組図上にＬＣ（Ｂ型含む）の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		/// <param name="isLeftOpen">左側のスラッシュ記号を描かないか</param>
		/// <param name="isLeft">左側を作図するか</param>
		/// <param name="color">色</param>
		public void DrawSVofLC( PointF start, PointF end, string member, bool isLeftOpen, bool isLeft, ColorEnum color )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call with the
			// colour.
			try
			{
				DrawSVofLC( m_Drawing, start, end, member, isLeftOpen, isLeft, m_Layer, m_LineType, color );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 軸組図上にＬＣ（Ｂ型含む）の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="member">部材名</param>
		/// <param name="isLeftOpen">左側のスラッシュ記号を描かないか</param>
		/// <param name="isLeft">左側を作図するか</param>
		public void DrawSVofLC( PointF start, PointF end, string member, bool isLeftOpen, bool isLeft )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawSVofLC( m_Drawing, start, end, member, isLeftOpen, isLeft, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Elevation of an LC run: a rectangle as deep as h around start→end, with two inner lines
		/// set in by the lip depth. The inner lines are solid when isLeftOpen equals isLeft;
		/// otherwise they appear in the HIDDEN line type only if ShowHidden is true and are left
		/// out when it is false. Sizes are unscaled.
		/// </summary>
		public void DrawSVofLC( Drawing drawing, PointF start, PointF end, string member, bool isLeftOpen, bool isLeft, string layer, string lineType, ColorEnum color )
		{
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;

				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				// 作図します
				float width = size.Height;
				float lip = GetLip( member );
				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width / 2.0F );
				PointF rightUp = new PointF( right.X, right.Y - width / 2.0F );
				PointF leftDown = new PointF( left.X, left.Y + width / 2.0F );
				PointF rightDown = new PointF( right.X, right.Y + width / 2.0F );
				draw.AddLine( this.m_Index, layer, lineType, ( int )color, leftUp, rightUp );
				draw.AddLine( this.m_Index, layer, lineType, ( int )color, leftDown, rightDown );
				draw.AddLine( this.m_Index, layer, lineType, ( int )color, leftUp, leftDown );
				draw.AddLine( this.m_Index, layer, lineType, ( int )color, rightUp, rightDown );

				// Example "89LCN10": outline at ±44.5 about the run and inner lines at ±32.5 (lip
				// 12). A member with height over 150 gets a lip of 20 instead.
				leftUp = new PointF( left.X, left.Y - width / 2.0F + lip );
				rightUp = new PointF( right.X, right.Y - width / 2.0F + lip );
				leftDown = new PointF( left.X, left.Y + width / 2.0F - lip );
				rightDown = new PointF( right.X, right.Y + width / 2.0F - lip );
				// Both flags true, or both false, give solid inner lines; mixed flags fall to the
				// hidden-line branch.
				if( isLeftOpen == isLeft )
				{
					draw.AddLine( this.m_Index, layer, lineType, ( int )color, leftUp, rightUp );
					draw.AddLine( this.m_Index, layer, lineType, ( int )color, leftDown, rightDown );
				}
				else
				{	// 点線を隠す処理
					if( this.m_ShowHidden )
					{
						draw.AddLine( this.m_Index, layer, LineTypeEnum.HIDDEN.ToString(), ( int )color, leftUp, rightUp );
                    draw.AddLine(this.m_Index, layer, LineTypeEnum.HIDDEN.ToString(), (int)color, leftDown, rightDown);
					}
				}

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );

				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSVofLC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Same as the colour overload above, with no colour argument passed to AddLine.
		/// </summary>
		public void DrawSVofLC( Drawing drawing, PointF start, PointF end, string member, bool isLeftOpen, bool isLeft, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;

				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				// 作図します
				float width = size.Height;
				float lip = GetLip( member );
				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width / 2.0F );
				PointF rightUp = new PointF( right.X, right.Y - width / 2.0F );
				PointF leftDown = new PointF( left.X, left.Y + width / 2.0F );
				PointF rightDown = new PointF( right.X, right.Y + width / 2.0F );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, rightUp );
				draw.AddLine( this.m_Index, layer, lineType, leftDown, rightDown );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, leftDown );
				draw.AddLine( this.m_Index, layer, lineType, rightUp, rightDown );

				leftUp = new PointF( left.X, left.Y - width / 2.0F + lip );
				rightUp = new PointF( right.X, right.Y - width / 2.0F + lip );
				leftDown = new PointF( left.X, left.Y + width / 2.0F - lip );
				rightDown = new PointF( right.X, right.Y + width / 2.0F - lip );
				if( isLeftOpen == isLeft )
				{
					draw.AddLine( this.m_Index, layer, lineType, leftUp, rightUp );
					draw.AddLine( this.m_Index, layer, lineType, leftDown, rightDown );
				}
				else
				{	// 点線を隠す処理
					if( this.m_ShowHidden )
					{
						draw.AddLine( this.m_Index, layer, LineTypeEnum.HIDDEN.ToString(), leftUp, rightUp );
						draw.AddLine( this.m_Index, layer, LineTypeEnum.HIDDEN.ToString(), leftDown, rightDown );
					}
				}

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );

				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSVofLC)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Fills in the instance's Drawing, Layer and LineType and forwards the call.
		/// </summary>
		public void DrawSVofCB( PointF start, PointF end, string member )
		{
			try
			{
				DrawSVofCB( m_Drawing, start, end, member, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Elevation outline for a channel or box member: depth h, widened by 2 for CN only, so
		/// "89CN10" gives 91 (±45.5) while BM or LC codes keep h. No lip lines are drawn and Ratio
		/// is not applied. Equal endpoints or an unparsable name draw nothing.
		/// </summary>
		public void DrawSVofCB( Drawing drawing, PointF start, PointF end, string member, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;

				draw = new Drawing();

				// 型鋼マスタから部材の高さを切り出す
				string type = GetType( member );
				SizeF size = GetSize( member );
				if( size == SizeF.Empty )
					return;

				// 作図します
				float width = size.Height;
				if( type == "CN" )
					width += 2.0F;
				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width / 2.0F );
				PointF rightUp = new PointF( right.X, right.Y - width / 2.0F );
				PointF leftDown = new PointF( left.X, left.Y + width / 2.0F );
				PointF rightDown = new PointF( right.X, right.Y + width / 2.0F );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, rightUp );
				draw.AddLine( this.m_Index, layer, lineType, leftDown, rightDown );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, leftDown );
				draw.AddLine( this.m_Index, layer, lineType, rightUp, rightDown );

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );
				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawSVofCB)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}
		/// <summary>
		/// 軸組図上に胴差の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="width">図形の幅[mm]</param>
		public void DrawTVofBeam( PointF start, PointF end, float width )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawTVofBeam( m_Drawing, start, end, width, m_Layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 軸組図上に胴差の図形を追加します
		/// </summary>
		/// <param name="start">部材配置の始点座標</param>
		/// <param name="end">部材配置の終点座標</param>
		/// <param name="width">図形の幅[mm]</param>
		/// <param name="color">色</param>
		public void DrawTVofBeam( PointF start, PointF end, float width, ColorEnum color )
		{
			// Colour form of the wrapper above.
			try
			{
				DrawTVofBeam( m_Drawing, start, end, width, m_Layer, m_LineType, color );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// A rectangle of the caller's width centred on start→end, built horizontally and rotated
		/// about the Left point. No member name is involved, and equal endpoints draw nothing.
		/// </summary>
		public void DrawTVofBeam( Drawing drawing, PointF start, PointF end, float width, string layer, string lineType )
		{
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;

				draw = new Drawing();

				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width / 2.0F );
				PointF rightUp = new PointF( right.X, right.Y - width / 2.0F );
				PointF leftDown = new PointF( left.X, left.Y + width / 2.0F );
				PointF rightDown = new PointF( right.X, right.Y + width / 2.0F );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, rightUp );
				draw.AddLine( this.m_Index, layer, lineType, leftDown, rightDown );
				draw.AddLine( this.m_Index, layer, lineType, leftUp, leftDown );
				draw.AddLine( this.m_Index, layer, lineType, rightUp, rightDown );

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );
				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawTVofBeam)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// Colour form of the beam outline above.
		/// </summary>
		public void DrawTVofBeam( Drawing drawing, PointF start, PointF end, float width, string layer, string lineType, ColorEnum color )
		{
			Drawing draw = null;
			try
			{
				if( end.Equals( start ) )
					return;

				draw = new Drawing();

				float length = ( float )Math.Sqrt( Math.Pow( end.X - start.X, 2.0F ) + Math.Pow( end.Y - start.Y, 2.0F ) );
				LineObject obj = new LineObject( start, end );
				PointF left = obj.Left;
				PointF right = new PointF( left.X + length, left.Y );
				PointF leftUp = new PointF( left.X, left.Y - width / 2.0F );
				PointF rightUp = new PointF( right.X, right.Y - width / 2.0F );
				PointF leftDown = new PointF( left.X, left.Y + width / 2.0F );
				PointF rightDown = new PointF( right.X, right.Y + width / 2.0F );
				draw.AddLine( layer, lineType, ( int )color, leftUp, rightUp );
				draw.AddLine( layer, lineType, ( int )color, leftDown, rightDown );
				draw.AddLine( layer, lineType, ( int )color, leftUp, leftDown );
				draw.AddLine( layer, lineType, ( int )color, rightUp, rightDown );

				LineObject lineInstance = new LineObject( start, end );
				float angle = lineInstance.GetAngle( lineInstance.Left );
				if( angle != 0.0F )
					draw.RotateLines( left, angle );

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawTVofBeam)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 軸組図上にホールダウン金物の図形を追加します
		/// </summary>
		/// <param name="holedown">名称</param>
		/// <param name="point">始点座標</param>
		/// <param name="codePosition">記号位置</param>
		/// <param name="layer">レイヤ</param>
		/// <param name="scale">文字の大きさ</param>
		/// <param name="angle">回転角</param>
		/// <param name="replace">字句の置換</param>
		public void DrawTVofHoledown( string holedown, PointF point, string codePosition, string layer, float scale, float angle = 0.0F, string replace = "" )
		{
			// Passes the instance's Drawing and LineType; the layer comes from the caller. angle
			// and replace keep their defaults of 0 and empty unless given.
			try
			{
				DrawTVofHoledown( m_Drawing, holedown, point, codePosition, layer, m_LineType, scale, angle, replace );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 軸組図上にホールダウン金物の図形を追加します
		/// </summary>
		/// <param name="holedown">名称</param>
		/// <param name="point">始点座標</param>
		/// <param name="codePosition">記号位置</param>
		/// <param name="layer">レイヤ</param>
		/// <param name="color">色</param>
		/// <param name="scale">文字の大きさ</param>
		/// <param name="angle">回転角</param>
		/// <param name="replace">字句の置換</param>
		public void DrawTVofHoledown( string holedown, PointF point, string codePosition, string layer, ColorEnum color, float scale, float angle = 0.0F, string replace = "" )
		{
			// Colour form of the wrapper above.
			try
			{
				DrawTVofHoledown( m_Drawing, holedown, point, codePosition, layer, m_LineType, color, scale, angle, replace );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Draws straight into the target with no temporary group, so nothing here is inverted or
		/// rotated. It adds a 60 square, a 70 cross and a circle of radius 10 centred on point, all
		/// multiplied by Ratio when Ratio is not 1. A label is added only for codePosition "South"
		/// or "North"; any other value draws the symbol alone, and only the label uses angle.
		/// </summary>
		public void DrawTVofHoledown( Drawing drawing, string holedown, PointF point, string codePosition, string layer, string lineType, float scale, float angle = 0.0F, string replace = "" )
		{
			try
			{
				SizeF rect = new SizeF( 60.0F, 60.0F );
				float cross = 70.0F;
				float radius = 10.0F;

				if( m_Ratio != 1.0F )
				{
					rect = new SizeF( m_Ratio * rect.Width, m_Ratio * rect.Height );
					cross = m_Ratio * cross;
					radius = m_Ratio * radius;
				}

				PointF rectLeftUp = new PointF( point.X - rect.Width / 2.0F, point.Y - rect.Height / 2.0F );
				PointF rectRightUp = new PointF( point.X + rect.Width / 2.0F, point.Y - rect.Height / 2.0F );
				PointF rectLeftDown = new PointF( point.X - rect.Width / 2.0F, point.Y + rect.Height / 2.0F );
				PointF rectRightDown = new PointF( point.X + rect.Width / 2.0F, point.Y + rect.Height / 2.0F );
				PointF leftCross = new PointF( point.X - cross / 2.0F, point.Y );
				PointF rightCross = new PointF( point.X + cross / 2.0F, point.Y );
				PointF upCross = new PointF( point.X, point.Y - cross / 2.0F );
				PointF downCross = new PointF( point.X, point.Y + cross / 2.0F );
				drawing.AddLine( layer, lineType, rectLeftUp, rectRightUp );
				drawing.AddLine( layer, lineType, rectLeftDown, rectRightDown );
				drawing.AddLine( layer, lineType, rectLeftUp, rectLeftDown );
				drawing.AddLine( layer, lineType, rectRightUp, rectRightDown );
				drawing.AddLine( layer, lineType, leftCross, rightCross );
				drawing.AddLine( layer, lineType, upCross, downCross );
				drawing.AddCircle( layer, lineType, point, radius );
				if( codePosition == "South" || codePosition == "North" )
				{
					float letterHeight = 2.0F;
					string style = "2x2";
					// The label is the numeric tail of the name, unless replace is non-empty, in
					// which case replace is used.
					string postName = GetHoleDownStrength( holedown );
					if( replace != String.Empty ) postName = replace;
					// The label width is estimated as half the letter height times scale for each
					// Shift_JIS byte, so full-width characters count double. Example: label "25"
					// with scale 50 gives 0.5 × 2 × 50 × 2 = 100, so the text starts 50 left of
					// point. GetEncoding throws on a platform without the Shift_JIS code page, and
					// the catch rethrows that.
					float length = 0.5F * letterHeight * scale * Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( postName );
					float distance = 90.0F;
					// South places the text 90 plus one scaled letter height below point in Y (Y −
					// 190 with scale 50); North places it at Y + 90. The distance 90 is not
					// multiplied by Ratio.
					PointF startPoint = new PointF( point.X - length / 2.0F, point.Y - distance - letterHeight * scale );
					if( codePosition == "North" )
						startPoint = new PointF( point.X - length / 2.0F, point.Y + distance );
					// With any non-zero angle the label moves beside the symbol in X instead:
					// South to X + 90 + 2·scale and North to X − 90, both centred on Y by half the
					// estimated length.
					if( angle != 0.0F )
					{
						if( codePosition == "South" )
							startPoint = new PointF( point.X + distance + letterHeight * scale, point.Y - length / 2.0F );
						else
							startPoint = new PointF( point.X - distance, point.Y - length / 2.0F );
					}
					// The letter height passed on is the unscaled 2; scale affects only the
					// placement.
					drawing.AddText( layer, postName, letterHeight, startPoint, style, angle );
				}
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawTVofHoledown)";
				throw new ApplicationException( msg, ex );
			}
		}

		/// <summary>
		/// Colour form of the symbol and label above; the lines and the circle carry the colour.
		/// </summary>
		public void DrawTVofHoledown( Drawing drawing, string holedown, PointF point, string codePosition, string layer, string lineType, ColorEnum color, float scale, float angle = 0.0F, string replace = "" )
		{
			try
			{
				SizeF rect = new SizeF( 60.0F, 60.0F );
				float cross = 70.0F;
				float radius = 10.0F;

				if( m_Ratio != 1.0F )
				{
					rect = new SizeF( m_Ratio * rect.Width, m_Ratio * rect.Height );
					cross = m_Ratio * cross;
					radius = m_Ratio * radius;
				}

				PointF rectLeftUp = new PointF( point.X - rect.Width / 2.0F, point.Y - rect.Height / 2.0F );
				PointF rectRightUp = new PointF( point.X + rect.Width / 2.0F, point.Y - rect.Height / 2.0F );
				PointF rectLeftDown = new PointF( point.X - rect.Width / 2.0F, point.Y + rect.Height / 2.0F );
				PointF rectRightDown = new PointF( point.X + rect.Width / 2.0F, point.Y + rect.Height / 2.0F );
				PointF leftCross = new PointF( point.X - cross / 2.0F, point.Y );
				PointF rightCross = new PointF( point.X + cross / 2.0F, point.Y );
				PointF upCross = new PointF( point.X, point.Y - cross / 2.0F );
				PointF downCross = new PointF( point.X, point.Y + cross / 2.0F );
				drawing.AddLine( layer, lineType, ( int )color, rectLeftUp, rectRightUp );
				drawing.AddLine( layer, lineType, ( int )color, rectLeftDown, rectRightDown );
				drawing.AddLine( layer, lineType, ( int )color, rectLeftUp, rectLeftDown );
				drawing.AddLine( layer, lineType, ( int )color, rectRightUp, rectRightDown );
				drawing.AddLine( layer, lineType, ( int )color, leftCross, rightCross );
				drawing.AddLine( layer, lineType, ( int )color, upCross, downCross );
				drawing.AddCircle( layer, lineType, ( int )color, point, radius );
				if( codePosition == "South" || codePosition == "North" )
				{
					float letterHeight = 2.0F;
					string style = "2x2";
					string postName = GetHoleDownStrength( holedown );
					if( replace != String.Empty ) postName = replace;
					float length = 0.5F * letterHeight * scale * Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( postName );
					float distance = 90.0F;
					PointF startPoint = new PointF( point.X - length / 2.0F, point.Y - distance - letterHeight * scale );
					if( codePosition == "North" )
						startPoint = new PointF( point.X - length / 2.0F, point.Y + distance );
					drawing.AddText( layer, postName, letterHeight, startPoint, style, angle );
				}
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawTVofHoledown)";
				throw new ApplicationException( msg, ex );
			}
		}

		/// <summary>
		/// The holedown argument is forwarded as the strap name, together with the instance's
		/// Drawing.
		/// </summary>
		public void DrawTVofMetalStrap( string holedown, PointF point, string codePosition, string layer, float scale )
		{
			try
			{
				DrawTVofMetalStrap( m_Drawing, holedown, point, codePosition, layer, scale );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Adds only a text marker: characters 4–5 of the name (Substring(3, 2), so at least five
		/// characters are needed) become the code, prefixed by a triangle. Codes "05" and "08" get
		/// outline triangles and all others solid ones; "South" points up and every other position
		/// points down. Example: code "05" with South gives "△05".
		/// </summary>
		public void DrawTVofMetalStrap( Drawing drawing, string metalStrap, PointF point, string codePosition, string layer, float scale )
		{
			try
			{
				float letterHeight = 2.0F;
				string style = "2x2";

				// 金物名の判別
				string postName = metalStrap.Substring( 3, 2 );
				string mark = String.Empty;
				if( postName == "05" || postName == "08" )
				{	// 配置方向が変わらず，表だけ反転
					if( codePosition == "South" )
						mark = "△" + postName;
					else
						mark = "▽" + postName;
				}
				else
				{	// 配置方向が変わり，長さ方向に反転
					if( codePosition == "South" )
						mark = "▲" + postName;
					else
						mark = "▼" + postName;
				}

				// Unlike the hole-down label, this offset does not depend on the text: half of 2 ×
				// scale, i.e. scale itself, left of point. South puts the text 90 + 2·scale below
				// in Y and North 90 above; any other value uses the South position.
				float length = 0.5F * letterHeight * scale;
				float distance = 90.0F;
				PointF startPoint = new PointF( point.X - length, point.Y - distance - letterHeight * scale );
				if( codePosition == "North" )
					startPoint = new PointF( point.X - length, point.Y + distance );
				drawing.AddText( layer, mark, letterHeight, startPoint, style, 0.0F );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawTVofMetalStrap)";
				throw new ApplicationException( msg, ex );
			}
		}

		/// <summary>
		/// 伏図上にホールダウン金物の図形を追加します
		/// </summary>
		/// <param name="holedown">名称</param>
		/// <param name="start">始点座標</param>
		/// <param name="end">終点座標</param>
		/// <param name="isLeft">左側にあるかどうか</param>
		/// <param name="drawCode">Ｆ**等の文字を描画するかどうか</param>
		/// <param name="color">色</param>
		/// <param name="scale">文字の大きさ</param>
		public void DrawFVofHoledown( string holedown, PointF start, PointF end, bool isLeft, bool drawCode, ColorEnum color, float scale )
		{
			// Fills in the instance's Drawing, Layer and LineType and forwards the call.
			try
			{
				DrawFVofHoledown( m_Drawing, holedown, start, end, isLeft, drawCode, m_Layer, m_LineType, color, scale );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Plan symbol: a rectangle 60 wide spanning start.Y to end.Y, with both diagonals. The
		/// corners are swapped when start has the larger Y, so the "Up" corners always have the
		/// smaller Y. Each horizontal edge takes its X from its own endpoint, and nothing is
		/// scaled.
		/// </summary>
		public void DrawFVofHoledown( Drawing drawing, string holedown, PointF start, PointF end, bool isLeft, bool drawCode, string layer, string lineType, ColorEnum color, float scale )
		{
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				float rect = 60.0F;
				PointF leftUp = new PointF( start.X - rect / 2.0F, start.Y );
				PointF rightUp = new PointF( start.X + rect / 2.0F, start.Y );
				PointF leftDown = new PointF( end.X - rect / 2.0F, end.Y );
				PointF rightDown = new PointF( end.X + rect / 2.0F, end.Y );
				if( start.Y > end.Y )
				{
					leftUp = new PointF( end.X - rect / 2.0F, end.Y );
					rightUp = new PointF( end.X + rect / 2.0F, end.Y );
					leftDown = new PointF( start.X - rect / 2.0F, start.Y );
					rightDown = new PointF( start.X + rect / 2.0F, start.Y );
				}
				draw.AddLine( layer, lineType, ( int )color, leftUp, rightUp );
				draw.AddLine( layer, lineType, ( int )color, leftDown, rightDown );
				draw.AddLine( layer, lineType, ( int )color, leftUp, leftDown );
				draw.AddLine( layer, lineType, ( int )color, rightUp, rightDown );
				draw.AddLine( layer, lineType, ( int )color, leftUp, rightDown );
				draw.AddLine( layer, lineType, ( int )color, rightUp, leftDown );

				if( drawCode )
				{
					float letterHeight = 2.5F;
					string style = "2.5x2.5";
					string holdownCode = GetHoleDownStrength( holedown );
					float length = 0.5F * letterHeight * scale * Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( holdownCode );
					// With isLeft, the label starts the estimated text length left of the
					// upper-left corner; otherwise it starts at the upper-right corner. Example:
					// label "10" with scale 40 gives 0.5 × 2.5 × 40 × 2 = 100 left of leftUp.
					PointF pointStart = new PointF( leftUp.X - length, leftUp.Y );
					if( !isLeft )
						pointStart = rightUp;
					draw.AddText( layer, holdownCode, letterHeight, pointStart, style, 0.0F );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofHoledown)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 伏図上にホールダウン金物の図形を追加します
		/// </summary>
		/// <param name="holedown">名称</param>
		/// <param name="point">始点座標</param>
		/// <param name="isLeft">左側にあるかどうか</param>
		/// <param name="isLower">下側にあるかどうか</param>
		/// <param name="drawCode">Ｆ**等の文字を描画するかどうか</param>
		/// <param name="layer">レイヤ</param>
		public void DrawFVofHoledown( string holedown, PointF point, bool isLeft, bool isLower, bool drawCode, string layer )
		{
			// Fills in the instance's Drawing and LineType; the layer comes from the caller.
			try
			{
				DrawFVofHoledown( m_Drawing, holedown, point, isLeft, isLower, drawCode, layer, m_LineType );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 伏図上にホールダウン金物の図形を追加します
		/// </summary>
		/// <param name="holedown">名称</param>
		/// <param name="point">始点座標</param>
		/// <param name="isLeft">左側にあるかどうか</param>
		/// <param name="isLower">下側にあるかどうか</param>
		/// <param name="drawCode">Ｆ**等の文字を描画するかどうか</param>
		/// <param name="layer">レイヤ</param>
		public void DrawFVofHoledown( Drawing drawing, string holedown, PointF point, bool isLeft, bool isLower, bool drawCode, string layer, string lineType )
		{
			// Draws two lines: 40 along +X from point, then from that end to (point.X, point.Y +
			// 300), and then flips the shape according to the flags. isLeft false flips lines and
			// label across the vertical top–bottom segment; isLower false flips only the lines
			// across the top edge. The left/right flip runs first.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				float height = 40.0F;
				float width = 300.0F;
				PointF top = point;
				PointF right = new PointF( point.X + height, point.Y );
				PointF bottom = new PointF( point.X, point.Y + width );
				draw.AddLine( layer, lineType, top, right );
				draw.AddLine( layer, lineType, right, bottom );

				if( drawCode )
				{
					float letterHeight = 2.5F;
					string style = "2.5x2.5";
					string holdownCode = GetHoleDownStrength( holedown );
					if( isLower )
						draw.AddText( layer, holdownCode, letterHeight, right, style, 0.0F );
					else
					{
						// The upper placement lifts the text by one letter height times the target
						// Drawing's Scale. With isLower the text starts at the right end of the
						// first line instead.
						PointF pointStart = new PointF( point.X + height, point.Y - drawing.Scale * letterHeight );
						draw.AddText( layer, holdownCode, letterHeight, pointStart, style, 0.0F );
					}
				}

				if( !isLeft )
				{	// 左か右に寄って作図されている図形なら間柱側が左になる
					LineObject objLeft = new LineObject( top, bottom );
					draw.InvertLines( objLeft );
					draw.InvertText( objLeft );
				}
				if( !isLower )
				{	// 上か下に寄って作図されている図形なら間柱側がした側になる
					LineObject objTop = new LineObject( top, right );
					draw.InvertLines( objTop );
				}

				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofHoledown)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 伏図上に筋交い金物の図形を追加します
		/// </summary>
		/// <param name="metalStrap">名称</param>
		/// <param name="point">始点座標</param>
		/// <param name="width">図形の横幅</param>
		/// <param name="layer">レイヤ</param>
		public void DrawFVofMetalStrap( string metalStrap, PointF point, float width, string layer, bool drawCode )
		{
			// Fills in the instance's Drawing and LineType; the layer comes from the caller.
			try
			{
				DrawFVofMetalStrap( m_Drawing, metalStrap, point, width, layer, m_LineType, drawCode );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// 伏図上に筋交い金物の図形を追加します
		/// </summary>
		/// <param name="metalStrap">名称</param>
		/// <param name="point">始点座標</param>
		/// <param name="width">図形の横幅</param>
		/// <param name="layer">レイヤ</param>
		public void DrawFVofMetalStrap( Drawing drawing, string metalStrap, PointF point, float width, string layer, string lineType, bool drawCode )
		{
			// Draws a rectangle 600 tall and width wide, centred on point, with both diagonals.
			// When drawCode is set it also adds characters 4–5 of the name as a label at (point.X
			// + width, point.Y + 300), which needs at least five characters. Nothing is scaled.
			Drawing draw = null;
			try
			{
				draw = new Drawing();

				float height = 600.0F;
				PointF leftUp = new PointF( point.X - width / 2.0F, point.Y - height / 2.0F );
				PointF rightUp = new PointF( point.X + width / 2.0F, point.Y - height / 2.0F );
				PointF leftDown = new PointF( point.X - width / 2.0F, point.Y + height / 2.0F );
				PointF rightDown = new PointF( point.X + width / 2.0F, point.Y + height / 2.0F );
				drawing.AddLine( layer, lineType, leftUp, rightUp );
				drawing.AddLine( layer, lineType, leftDown, rightDown );
				drawing.AddLine( layer, lineType, leftUp, leftDown );
				drawing.AddLine( layer, lineType, rightUp, rightDown );
				drawing.AddLine( layer, lineType, leftUp, rightDown );
				drawing.AddLine( layer, lineType, rightUp, leftDown );

				if( drawCode )
				{
					float letterHeight = 2.5F;
					string style = "2.5x2.5";
					string postName = metalStrap.Substring( 3, 2 );
					PointF pointStart = new PointF( point.X + width, point.Y + height / 2.0F );
					draw.AddText( layer, postName, letterHeight, pointStart, style, 0.0F );
				}
				drawing.AddDrawing( draw );
			}
			catch( Exception ex )
			{
				string msg = ex.Message + "(" + this.m_ClassName + ".DrawFVofMetalStrap)";
				throw new ApplicationException( msg, ex );
			}
			finally
			{
				if( draw != null ) draw.Dispose();
			}
		}

		/// <summary>
		/// 金物の強度表記を切り出す
		/// </summary>
		/// <param name="name">金物名</param>
		/// <returns>強度部分</returns>
		public static string GetHoleDownStrength( string name )
		{
			// Takes the last three characters, drops a leading "-", and returns them if numeric;
			// otherwise it returns the last two if numeric, and otherwise empty. A name ending
			// "-25" gives "25"; one ending "A25" gives "25" through the two-character fallback;
			// one ending "100" gives "100". A name shorter than three characters makes Substring
			// throw, and nothing here catches it.
			string strength = name.Substring( name.Length - 3 );
			if( strength.Substring( 0, 1 ) == "-" )
				strength = strength.Substring( 1 );

			string kind = name.Substring( name.Length - 2 );
			if( Information.IsNumeric( strength ) )
				return strength;
			else if( Information.IsNumeric( kind ) )
				return kind;
			else
				return String.Empty;
		}

		/// <summary>
		/// 金物の長さ方向を取得する
		/// </summary>
		/// <param name="name">金物名</param>
		/// <returns>長さ寸法[mm]</returns>
		public static float GetHoleDownLength( DataTable hardwareTable, string name )
		{
			// Reads the first row whose type is 'ホールダウン金物' and whose name matches; a null table or
			// no matching row gives 0. The name is placed between quotes in the filter text. A
			// DBNull cell makes Convert.ToSingle throw InvalidCastException, which reaches the
			// caller unwrapped.
			if( hardwareTable == null )
				return 0.0F;

			string expression = "F_Type = 'ホールダウン金物' AND F_Name = '" + name + "'";
			DataRow[] rows = hardwareTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
			if( rows.Length != 0 )
				return Convert.ToSingle( rows[0]["F_Length"] );
			else
				return 0.0F;
		}
		/// <summary>
		/// 金物の距離を取得する
		/// </summary>
		/// <param name="name">金物名</param>
		/// <returns>距離[mm]</returns>
		public static float GetHoleDownDistance( DataTable hardwareTable, string name )
		{
			// Same lookup as GetHoleDownLength, returning F_Distance, with the same 0 results and
			// the same unwrapped exceptions.
			if( hardwareTable == null )
				return 0.0F;

			string expression = "F_Type = 'ホールダウン金物' AND F_Name = '" + name + "'";
			DataRow[] rows = hardwareTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
			if( rows.Length != 0 )
				return Convert.ToSingle( rows[0]["F_Distance"] );
			else
				return 0.0F;
		}

		/// <summary>
		/// 金物の重量を取得する
		/// </summary>
		/// <param name="name">金物名</param>
		/// <returns>重量[kg]</returns>
		public static float GetHoleDownWeight( DataTable hardwareTable, string name )
		{
			// Same lookup again, returning F_Weight.
			if( hardwareTable == null )
				return 0.0F;

			string expression = "F_Type = 'ホールダウン金物' AND F_Name = '" + name + "'";
			DataRow[] rows = hardwareTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
			if( rows.Length != 0 )
				return Convert.ToSingle( rows[0]["F_Weight"] );
			else
				return 0.0F;
		}

		/// <summary>
		/// アンカーボルトの情報を取得する
		/// </summary>
		/// <param name="name">金物名</param>
		/// <returns>{"呼び方","全長","定着長の数値","フック有無"}</returns>
		public static string[] GetHoleDownAnchorBolt( DataTable hardwareTable, string name )
		{
			// Returns null for a null table but a four-slot array of nulls when no row matches, so
			// callers must handle both cases. Cells are turned into text with ToString, so a
			// DBNull cell becomes an empty string rather than null.
			if( hardwareTable == null )
				return null;

			string[] bolt = new string[4];

			string expression = "F_Type = 'ホールダウン金物' AND F_Name = '" + name + "'";
			DataRow[] rows = hardwareTable.Select( expression, String.Empty, DataViewRowState.CurrentRows );
			if( rows.Length != 0 )
			{
				bolt[0] = rows[0]["F_ABolt"].ToString();
				bolt[1] = rows[0]["F_ABoltLength"].ToString();
				bolt[2] = rows[0]["F_ABoltExtLength"].ToString();
				bolt[3] = rows[0]["F_ABoltHasHook"].ToString();
			}

			return bolt;
		}


	}
}
