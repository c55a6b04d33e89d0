// Stand-in for the host's SWIG API DkCoreApi (core value types of the native library): the calendar date
// that date-typed user properties carry.
namespace DkCoreApi
{
    public class Date
    {
        private readonly ushort _year;
        private readonly ushort _month;
        private readonly ushort _day;

        public Date(ushort year, ushort month, ushort day)
        {
            _year = year;
            _month = month;
            _day = day;
        }

        public ushort year() { return _year; }
        public ushort month() { return _month; }
        public ushort day() { return _day; }
    }
}
