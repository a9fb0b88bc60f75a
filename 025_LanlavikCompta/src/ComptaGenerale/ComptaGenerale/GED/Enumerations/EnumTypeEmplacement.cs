namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations
{
    /// <summary>
    /// EnumTypeEmplacement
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
