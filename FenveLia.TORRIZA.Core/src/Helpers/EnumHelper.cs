using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Helpers
{
	/// <summary>
	///     Enum拡張メソッドヘルパ
	/// </summary>
	public static class EnumHelper
	{
		#region 静的インスタンス : メソッド

		/// <summary>
		///     Enumのエイリアスを獲得する
		/// </summary>
		/// <param name="value">Enum値</param>
		/// <param name="index">エイリアスインデックス</param>
		/// <returns>テキスト</returns>
		public static string GetEnumAlias(this Enum value, uint index = 0)
		{
			var type = value.GetType();
			// GetName returns null fenvelia value with no named member, such as a combined flags
			// value. In that case the type's own attribute is used.
			var text = Enum.GetName(type, value);
			var attr = text == null
				? type.GetCustomAttributes(typeof(IAliasAttribute), false) as IAliasAttribute[]
				: type.GetField(text).GetCustomAttributes(typeof(IAliasAttribute), false) as IAliasAttribute[];
			// Falls back to the enum's name when there is no alias attribute, the index is past
			// the end of the names, or the chosen alias is blank.
			if (attr != null && 0 != attr.Length && attr[0].Names.Length > index)
			{
				// With names ["A","B"], index 1 gives "B" and index 2 falls back to the enum's
				// name.
				var names = attr[0].Names[index];
				if (string.IsNullOrWhiteSpace(names))
				{
					return value.ToString("G");
				}

				return names;
			}

			return value.ToString("G");
		}

		/// <summary>
		///     Enumのフィルターを取得する
		/// </summary>
		public static string[] GetEnumFilters(this Enum value)
		{
			var type = value.GetType();
			var text = Enum.GetName(type, value);
			// Member attributes come first; for an unnamed value the type-level filters are used.
			var attr = text == null
				? type.GetCustomAttributes(typeof(IFilterAttribute), false) as IFilterAttribute[]
				: type.GetField(text).GetCustomAttributes(typeof(IFilterAttribute), false) as IFilterAttribute[];
			if (attr != null && 0 != attr.Length)
			{
				return attr[0].Filters;
			}

			// With no filter attribute the result is an empty array, never null.
			return new string[] { };
		}

		/// <summary>
		///     ジェネリックタイプのEnum
		/// </summary>
		public static IEnumerable<TSource> GetCollection<TSource>()
			=> Enum.GetValues(typeof(TSource)).Cast<TSource>();

		#endregion
	}
}
