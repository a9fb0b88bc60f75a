/*
 * Twelve periodicities numbered 0 to 11 by position alone: Annuelle is 5 and Trimestrielle is 3,
 * so a value does not give a period length.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Périodicité d'une écriture modèle.
    /// </summary>
    public enum PeriodiciteEcritureModele
    {
        Aucune,
        Mensuelle,
        Bimensuelle,
        Trimestrielle,
        UneFois,
        Annuelle,
        Bimestrielle,
        Hebdomadaire,
        Quotidienne,
        Semestrielle,
        DATEPAIE,
        Quadrimestrielle
    }
}
