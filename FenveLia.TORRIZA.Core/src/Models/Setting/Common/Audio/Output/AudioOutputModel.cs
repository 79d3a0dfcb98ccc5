/*
 * Models the audio output settings of an AudioProcessor by wrapping its parts in child models: one
 * embedded model each for FS1 and FS2, one HDMI group model per HDMI entry, and an option model.
 * Children are built once in the constructor, so their counts follow the processor at that time.
 * Refresh pulls current state from the processor down through every child. The HDMI output flag is
 * written back to the processor when set.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output
{
	/// <summary>
	///     OUTPUT設定
	/// </summary>
	public class AudioOutputModel : ModelBase<AudioProcessor>
	{
		#region フィールド

		private bool _hdmiOutputEnable;

		#endregion

		/// <summary>
		///     コンストラクタ
		/// </summary>
		/// <param name="control">ウベラーコントロール</param>
		/// <param name="index">ラインインデックス</param>
		public AudioOutputModel(AudioProcessor control, ProcessorLines? index = null)
			: base(control, index)
		{
			Embeddeds = new Dictionary<ProcessorLines, EmbeddedOutModel>()
				{
					{ProcessorLines.FS1, new EmbeddedOutModel(control.Fs1Output)},
					{ProcessorLines.FS2, new EmbeddedOutModel(control.Fs2Output)}
				};
			HdmiGroups = new List<HdmiGroupSelectItemModel>(
				Enumerable.Range(0, control.HDMI.Count)
					.Select(i => new HdmiGroupSelectItemModel(control.HDMI[i], i)));
			Option = new OptionOutModel(control);
		}

		#region インスタンス : プロパティ

		/// <summary>
		///     FS1/FS2の設定
		/// </summary>
		public Dictionary<ProcessorLines, EmbeddedOutModel> Embeddeds
		{
			get;
		}

		/// <summary>
		///     HDMI出力Enable
		/// </summary>
		public bool HdmiOutputEnable
		{
			get => _hdmiOutputEnable;
			set
			{
				// SetProperty returns true only when the value changes, so the processor is
				// written only then; during Refresh this writes back the value just read.
				if (SetProperty(ref _hdmiOutputEnable, value))
				{
					Control.HdmiAudioOutEnable = value;
				}
			}
		}

		/// <summary>
		///     HDMI出力グループの設定
		/// </summary>
		public List<HdmiGroupSelectItemModel> HdmiGroups
		{
			get;
		}

		/// <summary>
		///     OPTIONの設定
		/// </summary>
		public OptionOutModel Option
		{
			get;
		}

		#endregion

		#region インスタンス : メソッド

		/// <summary>
		///     最新の状態に更新する
		/// </summary>
		public override void Refresh()
		{
			Embeddeds.ForEach(item => item.Value.Refresh());
			HdmiGroups.ForEach(item => item.Refresh());
			HdmiOutputEnable = Control.HdmiAudioOutEnable;
			Option.Refresh();
		}

		#endregion
	}
}
