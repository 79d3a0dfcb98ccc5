namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    /// <summary>
    /// Master and channel gains of the slot B analog card ("gainIndex" AnalogB).
    /// </summary>
    public class AnalogMasterSlaveGroupGainViewModel : MasterSlaveGroupGainViewModel
    {
    }
}
