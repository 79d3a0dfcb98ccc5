/*
 * Enumerates the options for audio settings: AES output delay and terminal direction, analog
 * levels, terminals and silence thresholds, error sensing, the source groups, tracking and
 * adjustable delay, down-mix, center mix level, the Dante clock, Dolby E channel and FS selection,
 * grade, the HD-SDI demux clock, HDMI audio groups and hysteresis. Each member fixes its integer
 * explicitly and pairs it with alias text. Several members carry Filter tags with one or two
 * strings, and a few carry Ignore; no type depends on another.
 */
namespace FenveLia.TORRIZA.Enums.Audio {
    public enum AesOutputDelay {
        [Alias("Disable")]
        Disable = 0,
        [Alias("Same as FS1")]
        Enable1 = 1,
        [Alias("Same as FS2")]
        Enable2 = 2,
    }

    public enum AesTerminalIO {
        [Alias("Input")]
        Input = 0,
        [Alias("Output")]
        Output = 1,
    }

    /// <summary>
    /// The aliases are padded with leading spaces to a common width of seven characters, so "-10
    /// dBu", "  0 dBu", " +4 dBu" and " +8 dBu" all line up. Trimming them would change the alias
    /// strings.
    /// </summary>
    public enum AnalogAudioLevel {
        [Alias("-10 dBu")]
        LevelM10dBu = 0,
        [Alias("  0 dBu")]
        Level0dBu = 1,
        [Alias(" +4 dBu")]
        Level4dBu = 2,
        [Alias(" +8 dBu")]
        Level8dBu = 3,
    }

    public enum AnalogAudioTerminal {
        [Alias("600 Ohm")]
        Ohm600 = 0,
        [Alias("Hi-Z")]
        HiZ = 1,
    }

    /// <summary>
    /// Each step lowers the threshold by 6 dB: value n is shown as -48 - 6n dBFS, so 0 is -48 and 3
    /// is -66.
    /// </summary>
    public enum AnalogSilenceDetectionLevel {
        [Alias("-48 dBFS")]
        LeveM48dBFS = 0,
        [Alias("-54 dBFS")]
        LeveM54dBFS = 1,
        [Alias("-60 dBFS")]
        LeveM60dBFS = 2,
        [Alias("-66 dBFS")]
        LeveM66dBFS = 3,
    }

    public enum AudioErrorSensing {
        [Alias("Disable")]
        Disable = 0,
        [Alias("Normal")]
        Normal = 1,
        [Alias("Sensitive")]
        Sensitive = 2,
    }

    /// <summary>
    /// The values are explicit and not contiguous: FS 1 groups are 0 to 3, FS 2 groups 8 to 11, AES
    /// 12 and 13, AES option 14 and 15, analog option 16, MADI 18 to 33 and Dante 34 to 41. That
    /// leaves 4 to 7 and 17 with no member. Group k covers channels 4k-3 to 4k; for example, Madi16
    /// is 17 + 16 = 33 and covers Ch.61-64.
    /// </summary>
    public enum AudioSource {
        [Alias("Embedded 1 Input Ch.1-4")]
        Fs1Group01 = 0,
        [Alias("Embedded 1 Input Ch.5-8")]
        Fs1Group02 = 1,
        [Alias("Embedded 1 Input Ch.9-12")]
        Fs1Group03 = 2,
        [Alias("Embedded 1 Input Ch.13-16")]
        Fs1Group04 = 3,
        [Alias("Embedded 2 Input Ch.1-4")]
        Fs2Group01 = 8,
        [Alias("Embedded 2 Input Ch.5-8")]
        Fs2Group02 = 9,
        [Alias("Embedded 2 Input Ch.9-12")]
        Fs2Group03 = 10,
        [Alias("Embedded 2 Input Ch.13-16")]
        Fs2Group04 = 11,
        /// <summary>
        /// The two AES members carry one Filter string and the two AES option members carry two,
        /// while the analog, MADI and Dante members after them carry one each.
        /// </summary>
        [Alias("AES Input Ch.1-4")]
        [Filter("Upper")]
        Aes01 = 12,
        [Alias("AES Input Ch.5-8")]
        [Filter("Upper")]
        Aes02 = 13,
        [Alias("Option(AES) Input Ch.1-4")]
        [Filter("Upper", "FA-96AES-UBL")]
        Option01 = 14,
        [Alias("Option(AES) Input Ch.5-8")]
        [Filter("Upper", "FA-96AES-UBL")]
        Option02 = 15,
        [Alias("Option(Analog) Input Ch.1-4")]
        [Filter("FA-96ANA-AUD")]
        Option03 = 16,
        [Alias("Option(MADI) Input Ch.1-4")]
        [Filter("FA-96MADI")]
        Madi01 = 18,
        [Alias("Option(MADI) Input Ch.5-8")]
        [Filter("FA-96MADI")]
        Madi02 = 19,
        [Alias("Option(MADI) Input Ch.9-12")]
        [Filter("FA-96MADI")]
        Madi03 = 20,
        [Alias("Option(MADI) Input Ch.13-16")]
        [Filter("FA-96MADI")]
        Madi04 = 21,
        [Alias("Option(MADI) Input Ch.17-20")]
        [Filter("FA-96MADI")]
        Madi05 = 22,
        [Alias("Option(MADI) Input Ch.21-24")]
        [Filter("FA-96MADI")]
        Madi06 = 23,
        [Alias("Option(MADI) Input Ch.25-28")]
        [Filter("FA-96MADI")]
        Madi07 = 24,
        [Alias("Option(MADI) Input Ch.29-32")]
        [Filter("FA-96MADI")]
        Madi08 = 25,
        [Alias("Option(MADI) Input Ch.33-36")]
        [Filter("FA-96MADI")]
        Madi09 = 26,
        [Alias("Option(MADI) Input Ch.37-40")]
        [Filter("FA-96MADI")]
        Madi10 = 27,
        [Alias("Option(MADI) Input Ch.41-44")]
        [Filter("FA-96MADI")]
        Madi11 = 28,
        [Alias("Option(MADI) Input Ch.45-48")]
        [Filter("FA-96MADI")]
        Madi12 = 29,
        [Alias("Option(MADI) Input Ch.49-52")]
        [Filter("FA-96MADI")]
        Madi13 = 30,
        [Alias("Option(MADI) Input Ch.53-56")]
        [Filter("FA-96MADI")]
        Madi14 = 31,
        [Alias("Option(MADI) Input Ch.57-60")]
        [Filter("FA-96MADI")]
        Madi15 = 32,
        [Alias("Option(MADI) Input Ch.61-64")]
        [Filter("FA-96MADI")]
        Madi16 = 33,
        [Alias("Option(Dante) Input Ch.1-4")]
        [Filter("FA-96DNT")]
        Dante01 = 34,
        [Alias("Option(Dante) Input Ch.5-8")]
        [Filter("FA-96DNT")]
        Dante02 = 35,
        [Alias("Option(Dante) Input Ch.9-12")]
        [Filter("FA-96DNT")]
        Dante03 = 36,
        [Alias("Option(Dante) Input Ch.13-16")]
        [Filter("FA-96DNT")]
        Dante04 = 37,
        [Alias("Option(Dante) Input Ch.17-20")]
        [Filter("FA-96DNT")]
        Dante05 = 38,
        [Alias("Option(Dante) Input Ch.21-24")]
        [Filter("FA-96DNT")]
        Dante06 = 39,
        [Alias("Option(Dante) Input Ch.25-28")]
        [Filter("FA-96DNT")]
        Dante07 = 40,
        [Alias("Option(Dante) Input Ch.29-32")]
        [Filter("FA-96DNT")]
        Dante08 = 41,
    }

    public enum AutoTrackingDelay {
        [Alias("Disable")]
        Disable = 0,
        [Alias("Auto(FS 1)")]
        Auto1 = 1,
        [Alias("Auto(FS 2)")]
        Auto2 = 2,
    }

    /// <summary>
    /// The member names do not give the level, but the aliases do: 0 is -3dB, 1 is -4.5dB and 2 is
    /// -6dB, each step 1.5 dB lower.
    /// </summary>
    public enum CenterMixLevel {
        [Alias("-3dB")]
        Minus30dB = 0,
        [Alias("-4.5dB")]
        Minus45dB = 1,
        [Alias("-6dB")]
        Minus6dB = 2,
    }

    public enum DanteTransmitClock {
        [Alias("Dante Clock")]
        Dante = 0,
        [Alias("Genlock Source")]
        Genlock = 1,
    }

    public enum DelayAdjustSelect {
        [Alias("FS 1")]
        Fs1 = 0,
        [Alias("FS 2")]
        Fs2 = 1,
    }

    /// <summary>
    /// Each member has three aliases, in the order embedded input 1, embedded input 2, then AES.
    /// Pair n covers channels 2n-1 and 2n in the embedded aliases. For Pair5 to Pair8, which are
    /// tagged Filter("Option"), the third alias switches to option AES channels numbered from 1
    /// again. So Pair6 shows Emb1. Ch. 11/12 but Option(AES) Ch. 3/4.
    /// </summary>
    public enum DolbyESelectChannel {
        [Alias("Auto", "Auto", "Auto")]
        Auto = 0,
        [Alias("Emb1. Ch. 1/2", "Emb2. Ch. 1/2", "AES Ch. 1/2")]
        Pair1 = 1,
        [Alias("Emb1. Ch. 3/4", "Emb2. Ch. 3/4", "AES Ch. 3/4")]
        Pair2 = 2,
        [Alias("Emb1. Ch. 5/6", "Emb2. Ch. 5/6", "AES Ch. 5/6")]
        Pair3 = 3,
        [Alias("Emb1. Ch. 7/8", "Emb2. Ch. 7/8", "AES Ch. 7/8")]
        Pair4 = 4,
        [Alias("Emb1. Ch. 9/10", "Emb2. Ch. 9/10", "Option(AES) Ch. 1/2")]
        [Filter("Option")]
        Pair5 = 5,
        [Alias("Emb1. Ch. 11/12", "Emb2. Ch. 11/12", "Option(AES) Ch. 3/4")]
        [Filter("Option")]
        Pair6 = 6,
        [Alias("Emb1. Ch. 13/14", "Emb2. Ch. 13/14", "Option(AES) Ch. 5/6")]
        [Filter("Option")]
        Pair7 = 7,
        [Alias("Emb1. Ch. 15/16", "Emb2. Ch. 15/16", "Option(AES) Ch. 7/8")]
        [Filter("Option")]
        Pair8 = 8,
    }

    public enum DolbyESelectFs {
        [Alias("FS 1")]
        Fs1 = 0,
        [Alias("FS 2")]
        Fs2 = 1,
    }

    public enum DownMixMode {
        [Alias("Stereo")]
        Stereo = 0,
        [Alias("Surround")]
        Surround = 1,
        [Alias("Monaural")]
        Monaural = 2,
    }

    public enum Grade {
        [Alias("Professional")]
        Professional = 0,
        [Alias("Consumer")]
        Consumer = 1,
    }

    public enum HdSdiDemuxAudioClock {
        [Alias("Auto")]
        Auto = 0,
        [Alias("Sync SDI")]
        SyncSdi = 1,
        [Alias("Audio Clock")]
        AudioClock = 2,
    }

    /// <summary>
    /// Group k is value k-1 and covers channels 4k-3 to 4k; for example, Group3 is 2 and covers
    /// Ch.9 - 12. Groups 5 to 8 are tagged both Filter("NotImpl") and Ignore, unlike groups 1 to 4.
    /// </summary>
    public enum HdmiAudioGroup {
        [Alias("Group 1 (Ch.1 - 4)")]
        Group1 = 0,
        [Alias("Group 2 (Ch.5 - 8)")]
        Group2 = 1,
        [Alias("Group 3 (Ch.9 - 12)")]
        Group3 = 2,
        [Alias("Group 4 (Ch.13 - 16)")]
        Group4 = 3,
        [Alias("Group 5 (Ch.17 - 20)")]
        [Filter("NotImpl")]
        [Ignore]
        Group5 = 4,
        [Alias("Group 6 (Ch.21 - 24)")]
        [Filter("NotImpl")]
        [Ignore]
        Group6 = 5,
        [Alias("Group 7 (Ch.25 - 28)")]
        [Filter("NotImpl")]
        [Ignore]
        Group7 = 6,
        [Alias("Group 8 (Ch.29 - 32)")]
        [Filter("NotImpl")]
        [Ignore]
        Group8 = 7,
    }

    public enum Hysteresis {
        [Alias("Disable")]
        Disable = 0,
        [Alias("Group A")]
        GroupA = 1,
        [Alias("Group B")]
        GroupB = 2,
    }
}
