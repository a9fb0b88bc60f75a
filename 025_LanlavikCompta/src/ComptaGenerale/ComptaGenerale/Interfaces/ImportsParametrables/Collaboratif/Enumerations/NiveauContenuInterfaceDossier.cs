namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération NiveauContenuInterfaceDossier (valeurs nommées par le code).
    /// </summary>
    public enum NiveauContenuInterfaceDossier
    {
        CORRESPONDANCE_ACTIVITE,
        CORRESPONDANCE_COMPTE,
        CORRESPONDANCE_COMPTE_AUXILIAIRE,
        CORRESPONDANCE_JOURNAL,
        CORRESPONDANCE_TAUX_TVA
    }
}
