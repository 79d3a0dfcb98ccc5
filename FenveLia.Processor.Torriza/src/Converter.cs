using System;

using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	/// <summary>Provides specified converter control.</summary>
	public class Converter
	{
		private int num;				// converter number
		private CoreParameter core;
		private unsafe TORRIZA_CONV_V2 *param;

		// converter enhancer
		private ConverterEnhancer enh_h;
		private ConverterEnhancer enh_v;

		// anti alias
		private AdvancedAntiAlias aaa_h;
		private AdvancedAntiAlias aaa_v;

		/// <summary>
		/// Holds a pointer into the shared parameter block, so it is only usable while the block
		/// that owns that memory stays alive and pinned.
		/// </summary>
		internal unsafe Converter(int num, CoreParameter core, TORRIZA_CONV_V2 *param)
		{
			this.num = num;
			this.core = core;
			this.param = param;
		}

		//-- get/set sync frame delay (ml)
		public unsafe int FrameDelay {
			// The stored value counts 5-frame steps while callers see frames: raw 3 reads as 15,
			// and setting 17 stores 3 because integer division drops the remainder; raw range 0 to
			// 16 maps to 0 to 80.
			get { return Helper.Clip(param->frame_delay * 5, 0, 80, 5); }
			set { core.SetValue(&param->frame_delay, value / 5, 0, 16, 1); }
		}

		//-- get/set format convert mode
		public unsafe VideoOperateModes FormatConvertMode {
			get { return Helper.Int32ToEnum<VideoOperateModes>(param->mode); }
			set { core.SetValue(&param->mode, value); }
		}

		//-- get/set output standard
		public unsafe FormatStandard Standard {
			get { return Helper.Int32ToEnum<FormatStandard>(param->standard); }
			set { core.SetValue(&param->standard, value); }
		}

		//-- get/set output frame rate
		public unsafe FormatFrameRate FrameRate {
			get { return Helper.Int32ToEnum<FormatFrameRate>(param->frame_rate); }
			set { core.SetValue(&param->frame_rate, value); }
		}

		//-- get/set output aspect
		public unsafe FormatDivision Division {
			get { return Helper.Int32ToEnum<FormatDivision>(param->division); }
			set { core.SetValue(&param->division, value); }
		}

		//-- get/set output sampling structure
		public unsafe FormatMappingStructure MappingStructure {
			get { return Helper.Int32ToEnum<FormatMappingStructure>(param->level); }
			set { core.SetValue(&param->level, value); }
		}

		//-- get/set output horizontal size
		public unsafe FormatHorizontalSize HorizontalSize {
			get { return Helper.Int32ToEnum<FormatHorizontalSize>(param->h_size); }
			set { core.SetValue(&param->h_size, value); }
		}

		//-- get/set motion sense level in dualrate converter
		public unsafe MotionSense MotionSense {
			get { return Helper.Int32ToEnum<MotionSense>(param->no_ma); }
			set { core.SetValue<MotionSense>(&param->no_ma, value); }
		}

		//-- get/set delay correction value (frame)
		public unsafe ConverterDelay ConvertDelay {
			get { return Helper.Int32ToEnum<ConverterDelay>(param->ext_dly); }
			set { core.SetValue<ConverterDelay>(&param->ext_dly, value); }
		}

		//-- get/set HD-SD adjust level: (-2750 - 2750, step 1)
		public unsafe int AdjDelay_H {
			get { return Helper.Clip((int)(param->adj_h), -2750, 2750, 1); }
			set { core.SetValue(&param->adj_h, value, -2750, 2750, 1); }
		}

		//-- get/set vertical adjust level: (-563 - 563, step 1)
		public unsafe int AdjDelay_V {
			get { return Helper.Clip((int)(param->adj_v), -563, 563, 1); }
			set { core.SetValue(&param->adj_v, value, -563, 563, 1); }
		}

		//-- get/set horizontal anti alias filter level
		public unsafe AntiAlias HorizontalAntiAlias {
			get { return Helper.Int32ToEnum<AntiAlias>(param->h_aa); }
			set { core.SetValue<AntiAlias>(&param->h_aa, value); }
		}

		//-- get/set vertical anti alias filter level
		public unsafe AntiAlias VerticalAntiAlias {
			get { return Helper.Int32ToEnum<AntiAlias>(param->v_aa); }
			set { core.SetValue<AntiAlias>(&param->v_aa, value); }
		}

		//-- get/set interpolate enable
		public unsafe bool DirectionalInterpolation {
			// Any nonzero raw value reads as true; the setter only ever writes 0 or 1.
			get { return Convert.ToBoolean(param->int_with_udc); }
			set { core.SetValue(&param->int_with_udc, Convert.ToInt32(value), 0, 1, 1); }
		}

		//-- get/set directional interpolate edge level
		public unsafe int EdgeDetectLevel {
			get { return Helper.Clip(param->edge_level, 0, 10, 1); }
			set { core.SetValue(&param->edge_level, value, 0, 10, 1); }
		}

		//-- get converter horizontal enhancer instance
		public unsafe ConverterEnhancer HorizontalEnhance {
			// Created on first access and then reused, so every caller gets the same enhancer
			// bound to the horizontal enhance block.
			get {
				return enh_h ??       // if null
					(enh_h = new ConverterEnhancer(core, &param->e_h));
			}
		}

		//-- get converter vertical enhancer instance
		public unsafe ConverterEnhancer VerticalEnhance {
			get {
				return enh_v ??       // if null
					(enh_v = new ConverterEnhancer(core, &param->e_v));
			}
		}

		//-- get/set dual-rate moving detect region narrow
		public unsafe int MovingDetectNarrow {
			get { return Helper.Clip((int)(param->narrow_mdt), 0, 7, 1); }
			set { core.SetValue(&param->narrow_mdt, value, 0, 7, 1); }
		}

		//-- get/set dual-rate moving detect region wide
		public unsafe int MovingDetectWide {
			get { return Helper.Clip((int)(param->wide_mdt), 0, 7, 1); }
			set { core.SetValue(&param->wide_mdt, value, 0, 7, 1); }
		}

		//-- get/set SD output aspect
		public unsafe HdToSdAspect SDOutputAspect {
			get { return Helper.Int32ToEnum<HdToSdAspect>(param->sd_aspect); }
			set { core.SetValue<HdToSdAspect>(&param->sd_aspect, value); }
		}

		//-- get/set HD output aspect
		public unsafe SdToHdAspect HDOutputAspect {
			get { return Helper.Int32ToEnum<SdToHdAspect>(param->hd_aspect); }
			set { core.SetValue<SdToHdAspect>(&param->hd_aspect, value); }
		}

		//-- get/set SD input aspect
		public unsafe SdInputAspect SDInputAspect {
			get { return Helper.Int32ToEnum<SdInputAspect>(param->sd_input_aspect); }
			set { core.SetValue<SdInputAspect>(&param->sd_input_aspect, value); }
		}

		//-- get/set scaling mode enable
		public unsafe ScalingEnable ScalingEnable {
			get { return Helper.Int32ToEnum<ScalingEnable>(param->scl_mode); }
			set { core.SetValue<ScalingEnable>(&param->scl_mode, value); }
		}

		//-- get/set output horizontal size [pixel]
		public unsafe int Hsize {
			get { return Helper.Clip((int)(param->scl_h_size), 500, 1500, 1); }
			set { core.SetValue(&param->scl_h_size, value, 500, 1500, 1); }
		}

		//-- get/set output vertical size [line]
		public unsafe int Vsize {
			get { return Helper.Clip((int)(param->scl_v_size), 500, 1500, 1); }
			set { core.SetValue(&param->scl_v_size, value, 500, 1500, 1); }
		}

		//-- get/set horizontal position (discrete value according to signal)
		public unsafe int Hpos {
			// Horizontal position moves in steps of 2, unlike vertical position, which moves in
			// steps of 1.
			get { return Helper.Clip((int)(param->scl_h_pos), -1920, 1920, 2); }
			set { core.SetValue(&param->scl_h_pos, value, -1920, 1920, 2); }
		}

		//-- get/set vertical position (discrete value according to signal)
		public unsafe int Vpos {
			get { return Helper.Clip((int)(param->scl_v_pos), -1080, 1080, 1); }
			set { core.SetValue(&param->scl_v_pos, value, -1080, 1080, 1); }
		}

		//-- get/set crop left
		public unsafe int CrpL {
			// Left and right crop move in steps of 2 and stop at 1918, while top and bottom crop
			// move in steps of 1 and stop at 1079.
			get { return Helper.Clip((int)(param->scl_c_left), 0, 1918, 2); }   // max:(1920-2)
			set { core.SetValue(&param->scl_c_left, value, 0, 1918, 2); }
		}

		//-- get/set crop right
		public unsafe int CrpR {
			get { return Helper.Clip((int)(param->scl_c_right), 0, 1918, 2); }  // max:(1920-2)
			set { core.SetValue(&param->scl_c_right, value, 0, 1918, 2); }
		}

		//-- get/set crop top
		public unsafe int CrpT {
			get { return Helper.Clip((int)(param->scl_c_top), 0, 1079, 1); }
			set { core.SetValue(&param->scl_c_top, value, 0, 1079, 1); }
		}

		//-- get/set crop bottom
		public unsafe int CrpB {
			get { return Helper.Clip((int)(param->scl_c_bottom), 0, 1079, 1); }
			set { core.SetValue(&param->scl_c_bottom, value, 0, 1079, 1); }
		}

		//-- get/set noise filter enable
		public unsafe bool NoiseFilterEnabled {
			get { return Convert.ToBoolean(param->noise_filter_en); }
			set { core.SetValue(&param->noise_filter_en, Convert.ToInt32(value), 0, 1, 1); }
		}

		//-- get/set noise filter red component level
		public unsafe int NoiseFilterRedLevel {
			// The red level is stored in nr_level, but green and blue use nf_level_g and
			// nf_level_b.
			get { return Helper.Clip((int)(param->nr_level), 1, 16, 1); }
			set { core.SetValue(&param->nr_level, value, 1, 16, 1); }
		}

		//-- get/set noise filter green component level
		public unsafe int NoiseFilterGreenLevel {
			get { return Helper.Clip((int)(param->nf_level_g), 1, 16, 1); }
			set { core.SetValue(&param->nf_level_g, value, 1, 16, 1); }
		}

		//-- get/set noise filter blue component level
		public unsafe int NoiseFilterBlueLevel {
			get { return Helper.Clip((int)(param->nf_level_b), 1, 16, 1); }
			set { core.SetValue(&param->nf_level_b, value, 1, 16, 1); }
		}

		//-- get/set filter coef
		// Note: Not used actually
		public AntiAliasFilterType FilterCoef {
			// Reads always return the enum default and writes are dropped, so this setting never
			// reaches the parameter memory.
			get { return default(AntiAliasFilterType); }
			set { }
		}

		//-- get instance of advanced anti alias instance
		public unsafe AdvancedAntiAlias AdvancedAntiAliasH {
			// Created on first access and then reused, so every caller gets the same instance
			// bound to aaa_h.
			get {
				return aaa_h ??       // if null
					(aaa_h = new AdvancedAntiAlias(core, &param->aaa_h));
			}
		}

		public unsafe AdvancedAntiAlias AdvancedAntiAliasV {
			get {
				return aaa_v ??       // if null
					(aaa_v = new AdvancedAntiAlias(core, &param->aaa_v));
			}
		}

		//-- get/set HD/SD band fit detail
		public unsafe bool HdSdDetail {
			get { return Convert.ToBoolean(param->band_fit); }
			set { core.SetValue(&param->band_fit, Convert.ToInt32(value), 0, 1, 1); }
		}

		//-- get/set source in SD-HD/HD-SD converter mode
		public unsafe ConverterSource ConvertSource {
			get { return Helper.Int32ToEnum<ConverterSource>((int)(param->conv_src)); }
			set { core.SetValue<ConverterSource>(&param->conv_src, value); }
		}
	}

	/// <summary>Provides converter enhance control property.</summary>
	public class ConverterEnhancer
	{
		private CoreParameter core;
		private unsafe TORRIZA_ENHANCE_V2 *param;

		internal unsafe ConverterEnhancer(CoreParameter core, TORRIZA_ENHANCE_V2 *param)
		{
			this.core = core;
			this.param = param;
		}

		//-- get/set enhance enable
		public unsafe bool EnhanceEnabled {
			get { return Convert.ToBoolean(param->en); }
			set { core.SetValue(&param->en, Convert.ToInt32(value), 0, 1, 1); }
		}

		//-- get/set enhance low frequency component
		public unsafe int LowFrequency {
			// Unlike the other properties, these levels are neither clipped on read nor given a
			// range on write; they pass straight through to SetValue.
			get { return param->lf_level; }
			set { core.SetValue(&param->lf_level, value); }
		}

		//-- get/set enhance medium frequency component
		public unsafe int MediumFrequency {
			get { return param->mf_level; }
			set { core.SetValue(&param->mf_level, value); }
		}

		//-- get/set enhance high frequency component
		public unsafe int HighFrequency {
			get { return param->hf_level; }
			set { core.SetValue(&param->hf_level, value); }
		}
	}
}
