/*
 * Three horizontal alignments, left, centre and right, numbered zero to two.
 */
namespace Lanlavik.Windows.Data.GridPrinting
{
    public enum Alignment
    {
        aLeft = 0,
        aCenter = 1,
        aRight = 2,
    }
}
