/*
 * Lays out the polarity item views for one audio category. On navigation it reads the category
 * parameter and works out where that category starts in the flat channel numbering and how many
 * channels it has. It then navigates one item view per channel into numbered regions. It also sets
 * VisibilityPoralityCh8to16: Visible for the embedded categories, Hidden for Aes and OptAes.
 */
using System;
using System.Windows;
using Prism.Regions;
using Reactive.Bindings;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    public class PolarityViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        #region Properties
        /// <summary>
        /// Written only in OnNavigatedTo and read by Initialize.
        /// </summary>
        private IReactiveProperty<AudioCategory> Category { get; } = new ReactivePropertySlim<AudioCategory>();

        private Visibility _visibility;
        public Visibility VisibilityPoralityCh8to16
        {
            get { return _visibility; }
            set { SetProperty(ref _visibility, value); }
        }
        /// <summary>
        /// Region names are resolved through this; if it was never set, Initialize navigates
        /// nothing.
        /// </summary>
        public IRegionManager RegionManager { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Navigates one item view per channel into regions Polarity00, Polarity01 and so on,
        /// numbered from zero within the category, while each item gets its flat index. Example:
        /// for Embedded2, Polarity00 gets index Embedded1Max.
        /// </summary>
        private void Initialize()
        {
            var cnt = GetNumberOfChannelsAndIndex(Category.Value, out var index);
            // Worked example: for Aes, index is Embedded1Max + Embedded2Max and the loop runs
            // AesMax times, filling Polarity00 onward with consecutive flat indices.
            for (var i = index; i < index + cnt; ++i)
            {
                RegionManager?.RequestNavigate($"Polarity{i - index:D2}", "PolarityItemView", new NavigationParameters {{"index", i }});
            }
        }

        /// <summary>
        /// Returns the channel count and, through index, the category's first flat index, which is
        /// the same start that Index2Category in the item view uses for that category. It also sets
        /// the visibility as a side effect.
        /// </summary>
        private int GetNumberOfChannelsAndIndex(AudioCategory category, out int index)
        {
            switch (category)
            {
                case AudioCategory.Embedded1:
                    index = 0;
                    VisibilityPoralityCh8to16 = Visibility.Visible;
                    return AudioConstants.Embedded1Max;
                case AudioCategory.Embedded2:
                    index = AudioConstants.Embedded1Max;
                    VisibilityPoralityCh8to16 = Visibility.Visible;
                    return AudioConstants.Embedded2Max;
                case AudioCategory.Aes:
                    index = AudioConstants.Embedded1Max + AudioConstants.Embedded2Max;
                    VisibilityPoralityCh8to16 = Visibility.Hidden;
                    return AudioConstants.AesMax;
                case AudioCategory.OptAes:
                    index = AudioConstants.Embedded1Max + AudioConstants.Embedded2Max + AudioConstants.AesMax;
                    VisibilityPoralityCh8to16 = Visibility.Hidden;
                    // The count is zero unless slot B holds the AesUbl card, so no item views are
                    // navigated.
                    return StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.AesUbl ? AudioConstants.AesMax : 0;
                default:
                    throw new ArgumentOutOfRangeException(nameof(category), category, null);
            }
        }
        #endregion

        #region INavigationAware
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Category.Value = (AudioCategory)navigationContext.Parameters["category"];
            // Initialize must follow the category assignment, since it reads Category.Value.
            Initialize();
        }

        /// <summary>
        /// Always true, so one instance serves every category and runs Initialize again on each
        /// visit.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        #endregion
    }
}
