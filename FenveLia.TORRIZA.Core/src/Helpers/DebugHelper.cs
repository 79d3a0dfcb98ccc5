/*
 * Writes timestamped debug lines into the shared log collection of FACoreModel.Instance.Local,
 * newest first, and only while its DisplayDebugParam flag is set.
 */
using System;
using System.Diagnostics;
using FenveLia.TORRIZA.Core.Models;

namespace FenveLia.TORRIZA.Core.Helpers
{
	/// <summary>
	///     デバッグヘルパ
	/// </summary>
	public static class DebugHelper
	{
		#region 静的インスタンス : メソッド

		/// <summary>
		///     デバッグログを追加する
		/// </summary>
		/// <typeparam name="T">値の型</typeparam>
		/// <param name="isReceive">受信かどうか</param>
		/// <param name="name">パラメータ名</param>
		/// <param name="value">値</param>
		[Conditional("DEBUG")]
		public static void DebugLog<T>(bool? isReceive, string name, T value)
		{
			// Because of the Conditional attribute, calls to DebugLog are dropped from non-DEBUG
			// builds; DebugMessage has no such attribute and runs in every build.
			if (FACoreModel.Instance.Local.DisplayDebugParam)
			{
				var now = DateTime.Now;
				// The direction tag is NotImpl for null, RCV for true and SND for false, and enum
				// values are shown by their alias.
				var text = value is Enum x
					? $"{now} {(isReceive == null ? "[NotImpl]" : isReceive == true ? "[--->RCV]" : "[SND--->]")} {name}:{x.GetEnumAlias()}"
					: $"{now} {(isReceive == null ? "[NotImpl]" : isReceive == true ? "[--->RCV]" : "[SND--->]")} {name}:{value}";
				FACoreModel.Instance.Local.LogCollection.Insert(0, text);
			}
		}

		/// <summary>
		///     デバッグメッセージを追加する
		/// </summary>
		public static void DebugMessage(string message)
		{
			if (FACoreModel.Instance.Local.DisplayDebugParam)
			{
				var now = DateTime.Now;
				var text = $"{now} [SysInfo] {message}";
				FACoreModel.Instance.Local.LogCollection.Insert(0, text);
			}
		}

		#endregion
	}
}
