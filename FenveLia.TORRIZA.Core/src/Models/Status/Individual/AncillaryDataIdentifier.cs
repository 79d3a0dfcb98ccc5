/*
 * Immutable pairing of a DID and SDID code with a text description, used as one row of the
 * ancillary packet name table.
 */
namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    public class AncillaryDataIdentifier
    {
        public AncillaryDataIdentifier(uint did, uint sdid, string definition)
        {
            this.Did = did;
            this.Sdid = sdid;
            this.Definition = definition;
        }

        public uint Did { get; }
        public uint Sdid { get;  }

        public string Definition { get; }
            
    }
}
