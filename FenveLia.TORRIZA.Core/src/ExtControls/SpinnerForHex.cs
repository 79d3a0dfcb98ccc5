using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace FenveLia.TORRIZA.Core.ExtControls
{
  /// <summary>
  /// A spinner control.
  /// </summary>
  [DefaultProperty("Value")]
  [DefaultEvent("ValueChanged")]
  public sealed class SpinnerForHex : Control
  {

    #region コンストラクタ

    /// <summary>
    /// 型を初期化する。
    /// </summary>
    static SpinnerForHex()
    {
      // The default theme style for this type supplies the template, including its "textbox" part.
      DefaultStyleKeyProperty.OverrideMetadata(
        typeof(SpinnerForHex),
        new FrameworkPropertyMetadata(typeof(SpinnerForHex)));

      // Up and Down are bound per class, so every instance responds to them without bindings of
      // its own.
      InitializeCommand();

      // handledEventsToo is true, so a click on a template part that already handled MouseDown
      // still moves focus into the spinner.
      EventManager.RegisterClassHandler(
        typeof(SpinnerForHex),
        Mouse.MouseDownEvent,
        new MouseButtonEventHandler(OnMouseLeftButtonDown),
        true);
    }

    /// <summary>
    /// 新しいインスタンスを生成する。
    /// </summary>
    public SpinnerForHex()
    {
      // Starts empty so that restoring the text before anything has been formatted gives empty
      // text and not null.
      _lastInput = string.Empty;
    }

    #endregion

    #region イベント
    #endregion

    #region メソッド

    /// <summary>
    /// 値が変更されたイベント
    /// </summary>
    public event RoutedPropertyChangedEventHandler<decimal> ValueChanged
    {
      add => AddHandler(ValueChangedEvent, value);
      remove => RemoveHandler(ValueChangedEvent, value);
    }

    /// <summary>
    /// Initializes a command.
    /// </summary>
    private static void InitializeCommand()
    {
      CommandManager.RegisterClassCommandBinding(
        typeof(SpinnerForHex),
        new CommandBinding(IncreaseCommand, OnIncreaseCommand));

      CommandManager.RegisterClassInputBinding(
        typeof(SpinnerForHex),
        new InputBinding(IncreaseCommand, new KeyGesture(Key.Up)));

      CommandManager.RegisterClassCommandBinding(
        typeof(SpinnerForHex),
        new CommandBinding(DecreaseCommand, OnDecreaseCommand));

      CommandManager.RegisterClassInputBinding(
        typeof(SpinnerForHex),
        new InputBinding(DecreaseCommand, new KeyGesture(Key.Down)));
    }
    #endregion

    #region ハンドライベント

    /// <summary>
    /// Called when decreasing a value.
    /// </summary>
    /// <param name="sender">SpinnerControl instance.</param>
    /// <param name="e">Event arguments.</param>
    private static void OnDecreaseCommand(object sender, ExecutedRoutedEventArgs e)
    {
      (sender as SpinnerForHex)?.OnDecrease();
    }

    /// <summary>
    /// Called when increasing a value.
    /// </summary>
    /// <param name="sender">SpinnerControl instance.</param>
    /// <param name="e">Event arguments.</param>
    private static void OnIncreaseCommand(object sender, ExecutedRoutedEventArgs e)
    {
      (sender as SpinnerForHex)?.OnIncrease();
    }

    /// <summary>
    /// Raises the ValueChanged event.
    /// </summary>
    private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
      var numericSpin = obj as SpinnerForHex;
      var oldValue = (decimal)args.OldValue;
      var newValue = (decimal)args.NewValue;
      if (numericSpin != null)
      {
        // The automation peer exists only once UI Automation has asked for it, so it may be absent
        // here.
        var peer = UIElementAutomationPeer.FromElement(numericSpin) as SpinnerAutomationPeerForHex;
        peer?.RaiseValueChangedEvent(oldValue, newValue);
        // Clients are notified before the text is reformatted, so a handler that changes Value
        // again is shown in the text box with the final value.
        var eventArgs = new RoutedPropertyChangedEventArgs<decimal>(oldValue, newValue, ValueChangedEvent);
        numericSpin.OnValueChanged(eventArgs);
        numericSpin.UpdateText();
      }
    }

    /// <summary>
    /// Called when minimum is changed.
    /// </summary>
    /// <param name="element">SpinnerControl being changed.</param>
    /// <param name="args">Event arguments.</param>
    private static void OnMinimumChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
      // Maximum is coerced first because CoerceMaximum lifts it to at least the new Minimum. Value
      // is then clamped against the updated range.
      element.CoerceValue(MaximumProperty);
      element.CoerceValue(ValueProperty);
    }

    /// <summary>
    /// Called when maximum is changed.
    /// </summary>
    /// <param name="element">SpinnerControl being changed.</param>
    /// <param name="args">Event arguments.</param>
    private static void OnMaximumChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
      element.CoerceValue(ValueProperty);
    }

    /// <summary>
    /// Called when increment is changed.
    /// </summary>
    /// <param name="element">SpinnerControl being changed.</param>
    /// <param name="args">Event arguments.</param>
    private static void OnIncrementChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
    }

    /// <summary>
    /// Called when decimal places changed.
    /// </summary>
    /// <param name="element">SpinnerControl being changed.</param>
    /// <param name="args">Event arguments.</param>
    private static void OnDecimalPlacesChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
      var spinner = element as SpinnerForHex;
      if (spinner == null)
      {
        return;
      }

      // Increment, Minimum and Maximum are re-rounded before Value, so Value is clamped against
      // bounds that already have the new precision.
      spinner.CoerceValue(IncrementProperty);
      spinner.CoerceValue(MinimumProperty);
      spinner.CoerceValue(MaximumProperty);
      spinner.CoerceValue(ValueProperty);

      spinner.UpdateText();
    }

    /// <summary>
    /// Called when number format info changed.
    /// </summary>
    /// <param name="element">SpinnerControl being changed.</param>
    /// <param name="args">Event arguments.</param>
    private static void OnNumberFormatInfoChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
      var spinner = element as SpinnerForHex;
      spinner?.UpdateText();
    }

    /// <summary>
    /// Called when the control is put to readonly / non-readonly mode.
    /// </summary>
    /// <param name="element">SpinningControl changed.</param>
    /// <param name="args">Event arguments.</param>
    private static void OnIsReadOnlyChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
      var control = element as SpinnerForHex;
      var newValue = (bool)args.NewValue;
      // Only pushed to the text box once the template has supplied one.
      if (control != null && control._textBox != null && newValue != control._textBox.IsReadOnly)
      {
        control._textBox.IsReadOnly = newValue;
      }
    }

    /// <summary>
    /// Handler for mouse left button down.
    /// </summary>
    /// <param name="sender">SpinnerControl object.</param>
    /// <param name="e">Event arguments.</param>
    private static void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      var spinner = sender as SpinnerForHex;

      if (spinner != null && !spinner.IsKeyboardFocusWithin)
      {
        // Keeps the event handled if it already was, even when Focus fails.
        e.Handled = spinner.Focus() || e.Handled;
      }
    }

    /// <summary>
    /// Called when value is changed.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="value">The value.</param>
    /// <returns>The coerced value.</returns>
    private static object CoerceValue(DependencyObject element, object value)
    {
      var newValue = (decimal)value;
      var spinner = element as SpinnerForHex;
      if (spinner == null)
      {
        return newValue;
      }

      // Clamps to the range with Minimum applied last, so Minimum wins if Maximum is below it. For
      // example, Minimum 10, Maximum 5 and a value of 7 give 10.
      newValue = Math.Max(spinner.Minimum, Math.Min(spinner.Maximum, newValue));

      decimal.ToInt32(newValue);

      // Rounding follows DecimalPlaces. With the default of 0 the value is a whole number.
      return decimal.Round(newValue, spinner.DecimalPlaces);
    }

    /// <summary>
    /// Called when Maximum is changed.
    /// </summary>
    /// <param name="element">The element being changed.</param>
    /// <param name="value">The Maximum value.</param>
    /// <returns>Coerced value.</returns>
    private static object CoerceMinimum(DependencyObject element, object value)
    {
      var newValue = (decimal)value;
      var spinner = (SpinnerForHex)element;

      return decimal.Round(newValue, spinner.DecimalPlaces);
    }

    /// <summary>
    /// Called when maximum is changed.
    /// </summary>
    /// <param name="element">The element being changed.</param>
    /// <param name="value">The maximum value.</param>
    /// <returns>Coerced value.</returns>
    private static object CoerceMaximum(DependencyObject element, object value)
    {
      var spinner = (SpinnerForHex)element;
      return decimal.Round(Math.Max((decimal)value, spinner.Minimum), spinner.DecimalPlaces);
    }

    /// <summary>
    /// Called when increment is changed.
    /// </summary>
    /// <param name="element">The element being changed.</param>
    /// <param name="value">The increment value.</param>
    /// <returns>Coerced value.</returns>
    private static object CoerceIncrement(DependencyObject element, object value)
    {
      var newValue = (decimal)value;
      var spinner = (SpinnerForHex)element;
      // decimal.Round rounds halves to even, so with DecimalPlaces 0 an Increment of 0.5 rounds to
      // 0 and is replaced below by 1.
      var newDecimal = decimal.Round(newValue, spinner.DecimalPlaces);
      if (newDecimal == decimal.Zero)
      {
        // if we coerce increment to zero, set it to smallest possible value instead
        newDecimal = SmallestForDecimalPlaces(spinner.DecimalPlaces);
      }

      return newDecimal;
    }

    /// <summary>
    /// Called for validation.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>A value indicating whether value is valid.</returns>
    private static bool ValidateIncrement(object value)
    {
      // This check runs before coercion, so setting Increment to 0 or a negative value is refused
      // outright and the property is not changed.
      return (decimal)value > 0;
    }

    /// <summary>
    /// Called for validation.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>A value indicating whether value is valid.</returns>
    private static bool ValidateDecimalPlaces(object value)
    {
      return (int)value >= 0;
    }

    /// <summary>
    /// Internal property.
    /// </summary>
    /// <param name="decimalPlaces">Decimal places.</param>
    /// <returns>Internal thing.</returns>
    private static decimal SmallestForDecimalPlaces(int decimalPlaces)
    {
      if (decimalPlaces < 0)
      {
        throw new ArgumentOutOfRangeException("decimalPlaces");
      }

      // Gives 10^-decimalPlaces. For example, 2 gives 0.01 and 0 gives 1.
      var result = decimal.One;
      for (var i = 0; i < decimalPlaces; i++)
      {
        result = result / 10;
      }
      return result;
    }

    /// <summary>
    /// Called when the template is applied.
    /// </summary>
    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      if (_textBox != null)
      {
        // Unhooks the text box from the previous template so a re-applied template does not leave
        // handlers attached twice or keep the old part alive.
        _textBox.TextChanged -= OnTextBoxTextChanged;
        _textBox.PreviewKeyDown -= OnTextBoxPreviewKeyDown;
      }

      // The template must name its text box "textbox". Without it the control keeps its value, but
      // no text is shown or edited.
      _textBox = GetTemplateChild("textbox") as TextBox;

      if (_textBox != null)
      {
        _textBox.TextChanged += OnTextBoxTextChanged;
        _textBox.PreviewKeyDown += OnTextBoxPreviewKeyDown;
        _textBox.IsReadOnly = IsReadOnly;
      }
      // Shows the current Value in the new text box. Its TextChanged also syncs _inputValue.
      UpdateText();
    }

    /// <summary>
    /// Called when automation peer is created.
    /// </summary>
    /// <returns>Automation peer.</returns>
    protected override AutomationPeer OnCreateAutomationPeer()
    {
      return new SpinnerAutomationPeerForHex(this);
    }

    /// <summary>
    /// Event handler for mouse wheel event.
    /// </summary>
    /// <param name="e">Event arguments.</param>
    protected override void OnMouseWheel(MouseWheelEventArgs e)
    {
      base.OnMouseWheel(e);

      // The wheel changes the value only while the spinner has keyboard focus, so scrolling past
      // an unfocused spinner leaves it alone.
      if (!IsKeyboardFocusWithin)
      {
        return;
      }

      // A positive delta steps up. Any other delta steps down.
      if (e.Delta > 0)
      {
        OnIncrease();
      }
      else
      {
        OnDecrease();
      }
    }

    /// <summary>
    /// Event handler for when keyboard focus within is changed.
    /// </summary>
    /// <param name="e">Event arguments.</param>
    protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
    {
      if ((bool)e.NewValue)
      {
        OnGotFocus();
      }
      else
      {
        OnLostFocus();
      }
    }

    #endregion

    #region protected methods

    /// <summary>
    /// Event handler for ValueChanged event.
    /// </summary>
    /// <param name="args">Event arguments.</param>
    private void OnValueChanged(RoutedPropertyChangedEventArgs<decimal> args)
    {
      RaiseEvent(args);
    }

    /// <summary>
    /// Increases the value of this instance.
    /// </summary>
    private void OnIncrease()
    {
      // Commits any typed text first, so the step applies to what the user sees.
      UpdateValue();
      // A step that would pass Maximum is skipped rather than clamped. For example, Value 98,
      // Maximum 100 and Increment 5 leave Value at 98.
      if (Value + Increment <= Maximum)
      {
        Value += Increment;
      }
    }

    /// <summary>
    /// Decreases the value of this instance.
    /// </summary>
    private void OnDecrease()
    {
      // Commits typed text first. A step below Minimum is skipped, not clamped.
      UpdateValue();
      if (Value - Increment >= Minimum)
      {
        Value -= Increment;
      }
    }

    /// <summary>
    /// Event handler for when control gets focus.
    /// </summary>
    private void OnGotFocus()
    {
      if (_textBox != null)
      {
        // Focus is passed to the inner text box so typing goes straight to it.
        _textBox.Focus();
      }

      UpdateText();
    }

    /// <summary>
    /// Event handler for when control lose focus.
    /// </summary>
    private void OnLostFocus()
    {
      // On leaving, the typed value is committed and the text is reformatted.
      UpdateValue();
      UpdateText();
    }

    /// <summary>
    /// Event handler for when TextBox text is changed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">Event arguments.</param>
    private void OnTextBoxTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
      // When read-only, any text is kept. _inputValue is pinned to Value so that a later
      // UpdateValue does not change Value.
      if (IsReadOnly)
      {
        _lastInput = _textBox.Text;
        _inputValue = Value;
        return;
      }

      var text = _textBox.Text;

      // An empty box is allowed while editing. Value and _lastInput stay as they were until the
      // text is valid again.
      if (string.IsNullOrEmpty(text) || text == NumberFormatInfo.NegativeSign)
      {
        return;
      }

      // At most two hexadecimal digits are allowed, so the parsed value is always between 0 and
      // 255.
      if (text.Length > 2)
      {
        // More than 2 characters.
        ReturnPreviouseInput();
        return;
      }

      foreach (var c in text)
      {
        if (!Uri.IsHexDigit(c))
        {
          //16進数でない場合
          ReturnPreviouseInput();
          return;
        }
      }

      // Cannot overflow: the checks above limit the text to one or two hexadecimal digits.
      int tmp = Convert.ToInt32(text, 16);

      //decimal型に変換
      decimal parsed;
      if (decimal.TryParse(tmp.ToString(), NumberStyle, NumberFormatInfo, out parsed))
      {
        // Not valid if decimal character existing on the condition that the number of decimal place is zero.
        if (DecimalPlaces == 0 && text.Contains(NumberFormatInfo.NumberDecimalSeparator))
        {
          ReturnPreviouseInput();
          return;
        }

        // Changing to the number is OK when the number can be parsed.
        _lastInput = text;
        // Only records the pending value. Value itself changes on Return, on an arrow step or when
        // focus is lost.
        _inputValue = parsed;
      }
      else
      {
        ReturnPreviouseInput();
      }
    }

    /// <summary>
    /// Event handler for TextBox Up/Down key down event
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="e">Key event arguments</param>
    private void OnTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
    {
      switch (e.Key)
      {
        case Key.Up:
          if (InterceptArrowKeys)
          {
            OnIncrease();
          }

          // Up and Down are consumed even when InterceptArrowKeys is false, so the arrow keys
          // never move the caret inside the text box.
          e.Handled = true;
          break;
        case Key.Down:
          if (InterceptArrowKeys)
          {
            OnDecrease();
          }
          e.Handled = true;
          break;
        case Key.Return:
          // Return commits and reformats. For example, typing "a" becomes "0A".
          UpdateValue();
          UpdateText();
          e.Handled = true;
          break;
      }
    }

    /// <summary>
    /// Updates the Text field to reflect the current Value.
    /// </summary>
    internal void UpdateText()
    {
      ((NumberFormatInfo)NumberFormatInfo.Clone()).NumberGroupSeparator = string.Empty;
      // The cast drops the fraction toward zero, so 10.7 shows as "0A". Values up to 255 give
      // exactly two upper-case digits.
      var setValue = ((int)Value).ToString("X2");
      if (_textBox != null)
      {
        // _lastInput is set before Text so that the TextChanged raised by the next line, or a
        // later rejected keystroke, falls back to this formatted text.
        _lastInput = setValue;
        _textBox.Text = setValue;
      }
    }

    /// <summary>
    /// Updates the Value to reflect current Text.
    /// </summary>
    internal void UpdateValue()
    {
      // Only commits when the typed value differs from Value. UpdateText rewrites the text box,
      // which re-enters OnTextBoxTextChanged and sets _inputValue back to the shown value, so an
      // untouched box changes nothing here.
      if (_inputValue != Value)
      {
        // Snaps the typed value to the nearest multiple of Increment before clamping. Math.Round
        // on decimal rounds halves to even: typed "1A" is 26, and with Increment 4 that gives 26 /
        // 4 = 6.5, then 6, then 24.
        var value = Math.Round(_inputValue / Increment) * Increment;
        Value = (decimal)CoerceValue(this, value);
      }
    }

    /// <summary>
    /// Returns previous value when the input is invalid.
    /// </summary>
    private void ReturnPreviouseInput()
    {
      var selectionLength = _textBox.SelectionLength;
      var selectionStart = _textBox.SelectionStart;
      // Restores the last accepted text. The caret moves back one position, since the rejected
      // edit is taken to have added one character at the old caret position.
      _textBox.Text = _lastInput;
      _textBox.SelectionStart = selectionStart == 0 ? 0 : selectionStart - 1;
      _textBox.SelectionLength = selectionLength;
    }

    #endregion
    #region プロパティ

    /// <summary>
    /// Gets the text shown in the text box.
    /// </summary>
    public string ContentText
    {
      get
      {
        // Null until a template with a "textbox" part has been applied.
        return _textBox?.Text;
      }
    }

    /// <summary>
    /// Gets or sets the value of this instance.
    /// </summary>
    [Category("共通")]
    public decimal Value
    {
      get { return (decimal)GetValue(ValueProperty); }
      set { SetValue(ValueProperty, value); }
    }

    /// <summary>
    /// Gets or sets the minimum of this instance.
    /// </summary>
    [Category("共通")]
    public decimal Minimum
    {
      get { return (decimal)GetValue(MinimumProperty); }
      set { SetValue(MinimumProperty, value); }
    }

    /// <summary>
    /// Gets or sets the maximum of this instance.
    /// </summary>
    [Category("共通")]
    public decimal Maximum
    {
      get { return (decimal)GetValue(MaximumProperty); }
      set { SetValue(MaximumProperty, value); }
    }

    /// <summary>
    /// Gets or sets the increment of this instance.
    /// </summary>
    [Category("共通")]
    public decimal Increment
    {
      get { return (decimal)GetValue(IncrementProperty); }
      set { SetValue(IncrementProperty, value); }
    }

    /// <summary>
    /// Gets or sets the decimal places for this instance.
    /// </summary>
    [Category("共通")]
    public int DecimalPlaces
    {
      get { return (int)GetValue(DecimalPlacesProperty); }
      set { SetValue(DecimalPlacesProperty, value); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether to intercept arrow key events.
    /// </summary>
    [Category("共通")]
    public bool InterceptArrowKeys
    {
      get { return (bool)GetValue(InterceptArrowKeysProperty); }
      set { SetValue(InterceptArrowKeysProperty, value); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the spinner is read only.
    /// </summary>
    [Category("共通")]
    public bool IsReadOnly
    {
      get { return (bool)GetValue(IsReadOnlyProperty); }
      set { SetValue(IsReadOnlyProperty, value); }
    }

    /// <summary>
    /// Gets or sets the NumberFormatInfo used to format decimal value.
    /// </summary>
    [Category("共通")]
    public NumberFormatInfo NumberFormatInfo
    {
      get { return (NumberFormatInfo)GetValue(NumberFormatInfoProperty); }
      set { SetValue(NumberFormatInfoProperty, value); }
    }

    #endregion
    #region フィールド
    /// <summary>
    /// Initializes the ValueChanged event.
    /// </summary>
    public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
      "ValueChanged",
      RoutingStrategy.Bubble,
      typeof(RoutedPropertyChangedEventHandler<decimal>),
      typeof(SpinnerForHex));

    /// <summary>
    /// Initializes the ValueProperty.
    /// </summary>
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
      "Value",
      typeof(decimal),
      typeof(SpinnerForHex),
      new FrameworkPropertyMetadata(
        decimal.Zero,
        FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
        OnValueChanged,
        CoerceValue));

    /// <summary>
    /// Initializes the MinimumProperty.
    /// </summary>
    public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
      "Minimum",
      typeof(decimal),
      typeof(SpinnerForHex),
      new FrameworkPropertyMetadata(
        DefaultMinimum,
        OnMinimumChanged,
        CoerceMinimum));

    /// <summary>
    /// Initializes the MaximumProperty.
    /// </summary>
    public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
      "Maximum",
      typeof(decimal),
      typeof(SpinnerForHex),
      new FrameworkPropertyMetadata(DefaultMaximum, OnMaximumChanged, CoerceMaximum));

    /// <summary>
    /// Initializes the IncrementProperty.
    /// </summary>
    public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register(
      "Increment",
      typeof(decimal),
      typeof(SpinnerForHex),
      new FrameworkPropertyMetadata(DefaultIncrement, OnIncrementChanged, CoerceIncrement),
      ValidateIncrement);

    /// <summary>
    /// Initializes the DecimalPlacesProperty.
    /// </summary>
    public static readonly DependencyProperty DecimalPlacesProperty = DependencyProperty.Register(
      "DecimalPlaces",
      typeof(int),
      typeof(SpinnerForHex),
      new FrameworkPropertyMetadata(DefaultDecimalPlaces, OnDecimalPlacesChanged),
      ValidateDecimalPlaces);

    /// <summary>
    /// Initializes the InterceptArrowKeysProperty.
    /// </summary>
    public static readonly DependencyProperty InterceptArrowKeysProperty = DependencyProperty.Register(
      "InterceptArrowKeys",
      typeof(bool),
      typeof(SpinnerForHex),
      new FrameworkPropertyMetadata(true));

    /// <summary>
    /// Initializes the IsReadOnlyProperty.
    /// </summary>
    public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
      "IsReadOnly",
      typeof(bool),
      typeof(SpinnerForHex),
      new FrameworkPropertyMetadata(false, OnIsReadOnlyChanged));

    /// <summary>
    /// Initializes the NumberFormatInfoProperty.
    /// </summary>
    public static readonly DependencyProperty NumberFormatInfoProperty = DependencyProperty.Register(
      "NumberFormatInfo",
      typeof(NumberFormatInfo),
      typeof(SpinnerForHex),
      new FrameworkPropertyMetadata(NumberFormatInfo.CurrentInfo.Clone(), OnNumberFormatInfoChanged));

    /// <summary>
    /// Initializes the IncreaseCommand.
    /// </summary>
    public static readonly RoutedCommand IncreaseCommand = new RoutedCommand(
      "IncreaseCommand", typeof(SpinnerForHex));

    /// <summary>
    /// Initializes the DecreaseCommand.
    /// </summary>
    public static readonly RoutedCommand DecreaseCommand = new RoutedCommand(
      "DecreaseCommand", typeof(SpinnerForHex));

    /// <summary>
    /// Initializes default minimum.
    /// </summary>
    private const decimal DefaultMinimum = 0;

    /// <summary>
    /// Initializes default maximum.
    /// </summary>
    private const decimal DefaultMaximum = 100;

    /// <summary>
    /// Initializes default increment.
    /// </summary>
    private const decimal DefaultIncrement = 1;

    /// <summary>
    /// Initializes default decimal places.
    /// </summary>
    private const int DefaultDecimalPlaces = 0;

    /// <summary>
    /// Initializes the number style.
    /// </summary>
    private const NumberStyles NumberStyle =
      NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;

    /// <summary>
    /// Initializes the input value.
    /// </summary>
    private decimal _inputValue;

    /// <summary>
    /// Initializes the last text.
    /// </summary>
    private string _lastInput;

    /// <summary>
    /// Initializes the textbox part.
    /// </summary>
    private TextBox _textBox;

    #endregion
  }
}
