/*
 * Steps one to five of a sequence, with None as zero.
 */
namespace Lanlavik.Windows.FilAriane
{
    public enum EtapeFilArianeEnum
    {
        None = 0,
        Etape1 = 1,
        Etape2 = 2,
        Etape3 = 3,
        Etape4 = 4,
        Etape5 = 5,
    }
}
