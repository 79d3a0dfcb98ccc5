/*
 * Builds one model tree over an audio processor control. The constructor creates twelve child
 * models and exposes them as get-only properties. Input, OutputDelay and Output are given the
 * whole processor; each of the others is given one of its sub-controls. Because the properties are
 * get-only, the children are never replaced, so anything bound to them stays attached across
 * refreshes. The index given to this model goes only to the base; every child is built without
 * one.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.ExtRemap;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.InputDelay;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Remap;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Src;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.System;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio
{
    public class CommonAudioSettingModel : ModelBase<FenveLia.Processor.Torriza.AudioProcessor>
    {
        public CommonAudioSettingModel(FenveLia.Processor.Torriza.AudioProcessor control, ProcessorLines? index = null) : 
            base(control, index)
        {
            // Each child is built once here. A child added to the properties must also be added to
            // Refresh below, or this model never refreshes it.
            Input              = new AudioInputModel(control);
            System             = new AudioSystemModel(control.AudioSystem);
            Source             = new AudioSourceModel(control.SourceSelects);
            InputDelay         = new InputDelayModel(control.InputDelay);
            SampleRate         = new SampleRateConvertModel(control.SRC);
            Remap              = new RemapModel(control.Mapping);
            ExtRemap           = new ExtRemapModel(control.ExtMapping);
            Gain               = new GainModel(control.Gain);
            OutputDelay        = new OutputDelayModel(control);
            Output             = new AudioOutputModel(control);
            AnalogSystem       = new AnalogAudioSystemModel(control.AnalogSystem);
            DanteSystem        = new DanteAudioSystemModel(control.DanteSystem);
        }

        /// <summary>
        /// Forwards to all twelve children in the same order as the constructor. Each child reloads
        /// only from its own control.
        /// </summary>
        public override void Refresh()
        {
            Input.Refresh();
            System.Refresh();
            Source.Refresh();
            InputDelay.Refresh();
            SampleRate.Refresh();
            Remap.Refresh();
            ExtRemap.Refresh();
            Gain.Refresh();
            OutputDelay.Refresh();
            Output.Refresh();
            AnalogSystem.Refresh();
            DanteSystem.Refresh();
        }

        #pragma warning disable IDE0060 // 未使用のパラメーターを削除します

        public AudioInputModel Input { get; }

        public AudioSystemModel System { get; }

        public AudioSourceModel Source { get; }

        public InputDelayModel InputDelay { get; }

        public SampleRateConvertModel SampleRate { get; }
        
        public RemapModel Remap { get; }

        public ExtRemapModel ExtRemap { get; }

        public GainModel Gain { get; }
        
        public OutputDelayModel OutputDelay { get; }

        public AudioOutputModel Output { get; }

        public AnalogAudioSystemModel AnalogSystem { get; }

        public DanteAudioSystemModel DanteSystem { get; }

        #pragma warning restore IDE0060 // 未使用のパラメーターを削除します
    }
}
