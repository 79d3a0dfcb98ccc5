/*
 * Builds the resize page's bindings for one converter setting model: two combo boxes for output
 * aspect, two state buttons, and sliders for size, position and crop. Each control reads its model
 * property through ObserveProperty or a synchronized reactive property and writes back through a
 * callback, and position and crop writes pass the status model's maxima to the model's Calc
 * methods. Only the two synchronized properties behind the combo boxes and the ScalingEnable
 * projection are registered in Disposable, so those are what Dispose releases.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Core.Models.Status.Individual;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    /// <summary>
    ///     リサイズコンテンツのViewModelクラス
    /// </summary>
    public class ResizeContentViewModel : IDisposable
    {
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="baseModel">設定モデル</param>
        /// <param name="status">ステータスモデル</param>
        public ResizeContentViewModel(IndividualConverterSettingModel baseModel, ConverterStatusModel status)
        {
            // Created before any binding so every AddTo below has a container to register into.
            Disposable = new CompositeDisposable();

            // The aspect object is captured once, so all bindings here stay tied to this instance
            // even if the setting model later holds a different one.
            var aspect = baseModel.Aspect;
            // Only values whose filters lack "NotImpl" become items, each shown by its alias; the
            // query is lazy and runs when ComboBoxViewModel enumerates it.
            var sdOutputList = EnumHelper.GetCollection<HdToSdAspect>()
                .Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl"))
                .Select(element => new ComboBoxItemViewModel<HdToSdAspect>
                {
                    Index = element,
                    Display = EnumHelper.GetEnumAlias(element)
                });

            // The synchronized property is two-way: a model change updates the selection, and a
            // new selection is written back to the model's SdOutput.
            SdOutput = new ComboBoxViewModel<HdToSdAspect>(sdOutputList,
                aspect.ToReactivePropertyAsSynchronized(m => m.SdOutput).AddTo(Disposable));

            // Same filtering and alias display as the SD list, applied to the SD-to-HD values.
            var hdOutputList = EnumHelper.GetCollection<SdToHdAspect>()
                .Where(val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl"))
                .Select(element => new ComboBoxItemViewModel<SdToHdAspect>
                {
                    Index = element,
                    Display = EnumHelper.GetEnumAlias(element)
                });

            HdOutput = new ComboBoxViewModel<SdToHdAspect>(hdOutputList,
                aspect.ToReactivePropertyAsSynchronized(m => m.HdOutput).AddTo(Disposable));

            // The button follows the model's SdInput and writes a chosen value straight to it,
            // with no check in between.
            SdInput = new StatefulButtonViewModel<SdInputAspect>(aspect.ObserveProperty(m => m.SdInput),
                value => { aspect.SdInput = value; });

            Scaling = new StatefulButtonViewModel<ScalingEnable>(aspect.ObserveProperty(m => m.Scaling),
                value => { aspect.Scaling = value; });

            // True only while Scaling equals Enable, false for any other value; the type is
            // written as Enums.Video.ScalingEnable because inside this class the bare name
            // resolves to the property of the same name.
            ScalingEnable = aspect.ObserveProperty(m => m.Scaling)
                .Select(val => val == Enums.Video.ScalingEnable.Enable)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Size sliders use Coef 0.1 while position and crop sliders use 1, and their callbacks
            // assign the value directly to the size model.
            var size = aspect.Size;
            HSize = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = size.ObserveProperty(m => m.Horizontal),
                Callback = value => { size.Horizontal = value; },
                Reset = size.ResetH
            });

            VSize = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 0.1,
                Property = size.ObserveProperty(m => m.Vertical),
                Callback = value => { size.Vertical = value; },
                Reset = size.ResetV
            });

            var position = aspect.Position;
            // Position writes go through CalcH and CalcV with the status model's maximum, read on
            // each change because the lambda captures status rather than the value.
            HPosition = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                Property = position.ObserveProperty(m => m.Horizontal),
                Callback = value => { position.CalcH(value, status.MaxPositionH); },
                Reset = position.ResetH
            });

            VPosition = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                Property = position.ObserveProperty(m => m.Vertical),
                Callback = value => { position.CalcV(value, status.MaxPositionV); },
                Reset = position.ResetV
            });

            var crop = aspect.Crop;
            // Left and Right crops share MaxCropH and Top and Bottom share MaxCropV, each limit
            // being read at the moment the slider changes.
            CropLeft = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                Property = crop.ObserveProperty(m => m.Left),
                Callback = value => { crop.CalcLeft(value, status.MaxCropH); },
                Reset = crop.ResetL
            });

            CropRight = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                Property = crop.ObserveProperty(m => m.Right),
                Callback = value => { crop.CalcRight(value, status.MaxCropH); },
                Reset = crop.ResetR
            });

            CropTop = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                Property = crop.ObserveProperty(m => m.Top),
                Callback = value => { crop.CalcTop(value, status.MaxCropV); },
                Reset = crop.ResetT
            });

            CropBottom = new VideoSliderViewModel(new VideoSliderViewModelConfig
            {
                Coef = 1,
                Property = crop.ObserveProperty(m => m.Bottom),
                Callback = value => { crop.CalcBottom(value, status.MaxCropV); },
                Reset = crop.ResetB
            });
        }

        /// <summary>
        ///     SDアスペクト選択
        /// </summary>
        public ComboBoxViewModel<HdToSdAspect> SdOutput { get; }

        /// <summary>
        ///     HDアスペクト選択
        /// </summary>
        public ComboBoxViewModel<SdToHdAspect> HdOutput { get; }

        /// <summary>
        ///     アスペクト入力補正
        /// </summary>
        public StatefulButtonViewModel<SdInputAspect> SdInput { get; }

        /// <summary>
        ///     拡大
        /// </summary>
        public StatefulButtonViewModel<ScalingEnable> Scaling { get; }

        /// <summary>
        ///     拡大有効
        /// </summary>
        public IReadOnlyReactiveProperty<bool> ScalingEnable { get; }

        /// <summary>
        ///     横サイズ
        /// </summary>
        public VideoSliderViewModel HSize { get; }

        /// <summary>
        ///     縦サイズ
        /// </summary>
        public VideoSliderViewModel VSize { get; }

        /// <summary>
        ///     横位置
        /// </summary>
        public VideoSliderViewModel HPosition { get; }

        /// <summary>
        ///     縦位置
        /// </summary>
        public VideoSliderViewModel VPosition { get; }

        /// <summary>
        ///     カットサイズ
        /// </summary>
        public VideoSliderViewModel CropLeft { get; }

        /// <summary>
        ///     カットサイズ
        /// </summary>
        public VideoSliderViewModel CropRight { get; }

        /// <summary>
        ///     カットサイズ
        /// </summary>
        public VideoSliderViewModel CropTop { get; }

        /// <summary>
        ///     カットサイズ
        /// </summary>
        public VideoSliderViewModel CropBottom { get; }

        /// <summary>
        ///     リソース解放
        /// </summary>
        public void Dispose()
        {
            // Ends the two synchronized combo box properties and the ScalingEnable subscription
            // registered in the constructor.
            Disposable?.Dispose();
        }

        /// <summary>
        ///     全リソース解放
        /// </summary>
        private CompositeDisposable Disposable { get; }
    }
}
