#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Rights;
using DevisesRules = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules {
    public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules {
        #region methods

        /// <summary>
        /// Compléter le mouvement avec les informations du modèle d'écriture.
        /// </summary>
        /// <param name="mvtModele">Modèle de l'écriture.</param>
        /// <param name="modeleDesc">Description du modèle de l'écriture.</param>
        /// <param name="ecritureUI">UI de l'écriture.</param>
        /// <param name="mouvementUI">UI du mouvement.</param>
        /// <param name="exerciceId">Identifiant métier de l'exercice.</param>
        /// <param name="fournisseur">Fournisseur des données utilisées par la méthode.</param>
        /// <param name="estModeleEtalon">Flag indiquant si le modèle est un modèle étalon.</param>
        /// <param name="contexte">Contexte permettant d'obtenir l'instance de ContextDossierCourant.</param>
        /// <param name="saisieEcriRules">Gère les règles métiers de la saisie d'écriture.</param>
        /// <param name="representationEcriture">Représentation de l'écriture.</param>
        /// <param name="representationMouvement">Représentation du mouvement.</param>
        /// <param name="fournisseurEcriture">Fournisseur d'accès aux données des écritures</param>
        /// <returns>Les résultats du business.</returns>
        public BusinessResult CompleterMouvementUIDepuisModele(EcritureUI ecritureUI, MouvementUI mouvementUI, MouvementModele mvtModele, EcritureModeleDescription modeleDesc, Guid exerciceId, IFournisseurDonneesEcritureModele fournisseur, bool estModeleEtalon, IObjectProvider contexte,
                                                               SaisieEcrituresRulesBase saisieEcriRules, IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesEcriture fournisseurEcriture) {
            BusinessResult result = new BusinessResult();

            mouvementUI.ClasseEcriture = mvtModele.ClasseEcriture;
            mouvementUI.Libelle = mvtModele.Libelle;

            // Amounts and quantities are copied only when the template keeps amounts. Otherwise
            // the line's current amounts stay as they are.
            if (modeleDesc.RepriseMontants) {
                mouvementUI.MontantCredit = mvtModele.MontantCredit;
                mouvementUI.MontantDebit = mvtModele.MontantDebit;
                CompleterMouvementUIQuantite(mouvementUI, mvtModele);
            }

            mouvementUI.NoOrdre = mvtModele.NoOrdre;
            mouvementUI.Numero = mvtModele.Numero;
            mouvementUI.CodeProduit = mvtModele.CodeProduit;
            mouvementUI.Date1 = mvtModele.Date1;
            mouvementUI.Date2 = mvtModele.Date2;
            mouvementUI.QualifiantMouvement = mvtModele.QualifiantMouvement;
            mouvementUI.TauxTVA = mvtModele.TauxTVA;

            mouvementUI.TypeMouvementTVA = mvtModele.TypeMouvementTVA;


            // traitement spécifique si périodicité journalière

            if (modeleDesc.Periodicite == PeriodiciteEcritureModele.Quotidienne) mouvementUI.Jour = ecritureUI.DatePiece.Value.Day;

            // Chargement du compte
            if (!mvtModele.CompteNumero.IsNullOrEmpty()) {
                BusinessResult<Compte> resCp = fournisseur.DonnerCompteParCode(ecritureUI.DossierId, exerciceId, mvtModele.CompteNumero, NiveauContenuCompte.Base, contexte.InstanceFor<ContextDossierCourant>().TailleNumeroCompte, estModeleEtalon);
                result.Merge(resCp);
                // Any earlier error in the result also leads to the missing-account error, even
                // when the account was found.
                if (result.IsSuccess && resCp.Value != null) {
                    mouvementUI.CompteId = resCp.Value.Id;
                } else
                    result.AddError(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects,
                                         "ComptaGenerale.Ecritures.ModelesEcritureErrors.CompteNecessaire", mvtModele.CompteNumero);
            }

            // Chargement du code TVA
            if (!mvtModele.TVACode.IsNullOrEmpty()) {
                BusinessResult<TVA> resCpTVA = fournisseur.DonnerTVAParCode(ecritureUI.DossierId, exerciceId, mvtModele.TVACode, contexte.InstanceFor<ContextDossierCourant>().TailleNumeroCompte, estModeleEtalon);
                result.Merge(resCpTVA);
                // The VAT code is accepted only if it is defined for this fiscal year. A code
                // without a matching year entry produces the required-VAT-code error.
                if (result.IsSuccess && resCpTVA.Value != null && resCpTVA.Value.ListeTvaExo != null && resCpTVA.Value.ListeTvaExo.Exists(tva => tva.ExerciceId.IsEqual(exerciceId))) {
                    mouvementUI.TVAId = resCpTVA.Value.Id;
                } else
                    result.AddError(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects,
                                         "ComptaGenerale.Ecritures.ModelesEcritureErrors.CodeTVANecessaire", mvtModele.TVACode);
            }
         
            // When the linked entry has a piece date, the computed rate replaces the template's
            // rate. A null computed rate keeps the template's rate.
            if (modeleDesc.EcritureLiee.DatePiece.HasValue) {
                BusinessResult<decimal?> resTva = saisieEcriRules.DeterminerTauxTVA(fournisseurEcriture, representationMouvement, representationEcriture);
                result.Merge(resTva);
                if (resTva.IsSuccess) {
                    if (resTva.Value.HasValue)
                        mouvementUI.TauxTVA = resTva.Value;
                }
            }



            // Chargement des affectations analytiques
            if (mvtModele.ListeAffectationAnalytique != null) {
                // The analytic list is rebuilt from scratch, so existing assignments are dropped
                // whenever the template has an analytic list, even an empty one.
                mouvementUI.ListeAffectationAnalytique = new List<AffectationAnalytiqueMvtUI>();
                List<LigneAffectationAnalytique> lstLigneAna = new List<LigneAffectationAnalytique>();

                foreach (AffectationAnalytiqueMvtModele ana in mvtModele.ListeAffectationAnalytique) {
                    BusinessResult<LigneAffectationAnalytique> resLigneAna = MouvementModeleTransformation.AnalytiqueModeleVersAnalytique(ana, ecritureUI.DossierId, exerciceId, fournisseur, estModeleEtalon);
                    result.Merge(resLigneAna);
                    if (resLigneAna.IsSuccess && resLigneAna.Value != null) {
                        lstLigneAna.Add(resLigneAna.Value);
                    }
                }

                // Axes are loaded only if no error occurred up to this point. Each axis receives
                // its own matching lines, and an axis with no lines gets an empty list.
                if (result.IsSuccess) {
                    BusinessResult<IEnumerable<Axe>> resListAxe = fournisseur.DonnerListeAxe(ecritureUI.DossierId, exerciceId);
                    result.Merge(resListAxe);

                    if (resListAxe.IsSuccess && !resListAxe.Value.IsNullOrEmpty()) {
                        foreach (Axe axe in resListAxe.Value) {
                            AffectationAnalytiqueMvtUI ligneAna = new AffectationAnalytiqueMvtUI();
                            ligneAna.AxeId = axe.Id;
                            ligneAna.ListeAffectations = lstLigneAna.FindAll(ana => ana.AxeAnalytiqueId.IsEqual(axe.Id));
                            mouvementUI.ListeAffectationAnalytique.Add(ligneAna);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Compléter les quantités de l'UI de mouvement avec les infos du model.
        /// </summary>        
        /// <param name="mouvementUI">UI du mouvement.</param>
        /// <param name="mvtModele">Modèle du mouvement.</param>
        private static void CompleterMouvementUIQuantite(MouvementUI mouvementUI, MouvementModele mvtModele) {
            // Quantities are stored as absolute values, so a negative template quantity such as -3
            // becomes 3. Null quantities leave the line's value unchanged.
            if (mvtModele.Quantite1.HasValue) mouvementUI.Quantite1 = System.Math.Abs(mvtModele.Quantite1.Value);
            if (mvtModele.Quantite2.HasValue) mouvementUI.Quantite2 = System.Math.Abs(mvtModele.Quantite2.Value);
            if (mvtModele.Quantite3.HasValue) mouvementUI.Quantite3 = System.Math.Abs(mvtModele.Quantite3.Value);
            if (mvtModele.Quantite4.HasValue) mouvementUI.Quantite4 = System.Math.Abs(mvtModele.Quantite4.Value);
            if (mvtModele.Quantite5.HasValue) mouvementUI.Quantite5 = System.Math.Abs(mvtModele.Quantite5.Value);
        }

        /// <summary>
        /// Règles métiers permettant d'effectuer des traitements quand un compte a changé dans le mouvement.
        /// </summary>
        /// <param name="representationMvt">Représentation du mouvement à modifier.</param>
        public virtual void EffacerDonneesSuiteChangementCpte(IRepresentationMouvement representationMvt) {
            // Only base lines are cleared. Their amounts and VAT amounts depend on the previous
            // account, while other line types keep their values.
            if (representationMvt.DonnerMvtInfosTVA().TypeMouvementTVA.GetValueOrDefault() == TypeMouvementTVA.Base) {
                // The VAT amount block can be null and is then skipped, but the base amounts are
                // still cleared.
                if (representationMvt.DonnerMvtInfosTVAMontant() != null) {
                    representationMvt.DonnerMvtInfosTVAMontant().MontantTVACredit = null;
                    representationMvt.DonnerMvtInfosTVAMontant().MontantTVADebit = null;
                }

                representationMvt.DonnerMvtInfosBase().MontantCredit = null;
                representationMvt.DonnerMvtInfosBase().MontantDebit = null;
            }
        }

        /// <summary>
        /// Donne le droit d'appel au module d'immobilisations.
        /// </summary>
        /// <param name="fournisseur"> Fournisseur d'accès aux données des écritures</param>
        /// <returns> Les résultats du business. </returns>
        public virtual BusinessResult<RightType> DonnerDroitImmo(IFournisseurDonneesEcriture fournisseur) {
            BusinessResult<RightType> rslt = new BusinessResult<RightType>();
            // The right starts empty, so any failed or null parameter lookup denies access to the
            // asset module.
            rslt.Value = RightType.None;


            // on détermine s'il y a appel interop possible au module immobilisation et qu'il y a droits sur le module immobilisation
            BusinessResult<ParamSaisieEcritures> resParamsEcri = fournisseur.DonnerParamEcriture();
            rslt.Merge(resParamsEcri);
            // Execution is granted only when automatic asset entry is enabled in the entry
            // settings and the user holds the asset entry right.
            if (rslt.IsSuccess && resParamsEcri.Value != null && resParamsEcri.Value.AppelAutoSaisieImmo && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSaisie)) {
                rslt.Value = RightType.Update;
            }
            return rslt;
        }

        /// <summary>
        /// Lance l'ouverture du formulaire de cession des immobilisations après la validation d'une écriture
        /// </summary>
        /// <param name="fournisseur">Fournisseur d'accès aux données des écritures</param>
        /// <param name="mvtCourant">Mouvement courant</param>
        /// <param name="ecriture">Ecriture.</param>
        /// <returns> Les résultats du business. </returns>
        public virtual BusinessResult LancerOuvertureCessionImmo(MouvementUI mvtCourant, EcritureUI ecriture, IFournisseurDonneesEcriture fournisseur) {
            BusinessResult result = new BusinessResult();

            using (ImmosInteropUIServiceSender sender = new ImmosInteropUIServiceSender()) {
                InfosCessionImmobilisationInterop infos = new InfosCessionImmobilisationInterop();

                // On récupère l'exercice associé à la saisie.
                var exerciceResult = fournisseur.DonnerExercice(mvtCourant.DossierId, mvtCourant.ExerciceId);
                result.Merge(exerciceResult);
                if (exerciceResult.IsSuccess && exerciceResult.Value.IsNotNull()) {
                    infos.Exercice = exerciceResult.Value.Code;
                }

                // On renseigne la date de facture sinon la date de piece.
                infos.DateCession = ecriture.DateFacture.HasValue ? ecriture.DateFacture.Value : ecriture.DatePiece.Value;

                // Montant
                infos.Montant = mvtCourant.MontantCredit.GetValueOrDefault(0);

                // Gestion des valeurs selon la devise
                BusinessResult<string> deviseBase = fournisseur.DonnerDeviseBase();
                result.Merge(deviseBase);
                // The conversion runs only while every merged result so far is a success, so a
                // failed fiscal year lookup also skips the currency conversion.
                if (result.IsSuccess && !DevisesRules.EstDeviseBase(deviseBase.Value, ecriture.DeviseId)) {
                    // si différente de la base on calculs le montant base via le taux de change saisi.
                    if (ecriture.TauxChange.HasValue) {
                        string deviseMvt = ecriture.DeviseId;
                        if (string.IsNullOrWhiteSpace(ecriture.DeviseId))
                            deviseMvt = deviseBase.Value;

                        int precisionMontant = 2;
                        BusinessResult<DeviseEntreprise> resDevisePrecision = fournisseur.DonnerDeviseDossier(ecriture.DossierId, deviseMvt);
                        result.Merge(resDevisePrecision);
                        if (result.IsSuccess && resDevisePrecision.Value.IsNotNull())
                            precisionMontant = resDevisePrecision.Value.PrecisionPu;

                        // The credit amount is divided by the exchange rate and rounded to the
                        // unit-price precision of the movement's currency. For example, 500 at a
                        // rate of 2 gives 250.00.
                        infos.Montant = System.DecimalExtensions.ArrondirMontant(infos.Montant / ecriture.TauxChange.Value, precisionMontant);
                    }
                }
                
                // Type de journal de simulation
                BusinessResult<Journal> journal = fournisseur.DonnerJournal(ecriture.DossierId, ecriture.ExerciceId, ecriture.JournalId);
                result.Merge(journal);
                // The disposal form is opened only when the journal is found. The inner else is
                // never reached because IsSuccess was already checked. A simulation journal marks
                // the disposal as a simulation.
                if (journal.IsSuccess && journal.Value.IsNotNull()) {
                    if (journal.IsSuccess) {
                        infos.Simulation = (journal.Value.TypeJournal == TypeJournal.Simulation);
                    } else {
                        infos.Simulation = false;
                    }

                    sender.OuvrirCessionImmobilisation(infos);
                }
            }

            return result;
        }

        /// <summary>
        /// Lance l'ouverture du formulaire de création des immobilisations après la validation d'une écriture
        /// </summary>
        /// <param name="fournisseur">Fournisseur d'accès aux données des écritures</param>
        /// <param name="mvtCourant">mouvement courant</param>
        /// <param name="ecriture">Ecriture.</param>
        public virtual BusinessResult LancerOuvertureCreationImmo(MouvementUI mvtCourant, EcritureUI ecriture, IFournisseurDonneesEcriture fournisseur) {
            BusinessResult result = new BusinessResult();

            // The result starts as base currency and is only recomputed when an exchange rate
            // exists, so a foreign-currency entry without a rate is sent to the asset form
            // unconverted.
            bool estDeviseBase = true;
            BusinessResult<string> deviseBase = fournisseur.DonnerDeviseBase();
            result.Merge(deviseBase);
            if (result.IsSuccess) {
                if (ecriture.TauxChange.HasValue) {
                    estDeviseBase = DevisesRules.EstDeviseBase(deviseBase.Value, ecriture.DeviseId);
                }
            }
            
            // A precision of 2 decimals is used when the dossier currency cannot be read or is
            // null.
            int precisionMontant = 2;
            string deviseMvt = ecriture.DeviseId;
            // An empty currency on the entry is read as the base currency, so the precision lookup
            // below then uses the base currency's settings.
            if (string.IsNullOrWhiteSpace(ecriture.DeviseId))
                deviseMvt = deviseBase.Value;
            
            BusinessResult<DeviseEntreprise> resDevisePrecision = fournisseur.DonnerDeviseDossier(ecriture.DossierId, deviseMvt);
            result.Merge(resDevisePrecision);
            if (result.IsSuccess && resDevisePrecision.Value.IsNotNull())
                precisionMontant = resDevisePrecision.Value.PrecisionPu;

            decimal? montant = null;
            decimal? montantTVA = null;
            // The side is chosen by whether a debit amount exists, not by its value, so a movement
            // with a debit of zero still reads as debit and its credit amount is ignored. With
            // neither amount set, the credit branch is taken and both amounts stay null.
            switch (mvtCourant.MontantDebit.HasValue ? SensMontant.Debit : SensMontant.Credit) {
                case SensMontant.Debit:
                    montant = mvtCourant.MontantDebit;
                    montantTVA = mvtCourant.MontantTVADebit;
                    break;
                case SensMontant.Credit:
                    montant = mvtCourant.MontantCredit;
                    montantTVA = mvtCourant.MontantTVACredit;
                    break;
            }

            // si différente de la base on calculs le montant base via le taux de change saisi.
            if (!estDeviseBase) {
                // Dividing by the entered exchange rate converts the foreign amount to the base
                // currency. For example, 1000 at a rate of 1.25 with a precision of 2 gives
                // 800.00. This step runs only when a rate was entered, because estDeviseBase stays
                // true without one.
                if (montant.HasValue) montant = (montant.Value / ecriture.TauxChange.Value).ArrondirMontant(precisionMontant);
                if (montantTVA.HasValue) montantTVA = (montantTVA.Value / ecriture.TauxChange.Value).ArrondirMontant(precisionMontant);
            }

            using (ImmosInteropUIServiceSender sender = new ImmosInteropUIServiceSender()) {
                InfosSaisieImmobilisationInterop infos = new InfosSaisieImmobilisationInterop();

                // On renseigne la date de facture sinon la date de piece.
                infos.DateAcquisition = ecriture.DateFacture.HasValue ? ecriture.DateFacture.Value : ecriture.DatePiece.Value;

                infos.LibelleMouvement = mvtCourant.Libelle;

                // Without an amount, infos.Montant keeps its initial value. A missing VAT amount
                // is sent as 0.
                if (montant.HasValue) infos.Montant = montant.Value;
                if (montantTVA.HasValue) {
                    infos.MontantTVA = montantTVA.Value;
                } else {
                    infos.MontantTVA = 0;
                }

                // On récupère le compte associé à la saisie.
                BusinessResult<Compte> compteResult = fournisseur.DonnerCompte(ecriture.DossierId, ecriture.ExerciceId, mvtCourant.CompteId, NiveauContenuCompte.Base);
                result.Merge(compteResult);
                // The asset form opens only once the account is found with its base information.
                // Earlier failures are merged into the result but do not stop the form from
                // opening.
                if (compteResult.IsSuccess && compteResult.Value.IsNotNull() && compteResult.Value.CompteInfosBase.IsNotNull()) {
                    infos.Compte = compteResult.Value.CompteInfosBase.Compte;
                    sender.OuvrirSaisieImmobilisation(infos);
                }
            }
            return result;
        }


        /// <summary>
        /// Lance l'ouverture du formulaire de création des immobilisations dans le Web après la validation d'une écriture
        /// </summary>
        /// <param name="fixedAssetToCreate">L'immobilisation à envoyer vers le Web (dans la spa)</param>
        /// <param name="dossierId">id du dossier courant </param>
        /// <param name="exerciceId">id de l'exercice courant </param>
        /// <param name="fournisseur">Fournisseur d'accès aux données des écritures</param>
        /// <returns> Les résultats du business. </returns>
        public virtual BusinessResult LancerOuvertureCreationImmoWeb(FixedAssetToCreate fixedAssetToCreate, Guid dossierId, Guid exerciceId, IFournisseurDonneesEcriture fournisseur) {
            BusinessResult result = new BusinessResult();

            FournisseurProprietesConnexionImmobilisationsWeb fournisseurProprietes = new FournisseurProprietesConnexionImmobilisationsWeb();

            BusinessResult<Exercice> exerciceResult = fournisseur.DonnerExercice(dossierId, exerciceId);
            result.Merge(exerciceResult);
            // The accounting period id is initialised only when the fiscal year is found. A
            // missing fiscal year leaves the result successful, so the web connector still
            // launches.
            if (exerciceResult.IsSuccessAndNotNull) {
                result.Merge(fournisseurProprietes.InitialiserAccountingPeriodId(exerciceResult.Value));
            }

            // Any failure so far, including the period initialisation, prevents launching the web
            // asset entry.
            if (result.IsSuccess) {
                Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.SPA.ConnecteurSPAImmobilisationWeb connecteur = new Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.SPA.ConnecteurSPAImmobilisationWeb(fournisseurProprietes.ApiConnectManager, Lanlavik.Progiciel.ServiceModel.ClientContext.Current.InstalledLicence);
                connecteur.LancerSaisieImmobilisationWeb(fournisseurProprietes.AccountingFileId.ToString(), fournisseurProprietes.AccountingPeriodId.ToString(), fixedAssetToCreate);
            }
            return result;
        }

        /// <summary>
        /// Détermine si l'écriture est modifiable (paramétrage des modèles) avant la validation.
        /// </summary>
        /// <param name="ecriture">UI de l'écriture.</param>
        /// <param name="ecritureLieeModele">Paramètre ecritureLieeModele.</param>
        /// <param name="fournisseur">Fournisseur d'accès aux données des écritures</param>
        /// <returns>le résultat</returns>
        public virtual BusinessResult<bool> ModifierEcritureAvantValidation(EcritureUI ecriture, bool ecritureLieeModele, IFournisseurDonneesSaisieEcriture fournisseur) {
            BusinessResult<bool> rslt = new BusinessResult<bool>();
            // The value stays false when the entry is not tied to a template or when removal is
            // disabled.
            rslt.Value = false;


            if (ecritureLieeModele) {
                // Empty lines are removed by default when the setting cannot be read.
                bool supprLigne = true;
                var supprLigneOfBusinessResult = fournisseur.SupprimerLigneAZeroPourModele();
                rslt.Merge(supprLigneOfBusinessResult);
                if (supprLigneOfBusinessResult.IsSuccess) {
                    supprLigne = supprLigneOfBusinessResult.Value;
                }


                if (supprLigne) {

                    List<MouvementUI> lstSup = new List<MouvementUI>();

                    // on supprime les lignes sans montant ni quantité
                    foreach (MouvementUI mvtUI in ecriture.ListeMouvement) {
                        // Only the first two quantities are checked, so a line carrying only
                        // Quantite3 to Quantite5 is still removed.
                        if (mvtUI.MontantCredit.IsNullOrEmpty() && mvtUI.MontantDebit.IsNullOrEmpty() && mvtUI.Quantite1.IsNullOrEmpty() &&
                        mvtUI.Quantite2.IsNullOrEmpty())
                            lstSup.Add(mvtUI);
                    }

                    // The value is true only when at least one line was removed, which tells the
                    // caller the entry changed. The lines are collected first and removed
                    // afterwards so the list is not changed while it is being enumerated.
                    rslt.Value = lstSup.Count > 0;
                    ecriture.ListeMouvement.RemoveRange(lstSup);
                }
            }

            return rslt;
        }

        /// <summary>
        /// Donne les droits des classes d'écritures sur les mouvements.
        /// </summary>
        /// <param name="ecriture">Représentation de l'écriture.</param>
        /// <param name="mode">Mode classique ou analytique.</param>
        /// <returns> Les résultats du business. </returns>
        public virtual BusinessResult<RightType> DonnerDroitClasseEcritureMouvement(IRepresentationEcriture ecriture, ModeAffichageSaisieEcriture mode) {
            return new BusinessResult<RightType> {Value = RightType.None};
        }

        /// <summary>
        /// Evaluation après traitement pour l'écriture courante du montant total des débits.
        /// </summary>
        /// <param name="totalDebit">totalDebit</param>
        /// <param name="operation">operation</param>
        /// <returns>
        /// Le total des débits.
        /// </returns>
        public virtual decimal? EvaluationComplementaireTotalDebit(decimal? totalDebit, EcritureUI operation) {
            return totalDebit;
        }

        /// <summary>
        /// Evaluation après traitement pour l'écriture courante du montant total des crédits.
        /// </summary>
        /// <param name="totalCredit">totalCredit</param>
        /// <param name="operation">operation</param>
        /// <returns>
        /// Le total des crédits.
        /// </returns>
        public virtual decimal? EvaluationComplementaireTotalCredit(decimal? totalCredit, EcritureUI operation) {
            return totalCredit;
        }

        /// <summary>
        /// Arrondi les montants de l'écriture selon la précision du montant donnée
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="nbDecimale">précision du montant</param>
        public virtual void MajMontantAvecPrecision(IRepresentationEcriture representation, int  nbDecimale) {
            IEcritureInfosBase ecriInfos = representation.DonnerEcritureInfosBase();
            // The nullable rounding helper is used, so a null amount is expected to stay null.
            ecriInfos.MontantCredit = ecriInfos.MontantCredit.ArrondirMontant(nbDecimale);
            ecriInfos.MontantDebit = ecriInfos.MontantDebit.ArrondirMontant(nbDecimale);
        }
    
        /// <summary>
        /// Détermine si l'affichage de la le récapTVA doit être affiché (saisie d'écriture) selon certains paramètres
        /// </summary>
        /// <param name="dossierId">id du dossier courant</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur d'accès aux données de la saisie</param>
        /// <returns>True si la récapTVA doit être affichée</returns>
        public override BusinessResult<bool> EstRecapTvaAAfficherSelonParametres(Guid dossierId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture) {
            return new BusinessResult<bool>{ Value = false };
        }

        /// <summary>
        /// Détermine si l'affichage de la le récapTVA doit être affiché (saisie d'écriture) selon certaines informations de l'écriture
        /// </summary>
        /// <param name="ecritureUI">Informations sur l'écriture saisie</param>
        /// <param name="estEcriEnModif">True si on modifie l'écriture</param>
        /// <param name="masque">Masque de l'écriture</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur d'accès aux données de la saisie</param>
        /// <returns>True si la récapTVA doit être affichée</returns>
        public override BusinessResult<bool> EstRecapTvaAAfficherSelonEcriture(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture? masque,  IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture) {
            return new BusinessResult<bool>{ Value = false };
        }

        /// <summary>
        /// Détermine si l'affichage de la le récapTVA doit être affiché (saisie d'écriture) selon certains paramètres
        /// </summary>
        /// <param name="ecritureUI">Informations sur l'écriture saisie</param>
        /// <param name="estEcriEnModif">True si on modifie l'écriture</param>
        /// <param name="masque">Masque de l'écriture</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur d'accès aux données de la saisie</param>
        /// <returns>True si la récapTVA doit être affichée</returns>
        public override BusinessResult<bool> EstRecapTvaAAfficherCasSoldeAuto(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture? masque, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture ) {
            return new BusinessResult<bool>{ Value = false };
        }

        /// <summary>
        /// Met à jour le montant en fonction de la TVA
        /// </summary>
        /// <param name="ecritureUI">informations sur l'écriture</param>
        /// <param name="ligneRecap">ligne de récapTVA courante</param>
        /// <param name="montant">montant</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données d'écriture</param>
        /// <returns>business Result</returns>
        public override BusinessResult MettreAJourMontantsRecapTVA(EcritureUI ecritureUI, EcritureRecapTVA ligneRecap, decimal? montant, IFournisseurDonneesEcriture fournisseurDonneesEcriture) {
            return new BusinessResult();
        }
        
        /// <summary>
        /// Retourne le sens de l'écriture selon différents paramètres en entrée.
        /// </summary>
        /// <param name="sensContrepartie">Sens de la contrepartie</param>
        /// <param name="montantTVA">Montant de la TVA</param>
        /// <param name="estAutoliquidation">True si autoLiquidation</param>
        /// <returns>le sens de l'opération.</returns>
        public virtual SensMontant DeterminerSensEcritureRecapTVA(SensMontant sensContrepartie, decimal  montantTVA, bool estAutoliquidation) {
            // The VAT line goes on the side opposite the counterpart, and a negative VAT amount
            // keeps it on the counterpart's side. For example, a debit counterpart with VAT 21
            // gives Credit, and with VAT -21 gives Debit. Reverse charge then flips whichever side
            // was chosen, so a debit counterpart with VAT 21 under reverse charge ends up on
            // Debit.
            SensMontant sensOperation;
            if (sensContrepartie == SensMontant.Debit) {
                if (montantTVA < 0 )	sensOperation = SensMontant.Debit;
                else	sensOperation = SensMontant.Credit;
            } else {
                if (montantTVA < 0 )	sensOperation = SensMontant.Credit;
                else	sensOperation = SensMontant.Debit;
            }

            // The reverse-charge flip is applied after the sign test, so it inverts the result of
            // both branches rather than replacing them.
            if (estAutoliquidation) {
                if (sensOperation == SensMontant.Debit) sensOperation = SensMontant.Credit;
                else sensOperation = SensMontant.Debit;
            }

            return sensOperation;
        }

        /// <summary>
        /// Détermine si on doit afficher ou non la récapTVA sur le cpte de contrepartie
        /// </summary>
        /// <param name="ecritureUI">Ecriture en cours</param>
        /// <param name="fournisseur">fournisseur de données</param>
        /// <returns>true si on doit afficher la récapTVA</returns>
        public virtual BusinessResult<bool> EstRecapTvaAAfficherSelonCptContrepartie(EcritureUI ecritureUI, IFournisseurDonneesSaisieEcriture fournisseur) {
            return new BusinessResult<bool>{ Value = false };
        }

        /// <summary>
        /// Retourne si le masque de saisie autorise la saisie de la grille de TVA.
        /// </summary>
        /// <param name="masque">Le masquage des écritures courant.</param>
        /// <returns> Si le masque de saisie est autorisé. </returns>
        public virtual bool EstMasqueSaisieAutorisePrRecapTva(MasqueSaisieEcriture? masque) {
            return false;
        }
        #endregion

    }
}
