/*
 * Builds the view model for one polarity channel from a flat channel index. The index is first
 * split into a category and a channel within it. These pick the setting model whose Polarity the
 * button observes and writes, and they also form the label text. For AES and option AES channels,
 * InputEnabled follows the TerminalIO of the terminal serving the channel, while embedded channels
 * are always enabled.
 */
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    public class PolarityItemContentViewModel : ViewModelBase
    {
        #region Properties
        /// <summary>
        /// Category and Channel are set once by Index2Category and serve as plain storage for the
        /// constructor.
        /// </summary>
        private IReactiveProperty<AudioCategory> Category { get; } = new ReactivePropertySlim<AudioCategory>();
        private IReactiveProperty<int> Channel { get; } = new ReactivePropertySlim<int>();
        public IReactiveProperty<string> Label { get; } = new ReactivePropertySlim<string>();
        public StatefulButtonViewModel<Polarity> Polarity { get; }
        public IReactiveProperty<bool> InputEnabled { get; }
        #endregion

        #region Constructors
        /// <summary>
        /// channelIndex is the flat index: Embedded1 channels first, then Embedded2, Aes and OptAes.
        /// Index2Category must run first, because the label and the switch both read Category and
        /// Channel.
        /// </summary>
        public PolarityItemContentViewModel(int channelIndex)
        {
            Index2Category(channelIndex);

            Label.Value = $"Ch.{Channel.Value + 1,2:D}"; // "Ch. 1", "Ch. 2", ... , "Ch.10", "Ch.11", ...

            switch (Category.Value)
            {
                case AudioCategory.Embedded1:
                {
                    // Embedded1 reads the FS1 processor line's embedded settings and Embedded2
                    // below reads FS2; Channel is the position within that line's Polarities.
                    var model = SettingModel.Common.Audio.Input.Embeddeds[ProcessorLines.FS1].Polarities[Channel.Value];
                    Polarity = new StatefulButtonViewModel<Polarity>(model.ObserveProperty(m => m.Polarity, isPushCurrentValueAtFirst: true),
                                                                     value => model.Polarity = value);
                    // Embedded inputs have no terminal direction, so their input state is a
                    // constant true.
                    InputEnabled = new ReactivePropertySlim<bool>(true);
                    break;
                }
                case AudioCategory.Embedded2:
                {
                    var model = SettingModel.Common.Audio.Input.Embeddeds[ProcessorLines.FS2].Polarities[Channel.Value];
                    Polarity = new StatefulButtonViewModel<Polarity>(model.ObserveProperty(m => m.Polarity, isPushCurrentValueAtFirst: true),
                                                                     value => model.Polarity = value);
                    InputEnabled = new ReactivePropertySlim<bool>(true);
                    break;
                }
                case AudioCategory.Aes:
                {
                    var model    = SettingModel.Common.Audio.Input.Aes.Polarities[Channel.Value];
                    Polarity = new StatefulButtonViewModel<Polarity>(model.ObserveProperty(m => m.Polarity, isPushCurrentValueAtFirst: true),
                                                                     value => model.Polarity = value);
                    // Channel2Terminal picks the terminal; for example, AES channel 5 maps to
                    // terminal 1 and channel 2 to terminal 0.
                    var terminal = SettingModel.Common.Audio.Input.Aes.Terminals[Channel2Terminal(Channel.Value)];
                    // True only while that terminal is set to Input; the subscription is added to
                    // Disposable, so it ends when this view model is disposed.
                    InputEnabled = terminal.ObserveProperty(m => m.TerminalIO).Select(val => val == AesTerminalIO.Input).ToReactiveProperty().AddTo(Disposable);
                    break;
                }
                case AudioCategory.OptAes:
                {
                    var model    = SettingModel.Common.Audio.Input.Option.Aes.Polarities[Channel.Value];
                    Polarity = new StatefulButtonViewModel<Polarity>(model.ObserveProperty(m => m.Polarity, isPushCurrentValueAtFirst: true),
                                                                     value => model.Polarity = value);
                    var terminal = SettingModel.Common.Audio.Input.Option.Aes.Terminals[Channel2Terminal(Channel.Value)];
                    // Same as the Aes case, but against the option card's AES terminals and
                    // polarities.
                    InputEnabled = terminal.ObserveProperty(m => m.TerminalIO).Select(val => val == AesTerminalIO.Input).ToReactiveProperty().AddTo(Disposable);
                    break;
                }
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(Channel.Value), Channel.Value, null);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Channels 0 to 3 belong to terminal 0 and every other channel to terminal 1, so only two
        /// terminals are ever indexed.
        /// </summary>
        private int Channel2Terminal(int channel) => 0 <= channel && channel <= 3 ? 0 : 1;

        /// <summary>
        /// Each branch tests the running total of the category sizes and subtracts the sizes before
        /// it. Example: index Embedded1Max + Embedded2Max + 3 fails the first two tests, passes the
        /// third, and yields Aes with Channel 3. An index at or beyond the sum of all four sizes
        /// throws.
        /// </summary>
        private void Index2Category(int index)
        {
            // ReSharper disable once ConvertIfStatementToReturnStatement
            if (index < AudioConstants.Embedded1Max)
            {              // 0..
                Category.Value = AudioCategory.Embedded1;
                Channel.Value = index;
            }
            else if (index < AudioConstants.Embedded1Max + AudioConstants.Embedded2Max)
            {
                Category.Value = AudioCategory.Embedded2;
                Channel.Value = index - AudioConstants.Embedded1Max;
            }
            else if (index < AudioConstants.Embedded1Max + AudioConstants.Embedded2Max + AudioConstants.AesMax)
            {
                Category.Value = AudioCategory.Aes;
                Channel.Value = index - AudioConstants.Embedded1Max - AudioConstants.Embedded2Max;
            }
            else if (index < AudioConstants.Embedded1Max + AudioConstants.Embedded2Max + AudioConstants.AesMax + AudioConstants.OptionMax)
            {
                Category.Value = AudioCategory.OptAes;
                Channel.Value = index - AudioConstants.Embedded1Max - AudioConstants.Embedded2Max - AudioConstants.AesMax;
            }
            else
            {              // Out of index
                throw new System.ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }
        #endregion
    }
}
