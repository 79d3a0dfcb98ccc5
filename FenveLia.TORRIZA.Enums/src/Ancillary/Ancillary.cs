/*
 * Enumerates the options for ancillary-data settings: the user packet SDID, the vertical mux mode,
 * the two VPID modes and the action taken on a wide-screen signalling conversion error. Each
 * member pairs a fixed integer with the text in its Alias attribute, and some members also carry a
 * Filter or Ignore attribute. The types share no state and call nothing; they are plain value sets
 * read by the code that uses them.
 */
namespace FenveLia.TORRIZA.Enums.Ancillary {
    /// <summary>
    /// Only SDID_01 has an explicit value, and every later member takes the previous value plus
    /// one. The members therefore run from 1 through 255 without gaps, and each value equals the
    /// hex number in its alias. For example, SDID_0A is the tenth member, so it is 10, which is
    /// 0x0A. Inserting or removing a member anywhere would shift every value after it and break
    /// that match, so new members must keep this order or be given explicit values.
    /// </summary>
    public enum UserPacketSDID {
        [Alias("01")]
        SDID_01 = 1,
        [Alias("02")]
        SDID_02,
        [Alias("03")]
        SDID_03,
        [Alias("04")]
        SDID_04,
        [Alias("05")]
        SDID_05,
        [Alias("06")]
        SDID_06,
        [Alias("07")]
        SDID_07,
        [Alias("08")]
        SDID_08,
        [Alias("09")]
        SDID_09,
        [Alias("0A")]
        SDID_0A,
        [Alias("0B")]
        SDID_0B,
        [Alias("0C")]
        SDID_0C,
        [Alias("0D")]
        SDID_0D,
        [Alias("0E")]
        SDID_0E,
        [Alias("0F")]
        SDID_0F,
        [Alias("10")]
        SDID_10,
        [Alias("11")]
        SDID_11,
        [Alias("12")]
        SDID_12,
        [Alias("13")]
        SDID_13,
        [Alias("14")]
        SDID_14,
        [Alias("15")]
        SDID_15,
        [Alias("16")]
        SDID_16,
        [Alias("17")]
        SDID_17,
        [Alias("18")]
        SDID_18,
        [Alias("19")]
        SDID_19,
        [Alias("1A")]
        SDID_1A,
        [Alias("1B")]
        SDID_1B,
        [Alias("1C")]
        SDID_1C,
        [Alias("1D")]
        SDID_1D,
        [Alias("1E")]
        SDID_1E,
        [Alias("1F")]
        SDID_1F,
        [Alias("20")]
        SDID_20,
        [Alias("21")]
        SDID_21,
        [Alias("22")]
        SDID_22,
        [Alias("23")]
        SDID_23,
        [Alias("24")]
        SDID_24,
        [Alias("25")]
        SDID_25,
        [Alias("26")]
        SDID_26,
        [Alias("27")]
        SDID_27,
        [Alias("28")]
        SDID_28,
        [Alias("29")]
        SDID_29,
        [Alias("2A")]
        SDID_2A,
        [Alias("2B")]
        SDID_2B,
        [Alias("2C")]
        SDID_2C,
        [Alias("2D")]
        SDID_2D,
        [Alias("2E")]
        SDID_2E,
        [Alias("2F")]
        SDID_2F,
        [Alias("30")]
        SDID_30,
        [Alias("31")]
        SDID_31,
        [Alias("32")]
        SDID_32,
        [Alias("33")]
        SDID_33,
        [Alias("34")]
        SDID_34,
        [Alias("35")]
        SDID_35,
        [Alias("36")]
        SDID_36,
        [Alias("37")]
        SDID_37,
        [Alias("38")]
        SDID_38,
        [Alias("39")]
        SDID_39,
        [Alias("3A")]
        SDID_3A,
        [Alias("3B")]
        SDID_3B,
        [Alias("3C")]
        SDID_3C,
        [Alias("3D")]
        SDID_3D,
        [Alias("3E")]
        SDID_3E,
        [Alias("3F")]
        SDID_3F,
        [Alias("40")]
        SDID_40,
        [Alias("41")]
        SDID_41,
        [Alias("42")]
        SDID_42,
        [Alias("43")]
        SDID_43,
        [Alias("44")]
        SDID_44,
        [Alias("45")]
        SDID_45,
        [Alias("46")]
        SDID_46,
        [Alias("47")]
        SDID_47,
        [Alias("48")]
        SDID_48,
        [Alias("49")]
        SDID_49,
        [Alias("4A")]
        SDID_4A,
        [Alias("4B")]
        SDID_4B,
        [Alias("4C")]
        SDID_4C,
        [Alias("4D")]
        SDID_4D,
        [Alias("4E")]
        SDID_4E,
        [Alias("4F")]
        SDID_4F,
        [Alias("50")]
        SDID_50,
        [Alias("51")]
        SDID_51,
        [Alias("52")]
        SDID_52,
        [Alias("53")]
        SDID_53,
        [Alias("54")]
        SDID_54,
        [Alias("55")]
        SDID_55,
        [Alias("56")]
        SDID_56,
        [Alias("57")]
        SDID_57,
        [Alias("58")]
        SDID_58,
        [Alias("59")]
        SDID_59,
        [Alias("5A")]
        SDID_5A,
        [Alias("5B")]
        SDID_5B,
        [Alias("5C")]
        SDID_5C,
        [Alias("5D")]
        SDID_5D,
        [Alias("5E")]
        SDID_5E,
        [Alias("5F")]
        SDID_5F,
        [Alias("60")]
        SDID_60,
        [Alias("61")]
        SDID_61,
        [Alias("62")]
        SDID_62,
        [Alias("63")]
        SDID_63,
        [Alias("64")]
        SDID_64,
        [Alias("65")]
        SDID_65,
        [Alias("66")]
        SDID_66,
        [Alias("67")]
        SDID_67,
        [Alias("68")]
        SDID_68,
        [Alias("69")]
        SDID_69,
        [Alias("6A")]
        SDID_6A,
        [Alias("6B")]
        SDID_6B,
        [Alias("6C")]
        SDID_6C,
        [Alias("6D")]
        SDID_6D,
        [Alias("6E")]
        SDID_6E,
        [Alias("6F")]
        SDID_6F,
        [Alias("70")]
        SDID_70,
        [Alias("71")]
        SDID_71,
        [Alias("72")]
        SDID_72,
        [Alias("73")]
        SDID_73,
        [Alias("74")]
        SDID_74,
        [Alias("75")]
        SDID_75,
        [Alias("76")]
        SDID_76,
        [Alias("77")]
        SDID_77,
        [Alias("78")]
        SDID_78,
        [Alias("79")]
        SDID_79,
        [Alias("7A")]
        SDID_7A,
        [Alias("7B")]
        SDID_7B,
        [Alias("7C")]
        SDID_7C,
        [Alias("7D")]
        SDID_7D,
        [Alias("7E")]
        SDID_7E,
        [Alias("7F")]
        SDID_7F,
        [Alias("80")]
        SDID_80,
        [Alias("81")]
        SDID_81,
        [Alias("82")]
        SDID_82,
        [Alias("83")]
        SDID_83,
        [Alias("84")]
        SDID_84,
        [Alias("85")]
        SDID_85,
        [Alias("86")]
        SDID_86,
        [Alias("87")]
        SDID_87,
        [Alias("88")]
        SDID_88,
        [Alias("89")]
        SDID_89,
        [Alias("8A")]
        SDID_8A,
        [Alias("8B")]
        SDID_8B,
        [Alias("8C")]
        SDID_8C,
        [Alias("8D")]
        SDID_8D,
        [Alias("8E")]
        SDID_8E,
        [Alias("8F")]
        SDID_8F,
        [Alias("90")]
        SDID_90,
        [Alias("91")]
        SDID_91,
        [Alias("92")]
        SDID_92,
        [Alias("93")]
        SDID_93,
        [Alias("94")]
        SDID_94,
        [Alias("95")]
        SDID_95,
        [Alias("96")]
        SDID_96,
        [Alias("97")]
        SDID_97,
        [Alias("98")]
        SDID_98,
        [Alias("99")]
        SDID_99,
        [Alias("9A")]
        SDID_9A,
        [Alias("9B")]
        SDID_9B,
        [Alias("9C")]
        SDID_9C,
        [Alias("9D")]
        SDID_9D,
        [Alias("9E")]
        SDID_9E,
        [Alias("9F")]
        SDID_9F,
        [Alias("A0")]
        SDID_A0,
        [Alias("A1")]
        SDID_A1,
        [Alias("A2")]
        SDID_A2,
        [Alias("A3")]
        SDID_A3,
        [Alias("A4")]
        SDID_A4,
        [Alias("A5")]
        SDID_A5,
        [Alias("A6")]
        SDID_A6,
        [Alias("A7")]
        SDID_A7,
        [Alias("A8")]
        SDID_A8,
        [Alias("A9")]
        SDID_A9,
        [Alias("AA")]
        SDID_AA,
        [Alias("AB")]
        SDID_AB,
        [Alias("AC")]
        SDID_AC,
        [Alias("AD")]
        SDID_AD,
        [Alias("AE")]
        SDID_AE,
        [Alias("AF")]
        SDID_AF,
        [Alias("B0")]
        SDID_B0,
        [Alias("B1")]
        SDID_B1,
        [Alias("B2")]
        SDID_B2,
        [Alias("B3")]
        SDID_B3,
        [Alias("B4")]
        SDID_B4,
        [Alias("B5")]
        SDID_B5,
        [Alias("B6")]
        SDID_B6,
        [Alias("B7")]
        SDID_B7,
        [Alias("B8")]
        SDID_B8,
        [Alias("B9")]
        SDID_B9,
        [Alias("BA")]
        SDID_BA,
        [Alias("BB")]
        SDID_BB,
        [Alias("BC")]
        SDID_BC,
        [Alias("BD")]
        SDID_BD,
        [Alias("BE")]
        SDID_BE,
        [Alias("BF")]
        SDID_BF,
        [Alias("C0")]
        SDID_C0,
        [Alias("C1")]
        SDID_C1,
        [Alias("C2")]
        SDID_C2,
        [Alias("C3")]
        SDID_C3,
        [Alias("C4")]
        SDID_C4,
        [Alias("C5")]
        SDID_C5,
        [Alias("C6")]
        SDID_C6,
        [Alias("C7")]
        SDID_C7,
        [Alias("C8")]
        SDID_C8,
        [Alias("C9")]
        SDID_C9,
        [Alias("CA")]
        SDID_CA,
        [Alias("CB")]
        SDID_CB,
        [Alias("CC")]
        SDID_CC,
        [Alias("CD")]
        SDID_CD,
        [Alias("CE")]
        SDID_CE,
        [Alias("CF")]
        SDID_CF,
        [Alias("D0")]
        SDID_D0,
        [Alias("D1")]
        SDID_D1,
        [Alias("D2")]
        SDID_D2,
        [Alias("D3")]
        SDID_D3,
        [Alias("D4")]
        SDID_D4,
        [Alias("D5")]
        SDID_D5,
        [Alias("D6")]
        SDID_D6,
        [Alias("D7")]
        SDID_D7,
        [Alias("D8")]
        SDID_D8,
        [Alias("D9")]
        SDID_D9,
        [Alias("DA")]
        SDID_DA,
        [Alias("DB")]
        SDID_DB,
        /// <summary>
        /// SDID_DC through SDID_DF, plus SDID_FE further down, are the only members tagged
        /// Filter("ARIB"). The tag sits beside the alias and does not change their values: DC is
        /// still 220 and FE is still 254.
        /// </summary>
        [Alias("DC")]
        [Filter("ARIB")]
        SDID_DC,
        [Alias("DD")]
        [Filter("ARIB")]
        SDID_DD,
        [Alias("DE")]
        [Filter("ARIB")]
        SDID_DE,
        [Alias("DF")]
        [Filter("ARIB")]
        SDID_DF,
        [Alias("E0")]
        SDID_E0,
        [Alias("E1")]
        SDID_E1,
        [Alias("E2")]
        SDID_E2,
        [Alias("E3")]
        SDID_E3,
        [Alias("E4")]
        SDID_E4,
        [Alias("E5")]
        SDID_E5,
        [Alias("E6")]
        SDID_E6,
        [Alias("E7")]
        SDID_E7,
        [Alias("E8")]
        SDID_E8,
        [Alias("E9")]
        SDID_E9,
        [Alias("EA")]
        SDID_EA,
        [Alias("EB")]
        SDID_EB,
        [Alias("EC")]
        SDID_EC,
        [Alias("ED")]
        SDID_ED,
        [Alias("EE")]
        SDID_EE,
        [Alias("EF")]
        SDID_EF,
        [Alias("F0")]
        SDID_F0,
        [Alias("F1")]
        SDID_F1,
        [Alias("F2")]
        SDID_F2,
        [Alias("F3")]
        SDID_F3,
        [Alias("F4")]
        SDID_F4,
        [Alias("F5")]
        SDID_F5,
        [Alias("F6")]
        SDID_F6,
        [Alias("F7")]
        SDID_F7,
        [Alias("F8")]
        SDID_F8,
        [Alias("F9")]
        SDID_F9,
        [Alias("FA")]
        SDID_FA,
        [Alias("FB")]
        SDID_FB,
        [Alias("FC")]
        SDID_FC,
        [Alias("FD")]
        SDID_FD,
        /// <summary>
        /// SDID_FE carries the same ARIB filter tag as DC to DF, while SDID_FF next to it has none.
        /// </summary>
        [Alias("FE")]
        [Filter("ARIB")]
        SDID_FE,
        /// <summary>
        /// SDID_FF is 255, the largest value any member holds, so every SDID value fits in a byte.
        /// </summary>
        [Alias("FF")]
        SDID_FF,
    }

    /// <summary>
    /// Values are explicit, so reordering these members keeps their numbers. Overwrite is 0, which
    /// makes it the default of the type, and it is the only member here marked Ignore.
    /// </summary>
    public enum VerticalMuxMode {
        [Alias("Overwrite")]
        [Ignore]
        Overwrite = 0,
        [Alias("Pass")]
        Pass = 1,
        /// <summary>
        /// The member name is ReWrite while its alias is spelled Rewrite, so any text compared
        /// against the alias must use that spelling.
        /// </summary>
        [Alias("Rewrite")]
        ReWrite = 2,
    }

    /// <summary>
    /// KeepValue is shown as a variant of Auto in its alias, "Auto (Keep Value)", though its member
    /// name does not say so; its value is 2.
    /// </summary>
    public enum VpidEmbeddedMode {
        [Alias("Auto")]
        Auto = 0,
        [Alias("Manual")]
        Manual = 1,
        [Alias("Auto (Keep Value)")]
        KeepValue = 2,
    }

    /// <summary>
    /// The aliases do not repeat the member names: Pass (0) is shown as Disable and Overwrite (1)
    /// as Enable. The same setting therefore uses different words in code and in the alias text.
    /// </summary>
    public enum VpidHdMode {
        [Alias("Disable")]
        Pass = 0, // バイパス
        [Alias("Enable")]
        Overwrite = 1, // 注入
    }

    /// <summary>
    /// Only two actions are defined, and Remove is 0, so it is the default value of the type.
    /// </summary>
    public enum WideScreenSignallingConversionError {
        [Alias("Remove")]
        Remove = 0,
        /// <summary>
        /// The alias writes the ratio as 4:3, while the member name writes it as 4To3.
        /// </summary>
        [Alias("Full Format 4:3")]
        FullFormat4To3 = 1,
    }
}
