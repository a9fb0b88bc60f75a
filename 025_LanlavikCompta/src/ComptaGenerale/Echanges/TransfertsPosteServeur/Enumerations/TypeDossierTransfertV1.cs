namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Sens du transfert d'un dossier, dans le format des services V1.
    /// </summary>
    public enum TypeDossierTransfertV1
    {
        Envoi,
        Reception
    }
}
