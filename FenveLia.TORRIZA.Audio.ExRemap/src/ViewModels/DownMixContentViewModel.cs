/*
 * Builds the combo box view models for one downmix entry's settings: the mode, three mix levels
 * and five output channel assignments. Each combo's selected value is a reactive property kept in
 * two-way sync with the matching model property and disposed along with this view model. The five
 * assignment combos share one item list. Whenever a source slot's audio source changes, that
 * list's display texts are rewritten, so channel labels carry the current source's detailed names.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Reactive.Bindings;

using FenveLia.TORRIZA.Core.Base;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect;


using AudioSource = FenveLia.TORRIZA.Enums.Audio.AudioSource;
using SingleChannel = FenveLia.TORRIZA.Enums.Audio.SingleChannel;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.ExtRemap;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Audio;


namespace FenveLia.TORRIZA.Audio.ExRemap.ViewModels
{
  public class DownMixContentViewModel : BindableAndDisposableBase
  {
    /// <summary>
    /// The model supplies every bound setting, and the source supplies the slots and the detailed
    /// names used for channel labels.
    /// </summary>
    public DownMixContentViewModel( DownmixModel model, AudioSourceModel source )
    {
      // Lists every DownMixMode value, labelled with its enum alias; the mix level combos below
      // are built the same way.
      var mode = EnumHelper.GetCollection<DownMixMode>()
                           .Select( elem => new ComboBoxItemViewModel<DownMixMode>
                                                {
                                                  Index   = elem
                                                , Display = elem.GetEnumAlias()
                                                } );
      // AddTo ties the synchronized property to this view model's disposables, so disposing the
      // view model ends its two-way link with the model.
      Mode = new ComboBoxViewModel<DownMixMode>( mode, model.ToReactivePropertyAsSynchronized( m => m.Mode ).AddTo(this.Disposable) );

      var surroundMixLevel = EnumHelper.GetCollection<SurroundMixLevel>()
                                       .Select( elem => new ComboBoxItemViewModel<SurroundMixLevel>
                                                            {
                                                              Index   = elem
                                                            , Display = elem.GetEnumAlias()
                                                            } );
      SurroundMixLevel = new ComboBoxViewModel<SurroundMixLevel>( surroundMixLevel, model.ToReactivePropertyAsSynchronized( m => m.SurroundMixLevel ).AddTo(this.Disposable) );

      var centerMixLevel = EnumHelper.GetCollection<CenterMixLevel>()
                                     .Select( elem => new ComboBoxItemViewModel<CenterMixLevel>
                                                          {
                                                            Index   = elem
                                                          , Display = elem.GetEnumAlias()
                                                          } );
      CenterMixLevel = new ComboBoxViewModel<CenterMixLevel>( centerMixLevel, model.ToReactivePropertyAsSynchronized( m => m.CenterMixLevel ).AddTo(this.Disposable) );

      var masterMixLevel = EnumHelper.GetCollection<MasterMixLevel>()
                                     .Select( elem => new ComboBoxItemViewModel<MasterMixLevel>
                                                          {
                                                            Index   = elem
                                                          , Display = elem.GetEnumAlias()
                                                          } );
      MasterMixLevel = new ComboBoxViewModel<MasterMixLevel>( masterMixLevel, model.ToReactivePropertyAsSynchronized( m => m.MasterMixLevel ).AddTo(this.Disposable) );


      // Channels whose enum filters contain "NotImpl" or "Downmix" are left out. ToList
      // materializes the items once; without it, each enumeration of the Select would create fresh
      // items, and the Display texts written later would be lost.
      var singleCollection = EnumHelper.GetCollection<SingleChannel>()
                                       .Where( val => !EnumHelper.GetEnumFilters(val).Contains("NotImpl") )
                                       .Where( val => !EnumHelper.GetEnumFilters(val).Contains("Downmix") )
                                       .Select( elem => new ComboBoxItemViewModel<SingleChannel>
                                                            {
                                                              Index   = elem
                                                            , Display = elem.GetEnumAlias()
                                                            } ).ToList();

      // All five assignment combos receive the same item objects, so one relabeling below shows in
      // each of them.
      AssignLeft = new ComboBoxViewModel<SingleChannel>( singleCollection, model.ToReactivePropertyAsSynchronized( m => m.SourceL ).AddTo(this.Disposable) );
      AssignRight = new ComboBoxViewModel<SingleChannel>( singleCollection, model.ToReactivePropertyAsSynchronized( m => m.SourceR ).AddTo(this.Disposable) );
      AssignCenter = new ComboBoxViewModel<SingleChannel>( singleCollection, model.ToReactivePropertyAsSynchronized( m => m.SourceC ).AddTo(this.Disposable) );
      AssignLeftSurround = new ComboBoxViewModel<SingleChannel>( singleCollection, model.ToReactivePropertyAsSynchronized( m => m.SourceLs ).AddTo(this.Disposable) );
      AssignRightSurround = new ComboBoxViewModel<SingleChannel>( singleCollection, model.ToReactivePropertyAsSynchronized( m => m.SourceRs ).AddTo(this.Disposable) );


      // Wraps each source slot's Source in a synchronized property; a slot's position in this list
      // is the index used to find its channels.
      var sourceList = new ReactiveCollection<IReactiveProperty<AudioSource>>();
      sourceList.AddRange( source.Sources.Select( val => val.ToReactivePropertyAsSynchronized( m => m.Source ).AddTo(this.Disposable) ) );
      // Each change of a slot's value is turned into the slot's list position plus its new value.
      sourceList.ObserveElementProperty( val => val.Value )
                .Select( x => new ItemChangedEventArgs<AudioSource>(sourceList.IndexOf(x.Instance), x.Value) )
                .Subscribe( args =>
                            {
                              // Each slot owns four consecutive channel numbers starting at Index
                              // * 4; for example, slot 2 covers channels 8 through 11.
                              CollectionExtensions.ForEach( Enumerable.Range( args.Index * 4, 4 ), ( value, idx ) =>
                                                            {
                                                              var name         = source.GetSourceDetailedName( args.Value, idx );
                                                              var sourceName = ((SingleChannel)Enum.ToObject(typeof(SingleChannel), value)).GetEnumAlias();
                                                              // The new label is the channel's alias followed by
                                                              // the detailed name, and it is written into the
                                                              // shared item at position value.
                                                              singleCollection[value].Display = $"{sourceName} {name}";
                                                            } );
                            } );
    }


    public ComboBoxViewModel<DownMixMode>      Mode                { get; }
    public ComboBoxViewModel<SurroundMixLevel> SurroundMixLevel    { get; }
    public ComboBoxViewModel<CenterMixLevel>   CenterMixLevel      { get; }
    public ComboBoxViewModel<MasterMixLevel>   MasterMixLevel      { get; }
    /// <summary>
    /// These are the output channel selectors, bound to the model's SourceL, SourceR, SourceC,
    /// SourceLs and SourceRs.
    /// </summary>
    public ComboBoxViewModel<SingleChannel>    AssignLeft          { get; }
    public ComboBoxViewModel<SingleChannel>    AssignRight         { get; }
    public ComboBoxViewModel<SingleChannel>    AssignCenter        { get; }
    public ComboBoxViewModel<SingleChannel>    AssignLeftSurround  { get; }
    public ComboBoxViewModel<SingleChannel>    AssignRightSurround { get; }
  }

}
