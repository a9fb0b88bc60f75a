namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Emplacement d'un dossier dans les transferts.
    /// </summary>
    public enum TypeEmplacement
    {
        Serveur,
        Dossier,
        DossierOriginal,
        DossierCopie,
        Comptabilite,
        Envoi,
        EnvoiParReplication,
        Reception,
        Transfert,
        ExportManuel
    }
}
