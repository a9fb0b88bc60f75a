namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Instance de période calendaire d'une instance de classe métier
    /// </summary>
    public class PeriodeCalendaire
    {
    }
}
