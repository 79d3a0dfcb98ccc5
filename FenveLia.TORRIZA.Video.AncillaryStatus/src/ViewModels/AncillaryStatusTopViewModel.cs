using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Individual;

namespace FenveLia.TORRIZA.Video.AncillaryStatus.ViewModels
{
    /// <summary>
    /// Hands the ancillary status view the status of each line; the view reads its AncillaryStatus
    /// (input and output time codes, the 16 detected packets, the ARIB B39 status).
    /// </summary>
    public class AncillaryStatusTopViewModel : ViewModelBase
    {
        public Dictionary<ProcessorLines, IndividualStatusModel> Individuals => StatusModel.Individuals;
    }
}
