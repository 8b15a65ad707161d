/*
 * Represents one opening segment of a footing beam and works out its design forces and the printed
 * calculation text. Its geometry comes from a line object taken at construction. GetMLmid,
 * GetMLend and GetQL compute long-term moments and shear from w, the end states, IsCanti and any
 * concentrated loads, while GetMH, GetMHF, GetQH, GetMHupper and GetMHlower read the owning
 * footing's MhPlus or MhMinus stress lists. These methods only return values; the caller stores
 * them through the matching setters, and every Trace property formats those stored fields. Lengths
 * are held in mm and divided by 1000 inside each formula.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using System.Text;

namespace FootingDesigner
{
    //開口部
    public class Opening
    {
        #region メンバ変数
        /// <summary>
        /// Supplies IsWallStructure, WallHeight and Inflection, which only the MH and MS trace
        /// properties read.
        /// </summary>
        private Fd m_Fd = null;                                       //Fdデータ
        /// <summary>
        /// The line object the opening was built from. MidPoint, IsHorizontal and IsVertical read
        /// it on each access, and every stress lookup tests stress ranges against it with
        /// Range.IsDuplicate.
        /// </summary>
        private SYRALIO.LineObject m_Object = null;                      //開口部の外形線
        /// <summary>
        /// The owning footing beam. wf reads its Weight, and the MH-related methods search its
        /// MhPlus and MhMinus lists, so it must be non-null before any of those are used.
        /// </summary>
        private Footing m_Footing = null;                             //所属基礎梁
        /// <summary>
        /// End walls assigned from outside; null means no wall on that side. Each method then falls
        /// back to what it codes for that case: 0, the stress's start or end value, or a zero
        /// length.
        /// </summary>
        private Wall m_LeftWall = null;                               //左端部壁
        private Wall m_RightWall = null;                              //右端部壁
        /// <summary>
        /// Copied from the line object's Left and Right in the constructor. PointF is a struct, so
        /// later changes to the line object do not move them.
        /// </summary>
        private PointF m_Start = PointF.Empty;                        //始点
        private PointF m_End = PointF.Empty;                          //終点
        private string m_Name = string.Empty;                         //通芯名
        private string m_Location = string.Empty;                     //位置
        /// <summary>
        /// Selects the cantilever formulas in GetMLend, GetQL and their traces, and makes TraceW
        /// print the load split. It is independent of LeftEnd and RightEnd, which GetMLmid checks
        /// instead.
        /// </summary>
        private bool m_IsCanti = false;                               //片持ちかどうか
        /// <summary>
        /// Both ends default to Fixed. Free at either end switches GetMLmid to its cantilever
        /// formula. With IsCanti set, the far end's state decides whether GetMLend returns a
        /// nonzero moment.
        /// </summary>
        private FootingEndStatusEnum m_LeftEnd = FootingEndStatusEnum.Fixed;        //左端部の状態
        private FootingEndStatusEnum m_RightEnd = FootingEndStatusEnum.Fixed;        //右端部の状態
        /// <summary>
        /// Null by default. Every loop over it checks for null first and treats null like an empty
        /// list.
        /// </summary>
        private List<Load> m_ConcentratedLoad = null;                 //集中荷重
        /// <summary>
        /// Total uniform load including the footing's own weight, which is why TraceW splits it
        /// into w - wf and wf. It must be set before any calculation, since every ML and QL formula
        /// scales with it.
        /// </summary>
        private float m_w = 0;                                        //単位長さ当たりの荷重(kN/m)
        /// <summary>
        /// Set once in the constructor from the line object's length, so it does not follow later
        /// changes to that object. Every formula divides it by 1000 to get metres.
        /// </summary>
        private float m_Length = 0;                                   //長さ(mm)

        /// <summary>
        /// Stored ML and QL results. Only the property setters change them, so they stay 0 until
        /// the caller assigns what GetMLmid, GetMLend and GetQL return.
        /// </summary>
        private float m_MLmid = 0;                                    //M L mid
        private float m_MLleft = 0;                                   //M L 左端部
        private float m_MLright = 0;                                  //M L 右端部
        private float m_QL = 0;                                       //Q Lmax

        /// <summary>
        /// Horizontal-force end moments, face moments and shear. Only setters change them, and the
        /// MF, MS and QH traces print them as stored.
        /// </summary>
        private float m_MHleft = 0;                                   //M H 左端部
        private float m_MHright = 0;                                  //M H 右端部
        private float m_MFleft = 0;                                   //M F左端部
        private float m_MFright = 0;                                  //M F右端部
        private float m_QH = 0;                                       //Q H

        /// <summary>
        /// Combined design moments and shear, which TraceMSleft, TraceMSright and TraceQS print as
        /// stored.
        /// </summary>
        private float m_MSleft = 0;                                   //M S 左端部
        private float m_MSright = 0;                                  //M S 右端部
        private float m_QS = 0;                                       //Q S

        /// <summary>
        /// Largest positive and negative MH values for top and bottom bars, with the matching QH
        /// values. Within this class they are only read and written through their properties.
        /// </summary>
        private float m_MHupperPlus = 0;                              //M H 上端筋の＋値
        private float m_MHlowerPlus = 0;                              //M H 下端筋の＋値
        private float m_MHupperMinus = 0;                             //M H 上端筋の－値
        private float m_MHlowerMinus = 0;                             //M H 下端筋の－値
        private float m_QHPlus = 0;                                   //Q H 上端筋
        private float m_QHMinus = 0;                                  //Q H 下端筋

        /// <summary>
        /// MS values for the top and bottom faces, only stored and returned here.
        /// </summary>
        private float m_MSupper = 0;                                  //M S　上端
        private float m_MSlower = 0;                                  //M S 下端
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fd">Fdデータ</param>
        /// <param name="opening">開口部の外形線</param>
        /// <param name="ft">所属基礎梁</param>
        public Opening(Fd fd , SYRALIO.LineObject opening , Footing ft)
        {
            // The line object must be non-null, because its Left, Right and length are read
            // immediately.
            m_Fd = fd;
            m_Object = opening;
            m_Start = m_Object.Left;
            m_End = m_Object.Right;
            m_Footing = ft;
            m_Length = m_Object.GetLength();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 開口部の外形線
        /// </summary>
        public SYRALIO.LineObject Object
        {
            get { return m_Object; }
        }
        /// <summary>
        /// 所属基礎梁
        /// </summary>
        public Footing Footing
        {
            get { return m_Footing; }
        }
        /// <summary>
        /// 始点
        /// </summary>
        public PointF Start
        {
            get{ return m_Start;}
        }
        /// <summary>
        /// 終点
        /// </summary>
        public PointF End
        {
            get { return m_End; }
        }
        /// <summary>
        /// 始点のX値
        /// </summary>
        public float Sx
        {
            get { return m_Start.X; }
        }
        /// <summary>
        /// 始点のY値
        /// </summary>
        public float Sy
        {
            get { return m_Start.Y; }
        }
        /// <summary>
        /// 終点のX値
        /// </summary>
        public float Ex
        {
            get { return m_End.X; }
        }
        /// <summary>
        /// 終点のY値
        /// </summary>
        public float Ey
        {
            get { return m_End.Y; }
        }
        /// <summary>
        /// 開口部の中央の座標値
        /// </summary>
        public PointF MidPoint
        {
            // Read from the line object on each access, unlike Start and End, which were copied
            // once.
            get { return m_Object.MidPoint; }
        }
        /// <summary>
        /// 開口部の名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// 開口部の位置
        /// </summary>
        public string Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }
        /// <summary>
        /// 左端部壁
        /// </summary>
        public Wall LeftWall
        {
            get { return m_LeftWall; }
            set { m_LeftWall = value; }
        }
        /// <summary>
        /// 右端部壁
        /// </summary>
        public Wall RightWall
        {
            get { return m_RightWall; }
            set { m_RightWall = value; }
        }

        /// <summary>
        /// 片持ちかどうか
        /// </summary>
        public bool IsCanti
        {
            get { return m_IsCanti; }
            set { m_IsCanti = value; }
        }

        /// <summary>
        /// 左端の状態
        /// </summary>
        public FootingEndStatusEnum LeftEnd
        {
            get { return m_LeftEnd; }
            set { m_LeftEnd = value; }
        }
        /// <summary>
        /// 右端の状態
        /// </summary>
        public FootingEndStatusEnum RightEnd
        {
            get { return m_RightEnd; }
            set { m_RightEnd = value; }
        }
        /// <summary>
        /// 集中荷重
        /// </summary>
        public List<Load> ConcentratedLoad
        {
            get { return m_ConcentratedLoad; }
            set { m_ConcentratedLoad = value; }
        }

        /// <summary>
        /// 両端の状態を表す文字列
        /// </summary>
        public string EndString
        {
            // A Fixed left end and a Pin right end give 左端:固定／右端:ピン. Any state other than Fixed,
            // Pin or Free falls through to the final else and is labelled 半固定.
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("左端:");
                if (m_LeftEnd == FootingEndStatusEnum.Fixed) sb.Append("固定");
                else if (m_LeftEnd == FootingEndStatusEnum.Pin) sb.Append("ピン");
                else if (m_LeftEnd == FootingEndStatusEnum.Free) sb.Append("フリー");
                else sb.Append("半固定");
                sb.Append("／");
                sb.Append("右端:");
                if (m_RightEnd == FootingEndStatusEnum.Fixed) sb.Append("固定");
                else if (m_RightEnd == FootingEndStatusEnum.Pin) sb.Append("ピン");
                else if (m_RightEnd == FootingEndStatusEnum.Free) sb.Append("フリー");
                else sb.Append("半固定");

                return sb.ToString();
            }
        }
        /// <summary>
        /// 水平かどうかを判定する
        /// </summary>
        public bool IsHorizontal
        {
            get { return m_Object.IsHorizontal; }
        }
        /// <summary>
        /// 垂直かどうかを判定する
        /// </summary>
        public bool IsVertical
        {
            get { return m_Object.IsVertical; }
        }
        /// <summary>
        /// 外形線の長さを取得する
        /// </summary>
        public float Length
        {
            // Returns the value captured in the constructor, not a fresh measurement of the line
            // object.
            get { return m_Length; }
        }

        /// <summary>
        /// 自分の基礎部材の単位重量(kN/m)
        /// </summary>
        public float wf
        {
            // Own weight per metre of the owning footing, read on every access. TraceW subtracts
            // it from w.
            get { return m_Footing.Weight; }
        }
        /// <summary>
        /// 外力の合計(kN/m)
        /// </summary>
        public float w
        {
            get { return m_w; }
            set { m_w = value; }
        }

        /// <summary>
        /// M Lの材央部の値(kN・m)
        /// </summary>
        public float MLmid
        {
            get { return m_MLmid; }
            set { m_MLmid = value; }
        }
        /// <summary>
        /// M Lの左端部の値(kN・m)
        /// </summary>
        public float MLleft
        {
            get { return m_MLleft; }
            set { m_MLleft = value; }
        }
        /// <summary>
        /// M L の右端部の値(kN・m)
        /// </summary>
        public float MLright
        {
            get { return m_MLright; }
            set { m_MLright = value; }
        }
        /// <summary>
        /// Q Lの最大値(kN)
        /// </summary>
        public float QL
        {
            get { return m_QL; }
            set { m_QL = value; }
        }
        /// <summary>
        /// M Hの左端の値(kN・ｍ）
        /// </summary>
        public float MHleft
        {
            get { return m_MHleft; }
            set { m_MHleft = value; }
        }

        /// <summary>
        /// M Hの右端の値(kN・ｍ）
        /// </summary>
        public float MHright
        {
            get { return m_MHright; }
            set { m_MHright = value; }
        }
        /// <summary>
        /// M F の左端部の値
        /// </summary>
        public float MFleft
        {
            get { return m_MFleft; }
            set { m_MFleft = value; }
        }
        /// <summary>
        /// M F の右端部の値
        /// </summary>
        public float MFright
        {
            get { return m_MFright; }
            set { m_MFright = value; }
        }
        /// <summary>
        /// Q H の最大値（kN）
        /// </summary>
        public float QH
        {
            get { return m_QH; }
            set { m_QH = value; }
        }

        /// <summary>
        /// M S の左端部の値(kN・m）
        /// </summary>
        public float MSleft
        {
            get { return m_MSleft; }
            set { m_MSleft = value; }
        }
        /// <summary>
        /// M S　の右端部の値(kN・m）
        /// </summary>
        public float MSright
        {
            get { return m_MSright; }
            set { m_MSright = value; }
        }
        /// <summary>
        /// Q Sの最大値(kN)
        /// </summary>
        public float QS
        {
            get { return m_QS; }
            set { m_QS = value; }
        }

        /// <summary>
        /// M H 上部筋の＋値のＭHの最大値
        /// </summary>
        public float MHupperPlus
        {
            get { return m_MHupperPlus; }
            set { m_MHupperPlus = value; }
        }
        /// <summary>
        /// M H 下部筋の＋値のＭHの最大値
        /// </summary>
        public float MHlowerPlus
        {
            get { return m_MHlowerPlus; }
            set { m_MHlowerPlus = value; }
        }
        /// <summary>
        /// M H 上部筋の－値のＭHの最大値
        /// </summary>
        public float MHupperMinus
        {
            get { return m_MHupperMinus; }
            set { m_MHupperMinus = value; }
        }
        /// <summary>
        /// M H 下部筋の－値のＭHの最大値
        /// </summary>
        public float MHlowerMinus
        {
            get { return m_MHlowerMinus; }
            set { m_MHlowerMinus = value; }
        }
        /// <summary>
        /// Ｑ Ｈ　＋値の最大値
        /// </summary>
        public float QHPlus
        {
            get { return m_QHPlus; }
            set { m_QHPlus = value; }
        }
        /// <summary>
        /// Q Ｈ　ー値の最大値
        /// </summary>
        public float QHMinus
        {
            get { return m_QHMinus; }
            set { m_QHMinus = value; }
        }

        /// <summary>
        /// Ｍ Ｓ　上端の値
        /// </summary>
        public float MSupper
        {
            get { return m_MSupper; }
            set { m_MSupper = value; }
        }
        /// <summary>
        /// Ｍ Ｓ　下端の値
        /// </summary>
        public float MSlower
        {
            get { return m_MSlower; }
            set { m_MSlower = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// M Lの材央部の値を求める
        /// </summary>
        /// <returns></returns>
        public float GetMLmid()
        {
            // Converts mm to metres, so 4000 mm gives l = 4.
            float l = m_Length / 1000;

            // Free at either end gives -w x l² / 8, written as -0.5 x w x l² / 4: with w = 10 and
            // l = 4 that is -20. Two non-Free ends give 0.125 x 10 x 16 = 20. IsCanti is not
            // checked here.
            if(m_LeftEnd == FootingEndStatusEnum.Free || m_RightEnd == FootingEndStatusEnum.Free)
            {
                return (-0.5f * m_w * l * l ) / 4;
            }
            else
            {
                return 0.125f * m_w * l * l;   
            }
        }
        /// <summary>
        /// 端部の曲げモーメント
        /// </summary>
        /// <returns></returns>
        public float GetMLend(bool isLeft)
        {
            float l = m_Length / 1000;

            // Not a cantilever: both ends get the fixed-end moment -w x l² / 12, with the constant
            // being 1/12 as a float. With w = 12 and l = 2, either end returns -4.
            if(m_IsCanti == false)
            {
                return - 0.083333336f * m_w * l * l;
            }
            else
            {
                // For a cantilever, the requested end carries a moment only when the opposite end
                // is Free; otherwise it returns 0.
                if(isLeft == true)
                {
                    //左端部が片持ちなら
                    if(m_RightEnd == FootingEndStatusEnum.Free)
                    {
                        //右端部がフリー
                        float ml = -0.5f * m_w * l * l;

                        // Each concentrated load adds -Value x Position, with Position used as
                        // stored. For w = 10, l = 2 and one load of 5 at position 2, the result is
                        // -20 - 10 = -30.
                        float ft = 0;
                        if (m_ConcentratedLoad != null)
                        {
                            for (int i = 0; i < m_ConcentratedLoad.Count; i++)
                            {
                                Load load = m_ConcentratedLoad[i];
                                ft -= load.Value * load.Position;
                            }
                        }
                        return ml + ft;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    //右端部が片持ちなら
                    if (m_LeftEnd == FootingEndStatusEnum.Free)
                    {
                        //左端部がフリー
                        float ml = -0.5f * m_w * l * l;

                        // Uses the same Position values, unchanged, as the left-end branch.
                        float ft = 0;
                        if (m_ConcentratedLoad != null)
                        {
                            for (int i = 0; i < m_ConcentratedLoad.Count; i++)
                            {
                                Load load = m_ConcentratedLoad[i];
                                ft -= load.Value * load.Position;
                            }
                        }
                        return ml + ft;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
        /// <summary>
        /// Q Lの最大値を求める
        /// </summary>
        /// <returns></returns>
        public float GetQL()
        {
            float l = m_Length / 1000;

            // Not a cantilever: support shear is half the span load, so w = 10 and l = 4 give 20.
            if (m_IsCanti == false)
            {
                return 0.5f * m_w * l;
            }
            else
            {
                // Cantilever: the whole span load plus every concentrated load's Value, regardless
                // of position. For example, 10 x 2 + 5 = 25.
                float ml = m_w * l;

                float ft = 0;
                if (m_ConcentratedLoad != null)
                {
                    for (int i = 0; i < m_ConcentratedLoad.Count; i++)
                    {
                        Load load = m_ConcentratedLoad[i];
                        ft += load.Value;
                    }
                }
                return ml + ft;
            }
        }
        /// <summary>
        /// 端部のＭＨの値
        /// </summary>
        /// <returns></returns>
        public float GetMH(bool isLeft)
        {
            // Takes the first stress in MhPlus whose Range.IsDuplicate test passes against this
            // opening's line. MhMinus is never consulted here.
            var stress = m_Footing.MhPlus.Find(s => s.Range.IsDuplicate(m_Object));
            if(stress != null)
            {
                // The moment is that stress evaluated at the end wall's midpoint. With no wall on
                // the requested side, or no matching stress, the result is 0.
                if (isLeft == true && m_LeftWall != null)
                {
                    return stress.GetValue(m_LeftWall.MidPoint);
                }
                else if (isLeft == false && m_RightWall != null)
                {
                    return stress.GetValue(m_RightWall.MidPoint);
                }
            }
            return 0f;
        }
        /// <summary>
        /// フーチングのMHの値を取得する
        /// </summary>
        /// <param name="isLeft"></param>
        /// <returns></returns>
        public float GetMHF(bool isLeft)
        {
            // Returns from the first matching stress in MhPlus, so later matches are ignored. With
            // no match it returns 0.
            for (int i = 0; i < m_Footing.MhPlus.Count; i++)
            {
                var stress = m_Footing.MhPlus[i];
                if (stress.Range.IsDuplicate(m_Object))
                {
                    // Slope per metre, treating the stress as linear from StartValue to EndValue
                    // over its length in mm. For example, 10 to 30 over 4000 mm gives 5.
                    float a = (stress.EndValue - stress.StartValue) / (stress.Length / 1000);

                    if(isLeft == true)
                    {
                        if(m_LeftWall != null)
                        {
                            // Distance in mm from the stress start to the left wall's right edge,
                            // or to its top Y when the opening is vertical. With x = 1000 and the
                            // slope above, the result is 10 + 5 x 1 = 15.
                            float x = m_LeftWall.Object.Right.X - stress.Start.X;

                            if(m_Object.IsVertical == true)
                            {
                                x = m_LeftWall.Object.Top.Y - stress.Start.Y;
                            }
                            return stress.StartValue + a * x / 1000;
                        }
                        else
                        {
                            // No left wall: the stress's own start value is used.
                            return stress.StartValue;
                        }
                        
                    }
                    else
                    {
                        if (m_RightWall != null)
                        {
                            // The right end measures to the right wall's left edge, or to its
                            // bottom Y for a vertical opening.
                            float x = m_RightWall.Object.Left.X - stress.Start.X;

                            if (m_Object.IsVertical == true)
                            {
                                x = m_RightWall.Object.Bottom.Y - stress.Start.Y;
                            }
                            return stress.StartValue + a * x / 1000;
                        }
                        else
                        {
                            // No right wall: the stress's end value is used.
                            return stress.EndValue;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Q Hの値を求める
        /// </summary>
        /// <returns></returns>
        public float GetQH(bool isPlus)
        {
            // isPlus selects MhPlus; false switches to MhMinus.
            var li = m_Footing.MhPlus;

            if (isPlus == false)
            {
                li = m_Footing.MhMinus;
            }

            var stress = li.Find(s => s.Range.IsDuplicate(m_Object));
            if (stress != null)
            {
                // Shear is the change in MH between the opening's ends per metre: 10 at Start and
                // 30 at End over 4000 mm give 5. A zero length makes the float division return
                // infinity or NaN instead of throwing.
                float v1 = stress.GetValue(m_Start);
                float v2 = stress.GetValue(m_End);

                return (v2 - v1) / (m_Length / 1000);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 上端筋のＭＨの最大値
        /// </summary>
        /// <param name="isPlus"></param>
        /// <returns></returns>
        public float GetMHupper(bool isPlus)
        {
            // Same list choice and lookup as GetQH. Returns the larger of the two end values, or 0
            // when no stress matches.
            var li = m_Footing.MhPlus;

            if (isPlus == false)
            {
                li = m_Footing.MhMinus;
            }

            var stress = li.Find(s => s.Range.IsDuplicate(m_Object));
            if (stress != null)
            {
                float v1 = stress.GetValue(m_Start);
                float v2 = stress.GetValue(m_End);

                if (v1 > v2) return v1;
                else return v2;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 下端筋のＭＨの最大値
        /// </summary>
        /// <param name="isPlus"></param>
        /// <returns></returns>
        public float GetMHlower(bool isPlus)
        {
            // Returns the smaller end value: for 10 and 30 it gives 10, where GetMHupper gives 30.
            var li = m_Footing.MhPlus;

            if (isPlus == false)
            {
                li = m_Footing.MhMinus;
            }

            var stress = li.Find(s => s.Range.IsDuplicate(m_Object));
            if (stress != null)
            {
                float v1 = stress.GetValue(m_Start);
                float v2 = stress.GetValue(m_End);

                if (v1 < v2) return v1;
                else return v2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// M L の値
        /// </summary>
        /// <param name="x">距離(mm)</param>
        /// <returns></returns>
        public float GetML(float x)
        {
            // x arrives in mm and is converted to metres.
            x /= 1000;

            float l = m_Length / 1000;

            float w = m_w;

            // Fits a parabola through -w x l² / 12 at both ends and w x l² / 8 at midspan,
            // whatever IsCanti and the end states are. For w = 12 and l = 2 the points are (0,
            // -4), (1, 6) and (2, -4), giving a = -10, b = 20, c = -4, so x = 500 mm returns 3.5.
            PointF s = new PointF(0, - w * l * l / 12);
            PointF m = new PointF(l/2 , w * l * l / 8);
            PointF e = new PointF(l,  - w * l * l / 12);

            float[] coef = GetQuadraticCoef(s ,m, e);

            float a = coef[0];
            float b = coef[1];
            float c = coef[2];

            return a * x * x + b * x + c;
        }
        /// <summary>
        /// Solves y = a x² + b x + c through three points. The X values must differ pairwise,
        /// otherwise the float divisions give infinity or NaN.
        /// </summary>
        private float[] GetQuadraticCoef(PointF p1, PointF p2, PointF p3)
        {
            float X1 = p1.X;
            float Y1 = p1.Y;
            float X2 = p2.X;
            float Y2 = p2.Y;
            float X3 = p3.X;
            float Y3 = p3.Y;

            float a = ((Y1 - Y2) * (X1 - X3) - (Y1 - Y3) * (X1 - X2)) / ((X1 - X2) * (X1 - X3) * (X2 - X3));

            // b is the slope between the first two points minus a times the sum of their X values.
            float b = (Y1 - Y2) / (X1 - X2) - a * (X1 + X2);

            // c makes the curve pass through the first point.
            float c = Y1 - a * X1 * X1 - b * X1;

            return new float[] { a, b, c };
        }
        #endregion

        #region 計算過程表示用
        /// <summary>
        /// トレースWの表示
        /// </summary>
        public string TraceW
        {
            get 
            {
                StringBuilder sb = new StringBuilder();
                // Only cantilevers print anything: w split into w - wf and wf, followed by an
                // equals sign. For example, w = 15 and wf = 5 print 10.000 + 5.000 = . For other
                // openings the string is empty.
                if(m_IsCanti == true)
                {
                    float val = m_w - wf;

                    sb.Append(val.ToString("0.000") + " + " + wf.ToString("0.000") + " = ");
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// トレースML mid値の表示
        /// </summary>
        public string TraceMLmid
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Chooses its wording with the same Free-end test as GetMLmid, but prints the
                // stored MLmid, so the number is whatever the caller assigned.
                if(m_LeftEnd == FootingEndStatusEnum.Free || m_RightEnd == FootingEndStatusEnum.Free)
                {
                    sb.Append("1 / 2 x w x (l / 2)² = ");
                    sb.Append(m_MLmid.ToString("0.000") + " (kN･m) ※片持ちの材央ﾓｰﾒﾝﾄ\r\n");
                }
                else
                {
                    sb.Append("1 / 8 x w x l² = ");
                    sb.Append(m_MLmid.ToString("0.000") + " (kN･m)\r\n");
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// トレースML左端値の表示
        /// </summary>
        public string TraceMLleft
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The branches mirror GetMLend(true): the fixed-end formula, a cantilever with a
                // Free right end, or a plain 0.
                if (m_IsCanti == false)
                {
                    sb.Append("-1 / 12 x w x l² = ");
                    sb.Append(m_MLleft.ToString("0.000") + " (kN･m)\r\n");
                }
                else
                {
                    //左端部が片持ちなら
                    if (m_RightEnd == FootingEndStatusEnum.Free)
                    {
                        //右端部がフリー
                        bool hasHalfSelfWeight = false;
                        // Without concentrated loads, only this symbolic term comes before the
                        // result.
                        sb.Append("-1 / 2 x w x l²");

                        if(m_ConcentratedLoad != null && m_ConcentratedLoad.Count > 0)
                        {
                            // With loads, the symbolic sum is followed by the numeric first term
                            // and, on an indented next line, each load's Trace1 text with a minus
                            // sign in front.
                            sb.Append(" -Σ(1 / 2 x Wt x lt x l) = ");
                            // The printed length here is in metres, the same as the l that the
                            // moment actually used.
                            sb.Append("-1 / 2 x " + m_w.ToString("0.000") + " x " + (m_Length / 1000).ToString("0.000") + "²\r\n");
                            sb.Append("            ");

                            for (int i = 0; i < m_ConcentratedLoad.Count; i++)
                            {
                                Load load = m_ConcentratedLoad[i];
                                sb.Append(" - ");
                                sb.Append(load.Trace1);
                                // A load trace containing "1 / 2 x" marks that half of a crossing
                                // beam's own weight was counted, and selects the first footnote
                                // wording below.
                                if (load.Trace1.IndexOf("1 / 2 x") != -1) hasHalfSelfWeight = true;
                            }
                        }

                        sb.Append(" = ");
                        sb.Append(m_MLleft.ToString("0.000") + " (kN･m)\r\n");

                        // The footnote appears only when loads exist. It states that the second
                        // term is the supported crossing beam's own weight, whole or halved.
                        if (m_ConcentratedLoad != null && m_ConcentratedLoad.Count > 0)
                        {
                            if(hasHalfSelfWeight == true) sb.Append("      但し、第２項は片持ちの基礎梁が支持する直交基礎梁の自重の1/2を集中荷重として算入したものを示す。\r\n");
                            else sb.Append("      但し、第２項は片持ちの基礎梁が支持する直交基礎梁の自重を集中荷重として算入したものを示す。\r\n");
                        }

                    }
                    else
                    {
                        // Matches GetMLend returning 0 when the far end is not Free.
                        sb.Append("0(kN･m)\r\n");
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// トレースML右端の値の表示
        /// </summary>
        public string TraceMLright
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Mirror of TraceMLleft for the right end: it checks LeftEnd for Free and prints
                // MLright.
                if (m_IsCanti == false)
                {
                    sb.Append("-1 / 12 x w x l² = ");
                    sb.Append(m_MLright.ToString("0.000") + " (kN･m)\r\n");
                }
                else
                {
                    //右端部が片持ちなら
                    if (m_LeftEnd == FootingEndStatusEnum.Free)
                    {
                        //左端部がフリー
                        bool hasHalfSelfWeight = false;
                        sb.Append("-1 / 2 x w x l²");

                        if (m_ConcentratedLoad != null && m_ConcentratedLoad.Count > 0)
                        {
                            sb.Append(" -Σ(1 / 2 x Wt x lt x l) = ");
                            sb.Append("-1 / 2 x " + m_w.ToString("0.000") + " x " + (m_Length / 1000).ToString("0.000") + "²\r\n");
                            sb.Append("            ");

                            for (int i = 0; i < m_ConcentratedLoad.Count; i++)
                            {
                                Load load = m_ConcentratedLoad[i];
                                sb.Append(" - ");
                                sb.Append(load.Trace1);
                                if (load.Trace1.IndexOf("1 / 2 x") != -1) hasHalfSelfWeight = true;
                            }
                        }

                        sb.Append(" = ");
                        sb.Append(m_MLright.ToString("0.000") + " (kN･m)\r\n");

                        if (m_ConcentratedLoad != null && m_ConcentratedLoad.Count > 0)
                        {
                            if (hasHalfSelfWeight == true) sb.Append("      但し、第２項は片持ちの基礎梁が支持する直交基礎梁の自重の1/2を集中荷重として算入したものを示す。\r\n");
                            else sb.Append("      但し、第２項は片持ちの基礎梁が支持する直交基礎梁の自重を集中荷重として算入したものを示す。\r\n");
                        }
                    }
                    else
                    {
                        sb.Append("0(kN･m)\r\n");
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// QLのトレース
        /// </summary>
        public string TraceQL
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Non-cantilevers print the half-span formula. Cantilevers list w x l plus each
                // load's Trace2 text, not Trace1, and add the same footnote when loads exist.
                if (m_IsCanti == false)
                {
                    sb.Append("1 / 2 x w x l = ");
                    sb.Append(m_QL.ToString("0.000") + " (kN)\r\n");
                }
                else
                {
                    bool hasHalfSelfWeight = false;
                    sb.Append("w x l");

                    if (m_ConcentratedLoad != null && m_ConcentratedLoad.Count > 0)
                    {
                        sb.Append(" + Σ(1 / 2 x Wt x lt) = ");
                        sb.Append(m_w.ToString("0.000") + " x " + (m_Length / 1000).ToString("0.000") + "\r\n");
                        sb.Append("          ");

                        for (int i = 0; i < m_ConcentratedLoad.Count; i++)
                        {
                            Load load = m_ConcentratedLoad[i];
                            sb.Append(" + ");
                            sb.Append(load.Trace2);
                            // The same "1 / 2 x" test as the moment traces picks the footnote
                            // wording.
                            if (load.Trace2.IndexOf("1 / 2 x") != -1) hasHalfSelfWeight = true;
                        }
                    }

                    sb.Append(" = ");
                    sb.Append(m_QL.ToString("0.000") + " (kN)\r\n");

                    if (m_ConcentratedLoad != null && m_ConcentratedLoad.Count > 0)
                    {
                        if (hasHalfSelfWeight == true) sb.Append("      但し、第２項は片持ちの基礎梁が支持する直交基礎梁の自重の1/2を集中荷重として算入したものを示す。\r\n");
                        else sb.Append("      但し、第２項は片持ちの基礎梁が支持する直交基礎梁の自重を集中荷重として算入したものを示す。\r\n");
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// MHleftのトレース
        /// </summary>
        public string TraceMHleft
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // Only wall structures get the expanded formula. Other structures print the stored
                // MHleft alone, and a wall structure with no left wall prints 0.
                if (m_Fd.IsWallStructure)
                {
                    if (m_LeftWall != null)
                    {
                        // ns is the larger absolute value of NSLeft and NSRight: NSLeft = -30 and
                        // NSRight = 20 give 30, printed here as -30.0.
                        float ns = Math.Abs(m_LeftWall.NSLeft);

                        if (Math.Abs(m_LeftWall.NSRight) > Math.Abs(m_LeftWall.NSLeft)) ns = Math.Abs(m_LeftWall.NSRight);

                        // a is Footing.StandardHeight plus Footing.StandardDepth. The text reads
                        // ns x wall length in m x {1 + a / (2 x WallHeight x Inflection)}, but
                        // nothing is evaluated here: the stored MHleft follows the equals sign.
                        float a = Footing.StandardHeight + Footing.StandardDepth;

                        sb.Append((-ns).ToString("0.0") + " x " + (m_LeftWall.Length / 1000).ToString("0.000") + " x {1 + ");
                        sb.Append(a.ToString() + " / (2 x " + m_Fd.WallHeight.ToString() + " x " + m_Fd.Inflection.ToString() + ")} = ");
                        sb.Append(m_MHleft.ToString("0.000") + " (kN･m)\r\n");
                    }
                    else
                    {
                        sb.Append("0 (kN･m)\r\n");
                    }
                }
                else
                {
                    sb.Append(m_MHleft.ToString("0.000") + " (kN･m)\r\n");
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// MHrightのトレース
        /// </summary>
        public string TraceMHright
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (m_Fd.IsWallStructure)
                {
                    // Same structure as TraceMHleft, using the right wall and MHright.
                    if (m_RightWall != null)
                    {
                        float ns = Math.Abs(m_RightWall.NSLeft);

                        if (Math.Abs(m_RightWall.NSRight) > Math.Abs(m_RightWall.NSLeft)) ns = Math.Abs(m_RightWall.NSRight);

                        float a = Footing.StandardHeight + Footing.StandardDepth;

                        // Unlike the left trace, ns is printed without a minus sign.
                        sb.Append(ns.ToString("0.0") + " x " + (m_RightWall.Length / 1000).ToString("0.000") + " x {1 + ");
                        sb.Append(a.ToString() + " / (2 x " + m_Fd.WallHeight.ToString() + " x " + m_Fd.Inflection.ToString() + ")} = ");
                        sb.Append(m_MHright.ToString("0.000") + " (kN･m)\r\n");
                    }
                    else 
                    {
                        sb.Append("0 (kN･m)\r\n");
                    }
                }
                else
                {
                    sb.Append(m_MHright.ToString("0.000") + " (kN･m)\r\n");
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// QHのトレース式
        /// </summary>
        public string TraceQH
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Prints (MHright + |MHleft|) / l followed by the stored QH. With MHright 40,
                // MHleft -20 and 4000 mm, it reads (40.000 + 20.000) / 4.000, which works out to
                // 15.
                sb.Append("(" + m_MHright.ToString("0.000") + " + " + Math.Abs(m_MHleft).ToString("0.000") + ") / " + (m_Length / 1000).ToString("0.000") + " = ");
                sb.Append(m_QH.ToString("0.000") + " (kN)\r\n");
                return sb.ToString();
            }
        }
        /// <summary>
        /// MFleftのトレース
        /// </summary>
        public string TraceMFleft
        {
            get
            {
                // LF is half the left wall's length in metres, so 1000 mm gives 0.5. With no left
                // wall it stays 0.
                float length = 0;

                if(m_LeftWall != null)
                {
                    length = m_LeftWall.Length / 2 / 1000;
                }

                StringBuilder sb = new StringBuilder();
                sb.Append("MH左 + QH x LF左 = ");
                // MH and QH use the default ToString, so they print at full float precision rather
                // than three decimals.
                sb.Append(m_MHleft.ToString() + " + " + m_QH.ToString() + " x " + length.ToString() + " = ");
                sb.Append(m_MFleft.ToString("0.000") + " (kN･m)\r\n");

                return sb.ToString();
            }
        }
        /// <summary>
        /// MFrightのトレース
        /// </summary>
        public string TraceMFright
        {
            get
            {
                // Same as TraceMFleft, using the right wall, MHright and MFright.
                float length = 0;

                if (m_RightWall != null)
                {
                    length = m_RightWall.Length / 2 / 1000;
                }

                StringBuilder sb = new StringBuilder();
                sb.Append("MH右 + QH x LF右 = ");
                sb.Append(m_MHright.ToString() + " + " + m_QH.ToString() + " x " + length.ToString() + " = ");
                sb.Append(m_MFright.ToString("0.000") + " (kN･m)\r\n");

                return sb.ToString();
            }
        }
        /// <summary>
        /// MSleftのトレース
        /// </summary>
        public string TraceMSleft
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // Wall structures show the sum of the absolute values of ML and MF; otherwise ML
                // and MH are added with their signs. Either way the printed result is the stored
                // MSleft.
                if(m_Fd.IsWallStructure)
                {
                    //壁構造なら
                    sb.Append("ML左 + MF左 = ");
                    sb.Append("|" + m_MLleft.ToString("0.000") + "| + |" + m_MFleft.ToString("0.000") + "| = ");
                    sb.Append(m_MSleft.ToString("0.000") + " (kN･m)\r\n");
                }
                else
                {
                    sb.Append("ML左 + MH左 = ");
                    sb.Append(m_MLleft.ToString("0.000") + " + " + m_MHleft.ToString("0.000") + " = ");
                    sb.Append(m_MSleft.ToString("0.000") + " (kN･m)\r\n");
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// MSrightのトレース
        /// </summary>
        public string TraceMSright
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // Mirror of TraceMSleft for the right end.
                if (m_Fd.IsWallStructure)
                {
                    //壁構造なら
                    sb.Append("ML右 + MF右 = ");
                    sb.Append("|" + m_MLright.ToString("0.000") + "| + |" + m_MFright.ToString("0.000") + "| = ");
                    sb.Append(m_MSright.ToString("0.000") + " (kN･m)\r\n");
                }
                else
                {
                    sb.Append("ML右 + MH右 = ");
                    sb.Append(m_MLright.ToString("0.000") + " + " + m_MHright.ToString("0.000") + " = ");
                    sb.Append(m_MSright.ToString("0.000") + " (kN･m)\r\n");
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// QSのトレース
        /// </summary>
        public string TraceQS
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // QH is weighted by 1.5 in the printed expression. With QL 20 and QH 10, it reads
                // 20.000 + 1.5 x 10.000 before the stored QS.
                sb.Append("QL + 1.5 x QH = ");
                sb.Append(m_QL.ToString("0.000") + " + 1.5 x ");
                sb.Append(m_QH.ToString("0.000") + " = ");
                sb.Append(m_QS.ToString("0.000") + " (kN)\r\n");
                return sb.ToString();
            }
        }
        /// <summary>
        /// MHupperのトレース
        /// </summary>
        public string TraceMHupper
        {
            get
            {
                // Always returns an empty string.
                StringBuilder sb = new StringBuilder();

                return sb.ToString();
            }
        }
        #endregion
    }
}
