using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli
{
    /// <summary>
    /// Données et assistants de la première entrée dans l'application en version individuelle.
    /// </summary>
    public interface IGestionnaireDonneesPremiereEntreeApplicationIndiv
    {
        /// <summary>
        /// Lire le nombre de dossiers de la base.
        /// </summary>
        BusinessResult<int> LireNbDossier();

        /// <summary>
        /// Fournir l'identifiant du domaine courant.
        /// </summary>
        BusinessResult<int> FournirDomaineId();

        /// <summary>
        /// Indique si la clé de la plateforme d'intermédiation est enregistrée pour le domaine.
        /// </summary>
        BusinessResult<bool> ClePIExiste(int domaineId);

        /// <summary>
        /// Lancer l'assistant de changement de poste.
        /// </summary>
        BusinessResult LancerAssistantChangementDePoste();

        /// <summary>
        /// Lancer l'assistant d'initialisation de dossier.
        /// </summary>
        BusinessResult LancerAssistantInitialisationDossier();
    }
}
