/*
 * Integer codes that select which SQLToSQLite worker runs.
 */
namespace DorraNia
{
    public sealed class UpdateMode
    {
        public const int ToLite = 0;
        public const int PubYearForLocal = 1;
        public const int PubYearForNet = 2;
    }
}
