namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// SensMontantVirMvtsOD
    /// </summary>
    public enum SensMontantVirMvtsOD
    {
        CompteOrigine,
        Negatif
    }
}
