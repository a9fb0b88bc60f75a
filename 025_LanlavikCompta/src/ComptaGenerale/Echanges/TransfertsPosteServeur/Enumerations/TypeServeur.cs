/*
 * Kinds of transfer server, numbered 0 to 17 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Type de serveur des transferts.
    /// </summary>
    public enum TypeServeur
    {
        /// <summary>
        /// Zero, so an uninitialised TypeServeur reads as Central rather than Pas or Local.
        /// </summary>
        Central,
        Commun,
        Autre,
        Agence,
        AutreDisque,
        AutreDossier,
        AutreServeur,
        AvecRattachementDynamique,
        BackOffice,
        Disque,
        Local,
        Pas,
        Poste,
        Serveur,
        ServeurCourant,
        ServeurRattacheUneAgence,
        ServeurSite,
        WS
    }
}
