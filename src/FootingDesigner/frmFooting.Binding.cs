/*
 * Binds a line object's footing attributes to this dialog in both directions. The LObject setter
 * takes a clone of the incoming object and sets the type radio buttons, shape combo, code box and
 * check boxes from it. It then rebuilds m_Table with one numbered row for each dimension or bar
 * item that the type and shape call for. The getter walks those rows back into the clone's Info
 * keys and matching m_Fg fields, then applies line colour, width, style and thickness. Because the
 * F_Item labels are the only link between the two directions, a label changed in one place must be
 * changed in the other. Load, key and event handlers set up the dialog, zoom, show help text and
 * raise change flags, and the setter calls InitializeFlag after its own control changes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using SYRALIO;
namespace FootingDesigner
{
	public partial class frmFooting : Form
	{
		#region プロパティ
		/// <summary>
		/// Reading writes the dialog's current state into m_LObject and m_Fg and returns m_LObject
		/// itself rather than a new object, so repeated reads hand back the same instance. Writing
		/// keeps the passed reference in m_LSource and does all later edits on the result of
		/// value.Clone().
		/// </summary>
		public LineObject LObject
		{
			get
			{
				//タイプ
				string strType = "布基礎";
				// Only two types come out of the getter: when rdoDokuritu is the checked button,
				// rdoBeta is unchecked, so the type still falls back to "布基礎".
				if (rdoBeta.Checked) strType = "べた基礎";

				//形状
                FootingShapeEnum enmShape = Footing.GetShape(strType, cboShape.Text);

				//一致するプロパティセット、部材寸法
				m_LObject.Info.Set("Type", strType);
				// The shape is stored by enum member name, which the setter reads back with
				// Enum.Parse. An object holding a member name that no longer exists makes that
				// parse throw.
				m_LObject.Info.Set("Shape", enmShape.ToString());

                // Optional keys are removed instead of being stored empty. The setter then sees an
                // empty code, an unchecked IsCanti or an unchecked Except as an absent key, and
                // its ContainsKey checks restore the controls to match.
                if (txtCode.Text != string.Empty)
                    m_LObject.Info.Set("Code", txtCode.Text);
                else
                    m_LObject.Info.Remove("Code");

                // Only the key's presence carries meaning: the value stored is always true, and
                // the setter checks the box from ContainsKey alone.
                if (chkIsCanti.Checked)
                    m_LObject.Info.Set("IsCanti", true);
                else
                    m_LObject.Info.Remove("IsCanti");

                if (chkExcept.Checked)
                    m_LObject.Info.Set("Except", true);
                else
                    m_LObject.Info.Remove("Except");

				//ダブル框線かどうか
				bool blnDouble = enmShape.ToString().IndexOf("_W") != -1;

                // With a null table the whole row transfer is skipped. Info and m_Fg then keep
                // their earlier dimension and bar values, and only the header keys above and the
                // line attributes below change.
                if (m_Table != null)
                {
                    // Each row is matched by its F_Item label, and a label with no branch is
                    // passed over. Convert.ToSingle throws FormatException on an empty or
                    // non-numeric string and InvalidCastException on DBNull, and the getter
                    // catches neither, so the caller sees the exception. Keys that belong to the
                    // other footing type are removed only when their row is present. For example,
                    // an h3 row read under "布基礎" deletes Info's h3.
                    for (int i = 0; i < m_Table.Rows.Count; i++)
                    {
                        DataRow dr = m_Table.Rows[i];

                        // Each branch writes the same value twice: as text into Info, and into the
                        // matching m_Fg field, converted to float for dimensions and kept as text
                        // for bar entries.
                        if (dr["F_Item"].ToString() == "b")
                        {
                            m_LObject.Info.Set("b", dr["F_Value"].ToString());

                            // A shape whose enum name contains "_W" sends b to m_Fg.bDouble
                            // instead of m_Fg.b. Info keeps a single "b" key either way.
                            if (blnDouble)
                                m_Fg.bDouble = Convert.ToSingle(dr["F_Value"]);
                            else
                                m_Fg.b = Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "h1")
                        {
                            m_LObject.Info.Set("h1", dr["F_Value"].ToString());

                            m_Fg.h1 = Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "h2")
                        {
                            m_LObject.Info.Set("h2", dr["F_Value"].ToString());

                            m_Fg.h2 = Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "h3")
                        {
                            // h3 is kept only for "べた基礎". Under "布基礎" an h3 row removes the key
                            // and leaves m_Fg.h3 unchanged.
                            if (strType == "べた基礎")
                            {
                                m_LObject.Info.Set("h3", dr["F_Value"].ToString());

                                m_Fg.h3 = Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                m_LObject.Info.Remove("h3");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "dh")
                        {
                            // dh is kept only when the type is "べた基礎" and the shape is BetaId. Any
                            // other combination removes the key. The setter, by contrast, decides
                            // whether to build the dh row from the combo text "Ｉ形・段差有".
                            if (strType == "べた基礎" && enmShape == FootingShapeEnum.BetaId)
                            {
                                m_LObject.Info.Set("dh", dr["F_Value"].ToString());

                                m_Fg.dh = Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                m_LObject.Info.Remove("dh");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "B")
                        {
                            if (strType == "布基礎")
                            {
                                // Only a numeric B is stored. A non-numeric B leaves Info's B and
                                // m_Fg.B at whatever they held, with no removal and no exception,
                                // unlike the other numeric rows, which throw.
                                if (Microsoft.VisualBasic.Information.IsNumeric(dr["F_Value"]))
                                {
                                    m_LObject.Info.Set("B", dr["F_Value"].ToString());

                                    m_Fg.B = Convert.ToSingle(dr["F_Value"]);
                                }
                            }
                            else
                            {
                                m_LObject.Info.Remove("B");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "B(初期値)")
                        {
                            // The start value and increment rows are kept only for "布基礎", under
                            // the keys BStart and BIncrement, which the setter reads back into the
                            // "B(初期値)" and "Bの増分" rows.
                            if (strType == "布基礎")
                            {
                                m_LObject.Info.Set("BStart", dr["F_Value"].ToString());

                                m_Fg.BStart = Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                m_LObject.Info.Remove("BStart");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "Bの増分")
                        {
                            if (strType == "布基礎")
                            {
                                m_LObject.Info.Set("BIncrement", dr["F_Value"].ToString());

                                m_Fg.BIncrement = Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                m_LObject.Info.Remove("BIncrement");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "B1")
                        {
                            // B1 and B2 are the "べた基礎" counterparts of the "布基礎" B rows and are
                            // removed under the other type.
                            if (strType == "べた基礎")
                            {
                                m_LObject.Info.Set("B1", dr["F_Value"].ToString());

                                m_Fg.B1 = Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                m_LObject.Info.Remove("B1");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "B2")
                        {
                            if (strType == "べた基礎")
                            {
                                m_LObject.Info.Set("B2", dr["F_Value"].ToString());

                                m_Fg.B2 = Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                m_LObject.Info.Remove("B2");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "t")
                        {
                            m_LObject.Info.Set("t", dr["F_Value"].ToString());

                            m_Fg.t = Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "ΔS")
                        {
                            // ΔS is stored under the key DeltaS, and the setter reads that key
                            // back into the ΔS row.
                            if (strType == "布基礎")
                            {
                                m_LObject.Info.Set("DeltaS", dr["F_Value"].ToString());

                                m_Fg.DeltaS = Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                m_LObject.Info.Remove("DeltaS");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "ct(上端筋芯)")
                        {
                            // ct and cb go into m_Fg.ctString and m_Fg.cbString as text without
                            // conversion, so these two rows never raise a conversion error here.
                            m_LObject.Info.Set("ct", dr["F_Value"].ToString());

                            m_Fg.ctString = dr["F_Value"].ToString();
                        }
                        else if (dr["F_Item"].ToString() == "cb(下端筋芯)")
                        {
                            m_LObject.Info.Set("cb", dr["F_Value"].ToString());

                            m_Fg.cbString = dr["F_Value"].ToString();
                        }
                        else if (dr["F_Item"].ToString() == "cx,ct(上端筋芯)")
                        {
                            // The "cx," rows write the same ct and cb keys as the plain rows, but
                            // only for shapes whose name contains "_W". For other shapes such a
                            // row is ignored, and any existing ct or cb value stays as it was.
                            if (blnDouble)
                            {
                                m_LObject.Info.Set("ct", dr["F_Value"].ToString());

                                m_Fg.ctString = dr["F_Value"].ToString();
                            }
                        }
                        else if (dr["F_Item"].ToString() == "cx,cb(下端筋芯)")
                        {
                            if (blnDouble)
                            {
                                m_LObject.Info.Set("cb", dr["F_Value"].ToString());

                                m_Fg.cbString = dr["F_Value"].ToString();
                            }
                        }
                        else if (dr["F_Item"].ToString() == "cl(ﾍﾞｰｽ筋芯)")
                        {
                            // An empty cl is kept as an empty Info value rather than removed. In
                            // that case only Info changes and m_Fg.cl keeps its earlier number.
                            if (dr["F_Value"].ToString() != string.Empty)
                            {
                                m_LObject.Info.Set("cl", dr["F_Value"].ToString());

                                m_Fg.cl = Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                m_LObject.Info.Set("cl", "");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "kt(かぶり)")
                        {
                            // The three cover values kt, kb and kl are converted like the other
                            // dimensions, so an empty cover cell throws FormatException.
                            m_LObject.Info.Set("kt", dr["F_Value"].ToString());

                            m_Fg.kt = Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "kb(かぶり)")
                        {
                            m_LObject.Info.Set("kb", dr["F_Value"].ToString());

                            m_Fg.kb = Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "kl(かぶり)")
                        {
                            m_LObject.Info.Set("kl", dr["F_Value"].ToString());

                            m_Fg.kl = Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "主筋(上)")
                        {
                            // Bar entries are kept as free text in both Info and m_Fg, so any
                            // string, including an empty one, passes through unchecked.
                            m_LObject.Info.Set("UpperMainBar", dr["F_Value"].ToString());

                            m_Fg.UpperMainBar = dr["F_Value"].ToString();
                        }
                        else if (dr["F_Item"].ToString() == "主筋(下)")
                        {
                            m_LObject.Info.Set("LowerMainBar", dr["F_Value"].ToString());

                            m_Fg.LowerMainBar = dr["F_Value"].ToString();
                        }
                        else if (dr["F_Item"].ToString() == "腹筋")
                        {
                            // Like cl, an empty 腹筋 value is stored as an empty Info entry, and
                            // m_Fg.MidBar is left unchanged.
                            if (dr["F_Value"].ToString() != string.Empty)
                            {
                                m_LObject.Info.Set("MidBar", dr["F_Value"].ToString());

                                m_Fg.MidBar = dr["F_Value"].ToString();
                            }
                            else
                            {
                                m_LObject.Info.Set("MidBar", "");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "ｽﾀｰﾗｯﾌﾟ")
                        {
                            m_LObject.Info.Set("Stirrup", dr["F_Value"].ToString());

                            m_Fg.Stirrup = dr["F_Value"].ToString();
                        }
                        else if (dr["F_Item"].ToString() == "ﾍﾞｰｽ筋")
                        {
                            // ﾍﾞｰｽ筋 is a "布基礎"-only key and is removed under "べた基礎".
                            if (strType == "布基礎")
                            {
                                m_LObject.Info.Set("BaseBar", dr["F_Value"].ToString());

                                m_Fg.BaseBar = dr["F_Value"].ToString();
                            }
                            else
                            {
                                m_LObject.Info.Remove("BaseBar");
                            }
                        }
                        else if (dr["F_Item"].ToString() == "配力筋")
                        {
                            // 配力筋 is stored empty both when the type is not "布基礎" and when the
                            // cell is empty. Unlike the other type-specific keys, it is not
                            // removed in the getter.
                            if (strType == "布基礎" && dr["F_Value"].ToString() != string.Empty)
                            {
                                m_LObject.Info.Set("TransmitBar", dr["F_Value"].ToString());

                                m_Fg.TransmitBar = dr["F_Value"].ToString();
                            }
                            else
                            {
                                m_LObject.Info.Set("TransmitBar", "");
                            }
                        }
                    }
                }

				//拡張線種の属性設定
                m_LObject.Color = Fd.ColorLineFooting;
                // Colour and width come straight from the Fd settings. Only the line style depends
                // on the IsLowFooting check just below.
                m_LObject.Width = Fd.WidthLineFooting;

                if (!IsLowFooting())
                    m_LObject.Style = Fd.StyleLineFooting;
                else
                    m_LObject.Style = Fd.StyleLowFooting;

				// Thickness is a fixed number and is not taken from any row.
				m_LObject.Thickness = 150;

				return m_LObject;
			}
			set
			{
				// value must not be null, since Clone is called on it at once. Every edit below
				// goes to the clone in m_LObject, while m_LSource keeps the reference that was
				// passed in.
				m_LSource = value;
				m_LObject = value.Clone();

				//タイプ
                rdoNuno.Enabled = true;
                rdoBeta.Enabled = true;
                // rdoDokuritu is disabled for any object set here. A stored type other than the
                // two accepted strings therefore checks a disabled button.
                rdoDokuritu.Enabled = false;

				// A missing Type key defaults to "べた基礎". The getter, by contrast, falls back to
				// "布基礎" whenever rdoBeta is unchecked.
				string strType = "べた基礎";
				if (m_LObject.Info.ContainsKey("Type")) strType = m_LObject.Info["Type"].ToString();
				if (strType == "布基礎")
					rdoNuno.Checked = true;
				else if (strType == "べた基礎")
					rdoBeta.Checked = true;
				else
					rdoDokuritu.Checked = true;

				// The combo list is refilled after the type button is set and before the shape
				// text is assigned, so the stored shape is shown against the list for that type.
				SetComboList();

				//形状
                FootingShapeEnum enmShape = FootingShapeEnum.Default;
				if (m_LObject.Info.ContainsKey("Shape"))
				{
                    // Enum.Parse throws ArgumentException when the stored Shape is not a member
                    // name, and the setter does not catch it. Without a Shape key, the combo keeps
                    // whatever SetComboList left selected.
                    enmShape = (FootingShapeEnum)Enum.Parse(typeof(FootingShapeEnum), m_LObject.Info["Shape"].ToString());
					cboShape.Text = Footing.GetShape(strType, enmShape);
				}

				//基礎符号
                if (m_LObject.Info.ContainsKey("Code"))
                    txtCode.Text = m_LObject.Info["Code"].ToString();
                else
                    txtCode.Text = string.Empty;

                // Key presence alone checks each box, which matches the getter storing true or
                // removing the key.
                chkIsCanti.Checked = m_LObject.Info.ContainsKey("IsCanti");
                chkExcept.Checked = m_LObject.Info.ContainsKey("Except");

				//FGの表示
				if (m_Table != null)
				{
                    // Old rows are dropped before the rebuild, and the local row counter numbers
                    // the new rows from 1 in the order they are added.
                    m_Table.Clear();

					DataRow dr = null;
					int row = 0;
                    // SetInit runs only while m_Initb is still empty, so the m_Init* defaults are
                    // loaded once and then carried forward.
                    if (m_Initb == string.Empty)
                        SetInit();

					if (cboShape.Text != "逆Ｌ形" && cboShape.Text != "逆Ｉ形")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "b";
                        // A stored value also overwrites the matching m_Init* field. A later
                        // object without that key then shows the last value seen in this form, not
                        // the SetInit default.
                        if (m_LObject.Info.ContainsKey("b"))
                        {
                            dr["F_Value"] = m_LObject.Info["b"].ToString();
                            m_Initb = m_LObject.Info["b"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_Initb;
                        }
						// F_Order is two-digit text, so sorting it as a string keeps row order for
						// up to 99 rows. Worked case for "布基礎" with UseBarCenter on and a shape
						// other than 逆Ｌ形, 逆Ｉ形 or 立上り無し: b 01, h1 02, h2 03, B(初期値) 04, Bの増分 05, B
						// 06, t 07, ΔS 08, ct 09, cb 10, cl 11, then the six bar rows 12 to 17.
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}
					// With 立上り無し selected, the h1 row is left out here, and so are the ΔS, ct and
					// kt rows further down.
					if (cboShape.Text != "立上り無し")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "h1";
                        if (m_LObject.Info.ContainsKey("h1"))
                        {
                            dr["F_Value"] = m_LObject.Info["h1"].ToString();
                            m_Inith1 = m_LObject.Info["h1"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_Inith1;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}
					// h2 and t are the only dimension rows built for every type and shape.
					row++;
					dr = m_Table.NewRow();
					dr["F_Item"] = "h2";
                    if (m_LObject.Info.ContainsKey("h2"))
                    {
                        dr["F_Value"] = m_LObject.Info["h2"].ToString();
                        m_Inith2 = m_LObject.Info["h2"].ToString();
                    }
                    else
                    {
                        dr["F_Value"] = m_Inith2;
                    }
					dr["F_Order"] = row.ToString("00");
					m_Table.Rows.Add(dr);
					if (strType == "べた基礎")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "h3";
                        if (m_LObject.Info.ContainsKey("h3"))
                        {
                            dr["F_Value"] = m_LObject.Info["h3"].ToString();
                            m_Inith3 = m_LObject.Info["h3"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_Inith3;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}
                    // The dh row is chosen by the combo text, so it can appear for either type.
                    // The getter, however, keeps dh only for "べた基礎" with the BetaId shape.
                    if (cboShape.Text == "Ｉ形・段差有")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "dh";
                        if (m_LObject.Info.ContainsKey("dh"))
                        {
                            dr["F_Value"] = m_LObject.Info["dh"].ToString();
                            m_Initdh = m_LObject.Info["dh"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_Initdh;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}
                    // For "べた基礎" the table gets h3, B1 and B2 and none of the three B rows. For
                    // "布基礎" it is the reverse.
                    if (strType == "べた基礎")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "B1";
                        if (m_LObject.Info.ContainsKey("B1"))
                        {
                            dr["F_Value"] = m_LObject.Info["B1"].ToString();
                            m_InitB1 = m_LObject.Info["B1"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_InitB1;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}
					if (strType == "べた基礎")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "B2";
                        if (m_LObject.Info.ContainsKey("B2"))
                        {
                            dr["F_Value"] = m_LObject.Info["B2"].ToString();
                            m_InitB2 = m_LObject.Info["B2"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_InitB2;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}
                    // For "布基礎" the three B rows come in the order B(初期値), Bの増分, B. The getter
                    // treats only B with a numeric check.
                    if (strType == "布基礎")
                    {
                        row++;
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "B(初期値)";
                        if (m_LObject.Info.ContainsKey("BStart"))
                        {
                            dr["F_Value"] = m_LObject.Info["BStart"].ToString();
                            m_InitBStart = m_LObject.Info["BStart"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_InitBStart;
                        }
                        dr["F_Order"] = row.ToString("00");
                        m_Table.Rows.Add(dr);
                    }
                    if (strType == "布基礎")
                    {
                        row++;
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "Bの増分";
                        if (m_LObject.Info.ContainsKey("BIncrement"))
                        {
                            dr["F_Value"] = m_LObject.Info["BIncrement"].ToString();
                            m_InitBIncrement = m_LObject.Info["BIncrement"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_InitBIncrement;
                        }
                        dr["F_Order"] = row.ToString("00");
                        m_Table.Rows.Add(dr);
                    }
                    if (strType == "布基礎")
                    {
                        row++;
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "B";
                        if (m_LObject.Info.ContainsKey("B"))
                        {
                            dr["F_Value"] = m_LObject.Info["B"].ToString();
                            m_InitB = m_LObject.Info["B"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_InitB;
                        }
                        dr["F_Order"] = row.ToString("00");
                        m_Table.Rows.Add(dr);
                    }
					row++;
					dr = m_Table.NewRow();
					dr["F_Item"] = "t";
                    if (m_LObject.Info.ContainsKey("t"))
                    {
                        dr["F_Value"] = m_LObject.Info["t"].ToString();
                        m_Initt = m_LObject.Info["t"].ToString();
                    }
                    else
                    {
                        dr["F_Value"] = m_Initt;
                    }
					dr["F_Order"] = row.ToString("00");
					m_Table.Rows.Add(dr);
					// ΔS needs both "布基礎" and a shape other than 立上り無し.
					if (strType == "布基礎" && cboShape.Text != "立上り無し")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "ΔS";
                        if (m_LObject.Info.ContainsKey("DeltaS"))
                        {
                            dr["F_Value"] = m_LObject.Info["DeltaS"].ToString();
                            m_InitDeltaS = m_LObject.Info["DeltaS"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_InitDeltaS;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}

					// Footing.UseBarCenter chooses between the bar-centre rows ct, cb and cl and
					// the cover rows kt, kb and kl. Only one group is built, and its third row
					// only for "布基礎". The getter accepts labels from both groups.
					if (Footing.UseBarCenter)
					{
						if (cboShape.Text != "立上り無し")
						{
							row++;
							dr = m_Table.NewRow();
							dr["F_Item"] = "ct(上端筋芯)";
                            if (m_LObject.Info.ContainsKey("ct"))
                            {
                                dr["F_Value"] = m_LObject.Info["ct"].ToString();
                                m_Initct = m_LObject.Info["ct"].ToString();
                            }
                            else
                            {
                                dr["F_Value"] = m_Initct;
                            }
							dr["F_Order"] = row.ToString("00");
							m_Table.Rows.Add(dr);
						}
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "cb(下端筋芯)";
                        if (m_LObject.Info.ContainsKey("cb"))
                        {
                            dr["F_Value"] = m_LObject.Info["cb"].ToString();
                            m_Initcb = m_LObject.Info["cb"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_Initcb;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);

						if (strType == "布基礎")
						{
							row++;
							dr = m_Table.NewRow();
							dr["F_Item"] = "cl(ﾍﾞｰｽ筋芯)";
                            if (m_LObject.Info.ContainsKey("cl"))
                            {
                                dr["F_Value"] = m_LObject.Info["cl"].ToString();
                                m_Initcl = m_LObject.Info["cl"].ToString();
                            }
                            else
                            {
                                dr["F_Value"] = m_Initcl;
                            }
							dr["F_Order"] = row.ToString("00");
							m_Table.Rows.Add(dr);
						}
					}
					else
					{
						if (cboShape.Text != "立上り無し")
						{
							row++;
							dr = m_Table.NewRow();
							dr["F_Item"] = "kt(かぶり)";
                            if (m_LObject.Info.ContainsKey("kt"))
                            {
                                dr["F_Value"] = m_LObject.Info["kt"].ToString();
                                m_Initkt = m_LObject.Info["kt"].ToString();
                            }
                            else
                            {
                                dr["F_Value"] = m_Initkt;
                            }
							dr["F_Order"] = row.ToString("00");
							m_Table.Rows.Add(dr);
						}
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "kb(かぶり)";
                        if (m_LObject.Info.ContainsKey("kb"))
                        {
                            dr["F_Value"] = m_LObject.Info["kb"].ToString();
                            m_Initkb = m_LObject.Info["kb"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_Initkb;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);

						if (strType == "布基礎")
						{
							row++;
							dr = m_Table.NewRow();
							dr["F_Item"] = "kl(かぶり)";
                            if (m_LObject.Info.ContainsKey("kl"))
                            {
                                dr["F_Value"] = m_LObject.Info["kl"].ToString();
                                m_Initkl = m_LObject.Info["kl"].ToString();
                            }
                            else
                            {
                                dr["F_Value"] = m_Initkl;
                            }
							dr["F_Order"] = row.ToString("00");
							m_Table.Rows.Add(dr);
						}
					}

					// The four bar rows below appear for every type and shape. ﾍﾞｰｽ筋 and 配力筋
					// follow only for "布基礎".
					row++;
					dr = m_Table.NewRow();
					dr["F_Item"] = "主筋(上)";
                    if (m_LObject.Info.ContainsKey("UpperMainBar"))
                    {
                        dr["F_Value"] = m_LObject.Info["UpperMainBar"].ToString();
                        m_InitUpperMainBar = m_LObject.Info["UpperMainBar"].ToString();
                    }
                    else
                    {
                        dr["F_Value"] = m_InitUpperMainBar;
                    }
					dr["F_Order"] = row.ToString("00");
					m_Table.Rows.Add(dr);

					row++;
					dr = m_Table.NewRow();
					dr["F_Item"] = "主筋(下)";
                    if (m_LObject.Info.ContainsKey("LowerMainBar"))
                    {
                        dr["F_Value"] = m_LObject.Info["LowerMainBar"].ToString();
                        m_InitLowerMainBar = m_LObject.Info["LowerMainBar"].ToString();
                    }
                    else
                    {
                        dr["F_Value"] = m_InitLowerMainBar;
                    }
					dr["F_Order"] = row.ToString("00");
					m_Table.Rows.Add(dr);

					row++;
					dr = m_Table.NewRow();
					dr["F_Item"] = "腹筋";
                    if (m_LObject.Info.ContainsKey("MidBar"))
                    {
                        dr["F_Value"] = m_LObject.Info["MidBar"].ToString();
                        m_InitMidBar = m_LObject.Info["MidBar"].ToString();
                    }
                    else
                    {
                        dr["F_Value"] = m_InitMidBar;
                    }
					dr["F_Order"] = row.ToString("00");
					m_Table.Rows.Add(dr);

					row++;
					dr = m_Table.NewRow();
					dr["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    if (m_LObject.Info.ContainsKey("Stirrup"))
                    {
                        dr["F_Value"] = m_LObject.Info["Stirrup"].ToString();
                        m_InitStirrup = m_LObject.Info["Stirrup"].ToString();
                    }
                    else
                    {
                        dr["F_Value"] = m_InitStirrup;
                    }
					dr["F_Order"] = row.ToString("00");
					m_Table.Rows.Add(dr);
					if (strType == "布基礎")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "ﾍﾞｰｽ筋";
                        if (m_LObject.Info.ContainsKey("BaseBar"))
                        {
                            dr["F_Value"] = m_LObject.Info["BaseBar"].ToString();
                            m_InitBaseBar = m_LObject.Info["BaseBar"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_InitBaseBar;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}
					if (strType == "布基礎")
					{
						row++;
						dr = m_Table.NewRow();
						dr["F_Item"] = "配力筋";
                        if (m_LObject.Info.ContainsKey("TransmitBar"))
                        {
                            dr["F_Value"] = m_LObject.Info["TransmitBar"].ToString();
                            m_InitTransmitBar = m_LObject.Info["TransmitBar"].ToString();
                        }
                        else
                        {
                            dr["F_Value"] = m_InitTransmitBar;
                        }
						dr["F_Order"] = row.ToString("00");
						m_Table.Rows.Add(dr);
					}

                    // Draw runs only when a table exists, after all rows are in place.
                    Draw();
				}

				//フラグ初期化
				InitializeFlag();

				// The title carries the object's name and index unless m_Index is -1. For example,
				// a name X with index 3 gives the product name followed by "：基礎梁 X[3]". Load
				// builds the same title.
				if (m_Index != -1)
					this.Text = Application.ProductName + "：基礎梁 " + m_LObject.Name + "[" + m_Index.ToString() + "]";
				else
					this.Text = Application.ProductName + "：基礎梁";
			}
		}

		/// <summary>
		/// Write-only: the setter just stores the reference it is given.
		/// </summary>
		public Lines MultiLObjects
		{
			set
			{
				m_MultiLObjects = value;
			}
		}

		/// <summary>
		/// Write-only: the setter just stores the reference, in the same way as MultiLObjects.
		/// </summary>
		public Points MultiPObjects
		{
			set
			{
				m_MultiPObjects = value;
			}
		}
		#endregion
		#region プロシージャ
		private void frmFooting_Load(object sender, EventArgs e)
		{
			try
			{
				// The wait cursor is restored in finally, so it is reset even when loading fails.
				this.Cursor = Cursors.WaitCursor;

				if (m_Index != -1)
					this.Text = Application.ProductName + "：基礎梁 " + m_LObject.Name + "[" + m_Index.ToString() + "]";
				else
					this.Text = Application.ProductName + "：基礎梁";

				// With no line object, rdoDokuritu is the only type button left enabled, and it is
				// checked. With a line object, rdoDokuritu is disabled and the two other buttons
				// stay as the LObject setter left them.
				if (m_LObject != null)
				{
                    rdoDokuritu.Enabled = false;
				}
				else
				{
					rdoNuno.Enabled = false;
					rdoBeta.Enabled = false;
					rdoDokuritu.Checked = true;
				}

				// Selects the first shape only when the list has items and none is selected yet.
				// An empty list leaves nothing selected.
				if (cboShape.Items.Count > 0 && cboShape.SelectedIndex == -1)
					cboShape.SelectedIndex = 0;

				// Sets the font used by dp.Strings to 8-point ＭＳ ゴシック before the first Draw.
				dp.Strings.Font = new Font("ＭＳ ゴシック", 8F);

				Draw();
			}
			catch (Exception ex)
			{
				// Any failure while loading is shown as a warning, and the form stays open.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// AddHandler is in finally, so it runs whether or not loading threw.
				AddHandler();

				this.Cursor = Cursors.Default;
			}
		}

		private void frmFooting_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing the dialog, by any route, clears the selection held by m_FormDesigner.
			m_FormDesigner.ClearSelectedObjects();
		}
		#endregion
		#region オーバーライドプロシージャ
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Screen mouse coordinates are converted to dp's client space, so the zoom below is
			// centred on the pointer.
			Point ptMouse = dp.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
			// Masking with Keys.KeyCode drops the modifier bits, so Shift+Home and Ctrl+Home also
			// match Home.
			Keys key = (keyData & Keys.KeyCode);

			if (key == Keys.Home)
			{
				// Home zooms with factor 1f at the pointer and returns true, so the key is
				// consumed. Every other key falls through to the base handling.
				dp.Zoom(ptMouse, 1f);

				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion
		#region イベントハンドラ
		private void Control_MouseEnter(object sender, EventArgs e)
		{
			// The help text is chosen by the control's Name string. A control whose Name matches
			// no case, including a renamed one, clears the text.
			Control ctl = (Control)sender;
			switch (ctl.Name)
			{
				case "txtLocation":
					sl.Text = "基礎位置を示します。";
					break;
				case "txtCode":
					sl.Text = "基礎符号を入力します。符号付は基礎・ｽﾗﾌﾞ自動算定時もしくはﾘｽﾄ表示で行って下さい。";
					break;
				case "rdoNuno":
					sl.Text = "布基礎の場合、選択します。";
					break;
				case "rdoBeta":
					sl.Text = "べた基礎の場合、選択します。";
					break;
				case "rdoDokuritu":
					sl.Text = "独立基礎の場合、選択します。";
					break;
                case "chkIsCanti":
                    sl.Text = "片持の場合、ﾁｪｯｸを入れます。";
                    break;
				case "cboShape":
					sl.Text = "基礎形状を選択します。";
					break;
                case "chkExcept":
                    sl.Text = "検討対象外の基礎である場合、ﾁｪｯｸを入れます。";
                    break;
				case "btnUpdate":
					sl.Text = "設定を更新します。";
					break;
				default:
					sl.Text = string.Empty;
					break;
			}
		}

		private void Control_MouseLeave(object sender, EventArgs e)
		{
			// Clears the text on leaving, so help from one control never remains while the pointer
			// is over another.
			sl.Text = string.Empty;
		}

		private void rdo_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rdo = (RadioButton)sender;
			// Switching buttons raises CheckedChanged on both the button being unchecked and the
			// one being checked. This guard lets only the checked one set the flag and refill the
			// combo list, so SetComboList runs once per switch.
			if (!rdo.Checked) return;
			m_TypeChanged = true;
			SetComboList();
		}

		/// <summary>
		/// A shape change empties the table and redraws; the drawing routine of the new shape
		/// refills the table from m_Fg and clears every change flag.
		/// </summary>
		private void cboShape_SelectedIndexChanged(object sender, EventArgs e)
		{
				try
				{
					bool typeChanged = m_TypeChanged;
					bool codeChanged = m_CodeChanged;
					bool isCantiChanged = m_IsCantiChanged;
					// The table is cleared here without a null check. A null m_Table throws, and
					// the exception ends in the warning box below.
					m_Table.Clear();

					Draw();
					// The flags set before the refill are set again, with the shape's own.
					m_TypeChanged = typeChanged;
					m_CodeChanged = codeChanged;
					m_IsCantiChanged = isCantiChanged;
					m_ShapeChanged = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
		}

		private void txtCode_TextChanged(object sender, EventArgs e)
		{
			// Any text change sets the flag, including one made in code, and these handlers never
			// clear it.
			m_CodeChanged = true;
		}

        private void chkIsCanti_CheckedChanged(object sender, EventArgs e)
        {
            // Set on every toggle, in either direction. Toggling twice still leaves the flag set.
            m_IsCantiChanged = true;
        }

        private void chkExcept_CheckedChanged(object sender, EventArgs e)
        {
            // Like the other check box, every toggle sets the flag, regardless of the final state.
            m_ExceptChanged = true;
        }
		#endregion
	}
}
