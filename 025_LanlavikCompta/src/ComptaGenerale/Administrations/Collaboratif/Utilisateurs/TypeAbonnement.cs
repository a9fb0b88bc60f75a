namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
    /// <summary>
    /// Abonnements (modules) de la compta collaborative souscrits par un client.
    /// </summary>
    public enum TypeAbonnement
    {
        ReconciliationBancaire,
        ControleAutomatiqueFactures,
        LiasseFiscaleSimplifiee,
        DeclarationSocialesNominatives,
        DocumentCollaboratif,
        FacturationElectronique,
        DeclarationFiscalesAutomatiques
    }
}
