/*
 * Extends Slider with a mark for an initial value, extra track brushes and focus-bound wheel
 * stepping. The mark is placed by splitting a template Grid into two star-sized parts in
 * proportion to where Initial falls between Minimum and Maximum. This runs once the template is
 * applied and again whenever Initial changes. The wheel moves the value by small steps, but only
 * while keyboard focus is inside the slider.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace FenveLia.TORRIZA.Core.ExtControls
{
	/// <summary>
	///     スライダーの拡張クラス
	/// </summary>
	[TemplatePart(Name = "PART_Track", Type = typeof(Track))]
	[TemplatePart(Name = "PART_SelectionRange", Type = typeof(FrameworkElement))]
	[Localizability(LocalizationCategory.Ignore)]
	public class ExSlider : Slider
	{
		/// <summary>
		/// Initial defaults to 5, and its change callback redraws the mark; changes to Minimum,
		/// Maximum or Orientation do not trigger a redraw.
		/// </summary>
		public static readonly DependencyProperty InitialProperty =
			DependencyProperty.Register("Initial", typeof(double), typeof(ExSlider), new PropertyMetadata(5d,
				(sender, e) => ((ExSlider)sender).UnityTickRender()));

		public static readonly DependencyProperty InitialTickProperty =
			DependencyProperty.Register("InitialTick", typeof(bool), typeof(ExSlider), new PropertyMetadata(false));

		public static readonly DependencyProperty TrackBackgroundProperty =
			DependencyProperty.Register("TrackBackground", typeof(Brush), typeof(ExSlider),
				new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 231, 234, 234))));

		public static readonly DependencyProperty TrackBorderBrushProperty =
			DependencyProperty.Register("TrackBorderBrush", typeof(Brush), typeof(ExSlider),
				new PropertyMetadata(new LinearGradientBrush(new GradientStopCollection()
				{
					new GradientStop {Offset = 0.1, Color = Color.FromArgb(255, 174, 177, 175)},
					new GradientStop {Offset = 0.9, Color = Colors.White}
				}, new Point(0, 0), new Point(0, 1))));

		static ExSlider()
		{
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(ExSlider),
				new FrameworkPropertyMetadata(typeof(ExSlider)));
		}

		/// <summary>
		/// The template child exists only after the template is applied, so the mark is laid out
		/// here as well as in the Initial callback, where the grid lookup gives null before
		/// templating.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			UnityTickRender();
		}

		private void UnityTickRender()
		{
			// Needs a "MiddleTickGrid" Grid with two columns for horizontal use or two rows for
			// vertical use. If the grid is missing, or the range is empty, or Initial is outside
			// Minimum to Maximum, nothing changes.
			var tickGrid = GetTemplateChild("MiddleTickGrid") as Grid;
			var dRange = Maximum - Minimum;
			var dPosition = Initial - Minimum;
			// Worked example: Minimum 0, Maximum 20 and Initial 5 give dPosition 5 and
			// dPositionStar 25, so the two parts get 25* and 75*.
			var dPositionStar = dPosition / dRange * 100;

			if (tickGrid != null && dRange > 0 && dPosition >= 0 && dPosition <= dRange)
			{
				switch (Orientation)
				{
					case Orientation.Horizontal:
						tickGrid.ColumnDefinitions[0].Width = new GridLength(dPositionStar, GridUnitType.Star);
						tickGrid.ColumnDefinitions[1].Width = new GridLength(100 - dPositionStar, GridUnitType.Star);
						break;
					case Orientation.Vertical:
						// Row 0 is on top, so it takes the remainder and the split sits
						// dPositionStar percent up from the bottom.
						tickGrid.RowDefinitions[0].Height = new GridLength(100 - dPositionStar, GridUnitType.Star);
						tickGrid.RowDefinitions[1].Height = new GridLength(dPositionStar, GridUnitType.Star);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!IsKeyboardFocusWithin) //スライダーにフォーカスがない場合はなにもしない
			{
				return;
			}

			// Any positive Delta is one small increase, and zero or a negative Delta is one small
			// decrease, however large the wheel step.
			if (e.Delta > 0)
			{
				OnIncreaseSmall();
			}
			else
			{
				OnDecreaseSmall();
			}
		}

		/// <summary>
		///     初期値
		/// </summary>
		[Category("共通")]
		public double Initial
		{
			get => (double)GetValue(InitialProperty);
			set => SetValue(InitialProperty, value);
		}

		[Category("共通")]
		public bool InitialTick
		{
			get => (bool)GetValue(InitialTickProperty);
			set => SetValue(InitialTickProperty, value);
		}

		[Category("ブラシ")]
		[Description("TrackBackgroundの色")]
		public Brush TrackBackground
		{
			get => (Brush)GetValue(TrackBackgroundProperty);
			set => SetValue(TrackBackgroundProperty, value);
		}

		[Category("ブラシ")]
		[Description("TrackBorderBrushの色")]
		public Brush TrackBorderBrush
		{
			get => (Brush)GetValue(TrackBorderBrushProperty);
			set => SetValue(TrackBorderBrushProperty, value);
		}
	}
}
