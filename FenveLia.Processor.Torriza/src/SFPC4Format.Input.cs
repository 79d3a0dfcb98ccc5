namespace FenveLia.Processor.Torriza
{
	public unsafe partial class SFPC4InputFormatStatus
	{
		/// <summary>
		/// Input n of the SFP status block: its format record, TRS error word and reset word.
		/// </summary>
		internal SFPC4InputFormatStatus(CoreParameter core, FA96SFPC4_STAT* status, TORRIZA_TRIGGER_V2* trigger, int index)
			: base(&status->Stat_SFPC4_InputFormat[index])
		{
			core_ = core;
			status_ = status;
			trigger_ = trigger;
			index_ = index;
		}
	}
}
