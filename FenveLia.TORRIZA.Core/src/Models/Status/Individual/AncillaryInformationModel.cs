/*
 * Presents one ancillary packet slot as bindable display strings and flags. Refresh reads the raw
 * AncillaryInformation. It formats DID and SDID as hex and the line as four decimal digits, and
 * copies the parity and checksum bits. It then resolves a readable packet name by exact DID/SDID
 * lookup in a fixed table. If there is no match, it uses a user-application or unassigned label. A
 * changed DID, SDID, line or packet name sets IsChanged, which this class never clears.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    public class AncillaryInformationModel : ModelBase<AncillaryInformation>
    {
        private bool _isUserApp = false;
        /// <summary>
        /// Set to true by the Did, Sdid, Line and PacketName setters when a value actually changes;
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool _isChanged = false;

        /// <summary>
        /// Lookup is by exact DID and SDID pair, so a description shared by several SDIDs, as in
        /// the 0x45 and 0x5F groups, needs one row per SDID. The first row matching both codes
        /// wins. Most definitions end with a space, which is kept in the returned name.
        /// </summary>
        private readonly List<AncillaryDataIdentifier> _identifiers = new List<AncillaryDataIdentifier>()
        {
            new AncillaryDataIdentifier( 0x00, 0x00, "S291 Reserved " ),
            new AncillaryDataIdentifier( 0x08, 0x08, "S353 MPEG recoding data, VANC space " ),
            new AncillaryDataIdentifier( 0x08, 0x0C, "S353 MPEG recoding data, HANC space " ),
            new AncillaryDataIdentifier( 0x40, 0x01, "S305 SDTI transport in active frame space " ),
            new AncillaryDataIdentifier( 0x40, 0x02, "S348 HD-SDTI transport in active frame space " ),
            new AncillaryDataIdentifier( 0x40, 0x04, "S427 Link Encryption Message 1 " ),
            new AncillaryDataIdentifier( 0x40, 0x05, "S427 Link Encryption Message 2 " ),
            new AncillaryDataIdentifier( 0x40, 0x06, "S427 Link Encryption Metadata " ),
            new AncillaryDataIdentifier( 0x41, 0x01, "S352 VPID " ),
            new AncillaryDataIdentifier( 0x41, 0x05, "S2016-3 AFD and Bar Data " ),
            new AncillaryDataIdentifier( 0x41, 0x06, "S2016-4 Pan-Scan Data " ),
            new AncillaryDataIdentifier( 0x41, 0x07, "S2010 ANSI/SCTE 104 messages " ),
            new AncillaryDataIdentifier( 0x41, 0x08, "S2031 DVB/SCTE VBI data " ),
            new AncillaryDataIdentifier( 0x41, 0x09, "S2056 MPEG TS packets in VANC " ),
            new AncillaryDataIdentifier( 0x41, 0x0A, "S2068 Stereoscopic 3D Frame Compatible Packing " ),
            new AncillaryDataIdentifier( 0x41, 0x0B, "S2064-2 Lip Sync data as specified by ST 2064-1 " ),
            new AncillaryDataIdentifier( 0x41, 0x0C, "S2108 Extended HDR/WCG for SDI " ),
            new AncillaryDataIdentifier( 0x43, 0x01, "ITU-R BT.1685 Structure of inter-station control data " ),
            new AncillaryDataIdentifier( 0x43, 0x02, "RDD8 Subtitling Distribution packet (SDP) " ),
            new AncillaryDataIdentifier( 0x43, 0x03, "RDD8 Transport of ANC packet in an ANC Multipacket " ),
            new AncillaryDataIdentifier( 0x43, 0x13, "S346M Time Division Multiplexing Video Signals " ),
            new AncillaryDataIdentifier( 0x44, 0x04, "RP214 KLV Metadata transport in VANC space " ),
            new AncillaryDataIdentifier( 0x44, 0x14, "RP214 KLV Metadata transport in HANC space " ),
            new AncillaryDataIdentifier( 0x44, 0x44, "RP223 Packing UMID and Program Identification Label Data " ),
            new AncillaryDataIdentifier( 0x45, 0x01, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x45, 0x02, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x45, 0x03, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x45, 0x04, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x45, 0x05, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x45, 0x06, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x45, 0x07, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x45, 0x08, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x45, 0x09, "S2020-1 Compressed Audio Metadata " ),
            new AncillaryDataIdentifier( 0x51, 0x01, "RP215 Film Codes in VANC space " ),
            new AncillaryDataIdentifier( 0x5F, 0xCF, "ARIB TR-B18 Color Frame information " ),
            new AncillaryDataIdentifier( 0x5F, 0xD0, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD1, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD2, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD3, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD4, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD5, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD6, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD7, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD8, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xD9, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xDA, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xDB, "ARIB STD-B37 Closed Caption (Undefined) " ),
            new AncillaryDataIdentifier( 0x5F, 0xDC, "ARIB STD-B37 Closed Caption (Mobile) " ),
            new AncillaryDataIdentifier( 0x5F, 0xDD, "ARIB STD-B37 Closed Caption (Analog) " ),
            new AncillaryDataIdentifier( 0x5F, 0xDE, "ARIB STD-B37 Closed Caption (SD) " ),
            new AncillaryDataIdentifier( 0x5F, 0xDF, "ARIB STD-B37 Closed Caption (HD) " ),
            new AncillaryDataIdentifier( 0x5F, 0xE0, "ARIB TR-B22 Transport of the Ancillary Data " ),
            new AncillaryDataIdentifier( 0x5F, 0xFA, "ARIB TR-B23 Inter-Stationary Infromation (dummy) " ),
            new AncillaryDataIdentifier( 0x5F, 0xFB, "ARIB TR-B23 Inter-Stationary Infromation (User Data 2) " ),
            new AncillaryDataIdentifier( 0x5F, 0xFC, "ARIB TR-B23 Inter-Stationary Infromation (User Data 1) " ),
            new AncillaryDataIdentifier( 0x5F, 0xFD, "ARIB STD-B35 Data Program Exchange Specification " ),
            new AncillaryDataIdentifier( 0x5F, 0xFE, "ARIB STD-B39 ARIB Inter-Stationary Control Data"),
            new AncillaryDataIdentifier( 0x5F, 0xFF, "ARIB STD-B15 ARIB Resource Identification"),
            new AncillaryDataIdentifier( 0x60, 0x60, "S12-2 Ancillary Time Code " ),
            new AncillaryDataIdentifier( 0x61, 0x01, "S334-1 EIA 708B Data mapping into VANC space " ),
            new AncillaryDataIdentifier( 0x61, 0x02, "S334-1 EIA 608 Data mapping into VANC space " ),
            new AncillaryDataIdentifier( 0x61, 0x03, "" ),
            new AncillaryDataIdentifier( 0x61, 0x04, "" ),
            new AncillaryDataIdentifier( 0x62, 0x01, "RP207 Program Description in VANC space " ),
            new AncillaryDataIdentifier( 0x62, 0x02, "S334-1 Data broadcast (DTV) in VANC space " ),
            new AncillaryDataIdentifier( 0x62, 0x03, "RP208 VBI Data in VANC space " ),
            new AncillaryDataIdentifier( 0x64, 0x64, "RP196 Time Code in HANC space " ),
            new AncillaryDataIdentifier( 0x64, 0x7f, "RP196 VITC in HANC space " ),
            new AncillaryDataIdentifier( 0xF4, 0x00, "RP165 Error Detection and Handling (HANC space) " )
        };

        /// <summary>
        /// num only labels the debug message; the slot's data comes from control. DbgMsg is the
        /// alias of Index followed by the slot number padded to two digits, so num 3 ends in
        /// :AncillaryInfo[03].
        /// </summary>
        public AncillaryInformationModel(AncillaryInformation control, int num, ProcessorLines? index = null )
            : base(control, index)
        {
            this.DbgMsg = $"{this.Index.GetEnumAlias()}:AncillaryInfo[{num:D2}]";
        }

        public override void Refresh()
        {
            // A line value of zero counts as no packet in this slot, but every other field is
            // still refreshed from the control.
            this.Detected = (this.Control.Line != 0x0000);
            // Example: DID 0x41 gives true; any DID of 0x80 or above gives false.
            this.IsType2 = (this.Control.Did < 0x80);

            this.Did = $"{this.Control.Did:X2}";
            this.Sdid = $"{this.Control.Sdid:X2}";
            this.Line = $"{this.Control.Line:D4}";

            this.ParityError = this.Control.IsParityError;
            this.ChecksumError = this.Control.IsChecksumError;

            // Resolved from the raw uint codes, not the formatted strings above.
            this.PacketName = this.ResolvePacketName( this.Control.Did, this.Control.Sdid );
            // Uses the same 0x50 to 0x5F range as the User Application fallback, but it is true
            // for any DID in that range, even when the table names the pair, e.g. 0x5F with SDID
            // 0xDF.
            this.IsUserApp = (0x50 <= this.Control.Did && this.Control.Did <= 0x5F);
        }

        /// <summary>
        /// Resolves in three steps. DID 0x00 returns the fixed reserved label for any SDID, before
        /// the table is consulted. Otherwise, an exact DID and SDID row returns its definition.
        /// Otherwise, a DID from 0x50 to 0x5F gives User Application, and any other DID the
        /// unassigned label. Example: DID 0x5F with SDID 0x10 has no row, so it falls to User
        /// Application; DID 0x61 with SDID 0x10 reaches the last return.
        /// </summary>
        private string ResolvePacketName(uint did, uint sdid)
        {

            if( did == 0x00 )
            {
                return "S291 Reserved";
            }

            // Filters by DID, then takes the first row whose SDID also matches; the result is null
            // when no row matches both.
            var pair = this._identifiers.Where( val => val.Did == did ).FirstOrDefault( val => val.Sdid == sdid );

            if( pair != null )
            {
                return pair.Definition;
            }

            if(0x50 <= did && did <= 0x5F )
            {
                return "User Application";
            }

            return "Unassigend";
        }

        public bool IsUserApp
        {
            get { return this._isUserApp; }
            set { this.SetProperty( ref this._isUserApp, value ); }
        }

        /// <summary>
        /// Only ever set to true inside this class; clearing it is left to code outside.
        /// </summary>
        public bool IsChanged
        {
            get { return this._isChanged; }
            set { this.SetProperty( ref this._isChanged, value ); }
        }

        private string DbgMsg { get; }

        /// <summary>
        /// Unlike the string properties, Detected and the two error flags do not touch IsChanged.
        /// </summary>
        public bool Detected
        {
            get { return this._detected; }
            private set
            {
                this.SetProperty( ref this._detected, value );
            }
        }
        private bool _detected = false;

        public string Did
        {
            get { return this._did; }
            private set
            {
                // SetProperty returns true only when the value differs, so a refresh with
                // identical data leaves IsChanged as it was.
                var result = this.SetProperty( ref this._did, value );
                if( result )
                {
                    this.IsChanged = true;
                }
            }
        }
        private string _did = "xx";

        public string Sdid
        {
            get { return this._sdid; }
            private set
            {
                var result = this.SetProperty( ref this._sdid, value );
                if( result )
                {
                    this.IsChanged = true;
                }
            }
        }
        private string _sdid = "xx";

        public string Line
        {
            get { return this._line; }
            private set
            {
                var result = this.SetProperty( ref this._line, value );
                if( result )
                {
                    this.IsChanged = true;
                }
            }
        }
        private string _line = "xxxx";

        public string PacketName
        {
            get { return this._packetName; }
            private set
            {
                var result = this.SetProperty( ref this._packetName, value );
                if( result )
                {
                    this.IsChanged = true;
                }
            }
        }
        /// <summary>
        /// Starts as null, and ResolvePacketName always returns a table string or a fixed label, so
        /// the first Refresh always sets IsChanged.
        /// </summary>
        private string _packetName = null;

        public bool ChecksumError
        {
            get { return this._checksumError; }
            private set
            {
                this.SetProperty( ref this._checksumError, value );
            }
        }
        private bool _checksumError = false;

        public bool ParityError
        {
            get { return this._parityError; }
            private set
            {
                this.SetProperty( ref this._parityError, value );
            }
        }

        private bool _parityError = false;

        public bool IsType2
        {
            get { return this._isType2; }
            private set { this.SetProperty( ref this._isType2, value ); }
        }
        private bool _isType2 = false;
    }
}
