/*
 * Declares a clickable block control, based on ButtonBase, with three dependency properties for
 * its template to bind. Header holds any title object and is null by default; Activated and
 * EnableContent are bool flags, both true by default. The class holds no logic of its own, so what
 * the flags change on screen is up to the control's style.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace FenveLia.TORRIZA.Core.ExtControls
{
	/// <summary>
	///     ブロック図1件の表示エリア
	/// </summary>
	public class BlockDiagramItem : ButtonBase
	{
		/// <summary>Header の依存関係プロパティ</summary>
		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register("Header", typeof(object), typeof(BlockDiagramItem), new PropertyMetadata(null));

		/// <summary>Activated の依存関係プロパティ</summary>
		public static readonly DependencyProperty ActivatedProperty =
			DependencyProperty.Register("Activated", typeof(bool), typeof(BlockDiagramItem), new PropertyMetadata(true));

		/// <summary>EnableContent の依存関係プロパティ</summary>
		public static readonly DependencyProperty EnableContentProperty =
			DependencyProperty.Register("EnableContent", typeof(bool), typeof(BlockDiagramItem), new PropertyMetadata(true));

		/// <summary>
		/// Points DefaultStyleKey at this type so WPF looks up the theme style keyed by
		/// BlockDiagramItem instead of the ButtonBase one; without it the control would get no
		/// template of its own.
		/// </summary>
		static BlockDiagramItem()
		{
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(BlockDiagramItem),
				new FrameworkPropertyMetadata(typeof(BlockDiagramItem)));
		}

		/// <summary>
		///     ブロック図のヘッダー
		/// </summary>
		[Category("共通")]
		[Description("ブロック図のタイトル")]
		public object Header
		{
			get => GetValue(HeaderProperty);
			set => SetValue(HeaderProperty, value);
		}

		/// <summary>
		///     このブロックが使われているかどうか
		/// </summary>
		[Category("共通")]
		[Description("このブロックが使用されているかどうか")]
		public bool Activated
		{
			get => (bool)GetValue(ActivatedProperty);
			set => SetValue(ActivatedProperty, value);
		}

		/// <summary>
		///     ブロック図内に内容が必要かどうか
		/// </summary>
		[Category("共通")]
		[Description("ブロック図内になにか内容が必要な場合true")]
		public bool EnableContent
		{
			get => (bool)GetValue(EnableContentProperty);
			set => SetValue(EnableContentProperty, value);
		}
	}
}
