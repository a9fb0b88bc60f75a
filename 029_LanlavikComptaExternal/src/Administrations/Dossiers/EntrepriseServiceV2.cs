using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Service externe de gestion des entreprises - V2 : chaque opération passe par le dossier de l'entreprise
    /// (DossierEntreprise.EntrepriseId) et par les services métier des entreprises et des dossiers.
    /// </summary>
    public class EntrepriseServiceV2 : ServiceBase
    {
        #region Methods

        /// <summary>
        /// Suppression d'une entreprise (jamais un étalon).
        /// </summary>
        public SimpleBusinessResultV2 SuppressionEntreprise(ExternalContextV1 context, Guid entrepriseId, Boolean supprCFGIP)
        {
            ServiceContext.Current.CopyFromExternalContext(context);
            BusinessResult result = ServiceProviderHelper<ISuppressionEntrepriseService>.Instance.SuppressionEntreprise(entrepriseId, false, supprCFGIP);
            return BusinessResultHelper.CreateFrom(result, COSimpleBusinessResultV2.Erreur);
        }

        /// <summary>
        /// Etat de transfert des dossiers des entreprises données : une ligne par entreprise ayant un dossier, les
        /// identifiants vides et répétés étant ignorés.
        /// </summary>
        public SimpleBusinessResultV2<List<DossierTransfertV1>> LireEtatDossier(ExternalContextV1 context, List<Guid> listeEntreprisesId)
        {
            ServiceContext.Current.CopyFromExternalContext(context);
            var br = new SimpleBusinessResultV2<List<DossierTransfertV1>>() { Value = new List<DossierTransfertV1>() };
            if (listeEntreprisesId == null)
            {
                return br;
            }

            DossierService dossierService = new DossierService();
            foreach (Guid entrepriseId in listeEntreprisesId.Where(id => id != Guid.Empty).Distinct())
            {
                BusinessResult<Dossier> brDossier = dossierService.ChargerDossierParEntrepriseId(entrepriseId, NiveauContenuDossier.Entreprise, false);
                br.Merge(brDossier, COSimpleBusinessResultV2.Erreur);
                if (!brDossier.IsSuccess)
                {
                    break;
                }
                if (brDossier.Value != null && brDossier.Value.DossierEntreprise != null)
                {
                    br.Value.Add(new DossierTransfertV1
                    {
                        EntrepriseId = entrepriseId,
                        DossierId = brDossier.Value.Id,
                        CodeDossier = brDossier.Value.Code,
                        EtatDossier = brDossier.Value.DossierEntreprise.EtatDossierTransfPS
                    });
                }
            }
            return br;
        }

        /// <summary>
        /// Mise à jour des partenaires du dossier de l'entreprise dans les dictionnaires.
        /// </summary>
        public SimpleBusinessResultV2 MiseAJourPartenairesDansDictionnaires(ExternalContextV1 context, Guid entrepriseId)
        {
            return MettreAJourDossier(context, entrepriseId, dossierId => ServiceProviderHelper<IEntrepriseOneWayService>.Instance.MiseAJourPartenairesDansDictionnaires(dossierId));
        }

        /// <summary>
        /// Mise à jour des comptes bancaires du dossier de l'entreprise dans les dictionnaires.
        /// </summary>
        public SimpleBusinessResultV2 MiseAJourComptesBancairesDansDictionnaires(ExternalContextV1 context, Guid entrepriseId)
        {
            return MettreAJourDossier(context, entrepriseId, dossierId => ServiceProviderHelper<IEntrepriseOneWayService>.Instance.MiseAJourComptesBancairesDansDictionnaires(dossierId));
        }

        /// <summary>
        /// Mise à jour de la date de modification du dossier de l'entreprise.
        /// </summary>
        public SimpleBusinessResultV2 MiseAJourDateModificationEntreprise(ExternalContextV1 context, Guid entrepriseId, DateTime? dateModification)
        {
            SimpleBusinessResultV2 br = new SimpleBusinessResultV2();
            return MettreAJourDossier(context, entrepriseId, dossierId => br.Merge(ServiceProviderHelper<IDossierService>.Instance.ModifierDateModifDossier(dossierId, dateModification), COSimpleBusinessResultV2.Erreur), br);
        }

        /// <summary>
        /// Mise à jour de l'entreprise dans les dictionnaires.
        /// </summary>
        public SimpleBusinessResultV2 MiseAJourEntrepriseDansDictionnaires(ExternalContextV1 context, Guid entrepriseId)
        {
            return MettreAJourDossier(context, entrepriseId, dossierId => ServiceProviderHelper<IEntrepriseOneWayService>.Instance.MiseAJourEntrepriseDansDictionnaires(dossierId));
        }

        #endregion

        #region Methodes privées

        /// <summary>
        /// Recherche le dossier de l'entreprise puis lui applique la mise à jour ; sans dossier, rien n'est fait.
        /// </summary>
        private static SimpleBusinessResultV2 MettreAJourDossier(ExternalContextV1 context, Guid entrepriseId, Action<Guid> miseAJour, SimpleBusinessResultV2 br = null)
        {
            ServiceContext.Current.CopyFromExternalContext(context);
            br = br ?? new SimpleBusinessResultV2();

            BusinessResult<Guid> brDossierId = DossierService.DonnerIdentifiantDossier(entrepriseId);
            br.Merge(brDossierId, COSimpleBusinessResultV2.Erreur);
            if (brDossierId.IsSuccess && brDossierId.Value != Guid.Empty)
            {
                miseAJour(brDossierId.Value);
            }
            return br;
        }

        #endregion
    }
}
