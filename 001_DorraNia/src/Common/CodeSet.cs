/*
 * A two-member enum with no explicit values, so CodeA is 0 and CodeB is 1.
 */
namespace DorraNia.Common
{
    public enum CodeSet
    {
        CodeA,
        CodeB
    }
}
