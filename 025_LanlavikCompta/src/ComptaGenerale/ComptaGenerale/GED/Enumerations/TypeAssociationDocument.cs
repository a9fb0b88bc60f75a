namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations
{
    /// <summary>
    /// Type de l'élément auquel un document est associé.
    /// </summary>
    public enum TypeAssociationDocument
    {
        Ecriture,
        EnregistrementComptable,
        Compte,
        ParentEcritureIdEgalAEcrituerId,
        Dossier,
        EcritureEntete,
        Revision,
        DemandeService,
        EcritureComptable,
        Etats,
        AucunType
    }
}
