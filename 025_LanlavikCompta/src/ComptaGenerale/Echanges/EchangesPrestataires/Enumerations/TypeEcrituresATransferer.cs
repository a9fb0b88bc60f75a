namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Écritures à transférer lors d'un échange.
    /// </summary>
    public enum TypeEcrituresATransferer
    {
        Toutes,
        Equilibrees,
        Exercice,
        PasEcritureAnouveauxExercices,
        Consultation,
        Modification
    }
}
