/*
 * Declares a slider-style user control whose layout lives in the paired XAML. This code only
 * registers dependency properties for the header, value range and steps, tick marks, initial-value
 * marker, unit text, decimal places, a command and two track brushes. Each CLR property is a thin
 * wrapper over GetValue and SetValue, and the constructor loads the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Input;
using System.ComponentModel;

namespace FenveLia.TORRIZA.Core.UserControl.Audio
{
    /// <summary>
    /// GainSlider.xaml の相互作用ロジック
    /// </summary>
    public partial class GainSlider : System.Windows.Controls.UserControl
    {
        #region パラメータ

        // Header プロパティ
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(string), typeof(GainSlider), new PropertyMetadata("Header"));

        /// <summary>Header プロパティ(string)</summary>
        [Category("共通")]
        [Description("タイトルラベル")]
        public string Header
        {
            // WPF bindings, styles and XAML set dependency properties through SetValue directly,
            // so any logic added to these wrappers would be skipped; put such logic in property
            // metadata callbacks instead.
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        // Value プロパティ
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(double), typeof(GainSlider), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>Value プロパティ(double)</summary>
        [Category("共通")]
        [Description("現在の値")]
        public double Value
        {
            // Value is registered to bind two-way by default, so a plain binding in XAML writes
            // slider movements back to its source without needing Mode=TwoWay.
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        // Maximum プロパティ
        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(nameof(Maximum), typeof(double), typeof(GainSlider), new PropertyMetadata(100.0));

        /// <summary>Maximum プロパティ(double)</summary>
        [Category("共通")]
        [Description("最大値")]
        public double Maximum
        {
            // Maximum defaults to 100 and Minimum to 0; no coercion or validation is registered
            // here, so nothing in this class keeps Value inside that range or Minimum below
            // Maximum.
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        // Minimum プロパティ
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(nameof(Minimum), typeof(double), typeof(GainSlider), new PropertyMetadata(0.0));

        /// <summary>Minimum プロパティ(double)</summary>
        [Category("共通")]
        [Description("最小値")]
        public double Minimum
        {
            // Minimum has no change callback, so changing it does not re-evaluate Value in this
            // class.
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        // SmallChange プロパティ
        public static readonly DependencyProperty SmallChangeProperty =
            DependencyProperty.Register(nameof(SmallChange), typeof(double), typeof(GainSlider), new PropertyMetadata(1.0));

        /// <summary>SmallChange プロパティ(double)</summary>
        [Category("共通")]
        [Description("小ステップ値")]
        public double SmallChange
        {
            // SmallChange defaults to 1 and LargeChange to 10, so with the default 0 to 100 range
            // a large step covers a tenth of the range.
            get => (double)GetValue(SmallChangeProperty);
            set => SetValue(SmallChangeProperty, value);
        }

        // LargeChange プロパティ
        public static readonly DependencyProperty LargeChangeProperty =
            DependencyProperty.Register(nameof(LargeChange), typeof(double), typeof(GainSlider), new PropertyMetadata(10.0));

        /// <summary>LargeChange プロパティ(double)</summary>
        [Category("共通")]
        [Description("大ステップ値")]
        public double LargeChange
        {
            // LargeChange is independent of SmallChange; nothing here requires it to be the larger
            // of the two.
            get => (double)GetValue(LargeChangeProperty);
            set => SetValue(LargeChangeProperty, value);
        }

        // 初期値プロパティ
        public static readonly DependencyProperty InitialProperty =
            DependencyProperty.Register(nameof(Initial), typeof(double), typeof(GainSlider), new PropertyMetadata(0.0));

        /// <summary>初期値プロパティ(double)</summary>
        [Category("共通")]
        [Description("初期値")]
        public double Initial
        {
            // Initial is stored separately from Value and defaults to 0; setting it does not
            // change Value.
            get => (double)GetValue(InitialProperty);
            set => SetValue(InitialProperty, value);
        }

        // 初期値線表示プロパティ
        public static readonly DependencyProperty DisplayInitialTickProperty =
            DependencyProperty.Register(nameof(DisplayInitialTick), typeof(bool), typeof(GainSlider), new PropertyMetadata(false));

        /// <summary>初期値線表示プロパティ(bool)</summary>
        [Category("共通")]
        [Description("初期値線の表示")]
        public bool DisplayInitialTick
        {
            // Defaults to false; this class stores it independently of Initial and has no link
            // between them.
            get => (bool)GetValue(DisplayInitialTickProperty);
            set => SetValue(DisplayInitialTickProperty, value);
        }

        // 目盛線表示位置 プロパティ
        public static readonly DependencyProperty TickPlacementProperty =
            DependencyProperty.Register(nameof(TickPlacement), typeof(TickPlacement), typeof(GainSlider), new PropertyMetadata(TickPlacement.None));

        /// <summary>目盛線表示位置 プロパティ(TickPlacement)</summary>
        [Category("共通")]
        [Description("目盛線の表示位置")]
        public TickPlacement TickPlacement
        {
            // TickPlacement defaults to None, while TickFrequency and Ticks still hold their own
            // values even when no tick placement is requested.
            get => (TickPlacement)GetValue(TickPlacementProperty);
            set => SetValue(TickPlacementProperty, value);
        }

        // 目盛線周期プロパティ
        public static readonly DependencyProperty TickFrequencyProperty =
            DependencyProperty.Register(nameof(TickFrequency), typeof(double), typeof(GainSlider), new PropertyMetadata(1.0));

        /// <summary>目盛線周期プロパティ(double)</summary>
        [Category("共通")]
        [Description("目盛線の周期")]
        public double TickFrequency
        {
            // TickFrequency defaults to 1; with the default 0 to 100 range that spaces positions
            // at 0, 1, 2 up to 100, which is 101 positions in all.
            get => (double)GetValue(TickFrequencyProperty);
            set => SetValue(TickFrequencyProperty, value);
        }

        // 非周期的目盛線プロパティ
        public static readonly DependencyProperty TicksProperty =
            DependencyProperty.Register(nameof(Ticks), typeof(DoubleCollection), typeof(GainSlider), new PropertyMetadata(null));

        /// <summary>非周期的目盛線プロパティ(DoubleCollection)</summary>
        [Category("共通")]
        [Description("非周期性の目盛線の位置")]
        public DoubleCollection Ticks
        {
            // Ticks defaults to null rather than an empty collection, so code that reads it must
            // handle null.
            get => (DoubleCollection)GetValue(TicksProperty);
            set => SetValue(TicksProperty, value);
        }

        // 目盛線への吸着プロパティ
        public static readonly DependencyProperty IsSnapToTickEnabledProperty =
            DependencyProperty.Register(nameof(IsSnapToTickEnabled), typeof(bool), typeof(GainSlider), new PropertyMetadata(false));

        /// <summary>目盛線への吸着プロパティ(bool)</summary>
        [Category("共通")]
        [Description("目盛線にスライダ位置をあわせるか")]
        public bool IsSnapToTickEnabled
        {
            // Snapping defaults to false, so nothing here restricts Value to tick positions; with
            // snapping off, Value can hold fractions such as 37.25.
            get => (bool)GetValue(IsSnapToTickEnabledProperty);
            set => SetValue(IsSnapToTickEnabledProperty, value);
        }

        // 単位プロパティ
        public static readonly DependencyProperty UnitProperty =
            DependencyProperty.Register(nameof(Unit), typeof(string), typeof(GainSlider), new PropertyMetadata(""));

        /// <summary>単位プロパティ(string)</summary>
        [Category("共通")]
        [Description("単位")]
        public string Unit
        {
            // Unit defaults to an empty string rather than null, so reading it needs no null
            // check.
            get => (string)GetValue(UnitProperty);
            set => SetValue(UnitProperty, value);
        }

        // Unityプロパティ
        public static readonly DependencyProperty UnityCommandProperty =
            DependencyProperty.Register(nameof(UnityCommand), typeof(ICommand), typeof(GainSlider), new PropertyMetadata(null));

        /// <summary>Unityプロパティ(ICommand)</summary>
        [Category("その他")]
        [Description("Unityコマンド")]
        public ICommand UnityCommand
        {
            // UnityCommand defaults to null, and this class never executes it itself.
            get => (ICommand)GetValue(UnityCommandProperty);
            set => SetValue(UnityCommandProperty, value);
        }

        // DecimalPlaceプロパティ
        public static readonly DependencyProperty DecimalPlaceProperty =
            DependencyProperty.Register(nameof(DecimalPlace), typeof(int), typeof(GainSlider), new PropertyMetadata(0));

        /// <summary>DecimalPlaceプロパティ(int)</summary>
        [Category("共通")]
        [Description("小数点以下の桁数")]
        public int DecimalPlace
        {
            // DecimalPlace is an int that defaults to 0; no range is enforced, so this property
            // also accepts negative values.
            get => (int)GetValue(DecimalPlaceProperty);
            set => SetValue(DecimalPlaceProperty, value);
        }

        // TrackBackground プロパティ
        public static readonly DependencyProperty TrackBackgroundProperty =
            DependencyProperty.Register(nameof(TrackBackground), typeof(Brush), typeof(GainSlider), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 231, 234, 234))));

        /// <summary>TrackBackground プロパティ(Brush)</summary>
        [Category("ブラシ")]
        [Description("TrackBackgroundの色")]
        public Brush TrackBackground
        {
            // The default brush is created once when the property is registered and is shared by
            // every GainSlider that does not set its own, so replace it rather than modify it.
            get => (Brush)GetValue(TrackBackgroundProperty);
            set => SetValue(TrackBackgroundProperty, value);
        }

        // TrackBorderBrush プロパティ
        public static readonly DependencyProperty TrackBorderBrushProperty =
            DependencyProperty.Register(nameof(TrackBorderBrush), typeof(Brush), typeof(GainSlider), new PropertyMetadata(
            new LinearGradientBrush(new GradientStopCollection {
                    new GradientStop { 
                    // The gradient runs top to bottom in relative coordinates: the top tenth holds
                    // the first colour, from 0.1 to 0.9 it blends toward white, and the bottom
                    // tenth is solid white.
                    Offset = 0.1, 
                    Color = Color.FromArgb(255, 174, 177, 175) },
                new GradientStop(Colors.White, 0.9) },
                new Point(0, 0), new Point(0, 1))));

        /// <summary>TrackBorderBrush プロパティ(Brush)</summary>
        [Category("ブラシ")]
        [Description("TrackBorderBrushの色")]
        public Brush TrackBorderBrush
        {
            // TrackBorderBrush shares its default in the same way as TrackBackground, so replace
            // it rather than modify it.
            get => (Brush)GetValue(TrackBorderBrushProperty);
            set => SetValue(TrackBorderBrushProperty, value);
        }
        #endregion

        public GainSlider()
        {
            // InitializeComponent loads the XAML and wires up its named elements; it must run
            // before any of them are used.
            InitializeComponent();
        }
    }
}
