using System;

namespace FenveLia.TORRIZA.Core.Helpers
{
	/// <summary>
	///     比較ヘルパ
	/// </summary>
	public static class CompareHelper
	{
		#region 静的インスタンス : メソッド

		/// <summary>
		///     値が範囲内かを確認する
		/// </summary>
		/// <typeparam name="T">パラメータの型</typeparam>
		/// <param name="val">比較値</param>
		/// <param name="minimum">最小値</param>
		/// <param name="maximum">最大値</param>
		/// <returns>true:値が範囲内 false:範囲外</returns>
		public static bool IsRange<T>(this T val, T minimum, T maximum)
			where T : IComparable
		{
			// Both bounds are inclusive, so IsRange(5, 5, 10) is true. A minimum above the maximum
			// never gives true.
			if (0 <= val.CompareTo(minimum) && val.CompareTo(maximum) <= 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		///     値を丸める
		/// </summary>
		/// <typeparam name="T">パラメータの型</typeparam>
		/// <param name="val">比較値</param>
		/// <param name="minimum">最小値</param>
		/// <param name="maximum">最大値</param>
		/// <returns>丸められたあとの値</returns>
		public static T CorrectRange<T>(this T val, T minimum, T maximum)
			where T : IComparable
		{
			// Clamps to [minimum, maximum]: 12 with 0..10 gives 10, -3 gives 0, and 7 stays 7.
			// Values below the minimum return the minimum first.
			if (0 <= val.CompareTo(minimum))
			{
				if (val.CompareTo(maximum) > 0)
				{
					return maximum;
				}

				return val;
			}

			return minimum;
		}

		#endregion
	}
}
