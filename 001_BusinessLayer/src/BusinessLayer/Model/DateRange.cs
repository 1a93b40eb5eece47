using System;

namespace BusinessLayer.Model
{
    /// <summary>
    /// The days from one date to another, both included.
    /// </summary>
    public class DateRange
    {
        private readonly DateTime _from;
        private readonly DateTime _to;

        public DateRange(DateTime from, DateTime to)
        {
            _from = from;
            _to = to;
        }

        public bool Includes(DateTime value)
        {
            return _from <= value && value <= _to;
        }
    }
}
