/*
 * Mirrors the output settings of an SFPC4 option: a UHD link mode plus a source selection for each
 * of two output ports. SFPC4OutputSettingModel builds one SFPC4OutputSourceSettingModel for each
 * port from the first two entries of the control's OutputSource. Refresh reloads both ports before
 * the link mode. Each port model starts at Source1 and afterwards mirrors its component's Source.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Slot
{
    public class SFPC4OutputSettingModel: ModelBase<FenveLia.Processor.Torriza.SFPC4OutputSettings>
    {
        #region constructor
        public SFPC4OutputSettingModel(FenveLia.Processor.Torriza.SFPC4OutputSettings control, ProcessorLines? index = null) :
            base(control, index)
        {
            // With a null control, both port models receive null components.
            OutputSource = new List<SFPC4OutputSourceSettingModel>()
            {
                new SFPC4OutputSourceSettingModel(control?.OutputSource[0], OutputPorts.Sfpc4_1),
                new SFPC4OutputSourceSettingModel(control?.OutputSource[1], OutputPorts.Sfpc4_2),
            };
        }
        #endregion

        #region public method
        public override void Refresh()
        {
            OutputSource.ForEach(tmp => { tmp.Refresh(); });
            // Goes through the setter, so a differing link mode is also written back to the
            // control.
            UhdLink = Control.UhdLink;
        }
        #endregion

        #region property
        public List<SFPC4OutputSourceSettingModel> OutputSource { get; }

        private SFPC4OutputUhdLink _uhdLink;

        public SFPC4OutputUhdLink UhdLink
        {
            get => _uhdLink;
            set { if (SetProperty(ref _uhdLink, value)) { Control.UhdLink = value; } }
        }
        #endregion
    }
    
    /// <summary>
    /// Source selection fenvelia single output port. The port is fixed at construction.
    /// </summary>
    public class SFPC4OutputSourceSettingModel: ModelBase<FenveLia.Processor.Torriza.SFPC4OutputSourceComponent>
    {
        #region field
        #endregion

        #region constructor
        public SFPC4OutputSourceSettingModel(FenveLia.Processor.Torriza.SFPC4OutputSourceComponent control, OutputPorts port, ProcessorLines? index = null) : 
            base(control, index)
        {
            Port = port;
            // The field is set directly, so the control is not written at construction.
            // InitializeSource ignores the port and always returns Source1.
            _source = InitializeSource(port);
        }
        #endregion

        #region private method
        private OutputPorts Port { get; }
        
        private SFPC4OutputSource InitializeSource(OutputPorts port)
        {
            return SFPC4OutputSource.Source1;
        }
        #endregion

        #region public method
        public override void Refresh()
        {
            // Goes through the setter, so a differing source is also written back to the
            // component.
            Source = Control.Source;
        }
        #endregion

        #region property

        private SFPC4OutputSource _source;

        public SFPC4OutputSource Source
        {
            get => _source;
            set { if (SetProperty(ref _source, value)) { Control.Source = value; } }
        }


        #endregion
    }
}
