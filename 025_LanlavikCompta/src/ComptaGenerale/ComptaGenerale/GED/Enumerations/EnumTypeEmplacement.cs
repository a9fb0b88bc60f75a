namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations
{
    /// <summary>
    /// Enumération EnumTypeEmplacement (valeurs nommées par le code).
    /// </summary>
    public enum EnumTypeEmplacement
    {
        Revision,
        EcritureComptable,
        ComptaGenerale,
        DossierFichier,
        Immo,
        ACTIF,
        CompteComptable,
        ContratEmprunt,
        DocumentsDAO,
        DossierPermanent,
        Emprunts
    }
}
