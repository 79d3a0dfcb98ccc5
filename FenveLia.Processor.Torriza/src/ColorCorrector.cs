/*
 * Maps a colour-correction parameter record onto typed properties. ColorCorrector hands out three
 * lazily created ColorCorrectionComponent views at byte offsets 0x0, 0x8 and 0x10. Each view
 * covers four shorts (Red, Green, Blue, Offset), so the three never overlap, and GammaRange at
 * 0x18 and GammaCurve at 0x1a follow directly after them. Components read shorts straight from
 * memory and write through CoreParameter.SetValue, using the same bounds and step on both sides.
 */
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// ColorCorrectionComponent SettingsChanged
	/// </summary>
	public sealed class ColorCorrectionComponent
	{
        private CoreParameter core;
        private unsafe TORRIZA_CC_PARAM_COLOR_V2* param;
        /// <summary>
        /// The step is passed to both Clip and SetValue for every field; each ColorCorrector view
        /// passes 1.
        /// </summary>
        private int step;

        internal unsafe ColorCorrectionComponent(CoreParameter core, TORRIZA_CC_PARAM_COLOR_V2* param, int step)
        {
            this.core = core;
            this.param = param;
            this.step = step;
        }

		public unsafe int Red {
			get {
				// The fields are signed shorts, so settings down to -2000 can be stored; Offset
				// alone is limited to 0..2000.
				return Helper.Clip( *( (short*)param+( 0x0/2 ) ),  -2000, 4000, step );
			}
			set{
                core.SetValue((short*)((byte*)param + 0x0), value, -2000, 4000, step);
			}
		}
		
		public unsafe int Green {
			get {
				return Helper.Clip( *( (short*)param+( 0x2/2 ) ),  -2000, 4000, step );
			}
			set{
                core.SetValue((short*)((byte*)param + 0x2), value, -2000, 4000, step);
			}
		}
		
		public unsafe int Blue {
			get {
				return Helper.Clip( *( (short*)param+( 0x4/2 ) ),  -2000, 4000, step );
			}
			set{
                core.SetValue((short*)((byte*)param + 0x4), value, -2000, 4000, step);
			}
		}
		
		public unsafe int Offset {
			get {
				return Helper.Clip( *( (short*)param+( 0x6/2 ) ),  0, 2000, step );
			}
			set{
                core.SetValue((short*)((byte*)param + 0x6), value, 0, 2000, step);
			}
		}
	}

	/// <summary>
	/// SDI1 COLOR CORRECTOR SettingsChanged
	/// </summary>
	public sealed class ColorCorrector
	{
        private CoreParameter core;
        private unsafe TORRIZA_COLOR_CORRECTION_V2* param;

        internal unsafe ColorCorrector(CoreParameter core, TORRIZA_COLOR_CORRECTION_V2* param)
        {
            this.core = core;
            this.param = param;
        }

		private ColorCorrectionComponent white;
		public unsafe ColorCorrectionComponent WhiteLevel
		{
			get
			{
				if ( white == null )
					white = new ColorCorrectionComponent( core, (TORRIZA_CC_PARAM_COLOR_V2*)( param+( 0x0/sizeof( TORRIZA_CC_PARAM_COLOR_V2 ) ) ), 1 );
				return white;
			}
		}

		private ColorCorrectionComponent black;
		public unsafe ColorCorrectionComponent BlackLevel
		{
			get
			{
				if ( black == null )
					black = new ColorCorrectionComponent( core, (TORRIZA_CC_PARAM_COLOR_V2*)( (byte*)param+0x8 ), 1 );
				return black;
			}
		}
		
		public unsafe GammaCurve GammaCurve {
			get {
				// Read as a signed short at byte 0x1a, directly after the GammaRange short at
				// 0x18.
				return Helper.Int32ToEnum<GammaCurve>( *( (short*)param+( 0x1a/2 ) ) );
			}
			set{
                core.SetValue((short*)((byte*)param + 0x1a), value);
			}
		}

		private ColorCorrectionComponent gamma;
		public unsafe ColorCorrectionComponent GammaLevel
		{
			get
			{
				if ( gamma == null )
					gamma = new ColorCorrectionComponent( core, (TORRIZA_CC_PARAM_COLOR_V2*)( (byte*)param+0x10 ), 1 );
				return gamma;
			}
		}
		
		public unsafe int GammaRange {
			get {
				return Helper.Clip( *( (short*)param+( 0x18/2 ) ),  5, 1000, 1 );
			}
			set{
                core.SetValue((short*)((byte*)param + 0x18), value, 5, 1000, 1);
			}
		}
	}
}
