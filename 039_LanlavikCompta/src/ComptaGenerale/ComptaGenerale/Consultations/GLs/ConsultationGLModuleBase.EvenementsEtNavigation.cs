using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
   /// <summary>
   /// Classe ConsultationGLModuleBase. Module de Consultation Grand livre
   /// </summary>
   public abstract partial class ConsultationGLModuleBase : ConsultationMvtModuleBase<ConsultationGLUI, ConsultationGLUIView, FiltreConsultationMvt, Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltreConsultationMvtView>, IContexteInitialiseur<ContexteInformationGL>, ISelectionPeriodeTravail, ICtrlCommentaire
   {
      #region Gestion des evenements

      /// <summary>
      /// Listes the mvt property_ sort descriptions changed.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs{LigneConsultationMvtUIView}"/> instance containing the event data.</param>
      private void ListeMvtProperty_SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs<LigneConsultationMvtUIView> e)
      {
         // The handler unsubscribes while it reorders, because reapplying the sort raises
         // SortDescriptionsChanged again and would otherwise recurse.
         ConsultationGLUIView.ListeMvtProperty.SortDescriptionsChanged -= ListeMvtProperty_SortDescriptionsChanged;
         try
         {
            SurchargerTriMouvements();
            RecalculerSoldeProgressif();
         }
         finally
         {
            // Resubscribes in finally so that an exception while sorting or recalculating never
            // leaves sort changes unwatched.
            ConsultationGLUIView.ListeMvtProperty.SortDescriptionsChanged += ListeMvtProperty_SortDescriptionsChanged;
         }
      }

      /// <summary>
      /// Lignes the collection changed.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
      private void Lignes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
         // The running balance is recalculated later on the dispatcher, so it runs once the
         // collection change has finished rather than in the middle of it.
         Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { RecalculerSoldeProgressif(); }), DispatcherPriority.Normal);
      }

      /// <summary>
      /// propriété AfficherMouvementsComptesLies changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void AfficherMouvementsComptesLiesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, bool?> e)
      {
         AfficherNotificationFiltreEnModification();
      }

      /// <summary>
      /// propriété RepriseSoldeAnterieur changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void RepriseSoldeAnterieurProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, bool?> e)
      {
         AfficherNotificationFiltreEnModification();
      }

      /// <summary>
      /// propriété CompteLettrable changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void CompteLettrableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteLettrable> e)
      {
         AfficherNotificationFiltreEnModification();
      }

      /// <summary>
      /// propriété SituationCompteVisa changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void SituationCompteVisaProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteVisa> e)
      {
         AfficherNotificationFiltreEnModification();
      }

      /// <summary>
      /// propriété CompteMouvemente changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void CompteMouvementeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteMouvemente> e)
      {
         AfficherNotificationFiltreEnModification();
      }

      /// <summary>
      /// propriété FiltreCompteSolde changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void FiltreCompteSoldeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteSolde> e)
      {
         AfficherNotificationFiltreEnModification();
      }


      /// <summary>
      /// EstGrilleEnModification changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void EstGrilleEnModificationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool> e)
      {
         // Leaving grid edit mode is refused when saving the pending edits does not succeed, so
         // those edits stay in the grid.
         if (!e.ProposedValue && (!e.EntityView.Module.Manager.SaveExecutedDefault(this)))
         {
            e.CancelValue = true;
         }
      }

      /// <summary>
      /// Sauvegarde si modification
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <returns>Ok</returns>
      protected bool SauvegardeSiModification_Changing(object sender)
      {
         // Cancel blocks the change, No drops pending edits and lets it go on, and Yes lets it go
         // on only if the save succeeds.
         var action = DemanderSauvegarde();
         switch (action)
         {
            case MessageBoxResult.Cancel:
               return false;
            case MessageBoxResult.No:
               CancelEdit();
               return true;
            // None, OK and any other answer let the change go through with no save.
            case MessageBoxResult.None:
               return true;
            case MessageBoxResult.OK:
               return true;
            case MessageBoxResult.Yes:
               if (!Manager.SaveExecutedDefault(sender))
               {
                  return false;
               }
               return true;
            default:
               return true;
         }
      }

      /// <summary>
      /// SelectionEtatPointage changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void SelectionEtatPointageProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, EtatPointage> e)
      {
         // The new value is rejected when the user cancels or the save fails, so the selection
         // never changes with unsaved edits still pending.
         e.CancelValue = !SauvegardeSiModification_Changing(sender);
      }

      /// <summary>
      /// SelectionEtatPointage changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void SelectionEtatPointageProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, EtatPointage> e)
      {
         InitialiserFiltresVisuels();
      }

      /// <summary>
      /// SelectionClasseEcriture changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void SelectionClasseEcritureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, ClasseEcriture> e)
      {
         e.CancelValue = !SauvegardeSiModification_Changing(sender);
      }

      /// <summary>
      /// SelectionClasseEcriture changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void SelectionClasseEcritureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, ClasseEcriture> e)
      {
         InitialiserFiltresVisuels();
      }

      /// <summary>
      /// InclusionAnalytique changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void InclusionAnalytiqueProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, bool> e)
      {
         e.CancelValue = !SauvegardeSiModification_Changing(sender);
      }

      /// <summary>
      /// InclusionAnalytique changed
      /// </summary>
      /// <param name="sender">le créateur</param>
      /// <param name="e">les aguments de l'évènement</param>
      private void InclusionAnalytiqueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, bool> e)
      {
         InitialiserFiltresVisuels();
      }
      #endregion Gestion des evenements

      #region Methodes proteges
      /// <summary>
      /// Initialise les filtres permettant de récupérer la liste des comptes lookup
      /// </summary>
      /// <param name="filtre">filtre visuel comptable</param>
      /// <param name="filtreDonnees">filtre données comptable</param>
      public virtual void InitialiserFiltreLookupCompte(FiltreVisuelCompte filtre, FiltreDonneesCompte filtreDonnees)
      {
         // The lookup is always limited to the current folder and fiscal year;
         // IdentifiantExerciceP must have a value here.
         filtre.FiltreCompte = new FiltreCompte { DossierId = DossierId, ExerciceId = IdentifiantExerciceP.Value };

         // Interval details are copied only when some exist; otherwise any intervals already in
         // filtreDonnees are left as they are.
         if (listeIntervalleDetail != null && listeIntervalleDetail.HasElement())
         {
            if (filtreDonnees.ListeIntervalleDetail == null)
               filtreDonnees.ListeIntervalleDetail = new List<IntervalleDetail>();

            // The list is cleared before copying so repeated calls do not pile up duplicate
            // intervals.
            filtreDonnees.ListeIntervalleDetail.Clear();
            filtreDonnees.ListeIntervalleDetail.AddRange(listeIntervalleDetail);
            filtreDonnees.IdFoncCycle = IdFoncCycle;
         }
      }

      /// <summary>
      /// Executes a custom action when specific properties are changed.
      /// </summary>
      protected virtual void OnCompteIdChanged()
      {
         // An empty id clears the cached account, so later code never sees the account that was
         // selected before.
         if (!CompteId.IsNullOrEmpty())
         {
            var result = CompteDataProvider.ChargerCompteParId(DossierId, IdentifiantExerciceP.Value, CompteId);
            // The business result is checked before its value is stored in _compte.
            CheckBusinessResult(result);
            _compte = result.Value;
         }
         else
         {
            _compte = null;
         }

      }

      /// <summary>
      /// Verifies the chargement liste compte candidat navigation.
      /// </summary>
      protected void VerifierChargementListeCompteCandidatNavigation()
      {
         // The candidate list is reloaded only when the ledger filter needs one and the account
         // filter differs from the last filter applied, which avoids a round of paged service
         // calls on every navigation.
         if (FiltreConsultationMvtGLRules.DoitChargerListeCompteCandidat(
                                       this.Filtres.FiltresGrandLivre.UpdatingEntity) &&
                                       FiltreConsultationMvtGLRules.EstFiltreCompteModifie(
                                       this.DernierFiltreApplique,
                                       this.Filtres.UpdatingEntity))
         {
            ChargerListeCompteCandidatNavigation();
         }
      }

      /// <summary>
      /// Loads the liste compte candidat navigation.
      /// </summary>
      private void ChargerListeCompteCandidatNavigation()
      {
         // The filter is always built in the Suivant direction, because the candidate list is
         // collected from the first page forward.
         FiltreNavigationGL filtreNavigation = ValoriserFiltreNavigationGL(NavigationConsultationGL.Suivant);
         // The list is cleared first so ids from an earlier filter never mix with the new pages.
         this.ListeCompteCandidatId.Clear();

         IConsultationMvtStreamingService consultationMvtService =
                   ServiceProviderHelper<IConsultationMvtStreamingService>.Instance;

         ListeCompteCandidatGL reponseServeur;
         do
         {
            // Each call returns one page of at most NbCompteCandidat ids; the next page starts
            // from PaginationProchainCompteId, which is written back into the filter's CompteId
            // before the following call.
            reponseServeur = consultationMvtService.DonnerListeCompteCandidatGL(filtreNavigation);

            // A failed page adds nothing; a successful page, even an empty one, moves the filter
            // on to the next page id. The loop stops when the call fails or no next page id
            // comes back.
            if (reponseServeur.Br.IsSuccess)
            {
               this.ListeCompteCandidatId.AddRange(reponseServeur.ListeCompteId);
               filtreNavigation.FiltreConsultationMvt.FiltresGrandLivre.CompteId = reponseServeur.PaginationProchainCompteId;
            }
         }
         while (reponseServeur.Br.IsSuccess && reponseServeur.PaginationProchainCompteId.HasValue);
      }


      /// <summary>
      /// Valorises the filtre navigation gl.
      /// </summary>
      /// <param name="sensNavigation">The sens navigation.</param>
      /// <returns></returns>
      protected virtual FiltreNavigationGL ValoriserFiltreNavigationGL(NavigationConsultationGL sensNavigation)
      {
         var contexte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
         var filtreNavigation = new FiltreNavigationGL
         {
            NavigationDemandee = sensNavigation,
            FiltreConsultationMvt =
               Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules.ConsultationMvtUITransformation.FiltreConsultationMvtUIVersFiltreConsultationMvt(this.Filtres.UpdatingEntity),
            NbCompteCandidat = 5000,
            TailleNumeroCompte = contexte.TailleNumeroCompte
         };

         return filtreNavigation;
      }

      /// <summary>
      /// Obtenirs the compte candidat identifiant for precedent suivant.
      /// </summary>
      /// <param name="compteRefId">The compte reference identifiant.</param>
      /// <param name="sensNavigation">The sens navigation.</param>
      /// <returns>Compte candidat</returns>
      protected Guid ObtenirCompteCandidat(Guid compteRefId, NavigationConsultationGL sensNavigation)
      {
         Guid compteIdentifiantCandidat = Guid.Empty;
         var listeComptesAutorises = this.DonnerListeCompteCandidatNavigation();
         bool compteRefIncludeInCandidateAccount = true;

         // When a candidate list is in use, only accounts in it are kept, plus the reference
         // account itself so its position can still be found for Previous and Next.
         if (FiltreConsultationMvtGLRules.DoitChargerListeCompteCandidat(this.Filtres.FiltresGrandLivre.UpdatingEntity))
         {
            listeComptesAutorises = listeComptesAutorises.Where(cpt =>
            {
               return this.ListeCompteCandidatId.Contains(cpt.Id) ||
                     cpt.Id.IsEqual(compteRefId);
            });

            // Records whether the reference account passes the filter, so that a Precedent or
            // Suivant request can land on it directly instead of stepping past it.
            compteRefIncludeInCandidateAccount = this.ListeCompteCandidatId.Contains(compteRefId);
         }

         var cptRef = listeComptesAutorises.FirstOrDefault(cpt => cpt.Id.IsEqual(compteRefId));

         // With no reference account, or one outside the allowed list, position cannot be taken in
         // the list, so the neighbour is found by comparing account numbers instead.
         if (compteRefId.IsNullOrEmpty() || cptRef == null)
         {
            //On part du dernier ou du premier c'est forcément le précédent ou suivant
            compteIdentifiantCandidat = ObtenirComptePrecedentSuivant(compteRefId, sensNavigation, listeComptesAutorises);

            // No neighbour by number means the end of the chain was reached or the lookup gave
            // nothing; falling back to the first allowed account keeps navigation from returning
            // an empty id while any account is allowed.
            if (compteIdentifiantCandidat.IsNullOrEmpty())
            {
               //On est en bout de chaine et page vide
               Compte comptePremier = listeComptesAutorises.FirstOrDefault();
               if (compteIdentifiantCandidat.IsNullOrEmpty() && comptePremier != null)
               {
                  compteIdentifiantCandidat = comptePremier.Id;
               }
            }
         }
         else
         {
            // If the reference account is itself a candidate, a Precedent or Suivant request
            // returns it unchanged, so the view moves onto it first.
            if ((sensNavigation == NavigationConsultationGL.Precedent || sensNavigation == NavigationConsultationGL.Suivant) && compteRefIncludeInCandidateAccount)
            {
               compteIdentifiantCandidat = cptRef.Id;
            }
            else
            {
               switch (sensNavigation)
               {
                  // SuivantConnu is grouped with Precedent and Fin with Suivant, so those two
                  // modes step in the same direction as their partners.
                  case NavigationConsultationGL.Precedent:
                  case NavigationConsultationGL.SuivantConnu:
                     Compte comptePrecedent = listeComptesAutorises.Previous(cpt => cpt.Id.IsEqual(compteRefId));

                     if (comptePrecedent != null)
                     {
                        compteIdentifiantCandidat = comptePrecedent.Id;
                     }
                     break;
                  case NavigationConsultationGL.Suivant:
                  case NavigationConsultationGL.Fin:
                     Compte compteSuivant =
                        listeComptesAutorises.Next(cpt => cpt.Id.IsEqual(compteRefId));

                     if (compteSuivant != null)
                     {
                        compteIdentifiantCandidat = compteSuivant.Id;
                     }
                     break;
               }
            }
         }

         // Guid.Empty means no account could be found in the requested direction.
         return compteIdentifiantCandidat;
      }

      /// <summary>
      /// Obtenirs the compte precedent suivant connu avec numero de compte.
      /// </summary>
      /// <param name="compteRefId">The compte reference identifiant.</param>
      /// <param name="sensNavigation">The sens navigation.</param>
      /// <param name="listeComptesAutorises">The liste comptes autorises.</param>
      /// <returns>Compte precedent ou suivant</returns>
      private Guid ObtenirComptePrecedentSuivant(Guid compteRefId, NavigationConsultationGL sensNavigation, IEnumerable<Compte> listeComptesAutorises)
      {
         Guid compteIdentifiantCandidat = Guid.Empty;
         var ContexteFiltreSimple = new FiltreVisuelCompte();
         var ContexteFiltreDonnees = new FiltreDonneesCompte();

         this.InitialiserFiltreLookupCompte(ContexteFiltreSimple, ContexteFiltreDonnees);

         var result = CompteDataProvider.ChargerListeCompte(ContexteFiltreSimple);

         if (CheckBusinessResult(result))
         {
            // The reference account is looked up in the full lookup list, not the allowed list,
            // because this path is reached exactly when it is missing from the allowed list.
            var cptRef = result.Value.FirstOrDefault(cpt => compteRefId.IsEqual(cpt.Id));
            if (cptRef != null)
            {
               switch (sensNavigation)
               {
                  case NavigationConsultationGL.Precedent:
                  case NavigationConsultationGL.SuivantConnu:
                     // Sorted from highest number down, the first account below the reference is
                     // the nearest preceding one; for example with 401, 411, 421 and reference
                     // 415, this gives 411.
                     Compte cptPrecedent = listeComptesAutorises.OrderByDescending(cpt => cpt.CompteInfosBase.Compte).FirstOrDefault(cpt => string.Compare(cpt.CompteInfosBase.Compte, cptRef.CompteInfosBase.Compte, StringComparison.OrdinalIgnoreCase) < 0);
                     if (cptPrecedent != null)
                     {
                        compteIdentifiantCandidat = cptPrecedent.Id;
                     }
                     break;
                  case NavigationConsultationGL.Suivant:
                  case NavigationConsultationGL.Fin:
                     // Sorted from lowest number up, the first account above the reference is the
                     // nearest following one; with 401, 411, 421 and reference 415, this gives
                     // 421.
                     Compte compteSuivant = listeComptesAutorises.OrderBy(cpt => cpt.CompteInfosBase.Compte).FirstOrDefault(cpt => string.Compare(cpt.CompteInfosBase.Compte, cptRef.CompteInfosBase.Compte, StringComparison.OrdinalIgnoreCase) > 0);
                     if (compteSuivant != null)
                     {
                        compteIdentifiantCandidat = compteSuivant.Id;
                     }
                     break;
               }

            }
         }

         return compteIdentifiantCandidat;
      }

      /// <summary>
      /// Appelée dans la méthode InternalChargerConsultation.
      /// </summary>
      protected virtual void FaireApresInternalChargerConsultation()
      {

      }

      /// <summary>
      /// Appelée dans la méthode InitialiserContexte.
      /// </summary>
      protected virtual void FaireApresInitialiserContexte()
      {
         this.EvaluerPeriodeACheval(base.Filtres.DateDebut, base.Filtres.DateFin);
      }

      /// <summary>
      /// Détermine si on est en période de travail à cheval
      /// </summary>
      /// <param name="dateDebutConsult">date de début de consultation</param>
      /// <param name="dateFinConsult">date de fin de consultation</param>
      private void EvaluerPeriodeACheval(DateTime? dateDebutConsult, DateTime? dateFinConsult)
      {
         // Nothing is evaluated without a requested fiscal year, so the spanning flag keeps its
         // earlier value.
         if (_contexteEntree.ExerciceIdDemande.HasValue)
         {
            var result = ExerciceDataProvider.ChargerExercice(base.DossierId, _contexteEntree.ExerciceIdDemande.Value);

            // The flag is set only when the fiscal year loads; on failure it is not reset.
            if (CheckBusinessResult(result) && result.Value != null)
            {
               base.Filtres.EstPeriodePAChevalPlusieursExo = Compta.ComptaGenerale.Periodes.PeriodeRules.EvaluerEstPeriodeAChevalPlusieursExo(result.Value, dateDebutConsult, dateFinConsult);
            }
         }
      }

      /// <summary>
      /// Completes the filtre consultation defaut.
      /// </summary>
      /// <param name="filtres">The filtres.</param>
      /// <param name="dictionnaireDonneesVue">The dictionnaire données vue.</param>
      protected virtual void CompleterFiltreConsultationDefaut(FiltreConsultationMvt filtres, Dictionary<string, string> dictionnaireDonneesVue)
      {
         // Ledger filters are rebuilt from the saved view values; a value missing from the
         // dictionary falls back to false or to what the enum helper returns.
         filtres.FiltresGrandLivre = new FiltresConsultationMvtGL
         {
            AfficherMouvementsComptesLies = VueHelper.ValeurFiltre<bool>(Constantes.CstVueFiltreGL.ZoneSvgAfficherMouvementsComptesLies, dictionnaireDonneesVue, false),
            CompteMouvemente = VueHelper.ValeurFiltreEnumNumericValue<EtatCompteMouvemente>(Constantes.CstVueFiltreGL.ZoneSvgCompteMouvemente, dictionnaireDonneesVue, default(EtatCompteMouvemente)),
            TailleNumeroCompte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
            ContextePrestataire = Compta.Common.ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire,
            ListeIntervallesAutorises = new List<short>(),
            ListeIntervallesInterdits = new List<short>()
         };

         this.SelectionClasseEcriture = VueHelper.ValeurFiltreEnumNumericValue<ClasseEcriture>(Constantes.CstVueFiltreGL.ZoneSvgSelectionClasseEcriture, dictionnaireDonneesVue, default(ClasseEcriture));
         this.EstAfficheCommentaireCompte = VueHelper.ValeurFiltre<bool>(Constantes.CstVueFiltreGL.ZoneSvgEstAfficheCommentaireCompte, dictionnaireDonneesVue, false);
         this.EstAfficheCommentaireEcriture = VueHelper.ValeurFiltre<bool>(Constantes.CstVueFiltreGL.ZoneSvgEstAfficheCommentaireEcriture, dictionnaireDonneesVue, false);
         this.InclusionAnalytique = VueHelper.ValeurFiltre<bool>(Constantes.CstVueFiltreGL.ZoneSvgInclusionAnalytique, dictionnaireDonneesVue, false);
      }
      #endregion Methodes protegees
   }
}
