using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli
{
    /// <summary>
    /// Données et traitements de la première entrée dans l'application en version individuelle FAH.
    /// </summary>
    public interface IGestionnaireDonneesPremiereEntreeApplicationIndivFAH
    {
        /// <summary>
        /// Lire le nombre de dossiers de la base.
        /// </summary>
        BusinessResult<int> LireNbDossier();

        /// <summary>
        /// Indique si la licence gestion commerciale est une licence auxiliaire.
        /// </summary>
        BusinessResult<bool> EstLicenceGCAuxiliaire();

        /// <summary>
        /// Indique si la licence RalleRo est enregistrée.
        /// </summary>
        BusinessResult<bool> EstLicenceRalleRoEnregistree();

        /// <summary>
        /// Indique si la gestion commerciale a demandé le retour vers elle.
        /// </summary>
        BusinessResult<bool> EstRetourGCDemande();

        /// <summary>
        /// Indique si la gestion commerciale a demandé l'initialisation.
        /// </summary>
        BusinessResult<bool> EstInitialisationDemandeeParGC();

        /// <summary>
        /// Initialiser le domaine de l'application paramétrée.
        /// </summary>
        BusinessResult InitialiserDomaineApplicationParametree();

        /// <summary>
        /// Initialiser le domaine de la gestion commerciale.
        /// </summary>
        BusinessResult InitialiserDomaineGC();

        /// <summary>
        /// Initialiser le dossier FAH.
        /// </summary>
        BusinessResult InitialiserDossierFAH();

        /// <summary>
        /// Lancer RalleRo.
        /// </summary>
        BusinessResult LancerRalleRo();
    }
}
