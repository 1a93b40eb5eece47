/*
 * Holds application-wide settings in static fields behind plain get/set properties: a connection
 * string, a decimal-place count and a flag for using rounded values. Setters store whatever they
 * are given without checks, so any caller can change a setting at any time.
 */
namespace ElvaRio.Core
{
    public static class Config
    {
        static string _connectionString;
        static int _decimalPlaces;
        static bool _useRoundedValue;

        static Config()
        {
            _connectionString = string.Empty;
            // Until a caller sets them, the defaults are two decimal places, rounding off and an
            // empty connection string.
            _decimalPlaces = 2;
            _useRoundedValue = false;
        }

        public static bool UseRoundedValue
        {
            get
            {
                return _useRoundedValue;
            }
            set
            {
                _useRoundedValue = value;
            }
        }


        public static int DecimalPlaces
        {
            get
            {
                return _decimalPlaces;
            }
            set
            {
                _decimalPlaces = value;
            }
        }

        public static string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                _connectionString = value;
            }
        }
    }
}
