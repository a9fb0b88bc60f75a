namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Instance de période millésime d'une instance de classe métier
    /// </summary>
    public class PeriodeMillesime
    {
    }
}
