/*
 * Wraps the output settings of one FS line and keeps one AudioMuxModel per Mux entry, each created
 * in the constructor with its position as index. Refresh just forwards to each of them, so the
 * list length stays as it was at construction.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output
{
	/// <summary>
	///     エンベデット設定
	/// </summary>
	public class EmbeddedOutModel : ModelBase<AudioFsOutputSettings>
	{
		/// <summary>
		///     コンストラクタ
		/// </summary>
		/// <param name="control">FSのコントロール</param>
		/// <param name="index">ラインインデックス</param>
		public EmbeddedOutModel(AudioFsOutputSettings control, ProcessorLines? index = null)
			: base(control, index)
		{
			Muxes = new List<AudioMuxModel>(
				Enumerable.Range(0, control.Mux.Count)
					.Select(i => new AudioMuxModel(control.Mux[i], i)));
		}

		#region インスタンス : プロパティ

		/// <summary>
		///     MUXの設定
		/// </summary>
		public List<AudioMuxModel> Muxes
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
			Muxes.ForEach(item => item.Refresh());
		}

		#endregion
	}
}
