/*
 * Recipient kinds of a transfer, numbered from 0 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Type de destinataire d'un transfert.
    /// </summary>
    public enum TypeDestinataireTransfert
    {
        /// <summary>
        /// Zero, so a default value means Collaborateur; AucunDestinataire is 5 and must be set
        /// explicitly.
        /// </summary>
        Collaborateur,
        Site,
        CentraleAbonnement,
        Dossier,
        ServeurCommun,
        AucunDestinataire,
        CollaborateurFiduciaire,
        Comptable,
        GroupeCollaborateurs,
        GroupeSites,
        ListeDiffusionCollaborateur,
        ListeDiffusionSite,
        Personne,
        SiteCollab,
        SiteFiduciaire,
        Usine
    }
}
