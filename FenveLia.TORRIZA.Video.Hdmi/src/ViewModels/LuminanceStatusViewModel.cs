/*
 * Shows four luminance metadata values (display max and min luminance, MaxFall, MaxCll) for either
 * the input or the output HDMI terminal, chosen by the SelectId navigation parameter. Each value
 * is bound two-way to the matching integer in both the input and the output metadata models. For
 * each value, a string property shows the selected terminal's number, and a bool marks it valid. A
 * value is valid only when the terminal is supported and the value is nonzero; supported means
 * embedded metadata was detected on input, or the output mode is not Disable. Changing Id
 * re-evaluates every combined property.
 */
using System;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Video.Hdmi.Constants;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    public class LuminanceStatusViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Defaults to Input. OnNavigatedTo replaces it, and every display and validity property is
        /// recomputed through IsInput.
        /// </summary>
        private IReactiveProperty<SelectId> Id { get; } = new ReactivePropertySlim<SelectId>(SelectId.Input);

        public IReadOnlyReactiveProperty<string> DispLumiMax { get; }

        public IReadOnlyReactiveProperty<string> DispLumiMin { get; }

        public IReadOnlyReactiveProperty<string> MaxFall { get; }

        public IReadOnlyReactiveProperty<string> MaxCll { get; }

        public IReadOnlyReactiveProperty<bool> IsValidDispLumiMax { get; }

        public IReadOnlyReactiveProperty<bool> IsValidDispLumiMin { get; }

        public IReadOnlyReactiveProperty<bool> IsValidMaxFall { get; }

        public IReadOnlyReactiveProperty<bool> IsValidMaxCll { get; }

        public LuminanceStatusViewModel()
        {
            var inputStatus = StatusModel.Common.VideoTerminalsStatus.InHdmiMeta;
            var outputStatus = StatusModel.Common.VideoTerminalsStatus.OutHdmiMeta;

            var IsInput = Id.ObserveProperty(m => m.Value)
                                     .Select(val => val == SelectId.Input)
                                     .ToReadOnlyReactivePropertySlim()
                                     .AddTo(Disposable);

            var IsEmbedded = inputStatus.ObserveProperty(m => m.Status)
                                        .Select(val => val == HdmiMetadataDetection.Emb)
                                        .ToReadOnlyReactivePropertySlim()
                                        .AddTo(Disposable);

            // Overwrite is only the starting value before the first observed output mode.
            var Mode = outputStatus.ObserveProperty(m => m.Out)
                                   .ToReadOnlyReactivePropertySlim(HdmiMetadataOutput.Overwrite)
                                   .AddTo(Disposable);
            
            // For input, the terminal is supported when the detection status is Emb, and Mode is
            // ignored. For output, it is supported for any mode except Disable. So output with
            // Overwrite gives true, and output with Disable gives false.
            var IsSupported = IsEmbedded.CombineLatest(IsInput, Mode, (det, input, mode) =>
            {
                return ((input) ? det : (mode != HdmiMetadataOutput.Disable));
            })
                                           .ToReadOnlyReactivePropertySlim()
                                           .AddTo(Disposable);

            // Two-way binding to the model integer: reading widens int to decimal unchanged, and
            // writing back truncates, so 12.7 stores 12. The input and output models each get
            // their own four bound properties.
            var intDispLumiMax = inputStatus.ToReactivePropertyAsSynchronized(m => m.DispLumiMax,
                                                                              Convert,
                                                                              ConvertBack,
                                                                              ignoreValidationErrorValue: false)
                                            .AddTo(Disposable);

            // DispLumiMin is held in units of 0.0001, so it uses the scaled converters: a stored
            // 50 reads as 0.005.
            var intDispLumiMin = inputStatus.ToReactivePropertyAsSynchronized(m => m.DispLumiMin,
                                                                              ConvertForDispLumiMin,
                                                                              ConvertBackForDispLumiMin,
                                                                              ignoreValidationErrorValue: false)
                                            .AddTo(Disposable);

            var intMaxFall = inputStatus.ToReactivePropertyAsSynchronized(m => m.MaxFall,
                                                                          Convert,
                                                                          ConvertBack,
                                                                          ignoreValidationErrorValue: false)
                                        .AddTo(Disposable);

            var intMaxCll = inputStatus.ToReactivePropertyAsSynchronized(m => m.MaxCll,
                                                                         Convert,
                                                                         ConvertBack,
                                                                         ignoreValidationErrorValue: false)
                                       .AddTo(Disposable);

            // Output-terminal counterparts, using the same converters as their input twins so that
            // both sides compare in the same units.
            var outDispLumiMax = outputStatus.ToReactivePropertyAsSynchronized(m => m.DispLumiMax,
                                                                               Convert,
                                                                               ConvertBack,
                                                                               ignoreValidationErrorValue: false)
                                             .AddTo(Disposable);

            var outDispLumiMin = outputStatus.ToReactivePropertyAsSynchronized(m => m.DispLumiMin,
                                                                               ConvertForDispLumiMin,
                                                                               ConvertBackForDispLumiMin,
                                                                               ignoreValidationErrorValue: false)
                                             .AddTo(Disposable);

            var outMaxFall = outputStatus.ToReactivePropertyAsSynchronized(m => m.MaxFall,
                                                                           Convert,
                                                                           ConvertBack,
                                                                           ignoreValidationErrorValue: false)
                                         .AddTo(Disposable);

            var outMaxCll = outputStatus.ToReactivePropertyAsSynchronized(m => m.MaxCll,
                                                                          Convert,
                                                                          ConvertBack,
                                                                          ignoreValidationErrorValue: false)
                                        .AddTo(Disposable);

            // Each validity flag combines the terminal, the support state and both terminal
            // values. It first emits once all four sources have a value, then on any change to any
            // of them.
            IsValidDispLumiMax = IsInput.CombineLatest(IsSupported, intDispLumiMax, outDispLumiMax,
                                                       (terminal, emb, input, output) =>
                                                       {
                                                           return IsStatusValid(terminal, emb, input, output);
                                                       })
                                        .ToReadOnlyReactivePropertySlim()
                                        .AddTo(Disposable);

            IsValidDispLumiMin = IsInput.CombineLatest(IsSupported, intDispLumiMin, outDispLumiMin,
                                                       (terminal, emb, input, output) =>
                                                       {
                                                           return IsStatusValid(terminal, emb, input, output);
                                                       })
                                        .ToReadOnlyReactivePropertySlim()
                                        .AddTo(Disposable);

            IsValidMaxFall = IsInput.CombineLatest(IsSupported, intMaxFall, outMaxFall,
                                                   (terminal, emb, input, output) =>
                                                   {
                                                       return IsStatusValid(terminal, emb, input, output);
                                                   })
                                    .ToReadOnlyReactivePropertySlim()
                                    .AddTo(Disposable);

            IsValidMaxCll = IsInput.CombineLatest(IsSupported, intMaxCll, outMaxCll,
                                                  (terminal, emb, input, output) =>
                                                  {
                                                      return IsStatusValid(terminal, emb, input, output);
                                                  })
                                   .ToReadOnlyReactivePropertySlim()
                                   .AddTo(Disposable);

            // Display strings take the selected terminal's value. DispLumiMin passes doubles, so
            // it uses the four-decimal overload; the other three use the decimal one.
            DispLumiMax = IsInput.CombineLatest(intDispLumiMax, outDispLumiMax, (terminal, input, output) =>
                                 {
                                     return ChooseDisplayStatus(terminal, input, output);
                                 })
                                 .ToReadOnlyReactivePropertySlim()
                                 .AddTo(Disposable);
            DispLumiMin = IsInput.CombineLatest(intDispLumiMin, outDispLumiMin, (terminal, input, output) =>
                                 {
                                     return ChooseDisplayStatus(terminal, input, output);
                                 })
                                 .ToReadOnlyReactivePropertySlim()
                                 .AddTo(Disposable);
            MaxFall = IsInput.CombineLatest(intMaxFall, outMaxFall, (terminal, input, output) =>
                                 {
                                     return ChooseDisplayStatus(terminal, input, output);
                                 })
                                 .ToReadOnlyReactivePropertySlim()
                                 .AddTo(Disposable);
            MaxCll = IsInput.CombineLatest(intMaxCll, outMaxCll, (terminal, input, output) =>
                                 {
                                     return ChooseDisplayStatus(terminal, input, output);
                                 })
                                 .ToReadOnlyReactivePropertySlim()
                                 .AddTo(Disposable);
        }
                
        /// <summary>
        /// Returns false whenever the terminal is unsupported. Otherwise it returns true only if
        /// the selected terminal's value differs from default(T), which is zero for these numbers.
        /// For example, with input selected, supported, input 1000 and output 0, the result is
        /// true; with output selected and the same values, it is false.
        /// </summary>
        private static bool IsStatusValid<T>(bool isInput, bool isEmbedded, T input, T output) where T : struct, IEquatable<T>
        {
            if (isEmbedded)
            {
                var status = (isInput) ? input : output;
                return !default(T).Equals(status);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Formats with the current culture and no fixed precision, so 1000 becomes "1000".
        /// </summary>
        private static string ChooseDisplayStatus(bool isInput, decimal input, decimal output)
        {
            return ((isInput) ? input : output).ToString();
        }

        /// <summary>
        /// Always four decimals, so 0.005 becomes "0.0050" and 1 becomes "1.0000". The decimal
        /// separator follows the current culture.
        /// </summary>
        private static string ChooseDisplayStatus(bool isInput, double input, double output)
        {
            return ((isInput) ? input : output).ToString("0.0000");
        }

        /// <summary>
        /// Scales the stored integer by 0.0001, so 12345 becomes about 1.2345.
        /// </summary>
        private static double ConvertForDispLumiMin(int value)
        {
            return value * 0.0001;
        }

        /// <summary>
        /// Inverse of the scaling above. The cast truncates toward zero instead of rounding, so
        /// 1.23456 stores 12345.
        /// </summary>
        private static int ConvertBackForDispLumiMin(double value)
        {
            return (int)(value * 10000);
        }

        /// <summary>
        /// Plain widening. Every int fits in a decimal exactly.
        /// </summary>
        private static decimal Convert(int value)
        {
            return value;
        }

        /// <summary>
        /// Truncates toward zero, so -3.9 becomes -3.
        /// </summary>
        private static int ConvertBack(decimal value)
        {
            return (int)value;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The cast throws if "index" is missing or not a SelectId. Setting Id re-evaluates all
            // display and validity properties.
            Id.Value = (SelectId)navigationContext.Parameters["index"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Reuses this instance only when the requested terminal matches, so input and output
            // each get their own view model.
            return Id.Value == (SelectId)navigationContext.Parameters["index"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
