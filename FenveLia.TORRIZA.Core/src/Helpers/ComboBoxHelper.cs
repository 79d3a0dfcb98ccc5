/*
 * Extension helper that passes the first newly selected item of a SelectionChanged event to an
 * action when that item is of type T. Any other argument type, an empty AddedItems or an item of
 * another type leaves the action uncalled.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Core.Helpers
{
	/// <summary>
	///     コンボボックスヘルパ
	/// </summary>
	public static class ComboBoxHelper
	{
		#region 静的インスタンス : メソッド

		/// <summary>
		///     コンボボックスの選択が変更された場合の処理実行ヘルパ(なんか用途ごとに複数の名前をつけられそうだから、
		///     できる限りひとつの処理しかしないようなプロジェクト設計にしている)
		/// </summary>
		/// <typeparam name="T">オブジェクトの型</typeparam>
		/// <param name="e">コンボボックスのイベント</param>
		/// <param name="action">オブジェクトの型を渡したメソッド</param>
		public static void CollectionChange<T>(this object e, System.Action<T> action)
			where T : class
		{
			if (e is SelectionChangedEventArgs x && 0 != x?.AddedItems.Count)
			{
				if (x?.AddedItems[0] is T t)
				{
					action(t);
				}
			}
		}

		#endregion
	}
}
