/*
 * One selectable entry that pairs a value with its display text. Each setter uses SetProperty,
 * which raises PropertyChanged only when the value actually changes.
 */
using Prism.Mvvm;
using Reactive.Bindings;
using System;

namespace FenveLia.TORRIZA.Core.Base
{
    public class ComboBoxItemViewModel<T> : BindableBase
    {
        private T _index;
        public T Index
        {
            get { return _index; }
            set { SetProperty(ref _index, value); }
        }

        private string _display;
        public string Display
        {
            get { return _display; }
            set { SetProperty(ref _display, value); }
        }
    }
}
