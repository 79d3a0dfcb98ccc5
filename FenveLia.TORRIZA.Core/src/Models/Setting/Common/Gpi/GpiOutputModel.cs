/*
 * Mirrors one GPI output's two level settings and its invert flag: Refresh pulls each value from
 * the GpiOutput, and each setter pushes a changed value back to it, so a refresh writes back only
 * the values that differ from the cached ones.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Gpi;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Gpi
{
	public class GpiOutputModel : ModelBase<GpiOutput>
	{
		public GpiOutputModel(GpiOutput control, string dbgMsg, int port, ProcessorLines? index = null) : base(control, index)
		{
			DbgMsg = dbgMsg + ":Output";
			// Port is stored one-based, so a zero-based port of 0 is exposed as Port 1.
			Port = port + 1;
		}

		public override void Refresh()
		{
			Level1 = Control.Level1;
			Level2 = Control.Level2;
			Invert = Control.Invert;
		}

		private string DbgMsg { get; }

		public int Port { get; }


		private GpiOutputFunction _level1;
		public GpiOutputFunction Level1
		{
			get => _level1;
			set
			{
				if (SetProperty(ref _level1, value))
				{
					Control.Level1 = value;

				}
			}
		}


		private int _level2;
		public int Level2
		{
			get => _level2;
			set
			{
				if (SetProperty(ref _level2, value))
				{
					Control.Level2 = value;

				}
			}
		}


		private GpiInvert _invert;
		public GpiInvert Invert
		{
			get => _invert;
			set
			{
				if (SetProperty(ref _invert, value))
				{
					Control.Invert = value;

				}
			}
		}
	}
}
