/*
 * Lets a Prism region manager be assigned to an object after construction.
 */
using Prism.Regions;

namespace FenveLia.TORRIZA.Core.Behaviors {
    public interface IRegionManagerAware {
        IRegionManager RegionManager { get; set; }
    }
}
