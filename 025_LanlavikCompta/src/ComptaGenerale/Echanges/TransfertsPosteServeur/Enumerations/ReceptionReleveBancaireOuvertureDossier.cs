namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Réception des relevés bancaires à l'ouverture d'un dossier.
    /// </summary>
    public enum ReceptionReleveBancaireOuvertureDossier
    {
        Nothing,
        DemanderConfirmation,
        ConfirmationEcran
    }
}
