/*
 * Nine int constants, 0 through 8, each a distinct mode number. As const fields they are compiled
 * into every caller, so renumbering them requires rebuilding the callers.
 */
namespace DorraNia.Common
{
    static class ProgressMode
    {
        public const int CheckBook = 0;
        public const int LoadCheckBook = 1;
        public const int SaveExcel = 2;
        public const int BookStats = 3;
        public const int UserStats = 4;
        public const int BookSearch = 5;
        public const int UserInput = 6;
        public const int BookLoad = 7;
        public const int CheckISBN = 8;
    }
}
