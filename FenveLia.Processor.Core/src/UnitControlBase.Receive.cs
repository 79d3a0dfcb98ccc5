/*
 * Copies parameter values carried by incoming events into Parameter. A full block is copied by
 * position inside one suspended notification window; a single change or a batch of pairs is
 * written key by key.
 */
using System.Collections.Generic;

namespace FenveLia.Processor.Core
{
    public abstract partial class UnitControlBase<T>
    {
        /// <summary>
        /// Copies the unit's whole block into Parameter with one property notification at the end.
        /// </summary>
        private void ControlerAllParameterReceived(object sender, AllParameterReceivedEventArgs e)
        {
            Parameter.SuspendNotytifyPropertyChangedEvents();
            try
            {
                // Stops at the shorter of the two lengths, so extra incoming values are dropped
                // and any Parameter entries past the received count keep their old values.
                for (var i = 0; i < e.Parameters.Count && i < Parameter.Count; i++)
                {
                    Parameter[i] = e.Parameters[i];
                }
            }
            finally
            {
                // Runs in finally, so notifications resume even if an assignment throws.
                Parameter.ResumeNotytifyPropertyChangedEvents();
            }
        }

        private void ControlerParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            Parameter[e.Parameter.Key] = e.Parameter.Value;
        }

        private void ControlerMultipleParameterReceived(object sender, MultipleParameterReceivedEventArgs e)
        {
            // Pairs are applied in enumeration order without suspending notifications, so a
            // repeated key ends with its last value.
            foreach (KeyValuePair<int, short> value in e.Values)
            {
                Parameter[value.Key] = value.Value;
            }
        }
    }
}
