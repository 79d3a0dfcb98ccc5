using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// The names of the unit's colour space and gamma tables. A refresh replaces only the names
    /// that changed, so each change arrives as one Replace at its index.
    /// </summary>
    public class DynamicRangeNamesModel : ModelBase<UnitInformation>
    {
        public DynamicRangeNamesModel(UnitInformation control, ProcessorLines? index = null)
            : base(control, index)
        {
            ColorSpaceNames = Create(control.GamutNames);
            GammaCurveNames = Create(control.GammaNames);
            GammaCurveNames3D = Create(control.Gamma3DNames);
            GammaCurveNames3DExp = Create(control.Gamma3DNamesExp);
        }

        private static ObservableCollection<string> Create(ICollection<string> names)
            => new ObservableCollection<string>(Enumerable.Repeat("", names.Count));

        private static void Update(ObservableCollection<string> names, IList<string> source)
        {
            for (var i = 0; i < names.Count; i++)
            {
                var name = source[i];
                if (names[i] != name)
                {
                    names[i] = name;
                }
            }
        }

        public override void Refresh()
        {
            Update(ColorSpaceNames, Control.GamutNames);
            Update(GammaCurveNames, Control.GammaNames);
            Update(GammaCurveNames3D, Control.Gamma3DNames);
            Update(GammaCurveNames3DExp, Control.Gamma3DNamesExp);
        }

        /// <summary> 色空間（Gamut）テーブル名 </summary>
        public ObservableCollection<string> ColorSpaceNames { get; }

        /// <summary> ガンマテーブル名 </summary>
        public ObservableCollection<string> GammaCurveNames { get; }

        /// <summary> 3D ガンマテーブル名 </summary>
        public ObservableCollection<string> GammaCurveNames3D { get; }

        /// <summary> 3D ガンマテーブル名（拡張） </summary>
        public ObservableCollection<string> GammaCurveNames3DExp { get; }
    }
}
