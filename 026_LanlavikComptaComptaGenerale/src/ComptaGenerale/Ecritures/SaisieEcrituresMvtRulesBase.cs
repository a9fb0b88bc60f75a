/*
 * Holds the business rules applied while a user enters the lines (movements) of an accounting
 * entry, on top of MouvementRules. Each rule reads the line through an IRepresentationMouvement
 * and gets accounts, VAT codes, account ranges and entry settings from a data-supplier interface.
 * It returns a BusinessResult that collects errors and warnings through Merge, and callers test
 * IsSuccess before going on. Choosing an account sets the default label and the line's VAT
 * movement type, and the VAT-code, split and rate checks read that type back later. Some VAT
 * checks ask for confirmation through an event and do nothing unless a handler is attached.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.Rights;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Abstract base whose rules are virtual, so a subclass can override any of them. The only
    /// state it holds is ConfirmationCodeTVACoherentEvent, which ControlerCodeTVACptMvt tests for a
    /// subscriber and ConfirmerCodeTVA raises. Every other member works only on its arguments and
    /// on the data supplier passed in.
    /// </summary>
    public abstract class SaisieEcrituresMvtRulesBase : MouvementRules
    {
        //============ CHOIX N° COMPTE
        #region CHOIX N° COMPTE
        /// <summary>
        /// mise à jour du libellé du compte général
        /// </summary>
        /// <param name="dossierId">dossier en cours</param>
        /// <param name="exerciceId">exercice en cours</param>
        /// <param name="compteId">compte que l'on souhaite changer</param>
        public virtual BusinessResult<string> MaJLibelleCompte(Guid dossierId, Guid exerciceId, Guid compteId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Starts empty, so an empty account id returns a result with a null value and no error
            // or warning, and no lookup is made.
            var result = new BusinessResult<string>();
            if (!compteId.IsNullOrEmpty())
            {
                //chargement du libelle du compte
                result = DonnerLibelleCpt(fournisseur, dossierId, exerciceId, compteId);
            }
            return result;
        }

        /// <summary>
        /// Donner le libellé d'un compte
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public virtual BusinessResult<string> DonnerLibelleCpt(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid compteId)
        {
            var result = new BusinessResult<string>();
            // Only the Base content level of the account is requested. The label is taken from the
            // per-exercise part of the account (CompteInfosExercice), not from its base data.
            BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
            // Merged before the null test, so a failed load still passes its errors to the caller
            // even though no label can be read.
            result.Merge(resultCompte);
            // A missing account or missing exercise data leaves Value null instead of throwing.
            // Callers must therefore accept a successful result with a null label.
            if (resultCompte.Value != null && resultCompte.Value.CompteInfosExercice != null)
            {
                result.Value = resultCompte.Value.CompteInfosExercice.Libelle;
            }
            return result;
        }

        /// <summary>
        /// Donner le numéro de compte
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public virtual BusinessResult<string> DonnerNumeroCpt(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid compteId)
        {
            var result = new BusinessResult<string>();
            // Same Base-level load as DonnerLibelleCpt. The two methods differ only in which field
            // they read once the account is present.
            BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
            result.Merge(resultCompte);
            // The guard needs the account and its exercise data to be present. The value returned
            // is the account number from CompteInfosBase.
            if (resultCompte.Value != null && resultCompte.Value.CompteInfosExercice != null)
            {
                result.Value = resultCompte.Value.CompteInfosBase.Compte;
            }
            return result;
        }

        /// <summary>
        /// Mise à jour des données suite à un changement de compte (via touche F9 ou saisie libre de ce dernier en colonne n°compte)
        /// </summary>
        /// <param name="representationMouvement">Représentation d'un mouvement et de ses champs (infos mouvements, infos TVA...)</param>
        /// <param name="fournisseur"></param>
        /// <param name="estLibelleRenseigne"></param>
        /// <returns></returns>
        public virtual BusinessResult MajChangementCompteId(IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur,
            bool estLibelleRenseigne)
        {
            var result = new BusinessResult();
            //454829 - Libellé de l'entête par défaut
            BusinessResult resultLibelleEntete = MajLibellePCChangementCptId(representationMouvement, fournisseur, estLibelleRenseigne);
            result.Merge(resultLibelleEntete);
            // Recomputes TypeMouvementTVA from the new account. ControlerCodeTVAId,
            // ControlerCodeTVACptMvt, EstMontantEclatable and ControlerTauxTva all branch on that
            // value afterwards.
            BusinessResult resultTVA = MajTypeMvtChangementCptId(representationMouvement, fournisseur);
            result.Merge(resultTVA);

            return result;
        }
        #endregion

        //============ CHOIX TAUX & CODE TVA
        #region CHOIX TAUX & CODE TVA
        /// <summary>
        /// Contole si le code TVA saisi est en cohérence avec la date de la pièce et de la facture.
        /// </summary>
        /// <param name="representationMouvement">Représentation d'un mouvement et de ses champs (infos mouvements, infos TVA...)</param>
        /// <param name="fournisseur">Fournisseur, interface permettant de retourner les informations nécessaire aux traitement</param>
        /// <param name="datePiece">date de la pièce</param>
        /// <param name="dateFacture">date de la facture</param>
        /// <param name="tvaIdPropose">id de la TVA à controler</param>
        /// <returns></returns>
        public virtual BusinessResult ControlerCodeTVAId(IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur, DateTime? datePiece, DateTime? dateFacture,
            Guid? tvaIdPropose)
        {
            var result = new BusinessResult();
            // The movement gives the folder id used for the VAT list. The VAT part gives the line
            // type tested further down.
            IMouvement mouvement = representationMouvement.DonnerMouvement();
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();

            // Loads every VAT code of the folder. The codes are then filtered by validity date
            // instead of being fetched for that date.
            BusinessResult<List<TVA>> resultTVAS = fournisseur.DonnerListeTVA(mouvement.DossierId);
            result.Merge(resultTVAS);

            if (resultTVAS.IsSuccess && resultTVAS.Value != null)
            {
                // The reference date is chosen by SaisieEcrituresRulesBase.DonnerDateReferenceTVA
                // from the invoice date and the piece date. The filter keeps only the codes valid
                // on that date.
                List<TVA> listeTVA = DonnerListeTVAValide(resultTVAS.Value, SaisieEcrituresRulesBase.DonnerDateReferenceTVA(dateFacture, datePiece));
                // si existe la TVA (Inactive ou Active) la tester
                if (listeTVA.Exists(t => t.Id.IsEqual(tvaIdPropose)))
                {
                    // First cannot throw here because Exists has just found a code with the same
                    // id in the same list.
                    TVA tva = listeTVA.First(t => t.Id.IsEqual(tvaIdPropose));
                    // Only a hors-TVA line is tested. On such a line a code whose ClasseTVA is not
                    // 0 is rejected and a class of 0 is accepted. A code missing from the filtered
                    // list, for example because it is out of date, raises nothing here.
                    if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.MvtHorsTVA
                        && tva.ClasseTVA != 0) //Nature a comme valeur Taux Normale, on accepte le code car il n'a pas Taux " Nul"
                    {
                        // The VAT code is passed as the message argument so the error can name it.
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAInutilisable", tva.Code);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Keeps the codes valid on dateRef, where a missing start or end bound counts as open.
        /// Example: a code with a start before dateRef and no end is kept, and a code whose end is
        /// before dateRef is dropped. The result is a new list, and the input is left unchanged.
        /// </summary>
        private static List<TVA> DonnerListeTVAValide(List<TVA> liste, DateTime? dateRef)
        {
            // The four alternatives cover both bounds set, neither set, only a start set, and only
            // an end set. A code is kept if any one of them holds.
            return liste.Where(
               t => (t.DateDebut.IsLessThanOrEqualTo(dateRef) && t.DateFin.IsGreaterThanOrEqualTo(dateRef)) ||
                    (!t.DateDebut.HasValue && !t.DateFin.HasValue) ||
                    (t.DateDebut.HasValue && t.DateDebut.IsLessThanOrEqualTo(dateRef) && !t.DateFin.HasValue) ||
                    (!t.DateDebut.HasValue && t.DateFin.IsGreaterThanOrEqualTo(dateRef))
                   ).ToList();
        }

        /// <summary>
        /// Proposition du code TVA si besoin, suivant le compte (1er code TVA récupéré)
        /// </summary>
        /// <param name="representationMouvement">Représentation d'un mouvement et de ses champs (infos mouvements, infos TVA...)</param>
        /// <param name="fournisseur">Fournisseur, interface permettant de retourner les informations nécessaire aux traitement</param>
        /// <param name="tvaIdPropose">code TVA à controler</param>
        /// <returns></returns>
        /// <event name="DemandeConfirmationEvent" cref="ConfirmationEventArgs">Evénement lancé pour proposer la TVA du compte</event>
        public event EventHandler<ConfirmationEventArgs> ConfirmationCodeTVACoherentEvent;
        /// <summary>
        /// Does nothing unless a handler is subscribed, because ConfirmerCodeTVA raises the event
        /// without a null check. On a hors-TVA line the code is compared with the nature of the
        /// account. On any other line ControlerCompteMvtCompteTVA checks that the code is linked to
        /// the account.
        /// </summary>
        public virtual BusinessResult ControlerCodeTVACptMvt(IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur, Guid? tvaIdPropose)
        {
            var result = new BusinessResult();

            if (ConfirmationCodeTVACoherentEvent != null)
            {
                IMouvement mouvement = representationMouvement.DonnerMouvement();
                IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
                IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();

                // An empty proposal means no VAT code was entered, so nothing is checked and an
                // empty result is returned.
                if (!tvaIdPropose.IsNullOrEmpty())
                {
                    if(mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.MvtHorsTVA)
                    {
                        // The ParamSaisie content level is enough here. The range tests below only
                        // need what IntervalleRules.EstDansIntervalle reads from the account.
                        BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId,
                                                                                       NiveauContenuCompte.ParamSaisie);
                        result.Merge(resultCompte);
                        BusinessResult<TVA> resultTVA = fournisseur.DonnerTVA(mouvement.DossierId, tvaIdPropose.Value);
                        result.Merge(resultTVA);

                        // result.IsSuccess covers both loads, so a failure in either one skips the
                        // range tests. A null account or a null code also skips them, without
                        // adding an error.
                        if (result.IsSuccess && resultCompte.Value != null && resultTVA.Value != null )
                        {
                            // The product, charge and fixed-asset ranges of the folder are loaded
                            // by their range codes. All three loads are merged before any test is
                            // made.
                            BusinessResult<IntervalleCompte> resultIntervallePV = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_8_ComptesDeProduits);
                            result.Merge(resultIntervallePV);
                            BusinessResult<IntervalleCompte> resultIntervalleCH = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_7_ComptesDeCharges);
                            result.Merge(resultIntervalleCH);
                            BusinessResult<IntervalleCompte> resultIntervalleIM = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_3_ComptesDImmobilisation);
                            result.Merge(resultIntervalleIM);

                            // The chain stops at the first case that matches, so a line asks for
                            // at most one confirmation. The cases are tested in this order: a
                            // product-range account with a sales code, a charge-range account with
                            // a purchases code, a fixed-asset-range account with a code of another
                            // type, and an account outside the fixed-asset range with a
                            // fixed-asset code. When a range failed to load, its cases are
                            // skipped.
                            if (result.IsSuccess)
                            {
                                //F-163 Un code TVA de vente avec un compte de charge : une confirmation
                                if (resultIntervallePV.Value != null && IntervalleRules.EstDansIntervalle(resultCompte.Value, resultIntervallePV.Value) 
                                    && resultTVA.Value.TypeCodeTVA == TypeCodeTVA.Ventes)
                                {
                                    //Test non confirmation
                                    var resultConfirm = ConfirmerCodeTVA("ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAPasVente", "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAPasVentePasConfirm");
                                    // The handler's answer decides the outcome. A refusal becomes
                                    // an error carrying the second message key, and an acceptance
                                    // adds nothing.
                                    result.Merge(resultConfirm);
                                }
                                //F-164 Un code TVA d'achat avec un compte de produit : une confirmation
                                else if (resultIntervalleCH.Value != null && IntervalleRules.EstDansIntervalle(resultCompte.Value, resultIntervalleCH.Value) 
                                    && resultTVA.Value.TypeCodeTVA == TypeCodeTVA.Achats)
                                {
                                    //Test non confirmation
                                    var resultConfirm = ConfirmerCodeTVA("ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAPasAchat", "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAPasAchatPasConfirm");
                                    result.Merge(resultConfirm);
                                }
                                //F-165 Un code TVA immo avec compte autre que immo : une confirmation
                                else if (resultIntervalleIM.Value != null && IntervalleRules.EstDansIntervalle(resultCompte.Value, resultIntervalleIM.Value) 
                                    && resultTVA.Value.TypeCodeTVA != TypeCodeTVA.Immobilisations)
                                {
                                    //Test non confirmation
                                    var resultConfirm = ConfirmerCodeTVA("ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAPasImmo", "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAPasImmoPasConfirm");
                                    result.Merge(resultConfirm);
                                }
                                //F-166 Un code TVA pas une immo avec un compte immo : une confirmation
                                else if (resultIntervalleIM.Value != null && !IntervalleRules.EstDansIntervalle(resultCompte.Value, resultIntervalleIM.Value) 
                                    && resultTVA.Value.TypeCodeTVA == TypeCodeTVA.Immobilisations)
                                {
                                    //Test non confirmation
                                    var resultConfirm = ConfirmerCodeTVA("ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAImmo", "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAImmoPasConfirm");
                                    result.Merge(resultConfirm);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Called with controleEnEchangePrest set to false. A code not linked to
                        // the account therefore gets the plain message, which does not name the
                        // code or the account.
                        result.Merge(ControlerCompteMvtCompteTVA(fournisseur, tvaIdPropose, mouvement, mvtInfosBase, mvtInfosTVA, false));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Raises the confirmation event with the question key and a null second argument, then
        /// reads Continuer as set by the handler. Only ControlerCodeTVACptMvt calls it, and only
        /// after checking that the event has a subscriber.
        /// </summary>
        private BusinessResult ConfirmerCodeTVA(string resourceId, string messageId)
        {
            var result = new BusinessResult();
            var evt = new ConfirmationEventArgs(resourceId, null);
            ConfirmationCodeTVACoherentEvent(this, evt);
            if (!evt.Continuer)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, messageId);
            }
            return result;
        }

        /// <summary>
        /// Static, so it uses no instance state and needs no subscriber. The check applies only to
        /// a TVA-type line with a proposed code: that code must be one of the codes linked to the
        /// line's account for its exercise.
        /// </summary>
        public static BusinessResult ControlerCompteMvtCompteTVA(IFournisseurDonneesEcriture fournisseur, Guid? tvaIdPropose, IMouvement mvt, IMvtInfosBase mvtInfosBase,
            IMvtInfosTVA mvtInfosTVA, bool controleEnEchangePrest)
        {
            var result = new BusinessResult();

            // Any other type, a null type, or an empty proposal returns an empty result.
            if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.TVA && !tvaIdPropose.IsNullOrEmpty())
            {
                // DonnerTVAsLieeAuCompte comes from MouvementRules. It gives the VAT codes tied to
                // this account for the folder and exercise.
                BusinessResult<List<TVA>> resulTVACpt = MouvementRules.DonnerTVAsLieeAuCompte(mvt.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId, fournisseur);
                result.Merge(resulTVACpt);
                // A failed load or a null list is treated as nothing to check, not as a mismatch.
                // Only a loaded list that lacks the proposed id goes on.
                if (result.IsSuccess && resulTVACpt.Value != null && !resulTVACpt.Value.Exists(tva => tva.Id.IsEqual(tvaIdPropose)))
                {
                    //Test en échange / prestation
                    if (controleEnEchangePrest)
                    {
                        // In the exchange or service mode the message names the code and the
                        // account number, so both are loaded first. If either load fails, that
                        // error is merged and the mismatch error is not added.
                        BusinessResult<TVA> resultTva = fournisseur.DonnerTVA(mvt.DossierId, tvaIdPropose.Value);
                        result.Merge(resultTva);
                        if (resultTva.IsSuccess && resultTva.Value != null)
                        {
                            BusinessResult<string> resulNumeroCompte = DonnerNumeroCompte(mvt.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId, fournisseur);
                            result.Merge(resulNumeroCompte);
                            // An empty account id makes DonnerNumeroCompte succeed with a null
                            // number. In that case the message is still added, with a null second
                            // argument.
                            if (resulNumeroCompte.IsSuccess)
                            {
                                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAPasCptCorrespondEnregistrement",
                                    resultTva.Value.Code, resulNumeroCompte.Value);
                            }
                        }
                    }
                    else
                    {
                        // The plain message carries no arguments.
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAPasCptCorrespond");
                    }
                }
            }
            return result;
        }
        #endregion

        //============ RAPPROCHEMENTS (POINTAGE, LETTRAGE)
        #region RAPPROCHEMENTS (POINTAGE, LETTRAGE)

        public virtual BusinessResult ControlerMvtDeclarationTVA(ProvenanceEcriture provenanceEcritureId, Guid mvtId, Guid dossierId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult();
            // Entries whose provenance is the VAT declaration itself skip the whole check and
            // return an empty result.
            if (provenanceEcritureId != ProvenanceEcriture.OD_DeclarationTva)
            {
                // Pas d'appel pour une écriture de déclaration de TVA, uniquement les écritures de saisie d'avis de fonds
                BusinessResult<DateTime?> resultMvtAssocieRappTva = fournisseur.EstMouvementLieARapprochementTva(mvtId, dossierId);
                result.Merge(resultMvtAssocieRappTva);
                if (resultMvtAssocieRappTva.IsSuccess)
                {
                    // No date means the movement is not reconciled, so nothing more is loaded.
                    if (resultMvtAssocieRappTva.Value.HasValue)
                    {
                        // Si message affiché cela signifie que le mouvement est lié à un rapprochement ! 
                        BusinessResult<DeclarationTVA> resultDeclTVA = fournisseur.ChargerDeclTVACourante(dossierId);
                        result.Merge(resultDeclTVA);

                        // Test si la date de la déclaration associée est < à la date de l'écriture, si + récent pas de problème sinon on demande le moodificationEcriture
                        // Sinon on continue : On regarde s'il existe une déclaration CA3 en attente
                        if (resultDeclTVA.IsSuccess && resultDeclTVA.Value != null && resultDeclTVA.Value.EtatDecl == EtatDeclarationTVA.Ouverte && 
                            resultDeclTVA.Value.DateDeclaration.IsGreaterThanOrEqualTo(resultMvtAssocieRappTva.Value))
                        {
                            // Raised as a warning, so the caller can still let the change go
                            // ahead. It applies only when the current declaration is open and its
                            // date is on or after the reconciliation date.
                            result.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.ModifCptDeclarationTVA");
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Processus de contrôle fonctionnel du lettrage de l'écriture/mvt que l'on saisit
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        ///<parame name="ecritureId">écriture à contrôler</parame>
        ///<parame name="mouvementId">mouvement à contrôler</parame>
        ///<parame name="fournisseur">fournisseur de données</parame>
        ///<returns></returns>
        public virtual BusinessResult ControlerMvtLettre(Guid dossierId, Guid ecritureId, Guid mouvementId, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();

            // Loads the ids of the movements of this entry that are lettered.
            BusinessResult<List<Guid>> resultMvtLettre = fournisseur.DonnerListeMvtLettreEcri(dossierId, ecritureId);
            result.Merge(resultMvtLettre);
            // Warns only when the movement's id is in that list. A failed load or a null list adds
            // no warning beyond the merged load error.
            if (resultMvtLettre.IsSuccess && resultMvtLettre.Value != null && resultMvtLettre.Value.Exists(m => m.IsEqual(mouvementId)))
            {
                // Uses the modification error kind as a warning, which tells the user that
                // changing the line cancels its lettering.
                result.AddWarning(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.AnnulationLettrage");
            }
            return result;
        }

        /// <summary>
        /// Processus de contrôle fonctionnel du pointage de l'écriture/mvt que l'on saisit
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        ///<parame name="ecritureId">écriture à contrôler</parame>
        ///<parame name="mouvementId">mouvement à contrôler</parame>
        ///<parame name="fournisseur">fournisseur de données</parame>
        /// <returns></returns>
        public virtual BusinessResult ControlerMvtPointe(Guid dossierId, Guid ecritureId, Guid mouvementId, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();
            // Same flow as ControlerMvtLettre, but it reads the pointed movements of the entry
            // instead of the lettered ones.
            BusinessResult<List<Guid>> resultMvtPointe = fournisseur.DonnerListeMvtPointeEcri(dossierId, ecritureId);
            result.Merge(resultMvtPointe);
            // A failed load or a null list adds no warning, and only a matching movement id does.
            if(resultMvtPointe.IsSuccess && resultMvtPointe.Value != null && resultMvtPointe.Value.Exists(m => m.IsEqual(mouvementId)))
            {
                // Warning with the modification kind, which tells the user that changing the line
                // cancels its pointage.
                result.AddWarning(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.AnnulationPointage");
            }
            return result;
        }
        #endregion

        //============ CHOIX DEBIT / CREDIT
        #region CHOIX DEBIT / CREDIT
        /// <summary>
        /// Permet de contrôler si il s'agit ou non d'un mouvement HT (en colonne code TVA -> O ou vide puisque saisi en HT)
        /// </summary>
        /// <param name="representationMouvement">Représentation d'un mouvement et de ses champs (infos mouvements, infos TVA...)</param>
        /// <returns></returns>
        public virtual bool EstMouvementHT(IRepresentationMouvement representationMouvement)
        {
            // True only for the MvtHorsTVA type. A null type, as left by MajTypeMvtChangementCptId
            // when nothing matched, gives false.
            return representationMouvement.DonnerMvtInfosTVA().TypeMouvementTVA == TypeMouvementTVA.MvtHorsTVA;
        }

        /// <summary>
        /// Contrôler la cohérence montant / débit crédit saisis
        /// </summary>
        /// <param name="representationMouvement">Représentation d'un mouvement et de ses champs (infos mouvements, infos TVA...)</param>
        /// <param name="representationMouvementPrecedent">Représentation d'un mouvement et de ses champs du mouvement précédent(infos mouvements, infos TVA...)</param>
        /// <param name="montantEnteteContrepartie">montant de l'entete de la contre-partie</param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<bool> EstMontantEclatable(IRepresentationMouvement representationMouvement, IRepresentationMouvement representationMouvementPrecedent,
            decimal? montantEnteteContrepartie, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // The value stays false and errors stay empty unless the reverse-charge check below
            // replaces this result.
            var result = new BusinessResult<bool>();
            var estEclatable = false;
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            
            // Only a hors-TVA line that carries a VAT code and a rate can be split. Every other
            // line returns false with no error.
            if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.MvtHorsTVA && !mvtInfosTVA.TVAId.IsNullOrEmpty())
            {
                if (mvtInfosTVA.TauxTVA.HasValue)
                {
                    //F-155 Ne pas autoriser les comptes de TVA
                    result = EcritureRules.EstTVARatacheAutoLiquidation(representationMouvement.DonnerMouvement().DossierId, mvtInfosTVA.TVAId.Value, fournisseur);
                    // After the reverse-charge check replaces result, the split goes on only when
                    // that check succeeded and said the code is not tied to reverse charge.
                    // Otherwise the line stays not splittable, and any errors are kept.
                    if (result.IsSuccess && !result.Value)
                    {
                        //M-990014 Reporter également les écritures avec avoirs pour 2 écritures
                        if ((mvtInfosBase.MontantCredit == null && mvtInfosBase.MontantDebit != null)
                         || (mvtInfosBase.MontantCredit != null && mvtInfosBase.MontantDebit == null))
                        {
                            // The current line has exactly one of debit or credit filled. Example:
                            // debit 120 and credit null gives true. With both filled or both
                            // empty, the decision moves to the previous line.
                            estEclatable = true;
                        }
                        else if (representationMouvementPrecedent.DonnerMouvement() == null)
                        {
                            // With no previous movement, the line can be split only when the
                            // header gives a counterpart amount. Any value counts, including 0.
                            if (montantEnteteContrepartie != null)
                            {
                                estEclatable = true;
                            }
                        }
                        else //Vérifier si il est possible de créer une écriture en plus sur la ligne de la contre-partie
                        {
                            // The previous line is examined as a possible counterpart on which an
                            // extra entry could be created.
                            IMvtInfosTVA mvtInfosTVAPrecedent = representationMouvementPrecedent.DonnerMvtInfosTVA();
                            IMvtInfosBase mvtInfosBasePrecedent = representationMouvementPrecedent.DonnerMvtInfosBase();
                            // A previous line that carries a VAT code of its own blocks the split.
                            if (mvtInfosTVAPrecedent.TVAId.IsNullOrEmpty())
                            {
                                //Vérifier si la contre-partie est une ligne "NORMALE"
                                if ((mvtInfosBasePrecedent.MontantCredit != null && mvtInfosBasePrecedent.MontantDebit == null)
                                    || (mvtInfosBasePrecedent.MontantCredit == null && mvtInfosBasePrecedent.MontantDebit != null))
                                {
                                    // The previous line has exactly one side filled. Example: a
                                    // previous credit of 500 with an empty debit allows the split.
                                    estEclatable = true;
                                }
                            }
                        }
                    }
                }
            }
            // Overwrites only the value, so errors from the reverse-charge check are kept while
            // the returned flag is the split decision.
            result.Value = estEclatable;
            return result;
        }
        #endregion

        //****************************************************************************************************
        public virtual BusinessResult MajTypeMvtChangementCptId(IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult();
            IMouvement mouvement = representationMouvement.DonnerMouvement();
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();

            // Cleared first so that the later HasValue test can tell whether a VAT code claimed
            // the account. If the VAT list fails to load, or nothing matches, the type stays null.
            mvtInfosTVA.TypeMouvementTVA = null;
            BusinessResult<List<TVA>> resulTVAS = fournisseur.DonnerListeTVA(mouvement.DossierId);
            result.Merge(resulTVAS);

            if (resulTVAS.IsSuccess && resulTVAS.Value != null)
            {
                // The first VAT code whose ListeTvaExo holds an entry for this account and
                // exercise makes the line a TVA line. The loop stops there, so the other codes are
                // not scanned.
                foreach (TVA tva in resulTVAS.Value)
                {
                    if (tva.ListeTvaExo.Find(delegate(TVAExo t) { return t.CompteId.IsEqual(mvtInfosBase.CompteId) && t.ExerciceId.IsEqual(mvtInfosBase.ExerciceId); })
                        != null)
                    {
                        mvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.TVA;
                        break;
                    }
                }

                // No VAT code claimed the account, so the account's own settings decide. Access to
                // the VAT column, or membership of range 14 of accounts that admit a VAT code,
                // makes the line hors-TVA. Otherwise the type stays null.
                if (!mvtInfosTVA.TypeMouvementTVA.HasValue)
                {
                    // Base and ParamSaisie levels are combined as flags, because the test reads
                    // the entry parameters of the account and the range test follows.
                    BusinessResult<Compte> resulCompte = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId,
                                                                                         NiveauContenuCompte.Base |
                                                                                         NiveauContenuCompte.ParamSaisie);
                    result.Merge(resulCompte);
                    if (resulCompte.IsSuccess && resulCompte.Value != null)
                    {
                        // Read from the ParamSaisie part requested above. When it is true, the
                        // range is not loaded.
                        if (resulCompte.Value.CompteParamSaisie.EstAccesColonneTVA)
                        {
                            mvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.MvtHorsTVA;
                        }
                        else
                        {
                            // Range 14 is loaded only for accounts without VAT-column access. A
                            // failed load leaves the type null and merges the error.
                            BusinessResult<IntervalleCompte> resulIntervalle = fournisseur.DonnerIntervalle(mouvement.DossierId, IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA);
                            result.Merge(resulIntervalle);
                            if (resulIntervalle.IsSuccess && resulIntervalle.Value != null && IntervalleRules.EstDansIntervalle(resulCompte.Value, resulIntervalle.Value))
                            {
                                mvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.MvtHorsTVA;
                            }
                        }
                    }
                }
            }

            return result;
        }

        public virtual BusinessResult MajLibellePCChangementCptId(IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur, bool estLibelleRenseigne)
        {
            var result = new BusinessResult();
            // The label lives in the entry-level part of the line, separate from the account data
            // read by MajLibellePlanComptable.
            IMvtInfosSaisie mvtInfosSaisie = representationMouvement.DonnerMvtInfosSaisie();
            //si pas de libelle renseigne , chercher libelle plan comptable
            if (!estLibelleRenseigne)
            {
                // Runs only when the user has not typed a label, so a label already entered is
                // never overwritten.
                BusinessResult<string> resultLibelle = MajLibellePlanComptable(representationMouvement, fournisseur);
                // An empty or missing plan label leaves the current label unchanged. Any lookup
                // errors are still merged.
                if (resultLibelle.IsSuccess && !string.IsNullOrEmpty(resultLibelle.Value))
                {
                    mvtInfosSaisie.Libelle = resultLibelle.Value;
                }
                result.Merge(resultLibelle);

            }
            return result;
        }

        public virtual BusinessResult<string> MajLibellePlanComptable(IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            //Param
            BusinessResult<ParamSaisieEcritures> resultParam = fournisseur.DonnerParamEcriture();
            result.Merge(resultParam);
            if (resultParam.IsSuccess && resultParam.Value != null && resultParam.Value.SaisieLibelleMouvement &&
                resultParam.Value.LibelleMouvement && resultParam.Value.RepriseLibellePlanComptable)
            {
                IMouvement mouvement = representationMouvement.DonnerMouvement();
                //on charge le compte
                BusinessResult<Compte> resultCptIntervalle = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId,
                    NiveauContenuCompte.ParamSaisie);
                // A failed account load stops here, and its errors are returned with a null label.
                result.Merge(resultCptIntervalle);
                //on verifie si le compte est etre dans l'intervalle
                if (resultCptIntervalle.IsSuccess && resultCptIntervalle.Value != null)
                {
                    // The account number must also fall within the ranges listed in the
                    // CompteReprisLibelle setting. EstComprisDansIntervalleCptPC loads the
                    // settings a second time to read them.
                    BusinessResult<bool> resultEstCompris = EstComprisDansIntervalleCptPC(resultCptIntervalle.Value, mouvement.DossierId, fournisseur);
                    result.Merge(resultEstCompris);
                    if (resultEstCompris.IsSuccess)
                    {
                        if (resultEstCompris.Value)
                        {
                            // The label comes from CompteParamSaisie.Libelle. An empty label
                            // leaves Value null, so MajLibellePCChangementCptId keeps the user's
                            // label.
                            if (!string.IsNullOrEmpty(resultCptIntervalle.Value.CompteParamSaisie.Libelle))
                            {
                                result.Value = resultCptIntervalle.Value.CompteParamSaisie.Libelle;
                            }
                        }
                    }
                }
            }
            return result;
        }


        public virtual BusinessResult<bool> EstComprisDansIntervalleCptPC(Compte compte, Guid dossierId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // Set to false explicitly, so every path that finds no range or fails returns false.
            result.Value = false;
            //Param
            BusinessResult<ParamSaisieEcritures> resultParam = fournisseur.DonnerParamEcriture();
            // Merging the settings load means a failure is reported and the value stays false.
            result.Merge(resultParam);
            if (resultParam.IsSuccess && resultParam.Value != null)
            {
                // CompteReprisLibelle holds account ranges as text, which SepareIntervallesComptes
                // parses into range details. A parse failure is merged as an error.
                BusinessResult<List<IntervalleDetail>> resultSepareIntervalle = IntervalleRules.SepareIntervallesComptes(resultParam.Value.CompteReprisLibelle);

                result.Merge(resultSepareIntervalle);
                // An empty list returns false, so when no ranges are set, no account takes the
                // plan label.
                if (resultSepareIntervalle.IsSuccess && resultSepareIntervalle.Value != null && resultSepareIntervalle.Value.HasElement())
                {
                    //on cree un intervalle avec les valeur du param
                    IntervalleCompte intervalleCompte = new IntervalleCompte();
                    // Builds a temporary range object from the parsed details so the shared
                    // EstDansIntervalle test can be reused.
                    intervalleCompte.ListeIntervalle = resultSepareIntervalle.Value;
                    // The test is made on the account number string from CompteInfosBase, not on
                    // the account object as in the stored-range checks.
                    result.Value = IntervalleRules.EstDansIntervalle(compte.CompteInfosBase.Compte, intervalleCompte);
                }
            }
            return result;
        }

        /// <summary>
        /// Mirrors the previous line's amount into the opposite column of the current line.
        /// Example: previous debit 500 with an empty credit, and colonneAMettreAJour set to
        /// MontantCredit, gives a current credit of 500 and a cleared debit. The line is changed in
        /// place, and nothing is returned.
        /// </summary>
        public virtual void RecopieMtDebitCredit(IRepresentationMouvement representationMouvement, IRepresentationMouvement representationMouvementPrecedent,
            TypeMontant colonneAMettreAJour)
        {
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            IMvtInfosBase mvtInfosBasePrecedent = representationMouvementPrecedent.DonnerMvtInfosBase();

            // Only when the previous line has no credit. If it has one, or if the requested column
            // is the other one, the current line is left as it was.
            if (colonneAMettreAJour == TypeMontant.MontantCredit && !mvtInfosBasePrecedent.MontantCredit.HasValue)
            {
                mvtInfosBase.MontantCredit = mvtInfosBasePrecedent.MontantDebit;
                // The other column is cleared so that only one side of the current line is filled.
                mvtInfosBase.MontantDebit = null;
            }

            // Symmetric case: the previous credit becomes the current debit, and the current
            // credit is cleared.
            if (colonneAMettreAJour == TypeMontant.MontantDebit && !mvtInfosBasePrecedent.MontantDebit.HasValue)
            {
                mvtInfosBase.MontantDebit = mvtInfosBasePrecedent.MontantCredit;
                mvtInfosBase.MontantCredit = null;
            }
        }

        /// <summary>
        /// Uses the same rule as RecopieMtDebitCredit but only returns the amount, without changing
        /// any line. Example: previous debit 80 with an empty credit and the MontantCredit column
        /// gives 80. It returns null when the previous line already has a value in the requested
        /// column.
        /// </summary>
        public virtual decimal? DonnerMontantDCARecopierSensInverse(IRepresentationMouvement representationMouvementPrecedent, TypeMontant colonneAMettreAJour)
        {
            IMvtInfosBase mvtInfosBasePrecedent = representationMouvementPrecedent.DonnerMvtInfosBase();

            if (colonneAMettreAJour == TypeMontant.MontantCredit && !mvtInfosBasePrecedent.MontantCredit.HasValue)
            {
                return mvtInfosBasePrecedent.MontantDebit;
            }

            if (colonneAMettreAJour == TypeMontant.MontantDebit && !mvtInfosBasePrecedent.MontantDebit.HasValue)
            {
                return mvtInfosBasePrecedent.MontantCredit;
            }

            // Also reached when the previous line is empty on the opposite side, since that amount
            // is null.
            return null;
        }

        /// <summary>
        /// Static counterpart of DonnerNumeroCpt, used by ControlerCompteMvtCompteTVA. It needs
        /// only the account, not its exercise data.
        /// </summary>
        public static BusinessResult<string> DonnerNumeroCompte(Guid dossierId, Guid exerciceId, Guid compteId, IFournisseurDonneesEcriture fournisseur)
        {
            // An empty account id returns at once with no value and no error, so callers cannot
            // tell it apart from a missing account.
            var result = new BusinessResult<string>();

            // Non Renseigné
            if (compteId.IsNullOrEmpty()) { return result; }

            BusinessResult<Compte> compteResult = fournisseur.DonnerCompte(dossierId, exerciceId,
                                                                            compteId, NiveauContenuCompte.Base);
            result.Merge(compteResult);
            // Tests the merged result, so a failed load leaves the value null.
            if (result.IsSuccess && compteResult.Value != null)
            {
                result.Value = compteResult.Value.CompteInfosBase.Compte;
            }
            return result;
        }

        #region Droits d'accès

        /// <summary>
        /// Works out the access right of the line's Number field. A number already on the line
        /// decides at once. Otherwise, if an account is chosen, the AffichageNumero entry setting
        /// and the account's extra data of type Numero are read. estDroitDonneeMvtColonne selects
        /// the movement-column rules.
        /// </summary>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageNumero(bool estDroitDonneeMvtColonne, Guid dossierId, Guid exerciceId, Guid? compteId,
            string numero, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var resultRight = new BusinessResult<RightType>();
            
            // Test sur le type de colonne
            if (estDroitDonneeMvtColonne)
            {
                // L'affichage de la donnée sera enlevé sur la position du curseur
                resultRight.Value = RightType.ReadOnly;
            }
            else
            {
                resultRight.Value = RightType.ReadOnly;
            }

            // Test permanence des données du mouvement
            if (!StringHelper.IsNullOrEmpty(numero))
            {
                // A number already entered decides the right without loading the settings or the
                // account.
                resultRight.Value = RightType.ReadOnly;
            }
            else if (!compteId.IsNullOrEmpty()) // Test permanence des données du compte uniquement si il y a un compte de saisie saisi
            {
                // Charger les options de saisie
                BusinessResult<ParamSaisieEcritures> resultParamSaisie = fournisseur.DonnerParamEcriture();
                // The account is loaded only after the settings load succeeds, so a settings
                // failure leaves the right set above and returns the error.
                resultRight.Merge(resultParamSaisie);
                if (resultParamSaisie.IsSuccess && resultParamSaisie.Value != null)
                {
                    // Charger les infos du compte
                    BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId.Value, NiveauContenuCompte.DonneeExtraCompta);
                    // The DonneeExtraCompta level is requested because the rule reads the
                    // account's list of extra data.
                    resultRight.Merge(resultCompte);
                    if (resultCompte.IsSuccess && resultCompte.Value != null && resultCompte.Value.ListeDonneeExtraCompta != null)
                    {
                        // Only the first extra data of type Numero is used. If none exists, the
                        // account's own data adds no condition.
                        CompteDonneeExtraCompta compteDonneeExtraCompta = resultCompte.Value.ListeDonneeExtraCompta.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Numero);
                        // Outside the movement column, only a mode other than Saisissable combined
                        // with a value entered on the account applies. In the movement column, the
                        // mode Non also applies on its own.
                        if (!estDroitDonneeMvtColonne)
                        {
                            if (resultParamSaisie.Value.AffichageNumero != ModePermanenceEcri.Saisissable && //Désigné
                                compteDonneeExtraCompta != null && compteDonneeExtraCompta.EstSaisie)
                            {
                                resultRight.Value = RightType.ReadOnly;
                            }
                        }
                        else
                        {
                            if (resultParamSaisie.Value.AffichageNumero == ModePermanenceEcri.Non ||
                                (resultParamSaisie.Value.AffichageNumero != ModePermanenceEcri.Saisissable && //Désigné
                                compteDonneeExtraCompta != null && compteDonneeExtraCompta.EstSaisie))
                            {
                                resultRight.Value = RightType.ReadOnly;
                            }
                        }
                    }
                }
            }

            return resultRight;
        }

        public virtual BusinessResult<RightType> DonnerDroitAffichageDate(bool estDroitDonneeMvtColonne, Guid dossierId, Guid exerciceId, Guid? compteId,
            TypeAutreDonneeCpt dateMvt, DateTime? dateX, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Same shape as DonnerDroitsAffichageNumero for the dates Date1 and Date2. Here the
            // account is loaded only after the settings, and DonnerDroitDate makes the final
            // decision.
            var resultRight = new BusinessResult<RightType>();

            // Test sur le type de colonne
            if (estDroitDonneeMvtColonne)
            {
                // L'affichage de la donnée sera enlevé sur la position du curseur
                resultRight.Value = RightType.ReadOnly;
            }
            else
            {
                resultRight.Value = RightType.ReadOnly;
            }

            // Test permanence des données du mouvement
            if (dateX.HasValue)
            {
                // A date already on the line decides the right without any lookup.
                resultRight.Value = RightType.ReadOnly;
            }
            else
            {
                // Charger les options de saisie
                BusinessResult<ParamSaisieEcritures> resultParamSaisie = fournisseur.DonnerParamEcriture();
                resultRight.Merge(resultParamSaisie);
                if (resultParamSaisie.IsSuccess && resultParamSaisie.Value != null)
                {
                    // In the movement column, the mode Non for the date concerned returns at once,
                    // without loading the account.
                    if (estDroitDonneeMvtColonne)
                    {
                        if (((dateMvt == TypeAutreDonneeCpt.Date1) && resultParamSaisie.Value.AffichageDate1 == ModePermanenceEcri.Non) ||       //Désigné
                            ((dateMvt == TypeAutreDonneeCpt.Date2) && resultParamSaisie.Value.AffichageDate2 == ModePermanenceEcri.Non))        //Désigné                                                           
                        {
                            // Pas besoin de plus amples vérifications on affiche le champ
                            resultRight.Value = RightType.ReadOnly;
                            return resultRight;
                        }
                    }

                    // Charger les infos du compte
                    if (!compteId.IsNullOrEmpty())
                    {
                        // An empty account id skips this load and keeps the right set earlier.
                        BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId.Value, NiveauContenuCompte.DonneeExtraCompta);
                        resultRight.Merge(resultCompte);
                        if (resultCompte.IsSuccess && resultCompte.Value != null && resultCompte.Value.ListeDonneeExtraCompta != null)
                        {
                            // Delegates to DonnerDroitDate with the settings and the account's
                            // extra data. Its answer replaces the earlier value.
                            resultRight.Value = DonnerDroitDate(dateMvt, estDroitDonneeMvtColonne, resultParamSaisie.Value, resultCompte.Value.ListeDonneeExtraCompta);
                        }
                    }
                }
            }

            return resultRight;
        }

        /// <summary>
        /// Takes the first Date1 and the first Date2 extra data of the account and tests only the
        /// one that matches dateMvt. Any other type matches neither branch and keeps the initial
        /// value.
        /// </summary>
        public virtual RightType DonnerDroitDate(TypeAutreDonneeCpt dateMvt, bool estDroitDonneeMvtColonne,
            ParamSaisieEcritures param, List<CompteDonneeExtraCompta> liste)
        {
            RightType retour = estDroitDonneeMvtColonne ? RightType.ReadOnly : RightType.ReadOnly;
            var compteDate1 = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Date1);
            var compteDate2 = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Date2);
            // For the requested date, the condition needs a mode other than Saisissable together
            // with a value entered on the account.
            if (((dateMvt == TypeAutreDonneeCpt.Date1) && param.AffichageDate1 != ModePermanenceEcri.Saisissable && //Désigné
                     compteDate1 != null && compteDate1.EstSaisie) ||
                    ((dateMvt == TypeAutreDonneeCpt.Date2) && param.AffichageDate2 != ModePermanenceEcri.Saisissable && //Désigné
                     compteDate2 != null && compteDate2.EstSaisie))
            {
                retour = RightType.ReadOnly;
            }

            return retour;
        }

        /// <summary>
        /// Contrôler la cohérence des dates des mouvements de saisie nouvelle
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exerciceId">exercice en cours</param>
        /// <param name="compteId">compte que l'on souhaite changer</param>
        /// <param name="date1">date de l'opération </param>
        /// <param name="date2">date d'échéance de l'opération</param>
        /// <param name="libelleDate1">libelle de zone date 1</param>
        /// <param name="libelleDate2">libelle de zone date 2</param>
        /// <param name="fournisseur">fournisseur venant du VueModel</param>
        /// <returns></returns>
        public virtual BusinessResult ControlerDate2SuperieureDate1(Guid dossierId, Guid exerciceId, Guid compteId,
            DateTime? date1, DateTime? date2, string libelleDate1, string libelleDate2, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult();
            // Both rights are computed as outside the movement column (false). Each passes its own
            // date, so an entered date decides without lookups.
            BusinessResult<RightType> resultRightDate1 = DonnerDroitAffichageDate(false, dossierId, exerciceId, compteId,
                TypeAutreDonneeCpt.Date1, date1, fournisseur);
            result.Merge(resultRightDate1);

            // The second right is computed, and the dates compared, only when the first right
            // comes back as ReadOnly.
            if (resultRightDate1.IsSuccess && resultRightDate1.Value == RightType.ReadOnly)
            {
                BusinessResult<RightType> resultRightDate2 = DonnerDroitAffichageDate(false, dossierId, exerciceId, compteId,
                    TypeAutreDonneeCpt.Date2, date2, fournisseur);
                result.Merge(resultRightDate2);
                if (resultRightDate2.IsSuccess && resultRightDate2.Value == RightType.ReadOnly)
                {
                    // Warns when date1 is strictly after date2. Equal dates, or a missing date,
                    // raise nothing. Example: date1 on the 10th and date2 on the 5th of the same
                    // month give the warning, with libelleDate2 then libelleDate1 as arguments.
                    if (date1.HasValue && date2.HasValue && DateHelper.IsGreaterThan(date1, date2))
                    {
                        result.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.Date2InfDate1Mvt",
                                                libelleDate2, libelleDate1);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same shape as DonnerDroitAffichageDate for Quantite1 and Quantite2, except that a
        /// quantity of 0 counts as not entered and goes on to the lookups.
        /// </summary>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageQte(bool estDroitDonneeMvtColonne, Guid dossierId, Guid exerciceId, Guid? compteId,
            TypeAutreDonneeCpt qteMvt, decimal? quantiteX, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult<RightType>();
            if (estDroitDonneeMvtColonne)
            {
                // L'affichage de la donnée sera enlevé sur la position du curseur
                result.Value = RightType.ReadOnly;
            }
            else
            {
                result.Value = RightType.ReadOnly;
            }

            // Test permanence des données du mouvement
            if (quantiteX.HasValue && quantiteX.Value != 0)
            {
                // A non-zero quantity skips the settings and the account. Null and 0 both
                // continue.
                result.Value = RightType.ReadOnly;
            }
            else
            {
                // Charger les options de saisie
                BusinessResult<ParamSaisieEcritures> resultParamSaisie = fournisseur.DonnerParamEcriture();
                result.Merge(resultParamSaisie);

                // In the movement column, the mode Non for the quantity concerned returns at once,
                // without loading the account.
                if (estDroitDonneeMvtColonne)
                {
                    if (((qteMvt == TypeAutreDonneeCpt.Quantite1) && resultParamSaisie.Value.AffichageQuantite1 == ModePermanenceEcri.Non) ||   //Désigné
                        ((qteMvt == TypeAutreDonneeCpt.Quantite2) && resultParamSaisie.Value.AffichageQuantite2 == ModePermanenceEcri.Non))    //Désigné                                                           
                    {
                        // Pas besoin de plus amples vérifications on affiche le champ
                        result.Value = RightType.ReadOnly;
                        return result;
                    }
                }

                // The account is loaded only when the settings loaded and an account is chosen.
                if (resultParamSaisie.IsSuccess && resultParamSaisie.Value != null)
                {
                    // Charger les infos du compte
                    if (!compteId.IsNullOrEmpty())
                    {
                        BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId.Value, NiveauContenuCompte.DonneeExtraCompta);
                        result.Merge(resultCompte);
                        if (resultCompte.IsSuccess && resultCompte.Value != null && resultCompte.Value.ListeDonneeExtraCompta != null)
                        {
                            // Delegates to DonnerDroitQuantite, whose answer replaces the earlier
                            // value.
                            result.Value = DonnerDroitQuantite(qteMvt, estDroitDonneeMvtColonne, resultParamSaisie.Value, resultCompte.Value.ListeDonneeExtraCompta);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Quantity counterpart of DonnerDroitDate. It takes the first Quantite1 and Quantite2
        /// extra data and tests only the one matching qteMvt, with the same test: a mode other than
        /// Saisissable and a value entered on the account.
        /// </summary>
        public virtual RightType DonnerDroitQuantite(TypeAutreDonneeCpt qteMvt, bool estDroitDonneeMvtColonne,
            ParamSaisieEcritures param, List<CompteDonneeExtraCompta> liste)
        {
            RightType retour = RightType.ReadOnly;
            if (estDroitDonneeMvtColonne)
            {
                // L'affichage de la donnée sera enlevé sur la position du curseur
                retour = RightType.ReadOnly;
            }
            var compteQte1 = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite1);
            var compteQte2 = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite2);
            if (((qteMvt == TypeAutreDonneeCpt.Quantite1) && param.AffichageQuantite1 != ModePermanenceEcri.Saisissable && //Désigné
                     compteQte1 != null && compteQte1.EstSaisie) ||
                    ((qteMvt == TypeAutreDonneeCpt.Quantite2) && param.AffichageQuantite2 != ModePermanenceEcri.Saisissable && //Désigné
                     compteQte2 != null && compteQte2.EstSaisie))
            {
                retour = RightType.ReadOnly;
            }
            return retour;
        }

        /// <summary>
        /// Decides the access to the VAT code column. Opening entries (class AN) skip all lookups.
        /// For other entries the account is tested in order: VAT-column access, then range 14, then
        /// whether any VAT code's ListeTvaExo holds the account. The first test that matches ends
        /// the search.
        /// </summary>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageCodeTVA(Guid dossierId, Guid exerciceId, Guid compteId,
            ClasseEcriture classe, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult<RightType>();
            result.Value = RightType.ReadOnly; //Saisissable
            if(classe != ClasseEcriture.AN)
            {
                // Base and ParamSaisie levels are both requested, for the column flag and for the
                // range test.
                BusinessResult<Compte> resulCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId,
                    NiveauContenuCompte.Base | NiveauContenuCompte.ParamSaisie);
                result.Merge(resulCompte);
                if (resulCompte.IsSuccess && resulCompte.Value != null)
                {
                    if (resulCompte.Value.CompteParamSaisie.EstAccesColonneTVA)
                    {
                        result.Value = RightType.ReadOnly; //Designé
                    }
                    else
                    {
                        // Range 14 is loaded only for accounts without VAT-column access. A failed
                        // load goes on to the VAT-code scan with the error merged.
                        BusinessResult<IntervalleCompte> resulIntervalle = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA);
                        result.Merge(resulIntervalle);
                        if (resulIntervalle.IsSuccess && resulIntervalle.Value != null && IntervalleRules.EstDansIntervalle(resulCompte.Value, resulIntervalle.Value))
                        {
                            result.Value = RightType.ReadOnly; //Designé
                        }
                        else
                        {
                            //Permettre d'acceder a la colonne TVA si le compte et un compte de TVA ( utilisé sur le plan de tva ou TVA/HorsTVA )
                            BusinessResult<List<TVA>> resultTVAS = fournisseur.DonnerListeTVA(dossierId);
                            result.Merge(resultTVAS);
                            if (resultTVAS.IsSuccess && resultTVAS.Value != null)
                            {
                                foreach (TVA tva in resultTVAS.Value)
                                {
                                    // Unlike MajTypeMvtChangementCptId, this scan matches on the
                                    // account alone. A link recorded for any exercise counts.
                                    if (tva.ListeTvaExo.Find(delegate(TVAExo t) { return t.CompteId.IsEqual(compteId); })
                                            != null)
                                    {
                                        result.Value = RightType.ReadOnly; //Designé
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Contrôle la validité de la TVA au taux
        /// </summary>
        /// <param name="fournisseur">fournisseur de données</param>
        /// <param name="representationMouvement">Représentation d'un mouvement et de ses champs (infos mouvements, infos TVA...)</param>
        /// <param name="valeurTauxTVApropose">valeur du taux tva</param>
        /// <returns></returns>
        public virtual BusinessResult ControlerTauxTva(IFournisseurDonneesEcriture fournisseur, IRepresentationMouvement representationMouvement, decimal? valeurTauxTVApropose)
        {
            // WI 604961 dans le sous-dossier Analyse 
            // "saisisez un taux en % > 0 et <= 100. En cas d’erreur, dans ce cas la saisie reste bloquée, ce ne sera une alerte que lors du contrôle de l’écriture !;

            const decimal TX_PCT_MAXI_NORMAL = 100m; // WI 604961 (13 Mars 2019) in v5

            // Empty result. A line without a VAT code returns it as it is, whatever the rate.
            var result = new BusinessResult();
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            // Only lines that carry a VAT code have their rate checked.
            if (!mvtInfosTVA.TVAId.IsNullOrEmpty())
            {
                IMouvement mouvement = representationMouvement.DonnerMouvement();

                // Contrôle de la valeur taux tva
                if(valeurTauxTVApropose.HasValue && (valeurTauxTVApropose > TX_PCT_MAXI_NORMAL || valeurTauxTVApropose < 0))
                {
                    // The error is attached to the TauxTVA property through the expression, so the
                    // caller can point at that field.
                    result.AddError(() => mvtInfosTVA.TauxTVA, BusinessErrorKindsCompta.Ecriture.TauxTVAIncorrect, BusinessErrorResCompta.Ecriture.TauxTVAIncorrect);
                }

                // A rate out of range stops here, so the VAT code is not loaded.
                if (result.IsSuccess)
                {
                    // Loads the chosen VAT code to read its rate type.
                    BusinessResult<TVA> t = fournisseur.DonnerTVA(mouvement.DossierId, mvtInfosTVA.TVAId.Value);
                    result.Merge(t);

                    // Contrôler que le taux tva saisi est obligatoire lorsque la TVA choisie est paramétrée comme tel
                    if (! valeurTauxTVApropose.HasValue
                        // Contrôler que le mouvement saisi est de type "Hors TVA"
                        && mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.MvtHorsTVA
                        && t.Value != null && t.Value.TypeTauxTVA != null && t.Value.TypeTauxTVA.ListeValeurTauxTVA != null
                        && t.Value.TypeTauxTVA.ListeValeurTauxTVA.Count >= 1
                        )
                    {
                        result.AddError(() => mvtInfosTVA.TauxTVA, BusinessErrorKindsCompta.TVA.CodeTVAObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.TxTVAObligatoire");
                    }
                }
            }
            return result;
        }


        public override BusinessResult ControlerMouvement(IRepresentationMouvement representationMvt, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            // The inherited checks run first. The analytic allocation is checked only if they
            // pass.
            BusinessResult result = base.ControlerMouvement(representationMvt, fournisseurDonneesEcriture);
            //On fait le Controle que sur le controleEcriture pour que la Modification,Reouverture ne soit pas controller
            //Car sinon pour une OD on aura des messages d'erreurs si le comptes ne sont pas gerer par l'analytique
            if (result.IsSuccess)
            {
                // Passes the line's order number, NoOrdre, so that allocation errors can refer to
                // the line.
                result.Merge(ControlerAffectationAnalytiqueInterne(representationMvt, fournisseurDonneesEcriture, representationMvt.DonnerMvtInfosBase().NoOrdre));
                
            }
            return result;
        }

        /// <summary>
        /// Shared by ControlerMouvement, which passes the line number, and
        /// ControlerAffectationAnalytique, which passes null. It checks each analytic axis's
        /// allocations against the account's ParamSaisieAffectation data.
        /// </summary>
        private static BusinessResult ControlerAffectationAnalytiqueInterne(IRepresentationMouvement representationMvt, IFournisseurDonneesEcriture fournisseur, int? noOrdreMvt)
        {
            var result = new BusinessResult();
            IMouvement mouvement = representationMvt.DonnerMouvement();
            IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();

            BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId,
                                                                           NiveauContenuCompte.ParamSaisieAffectation);

            result.Merge(resultCompte);
            // Only a saisie supplier can say whether analytics is managed. With any other supplier
            // the check runs as if it were.
            IFournisseurDonneesSaisieEcriture saisieEcritureFournisseur = fournisseur as IFournisseurDonneesSaisieEcriture;
            Boolean estAnalyseGeree = true;
            if (saisieEcritureFournisseur != null)
            {
                BusinessResult<Boolean> resultEstGestionAnalytiqueActive = saisieEcritureFournisseur.EstGestionAnalytique(mouvement.DossierId);
                result.Merge(resultEstGestionAnalytiqueActive);
                // The flag is read even when the call failed. That failure is merged, so
                // result.IsSuccess blocks the check below.
                estAnalyseGeree = resultEstGestionAnalytiqueActive.Value;
            }
            // The check needs the account, a clean result and managed analytics. Otherwise, only
            // the merged errors are returned.
            if ((result.IsSuccess && resultCompte.Value != null) && estAnalyseGeree)
            {
                // Every axis from DonnerListeAxeId is checked in turn, and the errors of all axes
                // accumulate instead of stopping at the first one.
                foreach (Guid axeId in representationMvt.DonnerListeAxeId())
                {
                    result.Merge(RepartitionAnalytiqueRules.ControlerAffectationMvtSurCompte(
                        representationMvt.DonnerListeAffectationAnalytique(axeId), axeId, resultCompte.Value, noOrdreMvt));
                }
            }
            return result;
        }

        public virtual BusinessResult ControlerAffectationAnalytique(IRepresentationMouvement representationMvt, IFournisseurDonneesEcriture fournisseur)
        {
            // Public entry without an order number, for callers that check allocations outside the
            // full movement control.
            return ControlerAffectationAnalytiqueInterne(representationMvt, fournisseur, null);
        }

        /// <summary>
        /// Fonction dédiée pour le package prototype.. RuleBase : pour le service toutes les modifs sont faites
        /// </summary>
        /// <param name="representationMvt"></param>
        /// <param name="fournisseurDonneesEcriture"></param>
        /// <returns></returns>
        public virtual BusinessResult ControlerMouvementDepuisSaisie(IRepresentationMouvement representationMvt, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            // The account check from MouvementRules comes first. The rate check runs only if it
            // succeeds, and it uses the rate already on the line as the proposed value.
            BusinessResult result = ControlerCompte(representationMvt, fournisseurDonneesEcriture);
            if (result.IsSuccess)
            {
                IMvtInfosTVA mvtInfosTVA = representationMvt.DonnerMvtInfosTVA();
                result.Merge(ControlerTauxTva(fournisseurDonneesEcriture, representationMvt, mvtInfosTVA.TauxTVA));
            }
            return result;
        }

        /// <summary>
        /// identifier si on traite un mouvement set de comptes client ou fournisseur
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compteId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<bool> EstSaisieEcheancePossible(Guid dossierId, Guid exerciceId, Guid compteId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult<bool>();
            // Defaults to false, so a missing setting, a failed load, or a null account all mean
            // no due date can be entered.
            result.Value = false;
            BusinessResult<ParamSaisieEcritures> resultParamSaisie = fournisseur.DonnerParamEcriture();
            result.Merge(resultParamSaisie);

            // The DatesEcheances setting must be on before the account is even loaded.
            if (resultParamSaisie.IsSuccess && resultParamSaisie.Value != null &&
                resultParamSaisie.Value.DatesEcheances)
            {
                BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);

                result.Merge(resultCompte);
                if (resultCompte.IsSuccess && resultCompte.Value != null)
                {
                    // Passes the supplier and client flags and their account-number lists from the
                    // settings. The static method below does the range tests.
                    BusinessResult<bool> resultEstEcheancesCoherante = EstSaisieEcheancePossibleInterne(resultCompte.Value, resultParamSaisie.Value.EcheancesFournisseurs, resultParamSaisie.Value.EcheancesClients,
                        resultParamSaisie.Value.ListeNumerosCompteFournisseurs, resultParamSaisie.Value.ListeNumerosCompteClients);

                    // The value is copied before the merge. A parse error therefore comes back
                    // together with whatever value was reached.
                    result.Value = resultEstEcheancesCoherante.Value;
                    result.Merge(resultEstEcheancesCoherante);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns true when the account number lies in the supplier ranges, if supplier due dates
        /// are on, or else in the client ranges, if client due dates are on. Example: supplier flag
        /// off, client flag on, and the account in the client list gives true.
        /// </summary>
        public static BusinessResult<bool> EstSaisieEcheancePossibleInterne(Compte compte, bool estEcheancesFournisseurs, bool estEcheancesClients,
            string listeNumerosCompteFournisseurs, string listeNumerosCompteClients)
        {
            var result = new BusinessResult<bool>();
            result.Value = false;
            // A null account returns false with no error.
            if (compte == null)
            {
                return result;
            }

            // Each list is parsed only when its flag is on. A parse failure is merged, and that
            // list then cannot match.
            if (estEcheancesFournisseurs)
            {
                BusinessResult<List<IntervalleDetail>> resultSepareIntervalle = IntervalleRules.SepareIntervallesComptes(listeNumerosCompteFournisseurs);

                result.Merge(resultSepareIntervalle);
                if (resultSepareIntervalle.IsSuccess && resultSepareIntervalle.Value != null)
                {
                    //on cree un intervalle avec les valeur du param
                    var intervalleCompte = new IntervalleCompte();
                    intervalleCompte.ListeIntervalle = resultSepareIntervalle.Value;
                    if (IntervalleRules.EstDansIntervalle(compte.CompteInfosBase.Compte, intervalleCompte))
                    {
                        result.Value = true;
                    }
                }
            }
            // The client list is tested only when the supplier list did not already match.
            if (!result.Value && estEcheancesClients)
            {
                BusinessResult<List<IntervalleDetail>> resultSepareIntervalle = IntervalleRules.SepareIntervallesComptes(listeNumerosCompteClients);

                result.Merge(resultSepareIntervalle);
                if (resultSepareIntervalle.IsSuccess && resultSepareIntervalle.Value != null)
                {
                    //on cree un intervalle avec les valeur du param
                    var intervalleCompte = new IntervalleCompte();
                    intervalleCompte.ListeIntervalle = resultSepareIntervalle.Value;
                    if (IntervalleRules.EstDansIntervalle(compte.CompteInfosBase.Compte, intervalleCompte))
                    {
                        result.Value = true;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Egalite des montants débits et credit nuls
        /// </summary>
        /// <param name="montantDebit"></param>
        /// <param name="montantCredit"></param>
        /// <returns></returns>
        public virtual BusinessResult EstMontantNegatifOuNul(decimal? montantDebit, decimal? montantCredit)
        {
            // Fails when any filled amount is 0 or negative. Both amounts null passes. Example:
            // debit 0 and credit null gives the error, while debit 150 and credit null passes.
            var result = new BusinessResult();
            //dans le cas d'un montant negatif ou vide
            if ((montantDebit.HasValue || montantCredit.HasValue)
                &&
                (
                 (montantDebit.HasValue && montantDebit <= 0) || (montantCredit.HasValue && montantCredit <= 0))
               )
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.MontantInvalidePourEcheance");
            }
            return result;
        }

        /// <summary>
        /// Vérifie que le lettrage associé au mouvement porte sur le même compte et le même solde
        /// </summary>
        /// <param name="listeMvtInfosLettrage"></param>
        /// <param name="representationMvt"></param>
        /// <returns></returns>
        public virtual bool EstLettrageCoherent(List<MvtInfosLettrage> listeMvtInfosLettrage, IRepresentationMouvement representationMvt)
        {
            // Defaults to coherent, so a movement with no lettering entry in the list is accepted.
            bool estCoherent = true;
            // Each lettering is matched on the first movement of its ListeMvt. First throws
            // InvalidOperationException if a ListeMvt is empty.
            MvtInfosLettrage mvtInfosLettrage = listeMvtInfosLettrage.Find(m => m.Lettrage.ListeMvt.First().Id.IsEqual(representationMvt.DonnerMouvement().Id));
            if (mvtInfosLettrage != null)
            {
                // Incoherent when the lettering account differs from the line's account, or when
                // the stored balance differs from the balance LettrageRules computes from the
                // line's debit and credit.
                if (!mvtInfosLettrage.CompteLettrageId.IsEqual(representationMvt.DonnerMvtInfosBase().CompteId)
                    || mvtInfosLettrage.Lettrage.ListeMvt.First().Solde != LettrageRules.CalculerSoldeLettrageMouvement(representationMvt.DonnerMvtInfosBase().MontantDebit,
                                                                                                                         representationMvt.DonnerMvtInfosBase().MontantCredit))
                {
                    estCoherent = false;
                }
            }
            return estCoherent;
        }

        /// <summary>
        /// Donner le libellé d'une activité analytique
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="axeId"></param>
        /// <param name="activiteId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<string> DonnerLibelleActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult<string>();
            // Starts as an empty string, so a missing activity gives an empty label rather than
            // null.
            result.Value = string.Empty;
            // Cast to the base supplier interface to reach DonnerActiviteAnalytique.
            BusinessResult<Activite> resultActivite = ((IFournisseurDonneesEcriture)fournisseur).DonnerActiviteAnalytique(dossierId, exerciceId, axeId, activiteId);
            result.Merge(resultActivite);
            // The merged result is tested, so a failed load keeps the empty label and returns its
            // error.
            if (result.IsSuccess && resultActivite.Value != null)
            {
                result.Value = resultActivite.Value.Libelle;
            }
            return result;
        }

    }
}
