namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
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
