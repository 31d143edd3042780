/*
 * An internal enum of five zoom choices, implicitly numbered 0 (ActualSize) through 4 (Custom).
 */
namespace DorraNia.Common
{
    enum ZoomMode
    {
        ActualSize,
        FullPage,
        PageWidth,
        TwoPages,
        Custom
    }
}
