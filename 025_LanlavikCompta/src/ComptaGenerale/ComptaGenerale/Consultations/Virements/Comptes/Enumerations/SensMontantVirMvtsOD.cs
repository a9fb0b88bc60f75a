namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// Enumération SensMontantVirMvtsOD (valeurs nommées par le code).
    /// </summary>
    public enum SensMontantVirMvtsOD
    {
        CompteOrigine,
        Negatif
    }
}
