namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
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
