using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.SampleRateConvert.Views
{
    public partial class SampleRateConvertView : UserControl
    {
        /// <summary>
        /// Builds the control from its XAML; the constructor only calls InitializeComponent.
        /// </summary>
        public SampleRateConvertView()
        {
            InitializeComponent();
        }
    }
}
