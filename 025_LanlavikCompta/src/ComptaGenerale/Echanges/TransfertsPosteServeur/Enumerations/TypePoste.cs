/*
 * Workstation and server roles used by the post-to-server transfers, numbered 0 to 33 in
 * declaration order; reordering changes every later value.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Type du poste dans les transferts poste-serveur.
    /// </summary>
    public enum TypePoste
    {
        /// <summary>
        /// Zero, hence the default and the value behind TypePosteTransfertDossierDEE.Reseau; an
        /// unset field reads as Poste rather than Aucun or Inconnu.
        /// </summary>
        Poste,
        Serveur,
        Server,
        ServeurCentral,
        PosteAvecServeurs,
        ServeurIndependant,
        ServeurSite,
        SuperServeur,
        TravailCabinet,
        Agence,
        Bureau,
        Principal,
        Maitre,
        Esclave,
        Emetteur,
        Destinataire,
        Collaborateur,
        Utilisateur,
        Prestataire,
        PosteProgramme,
        PosteProgrammeCentralise,
        PosteTransfert,
        Posteur,
        Ps,
        WebTransf,
        TraitementMasse,
        SageExeAdmin,
        TypeDeploiement,
        TypeMajPatch,
        TypeMajSetup,
        Aucun,
        SANS_OBJET,
        Any,
        Inconnu
    }
}
