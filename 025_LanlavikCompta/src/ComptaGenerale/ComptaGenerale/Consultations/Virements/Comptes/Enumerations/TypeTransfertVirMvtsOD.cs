namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// Enumération TypeTransfertVirMvtsOD (valeurs nommées par le code).
    /// </summary>
    public enum TypeTransfertVirMvtsOD
    {
        Detaille,
        One,
        GroupBy,
        Comptabilisee
    }
}
