/*
 * Proposes, checks and applies VAT rates while a journal entry is keyed in, as part of the partial
 * SaisieEcrituresRulesBase rules class. A rate proposal first reuses the rate of other
 * included-tax movements of the same entry that share the VAT code. Only when there is none does
 * it fall back to the code's free rate for the exercise, or to its rate type valid at the VAT
 * reference date. A rate change is checked in three stages, each run only while the merged result
 * is still successful: the movement-level check, a user confirmation for included-tax movements
 * through ConfirmationTauxTvaOkEvent, then an existence check for external-tax movements.
 * Recalculation, gated by the automatic VAT setting, rewrites the debit or credit of the tax
 * movement from the summed base and tax amounts of the entry's other movements, with all errors
 * gathered by merging BusinessResult objects.
 */
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de traitement pour la saisie d'écriture
    /// </summary>
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {
        /// <summary>
        /// Donner le taux de TVA proposé
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        private static BusinessResult<decimal?> ProposerTauxTVAMvtBase(
            IFournisseurDonneesEcriture fournisseur,
            IRepresentationMouvement representationMouvement,
            IRepresentationEcriture representationEcriture)
        {
            // Lookup errors are merged into this result; when no rate can be proposed, Value stays
            // null.
            BusinessResult<decimal?> result = new BusinessResult<decimal?>();
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            IMouvement mouvement = representationMouvement.DonnerMouvement();
            // TVAId.Value is read without a check, so this must only run for a movement that has a
            // VAT code; reading Value of an empty nullable throws InvalidOperationException.
            BusinessResult<TVA> tvaResult = fournisseur.DonnerTVA(mouvement.DossierId, mvtInfosTVA.TVAId.Value);
            // Merging before the test keeps any lookup error in the returned result even when no
            // rate is proposed.
            result.Merge(tvaResult);
            // A failed or empty lookup leaves Value null, and the result then carries only the
            // lookup errors, if any.
            if (tvaResult.IsSuccess && tvaResult.Value != null)
            {
                bool ok = false;
                IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
                Guid exerciceCourantId = ecritureInfosBase.ExerciceId;

                // The free rate set on the code for the current exercise takes priority over the
                // dated rate table; ExerciceId selects which exercise settings apply.
                decimal? tauxHorsTvaZero =
                    TypeTauxTVARules.ProposerTauxLibreHorsTVAZero(tvaResult.Value, exerciceCourantId);
                if (tauxHorsTvaZero.HasValue)
                {
                    result.Value = tauxHorsTvaZero;
                    ok = true;
                }

                // Only reached when the code has no free rate for the exercise.
                if (ok == false)
                {
                    // DonnerDateReferenceTVA derives the reference date from the invoice date and
                    // the document date, the same way the rate-change check does, so proposal and
                    // control judge the same date.
                    DateTime? dateEcri = DonnerDateReferenceTVA(representationEcriture.DonnerEcritureInfosSaisie().DateFacture, ecritureInfosBase.DatePiece);
                    // Both the code's validity period and a non-null rate type are required; if
                    // either fails, Value stays null and no rate is proposed from an expired or
                    // untyped code.
                    if (TauxValideADateEcriture(tvaResult.Value, dateEcri) &&
                        ProposerTypeTaux(tvaResult.Value, dateEcri) != null)
                    {
                        // The proposed value comes from the code's rate type for the reference
                        // date.
                        result.Value = TypeTauxTVARules.ProposerValeurTauxTVAHorsTVAZero(tvaResult.Value, dateEcri);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Controle si le Taux TVA est Ok à la date écriture
        /// </summary>
        /// <param name="dateEcri">Date Ecriture</param>
        /// <param name="tva">Tva</param>
        public static bool TauxValideADateEcriture(TVA tva, DateTime? dateEcri)
        {
            // Compares date and time, not the date alone, against the code's start and end dates;
            // how a null date or an open bound is treated is left to IsBetweenDateNullable.
            return dateEcri.IsBetweenDateNullable(tva.DateDebut, tva.DateFin, DateComparisonType.DateAndTime);
        }

        /// <summary>
        /// Proposer type de taux
        /// </summary>
        /// <param name="tva">Tva</param>
        /// <param name="dateEcri">Date Ecriture</param>
        private static TypeTauxTVA ProposerTypeTaux(TVA tva, DateTime? dateEcri)
        {
            TypeTauxTVA typeTauxTvaResult = null;
            // Returns the code's rate type only when the code exists, has a type and is in force
            // at the date; otherwise null, which the caller uses as a "no type" signal.
            if (tva != null
                && tva.TypeTauxTVA != null
                && dateEcri.IsBetweenDateNullable(tva.DateDebut, tva.DateFin, DateComparisonType.DateAndTime))
            {
                typeTauxTvaResult = tva.TypeTauxTVA;
            }

            return typeTauxTvaResult;
        }

        /// <summary>
        /// Donner le taux TVA automatique
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        private static BusinessResult<decimal?> ProposerValeurTauxMvtTVA(
            IFournisseurDonneesEcriture fournisseur,
            IRepresentationMouvement representationMouvement,
            IRepresentationEcriture representationEcriture)
        {
            BusinessResult<decimal?> result = new BusinessResult<decimal?>();
            // Holds the single rate shared by matching sibling movements; it goes back to null as
            // soon as two of them disagree.
            decimal? taux = null;
            // Set when at least one other included-tax movement uses the same VAT code, whatever
            // its rate.
            bool mouvPrecalculer = false;
            IMouvement mouvement = representationMouvement.DonnerMouvement();
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            // Every movement of the entry is scanned so that a rate already keyed on a sibling
            // line with the same code can be reused.
            foreach (IRepresentationMouvement repMv in representationEcriture.DonnerListeMouvement())
            {
                IMouvement mv = repMv.DonnerMouvement();
                IMvtInfosTVA mvtInfosTVAMvtPrecalc = repMv.DonnerMvtInfosTVA();
                // The current movement is skipped by Id; only included-tax movements with a
                // non-null code equal to the current one count.
                if (!mv.Id.IsEqual(mouvement.Id)
                    && mvtInfosTVAMvtPrecalc.TypeMouvementTVA == TypeMouvementTVA.Inclus
                    && mvtInfosTVAMvtPrecalc.TVAId != null
                    && mvtInfosTVAMvtPrecalc.TVAId.IsEqual(mvtInfosTVA.TVAId))
                {
                    // Once set, the method no longer falls back to the base proposal, even if
                    // every matching rate is null.
                    mouvPrecalculer = true;
                    // Example: sibling rates 20 then 20 give 20; a null sibling rate is ignored,
                    // so null then 10 gives 10, and 20 then null keeps 20.
                    if (taux == null
                        && mvtInfosTVAMvtPrecalc.TauxTVA != null)
                    {
                        taux = mvtInfosTVAMvtPrecalc.TauxTVA;
                    }
                    else if (taux != null
                             && mvtInfosTVAMvtPrecalc.TauxTVA != null
                             && taux != mvtInfosTVAMvtPrecalc.TauxTVA)
                    {
                        // Two different non-null rates, such as 20 and 10, make the proposal
                        // ambiguous, so none is proposed; the break stops a later sibling from
                        // setting a rate again.
                        taux = null;
                        break;
                    }
                }
            }

            // With no matching sibling, the rate comes from the VAT code itself, and the base
            // proposal's result, lookup errors included, is returned as is.
            if (mouvPrecalculer == false)
            {
                return ProposerTauxTVAMvtBase(fournisseur, representationMouvement, representationEcriture);
            }

            // When siblings matched, the result carries no errors and Value is the shared rate or
            // null.
            result.Value = taux;
            return result;
        }

        /// <summary>
        /// Controler la saisie d'un changement taux TVA
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        /// <param name="valeurTauxTVApropose">Valeur du taux de TVA proposée</param>
        public virtual BusinessResult ControlerChangementTauxTVA(
                IFournisseurDonneesEcriture fournisseur,
                IRepresentationMouvement representationMouvement,
                IRepresentationEcriture representationEcriture,
                decimal? valeurTauxTVApropose)
        {
            // Each stage runs only while the merged result is still successful, so a rejection at
            // one stage skips the later ones.
            BusinessResult result = new BusinessResult();
            // The first stage is the movement-level rate check delegated to
            // SaisieEcrituresMvtRulesBase.
            BusinessResult controlerTauxValidResult = this.SaisieEcrituresMvtRulesBase.ControlerTauxTva(fournisseur, representationMouvement, valeurTauxTVApropose);
            result.Merge(controlerTauxValidResult);
            if (result.IsSuccess)
            {
                IEcritureInfosSaisie ecritureInfosSaisie = representationEcriture.DonnerEcritureInfosSaisie();
                IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
                // Uses the same reference date derivation as the rate proposal.
                DateTime? dateEcri = DonnerDateReferenceTVA(ecritureInfosSaisie.DateFacture, ecritureInfosBase.DatePiece);
                Guid exerciceCourantId = ecritureInfosBase.ExerciceId;
                // The second stage may ask the user to confirm an unlisted rate on included-tax
                // movements.
                BusinessResult confirmerUtilisationTauxTvaResult = ConfirmerUtilisationTauxTVA(fournisseur, representationMouvement, valeurTauxTVApropose, dateEcri, exerciceCourantId);
                result.Merge(confirmerUtilisationTauxTvaResult);
                if (result.IsSuccess)
                {
                    // Controle taux TVA au niveau des mvt TVA
                    BusinessResult validerExistenceResult =
                            ValiderExistenceTauxTva(fournisseur, representationMouvement, representationEcriture, valeurTauxTVApropose, dateEcri);
                    // The third stage concerns external-tax movements only; for other types it
                    // adds nothing to the result.
                    result.Merge(validerExistenceResult);
                }
            }

            // An empty successful result means the proposed rate is accepted.
            return result;
        }

        /// <summary>
        /// Confirmer l'utilisation d'un Taux TVA
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="valeurTauxTVApropose">Valeur du taux proposé</param>
        /// <param name="dateEcri">Date écriture</param>
        /// <param name="exerciceCourant">Exercice courant</param>
        private BusinessResult ConfirmerUtilisationTauxTVA(IFournisseurDonneesEcriture fournisseur, IRepresentationMouvement representationMouvement, decimal? valeurTauxTVApropose, DateTime? dateEcri, Guid exerciceCourant)
        {
            BusinessResult result = new BusinessResult();
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            // Nothing is checked when the movement has no code, the proposed rate is null, or no
            // handler is attached to ConfirmationTauxTvaOkEvent; with no subscriber there is
            // nobody to ask, so the rate passes this stage.
            if (mvtInfosTVA.TVAId.IsNullOrEmpty() == false && valeurTauxTVApropose.HasValue && this.ConfirmationTauxTvaOkEvent != null)
            {
                IMouvement mouvement = representationMouvement.DonnerMouvement();
                BusinessResult<TVA> tvaResult = fournisseur.DonnerTVA(mouvement.DossierId, mvtInfosTVA.TVAId.Value);
                result.Merge(tvaResult);
                // result was empty before the merge, so its success here equals that of the
                // lookup.
                if (result.IsSuccess && tvaResult.Value != null)
                {
                    // External-tax and other movement types skip this stage; external ones are
                    // checked later by ValiderExistenceTauxTva.
                    if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Inclus)
                    {
                        bool tauxAppartientAuTauxTvaValide = ControlerValeurTauxTvaAppartientListTauxTvaValide(
                        tvaResult.Value, valeurTauxTVApropose, dateEcri);
                        // A rate equal to the exercise free rate is accepted without a prompt,
                        // even when it is absent from the dated list.
                        decimal? valeurTauxLibreHorsTvaZero = TypeTauxTVARules.DonnerTauxLibreHorsTVAZero(tvaResult.Value, exerciceCourant);
                        // Example: valid list {20, 10} and no free rate. 10 passes. 5.5 is unequal
                        // to the null free rate under lifted decimal? comparison and is not
                        // listed, so the user is asked.
                        if (valeurTauxTVApropose != valeurTauxLibreHorsTvaZero
                            && tauxAppartientAuTauxTvaValide == false)
                        {
                            // Controle Code TVA obligatoire car Taux TVA n'appartient pas à la liste des taux TVA valides
                            ConfirmationEventArgs args = new ConfirmationEventArgs("ComptaGenerale.Ecritures.EcrituresErrors.TxTVANonReference", null);
                            // The handler runs synchronously and gives its answer through
                            // args.Continuer, which is read right after the call.
                            this.ConfirmationTauxTvaOkEvent.Invoke(this, args);
                            // Declining turns the prompt into a blocking error bound to the
                            // movement's VAT type property, with the required-code error kind.
                            if (args.Continuer == false)
                            {
                                result.AddError<TypeMouvementTVA?>(
                            () => mvtInfosTVA.TypeMouvementTVA,
                            BusinessErrorKindsCompta.TVA.CodeTVAObligatoire,
                            "ComptaGenerale.Ecritures.EcrituresErrors.TxTVAValideRequis");
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Controler si la valeur du taux TVA appartient à la liste des taux TVA valides
        /// </summary>
        /// <param name="tva">Tva</param>
        /// <param name="valeurTauxTva">Valeur Taux TVA</param>
        /// <param name="dateEcri">Date écriture</param>
        private static bool ControlerValeurTauxTvaAppartientListTauxTvaValide(TVA tva, decimal? valeurTauxTva, DateTime? dateEcri)
        {
            // Stays false for a missing code, a null rate, or a code not in force at the date.
            bool valid = false;
            if (tva != null && valeurTauxTva.HasValue && TauxValideADateEcriture(tva, dateEcri))
            {
                // Holds the rate values that MajListValeurTxTvaDateOk returns for the date; it
                // stays empty, so the check fails, when the code has no rate type.
                List<decimal?> listTaux = new List<decimal?>();
                if (tva.TypeTauxTVA != null)
                {
                    foreach (ValeurTauxTVA valTaux in TypeTauxTVARules.MajListValeurTxTvaDateOk(tva.TypeTauxTVA, dateEcri))
                    {
                        listTaux.Add(valTaux.Taux);
                    }
                }

                // decimal equality ignores scale, so a proposed 20.0 matches a listed 20.
                if (listTaux.Contains(valeurTauxTva))
                {
                    valid = true;
                }
            }

            return valid;
        }

        /// <summary>
        /// Valider existence Taux Tva
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        /// <param name="valeurTauxTVApropose">Valeur Taux TVA proposée</param>
        /// <param name="dateEcri">Date écriture</param>
        private static BusinessResult ValiderExistenceTauxTva(IFournisseurDonneesEcriture fournisseur, IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture, decimal? valeurTauxTVApropose, DateTime? dateEcri)
        {
            BusinessResult result = new BusinessResult();
            IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            // As in the confirmation stage, a movement without a code or a null proposed rate is
            // not checked.
            if (mvtInfosTVA.TVAId.IsNullOrEmpty() == false && valeurTauxTVApropose.HasValue)
            {
                // Only external-tax movements are validated; any other type gets back an empty
                // successful result.
                if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Externe)
                {
                    IMouvement mouvement = representationMouvement.DonnerMouvement();
                    BusinessResult<TVA> tva = fournisseur.DonnerTVA(mouvement.DossierId, mvtInfosTVA.TVAId.Value);
                    result.Merge(tva);
                    // A failed lookup returns with its merged errors; a successful lookup that
                    // finds no code returns without error, so the rate is not rejected.
                    if (tva.IsSuccess == false || tva.Value == null)
                    {
                        return result;
                    }

                    // A rate is accepted on any one of three grounds: listed for the date, equal
                    // to the exercise free rate, or already used by another movement of the entry
                    // with the same code.
                    bool tauxAppartientAuTauxTvaValide =
                            ControlerValeurTauxTvaAppartientListTauxTvaValide(tva.Value, valeurTauxTVApropose, dateEcri);
                    IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
                    // tva.Value is only reached here when the lookup succeeded and found a code.
                    TVAExo tvaExo = TVARules.RechercherTVAExo(tva.Value, ecritureInfosBase.ExerciceId);
                    // tauxExo stays false when the code has no settings for the exercise or no
                    // free rate there.
                    bool tauxExo = false;
                    if (tvaExo != null && tvaExo.TauxLibre != null)
                    {
                        tauxExo = tvaExo.TauxLibre.Value == valeurTauxTVApropose;
                    }

                    // Lets a rate already keyed elsewhere in the entry be reused even if it is not
                    // in the code's table.
                    bool tauxAppartientAuTauxTvaAutreMvtEcri =
                        ControlerValeurTauxTvaAppartientTauxTvaAutreMvtEcri(representationMouvement, representationEcriture, tva.Value.Id, valeurTauxTVApropose);
                    // Example: table {20}, no free rate, and another movement with the same code
                    // at 8.5. Proposing 8.5 passes, while proposing 7 adds the unknown-code error.
                    if (tauxAppartientAuTauxTvaValide == false && tauxAppartientAuTauxTvaAutreMvtEcri == false && tauxExo == false)
                    {
                        // Taux TVA n'appartient pas à la liste des taux valides et n'est pas utilisé dans la même écriture
                        result.AddError<TypeMouvementTVA?>(
                            () => mvtInfosTVA.TypeMouvementTVA,
                            BusinessErrorKindsCompta.TVA.ErreurCodeTVAInconnu,
                            "ComptaGenerale.Ecritures.EcrituresErrors.TxTVANonValid");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Controler si la valeur du taux TVA appartient à la liste des taux TVA utilisés
        /// dans les mvt TVA d'une même écriture.
        /// </summary>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        /// <param name="tvaId">TVA Id</param>
        /// <param name="valeurTauxTva">Valeur Taux TVA</param>
        private static bool ControlerValeurTauxTvaAppartientTauxTvaAutreMvtEcri(IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture, Guid tvaId, decimal? valeurTauxTva)
        {
            // A null proposed rate is never matched, so the method returns false.
            bool valid = false;
            if (valeurTauxTva.HasValue)
            {
                List<decimal?> listTauxCalculer = new List<decimal?>();
                // Collects the rates of every other movement, told apart by Id, that carries the
                // given code, null rates included.
                foreach (IRepresentationMouvement repMv in representationEcriture.DonnerListeMouvement())
                {
                    IMouvement mouvement = representationMouvement.DonnerMouvement();
                    if (repMv.DonnerMouvement().Id.IsEqual(mouvement.Id) == false)
                    {
                        IMvtInfosTVA mvtInfosTVA = repMv.DonnerMvtInfosTVA();

                        if (mvtInfosTVA.TVAId != null
                            && mvtInfosTVA.TVAId.IsEqual(tvaId))
                        {
                            listTauxCalculer.Add(mvtInfosTVA.TauxTVA);
                        }
                    }
                }

                // An empty list, such as an entry with no other movement on this code, leaves
                // valid false.
                if (listTauxCalculer.Count != 0)
                {
                    foreach (decimal? tauxCalcul in listTauxCalculer)
                    {
                        // Null entries never equal the non-null proposed rate under lifted
                        // comparison; the first match ends the scan.
                        if (valeurTauxTva == tauxCalcul)
                        {
                            valid = true;
                            break;
                        }
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Mets à jour un mouvement en cas de changement du taux de TVA
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        public virtual BusinessResult MajChangementTauxTVA(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture)
        {
            BusinessResult result = new BusinessResult<decimal?>();
            // Only errors are passed on: the flag telling whether an amount was recalculated is
            // not exposed through this method's non-generic return type.
            BusinessResult mvtResult = this.CalculerMontantMouvement(fournisseur, representationMouvement, representationEcriture);
            result.Merge(mvtResult);
            return result;
        }

        /// <summary>
        /// Calcul des montants d'un mouvement
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        /// <returns>Résultat de type booléen qui indique si un calcul à été effectué</returns>
        public virtual BusinessResult<bool> CalculerMontantMouvement(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture)
        {
            // The dossier is taken from the entry and the exercise from its base information, not
            // from the movement.
            Guid dossierCourantId = representationEcriture.DonnerEcriture().DossierId;
            Guid exerciceCourantId = representationEcriture.DonnerEcritureInfosBase().ExerciceId;
            return this.CalculerMontantMouvementTVA(dossierCourantId, exerciceCourantId, fournisseur, representationMouvement, representationEcriture);
        }

        /// <summary>
        /// Calcul des montants d'un mouvement TVA
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        /// <returns>Résultat de type booléen qui indique si un calcul à été effectué</returns>
        public virtual BusinessResult<bool> CalculerMontantMouvementTVA(Guid dossierId, Guid exerciceId,  IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture)
        {
            // Value false means no amount was changed.
            BusinessResult<bool> result = new BusinessResult<bool> { Value = false };

            // On ne prends en compte le calcul automatique de la saisie que si le paramétrage de l'utiliser est correcte
            BusinessResult<ParamSaisieEcritures> paramEcriture = fournisseur.DonnerParamEcriture();
            result.Merge(paramEcriture);
            // When the settings lookup fails or automatic VAT calculation is off, the movement is
            // left as keyed and Value stays false; lookup errors are still merged.
            if (paramEcriture.IsSuccess == true && paramEcriture.Value.CalculAutoTVA)
            {
                BusinessResult<bool> mettreAJoursMvtResult = this.MettreAJourMontantMouvementTVA(
                    fournisseur,
                    representationMouvement,
                    representationEcriture);
                result.Merge(mettreAJoursMvtResult);
                // Value reports whether MettreAJourMontantMouvementTVA rewrote an amount.
                result.Value = mettreAJoursMvtResult.Value;
            }

            return result;
        }

        /// <summary>
        /// Mets à jour le montant du mouvement en cours suivant encore le TVA
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        /// <param name="representationMouvement">Représentation Mouvement</param>
        /// <param name="representationEcriture">Représentation Ecriture</param>
        /// <returns>Résultat de type booléen qui indique si un calcul à été effectué</returns>
        public virtual BusinessResult<bool> MettreAJourMontantMouvementTVA(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture)
        {
            // Value becomes true only when the movement's debit or credit is rewritten.
            BusinessResult<bool> result = new BusinessResult<bool> { Value = false };

            Guid dossierCourantId = representationEcriture.DonnerEcriture().DossierId;
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IEcritureInfosComplementaire ecritureInfosComplementaire = representationEcriture.DonnerEcritureInfosComplementaire();
            Guid exerciceCourantId = ecritureInfosBase.ExerciceId;
            IMvtInfosBase mvtBase = representationMouvement.DonnerMvtInfosBase();
            // A movement without base information or without an account is left untouched and
            // Value stays false.
            if (mvtBase == null || mvtBase.CompteId.IsNullOrEmpty())
            {
                return result;
            }

            // Only the base level of the account is loaded, since only its Id is used below.
            NiveauContenuCompte niveauContenuCompte = NiveauContenuCompte.Base;
            BusinessResult<Compte> compteTvaResult = fournisseur.DonnerCompte(dossierCourantId, exerciceCourantId, mvtBase.CompteId, niveauContenuCompte);
            result.Merge(compteTvaResult);
            // An account lookup that succeeds but yields an empty Id also stops the calculation.
            if (compteTvaResult.IsSuccess && compteTvaResult.Value.Id.IsNullOrEmpty() == false)
            {
                Guid compteTvaId = compteTvaResult.Value.Id;
                IMvtInfosTVA mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
                decimal? tauxTva = mvtInfosTVA.TauxTVA;
                Guid? codeTvaId = mvtInfosTVA.TVAId;
                // No VAT code on the movement means no calculation and Value false.
                if (codeTvaId.IsNullOrEmpty() == false)
                {
                    BusinessResult<TVA> tvaResult = fournisseur.DonnerTVA(dossierCourantId, codeTvaId.Value);
                    result.Merge(tvaResult);
                    bool estTvaAutoLiquidation = false;
                    if (tvaResult.IsSuccess && tvaResult.Value != null)
                    {
                        // For an auto-liquidation code, siblings whose own code names this one
                        // through TVAAutoLiquidationId are also counted, and their base amounts
                        // are taken on the opposite side.
                        estTvaAutoLiquidation = tvaResult.Value.TypeOperationTVA.EstTvaAutoLiquidation;

                        // Only a movement posted to the account attached to the code for the
                        // current exercise is treated as the tax line and recalculated; other
                        // movements of the code serve as inputs.
                        Guid compteBaseTvaId = fournisseur.ChargerCompteIdCodeTVA(tvaResult.Value.ListeTvaExo, exerciceCourantId);
                        if (compteBaseTvaId.IsNullOrEmpty() == false && compteTvaId.IsEqual(compteBaseTvaId))
                        {
                            // With a rate, the amount is derived from the other movements; without
                            // one, a zero is written.
                            if (tauxTva != null)
                            {
                                // The HT totals sum the base amounts of matching included-tax
                                // movements, and the Tva totals sum the tax those movements
                                // already carry. The two counters record on which side the bases
                                // were counted, for the final sign adjustment.
                                decimal montantDebitHorsTva = 0;
                                decimal montantCreditHorsTva = 0;
                                decimal montantCreditTva = 0;
                                decimal montantDebitTva = 0;
                                int nbMvtDebitHorsTva = 0;
                                int nbMvtCreditHorsTva = 0;
                                // Each movement of the entry is examined, and the current one is
                                // excluded by Id in the match below.
                                foreach (IRepresentationMouvement iReprMvt in representationEcriture.DonnerListeMouvement())
                                {
                                    IMvtInfosTVA mvtTVA = iReprMvt.DonnerMvtInfosTVA();
                                    IMouvement mvt = representationMouvement.DonnerMouvement();
                                    IMouvement iMvt = iReprMvt.DonnerMouvement();
                                    bool estAutoLiquidation = false;

                                    if (mvtTVA != null)
                                    {
                                        // For an auto-liquidation code, each sibling's own code is
                                        // loaded to see whether it names the current code as its
                                        // auto-liquidation code; those lookup errors are merged
                                        // too.
                                        if (estTvaAutoLiquidation && mvtTVA.TVAId.IsNullOrEmpty() == false)
                                        {
                                            BusinessResult<TVA> tvaRefResult = fournisseur.DonnerTVA(dossierCourantId, (Guid)mvtTVA.TVAId);
                                            result.Merge(tvaRefResult);
                                            if (tvaRefResult.IsSuccess && tvaRefResult.Value != null)
                                            {
                                                estAutoLiquidation = codeTvaId.IsEqual(tvaRefResult.Value.TVAAutoLiquidationId);
                                            }
                                        }

                                        // A sibling counts when its rate equals the current rate
                                        // and it either has the same code or is linked through
                                        // auto-liquidation; a sibling at another rate is ignored
                                        // even with the same code.
                                        if (mvt.Id.IsEqual(iMvt.Id) == false && tauxTva == mvtTVA.TauxTVA
                                            && (codeTvaId.IsEqual(mvtTVA.TVAId) || (estAutoLiquidation && estTvaAutoLiquidation)))
                                        {
                                            IMvtInfosBase mvtInfosBase = iReprMvt.DonnerMvtInfosBase();
                                            // Included-tax movements supply the base. Under
                                            // auto-liquidation their sides are swapped, so a
                                            // sibling credit of 100 adds 100 to the debit HT total
                                            // and to the debit counter.
                                            if (mvtTVA.TypeMouvementTVA == TypeMouvementTVA.Inclus)
                                            {
                                                if (mvtInfosBase.MontantCredit != null)
                                                {
                                                    if (estTvaAutoLiquidation == false)
                                                    {
                                                        montantCreditHorsTva = DecimalHelper.Add(montantCreditHorsTva, mvtInfosBase.MontantCredit);
                                                        nbMvtCreditHorsTva++;
                                                    }
                                                    else
                                                    {
                                                        montantDebitHorsTva = DecimalHelper.Add(montantDebitHorsTva, mvtInfosBase.MontantCredit);
                                                        nbMvtDebitHorsTva++;
                                                    }
                                                }

                                                if (mvtInfosBase.MontantDebit != null)
                                                {
                                                    if (estTvaAutoLiquidation == false)
                                                    {
                                                        montantDebitHorsTva = DecimalHelper.Add(montantDebitHorsTva, mvtInfosBase.MontantDebit);
                                                        nbMvtDebitHorsTva++;
                                                    }
                                                    else
                                                    {
                                                        montantCreditHorsTva = DecimalHelper.Add(montantCreditHorsTva, mvtInfosBase.MontantDebit);
                                                        nbMvtCreditHorsTva++;
                                                    }
                                                }

                                                // Tax amounts already stored on included-tax
                                                // movements are counted only for the same code,
                                                // never for a code linked only through
                                                // auto-liquidation.
                                                IMvtInfosTVAMontant mvtTvaMontant = iReprMvt.DonnerMvtInfosTVAMontant();
                                                if (mvtTvaMontant != null)
                                                {
                                                    if (mvtTvaMontant.MontantTVACredit != null && codeTvaId.IsEqual(mvtTVA.TVAId))
                                                    {
                                                        montantCreditTva = DecimalHelper.Add(montantCreditTva, mvtTvaMontant.MontantTVACredit);
                                                    }
                                                }

                                                if (mvtTvaMontant != null)
                                                {
                                                    if (mvtTvaMontant.MontantTVADebit != null && codeTvaId.IsEqual(mvtTVA.TVAId))
                                                    {
                                                        montantDebitTva = DecimalHelper.Add(montantDebitTva, mvtTvaMontant.MontantTVADebit);
                                                    }
                                                }
                                            }
                                            else if (mvtTVA.TypeMouvementTVA == TypeMouvementTVA.Externe && codeTvaId.IsEqual(mvtTVA.TVAId))
                                            {
                                                // An external-tax movement of the same code is
                                                // itself a tax line, so its debit or credit counts
                                                // as tax already posted.
                                                if (mvtInfosBase.MontantCredit != null)
                                                {
                                                    montantCreditTva = DecimalHelper.Add(montantCreditTva, mvtInfosBase.MontantCredit);
                                                }

                                                if (mvtInfosBase.MontantDebit != null)
                                                {
                                                    montantDebitTva = DecimalHelper.Add(montantDebitTva, mvtInfosBase.MontantDebit);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Each debit and credit pair is reduced to one balance; the side
                                // it lies on is given separately by DonnerTypeSolde below.
                                decimal soldeMontantHT = DonnerSoldeMontant(montantDebitHorsTva, montantCreditHorsTva);
                                decimal soldeMontantTva = DonnerSoldeMontant(montantDebitTva, montantCreditTva);

                                // The rounding precision of amounts follows the entry's currency.
                                BusinessResult<short> nbDecimalMontantResult = fournisseur.DonnerNbDecimalMontant(ecritureInfosComplementaire.DeviseId);
                                result.Merge(nbDecimalMontantResult);

                                // If the precision lookup fails, the computed tax stays 0 and the
                                // error is merged, but the movement is still rewritten below from
                                // the existing tax balance.
                                decimal montantTvaCalc = 0;
                                if (nbDecimalMontantResult.IsSuccess)
                                {
                                    // The cast cannot throw because tauxTva was checked non-null
                                    // above.
                                    montantTvaCalc = this.DonnerMontantTvaCalc(soldeMontantHT, nbDecimalMontantResult.Value, (decimal)tauxTva, representationEcriture);
                                }

                                TypeSolde typeSoldeMontantTva = DonnerTypeSolde(montantDebitTva, montantCreditTva, null);
                                TypeSolde typeSoldeMontantHt = DonnerTypeSolde(montantDebitHorsTva, montantCreditHorsTva, null);

                                // When existing tax is balanced, including the case of no tax
                                // posted yet, the tax side follows the HT side; a balanced HT side
                                // is taken as Debit, so with no inputs at all the line gets a
                                // debit amount.
                                if (montantDebitTva == montantCreditTva)
                                {
                                    if (montantDebitHorsTva == montantCreditHorsTva)
                                    {
                                        typeSoldeMontantHt = TypeSolde.Debit;
                                    }

                                    typeSoldeMontantTva = typeSoldeMontantHt;
                                }

                                // When base and existing tax lie on the same side, the existing
                                // tax is subtracted so the line carries only the rest. Example:
                                // computed tax 20 and a credit tax balance of 5 give a credit of
                                // 15, provided DonnerSoldeMontant yields 5 for that pair.
                                if (typeSoldeMontantHt == TypeSolde.Credit && typeSoldeMontantTva == TypeSolde.Credit)
                                {
                                    mvtBase.MontantCredit = montantTvaCalc - soldeMontantTva;
                                    mvtBase.MontantDebit = null;
                                    result.Value = true;
                                }
                                else if (typeSoldeMontantHt == TypeSolde.Debit && typeSoldeMontantTva == TypeSolde.Debit)
                                {
                                    mvtBase.MontantDebit = montantTvaCalc - soldeMontantTva;
                                    mvtBase.MontantCredit = null;
                                    result.Value = true;
                                }
                                else if (typeSoldeMontantHt == TypeSolde.Credit && typeSoldeMontantTva == TypeSolde.Debit)
                                {
                                    // On opposite sides, the existing tax balance is added instead
                                    // of subtracted.
                                    mvtBase.MontantCredit = montantTvaCalc + soldeMontantTva;
                                    mvtBase.MontantDebit = null;
                                    result.Value = true;
                                }
                                else
                                {
                                    // Every remaining combination, including a Debit HT side with
                                    // a Credit tax side, is written on the debit side.
                                    mvtBase.MontantDebit = montantTvaCalc + soldeMontantTva;
                                    mvtBase.MontantCredit = null;
                                    result.Value = true;
                                }

                                // The side is then aligned with the counted bases. A credit result
                                // when only debit bases were counted moves to the debit side with
                                // its sign reversed, and a debit result with only credit bases
                                // does the reverse. Example: a credit of 15 with only debit bases
                                // becomes a debit of -15.
                                if (mvtBase.MontantCredit != null)
                                {
                                    if (nbMvtDebitHorsTva != 0 && nbMvtCreditHorsTva == 0)
                                    {
                                        mvtBase.MontantDebit = mvtBase.MontantCredit == null ? default(decimal?) : -mvtBase.MontantCredit.Value;
                                        result.Value = true;
                                        mvtBase.MontantCredit = null;
                                    }
                                }
                                else
                                {
                                    if (mvtBase.MontantDebit != null && nbMvtDebitHorsTva == 0 && nbMvtCreditHorsTva != 0)
                                    {
                                        mvtBase.MontantCredit = mvtBase.MontantDebit == null ? default(decimal?) : -mvtBase.MontantDebit.Value;
                                        result.Value = true;
                                        mvtBase.MontantDebit = null;
                                    }
                                }
                            }
                            else
                            {
                                // TypeCode TVA = Ventes
                                if (tvaResult.Value.TypeCodeTVA == TypeCodeTVA.Ventes)
                                {
                                    // Without a rate, a zero is still written so that the tax line
                                    // has a side: credit for a sales code, debit for any other
                                    // code type.
                                    mvtBase.MontantCredit = 0;
                                    mvtBase.MontantDebit = null;
                                }
                                else
                                {
                                    mvtBase.MontantDebit = 0;
                                    mvtBase.MontantCredit = null;
                                }

                                // Value is true here even though the amount written is zero.
                                result.Value = true;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Donner le montant de TVA calculé
        /// </summary>
        /// <param name="soldeMontantHT">Montant HT</param>
        /// <param name="precisionMontant">Nb chiffre aprés la virgule</param>
        /// <param name="tauxTvaMvt">Taux de TVA du mouvement TVA</param>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        private decimal DonnerMontantTvaCalc(decimal soldeMontantHT, short precisionMontant, decimal tauxTvaMvt, IRepresentationEcriture representationEcriture)
        {
            // Tax computed from the HT balance and the rate, rounded to the currency precision by
            // CalculerMontantTVA.
            decimal montantTvaCalc = CalculTVARules.CalculerMontantTVA(soldeMontantHT, tauxTvaMvt, precisionMontant);
            decimal soldeTTCEcriture = CalculerSoldeTTCEcriture(representationEcriture);
            // A zero TTC balance keeps the rate-based amount.
            if (soldeTTCEcriture != 0)
            {
                // The tax derived from the entry's TTC balance and the HT balance replaces the
                // rate-based figure only when the two differ by no more than DonnerEcartAutorise
                // for the precision. A small rounding gap is thus absorbed, while a larger
                // difference keeps the rate-based tax. Example: 19.99 from the rate, 20.00 from
                // TTC, and an allowed gap of 0.01 give 20.00.
                decimal montantTvaCalcAvecTTC = CalculTVARules.CalculerMontantTVADepuisMontantTTC(soldeTTCEcriture, soldeMontantHT, precisionMontant);
                if (System.Math.Abs(montantTvaCalc - montantTvaCalcAvecTTC) <= DonnerEcartAutorise(precisionMontant))
                {
                    montantTvaCalc = montantTvaCalcAvecTTC;
                }
            }

            return montantTvaCalc;
        }

        /// <summary>
        /// Calculer le solde TTC d'une écriture depuis les mouvements
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        private static decimal CalculerSoldeTTCEcriture(IRepresentationEcriture representationEcriture)
        {
            // ObtenirSoldeTTCEcriture combines the balance of the entry's header debit and credit
            // with the balance summed from its movements; a result of 0 disables the TTC-based
            // adjustment in DonnerMontantTvaCalc.
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            decimal soldeMontantTTC = ObtenirSoldeTTCEcritureDepuisMouvement(representationEcriture);
            return ObtenirSoldeTTCEcriture(DonnerSoldeMontant(ecritureInfosBase.MontantDebit, ecritureInfosBase.MontantCredit), soldeMontantTTC);
        }
    }
}
