/*
 * Loads the parameters of one chart-of-accounts account into the entry screen and scopes the
 * lookups that screen opens. The initialisation methods fill shared module state: fiscal year,
 * dossier id, default period, the work-programme flag, the dossier perimeter, the free-zone labels
 * and the bank command. The lookup Initialize handlers then read that state, mainly Exercice,
 * DossierId and PeriodeExerciceParDefaut, so they rely on it being loaded first. Account
 * navigation calls AvantChangementCompte to settle pending edits, then ChangementCompte.
 * ChangementCompte reloads the account through ChargerCompte, which converts it into CurrentEntity
 * and rebuilds its bank statement account list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Lookup;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Module de gestion de la saisie du paramétrage du plan comptable.
    /// </summary>
    public partial class SaisieParametragePCModule: UIItemModule<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, UIItemModuleManagerPC>,
                                                    INotificationModule
    {
        #region Initialisations

        /// <summary>
        /// Each step runs only when the result of the step before it passed: fiscal year and
        /// dossier, then the fiscal-year period, then the work-programme check for that period,
        /// then the dossier perimeter.
        /// </summary>
        private void InitialisationGenerales()
        {
            var exercice = InstanceFor<ContextDossierCourant>().ExerciceParDefaut;
           
            // Exercice and DossierId are assigned only when the dossier context has a default
            // fiscal year; otherwise they keep whatever values they already hold.
            if (exercice != null)
            {
                Exercice = exercice;
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            }

            var resultChargerPeriodeExercice = InstanceFor<PeriodeDataProvider>().ChargerPeriodeExerciceHorsSituation(DossierId, Exercice.Id);

            // The period is taken only when the call passes CheckBusinessResult and actually
            // returns a period; a successful call with no value skips the work-programme check.
            if (CheckBusinessResult(resultChargerPeriodeExercice) && resultChargerPeriodeExercice.Value != null)
            {
                PeriodeExerciceParDefaut = resultChargerPeriodeExercice.Value;

                var resultExisteProgTrv = ServiceProviderHelper<IRevisionService>.Instance.VerifierExistenceProgTrvPerio(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, resultChargerPeriodeExercice.Value.Id);
                // Merging the work-programme result into the period result makes the next check,
                // and the IsSuccess test further down, read the combined outcome instead of the
                // period load alone.
                resultChargerPeriodeExercice.Merge(resultExisteProgTrv);

                if (CheckBusinessResult(resultChargerPeriodeExercice))
                {
                    ExisteProgTrvAssocie = resultExisteProgTrv.Value;
                }
            }
            // The perimeter is read only when the period result is successful, merged with the
            // work-programme check when that ran; on failure or a null value
            // _perimetreDossierCourant is left unchanged.
            if (resultChargerPeriodeExercice.IsSuccess)
            {
                var resultLirePerimetreDossier= ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, DossierCourant.DossierCourant.Id);

                if (CheckBusinessResult(resultLirePerimetreDossier) && resultLirePerimetreDossier.Value != null)
                {
                    _perimetreDossierCourant = resultLirePerimetreDossier.Value;
                }
        }
        }

        /// <summary>
        /// Each Initialize handler scopes one field's lookup just before it opens; the associated
        /// debit and credit account fields share a single handler.
        /// </summary>
        private void InitialisationLookup()
        {
            CompteLookupModule.LookupEvents[CompteInfosComplView.CompteCentralisateurIdProperty].Initialize += CompteCentralisateurId_Initialize;
            CompteLookupModule.LookupEvents[CompteInfosComplView.CompteLieIdProperty].Initialize += CompteLieId_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteParamSaisieView.CompteAssocieCreditProperty].Initialize += CompteAssocieDebitCredit_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteParamSaisieView.CompteAssocieDebitProperty].Initialize += CompteAssocieDebitCredit_Initialize;
            CompteBancaireLookupModule.LookupEvents[CompteInfosComplView.CompteBancaireIdProperty].Initialize += CompteBancaireId_Initialize;
            // The cycle lookup handler reads PeriodeExerciceParDefaut, so this lookup depends on
            // InitialisationGenerales having loaded the default period.
            CycleProgTravailDepuisIdFoncLookupModule.LookupEvents[CompteInfosExerciceComplView.IdFonctionnelCycleProperty].Initialize += SaisieParametragePCModule_Initialize;
            ModeReglementLookupModule.LookupEvents[CompteParamSaisieView.ModeReglementIdProperty].Initialize += ModeReglementId_Initialize;
            CategorieLookupModule.LookupEvents[CompteInfosComplView.CategorieIdProperty].Initialize += CategorieId_Initialize;
        }

        /// <summary>
        /// The three free-zone labels follow the same rule: read the parameter record by its code
        /// and use its Va1 value, or fall back to the resource string for that zone when the call
        /// fails its check or finds no record.
        /// </summary>
        private void InitialiserLibellesZonesLibres()
        {
            var resultLireValeurCparac = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("TIERSLIBRE1");
            if (CheckBusinessResult(resultLireValeurCparac) && resultLireValeurCparac.Value != null)
            {
                LibelleZoneLibre1 = resultLireValeurCparac.Value.Va1;
            }
            else
            {
                LibelleZoneLibre1 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.LibelleZoneLibre1");
            }

            resultLireValeurCparac = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("TIERSLIBRE2");
            if (CheckBusinessResult(resultLireValeurCparac) && resultLireValeurCparac.Value != null)
            {
                LibelleZoneLibre2 = resultLireValeurCparac.Value.Va1;
            }
            else
            {
                LibelleZoneLibre2 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.LibelleZoneLibre2");
            }

            resultLireValeurCparac = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("TIERSLIBRE3");
            if (CheckBusinessResult(resultLireValeurCparac) && resultLireValeurCparac.Value != null)
            {
                LibelleZoneLibre3 = resultLireValeurCparac.Value.Va1;
            }
            else
            {
                LibelleZoneLibre3 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.LibelleZoneLibre3");
            }
        }

        private void InitialisationCommandes()
        {
            // The command is built once for this module type and opens a web page through
            // LanceurMesBanques.
            MesBanquesCommand = LanceurMesBanques.CreerDelegateCommandOuvrirPageWeb(typeof(SaisieParametragePCModule));
        }

        #endregion

        #region EventsManager

        /// <summary>
        /// Categories are limited to the default context's dossier; values that do not exist cannot
        /// be typed in, but automatic creation is allowed.
        /// </summary>
        private void CategorieId_Initialize(object sender, InitializeLookupModuleEventArgs<CategorieLookupParams> e)
        {
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.EstCategorieConsultation = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        private void LookupTiers_Initialize(object sender, InitializeLookupModuleEventArgs<TiersLookupParams> e)
        {
            // The tiers role is derived from the account being edited; when the rules return no
            // role, RoleTiers keeps the value the parameters already had.
            EnumRoleTiers? roleTiers = CompteUIRules.DeterminerRoleTiers(CurrentEntity.SaisieCompte.Compte, this);
            if (roleTiers.HasValue)
            {
                e.Params.RoleTiers = roleTiers.Value;
            }

            // The user may still change the role in the lookup, whether or not a role was preset
            // above.
            e.Params.EstSelectionRoleTiersPossible = true;
        }

        private void SaisieParametragePCModule_Initialize(object sender, InitializeLookupModuleEventArgs<CycleRevisionLookupParams> e)
        {
            // The dossier id comes from this module's own context, while the period is the default
            // one loaded during initialisation.
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
            e.Params.PeriodeId = PeriodeExerciceParDefaut.Id;
        }

        private void CompteBancaireId_Initialize(object sender, InitializeLookupModuleEventArgs<CompteBancaireLookupParam> e)
        {
            // The bank account lookup is filtered by a tiers id: the enterprise id when the
            // dossier belongs to an enterprise, otherwise the standard dossier's id.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> resultChargerDossier = InstanceFor<DossierDataProvider>().ChargerDossierCourant(DossierId);

            // If the dossier load fails or returns nothing, or the dossier has neither link,
            // TiersId is not set here.
            if (CheckBusinessResult(resultChargerDossier) && resultChargerDossier.Value!=null )
            {
                if (resultChargerDossier.Value.DossierEntreprise != null)
                {
                     e.Params.TiersId = resultChargerDossier.Value.DossierEntreprise.EntrepriseId;
                }
                else if (resultChargerDossier.Value.DossierEtalon != null)
                {
                    e.Params.TiersId = resultChargerDossier.Value.DossierEtalon.Id;
                }
            }
        }

        private void CompteCentralisateurId_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.ExerciceId = Exercice.Id;
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
            // Only non-lettrable accounts can be chosen as the centralising account; the second
            // filter applies the same rule to standard-dossier accounts, which
            // ActiverGestionEtalon brings into the lookup.
            e.Params.FiltrePersoLookup = compte => compte.CompteInfosBase.TypeCompte == TypeCompte.NonLettrable;
            e.Params.FiltrePersoLookupEtalon = compte => compte.TypeCompte == TypeCompte.NonLettrable;
            e.Params.AutoriseCreationAutomatique = true;
            // New centralising accounts may be created automatically but not by hand.
            e.Params.AutoriseCreationManuelle = false;
            e.Params.ActiverGestionEtalon = true;
        }

        /// <summary>
        /// The linked account must already exist in this dossier and fiscal year, because both
        /// kinds of creation are turned off.
        /// </summary>
        private void CompteLieId_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.ExerciceId = Exercice.Id;
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.AutoriseCreationManuelle = false;
        }

        private void CompteAssocieDebitCredit_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.ExerciceId = Exercice.Id;
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
            // Unlike the linked account, an associated debit or credit account may be typed even
            // when it does not exist, yet it is never created from here.
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.AutoriseCreationManuelle = false;
        }

        private void LookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            e.Params.DossierId = DossierId;
            // A null ExerciceId keeps the VAT code lookup from being limited to one fiscal year;
            // only the dossier filter applies.
            e.Params.ExerciceId = null;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        private void ModeReglementId_Initialize(object sender, InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
        {
            // Payment modes are scoped to both the dossier and the current fiscal year.
            e.Params.DossierId = DossierId;
            e.Params.ExerciceId = Exercice.Id;
        }
        #endregion

        #region INavigationModule

        /// <summary>
        /// Permet d'obtenir le filtre de compte navigation.
        /// </summary>
        public FiltreCompte FiltreCompteNavigation
        {
            // Each read builds a new filter from the current DossierId and Exercice, so later
            // changes to either are reflected.
            get { return new FiltreCompte { DossierId = DossierId, ExerciceId = Exercice.Id }; }
        }

        /// <summary>
        /// Metohde appelée lors du déclenchement d'un changement de compte.
        /// </summary>
        public void ChangementCompte()
        {
            ChargerCompte();
        }

        /// <summary>
        /// Méthode appelée avant le déclenchement d'un changement de compte.
        /// </summary>
        public bool AvantChangementCompte()
        {
            // The value still in the focused control is pushed into the bound source first, so
            // that IsModifying below sees it; if that update fails, navigation is refused.
            if(!BindingHelper.UpdateSourceFromFocusedElement())
            {
                return false;
            }

            // With unsaved changes, the user chooses: Cancel stays on the account, No discards the
            // changes and moves on, Yes moves on only if the save succeeds. Any other answer falls
            // through and allows navigation.
            if (IsModifying)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Cancel:
                        return false;
                    case MessageBoxResult.No:
                        ClearUpdatesPending();
                        return true;
                    case MessageBoxResult.Yes:
                        return Manager.SaveExecutedDefault(this);
                }
            }
            else if (IsEditing)
            {
                CancelEdit();
            }

            return true;
        }

        #endregion

        #region Methodes

        private void ChargerCompte()
        {
            // A null or empty CompteId loads nothing and leaves the screen as it is.
            if (!GuidHelper.IsNullOrEmpty(CompteId))
            {
                // The load is scoped to the dossier and fiscal year, uses the module's content
                // level and passes the account number length from the dossier context.
                BusinessResult<SaisieCompte> resultSaisieCompte = ServiceProviderHelper<ICompteService>.Instance.ChargerSaisieCompte(DossierId, Exercice.Id, CompteId,
                                                                                                                                     NiveauContenuCompteChargement, true, InstanceFor<ContextDossierCourant>().TailleNumeroCompte);
                if (CheckBusinessResult(resultSaisieCompte))
                {
                    // A passing result with no SaisieCompte or no Compte means the account no
                    // longer exists.
                    if (resultSaisieCompte.Value != null && resultSaisieCompte.Value.Compte != null)
                    {
                        ValoriserSaisieParametragePCCompteUI(resultSaisieCompte.Value);
                    }
                    else
                    {
                        if (!GuidHelper.IsNullOrEmpty(CompteId))
                        {
                            // The stale cache entry, keyed on fiscal year and account id, is
                            // removed before the user is warned, so a later load goes back to the
                            // service.
                            CompteDataProvider.SupprimerCompteDansCache(CompteRules.CreerEntityKey(Exercice.Id, CompteId));
                            DialogBox.Warning(ApplicationResources.Instance.GetString("//ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CompteInexistant"), MessageBoxButton.OK);
                        }
                       
                        // The request to move to the first element is raised only when a handler
                        // is attached.
                        if(_onDemandeNavigationSurPremierElement != null)
                        {
                            _onDemandeNavigationSurPremierElement(this, new EventArgs());
                        }
                    }
                }
            }
        }
        
        private void ValoriserSaisieParametragePCCompteUI(SaisieCompte saisieCompte)
        {
            // The analytic axes are loaded first; if that fails, nothing below runs and
            // CurrentEntity keeps the previous account.
            BusinessResult<IEnumerable<Axe>> resultListAxe = InstanceFor<AxeDataProvider>().ChargerListeAxe(null,DossierId, Exercice.Id);

            if (CheckBusinessResult(resultListAxe))
            {
                // The standard-dossier flag and the axis list are passed to the transformation
                // that builds the screen entity; rights, bank accounts and the associated tiers
                // are handled after it.
                CurrentEntity = SaisieParametragePCCompteUITransformation.SaisieCompteVersSaisieParametragePCCompteUI(saisieCompte, InstanceFor<ContextDossierCourant>().EstDossierEtalon, resultListAxe.Value);

                EvaluerDroitCompte();

                ChargerListeCompteBancaire();

                SaisieCompteTiersAssocieUIView.ChargerSaisieCompteTiersAssocieUI(CurrentItem, saisieCompte.Compte);
            }
        }

        private void ChargerListeCompteBancaire()
        {
            BusinessResult<IEnumerable<CompteBancaire>> resultCompteBancaires;
            // When the account has no linked statement accounts, an empty result object is used
            // instead of querying the bank accounts.
            if (EnumerableHelper.IsNullOrEmpty(CurrentItem.SaisieCompte.Compte.ListeCptReleveBancaire))
            {
                resultCompteBancaires = new BusinessResult<IEnumerable<CompteBancaire>>();
            }
            else
            {
                var filtreCompteBancaire = new CompteBancaireFiltreQuery { TiersId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId};
                //On vérifie si des moyens de paiement sont associés au tiers du dossier courant.
                resultCompteBancaires = InstanceFor<CompteBancaireQueryDataProvider>().GetEntities(filtreCompteBancaire);
            }

            if (CheckBusinessResult(resultCompteBancaires))
            {
                List<LienCptReleveBancaireCptUI> liste = SaisieParametragePCCompteUITransformation.ListeCptReleveBancaireVersListeLienCptReleveBancaireCptUI(CurrentItem.SaisieCompte.Compte.ListeCptReleveBancaire, resultCompteBancaires.Value);
                // An account with a direct bank account also shows that account in the list. Its
                // identifier is built from the establishment, branch and account labels.
                if (!GuidHelper.IsNullOrEmpty(CurrentItem.SaisieCompte.Compte.CompteInfosCompl.CompteBancaireId))
                {
                    var identifiantCptBancaireEnLienDirect = LienCptReleveBancaireCptUIRules.DeterminerLibelleIdentifiantCompteBancaire(CurrentItem.SaisieCompte.Compte.CompteInfosCompl.LibelleEtablissement,
                        CurrentItem.SaisieCompte.Compte.CompteInfosCompl.LibelleGuichet,
                        CurrentItem.SaisieCompte.Compte.CompteInfosCompl.LibelleCompte);
                    // The direct account is added only when no entry already carries the same
                    // identifier. For example, a statement link with that identifier means no
                    // second row is added.
                    if (!liste.Exists(cptReleveBancaire => Equals(cptReleveBancaire.Identifiant, identifiantCptBancaireEnLienDirect)))
                    {
                        liste.Add(new LienCptReleveBancaireCptUI{Identifiant = identifiantCptBancaireEnLienDirect});
                    }
                }
                // The list is stored with SetValueWithoutEdit rather than through the property
                // setter.
                CurrentItem.SetValueWithoutEdit(SaisieParametragePCCompteUIView.ListeLienCptReleveBancaireCptUIProperty, liste);
            }
        }

        #endregion
    }
}
