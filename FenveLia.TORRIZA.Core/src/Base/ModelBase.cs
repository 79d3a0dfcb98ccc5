/*
 * Base for models that wrap a control object and an optional processor line. Derived classes must
 * implement Refresh, and Initialize does nothing unless overridden.
 */
using FenveLia.TORRIZA.Core.Constants;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Base
{
    public abstract class ModelBase<T> : BindableBase
    {
        private readonly ProcessorLines? _index;
        protected T Control { get; }

        /// <summary>
        /// Without an index this returns the default ProcessorLines value.
        /// </summary>
        protected ProcessorLines Index => _index.GetValueOrDefault();

        protected ModelBase(T control, ProcessorLines? index = null)
        {
            Control = control;
            _index = index;
        }

        public abstract void Refresh();

        public virtual void Initialize()
        {
            // nop
        }
    }
}
