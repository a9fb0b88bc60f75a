namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Instance de période intervalle d'une instance de classe métier
    /// </summary>
    public class PeriodeIntervalle
    {
    }
}
