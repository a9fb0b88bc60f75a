namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des écritures instancié par les services externes : chaque opération est passée au service
    /// <see cref="IEcritureService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class EcritureService
    {
        /// <summary>
        /// Service des écritures du contexte courant.
        /// </summary>
        private static IEcritureService Service
        {
            get { return ServiceProviderHelper<IEcritureService>.Instance; }
        }

        /// <summary>
        /// Nombre d'écritures (1er élément) et de mouvements (2e élément) de l'exercice du dossier.
        /// </summary>
        public BusinessResult<int[]> DonnerNombreEcritureEtMouvementExercice(Guid dossierId, Guid exerciceId)
        {
            return Service.DonnerNombreEcritureEtMouvementExercice(dossierId, exerciceId);
        }

        /// <summary>
        /// Charge le paramétrage de saisie des écritures du dossier dans le fournisseur et les règles données.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="collaborateurId">Identifiant du collaborateur (vide ou non reconnu : aucun)</param>
        /// <param name="masqueAAppliquer">Masque de saisie (nul : celui par défaut de l'utilisateur)</param>
        /// <param name="etalonId">Identifiant de l'étalon</param>
        /// <param name="fournisseur">Le fournisseur à alimenter</param>
        /// <param name="ecritureRules">Les règles à alimenter</param>
        public static BusinessResult ChargerParametrageEcritureDansFournisseur(Guid dossierId, string collaborateurId, MasqueSaisieEcriture? masqueAAppliquer, Guid? etalonId, FournisseurDonneesEcrituresService fournisseur, EcritureRules ecritureRules)
        {
            Guid utilisateurId;
            if (!Guid.TryParse(collaborateurId, out utilisateurId))
            {
                utilisateurId = Guid.Empty;
            }

            var param = new EcritureRulesManagerParam
            {
                DossierId = dossierId,
                UtilisateurId = utilisateurId,
                MasqueAAppliquer = masqueAAppliquer,
                EtalonId = etalonId
            };
            return fournisseur.InitialiserContexteParametrage(param, ecritureRules);
        }

        /// <summary>
        /// Ajoute des écritures reçues d'un service externe, avec tout leur contenu.
        /// En simulation, l'ajout est fait dans une session qui n'est jamais validée : rien n'est conservé.
        /// </summary>
        /// <param name="listeEcriture">Les écritures à ajouter</param>
        /// <param name="appelant">Le module appelant</param>
        /// <param name="estSimulation">Simuler l'intégration sans rien conserver</param>
        /// <returns>La date du dernier enregistrement</returns>
        public static BusinessResult<DateTime> AjouterListeEcritureDepuisServiceExterne(List<Ecriture> listeEcriture, ModuleAppelant appelant, bool estSimulation)
        {
            if (!estSimulation)
            {
                return Service.AjouterListeEcriture(listeEcriture, NiveauContenuEcriture.All, NiveauContenuMouvement.All, appelant);
            }

            BusinessResult<DateTime> br;
            using (new CODataAccessSession(new BusinessResult()))
            {
                br = Service.AjouterListeEcriture(listeEcriture, NiveauContenuEcriture.All, NiveauContenuMouvement.All, appelant);
            }

            return br;
        }
    }
}
