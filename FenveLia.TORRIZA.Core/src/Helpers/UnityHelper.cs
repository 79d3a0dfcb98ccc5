/*
 * Returns the types that Unity's AllClasses finds in the assembly defining the given type, keeping
 * only those whose namespace ends with the given suffix; types without a namespace are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity;

namespace FenveLia.TORRIZA.Core.Helpers
{
	/// <summary>
	///     Unityヘルパ
	/// </summary>
	public static class UnityHelper
	{
		#region 静的インスタンス : メソッド

		/// <summary>
		///     指定された文字で終わる名前空間からすべてのクラスを取得する
		/// </summary>
		public static IEnumerable<Type> GetClasses(this Type type, string endsWith)
		{
			var names = type.Assembly;

			return AllClasses.FromAssemblies(names)
				.Where(asm => asm.Namespace != null && asm.Namespace.EndsWith(endsWith));
		}

		#endregion
	}
}
