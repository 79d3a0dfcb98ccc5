/*
 * Declares the contracts for a versioned parameter store: a disposable list of short values that
 * raises collection and property change notifications, and whose property notifications can be
 * paused and resumed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace FenveLia.Processor.Core
{
    /// <summary>
    /// A version compares and equates against both IVersion and System.Version, with a CustomNumber
    /// part beside Major and Minor.
    /// </summary>
    public interface IVersion : IComparable, IComparable<IVersion>, IComparable<Version>, IEquatable<IVersion>, IEquatable<Version>
    {
        int Major { get; }
        int Minor { get; }
        int CustomNumber { get; }
    }

    public interface IParameter : IDisposable, IList<short>, ICollection<short>, IEnumerable<short>, System.Collections.IEnumerable, INotifyCollectionChanged, INotifyPropertyChanged
    {
        IVersion Version { get; }
        void SuspendNotytifyPropertyChangedEvents();
        void ResumeNotytifyPropertyChangedEvents();
    }
}
