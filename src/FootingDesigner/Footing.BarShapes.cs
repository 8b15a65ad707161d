/*
 * Builds the polyline-and-arc drawing model of a footing's stirrup and base bars, and produces the
 * text traces of its weight, soil cover weight, column load and second-moment sums. Each bar
 * method takes the bar size from a spec string by cutting it at "@". It then computes the end
 * points from the section heights, covers and widths and returns LineObject and ArcObject items in
 * an ArrayList, adjusting them for two-tier lower or upper main bars. The trace methods convert
 * millimetre fields to metres, print each formula with its operands, and end with the result to
 * three decimals and its unit. Some traces print values computed elsewhere (Weight, Wd, IxySum)
 * rather than recomputing them, so those properties must be current before a trace is taken.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using SYRALIO;

namespace FootingDesigner
{
    /// <summary>
    /// フーチングを表すクラス
    /// </summary>
    public partial class Footing : IDisposable
    {
        /// <summary>
        /// Returns the stirrup model as segments and arcs whose arc ends coincide with the straight
        /// legs' ends. With m_HasStirrupHook set it yields five items: vertical leg, diagonal lower
        /// leg, short upper leg, lower arc and upper arc. Without it, it yields three: a vertical
        /// leg, a diagonal leg and the lower arc.
        /// </summary>
        public ArrayList GetLinearBar_R()
        {
            // Any failure, including a null m_Stirrup, is rethrown as an ApplicationException that
            // carries only the message, so the original exception type and stack trace do not
            // reach the caller.
            try
            {
                var ret = new ArrayList();
                // 鉄筋モデル線分まとめ
                string barSize = this.m_Stirrup;
                // Everything from the first "@" on is dropped, e.g. "abc@150" gives "abc". A
                // string without "@" is used whole, and an empty string stays empty.
                int atPos = barSize.IndexOf("@");
                if (atPos != -1)
                    barSize = barSize.Substring(0, atPos);
                // Bend radius for every arc here; it is also the X offset of the straight legs, so
                // legs at x = ±r meet arcs centred on x = 0.
                float r = 20f;
                if (Footing.m_HasStirrupHook)
                {
                    // The vertical leg runs at x = -r from the lower bar line (cb1 above the
                    // bottom at -h2) to the upper bar line (ct1 below the top at h1).
                    var ln1_1 = new PointF(-r, -this.m_h2 + this.m_cb1);
                    var ln1_2 = new PointF(-r, this.m_h1 - this.m_ct1);
                    // Offset r/√2 places a point on the circle at 45° steps; for r = 20 it is
                    // about 14.142.
                    var tmpA = r / (float)Math.Sqrt(2.0);
                    // This point lies at (r·cos315°, r·sin315°) from arcN1_1, which is the 315°
                    // end of the lower arc an1, so the diagonal leg starts exactly where that arc
                    // stops.
                    var cn2_1 = new PointF((float)tmpA, (float)(-this.m_h2 + this.m_cb1 - tmpA));
                    // The second point is offset by equal amounts in X and Y, which makes tmpLineK
                    // a 45° helper line. It is used only to find the X of the diagonal leg's upper
                    // end.
                    var ptTmpB = new PointF(cn2_1.X + 100f, cn2_1.Y + 100f);
                    var tmpLineK = new LineObject(cn2_1, ptTmpB);
                    // The diagonal leg ends 60 above the height h3 measured from the bottom. For
                    // h2 = 500 and h3 = 200, tmpZ = -500 + 200 + 60 = -240.
                    float tmpZ = -this.m_h2 + this.m_h3 + 60f;
                    // GetX returns the X of the helper line at height tmpZ, which gives the upper
                    // end cn2_2 of the diagonal leg.
                    float tmpX = tmpLineK.GetX(tmpZ, true);
                    var cn2_2 = new PointF((float)tmpX, tmpZ);
                    // The short upper leg is 40 long and hangs down at x = +r from the upper bar
                    // line, closing the hook on the far side of the upper arc.
                    var tmpLayerFooring = new PointF(r, this.m_h1 - this.m_ct1 - 40f);
                    var cn1_3 = new PointF(r, this.m_h1 - this.m_ct1);
                    // Arc centres sit at x = 0, midway between the legs at -r and +r, on the lower
                    // and upper bar lines respectively.
                    var arcN1_1 = new PointF(0f, -this.m_h2 + this.m_cb1);
                    var arcN1_2 = new PointF(0f, this.m_h1 - this.m_ct1);
                    // 鉄筋モデル
                    //   下段鉄筋段数が二段の場合の加算処理
                    if (this.IsLowerDual)
                    {
                        // With two lower tiers the bend moves to the midpoint between the tiers,
                        // e.g. cb2 = 150 and pitch 60 give df = 120. Every lower point is then
                        // rebuilt from df in place of cb1, in the same way as above.
                        var df = this.m_cb2 - Footing.m_DualMainBarPitch / 2f;
                        ln1_1 = new PointF(-r, -this.m_h2 + df);
                        cn2_1 = new PointF((float)tmpA, (float)(-this.m_h2 + df - tmpA));
                        ptTmpB = new PointF(cn2_1.X + 100f, cn2_1.Y + 100f);
                        tmpLineK = new LineObject(cn2_1, ptTmpB);
                        tmpZ = -this.m_h2 + this.m_h3 + 60f;
                        tmpX = tmpLineK.GetX(tmpZ, true);
                        cn2_2 = new PointF((float)tmpX, tmpZ);
                        arcN1_1 = new PointF(0f, -this.m_h2 + df);
                    }
                    //   上段鉄筋段数が二段の場合の加算処理
                    if (this.IsUpperDual)
                    {
                        // The two-tier upper case likewise moves the upper bar line to ct2 minus
                        // half the tier pitch; the vertical leg's top, the short leg and the upper
                        // arc centre all follow it.
                        var df = this.m_ct2 - Footing.m_DualMainBarPitch / 2f;
                        ln1_2 = new PointF(-r, this.m_h1 - df);
                        tmpLayerFooring = new PointF(r, this.m_h1 - df - 40f);
                        cn1_3 = new PointF(r, this.m_h1 - df);
                        arcN1_2 = new PointF(0f, this.m_h1 - df);
                    }
                    // The vertical leg has no end flags because both of its ends meet arcs.
                    var ln1 = new LineObject(ln1_1, ln1_2, barSize);
                    ret.Add(ln1);
                    var ln2 = new LineObject(cn2_1, cn2_2, barSize);
                    // EndClose marks the diagonal leg's upper end, the only end of that leg that
                    // no arc joins.
                    ln2.Info.Set("EndClose", true);
                    ret.Add(ln2);
                    var ln3 = new LineObject(tmpLayerFooring, cn1_3, barSize);
                    // StartClose marks the short leg's lower end; its other end meets the upper
                    // arc at (r, upper bar line).
                    ln3.Info.Set("StartClose", true);
                    ret.Add(ln3);
                    // Lower arc from 180°, which is the vertical leg's bottom (-r, y), to 315°,
                    // which is cn2_1.
                    var an1 = new ArcObject(arcN1_1, r, 180f, 315f, barSize);
                    ret.Add(an1);
                    // Upper arc from 0°, the short leg's top (r, y), to 180°, the vertical leg's
                    // top (-r, y).
                    var an2 = new ArcObject(arcN1_2, r, 0f, 180f, barSize);
                    ret.Add(an2);
                }
                else
                {
                    // Without a stirrup hook only the lower end is bent.
                    var ln1 = new PointF(-r, (float)(-this.m_h2 + this.m_cb1));
                    // Same 45° geometry as the hooked case: cn2_1 is the 315° end of the lower arc
                    // and the diagonal rises to 60 above h3.
                    var tmpFooring = r / (float)Math.Sqrt(2);
                    var cn2_1 = new PointF((float)tmpFooring, (float)(-this.m_h2 + this.m_cb1 - tmpFooring));
                    var ptTmpB = new PointF(cn2_1.X + 100, cn2_1.Y + 100);
                    var tmpLineK = new LineObject(cn2_1, ptTmpB);
                    float tmpZ = -this.m_h2 + this.m_h3 + 60;
                    float tmpX = tmpLineK.GetX(tmpZ, true);
                    var cn2_2 = new PointF(tmpX, tmpZ);
                    var arcN1_1 = new PointF(0, (float)(-this.m_h2 + this.m_cb1));
                    //   下段鉄筋段数が二段の場合の加算処理
                    if (this.IsLowerDual)
                    {
                        var df = this.m_cb2 - Footing.m_DualMainBarPitch / 2;
                        ln1 = new PointF(-r, (float)(-this.m_h2 + df));
                        cn2_1 = new PointF((float)tmpFooring, (float)(-this.m_h2 + df - tmpFooring));
                        ptTmpB = new PointF(cn2_1.X + 100, cn2_1.Y + 100);
                        tmpLineK = new LineObject(cn2_1, ptTmpB);
                        tmpZ = -this.m_h2 + this.m_h3 + 60;
                        tmpX = tmpLineK.GetX(tmpZ, true);
                        cn2_2 = new PointF(tmpX, tmpZ);
                        arcN1_1 = new PointF(0, (float)(-this.m_h2 + df));
                    }
                    // With no upper arc the vertical leg overruns the upper bar line by r, e.g.
                    // with h1 = 500, ct1 = 100 and r = 20 it ends at y = 420.
                    var cn3 = new PointF(-r, this.m_h1 - this.m_ct1 + r);
                    //   上段鉄筋段数が二段の場合の加算処理
                    if (this.IsUpperDual)
                    {
                        var df = this.m_ct2 - Footing.m_DualMainBarPitch / 2f;
                        cn3 = new PointF(-r, this.m_h1 - df + r);
                    }
                    // EndClose flags the vertical leg's top, which is a free end here; its bottom
                    // still meets the lower arc.
                    var ln1_1 = new LineObject(ln1, cn3, barSize);
                    ln1_1.Info.Set("EndClose", true);
                    ret.Add(ln1_1);
                    var ln2 = new LineObject(cn2_1, cn2_2, barSize);
                    ln2.Info.Set("EndClose", true);
                    ret.Add(ln2);
                    var an1 = new ArcObject(arcN1_1, r, 180f, 315f, barSize);
                    ret.Add(an1);
                }
                // The list holds three items in this branch and five in the hooked branch, in the
                // order they were added.
                return ret;
            }
            catch (Exception ex1)
            {
                throw new ApplicationException(ex1.Message);
            }
        }
        /// <summary>
        /// Produces the same stirrup segments as GetLinearBar_R, line for line, from the same
        /// fields and flags. Any change to that geometry has to be made in both methods to keep
        /// them alike.
        /// </summary>
        public ArrayList GetLinearBar_S()
        {
            try
            {
                // Segments are built exactly as in GetLinearBar_R: a bar size cut at "@", radius
                // 20, and 45° diagonal legs ending 60 above h3.
                var ret = new ArrayList();
                // 鉄筋モデル線分まとめ
                String barSize = this.m_Stirrup;
                var atPos = barSize.IndexOf("@");
                if (atPos != -1)
                    barSize = barSize.Substring(0, atPos);
                var r = 20F;
                // The hooked branch yields the vertical leg, diagonal leg, short upper leg and two
                // arcs; the other branch yields an overrunning vertical leg, the diagonal and the
                // lower arc.
                if (Footing.m_HasStirrupHook)
                {
                    var ln1_1 = new PointF(-r, -this.m_h2 + this.m_cb1);
                    var ln1_2 = new PointF(-r, this.m_h1 - this.m_ct1);
                    var tmpA = r / (float)Math.Sqrt(2.0);
                    var cn2_1 = new PointF((float)tmpA, (float)(-this.m_h2 + this.m_cb1 - tmpA));
                    var ptTmpB = new PointF(cn2_1.X + 100, cn2_1.Y + 100);
                    var tmpLineK = new LineObject(cn2_1, ptTmpB);
                    float tmpZ = -this.m_h2 + this.m_h3 + 60f;
                    var tmpX = tmpLineK.GetX(tmpZ, true);
                    var cn2_2 = new PointF((float)tmpX, tmpZ);
                    var tmpLayerFooring = new PointF(r, this.m_h1 - this.m_ct1 - 40f);
                    var cn1_3 = new PointF(r, this.m_h1 - this.m_ct1);
                    var arcN1_1 = new PointF(0f, -this.m_h2 + this.m_cb1);
                    var arcN1_2 = new PointF(0f, this.m_h1 - this.m_ct1);
                    if (this.IsLowerDual)
                    {
                        // Moves the lower bend to the midpoint between the two lower tiers, as in
                        // GetLinearBar_R.
                        var df = this.m_cb2 - Footing.m_DualMainBarPitch / 2;
                        ln1_1 = new PointF(-r, -this.m_h2 + df);
                        cn2_1 = new PointF((float)tmpA, (float)(-this.m_h2 + df - tmpA));
                        ptTmpB = new PointF(cn2_1.X + 100, cn2_1.Y + 100);
                        tmpLineK = new LineObject(cn2_1, ptTmpB);
                        tmpZ = -this.m_h2 + this.m_h3 + 60f;
                        tmpX = tmpLineK.GetX(tmpZ, true);
                        cn2_2 = new PointF((float)tmpX, tmpZ);
                        arcN1_1 = new PointF(0f, -this.m_h2 + df);
                    }
                    if (this.IsUpperDual)
                    {
                        // Moves the upper bar line for two upper tiers; the 40 short leg keeps its
                        // length.
                        var df = this.m_ct2 - Footing.m_DualMainBarPitch / 2;
                        ln1_2 = new PointF(-r, this.m_h1 - df);
                        tmpLayerFooring = new PointF(r, this.m_h1 - df - 40);
                        cn1_3 = new PointF(r, this.m_h1 - df);
                        arcN1_2 = new PointF(0f, this.m_h1 - df);
                    }
                    var ln1 = new LineObject(ln1_1, ln1_2, barSize);
                    ret.Add(ln1);
                    var ln2 = new LineObject(cn2_1, cn2_2, barSize);
                    ln2.Info.Set("EndClose", true);
                    ret.Add(ln2);
                    var ln3 = new LineObject(tmpLayerFooring, cn1_3, barSize);
                    ln3.Info.Set("StartClose", true);
                    ret.Add(ln3);
                    var an1 = new ArcObject(arcN1_1, r, 180f, 315f, barSize);
                    ret.Add(an1);
                    var an2 = new ArcObject(arcN1_2, r, 0f, 180f, barSize);
                    ret.Add(an2);
                }
                else
                {
                    // Without a hook only the lower end is bent; the vertical leg later overruns
                    // the upper bar line by r.
                    var ln1 = new PointF(-r, -this.m_h2 + this.m_cb1);
                    var tmpFooring = r / (float)Math.Sqrt(2);
                    var cn2_1 = new PointF((float)tmpFooring, (float)(-this.m_h2 + this.m_cb1 - tmpFooring));
                    var ptTmpB = new PointF(cn2_1.X + 100, cn2_1.Y + 100);
                    var tmpLineK = new LineObject(cn2_1, ptTmpB);
                    float tmpZ = -this.m_h2 + this.m_h3 + 60;
                    var tmpX = tmpLineK.GetX(tmpZ, true);
                    var cn2_2 = new PointF(tmpX, tmpZ);
                    var arcN1_1 = new PointF(0, (float)(-this.m_h2 + this.m_cb1));
                        
                    if (this.IsLowerDual)
                    {                        
                        var df = this.m_cb2 - Footing.m_DualMainBarPitch / 2;
                        ln1 = new PointF(-r, (float)(-this.m_h2 + df));
                        cn2_1 = new PointF((float)tmpFooring, (float)(-this.m_h2 + df - tmpFooring));
                        ptTmpB = new PointF(cn2_1.X + 100, cn2_1.Y + 100);
                        tmpLineK = new LineObject(cn2_1, ptTmpB);
                        tmpZ = -this.m_h2 + this.m_h3 + 60;
                        tmpX = tmpLineK.GetX(tmpZ, true);
                        cn2_2 = new PointF(tmpX, tmpZ);
                        arcN1_1 = new PointF(0, (float)(-this.m_h2 + df));
                    }
                    // The top of the vertical leg is r above the upper bar line, or above the
                    // shifted line when there are two upper tiers.
                    var cn3 = new PointF(-r, this.m_h1 - this.m_ct1 + r);
                    if (this.IsUpperDual)
                    {
                        var df = this.m_ct2 - Footing.m_DualMainBarPitch / 2f;
                        cn3 = new PointF(-r, this.m_h1 - df + r);
                    }
                    var ln1_1 = new LineObject(ln1, cn3, barSize);
                    ln1_1.Info.Set("EndClose", true);
                    ret.Add(ln1_1);
                    var ln2 = new LineObject(cn2_1, cn2_2, barSize);
                    ln2.Info.Set("EndClose", true);
                    ret.Add(ln2);
                    var an1 = new ArcObject(arcN1_1, r, 180f, 315f, barSize);
                    ret.Add(an1);
                }
                return ret;
            }
            catch (Exception ex1)
            {
                throw new ApplicationException(ex1.Message);
            }
        }
        /// <summary>
        /// Always returns an empty list, so callers get no segments for this bar.
        /// </summary>
        public ArrayList GetLinearBar_U()
        {
            try
            {
                return new ArrayList();
            }
            catch (Exception ex1)
            {
                throw new ApplicationException(ex1.Message);
            }
        }
        /// <summary>
        /// Always returns an empty list; the catch block never sees an exception from this body.
        /// </summary>
        public ArrayList GetLinearBar_V()
        {
            try
            {
                return new ArrayList();
            }
            catch (Exception ex1)
            {
                throw new ApplicationException(ex1.Message);
            }
        }
        /// <summary>
        /// Always returns an empty list.
        /// </summary>
        public ArrayList GetLinearBar_W()
        {
            try
            {
                return new ArrayList();
            }
            catch (Exception ex1)
            {
                throw new ApplicationException(ex1.Message);
            }
        }
        /// <summary>
        /// Always returns an empty list.
        /// </summary>
        public ArrayList GetLinearBar_X()
        {
            try
            {
                return new ArrayList();
            }
            catch (Exception ex1)
            {
                throw new ApplicationException(ex1.Message);
            }
        }
        /// <summary>
        /// Returns the base bar model: one long horizontal bar, plus two 40-long return legs and
        /// two semicircular end hooks when m_HasBaseBarHook is set.
        /// </summary>
        public ArrayList GetLinearBar_Y()
        {
            try
            {
                var ret = new ArrayList();
                // 鉄筋モデル線分まとめ
                string barSize = this.m_BaseBar;
                var atPos = barSize.IndexOf("@");
                if (atPos != -1)
                    barSize = barSize.Substring(0, atPos);
                // The hook geometry is placed per shape: centred on x = 0 by default, shifted for
                // NunoL and NunoTiH. The unhooked bar is always centred on x = 0.
                if (Footing.m_HasBaseBarHook)
                {
                    // The hook radius is 20, so the main bar (20 below the bar line) and the
                    // return legs (20 above it) are 40 apart.
                    var radius = 20F;
                    // Hook centres are inset kl + 5 + radius from each footing edge. For B = 2000
                    // and kl = 70, the ends are at x = -905 and +905.
                    var ln1_1 = new PointF(-this.m_B / 2f + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1 - 20f);
                    var ln1_2 = new PointF(this.m_B / 2f - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1 - 20f);
                    var ln2_1 = new PointF(-this.m_B / 2f + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1 + 20f);
                    // The left return leg runs 40 inward from the hook, e.g. from -905 to -865.
                    var ln2_2 = new PointF(-this.m_B / 2f + this.m_kl + 5f + radius + 40f, -this.m_h2 + this.m_cb1 + 20f);
                    var ln3_1 = new PointF(this.m_B / 2f - this.m_kl - 5f - radius - 40f, -this.m_h2 + this.m_cb1 + 20f);
                    var ln3_2 = new PointF(this.m_B / 2f - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1 + 20f);
                    // Hook centres lie on the bar line itself, halfway between the main bar and
                    // the return legs.
                    var an1 = new PointF(-this.m_B / 2f + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1);
                    var an2 = new PointF(this.m_B / 2f - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1);
                    // NunoL measures the footing from its left edge at -b/2, so the right end
                    // becomes -b/2 + B minus the same inset.
                    if (this.m_Shape == FootingShapeEnum.NunoL)
                    {
                        ln1_1 = new PointF(-this.m_b / 2f + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1 - 20f);
                        ln1_2 = new PointF(-this.m_b / 2f + m_B - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1 - 20f);
                        ln2_1 = new PointF(-this.m_b / 2f + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1 + 20f);
                        ln2_2 = new PointF(-this.m_b / 2f + this.m_kl + 5f + radius + 40f, -this.m_h2 + this.m_cb1 + 20f);
                        ln3_1 = new PointF(-this.m_b / 2f + this.m_B - this.m_kl - 5f - radius - 40f, -this.m_h2 + this.m_cb1 + 20f);
                        ln3_2 = new PointF(-this.m_b / 2f + this.m_B - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1 + 20f);
                        an1 = new PointF(-this.m_b / 2f + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1);
                        an2 = new PointF(-this.m_b / 2f + this.m_B - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1);
                    }
                    else if (this.m_Shape == FootingShapeEnum.NunoTiH)
                    {
                        // NunoTiH moves the left edge a further Bs to the left, to -b/2 - Bs; all
                        // eight points keep the same insets from that edge.
                        ln1_1 = new PointF(-this.m_b / 2f - this.m_Bs + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1 - 20f);
                        ln1_2 = new PointF(-this.m_b / 2f - m_Bs + this.m_B - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1 - 20f);
                        ln2_1 = new PointF(-this.m_b / 2f - this.m_Bs + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1 + 20f);
                        ln2_2 = new PointF(-this.m_b / 2f - this.m_Bs + this.m_kl + 5f + radius + 40f, -this.m_h2 + this.m_cb1 + 20f);
                        ln3_1 = new PointF(-this.m_b / 2f - this.m_Bs + this.m_B - this.m_kl - 5f - radius - 40f, -this.m_h2 + this.m_cb1 + 20f);
                        ln3_2 = new PointF(-this.m_b / 2f - this.m_Bs + this.m_B - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1 + 20f);
                        an1 = new PointF(-this.m_b / 2f - this.m_Bs + this.m_kl + 5f + radius, -this.m_h2 + this.m_cb1);
                        an2 = new PointF(-this.m_b / 2f - this.m_Bs + this.m_B - this.m_kl - 5f - radius, -this.m_h2 + this.m_cb1);
                    }
                    // The main bar carries no end flags because both of its ends meet hooks.
                    var ln1 = new LineObject(ln1_1, ln1_2, barSize);
                    ret.Add(ln1);
                    var ln2 = new LineObject(ln2_1, ln2_2, barSize);
                    // The left return leg's inner end is free and is flagged EndClose.
                    ln2.Info.Set("EndClose", true);
                    ret.Add(ln2);
                    var ln3 = new LineObject(ln3_1, ln3_2, barSize);
                    // The right return leg runs outward toward its hook, so its free end is the
                    // start and is flagged StartClose.
                    ln3.Info.Set("StartClose", true);
                    ret.Add(ln3);
                    // The 90°–270° arc is the left half circle, joining the return leg at +radius
                    // to the main bar at -radius.
                    var a1 = new ArcObject(an1, radius, 90f, 270f, barSize);
                    ret.Add(a1);
                    // The 270°–90° arc is the right half circle, joining the main bar to the right
                    // return leg.
                    var a2 = new ArcObject(an2, radius, 270f, 90f, barSize);
                    ret.Add(a2);
                }
                else
                {
                    // Without hooks a single straight bar spans -B/2 + kl to B/2 - kl, e.g. -930
                    // to 930 for B = 2000 and kl = 70, at the same level as the hooked main bar.
                    var tmpLayerFooring1_1 = new PointF(-this.m_B / 2f + this.m_kl, -this.m_h2 + this.m_cb1 - 20f);
                    var tmpLayerFooring1_2 = new PointF(this.m_B / 2f - this.m_kl, -this.m_h2 + this.m_cb1 - 20f);
                    var ln1 = new LineObject(tmpLayerFooring1_1, tmpLayerFooring1_2, barSize);
                    // Both ends are free here, so both are flagged.
                    ln1.Info.Set("StartClose", true);
                    ln1.Info.Set("EndClose", true);
                    ret.Add(ln1);
                }
                return ret;
            }
            catch (Exception ex1)
            {
                throw new ApplicationException(ex1.Message);
            }
        }
        /// <summary>
        /// fnフーチング重量トレースを取得(kN/m)
        /// </summary>
        public string TraceWfu()
        {
            // Every length field is divided by 1000 to go from mm to m, so each term is an area in
            // m² per metre of footing. Multiplying by a unit weight gives kN/m.
            var ret = new StringBuilder();
            FootingShapeEnum footingShapeNumber = this.m_Shape;
            // Only the first matching shape group appends text; a shape outside every group listed
            // here, such as NunoTiH, returns an empty string.
            if (footingShapeNumber == FootingShapeEnum.NunoTi || footingShapeNumber == FootingShapeEnum.NunoTi_W)
            {
                var fpT1 = this.m_b / 1000f;
                // Stem height is h1 + h2 minus the slab thickness t, so the stem and slab areas do
                // not overlap.
                var fpT2 = (this.m_h1 + this.m_h2 - this.m_t) / 1000f;
                var fpT3 = this.m_B / 1000f;
                var fpT4 = this.m_t / 1000f;
                var fpT5 = this.So / 1000f;
                var fpT6 = this.Si / 1000f;
                // Concrete is the stem b × (h1+h2-t) plus the slab B × t. With b = 0.3, h = 0.9, B
                // = 1.2, t = 0.3 and a unit weight of 24, this gives 24 × 0.63 = 15.120.
                var fpT7 = Footing.m_SgRc * (fpT1 * fpT2 + fpT3 * fpT4);
                // Soil above the slab covers the width B - b, and its depth is the mean of So and
                // Si. For 0.9 × (0.6 + 0.4) / 2 and a unit weight of 18, this gives 8.100.
                var fpT8 = Footing.m_SgSoil * (fpT3 - fpT1) * (fpT5 + fpT6) / 2f;
                ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " + " + fpT3.ToString() + " x " + fpT4.ToString() + ") + ");
                ret.Append(Footing.m_SgSoil.ToString() + " x " + (fpT3 - fpT1).ToString() + " x (" + fpT5.ToString() + " + " + fpT6.ToString() + ") / 2 = ");
                // Operands are printed with default float formatting, but results use "0.000" and
                // the line ends with CRLF. The example prints 15.120 + 8.100 = 23.220.
                ret.Append(fpT7.ToString("0.000") + " + " + fpT8.ToString("0.000") + " = " + (fpT7 + fpT8).ToString("0.000") + " (kN/m)\r\n");
            }
            else
            {
                footingShapeNumber = this.m_Shape;
                if (footingShapeNumber == FootingShapeEnum.NunoTn)
                {
                    var fpT1 = this.m_B / 1000f;
                    var fpT2 = this.m_t / 1000f;
                    var fpT3 = this.Si / 1000f;
                    // This shape has no stem term: concrete is B × t and the soil uses only Si
                    // over the full width B.
                    var fpT4 = Footing.m_SgRc * fpT1 * fpT2;
                    var fpT5 = Footing.m_SgSoil * fpT1 * fpT3;
                    ret.Append(Footing.m_SgRc.ToString() + " x " + fpT1.ToString() + " x " + fpT2.ToString() + " + ");
                    ret.Append(Footing.m_SgSoil.ToString() + " x " + fpT1.ToString() + " x " + fpT3.ToString() + " = ");
                    ret.Append(fpT4.ToString("0.000") + " + " + fpT5.ToString("0.000") + " = " + (fpT4 + fpT5).ToString("0.000") + " (kN/m)\r\n");
                }
                else
                {
                    footingShapeNumber = this.m_Shape;
                    if (footingShapeNumber == FootingShapeEnum.NunoL || footingShapeNumber == FootingShapeEnum.NunoL_W)
                    {
                        var fpT1 = this.m_b / 1000f;
                        var fpT2 = (this.m_h1 + this.m_h2 - this.m_t) / 1000f;
                        var fpT3 = this.m_B / 1000f;
                        var fpT4 = this.m_t / 1000f;
                        var fpT5 = this.Si / 1000f;
                        var fpT6 = Footing.m_SgRc * (fpT1 * fpT2 + fpT3 * fpT4);
                        // Same concrete as NunoTi, but the soil depth is Si alone rather than the
                        // mean of So and Si.
                        var fpT7 = Footing.m_SgSoil * (fpT3 - fpT1) * fpT5;
                        ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " + " + fpT3.ToString() + " x " + fpT4.ToString() + ") + ");
                        ret.Append(Footing.m_SgSoil.ToString() + " x " + (fpT3 - fpT1).ToString() + " x " + fpT5.ToString() + " = ");
                        ret.Append(fpT6.ToString("0.000") + " + " + fpT7.ToString("0.000") + " = " + (fpT6 + fpT7).ToString("0.000") + " (kN/m)\r\n");
                    }
                    else
                    {
                        footingShapeNumber = this.m_Shape;
                        if (footingShapeNumber == FootingShapeEnum.BetaL || footingShapeNumber == FootingShapeEnum.BetaLn || footingShapeNumber == FootingShapeEnum.BetaL_W)
                        {
                            // The h3 test picks between a plain rectangle and one with a haunch;
                            // h3 must be exactly zero for the simpler formula.
                            if (this.m_h3 == 0f)
                            {
                                var fpT1 = this.m_b / 1000f;
                                var fpT2 = (this.m_h1 + this.m_h2) / 1000f;
                                var fpT3 = this.m_t / 1000f;
                                // Half of b × t is deducted for this group, while the BetaI group
                                // deducts the full b × t.
                                var fpT4 = Footing.m_SgRc * (fpT1 * fpT2 - fpT1 * fpT3 / 2f);
                                ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " - ");
                                ret.Append(fpT1.ToString() + " x " + fpT3.ToString() + " / 2) = " + fpT4.ToString("0.000") + " (kN/m)\r\n");
                            }
                            else
                            {
                                var fpT1 = this.m_b / 1000f;
                                var fpT2 = (this.m_h1 + this.m_h2 - this.m_h3) / 1000f;
                                // The haunch is a trapezoid of height h3 with parallel sides B1 +
                                // B2 and B1. The rectangle above it is therefore shortened to h1 +
                                // h2 - h3.
                                var fpT3 = (this.m_B1 + this.m_B2) / 1000f;
                                var fpT4 = this.m_B1 / 1000f;
                                var fpT5 = this.m_h3 / 1000f;
                                var fpT6 = this.m_t / 1000f;
                                // For b = 0.5, h = 1.0, B1 = 0.5, B2 = 0.3, h3 = 0.2, t = 0.2 the
                                // bracket is 0.5 + (0.8 + 0.5) × 0.2 / 2 - 0.05 = 0.58.
                                var fpT7 = Footing.m_SgRc * (fpT1 * fpT2 + (fpT3 + fpT4) * fpT5 / 2f - fpT1 * fpT6 / 2f);
                                ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " + ");
                                ret.Append("(" + fpT3.ToString() + " + " + fpT4.ToString() + ") x " + fpT5.ToString() + " / 2 - ");
                                ret.Append(fpT1.ToString() + " x " + fpT6.ToString() + " / 2) = " + fpT7.ToString("0.000") + " (kN/m)\r\n");
                            }
                        }
                        else if (this.m_Shape == FootingShapeEnum.BetaI || this.m_Shape == FootingShapeEnum.BetaId || this.m_Shape == FootingShapeEnum.BetaIn || this.m_Shape == FootingShapeEnum.BetaI_W)
                        {
                            // Same structure as the BetaL group, with the full b × t deducted.
                            if (this.m_h3 == 0f)
                            {
                                var fpT1 = this.m_b / 1000f;
                                var fpT2 = (this.m_h1 + this.m_h2) / 1000f;
                                var fpT3 = this.m_t / 1000f;
                                var fpT4 = Footing.m_SgRc * (fpT1 * fpT2 - fpT1 * fpT3);
                                ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " - ");
                                ret.Append(fpT1.ToString() + " x " + fpT3.ToString() + ") = " + fpT4.ToString("0.000") + " (kN/m)\r\n");
                            }
                            else
                            {
                                var fpT1 = this.m_b / 1000f;
                                var fpT2 = (this.m_h1 + this.m_h2 - this.m_h3) / 1000f;
                                // The haunch widens on both sides here, so its wide edge is B1 + 2
                                // × B2.
                                var fpT3 = (this.m_B1 + 2 * this.m_B2) / 1000f;
                                var fpT4 = this.m_B1 / 1000f;
                                var fpT5 = this.m_h3 / 1000f;
                                var fpT6 = this.m_t / 1000f;
                                var fpT7 = Footing.m_SgRc * (fpT1 * fpT2 + (fpT3 + fpT4) * fpT5 / 2f - fpT1 * fpT6);
                                ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " + ");
                                ret.Append("(" + fpT3.ToString() + " + " + fpT4.ToString() + ") x " + fpT5.ToString() + " / 2 - ");
                                ret.Append(fpT1.ToString() + " x " + fpT6.ToString() + ") = " + fpT7.ToString("0.000") + " (kN/m)\r\n");
                            }
                        }
                        else
                        {
                            footingShapeNumber = this.m_Shape;
                            // This group uses B1 instead of b as the width, and the rectangle
                            // keeps its full height h1 + h2 even when h3 is not zero.
                            if (footingShapeNumber == FootingShapeEnum.BetaLi || footingShapeNumber == FootingShapeEnum.BetaLi_W)
                            {
                                if (this.m_h3 == 0f)
                                {
                                    var fpT1 = this.m_B1 / 1000f;
                                    var fpT2 = (this.m_h1 + this.m_h2) / 1000f;
                                    var fpT4 = this.m_t / 1000f;
                                    // Half of B1 × t is deducted.
                                    var FpT5 = Footing.m_SgRc * (fpT1 * fpT2 - fpT1 * fpT4 / 2f);
                                    ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " - ");
                                    ret.Append(fpT1.ToString() + " x " + fpT4.ToString() + " / 2) = " + FpT5.ToString("0.000") + " (kN/m)\r\n");
                                }
                                else
                                {
                                    var fpT1 = this.m_B1 / 1000f;
                                    var fpT2 = (this.m_h1 + this.m_h2) / 1000f;
                                    var fpT5 = this.m_B2 / 1000f;
                                    var fpT6 = this.m_h3 / 1000f;
                                    var fpT4 = this.m_t / 1000f;
                                    // The haunch adds a triangle B2 × h3 / 2 on top of the
                                    // full-height rectangle.
                                    var FpT7 = Footing.m_SgRc * (fpT1 * fpT2 + fpT5 * fpT6 / 2f - fpT1 * fpT4 / 2f);
                                    ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " + ");
                                    ret.Append(fpT5.ToString() + " x " + fpT6.ToString() + " / 2 - ");
                                    ret.Append(fpT1.ToString() + " x " + fpT4.ToString() + " / 2) = " + FpT7.ToString("0.000") + " (kN/m)\r\n");
                                }
                            }
                            else
                            {
                                footingShapeNumber = this.m_Shape;
                                // Like BetaLi, except the haunch adds the full rectangle B2 × h3
                                // and the full B1 × t is deducted.
                                if (footingShapeNumber == FootingShapeEnum.BetaIi || footingShapeNumber == FootingShapeEnum.BetaIi_W)
                                {
                                    if (this.m_h3 == 0f)
                                    {
                                        var fpT1 = this.m_B1 / 1000f;
                                        var fpT2 = (this.m_h1 + this.m_h2) / 1000f;
                                        var fpT4 = this.m_t / 1000f;
                                        // With h3 = 0 the result is SgRc × (B1 × (h1+h2) - B1 ×
                                        // t).
                                        var FpT5 = Footing.m_SgRc * (fpT1 * fpT2 - fpT1 * fpT4);
                                        ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " - ");
                                        ret.Append(fpT1.ToString() + " x " + fpT4.ToString() + ") = " + FpT5.ToString("0.000") + " (kN/m)\r\n");
                                    }
                                    else
                                    {
                                        var fpT1 = this.m_B1 / 1000f;
                                        var fpT2 = (this.m_h1 + this.m_h2) / 1000f;
                                        var fpT5 = this.m_B2 / 1000f;
                                        var fpT6 = this.m_h3 / 1000f;
                                        var fpT4 = this.m_t / 1000f;
                                        // For B1 = 0.5, h = 1.0, B2 = 0.2, h3 = 0.1, t = 0.2 the
                                        // bracket is 0.5 + 0.02 - 0.1 = 0.42.
                                        var FpT7 = Footing.m_SgRc * (fpT1 * fpT2 + fpT5 * fpT6 - fpT1 * fpT4);
                                        ret.Append(Footing.m_SgRc.ToString() + " x (" + fpT1.ToString() + " x " + fpT2.ToString() + " + ");
                                        ret.Append(fpT5.ToString() + " x " + fpT6.ToString() + " - ");
                                        ret.Append(fpT1.ToString() + " x " + fpT4.ToString() + ") = " + FpT7.ToString("0.000") + " (kN/m)\r\n");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Empty when no shape group matched; otherwise one CRLF-terminated formula line.
            return ret.ToString();
        }
        /// <summary>
        /// fn1本の重量を取得(kN)
        /// </summary>
        public string TraceWf()
        {
            // Weight is read as a per-metre value and multiplied by a length in metres, so the
            // result is in kN.
            var fp8 = this.Weight; // (Wf)
            var fp9 = this.m_Length;
            var line = "";
            // The length ratio scales the length itself, so the printed length already includes it
            // and does not appear as a separate factor.
            if (this.m_LengthRatio != 1f)
                fp9 = this.m_LengthRatio * fp9;
            // Example: Weight 23.22, m_Length 5000 and ratio 0.5 give fp9 = 2500 and fp10 = 23.22
            // × 2.5 = 58.05.
            var fp10 = fp8 * fp9 / 1000f;
            if (this.m_WeightRatio != 1f)
                fp10 = this.m_WeightRatio * fp8 * fp9 / 1000f;
            // The ratio is printed as a leading factor only when it is not 1. For the example
            // above the output is "23.220 x 2.500 = 58.050 (kN)".
            if (this.m_WeightRatio == 1f)
                line = fp8.ToString("0.000") + " x " + (fp9 / 1000f).ToString("0.000") + " = " + fp10.ToString("0.000 (kN)");
            else
                line = this.m_WeightRatio.ToString("0.000") + " x " + fp8.ToString("0.000") + " x " + (fp9 / 1000f).ToString("0.000") + " = " + fp10.ToString("0.000 (kN)");
            return line;
        }
        /// <summary>
        /// fn1本の土被り重量を取得(kN)
        /// </summary>
        public string TraceWd()
        {
            // Prints the soil cover formula: width (B - b), mean depth (So + Si)/2, length and
            // soil unit weight, all converted to m.
            var line = new StringBuilder();
            line.Append(((this.m_B - this.m_b) / 1000f).ToString("0.000") + " x ");
            // For So = 600 and Si = 400 the mean depth prints as 0.500.
            line.Append(((this.So + this.Si) / 2f / 1000f).ToString("0.000") + " x ");
            line.Append((this.m_Length / 1000f).ToString("0.000") + " x ");
            // The unit weight is printed as-is; the result after "=" is the Wd property, not a
            // product computed from these printed factors.
            line.Append(Footing.SgSoil.ToString() + " = ");
            line.Append(this.Wd.ToString("0.000") + " (kN)");
            return line.ToString();
        }
        /// <summary>
        /// fn柱荷重トレースを取得(kN)
        /// </summary>
        public string TraceNl()
        {
            var ret = new StringBuilder();
            // Sums every column load; an empty m_Nl gives 0 and the output is just "0.000 (kN)".
            var fpT1 = 0f;
            for (int i = 0; i < this.m_Nl.Count; i++)
            {
                fpT1 += this.m_Nl[i];
            }
            // Individual loads are listed only when there are two or more. A single load prints
            // only as the total.
            if (this.m_Nl.Count > 1)
            {
                for (int i = 0; i < this.m_Nl.Count; i++)
                {
                    // Each load is joined with " + " and the last one with " = ". For [100, 250.5]
                    // the output is "100.000 + 250.500 = 350.500 (kN)".
                    ret.Append(this.m_Nl[i].ToString("0.000"));
                    if (i < this.m_Nl.Count - 1)
                        ret.Append(" + ");
                    else
                        ret.Append(" = ");
                }
            }
            ret.Append(fpT1.ToString("0.000 (kN)"));
            return ret.ToString();
        }
        /// <summary>
        /// 断面2次モーメント和のトレースを取得(m⁴)
        /// </summary>
        public static string TraceIxy(List<Footing> lstFooting)
        {
            // Builds the sum Σ Af × (distance - centroid)² for one axis, chosen for the whole list
            // by comparing the static Cx and Cy.
            var line = new StringBuilder();
            for (int i = 0; i < lstFooting.Count; i++)
            {
                var footing = lstFooting[i];
                // When Cx >= Cy only horizontal footings contribute, and their offset is Sy
                // measured from Cy; otherwise only vertical footings contribute, using Sx and Cx.
                if (Footing.Cx >= Footing.Cy)
                {
                    if (footing.IsHorizontal)
                    {
                        // Sy is in mm while Cy is printed as-is, so the subtraction is shown in
                        // metres.
                        var fpT1 = footing.Sy / 1000f;
                        line.Append(footing.Af.ToString("0.000") + " x (");
                        line.Append(fpT1.ToString("0.000") + " - " + Footing.Cy.ToString("0.000") + ")²");
                        if (i < lstFooting.Count - 1)
                        {
                            line.Append(" + ");
                            // A line break is added after the separator that follows list indices
                            // 3, 6, 9 and so on, which keeps long sums readable.
                            if (i > 0 && i % 3 == 0)
                                line.Append("\r\n");
                        }
                    }
                }
                else
                {
                    // The vertical case mirrors the horizontal one, with Sx and Cx taking the
                    // place of Sy and Cy.
                    if (footing.IsVertical)
                    {
                        var fpT1 = footing.Sx / 1000f;
                        line.Append(footing.Af.ToString("0.000") + " x (");
                        line.Append(fpT1.ToString("0.000") + " - " + Footing.Cx.ToString("0.000") + ")²");
                        if (i < lstFooting.Count - 1)
                        {
                            line.Append(" + ");
                            if (i > 0 && i % 3 == 0)
                                line.Append("\r\n");
                        }
                    }
                }
            }
            // The total is the static IxySum, so it must already be computed. An empty list prints
            // only " = " and that total.
            line.Append(" = " + Footing.IxySum.ToString("0.000") + " (m⁴)\r\n");
            return line.ToString();
        }
    }
}
