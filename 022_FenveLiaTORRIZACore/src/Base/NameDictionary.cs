using FenveLia.TORRIZA.Enums.Audio;
using System.Collections.Generic;

namespace FenveLia.TORRIZA.Core.Base
{
    /// <summary>
    /// Maps each audio source to a group name and its first channel number.
    /// </summary>
    public class NameDictionary
    {
        private static Dictionary<AudioSource, Item2Name> AudioSourceDictionary { get; } = new Dictionary<AudioSource, Item2Name>
        {
            {AudioSource.Emb1, new Item2Name("Emb1",1)},
            {AudioSource.Emb2, new Item2Name("Emb1",5)},
            {AudioSource.Emb3, new Item2Name("Emb1",9)},
            {AudioSource.Emb4, new Item2Name("Emb1",13)},
            {AudioSource.Emb5, new Item2Name("Emb2",1)},
            {AudioSource.Emb6, new Item2Name("Emb2",5)},
            {AudioSource.Emb7, new Item2Name("Emb2",9)},
            {AudioSource.Emb8, new Item2Name("Emb2",13)},
            {AudioSource.AES5, new Item2Name("AES",1)},
            {AudioSource.AES7, new Item2Name("AES",5)},
            {AudioSource.OpandAES5, new Item2Name("OP(AES)",1)},
            {AudioSource.OpandAES7, new Item2Name("OP(AES)",5)},
            {AudioSource.OpandANA, new Item2Name("OP(ANA:B)",1)},
            {AudioSource.OpandMADICh1, new Item2Name("OP(MADI)",1)},
            {AudioSource.OpandMADICh5, new Item2Name("OP(MADI)",5)},
            {AudioSource.OpandMADICh9, new Item2Name("OP(MADI)",9)},
            {AudioSource.OpandMADICh13, new Item2Name("OP(MADI)",13)},
            {AudioSource.OpandMADICh17, new Item2Name("OP(MADI)",17)},
            {AudioSource.OpandMADICh21, new Item2Name("OP(MADI)",21)},
            {AudioSource.OpandMADICh25, new Item2Name("OP(MADI)",25)},
            {AudioSource.OpandMADICh29, new Item2Name("OP(MADI)",29)},
            {AudioSource.OpandMADICh33, new Item2Name("OP(MADI)",33)},
            {AudioSource.OpandMADICh37, new Item2Name("OP(MADI)",37)},
            {AudioSource.OpandMADICh41, new Item2Name("OP(MADI)",41)},
            {AudioSource.OpandMADICh45, new Item2Name("OP(MADI)",45)},
            {AudioSource.OpandMADICh49, new Item2Name("OP(MADI)",49)},
            {AudioSource.OpandMADICh53, new Item2Name("OP(MADI)",53)},
            {AudioSource.OpandMADICh57, new Item2Name("OP(MADI)",57)},
            {AudioSource.OpandMADICh61, new Item2Name("OP(MADI)",61)},
            {AudioSource.OpandDNTCh01, new Item2Name("OP(DNT)",1)},
            {AudioSource.OpandDNTCh05, new Item2Name("OP(DNT)",5)},
            {AudioSource.OpandDNTCh09, new Item2Name("OP(DNT)",9)},
            {AudioSource.OpandDNTCh13, new Item2Name("OP(DNT)",13)},
            {AudioSource.OpandDNTCh17, new Item2Name("OP(DNT)",17)},
            {AudioSource.OpandDNTCh21, new Item2Name("OP(DNT)",21)},
            {AudioSource.OpandDNTCh25, new Item2Name("OP(DNT)",25)},
            {AudioSource.OpandDNTCh29, new Item2Name("OP(DNT)",29)}

        };

        /// <summary>
        /// Returns the shared static dictionary itself, so a change made by any caller affects
        /// every other caller.
        /// </summary>
        public static Dictionary<AudioSource, Item2Name> GetAudioSourceDictionary()
        {
            return AudioSourceDictionary;
        }

    }
}
