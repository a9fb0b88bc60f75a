/*
 * Implements journal-entry input rules. It controls edits to the counterpart amount, checks a
 * movement's analytics, finds an associated account for a new movement, and decides whether the
 * label and extra accounting columns may be edited. It also pre-fills the first movement from an
 * automatic label that matches the entry label. Every method reads settings, accounts and journals
 * through the supplied data provider (fournisseur) and merges each lookup into a BusinessResult,
 * so the caller gets every error even when a value is also set. Associated-account lookup branches
 * on the movement's NoOrdre: movement 1 takes the entry's counterpart account, and later movements
 * take the preceding movement's account. An associated account that cannot be found can be passed
 * to DemandeCreationManuelCompte subscribers for manual creation.
 */
using System;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {
        #region Montant contrepartie
        /// <summary>
        /// Contrôle la modification du montant de la contrepartie
        /// </summary>
        /// <param name="representationEcritureUI">E: La représentation de l'écriture</param>
        /// <param name="fournisseur"></param>
        /// <returns>BusinessResult</returns>
        /// <exception cref="Lanlavik.Compta.Common.Exceptions.ComptaInternalErrorException">S: Si une erreur interne se produit</exception>
        public virtual BusinessResult ControlerModifMontantContrepartie(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Collects the results of both checks so the caller sees every violation in one
            // result.
            BusinessResult rb = new BusinessResult();
            IEcritureInfosBase ecriInfosBase = representationEcritureUI.DonnerEcritureInfosBase();

            // The origin check runs first. The header check below runs only if it succeeded, so a
            // refused origin does not also produce header messages.
            var resultat = this.ControlerModificationEcriGC(ecriInfosBase.ProvenanceEcriture, fournisseur);
            rb.Merge(resultat);

            if (rb.IsSuccess)
            {
                // The header check is merged into the same result, so its violations sit alongside
                // those from the origin check.
                rb.Merge(ControlerModificationEnteteEcriture(representationEcritureUI, fournisseur));
            }
            return rb;
        }
        #endregion

        #region Analytique
        /// <summary>
        /// Vérifie la validité de l'analytique du mouvement saisi
        /// S'il n'y a pas d'analytique rien n'est vérifié 
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <param name="representationEcriture">E: l'écriture en cours de saisie </param>
        /// <param name="representationMvt">E: le mouvement en cours de saisie avec l'analytique à vérifier</param>
        /// <returns>BusinessResult</returns>
        public override BusinessResult ControlerAnalytiqueMouvement(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMvt)
        {
            // Delegates to the standard analytic check, using the analytic-control provider taken
            // from the data provider; nothing is checked here beyond that call.
            return ControlerAnalytiqueEtalonMouvement(fournisseur.DonnerFournisseurControleAnalytiqueEtalon(),
                                                      representationEcriture,
                                                      representationMvt);
        }

        /// <summary>
        /// Retrouver le compte associé
        /// </summary>
        /// <param name="representationMouvement"></param>
        /// <param name="representationEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleNoCompte"></param>
        /// <param name="controleIntervalle"></param>
        /// <returns>l'identifiant du compte associé</returns>
        /// <exception cref="Lanlavik.Compta.Common.Exceptions.ComptaGcInternalErrorException">S: si une erreur interne se produit</exception>
        public virtual BusinessResult<Guid?> DonnerCompteAssocieId(IRepresentationMouvement representationMouvement,
                                                           IRepresentationEcriture representationEcriture,
                                                           IFournisseurDonneesSaisieEcriture fournisseur,
                                                           Int16 tailleNoCompte,
                                                           bool controleIntervalle)
        {
            // Value starts as null and stays null when no rule gives an account. A NoOrdre of 0 or
            // less matches neither branch below and returns an empty success.
            BusinessResult<Guid?> br = new BusinessResult<Guid?>();
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();

            // Movement 1 takes its associated account from the entry header's counterpart account,
            // not from another movement.
            if (mvtInfosBase.NoOrdre == 1)
            {
                BusinessResult<Guid> brContrepartie = DonnerCptAssocieIdContrepartie(representationMouvement, representationEcriture, fournisseur, tailleNoCompte);
                // Errors from the counterpart lookup are merged even when no value is copied, so a
                // settings or account failure still reaches the caller.
                br.Merge(brContrepartie);
                if (brContrepartie.IsSuccess )
                {
                    if(brContrepartie.Value != null)
                        br.Value = brContrepartie.Value;
                }
            }
            // The two tests exclude each other, so at most one lookup runs. For example, NoOrdre 3
            // takes the associated account of movement 2.
            if (mvtInfosBase.NoOrdre > 1)
            {
                BusinessResult<Guid?> brCpt = DonnerCptAssocieIdMvtPrecedent(representationMouvement, representationEcriture, fournisseur, tailleNoCompte);
                br.Merge(brCpt);
                // An empty Guid from the previous-movement lookup is not copied, so the caller
                // sees null rather than Guid.Empty.
                if (brCpt.IsSuccess && !GuidHelper.IsNullOrEmpty(brCpt.Value))
                {
                    br.Value = brCpt.Value;
                }
            }
            return br;
        }
        /// <summary>
        ///Donner la compte associé id contrepartie
        /// </summary>
        /// <param name="representationMouvement"></param>
        /// <param name="representationEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleNoCompte"></param>
        /// <returns>Compte associé Id contrepartie</returns>
        public virtual BusinessResult<Guid> DonnerCptAssocieIdContrepartie(IRepresentationMouvement representationMouvement,
                                                                            IRepresentationEcriture representationEcriture, 
                                                                            IFournisseurDonneesSaisieEcriture fournisseur,
                                                                            Int16 tailleNoCompte)
        {
            BusinessResult<Guid> br = new BusinessResult<Guid>();
            // Settings are read once. A failure is merged into the result and simply blocks the
            // lookup below.
            BusinessResult<ParamSaisieEcritures> rbParamEcriture = fournisseur.DonnerParamEcriture();
            br.Merge(rbParamEcriture);
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            IEcritureInfosBase ecriInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            // The lookup runs only when the movement has no account yet, so an account already
            // typed is never replaced. Settings must have loaded with associated accounts enabled,
            // and the header must carry a counterpart account.
            if (GuidHelper.IsNullOrEmpty(mvtInfosBase.CompteId) && rbParamEcriture.IsSuccess && rbParamEcriture.Value != null
                && rbParamEcriture.Value.UtilisationComptesAssocies && !GuidHelper.IsNullOrEmpty(ecriInfosBase.CompteContrepartieId))
            {
                // The counterpart account is loaded at the ParamSaisie level because the
                // associated account numbers sit under CompteParamSaisie.
                BusinessResult<Compte> rbCompteCr = fournisseur.DonnerCompte(ecriture.DossierId,
                                                                ecriInfosBase.ExerciceId,
                                                                (Guid)ecriInfosBase.CompteContrepartieId, NiveauContenuCompte.ParamSaisie);
                br.Merge(rbCompteCr);
                if (rbCompteCr.IsSuccess && rbCompteCr.Value != null && rbCompteCr.Value.CompteParamSaisie != null)
                {
                    // The side is chosen by which header amount has a value. If both have values,
                    // the credit branch runs second and its account id replaces the debit one.
                    if (ecriInfosBase.MontantDebit.HasValue)
                    {
                        if (ecriInfosBase.MontantDebit.HasValue &&
                            !string.IsNullOrEmpty(rbCompteCr.Value.CompteParamSaisie.CompteAssocieDebit))
                        {
                            // The associated debit number is loaded or created at content level
                            // Aucun, since only its Id is used. tailleNoCompte is passed through
                            // for the number length.
                            BusinessResult<Compte> rbDebit = fournisseur.ChargerCreerCompteParNumero(ecriture.DossierId,
                                                                                       ecriInfosBase.ExerciceId,
                                                                                       rbCompteCr.Value.CompteParamSaisie.CompteAssocieDebit,
                                                                                       NiveauContenuCompte.Aucun,
                                                                                       tailleNoCompte);
                            br.Merge(rbDebit);
                            if (rbDebit.IsSuccess && rbDebit.Value != null)
                            {
                                br.Value = rbDebit.Value.Id;
                            }
                        }                       
                    }
                    // Same lookup for the credit side, using the counterpart account's associated
                    // credit number.
                    if (ecriInfosBase.MontantCredit.HasValue)
                    {
                        if (ecriInfosBase.MontantCredit.HasValue &&
                            !string.IsNullOrEmpty(rbCompteCr.Value.CompteParamSaisie.CompteAssocieCredit))
                        {
                            BusinessResult<Compte> rbCredit = fournisseur.ChargerCreerCompteParNumero(ecriture.DossierId,
                                                                                       ecriInfosBase.ExerciceId,
                                                                                       rbCompteCr.Value.CompteParamSaisie.CompteAssocieCredit,
                                                                                       NiveauContenuCompte.Aucun,
                                                                                       tailleNoCompte);
                            br.Merge(rbCredit);
                            if (rbCredit.IsSuccess && rbCredit.Value != null)
                            {
                                br.Value = rbCredit.Value.Id;
                            }
                        }
                    }
                }
            }
            return br;
        }
        /// <summary>
        /// Donner compte associé Id mvt précédent 
        /// </summary>
        /// <param name="representationMouvement"></param>
        /// <param name="representationEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleNoCompte"></param>
        /// <returns>Compte associé Id </returns>
        public virtual BusinessResult<Guid?> DonnerCptAssocieIdMvtPrecedent(IRepresentationMouvement representationMouvement,
                                                           IRepresentationEcriture representationEcriture, 
                                                           IFournisseurDonneesSaisieEcriture fournisseur,
                                                           Int16 tailleNoCompte)
        {
            // A null Value tells DonnerCompteAssocieId that no associated account was found.
            BusinessResult<Guid?> br = new BusinessResult<Guid?>();
            BusinessResult<ParamSaisieEcritures> rbParamEcriture = fournisseur.DonnerParamEcriture();
            br.Merge(rbParamEcriture);
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            IEcritureInfosBase ecriInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IEcriture ecriture = representationEcriture.DonnerEcriture();

            // Same guard as for the counterpart case, but no header counterpart is needed. The
            // source account comes from the preceding movement instead.
            if (
                GuidHelper.IsNullOrEmpty(mvtInfosBase.CompteId) &&
                rbParamEcriture.IsSuccess && rbParamEcriture.Value != null && rbParamEcriture.Value.UtilisationComptesAssocies
            )
            {
                
                // Mantis 3359: la saisie d'une écriture ne récupère pas le compte associé du mouvement précédent si un compte est saisie avec une quantité
                // On passe sur tous les mouvements

                // On récupere le mouvement précédent
                foreach (IRepresentationMouvement repreMouvement in representationEcriture.DonnerListeMouvement())
                {
                    // Every movement is scanned, and the match is the one whose NoOrdre is exactly
                    // one less, whatever its place in the list. For current NoOrdre 4 that is the
                    // movement numbered 3; a preceding movement without an account is not used, so
                    // the loop ends with no value.
                    IMvtInfosBase mvtPrec = repreMouvement.DonnerMvtInfosBase();
                    // Mantis 3586 : Positionnement Compte associé
                    // (on exclut le cas mouvement 1 et mouvement2 null)
                    if (mvtPrec.NoOrdre + 1 == mvtInfosBase.NoOrdre && !GuidHelper.IsNullOrEmpty(mvtPrec.CompteId))
                    {
                        // recupere le compte du mouvement précédment pour récuperer le compte associé
                        BusinessResult<Compte> rbCompteMouvementPrecedent = fournisseur.DonnerCompte(ecriture.DossierId,
                                                                                          ecriInfosBase.ExerciceId,
                                                                                          mvtPrec.CompteId,
                                                                                          NiveauContenuCompte.ParamSaisie);
                        // Errors from loading the preceding account are merged. If it cannot be
                        // loaded or has no input settings, the search stops with no value.
                        br.Merge(rbCompteMouvementPrecedent);
                        if (!rbCompteMouvementPrecedent.IsSuccess ||
                            rbCompteMouvementPrecedent.Value == null ||
                            rbCompteMouvementPrecedent.Value.CompteParamSaisie == null)
                        {
                            break;
                        }
                        // Sens DEBIT vers sens DEBIT
                        if (mvtPrec.MontantDebit.HasValue)
                        {
                            if (mvtPrec.MontantDebit.HasValue && !string.IsNullOrEmpty(rbCompteMouvementPrecedent.Value.CompteParamSaisie.CompteAssocieDebit))
                            {
                                
                                // The helper may ask for manual creation and writes its own
                                // failures into br, which is why br is passed to it.
                                BusinessResult<Compte> rbDebit = DonnerCptAssocieIdMvtPrecedentDebit(fournisseur, tailleNoCompte, br, ecriInfosBase, ecriture, rbCompteMouvementPrecedent);
                                // On success the search ends. Otherwise control falls through to
                                // the credit test, which applies only if the preceding movement
                                // also has a credit amount.
                                if (rbDebit.IsSuccess && rbDebit.Value != null)
                                {
                                    br.Value = rbDebit.Value.Id;
                                    break;
                                }
                            }
                        }
                        // Sens CREDIT vers sens CREDIT
                        if (mvtPrec.MontantCredit.HasValue)
                        {
                            // Credit on the preceding movement gives its associated credit
                            // account, loaded or created through the credit helper.
                            if (mvtPrec.MontantCredit.HasValue && !string.IsNullOrEmpty(rbCompteMouvementPrecedent.Value.CompteParamSaisie.CompteAssocieCredit))
                            {
                                BusinessResult<Compte> rbCredit = DonnerCptAssocieIdMvtPrecedentCredit(fournisseur, tailleNoCompte, br, ecriInfosBase, ecriture, rbCompteMouvementPrecedent);
                                // A credit account that cannot be obtained ends the search with no
                                // value; its errors were already merged into br by the helper.
                                if (!rbCredit.IsSuccess || rbCredit.Value == null)
                                {
                                    break;
                                }
                                br.Value = rbCredit.Value.Id;
                                break;
                            }
                        }
                        // The search ends at the first movement with the preceding NoOrdre,
                        // whether or not an associated account was found.
                        break;
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Loads or creates the preceding account's associated credit account. If it is not found,
        /// DemandeCreationManuelCompte subscribers are asked to create it. The returned result
        /// carries the account; only not-found and creation failures are copied into br, the
        /// caller's result.
        /// </summary>
        private BusinessResult<Compte> DonnerCptAssocieIdMvtPrecedentCredit(IFournisseurDonneesSaisieEcriture fournisseur, short tailleNoCompte, 
                                                                                    BusinessResult<Guid?> br,
                                                                                    IEcritureInfosBase ecriInfosBase, IEcriture ecriture,
                                                                                    BusinessResult<Compte> brCompteMouvementPrecedent)
        {
            BusinessResult<Compte> brCredit = fournisseur.ChargerCreerCompteParNumero(ecriture.DossierId,
                                                                                   ecriInfosBase.ExerciceId,
                                                                                   brCompteMouvementPrecedent.Value.CompteParamSaisie.CompteAssocieCredit,
                                                                                   NiveauContenuCompte.Aucun,
                                                                                   tailleNoCompte);
            // Only a null value flagged DonneeIntrouvable triggers manual creation. Other failures
            // are returned unchanged and are not merged into br here.
            if (brCredit.Value == null && brCredit.HasViolations(BusinessErrorKindsCompta.Common.DonneeIntrouvable))
            {
                // With no subscriber, the not-found failure goes into br so the user sees why no
                // account was set.
                if (DemandeCreationManuelCompte != null)
                {
                    CreationManuelCompteEventArgs e = new CreationManuelCompteEventArgs(ecriture.DossierId,
                                                                                        brCompteMouvementPrecedent.Value.CompteParamSaisie.CompteAssocieCredit);
                    // Invoking the event runs every subscriber before returning, so
                    // e.BusinessResultCreation can be read right after.
                    DemandeCreationManuelCompte(this, e);
                    if (e.BusinessResultCreation.IsSuccess && e.BusinessResultCreation.Value != null)
                    {
                        // Removes the not-found violation and puts the created account in Value.
                        // The caller then tests IsSuccess and Value on this result.
                        brCredit.Clear(BusinessErrorKindsCompta.Common.DonneeIntrouvable);
                        brCredit.Value = e.BusinessResultCreation.Value;
                    }

                    else
                    {
                        // When creation fails or gives no account, the handler's result is merged
                        // into br so its reasons reach the caller.
                        br.Merge(e.BusinessResultCreation);
                    }
                }
                else
                {
                    // No handler is attached, so the original not-found result is reported through
                    // br.
                    br.Merge(brCredit);
                }
            }

            return brCredit;
        }

        /// <summary>
        /// Debit-side twin of the credit helper. It loads or creates the associated debit account
        /// and, if it is not found, asks DemandeCreationManuelCompte subscribers to create it,
        /// reporting failures through br.
        /// </summary>
        private BusinessResult<Compte> DonnerCptAssocieIdMvtPrecedentDebit(IFournisseurDonneesSaisieEcriture fournisseur, 
                                                                short tailleNoCompte, BusinessResult<Guid?> br, IEcritureInfosBase ecriInfosBase,
                                                                IEcriture ecriture, BusinessResult<Compte> brCompteMouvementPrecedent)
        {
            BusinessResult<Compte> brDebit = fournisseur.ChargerCreerCompteParNumero(ecriture.DossierId,
                                   ecriInfosBase.ExerciceId,
                                   brCompteMouvementPrecedent.Value.CompteParamSaisie.CompteAssocieDebit,
                                   NiveauContenuCompte.Aucun,
                                   tailleNoCompte);
            // As on the credit side, only a not-found result with no value leads to manual
            // creation; other failures are returned as they are.
            if (brDebit.Value == null && brDebit.HasViolations(BusinessErrorKindsCompta.Common.DonneeIntrouvable))
            {
                if (DemandeCreationManuelCompte != null)
                {
                    CreationManuelCompteEventArgs e = new CreationManuelCompteEventArgs(ecriture.DossierId,
                                                                                        brCompteMouvementPrecedent.Value.CompteParamSaisie.CompteAssocieDebit);
                    DemandeCreationManuelCompte(this, e);
                    if (e.BusinessResultCreation.IsSuccess && e.BusinessResultCreation.Value != null)
                    {
                        // The created account replaces the not-found outcome, so the caller can
                        // take its Id.
                        brDebit.Clear(BusinessErrorKindsCompta.Common.DonneeIntrouvable);
                        brDebit.Value = e.BusinessResultCreation.Value;
                    }
                    else
                    {
                        // Creation failed or gave no account, so the handler's result is merged
                        // into br for the caller.
                        br.Merge(e.BusinessResultCreation);
                    }
                }
                else
                {
                    // No handler is attached, so the not-found result is merged into br.
                    br.Merge(brDebit);
                }
            }

            return brDebit;
        }
        #endregion

        #region Libelle
        /// <summary>
        /// Donne les droits du libelle de l'écriture
        /// </summary>
        /// <param name="estEcritureEnModification"></param>
        /// <param name="fournisseurDonneesEcriture"></param>
        /// <param name="representationEcriture"></param>
        /// <returns>le droit du libellé</returns>
        public virtual BusinessResult<RightType> DonnerDroitsMouvementLibelle(IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture, 
                                                                            IRepresentationEcriture representationEcriture, bool estEcritureEnModification)
        {
            // The label right comes from the settings. When they allow nothing, it comes from the
            // labels already present on an entry being modified.
            BusinessResult<ParamSaisieEcritures> rbParam = fournisseurDonneesEcriture.DonnerParamEcriture();
            BusinessResult<RightType> rbDroitMouvementLibelle = new BusinessResult<RightType>();
            // Update is given only when settings loaded and both LibelleMouvement and
            // SaisieLibelleMouvement are set.
            if ( rbParam.IsSuccess && rbParam.Value != null && rbParam.Value.LibelleMouvement && rbParam.Value.SaisieLibelleMouvement)
            {
                rbDroitMouvementLibelle.Value = RightType.Update;
            }
            else
            {
                // Otherwise the right is None, except when an existing entry is modified and any
                // movement already has a non-empty label. That label then stays editable.
                rbDroitMouvementLibelle.Value = RightType.None;
                if (estEcritureEnModification && representationEcriture != null && representationEcriture.DonnerEcriture() != null)
                {
                   foreach (IRepresentationMouvement mvt in representationEcriture.DonnerListeMouvement())
                   {
                       if (!string.IsNullOrEmpty(mvt.DonnerMvtInfosSaisie().Libelle))
                       {
                           rbDroitMouvementLibelle.Value = RightType.Update;
                           break;
                       }
                   }
                }
            }

            // The settings result is merged last, so its errors are reported even though Value is
            // already decided. A failed settings load therefore falls into the None or
            // modification path.
            rbDroitMouvementLibelle.Merge(rbParam);
            return rbDroitMouvementLibelle;
        }
        #endregion

        #region Autres Donnees compta
        /// <summary>
        /// Donner les droits des autres donné comptables du mouvement 
        /// </summary>
        /// <param name="representationEcriture">la représentation de l'écriture qui contient les représentations du mouvement</param>
        /// <param name="donnee">la donnée à tester</param>
        /// <param name="fournisseur">le fournisseur de données</param>
        /// <returns>le droit sur le champs</returns>
        public virtual BusinessResult<RightType> DonnerDroitsColonneMvtExtraCompta(IRepresentationEcriture representationEcriture,
                                                                    TypeAutreDonneeCpt donnee, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Starts at None, which is what an entry with no movements returns.
            Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> brRetour = new Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType>();
            brRetour.Value = Lanlavik.Rights.RightType.None;
            // Each movement is asked in turn, and brRetour is replaced rather than merged. The
            // result is the first Update found or, failing that, the last movement's answer. For
            // rights None, Update, None the loop stops at the second movement.
            foreach (IRepresentationMouvement representationMouvement in representationEcriture.DonnerListeMouvement())
            {
                // A donnee value not listed here leaves brRetour unchanged, which is None if no
                // earlier movement set it.
                switch (donnee)
                {
                    case TypeAutreDonneeCpt.Numero:
                        // Number rights depend on the movement's dossier, exercise, account and
                        // current number.
                        brRetour = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageNumero(true,
                            representationMouvement.DonnerMouvement().DossierId, representationMouvement.DonnerMvtInfosBase().ExerciceId,
                            representationMouvement.DonnerMvtInfosBase().CompteId,
                            representationMouvement.DonnerMvtInfosSaisie().Numero, fournisseur);
                        break;
                    case TypeAutreDonneeCpt.Date1:
                        // Date1 and Date2 share one rule; donnee is passed so the rule knows which
                        // date is asked for.
                        brRetour = this.SaisieEcrituresMvtRulesBase.DonnerDroitAffichageDate(true,
                            representationMouvement.DonnerMouvement().DossierId, representationMouvement.DonnerMvtInfosBase().ExerciceId,
                            representationMouvement.DonnerMvtInfosBase().CompteId, donnee,
                            representationMouvement.DonnerMvtInfosSaisie().Date1, fournisseur);
                        break;
                    case TypeAutreDonneeCpt.Date2:
                        brRetour = this.SaisieEcrituresMvtRulesBase.DonnerDroitAffichageDate(true,
                            representationMouvement.DonnerMouvement().DossierId, representationMouvement.DonnerMvtInfosBase().ExerciceId,
                            representationMouvement.DonnerMvtInfosBase().CompteId, donnee,
                            representationMouvement.DonnerMvtInfosSaisie().Date2, fournisseur);
                        break;
                    case TypeAutreDonneeCpt.Quantite1:
                        // Quantite1 and Quantite2 share one rule, told apart by donnee, as with
                        // the dates.
                        brRetour = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageQte(true,
                            representationMouvement.DonnerMouvement().DossierId, representationMouvement.DonnerMvtInfosBase().ExerciceId,
                            representationMouvement.DonnerMvtInfosBase().CompteId, donnee,
                            representationMouvement.DonnerMvtInfosSaisie().Quantite1, fournisseur);
                        break;
                    case TypeAutreDonneeCpt.Quantite2:
                        brRetour = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageQte(true,
                            representationMouvement.DonnerMouvement().DossierId, representationMouvement.DonnerMvtInfosBase().ExerciceId,
                            representationMouvement.DonnerMvtInfosBase().CompteId, donnee,
                            representationMouvement.DonnerMvtInfosSaisie().Quantite2, fournisseur);
                        break;
                }
                // One movement allowing Update is enough for the whole column, so the remaining
                // movements are skipped.
                if (brRetour.Value == RightType.Update)
                {
                    break;
                }
            }
            return brRetour;
        }
        #endregion

        #region Libelles Automatiques
        /// <summary>
        /// Initialise le mouvement si nécéssaire en fonction du libelle de l'écriture IEcritureInfos.Libelle.
        /// </summary>
        /// <param name="representationMouvement">E: la représentation du mouvement.</param>
        /// <param name="representationEcriture">E: la représentation de l'écriture.</param>
        /// <param name="fournisseur">E: le fournisseur de données</param>
        /// <param name="tailleNoCompte">E: taille du numéro de compte</param>
        /// <param name="estEcritureEnModification"></param>
        /// <returns>BusinessResult</returns>
        /// <exception cref="Lanlavik.Compta.Common.Exceptions.ComptaInternalErrorException">S: Si une erreur interne se produit.</exception>
        public virtual BusinessResult InitialiserMvtLieLibelle(IRepresentationMouvement representationMouvement, 
                                                                IRepresentationEcriture representationEcriture, 
                                                                IFournisseurDonneesSaisieEcriture fournisseur,
                                                                Int16 tailleNoCompte, bool estEcritureEnModification,
                                                                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto contexteLibelleAuto, ModeTenueComptabilite? typeComptabilite)
        {
            // Every lookup below is merged into this result, including those that lead to no
            // change.
            BusinessResult retour = new BusinessResult();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecriInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();

            // Only non-monthly input is handled. In monthly mode nothing is changed and only the
            // mode check's result is returned.
            BusinessResult<bool> brEstModeMensuel = EstSaisieMensuelle(ecriInfosBase.ProvenanceEcriture, ecriture.DossierId, ecriInfosBase.ExerciceId, ecriInfosBase.JournalId, fournisseur);
            retour.Merge(brEstModeMensuel);

            if (brEstModeMensuel.IsSuccess && !brEstModeMensuel.Value)
            {
                BusinessResult<ParamSaisieEcritures> brParam = fournisseur.DonnerParamEcriture();
                retour.Merge(brParam);

                //Si le compte libellé pièce du journal est coché dans pramètres
                if (brParam.IsSuccess && brParam.Value != null && brParam.Value.ActivationCompteLibellePiece &&
                    EstPremierMouvement(representationEcriture, representationMouvement) && mvtInfosBase.NoOrdre == 1 && GuidHelper.IsNullOrEmpty(mvtInfosBase.CompteId))
                {
                    // The journal and the automatic label are both fetched and merged before
                    // testing, so errors from either are reported. The label is looked up from the
                    // header Libelle within contexteLibelleAuto.
                    BusinessResult<Journal> brJalControle = fournisseur.DonnerJournal(ecriture.DossierId, ecriInfosBase.ExerciceId, ecriInfosBase.JournalId);
                    retour.Merge(brJalControle);

                    BusinessResult<LibelleAutomatique> brLibAutoTrouve = RechercherLibelleAutoSuivantLibelle(ecriture.DossierId, ecriInfosBase.Libelle, fournisseur, contexteLibelleAuto);
                    retour.Merge(brLibAutoTrouve);

                    // Both the journal and a matching automatic label must be present; otherwise
                    // the movement is left as it is.
                    if (brJalControle.IsSuccess && brJalControle.Value != null && brLibAutoTrouve.IsSuccess && brLibAutoTrouve.Value != null)
                    {
                        // For pay journals, the account code depends on typeComptabilite:
                        // Tresorerie uses CodeCptTresorerie and Engagement uses
                        // CodeCompteEngagement. A null or other mode sets nothing.
                        if (brJalControle.Value.TypeJournal == TypeJournal.Paye || brJalControle.Value.TypeJournal == TypeJournal.Paye)
                        {
                            if (typeComptabilite == ModeTenueComptabilite.Tresorerie)
                            {
                                BusinessResult brVPDLieesLibelle = InitialiserVPDLieesLibelle(brLibAutoTrouve.Value.CodeCptTresorerie, brLibAutoTrouve.Value,
                                                                                representationMouvement, representationEcriture, fournisseur, tailleNoCompte, estEcritureEnModification);
                                retour.Merge(brVPDLieesLibelle);
                            }
                            else if (typeComptabilite == ModeTenueComptabilite.Engagement)
                            {
                                BusinessResult brVPDLieesLibelle = InitialiserVPDLieesLibelle(brLibAutoTrouve.Value.CodeCompteEngagement, brLibAutoTrouve.Value,
                                                                                representationMouvement, representationEcriture, fournisseur, tailleNoCompte, estEcritureEnModification);
                                retour.Merge(brVPDLieesLibelle);
                            }
                        }
                        else
                        {
                            // Other journals use CodeCptAutresJournaux, and only when the label
                            // defines one.
                            if (brJalControle.Value.TypeJournal != TypeJournal.Paye && brJalControle.Value.TypeJournal != TypeJournal.Paye && !string.IsNullOrEmpty(brLibAutoTrouve.Value.CodeCptAutresJournaux))
                            {
                                BusinessResult brVPDLieesLibelle = InitialiserVPDLieesLibelle(brLibAutoTrouve.Value.CodeCptAutresJournaux, brLibAutoTrouve.Value,
                                                                                representationMouvement, representationEcriture, fournisseur, tailleNoCompte, estEcritureEnModification);
                                retour.Merge(brVPDLieesLibelle);
                            }
                        }
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Returns true when the entry has no movements, or when its single movement is this one
        /// (same object or same Id). It also returns true when either movement object is null, and
        /// false whenever there are two or more movements.
        /// </summary>
        private static bool EstPremierMouvement(IRepresentationEcriture representationEcri, IRepresentationMouvement representationMvt)
        {
            if (representationEcri.DonnerNombreMouvement() == 0)
            {
                return true;
            }
            if (representationEcri.DonnerNombreMouvement() > 1)
            {
                return false;
            }
            // With exactly one movement, index 0 is the only one to compare against.
            IRepresentationMouvement representationMvtContrepartie = representationEcri.DonnerMouvement(0);
            if (representationMvtContrepartie == null || representationMvt.DonnerMouvement() == null)
            {
                return true;
            }
            // Same object reference or equal Ids both count as the same movement, so a copy built
            // for the UI still matches.
            if (representationMvt.DonnerMouvement() == representationMvtContrepartie.DonnerMouvement()
                || GuidHelper.IsEqual(representationMvt.DonnerMouvement().Id, representationMvtContrepartie.DonnerMouvement().Id))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Resizes the account number, loads or creates that account and sets it on the movement.
        /// It then fills the label and number from the automatic label, each only if the rights
        /// allow it.
        /// </summary>
        private BusinessResult InitialiserVPDLieesLibelle(string numeroCompte, LibelleAutomatique libelleAuto, IRepresentationMouvement representationMouvement, 
                                                            IRepresentationEcriture representationEcriture, 
                                                            IFournisseurDonneesSaisieEcriture fournisseur,
                                                            Int16 tailleNoCompte, bool estEcritureEnModification)
        {
            BusinessResult retour = new BusinessResult();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecriInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            IMvtInfosSaisie mvtInfosSaisie = representationMouvement.DonnerMvtInfosSaisie();
            // An empty or whitespace number gives no value, so the block below is skipped and the
            // movement is left untouched.
            BusinessResult<string> brNumCpt = RetaillerNumeroCompteSiNecessaire(numeroCompte, tailleNoCompte, ecriture.DossierId,
                                                                              ecriInfosBase.ExerciceId, fournisseur);

            retour.Merge(brNumCpt);
            if (brNumCpt.IsSuccess && !(string.IsNullOrWhiteSpace(brNumCpt.Value)))
            {
                // Account creation uses the size read from the provider for the dossier, converted
                // to Int16. The tailleNoCompte parameter was used only for resizing above.
                BusinessResult<Int32> brTailleNoCompte = fournisseur.DonnerTailleNoCompte(ecriture.DossierId);
                retour.Merge(brTailleNoCompte);
                BusinessResult<Compte> brCpt = fournisseur.ChargerCreerCompteParNumero(ecriture.DossierId, ecriInfosBase.ExerciceId,
                                 brNumCpt.Value, NiveauContenuCompte.Aucun, Convert.ToInt16(brTailleNoCompte.Value));

                retour.Merge(brCpt);
                if (brCpt.IsSuccess && brCpt.Value != null)
                {
                    // The account is set before the rights checks because the number right below
                    // is computed from mvtInfosBase.CompteId.
                    mvtInfosBase.CompteId = brCpt.Value.Id;
                    // Uses the same label rule as the column rights, so the automatic label is
                    // written only where the user could type one.
                    BusinessResult<RightType> brDroitsLibelle = DonnerDroitsMouvementLibelle(fournisseur, representationEcriture, estEcritureEnModification);
                    retour.Merge(brDroitsLibelle);
                    if (brDroitsLibelle.IsSuccess && brDroitsLibelle.Value == RightType.Update)
                    {
                        mvtInfosSaisie.Libelle = libelleAuto.LibelleMouvement;
                    }
                    // The movement number is filled from the automatic label only if the newly set
                    // account allows the number to be updated.
                    BusinessResult<RightType> brDroitsNumMouvent = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageNumero(false, ecriture.DossierId, ecriInfosBase.ExerciceId, 
                                                                                        mvtInfosBase.CompteId, mvtInfosSaisie.Numero, fournisseur);
                    retour.Merge(brDroitsNumMouvent);
                    if (brDroitsNumMouvent.IsSuccess && brDroitsNumMouvent.Value == RightType.Update)
                    {
                        mvtInfosSaisie.Numero = libelleAuto.NumeroMouvement;
                    }
                }
            }

            return retour; 
        }

        /// <summary>
        /// Keeps the number as given when UtiliserNumeroCompteFourni accepts it. Otherwise
        /// CompteRules.MettreAJourLongueurCompte adjusts it to tailleNoCompte. An empty number or a
        /// failed check sets no Value, so the caller does nothing.
        /// </summary>
        private static BusinessResult<string> RetaillerNumeroCompteSiNecessaire(string numeroCompte, int tailleNoCompte, Guid dossierId,
                                                                                   Guid exerciceId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<string> brNumCpt = new BusinessResult<string>();
            if (!string.IsNullOrWhiteSpace(numeroCompte))
            {
                BusinessResult<bool> brUtilisationCpt =
                        UtiliserNumeroCompteFourni(numeroCompte, tailleNoCompte, dossierId, exerciceId, fournisseur);
                brNumCpt.Merge(brUtilisationCpt);
                // When the check fails its errors are merged and Value is left unset.
                if (brUtilisationCpt.IsSuccess)
                {
                    if (brUtilisationCpt.Value)
                    {
                        brNumCpt.Value = numeroCompte;
                    }
                    else
                    {
                        brNumCpt.Value = CompteRules.MettreAJourLongueurCompte(numeroCompte, tailleNoCompte);
                    }
                }
            }
            return brNumCpt;
        }

        private static BusinessResult<bool> UtiliserNumeroCompteFourni(string numeroCompte, int tailleNoCompte,
            Guid dossierId, Guid exerciceId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> brRetour;
            // The number is used as given when its length equals tailleNoCompte; for example, a
            // six-character number with size 6 is kept.
            if (numeroCompte.Length == tailleNoCompte) //si la taille correspond, on l'utilise tel quel
            {
                brRetour = new BusinessResult<bool>();
                brRetour.Value = true;
            }
            else
            {
                // A number of another length is kept only if it is an auxiliary account; otherwise
                // the caller resizes it.
                brRetour = EstCompteAuxiliaire(numeroCompte, dossierId, exerciceId, fournisseur);
            }
            return brRetour;
        }

        private static BusinessResult<bool> EstCompteAuxiliaire(string numeroCompte, Guid dossierId, Guid exerciceId,
            IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> brRetour = new BusinessResult<bool>();

            // Alphanumeric numbers count as auxiliary without any lookup.
            if (CompteRules.EstCompteAlpha(numeroCompte))
            {
                brRetour.Value = true;
            }
            else
            {
                // Numeric numbers are looked up by number to find their account type.
                BusinessResult<TypeCompte?> brTypeCpt = fournisseur.DonnerTypeCompteParNumero(dossierId,
                                                                                               exerciceId, numeroCompte);
                brRetour.Merge(brTypeCpt);
                // The conditions short-circuit, so Value.Value is read only when a type was found.
                // A failed lookup or an unknown number yields false, with the lookup's errors
                // merged.
                brRetour.Value = brTypeCpt.IsSuccess &&
                                 brTypeCpt.Value.HasValue &&
                                 brTypeCpt.Value.Value == TypeCompte.Auxiliaire;
            }
            return brRetour;
        }
        #endregion
    }
}
