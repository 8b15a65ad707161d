/*
 * Orders Footing objects for sorting, using one key picked by flags in a fixed priority: shape
 * rank first, then the code string, then the left point of the footing's LObject line. The shape
 * and code keys reverse their sign when SortOrder is not Ascending. The position key does the
 * same, except that a horizontal line compared with a vertical one returns its fixed answer before
 * the sort order is applied. Code comparison zero-pads the first run of digits so that numbers
 * order by value.
 */
using System;
using System.Collections.Generic;
using SYRALIO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Globalization;

namespace FootingDesigner {
	/// <summary>
	/// フーチングの並べ替え比較クラス
	/// </summary>
	public class FootingSortComparer : IComparer<Footing> {
		private bool m_CompareY = true;
		private bool m_CompareShape = false;
		private bool m_CompareCode = false;
		private SortOrder m_SortOrder = SortOrder.Ascending;
		private CultureInfo m_CompareInfo = new CultureInfo("ja-JP");
		/// <summary>
		/// Used with the Japanese culture only when codes are compared.
		/// </summary>
		private CompareOptions m_CompareOptions = CompareOptions.IgnoreKanaType;	// ひらがなとカタカナを区別しない

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FootingSortComparer() { }
		public FootingSortComparer(SortOrder sortOrder) { m_SortOrder = sortOrder; }
		public FootingSortComparer(bool compareY, SortOrder sortOrder) { m_CompareY = compareY; m_SortOrder = sortOrder; }

		/// <summary>
		/// 並べ替え順序プロパティ
		/// </summary>
		public SortOrder SortOrder { get { return m_SortOrder; } set { m_SortOrder = value; } }

		/// <summary>
		/// Y値を比較に使用するかどうか	(true:Y値を使う、false:X値を使う)
		/// </summary>
		public bool CompareY { get { return m_CompareY; } set { m_CompareY = value; } }

		/// <summary>
		/// 形状を比較に使用するかどうか	(true:形状を使う、false:使わない)
		/// </summary>
		public bool CompareShape { get { return m_CompareShape; } set { m_CompareShape = value; } }

		/// <summary>
		/// フーチング符号を比較に使用するかどうか	(true:フーチング符号を使う、false:使わない)
		/// </summary>
		public bool CompareCode { get { return m_CompareCode; } set { m_CompareCode = value; } }

		/// <summary>
		/// 形状、フーチング符号、または左下ポイントの座標を比較して比較値を返す
		/// </summary>
		/// <param name="fg1">比較するフーチング1</param>
		/// <param name="fg2">比較するフーチング2</param>
		/// <returns>負:フーチング1が小さい、0:同じ値、正:フーチング1が大きい</returns>
		public int Compare(Footing fg1, Footing fg2) {
			LineObject v1 = fg1.LObject;
			LineObject v2 = fg2.LObject;

			if (m_CompareShape) {
				// Ranks run from 0 to 16, or 99 for any other shape, so the subtraction cannot
				// overflow, and unlisted shapes come after all listed ones in ascending order.
				int ret = GetOrder(fg1) - GetOrder(fg2);

				if (m_SortOrder == SortOrder.Ascending) {
					return ret;
				}
				else {
					return -ret;
				}
			}
			else if (m_CompareCode) {
				string s1 = fg1.Code;
				string s2 = fg2.Code;

				string header1 = string.Empty;
				string trailer1 = string.Empty;
				int iNum11 = -1;
				int startNum1 = -1;
				int endNum1 = -1;

				// This finds only the first run of digits and stops at the first non-digit after
				// it; for "F12a3" startNum1 is 1 and endNum1 is 2, giving header "F", number 12
				// and trailer "a3".
				for (int i = 0; i < s1.Length; i++) {
					if (s1[i] >= '0' && s1[i] <= '9') {
						if (startNum1 == -1) {
							startNum1 = i;
							endNum1 = i;
						}
						else {
							endNum1 = i;
						}
					}
					else {
						if ((startNum1 != -1) && (endNum1 != -1)) {
							break;
						}
					}
				}

				if ((startNum1 != -1) && (endNum1 != -1)) {
					header1 = s1.Substring(0, startNum1);
					// Convert.ToInt32 throws OverflowException when the digit run is beyond the
					// int range.
					iNum11 = Convert.ToInt32(s1.Substring(startNum1, endNum1 - startNum1 + 1));
					if (s1.Length > (endNum1 + 1)) trailer1 = s1.Substring(endNum1 + 1);
				}

				string header2 = string.Empty;
				string trailer2 = string.Empty;
				int iNum22 = -1;
				int startNum2 = -1;
				int endNum2 = -1;

				for (int i = 0; i < s2.Length; i++) {
					if (s2[i] >= '0' && s2[i] <= '9') {
						if (startNum2 == -1) {
							startNum2 = i;
							endNum2 = i;
						}
						else {
							endNum2 = i;
						}
					}
					else {
						if ((startNum2 != -1) && (endNum2 != -1)) {
							break;
						}
					}
				}

				if ((startNum2 != -1) && (endNum2 != -1)) {
					header2 = s2.Substring(0, startNum2);
					iNum22 = Convert.ToInt32(s2.Substring(startNum2, endNum2 - startNum2 + 1));
					if (s2.Length > (endNum2 + 1)) trailer2 = s2.Substring(endNum2 + 1);
				}

				if ((iNum11 != -1) && (iNum22 != -1)) {
					// Padding to four digits makes "F2" become "F0002", which sorts before "F0010"
					// from "F10". Leading zeros are dropped first, so "F007" becomes "F0007".
					string s11 = header1 + iNum11.ToString("0000") + trailer1;
					string s22 = header2 + iNum22.ToString("0000") + trailer2;
					return (m_SortOrder == SortOrder.Ascending ? 1 : -1) * m_CompareInfo.CompareInfo.Compare(s11, s22, m_CompareOptions);
				}
				else {
					// If either code has no digit, both raw codes are compared as they stand.
					return (m_SortOrder == SortOrder.Ascending ? 1 : -1) * m_CompareInfo.CompareInfo.Compare(s1, s2, m_CompareOptions);
				}
			}
			else {
				int ret = 0;
				if (m_CompareY) {
					// In Y mode a horizontal line always comes before a vertical one, whatever the
					// sort order.
					if (v1.IsHorizontal && v2.IsVertical) {
						return -1;
					}
					else if (v1.IsVertical && v2.IsHorizontal) {
						return 1;
					}
					else if (v1.IsVertical && v2.IsVertical) {
						// Two vertical lines are ordered by left X, with ties broken by left Y.
						// For left points (3,5) and (3,2), the difference in X is 0, the
						// difference in Y is 3, so ret is 1.
						float value = v1.Left.X - v2.Left.X;
						if (value == 0F) value = v1.Left.Y - v2.Left.Y;
						if (value > 0.0) ret = 1;
						else if (value < 0.0) ret = -1;
					}
					else {
						// Horizontal lines are ordered by left Y first, then by left X.
						float value = v1.Left.Y - v2.Left.Y;
						if (value == 0F) value = v1.Left.X - v2.Left.X;
						if (value > 0.0) ret = 1;
						else if (value < 0.0) ret = -1;
					}
				}
				else {
					// X mode only swaps the orientation order; same-orientation pairs use the same
					// keys as in Y mode.
					if (v1.IsHorizontal && v2.IsVertical) {
						return 1;
					}
					else if (v1.IsVertical && v2.IsHorizontal) {
						return -1;
					}
					else if (v1.IsVertical && v2.IsVertical) {
						float value = v1.Left.X - v2.Left.X;
						if (value == 0F) value = v1.Left.Y - v2.Left.Y;
						if (value > 0.0) ret = 1;
						else if (value < 0.0) ret = -1;
					}
					else {
						float value = v1.Left.Y - v2.Left.Y;
						if (value == 0F) value = v1.Left.X - v2.Left.X;
						if (value > 0.0) ret = 1;
						else if (value < 0.0) ret = -1;
					}
				}

				// ret is always -1, 0 or 1 here, so negating it cannot overflow.
				if (m_SortOrder == SortOrder.Ascending) {
					return ret;
				}
				else {
					return -ret;
				}
			}
		}

		/// <summary>
		/// Gives each shape its rank: the Beta shapes take 0 to 9 and the Nuno shapes take 10 to
		/// 16. Within each family, the _W variants come before the others.
		/// </summary>
		private int GetOrder(Footing fg) {
			if (fg.Shape == FootingShapeEnum.BetaL_W) return 0;
			else if (fg.Shape == FootingShapeEnum.BetaLi_W) return 1;
			else if (fg.Shape == FootingShapeEnum.BetaL) return 2;
			else if (fg.Shape == FootingShapeEnum.BetaLi) return 3;
			else if (fg.Shape == FootingShapeEnum.BetaLn) return 4;
			else if (fg.Shape == FootingShapeEnum.BetaI_W) return 5;
			else if (fg.Shape == FootingShapeEnum.BetaIi_W) return 6;
			else if (fg.Shape == FootingShapeEnum.BetaI) return 7;
			else if (fg.Shape == FootingShapeEnum.BetaIi) return 8;
			else if (fg.Shape == FootingShapeEnum.BetaIn) return 9;
			else if (fg.Shape == FootingShapeEnum.NunoL_W) return 10;
			else if (fg.Shape == FootingShapeEnum.NunoTi_W) return 11;
			else if (fg.Shape == FootingShapeEnum.NunoTiH_W) return 12;
			else if (fg.Shape == FootingShapeEnum.NunoL) return 13;
			else if (fg.Shape == FootingShapeEnum.NunoTi) return 14;
			else if (fg.Shape == FootingShapeEnum.NunoTiH) return 15;
			else if (fg.Shape == FootingShapeEnum.NunoTn) return 16;
			else return 99;
		}
	}
}
