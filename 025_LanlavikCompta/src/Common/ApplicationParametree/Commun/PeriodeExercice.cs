namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Instance de période exercice d'une instance de classe métier
    /// </summary>
    public class PeriodeExercice
    {
    }
}
