namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Statut du rapport d'un transfert poste-serveur.
    /// </summary>
    public enum TypeStatutRapportTransfPS
    {
        Erreur,
        KO,
        Ok,
        Reussite,
        Warning
    }
}
