using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Data;
using Lanlavik.Reporting.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Plateforme.Accesseurs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Module 'DossierAudit'
    /// </summary>
    public partial class ConsultationDossierControleModule :
        CFGIPListAvecFiltreModule<DossierControleBrancheUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CriteresDossierControle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.CriteresDossierControleView>,
        IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur, IInfoBrancheConsultation, IFournisseurCommentairesCompteUI, INotificationModule, IContexteInitialiseur<ContexteInformationRevision>, IVueModule
    {
        #region Méthodes

        #region Méthodes publiques

        #region CFGIP

        public DossierControleBrancheUIView DonnerDernierEnfantView(Guid idFonctionnel)
        {
            // The branch is looked up twice, once for the check and once for the value; both calls
            // must return the same branch for the id. Throws if no branch exists for
            // idFonctionnel.
            if (this.DonnerBranche(idFonctionnel).IdFonctionnelDernierEnfant.HasValue)
            {
                return this.DonnerBrancheView(this.DonnerBranche(idFonctionnel).IdFonctionnelDernierEnfant.Value);
            }

            // No last child recorded means no view to return; callers must handle null.
            return null;
        }

        /// <summary>
        /// Méthode permettant de donner la branche précédente d'une branche donnée
        /// </summary>
        /// <param name="element"> la branche dont on veut la branche précédente</param>
        /// <returns></returns>
        public DossierControleBrancheUI DonnerBranchePrecedent(DossierControleBrancheUI element)
        {
            // IsNullOrEmpty also rejects an empty Guid, so only a real id is passed to
            // DonnerBranche.
            if (!element.IdFonctionnelPrecedent.IsNullOrEmpty())
            {
                return this.DonnerBranche(element.IdFonctionnelPrecedent.Value);
            }

            // The first branch, with no previous id, returns null.
            return null;
        }

        /// <summary>
        /// Dictionnaire, par identifiant de ProgTrvPerioBrancheIntervCpt, de l'état visé des intervalles de comptes des branches chargées.<br/>
        /// Chargé par le service à la première lecture sur la période appliquée, remis à null à chaque actualisation des visas automatiques.
        /// </summary>
        private Dictionary<Guid, bool> DicoProgTrvPerioBrancheIntervCptIdVise
        {
            get
            {
                if (_dicoProgTrvPerioBrancheIntervCptIdVise == null)
                {
                    List<ProgTrvPerioBrancheIntervCpt> listeIntervCpt = new List<ProgTrvPerioBrancheIntervCpt>();
                    if (CurrentEntities != null)
                    {
                        foreach (DossierControleBrancheUI branche in CurrentEntities)
                        {
                            if (branche.ListeProgTrvPerioBrancheIntervCpt != null)
                            {
                                listeIntervCpt.AddRange(branche.ListeProgTrvPerioBrancheIntervCpt);
                            }
                        }
                    }

                    Guid? periodeSituationId = DernierFiltreApplique != null ? DernierFiltreApplique.PeriodeSituationId : Filtres.PeriodeSituationId;
                    DateTime? dateDebutConsultation = DernierFiltreApplique != null ? DernierFiltreApplique.DtDebutConsultation : Filtres.DtDebutConsultation;
                    DateTime? dateFinConsultation = DernierFiltreApplique != null ? DernierFiltreApplique.DtFinConsultation : Filtres.DtFinConsultation;
                    int tailleNumeroCompte = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

                    BusinessResult<Dictionary<Guid, bool>> resultat = Lanlavik.ServiceModel.ServiceProviderHelper<IRevisionService>.Instance.ProgTrvPerioBrancheIntervCptToutVise(
                        UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this).DossierId, periodeSituationId, _dernierPeriodeIdApplique,
                        dateDebutConsultation, dateFinConsultation, tailleNumeroCompte, listeIntervCpt);
                    if (!CheckBusinessResult(resultat) || resultat.Value == null)
                    {
                        // Sans réponse du service, aucun intervalle n'est connu : il sera redemandé à la lecture suivante
                        return new Dictionary<Guid, bool>();
                    }
                    _dicoProgTrvPerioBrancheIntervCptIdVise = resultat.Value;
                }
                return _dicoProgTrvPerioBrancheIntervCptIdVise;
            }
        }

        /// <summary>
        /// Méthode permettant de savoir si une branche du DC est visée<br/>
        /// Utilise le dico des progTrvPerioBrancheIntervCpt chargés au préalable<br/>
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public Boolean GetEstViseListeProgTrvPerioBrancheIntervCpt(DossierControleBrancheUI element)
        {
            // A branch with a null or empty work item list counts as signed off, since the method
            // then falls through to true.
            if (element.ListeProgTrvPerioBrancheIntervCpt != null && element.ListeProgTrvPerioBrancheIntervCpt.HasElement())
            {
                foreach (var st in element.ListeProgTrvPerioBrancheIntervCpt)
                {
                    Boolean visee;
                    // Work items missing from the dictionary are ignored and do not block the
                    // sign-off; only an entry explicitly stored as false does. The dictionary must
                    // be loaded before this call or every branch reads as signed off.
                    if (this.DicoProgTrvPerioBrancheIntervCptIdVise.TryGetValue(st.Id, out visee))
                    {
                        // One unsigned item is enough, so the loop stops at the first false. For
                        // example, items valued true, false, true give false after the second
                        // item.
                        if (visee == false)
                        {
                            // Un élément n'est pas visé, la branche n'est pas visée
                            return false;
                        }
                    }
                }
            }

            // Reached when no known item is unsigned, including when the list is empty.
            return true;
        }

        /// <summary>
        /// Méthode permettant de donner un texte à mettre en infobulle pour une branche du dossier de controle
        /// </summary>
        /// <param name="idFonctionnelBranche">Idenfifiant fonctionnel de la branche dont on souhaite le texte d'infobulle</param>
        /// <returns></returns>
        public String DonneLibelleInfobulleVisa(Guid idFonctionnelBranche)
        {
            // An unknown id yields a null view and the method returns null without building a
            // tooltip.
            DossierControleBrancheUIView element = this.DonnerBrancheView(idFonctionnelBranche);

            if (element != null)
            {
                DossierControleBrancheUIView brancheVisa = null;

                // The sign-off shown depends on the branch level: a mission shows its own, a cycle
                // falls back to its parent cycle, and lower levels look at the chapter first, then
                // the cycle. Other branch types leave brancheVisa null and it is passed on as
                // null.
                switch (element.BrancheType)
                {
                    case ProgTrvBrancheType.Mission:
                        brancheVisa = element;

                        break;
                    case ProgTrvBrancheType.Cycle:

                        if (element.EtatSuperVisa.HasValue)
                        {
                            // Branche visée
                            brancheVisa = element;
                        }
                        else
                        {
                            // Branche non visée, on affiche le visa de la branche cycle directement supérieure
                            brancheVisa = this.DonnerBrancheView(element.IdFonctionnelCycle.Value);
                        }

                        break;
                    case ProgTrvBrancheType.Compilation:
                    case ProgTrvBrancheType.SousChapitre:
                    case ProgTrvBrancheType.Chapitre:
                    case ProgTrvBrancheType.AnomalieAgregee:
                    case ProgTrvBrancheType.CompteSimule:

                        // Value is read without a check, so every branch of these types is
                        // expected to carry a chapter id; a null id throws
                        // InvalidOperationException. The chapter view is then dereferenced, so the
                        // lookup must find it.
                        brancheVisa = this.DonnerBrancheView(element.IdFonctionnelChapitre.Value);
                        // si la branche chapitre n'est pas visée on regarde le visa sur le cycle
                        if (!brancheVisa.EtatSuperVisa.HasValue)
                        {
                            // Second fallback: when the chapter has no EtatSuperVisa either, the
                            // cycle's sign-off is used, even if the cycle itself has none.
                            brancheVisa = this.DonnerBrancheView(element.IdFonctionnelCycle.Value);
                        }

                        break;
                }

                // The rules receive both the branch itself and the branch whose sign-off is shown,
                // which may differ.
                return ConsultationDossierControlUIRules.DonneLibelleInfobulleVisa(element, brancheVisa);
            }

            return null;
        }

        /// <summary>
        /// Appel au DataProvider pour recherche les périodes hors situaiton d'un exercice
        /// <param name="dossierId">L'Id du dossier</param>
        /// <param name="exerciceId">L'id de l'exercice</param>
        /// </summary>
        public Data.BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId)
        {
            // Periods belonging to interim statements are excluded by the data provider, not here.
            return this.PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(dossierId, exerciceId);
        }

        public Data.BusinessResult<PeriodeTravail> ChargerPeriodeTravail(Guid dossierId, TypePeriodeTravail typePeriodeTravail)
        {
            // A provider instance is obtained on each call through its description rather than
            // held in a field.
            return this.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).DonnerPeriodeTravail(dossierId, typePeriodeTravail);
        }
        #endregion

        /// <summary>
        /// Charge la période travail choisie en fonction de son Id
        /// </summary>
        /// <param name="dossierId">L'Id du dossier lié à la période recherchée</param>
        /// <param name="periodeId">L'Id de la période</param>
        /// <returns>renvoi une erreur ou une liste de périodes</returns>
        public Data.BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId)
        {
            return this.PeriodeDataProvider.ChargerPeriodeParId(dossierId, periodeId);
        }

        /// <summary>
        /// Charge la période travail choisie en fonction de sa date de fin.
        /// </summary>
        /// <param name="dossierId">L'id du dossier.</param>
        /// <param name="dateFin">La date de fin de la période recherchée.</param>
        /// <returns>renvoi une erreur ou une liste de périodes</returns>
        public Data.BusinessResult<Periode> ChargerPeriodeParDtFin(Guid dossierId, DateTime dateFin)
        {
            return this.PeriodeDataProvider.ChargerPeriodeParDtFin(dossierId, dateFin);
        }

        /// <summary>
        /// Retourne la période travail P - 1
        /// </summary>
        /// <returns></returns>
        public PeriodeTravail DonnerPeriodePmoins1()
        {
            // Find returns null when the working period list has no P-1 entry, and only the first
            // match is returned if several exist. It throws if ListePeriodeTravail itself is null.
            return this.Filtres.ListePeriodeTravail.Find(x => x.TypePeriodeTravail == TypePeriodeTravail.PMoins1);
        }
        #endregion

        #endregion
    }
}
