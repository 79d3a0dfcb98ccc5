/*
 * Mirrors a delay status as separate frame, line, clock and time fields plus one readable total.
 * Refresh copies each raw field. CalcDelayTime then sums the four time fields into nanoseconds and
 * picks ns, us, ms or s by magnitude. CalcTime rounds the scaled value to three, two or one
 * decimals depending on its size.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Individual
{
    public class DelayTimeSpanModel : ModelBase<TimeSpanStatus>
    {
        public DelayTimeSpanModel(TimeSpanStatus control, string dbgMsg, ProcessorLines? index = null )
            :base(control, index)
        {
            this.DbgMsg = dbgMsg;
        }

        public override void Refresh()
        {
            this.Frames = this.Control.Frames;
            this.Lines = this.Control.Lines;
            this.Clocks = this.Control.Clocks;
            this.Seconds = this.Control.Seconds;
            this.Milliseconds = this.Control.Milliseconds;
            this.Microseconds = this.Control.Microseconds;
            this.Nanoseconds = this.Control.Nanoseconds;

            this.TotalDelayTime = this.CalcDelayTime( this.Seconds, this.Milliseconds, this.Microseconds, this.Nanoseconds );
        }

        /// <summary>
        /// Works in decimal, so multiplying the int fields up to nanoseconds cannot overflow. The
        /// unit is chosen on the absolute value, and the sign is kept. Example: 1 ms and 500 us
        /// give n = 1,500,000, which is at least 10^6 and below 10^9. CalcTime therefore gets 1.5
        /// and returns "1.5 ms". Below 1000 ns the value is printed unrounded.
        /// </summary>
        private string CalcDelayTime(decimal sec, decimal milli, decimal micro, decimal nano )
        {
            var n = nano + micro * 1000 + milli * 1000 * 1000 + sec * 1000 * 1000 * 1000;
            var absn = Math.Abs( n );
            if( absn < 1000 ) { return $"{n} ns"; }
            if ( absn < 1000 * 1000 ) { return this.CalcTime( n / 1000, "us", "ms" ); }
            if( absn < 1000 * 1000 * 1000 ) { return this.CalcTime( n / (1000 * 1000), "ms", "s" ); }
            return this.CalcTime( n / (1000 * 1000 * 1000), "s", "?" );
        }

        /// <summary>
        /// Rounding happens after the unit is chosen, so 999.96 us rounds to 1000. The r == 1000
        /// check prints that as "1 ms"; for seconds the next unit is "?". Math.Round on decimal
        /// rounds halves to even, e.g. 12.345 becomes 12.34.
        /// </summary>
        private string CalcTime(decimal time, string unit, string overUnit)
        {
            var abst = Math.Abs(time);
            if ( abst < 10 ) { return $"{Math.Round( time * 1000 ) / 1000} {unit}"; }
            if ( abst < 100) { return $"{Math.Round( time * 100 ) / 100} {unit}"; }
            var r = Math.Round( time * 10 ) / 10;
            if( r == 1000)
            {
                return $"1 {overUnit}";
            }
            return $"{r} {unit}";
        }

        private string DbgMsg { get; }

        public int Frames
        {
            get { return this._frames; }
            private set { this.SetProperty( ref this._frames, value); }
        }
        private int _frames = 0;

        public int Lines
        {
            get { return this._lines; }
            private set { this.SetProperty(ref this._lines, value); }
        }
        private int _lines = 0;

        public int Clocks
        {
            get { return this._clocks; }
            private set { this.SetProperty(ref this._clocks, value); }
        }
        private int _clocks = 0;

        public int Seconds
        {
            get { return this._seconds; }
            private set { this.SetProperty(ref this._seconds, value); }
        }
        private int _seconds = 0;

        public int Milliseconds
        {
            get { return this._milliseconds; }
            private set { this.SetProperty( ref this._milliseconds, value ); }
        }
        private int _milliseconds = 0;

        public int Microseconds
        {
            get { return this._microseconds; }
            private set { this.SetProperty( ref this._microseconds, value ); }
        }
        private int _microseconds = 0;

        public int Nanoseconds
        {
            get { return this._nanoseconds; }
            private set { this.SetProperty( ref this._nanoseconds, value ); }
        }
        private int _nanoseconds = 0;

        public string TotalDelayTime
        {
            get { return this._totalDelayTime; }
            private set { this.SetProperty(ref this._totalDelayTime, value); }
        }
        /// <summary>
        /// Placeholder shown until the first Refresh.
        /// </summary>
        private string _totalDelayTime = "xxx";
    }
}
