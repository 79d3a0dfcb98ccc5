/*
 * Groups the ancillary status of one processor line, all built once from the raw
 * VideoStatusAncillary. It holds an input time-code model and one output time-code model for each
 * TimeCodeType except None. It also holds sixteen ancillary packet slot models and the
 * InputAribB39Status child. Refresh forwards to the children in that order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.Processor.Torriza;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    public class IndividualAncillaryStatusModel : ModelBase<VideoStatusAncillary>
    {
        public IndividualAncillaryStatusModel(VideoStatusAncillary control, ProcessorLines? index = null)
            :base(control, index)
        {
            this.InputTimeCode = new InputTimeCodeStatusModel(control.Input.TimeCodeStatus, index );
            // Each TimeCodeType value is cast to int to index control.Output.TimeCodeStatus, so
            // every value except None must be a valid position there.
            this.OutputTimeCodes = EnumHelper.GetCollection<Constants.TimeCodeType>()
                .Where( val => val != Constants.TimeCodeType.None )
                .ToDictionary
                (
                    elem => elem,
                    elem => new OutputTimeCodeStatusModel( control.Output.TimeCodeStatus[(int)elem], elem )
                );
            // Slots 0 to 15. Each number is both the position in control.Input.Info and the slot
            // number in that model's debug label.
            this.Information = Enumerable.Range(0, 16)
                                         .Select( val => new AncillaryInformationModel( control.Input.Info[val], val, index) )
                                         .ToList();

            this.InputB39 = new InputAribB39Status( control.Input.B39Status, index );
        }

        public override void Refresh()
        {
            this.InputTimeCode.Refresh();
            this.OutputTimeCodes.ForEach(item => item.Value.Refresh() );
            this.Information.ForEach( item => item.Refresh() );
            this.InputB39.Refresh();
        }

        public InputTimeCodeStatusModel InputTimeCode { get; }

        public Dictionary<Constants.TimeCodeType, OutputTimeCodeStatusModel> OutputTimeCodes { get; }

        public List<AncillaryInformationModel> Information { get; }

        public InputAribB39Status InputB39 { get; }
    }
}
