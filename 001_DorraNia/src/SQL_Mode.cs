/*
 * Two int constants, SQL = 0 and SQL_LITE = 1, compiled into callers as const values.
 */
namespace DorraNia
{
    static class SQL_Mode
    {
        public const int SQL = 0;
        public const int SQL_LITE = 1;
    }
}
