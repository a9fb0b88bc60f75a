namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// TypeTransfertVirMvtsOD
    /// </summary>
    public enum TypeTransfertVirMvtsOD
    {
        Detaille,
        One,
        GroupBy,
        Comptabilisee
    }
}
