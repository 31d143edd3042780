/*
 * Declares TagType with two members, First and Second, valued 0 and 1.
 */
namespace DRADETEC
{
    public enum TagType
    {
        First,
        Second
    }
}
