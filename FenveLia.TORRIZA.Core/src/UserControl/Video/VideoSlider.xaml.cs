/*
 * Declares a WPF user control whose public surface is a set of dependency properties for a slider:
 * header text and width, value range and step sizes, an initial value with a marker flag, tick
 * settings, unit text and width, a decimal-place count, a command and two track brushes. The
 * constructor only loads the control's markup. Every property is a plain wrapper over GetValue and
 * SetValue with a registered default. No change or coercion callbacks are registered, so values
 * are stored exactly as set. Only Value binds two-way by default, so it is the channel through
 * which a bound source learns of user edits.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace FenveLia.TORRIZA.Core.UserControl.Video
{
    /// <summary>
    /// VideoSlider.xaml の相互作用ロジック
    /// </summary>
    public partial class VideoSlider : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Each default is written in the registered type: a string here, and 80.0 rather than 80
        /// for the double properties. A default whose runtime type differs from the registered
        /// type, such as an int literal for a double, makes registration throw when the class is
        /// first initialized.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(string),
            typeof(VideoSlider), new PropertyMetadata("Header"));

        public static readonly DependencyProperty HeaderWidthProperty = DependencyProperty.Register(nameof(HeaderWidth), typeof(double),
            typeof(VideoSlider), new PropertyMetadata(80.0));

        /// <summary>
        /// BindsTwoWayByDefault makes a binding on Value without an explicit Mode write changes
        /// back to its source. Every other property uses plain PropertyMetadata, so it binds
        /// one-way unless the binding states a mode.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double),
            typeof(VideoSlider), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// With these defaults the range is 0 to 100 and Value starts at 0, the low end. Nothing in
        /// this class compares Minimum, Maximum and Value with each other.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(nameof(Maximum), typeof(double),
            typeof(VideoSlider), new PropertyMetadata(100.0));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(nameof(Minimum), typeof(double),
            typeof(VideoSlider), new PropertyMetadata(0.0));

        /// <summary>
        /// On the default 0 to 100 range, SmallChange 1.0 is a hundredth of the span and
        /// LargeChange 10.0 a tenth.
        /// </summary>
        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(nameof(SmallChange), typeof(double),
            typeof(VideoSlider), new PropertyMetadata(1.0));

        public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register(nameof(LargeChange), typeof(double),
            typeof(VideoSlider), new PropertyMetadata(10.0));

        /// <summary>
        /// Initial is stored independently of Value and DisplayInitialTick. With no callbacks
        /// registered, setting one never changes another.
        /// </summary>
        public static readonly DependencyProperty InitialProperty = DependencyProperty.Register(nameof(Initial), typeof(double),
            typeof(VideoSlider), new PropertyMetadata(0.0));

        public static readonly DependencyProperty DisplayInitialTickProperty = DependencyProperty.Register(nameof(DisplayInitialTick), typeof(bool),
            typeof(VideoSlider), new PropertyMetadata(false));

        /// <summary>
        /// Tick settings default to no placement and a frequency of 1.0, and Ticks stays null until
        /// a collection is assigned.
        /// </summary>
        public static readonly DependencyProperty TickPlacementProperty = DependencyProperty.Register(nameof(TickPlacement), typeof(TickPlacement),
            typeof(VideoSlider), new PropertyMetadata(TickPlacement.None));

        public static readonly DependencyProperty TickFrequencyProperty = DependencyProperty.Register(nameof(TickFrequency), typeof(double),
            typeof(VideoSlider), new PropertyMetadata(1.0));

        public static readonly DependencyProperty TicksProperty = DependencyProperty.Register(nameof(Ticks), typeof(DoubleCollection),
            typeof(VideoSlider), new PropertyMetadata(null));

        public static readonly DependencyProperty IsSnapToTickEnabledProperty = DependencyProperty.Register(nameof(IsSnapToTickEnabled), typeof(bool),
            typeof(VideoSlider), new PropertyMetadata(false));

        public static readonly DependencyProperty UnitProperty = DependencyProperty.Register(nameof(Unit), typeof(string),
            typeof(VideoSlider), new PropertyMetadata(""));

        public static readonly DependencyProperty UnitWidthProperty = DependencyProperty.Register(nameof(UnitWidth), typeof(double),
            typeof(VideoSlider), new PropertyMetadata(40.0));

        /// <summary>
        /// UnityCommand defaults to null. No code in this class executes it; the class only stores
        /// it.
        /// </summary>
        public static readonly DependencyProperty UnityCommandProperty = DependencyProperty.Register(nameof(UnityCommand), typeof(ICommand),
            typeof(VideoSlider), new PropertyMetadata(null));

        public static readonly DependencyProperty DecimalPlaceProperty = DependencyProperty.Register(nameof(DecimalPlace), typeof(int),
            typeof(VideoSlider), new PropertyMetadata(0));

        /// <summary>
        /// This property is registered by string literal rather than nameof, so renaming the
        /// TrackBackground wrapper requires updating this string by hand. The default is an opaque
        /// solid brush, with alpha 0xFF.
        /// </summary>
        public static readonly DependencyProperty TrackBackgroundProperty = DependencyProperty.Register("TrackBackground", typeof(Brush),
            typeof(VideoSlider), new PropertyMetadata(
                new SolidColorBrush(Color.FromArgb(0xFF, 0xE7, 0xEA, 0xEA))));

        /// <summary>
        /// The default is a vertical gradient. Its start point (0,0) and end point (0,1) are
        /// relative to the painted element's bounds, so the first colour fills the top tenth, the
        /// two colours blend between offsets 0.1 and 0.9, and white fills the bottom tenth. Because
        /// this is a metadata default, this single brush instance is shared by every VideoSlider
        /// that does not set its own.
        /// </summary>
        public static readonly DependencyProperty TrackBorderBrushProperty = DependencyProperty.Register("TrackBorderBrush", typeof(Brush),
            typeof(VideoSlider), new PropertyMetadata(
                new LinearGradientBrush(new GradientStopCollection
                {
                    new GradientStop{Offset=0.1, Color=Color.FromArgb(0xFF, 0xAE, 0xB1, 0xAF)},
                    new GradientStop{Offset=0.9, Color=Colors.White},
                }, new Point(0, 0), new Point(0, 1))));

        public VideoSlider()
        {
            // Values set by a parent in XAML or through bindings are applied after the constructor
            // returns, so code added after this call sees only the registered defaults.
            InitializeComponent();
        }

        /// <summary>
        /// Category and Description only group and label the property in a designer's property
        /// grid. They have no effect at run time.
        /// </summary>
        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("タイトルラベル")]
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("タイトル部分の幅")]
        public double HeaderWidth
        {
            get { return (double)GetValue(HeaderWidthProperty); }
            set { SetValue(HeaderWidthProperty, value); }
        }

        /// <summary>
        /// Keep these accessors as bare GetValue/SetValue calls. Bindings, styles and the XAML
        /// loader set the dependency property directly and bypass the setter, so any logic placed
        /// here would not run for them.
        /// </summary>
        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("現在の値")]
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("最大値")]
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("最小値")]
        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("小ステップ値")]
        public double SmallChange
        {
            get { return (double)GetValue(SmallChangeProperty); }
            set { SetValue(SmallChangeProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("大ステップ値")]
        public double LargeChange
        {
            get { return (double)GetValue(LargeChangeProperty); }
            set { SetValue(LargeChangeProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("初期値")]
        public double Initial
        {
            get { return (double)GetValue(InitialProperty); }
            set { SetValue(InitialProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("初期値線の表示")]
        public bool DisplayInitialTick
        {
            get { return (bool)GetValue(DisplayInitialTickProperty); }
            set { SetValue(DisplayInitialTickProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("目盛線の表示位置")]
        public TickPlacement TickPlacement
        {
            get { return (TickPlacement)GetValue(TickPlacementProperty); }
            set { SetValue(TickPlacementProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("目盛線の周期")]
        public double TickFrequency
        {
            get { return (double)GetValue(TickFrequencyProperty); }
            set { SetValue(TickFrequencyProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("非周期性の目盛線の位置")]
        public DoubleCollection Ticks
        {
            get { return (DoubleCollection)GetValue(TicksProperty); }
            set { SetValue(TicksProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("目盛線にスライダ位置をあわせるか")]
        public bool IsSnapToTickEnabled
        {
            get { return (bool)GetValue(IsSnapToTickEnabledProperty); }
            set { SetValue(IsSnapToTickEnabledProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("単位")]
        public string Unit
        {
            get { return (string)GetValue(UnitProperty); }
            set { SetValue(UnitProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("単位を表すテキストの幅")]
        public double UnitWidth
        {
            get { return (double)GetValue(UnitWidthProperty); }
            set { SetValue(UnitWidthProperty, value); }
        }

        [System.ComponentModel.Category("その他"), System.ComponentModel.Description("Unityコマンド")]
        public ICommand UnityCommand
        {
            // The getter returns null while no command has been assigned or bound, so callers must
            // check it before calling Execute.
            get { return (ICommand)GetValue(UnityCommandProperty); }
            set { SetValue(UnityCommandProperty, value); }
        }

        [System.ComponentModel.Category("共通"), System.ComponentModel.Description("小数点以下の桁数")]
        public int DecimalPlace
        {
            get { return (int)GetValue(DecimalPlaceProperty); }
            set { SetValue(DecimalPlaceProperty, value); }
        }

        /// <summary>
        /// Setting either brush replaces the shared default for this instance only.
        /// </summary>
        [System.ComponentModel.Category("ブラシ"), System.ComponentModel.Description("TrackBackgroundの色")]
        public Brush TrackBackground
        {
            get { return (Brush)GetValue(TrackBackgroundProperty); }
            set { SetValue(TrackBackgroundProperty, value); }
        }

        [System.ComponentModel.Category("ブラシ"), System.ComponentModel.Description("TrackBorderBrushの色")]
        public Brush TrackBorderBrush
        {
            get { return (Brush)GetValue(TrackBorderBrushProperty); }
            set { SetValue(TrackBorderBrushProperty, value); }
        }
    }
}
