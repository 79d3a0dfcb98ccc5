/*
 * Maps each listed audio source to a label and a base channel number. A caller can read the label
 * with GetName and add an offset to the base with GetNumber.
 */
using FenveLia.TORRIZA.Enums.Audio;
using System.Collections.Generic;

namespace FenveLia.TORRIZA.Core.Base
{
    public class NameDictionary
    {
        /// <summary>
        /// Within one label the base number rises by 4 from each entry to the next. For example
        /// Madi03 starts at 9, so GetNumber(2) on it gives 11. Option03 is the only "OP(ANA:B)"
        /// entry and starts at 1. Audio sources that are not listed have no entry, so an indexer
        /// lookup on them throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<AudioSource, Item2Name> AudioSourceDictionary { get; } = new Dictionary<AudioSource, Item2Name>
        {
            {AudioSource.Fs1Group01, new Item2Name("Emb1",1)},
            {AudioSource.Fs1Group02, new Item2Name("Emb1",5)},
            {AudioSource.Fs1Group03, new Item2Name("Emb1",9)},
            {AudioSource.Fs1Group04, new Item2Name("Emb1",13)},
            {AudioSource.Fs2Group01, new Item2Name("Emb2",1)},
            {AudioSource.Fs2Group02, new Item2Name("Emb2",5)},
            {AudioSource.Fs2Group03, new Item2Name("Emb2",9)},
            {AudioSource.Fs2Group04, new Item2Name("Emb2",13)},
            {AudioSource.Aes01, new Item2Name("AES",1)},
            {AudioSource.Aes02, new Item2Name("AES",5)},
            {AudioSource.Option01, new Item2Name("OP(AES)",1)},
            {AudioSource.Option02, new Item2Name("OP(AES)",5)},
            {AudioSource.Option03, new Item2Name("OP(ANA:B)",1)},
            {AudioSource.Madi01, new Item2Name("OP(MADI)",1)},
            {AudioSource.Madi02, new Item2Name("OP(MADI)",5)},
            {AudioSource.Madi03, new Item2Name("OP(MADI)",9)},
            {AudioSource.Madi04, new Item2Name("OP(MADI)",13)},
            {AudioSource.Madi05, new Item2Name("OP(MADI)",17)},
            {AudioSource.Madi06, new Item2Name("OP(MADI)",21)},
            {AudioSource.Madi07, new Item2Name("OP(MADI)",25)},
            {AudioSource.Madi08, new Item2Name("OP(MADI)",29)},
            {AudioSource.Madi09, new Item2Name("OP(MADI)",33)},
            {AudioSource.Madi10, new Item2Name("OP(MADI)",37)},
            {AudioSource.Madi11, new Item2Name("OP(MADI)",41)},
            {AudioSource.Madi12, new Item2Name("OP(MADI)",45)},
            {AudioSource.Madi13, new Item2Name("OP(MADI)",49)},
            {AudioSource.Madi14, new Item2Name("OP(MADI)",53)},
            {AudioSource.Madi15, new Item2Name("OP(MADI)",57)},
            {AudioSource.Madi16, new Item2Name("OP(MADI)",61)},
            {AudioSource.Dante01, new Item2Name("OP(DNT)",1)},
            {AudioSource.Dante02, new Item2Name("OP(DNT)",5)},
            {AudioSource.Dante03, new Item2Name("OP(DNT)",9)},
            {AudioSource.Dante04, new Item2Name("OP(DNT)",13)},
            {AudioSource.Dante05, new Item2Name("OP(DNT)",17)},
            {AudioSource.Dante06, new Item2Name("OP(DNT)",21)},
            {AudioSource.Dante07, new Item2Name("OP(DNT)",25)},
            {AudioSource.Dante08, new Item2Name("OP(DNT)",29)}

        };

        /// <summary>
        /// Returns the single static instance and not a copy, so any change a caller makes to it is
        /// seen by every other caller.
        /// </summary>
        public static Dictionary<AudioSource, Item2Name> GetAudioSourceDictionary()
        {
            return AudioSourceDictionary;
        }

    }
}
