using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du Gestionnaire d'initialisation des comptes
    /// </summary>
    public interface IGestionnaireInitialisationCompte
    {
        /// <summary>
        /// Créer le compte avec le guid
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="compteACreer"></param>
        /// <param name="exerciceId"></param>
        /// <param name="longueurCompte"></param>
        /// <returns></returns>
        BusinessResult CreerCompte(Guid dossierId, String compteACreer, Guid exerciceId, int longueurCompte);

        /// <summary>
        /// Charger le dossier
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="niveauContenu"></param>
        /// <returns></returns>
        BusinessResult<Dossier> ChargerDossier(Guid dossierId, NiveauContenuDossier niveauContenu);
    }
}
