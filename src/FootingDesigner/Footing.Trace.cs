/*
 * Formats the footing's calculation steps as readable text and turns its bar specifications into a
 * material take-off list. Each Trace method prints a formula, the input values and the result
 * already stored in the class's fields. They recompute nothing they print as a result, so the
 * design calculation must run first or the traces show stale or default values. TraceW also resets
 * and sets the Flag of every load in m_DsLoad while it pairs loads that share a base side.
 * GetParts builds Parts entries: concrete volume, then main, middle and transmit bars cut into
 * stock lengths with laps, then stirrups and base bars counted from their pitch.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FootingDesigner
{
    /*=============================================================================
     *　　クラス名　　：Footing
     *　　クラス概要　：断面検討の基礎領域を計算を行うクラス
     *===========================================================================*/

    public partial class Footing : System.IDisposable
    {

        /*=========================================================================
         *　　関数名　　	：TraceW
         *　　関数概要　	：床荷重長期線荷重(W)の計算過程を返す
         *　　関数情報　	：デバックに計算過程を出力
         *　　引数情報　	：なし
         *　　戻り値　　	：String
         *　　クラス　　	：Footing
         ===========================================================================*/
        public String TraceW()
        {
            // Loads are listed per base side inside Max(...) only when m_Type equals "べた基礎". Every
            // other type prints the single Gp x B - Wf formula in the else branch.
            if (m_Type == "べた基礎")
            {

                // Clears every Flag before the pairing pass. Flags left over from an earlier call
                // would otherwise make loads look already printed, and they would drop out of the
                // trace.
                for (int i = 0; i < m_DsLoad.Count; i++)
                {
                    m_DsLoad[i].Flag = false;
                }

                StringBuilder sb = new StringBuilder();

                sb.Append("");

                sb.Append("Max(");
                // Each load that is not yet flagged becomes d1. Any later load whose base side
                // matches is written as a "d1 + d2, " pair and flagged, so it is not printed again
                // on its own. A load with no match is written alone as "d1, ".
                for (int i = 0; i < m_DsLoad.Count; i++)
                {
                    DistributedLoad d1 = m_DsLoad[i];

                    if (!d1.Flag)
                    {
                        d1.Flag = true;

                        bool found = false;
                        // Only loads after i are searched, so each pair is found once, from its
                        // earlier member. If several later loads match, d1's term is written again
                        // for each match.
                        for (int j = i + 1; j < m_DsLoad.Count; j++)
                        {
                            DistributedLoad d2 = m_DsLoad[j];

                            if (d1.BaseSide.IsDuplicate(d2.BaseSide))
                            {
                                found = true;
                                d2.Flag = true;

                                // In Average mode the width is the load area divided by the base
                                // side length, then by 1000. For example, area 6000000 and length
                                // 3000 give 2000, then 2.000, and the term prints as "sigma x
                                // 2.000".
                                if (DesignLoad == FootingLoadEnum.Average)
                                {
                                    float w1 = d1.Area.GetArea() / d1.BaseSide.GetLength() / 1000.0f;
                                    float w2 = d2.Area.GetArea() / d2.BaseSide.GetLength() / 1000.0f;

                                    // Cantilever cases override the area-based width. An X
                                    // cantilever on a vertical base side uses the slab width /
                                    // 1000, and a Y cantilever on a horizontal base side uses the
                                    // slab height / 1000.
                                    if (d1.IsXCanti && d1.BaseSide.IsVertical)
                                    {
                                        w1 = d1.SlabSize.Width / 1000.0f;
                                        sb.Append(d1.SigmaL.ToString("0.000") + " x " + w1.ToString("0.000") + " + ");
                                    }
                                    else if (d1.IsYCanti && d1.BaseSide.IsHorizontal)
                                    {
                                        w1 = d1.SlabSize.Height / 1000.0f;
                                        sb.Append(d1.SigmaL.ToString("0.000") + " x " + w1.ToString("0.000") + " + ");
                                    }
                                    else
                                    {
                                        // The TriangleRatio factor is printed only for triangular
                                        // load areas, and only when the ratio is not exactly 1.0.
                                        // Otherwise the term has just the two factors sigma x
                                        // width.
                                        if (d1.Shape != LoadAreaShapeEnum.Triangle || Slab.TriangleRatio == 1.0f)
                                            sb.Append(d1.SigmaL.ToString("0.000") + " x " + w1.ToString("0.000") + " + ");
                                        else
                                            sb.Append(d1.SigmaL.ToString("0.000") + " x " + Slab.TriangleRatio.ToString("0.000") + " x " + w1.ToString("0.000") + " + ");
                                    }


                                    // Same width rules as for d1, but d2 is the second half of the
                                    // pair, so its term ends with the ", " separator instead of "
                                    // + ".
                                    if (d2.IsXCanti && d2.BaseSide.IsVertical)
                                    {
                                        w2 = d2.SlabSize.Width / 1000.0f;
                                        sb.Append(d2.SigmaL.ToString("0.000") + " x " + w2.ToString("0.000") + ", ");
                                    }
                                    else if (d2.IsYCanti && d2.BaseSide.IsHorizontal)
                                    {
                                        w2 = d2.SlabSize.Height / 1000.0f;
                                        sb.Append(d2.SigmaL.ToString("0.000") + " x " + w2.ToString("0.000") + ", ");
                                    }
                                    else
                                    {
                                        if (d2.Shape != LoadAreaShapeEnum.Triangle || Slab.TriangleRatio == 1.0f)
                                            sb.Append(d2.SigmaL.ToString("0.000") + " x " + w2.ToString("0.000") + ", ");
                                        else
                                            sb.Append(d2.SigmaL.ToString("0.000") + " x " + Slab.TriangleRatio.ToString("0.000") + " x " + w2.ToString("0.000") + " , ");

                                    }
                                }
                                else if (DesignLoad == FootingLoadEnum.Peak)
                                {
                                    // Peak mode prints each load's SigmaL times its h directly,
                                    // with no width derived from area or slab size.
                                    sb.Append(d1.SigmaL.ToString("0.000") + " x " + d1.h.ToString("0.000") + " + ");
                                    sb.Append(d2.SigmaL.ToString("0.000") + " x " + d2.h.ToString("0.000") + ", ");
                                }
                            }
                        }

                        // A load that matched no later load is printed as a single term with the
                        // same Average or Peak rules. Loads flagged earlier as some d2 never reach
                        // this point.
                        if (!found)
                        {
                            if (DesignLoad == FootingLoadEnum.Average)
                            {
                                float w1 = d1.Area.GetArea() / d1.BaseSide.GetLength() / 1000.0f;

                                if (d1.IsXCanti && d1.BaseSide.IsVertical)
                                {
                                    w1 = d1.SlabSize.Width / 1000.0f;
                                    sb.Append(d1.SigmaL.ToString("0.000") + " x " + w1.ToString("0.000") + ", ");
                                }
                                else if (d1.IsYCanti && d1.BaseSide.IsHorizontal)
                                {
                                    w1 = d1.SlabSize.Height / 1000.0f;
                                    sb.Append(d1.SigmaL.ToString("0.000") + " x " + w1.ToString("0.000") + ", ");
                                }
                                else
                                {
                                    if (d1.Shape != LoadAreaShapeEnum.Triangle || Slab.TriangleRatio == 1.0f)
                                        sb.Append(d1.SigmaL.ToString("0.000") + " x " + w1.ToString("0.000") + ", ");
                                    else
                                        sb.Append(d1.SigmaL.ToString("0.000") + " x " + Slab.TriangleRatio.ToString("0.000") + " x " + w1.ToString("0.000") + " , ");
                                }
                            }
                            else if (DesignLoad == FootingLoadEnum.Peak)
                            {
                                sb.Append(d1.SigmaL.ToString("0.000") + " x " + d1.h.ToString("0.000") + ", ");
                            }
                        }
                    }
                }
                // Removes the last ", " so the list closes cleanly before ")". With no loads, or a
                // DesignLoad that is neither Average nor Peak, nothing was appended, LastIndexOf
                // returns -1 and the text reads "Max() = ...".
                int size = sb.ToString().LastIndexOf(", ");
                if (size != -1)
                    sb.Remove(size, 2);

                sb.Append(") = ");
                // The value after "=" is the stored m_wb, not a sum of the terms printed above.
                sb.Append(m_wb.ToString("0.000 (kN/m)"));

                return sb.ToString();

            }
            else
            {

                StringBuilder sb = new StringBuilder();

                // B is printed divided by 1000 using the default float format. For example, Gp
                // 50.0 and B 600 give "Gp x B - Wf = 50.0 x 0.6 - ...", followed by Weight and the
                // stored m_wb.
                sb.Append("Gp x B - Wf = ");
                sb.Append(m_GpLong.ToString("0.0") + " x ");
                sb.Append((m_B / 1000.0f).ToString() + " - ");
                sb.Append(this.Weight.ToString("0.000") + " = ");
                sb.Append(m_wb.ToString("0.000 (kN/m)"));

                return sb.ToString();

            }
        }

        /// <summary>
        /// Prints 7/8 of D minus ct, with the stored m_BeamUpperJ as the result. For example, D 800
        /// and ct 70 give 7/8 x 730 = 638.750 (mm).
        /// </summary>
        public String TraceUpperJ()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("7 / 8 x d = 7 / 8 x (");
            sb.Append(this.D.ToString() + " - ");
            sb.Append(this.ct.ToString() + ") = ");
            sb.Append(m_BeamUpperJ.ToString("0.000 (mm)\r\n"));

            return sb.ToString();
        }

        /// <summary>
        /// Same formula as TraceUpperJ, but with cb in place of ct and m_BeamLowerJ as the result.
        /// </summary>
        public String TraceLowerJ()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("7 / 8 x d = 7 / 8 x (");
            sb.Append(this.D.ToString() + " - ");
            sb.Append(this.cb.ToString() + ") = ");
            sb.Append(m_BeamLowerJ.ToString("0.000 (mm)\r\n"));

            return sb.ToString();
        }

        public String TraceUpperAtl()
        {
            // The long-term allowable stress depends on the upper main bar's diameter from
            // GetBarDiameter. A diameter of 19 or more uses ftlLarge, and anything smaller, such
            // as 16, uses ftlSmall.
            float ft = ftlSmall;
            if (GetBarDiameter(m_UpperMainBar) >= 19)
                ft = ftlLarge;

            StringBuilder sb = new StringBuilder();
            // The moment is printed as its absolute value, so a negative moment still shows a
            // positive numerator. The area after "=" is the stored raw value m_BeamUpperAtlOrigin.
            sb.Append("ML上 / (ft x j) = 1000000 x ");
            sb.Append(Math.Abs(m_BeamMLupper).ToString("0.000") + " / (");
            sb.Append(ft.ToString() + " x ");
            sb.Append(m_BeamUpperJ.ToString("0.000") + ") = ");
            sb.Append(m_BeamUpperAtlOrigin.ToString("0.000 (mm²)"));

            // When the minimum-reinforcement option is on and changed the area, the adjusted
            // m_BeamUpperAtl is shown after an arrow with the minimum-reinforcement note.
            // Otherwise only the raw area appears.
            if (UseBeamAtMin && m_BeamUpperAtl != m_BeamUpperAtlOrigin)
            {
                sb.Append(" → ");
                sb.Append(m_BeamUpperAtl.ToString("0.000 (mm²)") + " ※最小鉄筋量を使用");
            }

            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Short-term counterpart of TraceUpperAtl. It uses ftsSmall or ftsLarge with the same
        /// diameter-19 threshold, and has no minimum-reinforcement step.
        /// </summary>
        public String TraceUpperAts()
        {
            float ft = ftsSmall;
            if (GetBarDiameter(m_UpperMainBar) >= 19)
                ft = ftsLarge;

            StringBuilder sb = new StringBuilder();
            sb.Append("MS上 / (ft x j) = 1000000 x ");
            sb.Append(Math.Abs(m_BeamMSupper).ToString("0.000") + " / (");
            sb.Append(ft.ToString() + " x ");
            sb.Append(m_BeamUpperJ.ToString("0.000") + ") = ");
            sb.Append(m_BeamUpperAts.ToString("0.000 (mm²)\r\n"));

            return sb.ToString();
        }

        /// <summary>
        /// Lower-bar version of TraceUpperAtl. It reads m_LowerMainBar for the diameter, the lower
        /// moment and m_BeamLowerJ.
        /// </summary>
        public String TraceLowerAtl()
        {
            float ft = ftlSmall;
            if (GetBarDiameter(m_LowerMainBar) >= 19)
                ft = ftlLarge;

            StringBuilder sb = new StringBuilder();
            sb.Append("ML下 / (ft x j) = 1000000 x ");
            sb.Append(Math.Abs(m_BeamMLlower).ToString("0.000") + " / (");
            sb.Append(ft.ToString() + " x ");
            sb.Append(m_BeamLowerJ.ToString("0.000") + ") = ");
            sb.Append(m_BeamLowerAtlOrigin.ToString("0.000 (mm²)"));

            if (UseBeamAtMin && m_BeamLowerAtl != m_BeamLowerAtlOrigin)
            {
                sb.Append(" → ");
                sb.Append(m_BeamLowerAtl.ToString("0.000 (mm²)") + " ※最小鉄筋量を使用");
            }

            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Lower-bar version of TraceUpperAts, using m_LowerMainBar, m_BeamMSlower and
        /// m_BeamLowerJ.
        /// </summary>
        public String TraceLowerAts()
        {
            float ft = ftsSmall;
            if (GetBarDiameter(m_LowerMainBar) >= 19)
                ft = ftsLarge;

            StringBuilder sb = new StringBuilder();
            sb.Append("MS下 / (ft x j) = 1000000 x ");
            sb.Append(Math.Abs(m_BeamMSlower).ToString("0.000") + " / (");
            sb.Append(ft.ToString() + " x ");
            sb.Append(m_BeamLowerJ.ToString("0.000") + ") = ");
            sb.Append(m_BeamLowerAts.ToString("0.000 (mm²)\r\n"));

            return sb.ToString();
        }

        /// <summary>
        /// The governing area is the larger of the long-term and short-term requirements. For
        /// example, Atl 800 and Ats 950 give t = 950, which GetMainBar turns into a bar
        /// specification.
        /// </summary>
        public String TraceUpperMainBar()
        {
            float t = m_BeamUpperAtl;

            if (m_BeamUpperAts > t)
                t = m_BeamUpperAts;

            string s = GetMainBar(t, this.IsDouble);

            StringBuilder sb = new StringBuilder();
            sb.Append(s);

            // If the stored bar differs from the one computed from the required area alone, both
            // are printed as "computed → stored". Otherwise only the computed one is printed.
            if (m_UpperMainBar != s)
            {
                sb.Append(" → ");
                sb.Append(m_UpperMainBar);
            }

            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Lower-bar version of TraceUpperMainBar, comparing against m_LowerMainBar.
        /// </summary>
        public String TraceLowerMainBar()
        {
            float t = m_BeamLowerAtl;

            if (m_BeamLowerAts > t)
                t = m_BeamLowerAts;

            string s = GetMainBar(t, this.IsDouble);

            StringBuilder sb = new StringBuilder();
            sb.Append(s);

            if (m_LowerMainBar != s)
            {
                sb.Append(" → ");
                sb.Append(m_LowerMainBar);
            }

            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Computes R = m_b x j x alpha x Fsl here and compares it with 1000 x |QL|. R below QL
        /// yields the note that stirrup pitch must be checked; otherwise the pitch is set to the
        /// maximum. For example, 300 x 600 x 1 x 0.7 = 126000 against QL 100 gives 100000, so the
        /// maximum pitch applies.
        /// </summary>
        public String TraceBjafsL()
        {
            float b = m_b;
            float j = m_BeamUpperJ;
            float a = m_Alpha;
            float fs = Fsl;

            float R = b * j * a * fs;
            float QL = 1000.0f * Math.Abs(m_BeamQL);

            StringBuilder sb = new StringBuilder();

            sb.Append(b.ToString() + " x ");
            sb.Append(j.ToString() + " x ");
            sb.Append(a.ToString() + " x ");
            sb.Append(fs.ToString() + " = ");

            sb.Append(R.ToString("0.000"));

            if (R < QL)
                sb.Append(" < " + QL.ToString("0.000") + " (QL) なので、スターラップピッチを検討する。");
            else
                sb.Append(" >= " + QL.ToString("0.000") + " (QL) なので、スターラップピッチは最大ピッチとする。");

            sb.Append("\r\n");

            return sb.ToString();
        }

        /// <summary>
        /// Short-term counterpart of TraceBjafsL, using Fss and m_BeamQS. Like the long-term
        /// version, it takes j from m_BeamUpperJ.
        /// </summary>
        public String TraceBjafsS()
        {
            float b = m_b;
            float j = m_BeamUpperJ;
            float a = m_Alpha;
            float fs = Fss;

            float R = b * j * a * fs;
            float QS = 1000.0f * Math.Abs(m_BeamQS);

            StringBuilder sb = new StringBuilder();

            sb.Append(b.ToString() + " x ");
            sb.Append(j.ToString() + " x ");
            sb.Append(a.ToString() + " x ");
            sb.Append(fs.ToString() + " = ");

            sb.Append(R.ToString("0.000"));
            if (R < QS)
                sb.Append(" < " + QS.ToString("0.000") + " (QS) なので、スターラップピッチを検討する。");
            else
                sb.Append(" >= " + QS.ToString("0.000") + " (QS) なので、スターラップピッチは最大ピッチとする。");

            sb.Append("\r\n");

            return sb.ToString();
        }

        /// <summary>
        /// Prints the long-term Gp, Wfu, Wd and Af at one decimal, followed by the stored
        /// m_BaseSigmaL. Nothing is recomputed.
        /// </summary>
        public String TraceBaseSigmaL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Gp - (Wfu - Wd) / Af = ");
            sb.Append(m_GpLong.ToString("0.0") + " - (");
            sb.Append(this.Wfu.ToString("0.0") + " + ");
            sb.Append(this.Wd.ToString("0.0") + ") / ");
            sb.Append(this.Af.ToString("0.0") + " = ");
            sb.Append(m_BaseSigmaL.ToString("0.0") + " (kN/m²)\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Same layout as TraceBaseSigmaL, but with m_GpShort and the stored m_BaseSigmaS.
        /// </summary>
        public String TraceBaseSigmaS()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Gp - (Wfu - Wd) / Af = ");
            sb.Append(m_GpShort.ToString("0.0") + " - (");
            sb.Append(this.Wfu.ToString("0.0") + " + ");
            sb.Append(this.Wd.ToString("0.0") + ") / ");
            sb.Append(this.Af.ToString("0.0") + " = ");
            sb.Append(m_BaseSigmaS.ToString("0.0") + " (kN/m²)\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Cantilever moment text w x l² / 2, where l is BaseExtLength / 1000. For example, 100.0
        /// and 500 print "100.0 x 0.5² / 2", followed by the stored m_BaseML.
        /// </summary>
        public String TraceBaseML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("wl x l² / 2 = ");
            sb.Append(m_BaseSigmaL.ToString("0.0") + " x ");
            sb.Append((this.BaseExtLength / 1000.0f).ToString() + "² / 2 = ");
            sb.Append(m_BaseML.ToString("0.0") + " (kN･m)\r\n");
            return sb.ToString();
        }
        /// <summary>
        /// Short-term version of TraceBaseML, built from m_BaseSigmaS and m_BaseMS.
        /// </summary>
        public String TraceBaseMS()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ws x l² / 2 = ");
            sb.Append(m_BaseSigmaS.ToString("0.0") + " x ");
            sb.Append((this.BaseExtLength / 1000.0f).ToString() + "² / 2 = ");
            sb.Append(m_BaseMS.ToString("0.0") + " (kN･m)\r\n");
            return sb.ToString();
        }
        /// <summary>
        /// Shear text w x l, with the same BaseExtLength / 1000 conversion, ending in the stored
        /// m_BaseQL.
        /// </summary>
        public String TraceBaseQL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("wl x l = ");
            sb.Append(m_BaseSigmaL.ToString("0.0") + " x ");
            sb.Append((this.BaseExtLength / 1000.0f).ToString() + " = ");
            sb.Append(m_BaseQL.ToString("0.0") + " (kN)\r\n");
            return sb.ToString();
        }
        /// <summary>
        /// Short-term shear text, built from m_BaseSigmaS and m_BaseQS.
        /// </summary>
        public String TraceBaseQS()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ws x l = ");
            sb.Append(m_BaseSigmaS.ToString("0.0") + " x ");
            sb.Append((this.BaseExtLength / 1000.0f).ToString() + " = ");
            sb.Append(m_BaseQS.ToString("0.0") + " (kN)\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// The printed text uses only m_t, m_cl and the stored m_BaseJ. For example, 200 and 60
        /// give 7/8 x 140 = 122.5 (mm).
        /// </summary>
        public String TraceBaseJ()
        {
            float dia = 10.0f;
            if (m_BaseBar.Length > 2)
                dia = Convert.ToSingle(m_BaseBar.Substring(1, 2));

            StringBuilder sb = new StringBuilder();
            sb.Append("7 / 8 x d = 7 / 8 x (");
            sb.Append(m_t.ToString() + " - ");
            sb.Append(m_cl.ToString() + ") = ");

            sb.Append(m_BaseJ.ToString("0.0 (mm)\r\n"));

            return sb.ToString();
        }

        /// <summary>
        /// Base-bar version of TraceUpperAtl. The diameter of m_BaseBar picks ftlSmall or ftlLarge,
        /// and m_BaseJ is the lever arm.
        /// </summary>
        public String TraceBaseAtl()
        {
            float ft = ftlSmall;
            if (GetBarDiameter(m_BaseBar) >= 19)
                ft = ftlLarge;

            StringBuilder sb = new StringBuilder();
            sb.Append("ML / (ft x j) = 1000000 x ");
            sb.Append(Math.Abs(m_BaseML).ToString("0.0") + " / (");
            sb.Append(ft.ToString() + " x ");
            sb.Append(m_BaseJ.ToString("0.0") + ") = ");
            sb.Append(m_BaseAtl.ToString("0.0 (mm²)\r\n"));

            return sb.ToString();
        }
        /// <summary>
        /// Short-term base-bar area text, using ftsSmall or ftsLarge with the same diameter-19
        /// threshold.
        /// </summary>
        public String TraceBaseAts()
        {
            float ft = ftsSmall;
            if (GetBarDiameter(m_BaseBar) >= 19)
                ft = ftsLarge;

            StringBuilder sb = new StringBuilder();
            sb.Append("MS / (ft x j) = 1000000 x ");
            sb.Append(Math.Abs(m_BaseMS).ToString("0.0") + " / (");
            sb.Append(ft.ToString() + " x ");
            sb.Append(m_BaseJ.ToString("0.0") + ") = ");
            sb.Append(m_BaseAts.ToString("0.0 (mm²)\r\n"));

            return sb.ToString();
        }

        /// <summary>
        /// Prints |QL| with a factor 1000 over falU times m_BaseJ, followed by the stored m_BaseCll
        /// in mm.
        /// </summary>
        public String TraceBaseCll()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("QL / (fa x j) = 1000 x ");
            sb.Append(Math.Abs(m_BaseQL).ToString("0.0") + " / (");
            sb.Append(falU.ToString() + " x ");
            sb.Append(m_BaseJ.ToString("0.0") + ") = ");
            sb.Append(m_BaseCll.ToString("0.0 (mm)\r\n"));

            return sb.ToString();
        }
        /// <summary>
        /// Short-term version of TraceBaseCll, using fasU and the stored m_BaseCls.
        /// </summary>
        public String TraceBaseCls()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("QS / (fa x j) = 1000 x ");
            sb.Append(Math.Abs(m_BaseQS).ToString("0.0") + " / (");
            sb.Append(fasU.ToString() + " x ");
            sb.Append(m_BaseJ.ToString("0.0") + ") = ");
            sb.Append(m_BaseCls.ToString("0.0 (mm)\r\n"));

            return sb.ToString();
        }

        /// <summary>
        /// The pitch text is 1000 divided by the number of bars needed. For example, At 500 with a
        /// bar area of 71 needs about 7.04 bars, which gives about 142.0. The value printed after
        /// "=" is the stored m_BasePitchByAt.
        /// </summary>
        public String TraceBaseBarPitchByAt()
        {
            StringBuilder sb = new StringBuilder();

            float barArea = GetBarArea(m_BaseBar);

            sb.Append("1000 / (" + m_BaseAt.ToString("0.0") + " / " + barArea.ToString() + ") = ");
            sb.Append(m_BasePitchByAt.ToString("0.0") + "\r\n");

            return sb.ToString();
        }

        /// <summary>
        /// Same form as TraceBaseBarPitchByAt, but dividing m_BaseCl by the bar area, with
        /// m_BasePitchByCl as the stored result.
        /// </summary>
        public String TraceBaseBarPitchByCl()
        {
            StringBuilder sb = new StringBuilder();

            float barArea = GetBarArea(m_BaseBar);

            sb.Append("1000 / (" + m_BaseCl.ToString("0.0") + " / " + barArea.ToString() + ") = ");
            sb.Append(m_BasePitchByCl.ToString("0.0") + "\r\n");

            return sb.ToString();
        }


        /******************************************************************
         * 
         *  メンバー
         * 
         * ****************************************************************/
        public List<Parts> GetParts()
        {
            // Any exception in the take-off is rethrown as an ApplicationException. Only its
            // message is kept, with m_ClassName and ".GetParts" appended.
            try
            {
                List<Parts> parts = new List<Parts>();

                // The concrete entry always comes first: section area from GetArea times m_Length,
                // divided by 1000.
                float v = GetArea() * m_Length / 1000.0f;
                Parts p = new Parts("ｺﾝｸﾘｰﾄ", "基礎", v);
                parts.Add(p);

                // 上端筋
                if (m_UpperMainBar != String.Empty)
                {
                    // A specification may hold several groups. They are split on '+' when one is
                    // present, otherwise on ','. For example, "2-D19+2-D22" gives "2-D19" and
                    // "2-D22".
                    string[] right = m_UpperMainBar.Split(',');

                    if (m_UpperMainBar.IndexOf("+") != -1)
                        right = m_UpperMainBar.Split('+');

                    for (int i = 0; i < right.Length; i++)
                    {
                        // Each group must be "count-bar" with exactly one '-'. Any other group is
                        // skipped and adds no parts.
                        string[] bar = right[i].Split('-');
                        if (bar.Length == 2)
                        {
                            // Each stock bar covers its stock length minus one lap, and laps count
                            // only when JointMainBar is set.
                            float max_length = GetCutLength(bar[1]);
                            float lap_length = GetLapLength(bar[1]);

                            if (!JointMainBar)
                                lap_length = 0;

                            // Truncating division gives the number of full stock bars. For
                            // example, a length of 10000, stock 6000 and lap 700 give a net of
                            // 5300 per bar, so 1 full bar, and a leftover of 10000 - 5300 + 1400 =
                            // 6100.
                            int cut_bar_cnt = (int)(m_Length / (max_length - lap_length));
                            float cut_length = m_Length - cut_bar_cnt * (max_length - lap_length) + lap_length * 2;

                            // When the length is shorter than one net bar, a single piece covers
                            // the whole length plus two laps. For example, 4000 becomes 5400.
                            if (cut_bar_cnt == 0)
                                cut_length = m_Length + lap_length * 2;

                            // A leftover longer than a stock bar adds one more full bar and
                            // recomputes the leftover. In the example above, 6100 > 6000 gives 2
                            // bars and 10000 - 10600 + 1400 = 800.
                            if (cut_length > max_length)
                            {
                                cut_bar_cnt += 1;
                                cut_length = m_Length - cut_bar_cnt * (max_length - lap_length) + lap_length * 2;
                            }

                            // Unit mode replaces the stock and lap logic with fixed UnitMaxLength
                            // pieces and no laps. For example, 10000 with units of 4000 gives 2
                            // pieces and a 2000 leftover.
                            if (UseUnit)
                            {
                                max_length = UnitMaxLength;

                                cut_bar_cnt = (int)(m_Length / UnitMaxLength);
                                cut_length = m_Length - cut_bar_cnt * UnitMaxLength;

                                if (cut_bar_cnt == 0)
                                    cut_length = m_Length;
                            }

                            // The multiplier is the leading count of the group, such as 2 in
                            // "2-D19". It falls back to 1 when that part is not numeric.
                            int mag = 1;
                            if (Microsoft.VisualBasic.Information.IsNumeric(bar[0]))
                                mag = System.Convert.ToInt32(bar[0]);

                            // The leftover piece is added only when its length is positive. The
                            // full bars become a second entry with cut_bar_cnt x mag pieces, and
                            // all lengths are divided by 1000.
                            Parts p1 = new Parts("基礎梁筋", bar[1], cut_length / 1000.0f, 1 * mag);
                            if (cut_length > 0.0f) parts.Add(p1);

                            if (cut_bar_cnt > 0)
                            {
                                p1 = new Parts("基礎梁筋", bar[1], max_length / 1000.0f, cut_bar_cnt * mag);
                                parts.Add(p1);
                            }

                            // In unit mode with joints enabled, adds one splice piece of
                            // GetSJointLength for each full unit bar, times the multiplier.
                            if (UseUnit && JointMainBar)
                            {
                                float jlength = GetSJointLength(bar[1]);
                                p1 = new Parts("継手筋", bar[1], jlength / 1000.0f, mag * cut_bar_cnt);
                                parts.Add(p1);
                            }
                        }
                    }
                }
                // 下端筋
                if (m_LowerMainBar != String.Empty)
                {
                    // The lower main bars follow the same parsing, cutting and unit rules as the
                    // upper bars, including the JointMainBar lap switch.
                    string[] right = m_LowerMainBar.Split(',');

                    if (m_LowerMainBar.IndexOf("+") != -1)
                        right = m_LowerMainBar.Split('+');

                    for (int i = 0; i < right.Length; i++)
                    {
                        string[] bar = right[i].Split('-');
                        if (bar.Length == 2)
                        {
                            float max_length = GetCutLength(bar[1]);
                            float lap_length = GetLapLength(bar[1]);

                            if (!JointMainBar)
                                lap_length = 0;

                            int cut_bar_cnt = (int)(m_Length / (max_length - lap_length));
                            float cut_length = m_Length - cut_bar_cnt * (max_length - lap_length) + lap_length * 2;

                            if (cut_bar_cnt == 0)
                                cut_length = m_Length + lap_length * 2;

                            if (cut_length > max_length)
                            {
                                cut_bar_cnt += 1;
                                cut_length = m_Length - cut_bar_cnt * (max_length - lap_length) + lap_length * 2;
                            }

                            if (UseUnit)
                            {
                                max_length = UnitMaxLength;

                                cut_bar_cnt = (int)(m_Length / UnitMaxLength);
                                cut_length = m_Length - cut_bar_cnt * UnitMaxLength;

                                if (cut_bar_cnt == 0)
                                    cut_length = m_Length;
                            }

                            int mag = 1;
                            if (Microsoft.VisualBasic.Information.IsNumeric(bar[0]))
                                mag = System.Convert.ToInt32(bar[0]);

                            Parts p1 = new Parts("基礎梁筋", bar[1], cut_length / 1000.0f, 1 * mag);
                            if (cut_length > 0.0f) parts.Add(p1);

                            if (cut_bar_cnt > 0)
                            {
                                p1 = new Parts("基礎梁筋", bar[1], max_length / 1000.0f, cut_bar_cnt * mag);
                                parts.Add(p1);
                            }

                            if (UseUnit && JointMainBar)
                            {
                                float jlength = GetSJointLength(bar[1]);
                                p1 = new Parts("継手筋", bar[1], jlength / 1000.0f, mag * cut_bar_cnt);
                                parts.Add(p1);
                            }
                        }
                    }
                }


                // 中子筋
                if (m_MidBar != String.Empty)
                {
                    // The middle bar is a single "count-bar" specification with no '+' or ','
                    // groups. It is cut by the same rules, and its laps depend on JointMidBar.
                    string[] right = m_MidBar.Split('-');

                    if (right.Length == 2)
                    {
                        float max_length = GetCutLength(right[1]);
                        float lap_length = GetLapLength(right[1]);

                        if (!JointMidBar)
                            lap_length = 0;

                        int cut_bar_cnt = (int)(m_Length / (max_length - lap_length));
                        float cut_length = m_Length - cut_bar_cnt * (max_length - lap_length) + lap_length * 2;

                        if (cut_bar_cnt == 0)
                            cut_length = m_Length + lap_length * 2;

                        if (cut_length > max_length)
                        {
                            cut_bar_cnt += 1;
                            cut_length = m_Length - cut_bar_cnt * (max_length - lap_length) + lap_length * 2;
                        }

                        if (UseUnit)
                        {
                            max_length = UnitMaxLength;

                            cut_bar_cnt = (int)(m_Length / UnitMaxLength);
                            cut_length = m_Length - cut_bar_cnt * UnitMaxLength;

                            if (cut_bar_cnt == 0)
                                cut_length = m_Length;
                        }

                        int mag = 1;
                        if (Microsoft.VisualBasic.Information.IsNumeric(right[0]))
                            mag = System.Convert.ToInt32(right[0]);

                        Parts p1 = new Parts("基礎梁筋", right[1], cut_length / 1000.0f, 1 * mag);
                        if (cut_length > 0.0f) parts.Add(p1);

                        if (cut_bar_cnt > 0)
                        {
                            p1 = new Parts("基礎梁筋", right[1], max_length / 1000.0f, cut_bar_cnt * mag);
                            parts.Add(p1);
                        }

                        if (UseUnit && JointMidBar)
                        {
                            float jlength = GetSJointLength(right[1]);
                            p1 = new Parts("継手筋", right[1], jlength / 1000.0f, mag * cut_bar_cnt);
                            parts.Add(p1);
                        }
                    }
                }


                // 伝達筋
                if (m_TransmitBar != String.Empty)
                {
                    // The transmit bar is parsed and cut like the middle bar, with laps and
                    // splices controlled by JointTransmitBar.
                    string[] right = m_TransmitBar.Split('-');

                    if (right.Length == 2)
                    {
                        float max_length = GetCutLength(right[1]);
                        float lap_length = GetLapLength(right[1]);

                        if (!JointTransmitBar)
                            lap_length = 0;

                        int cut_bar_cnt = (int)(m_Length / (max_length - lap_length));
                        float cut_length = m_Length - cut_bar_cnt * (max_length - lap_length) + lap_length * 2;

                        if (cut_bar_cnt == 0)
                            cut_length = m_Length + lap_length*2;

                        if (cut_length > max_length)
                        {
                            cut_bar_cnt += 1;
                            cut_length = m_Length - cut_bar_cnt * (max_length - lap_length) + lap_length * 2;
                        }

                        if (UseUnit)
                        {
                            max_length = UnitMaxLength;

                            cut_bar_cnt = (int)(m_Length / UnitMaxLength);
                            cut_length = m_Length - cut_bar_cnt * UnitMaxLength;

                            if (cut_bar_cnt == 0)
                                cut_length = m_Length;
                        }

                        int mag = 1;
                        if (Microsoft.VisualBasic.Information.IsNumeric(right[0]))
                            mag = System.Convert.ToInt32(right[0]);

                        Parts p1 = new Parts("基礎梁筋", right[1], cut_length / 1000.0f, 1 * mag);
                        if (cut_length > 0.0f) parts.Add(p1);

                        if (cut_bar_cnt > 0)
                        {
                            p1 = new Parts("基礎梁筋", right[1], max_length / 1000.0f, cut_bar_cnt * mag);
                            parts.Add(p1);
                        }

                        if (UseUnit && JointTransmitBar)
                        {
                            float jlength = GetSJointLength(right[1]);
                            p1 = new Parts("継手筋", right[1], jlength / 1000.0f, mag * cut_bar_cnt);
                            parts.Add(p1);
                        }
                    }
                }

                // スターラップ
                if (m_Stirrup != String.Empty)
                {
                    // Stirrups use the "bar@pitch" form. A non-numeric pitch falls back to
                    // StirrupPitchMax. The count is the floor of length / pitch plus one, to
                    // include both ends: for example, 10000 at 200 gives 51 stirrups of
                    // m_StirrupLength each.
                    string[] right = m_Stirrup.Split('@');
                    if (right.Length == 2)
                    {
                        float max_pitch = StirrupPitchMax;

                        if (Microsoft.VisualBasic.Information.IsNumeric(right[1]))
                            max_pitch = System.Convert.ToSingle(right[1]);

                        int cut_bar_cnt = (int)(m_Length / max_pitch) + 1;

                        Parts p1 = new Parts("基礎梁筋", right[0], m_StirrupLength / 1000.0f, cut_bar_cnt);
                        parts.Add(p1);
                    }
                }

                // 地中梁主筋
                if (m_BaseBar != String.Empty)
                {
                    // Base bars use the same "bar@pitch" counting as stirrups, with
                    // BaseBarPitchMax as the fallback pitch and m_BaseBarLength as the piece
                    // length.
                    string[] right = m_BaseBar.Split('@');
                    if (right.Length == 2)
                    {
                        float max_pitch = BaseBarPitchMax;

                        if (Microsoft.VisualBasic.Information.IsNumeric(right[1]))
                            max_pitch = System.Convert.ToSingle(right[1]);

                        int cut_bar_cnt = (int)(m_Length / max_pitch) + 1;

                        Parts p1 = new Parts("基礎梁筋", right[0], m_BaseBarLength / 1000.0f, cut_bar_cnt);
                        parts.Add(p1);
                    }
                }
                // The list is in a fixed order: concrete, then upper, lower, middle and transmit
                // bars, then stirrups and base bars. Any empty specification string is simply
                // skipped.
                return parts;
            }
            catch (Exception e)
            {
                throw new System.ApplicationException(e.Message + "(" + m_ClassName + ".GetParts)");
            }
        }
    }
}
