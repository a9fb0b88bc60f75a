/*
 * Builds accounting entries (Ecriture) and their movements (Mouvement), then checks them through
 * EcritureRules and EcritureMetierRules. Each initialising method first creates the empty
 * sub-objects. It then points the shared representation objects at the entry or movement and
 * merges the rule engine's result. Caller values are written only when that result succeeds. The
 * two representation fields are reassigned on every call, so concurrent calls on one instance
 * would share them. ControlerEtMAJEcriture needs a data provider whose parameters are already
 * loaded. It runs a pre-control update, then either the modification or the creation control, then
 * the business control, and finally prefixes any errors for one calling module.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class EcritureRulesManager
        : IEcritureRulesManager
    {
        /// <summary>
        /// Shared with _ecritureMetierRules through the constructor, so both rule sets work on the
        /// same EcritureRules instance.
        /// </summary>
        private EcritureRules _ecritureRules;

        /// <summary>
        /// Reused wrapper, re-pointed at the current entry before every rules call that reads it;
        /// it holds no entry between calls.
        /// </summary>
        private RepresentationEcriture _representationEcriture;

        private RepresentationMouvement _representationMouvement;

        private EcritureMetierRules _ecritureMetierRules;

        public EcritureRules EcritureRules
        {
            get
            {
                return _ecritureRules;
            }
        }

        public EcritureRulesManager()
        {
            _ecritureRules = new EcritureRules();
            _representationEcriture = new RepresentationEcriture();
            _representationMouvement = new RepresentationMouvement();
            // Receives the same EcritureRules object exposed by the EcritureRules property, not a
            // separate copy.
            _ecritureMetierRules = new EcritureMetierRules(_ecritureRules);
        }

        /// <summary>
        /// Shared by every entry overload: creates an entry with empty info blocks and an empty
        /// movement list, then lets EcritureRules fill defaults. Journal and piece date are applied
        /// only on success. The result's Value is the new entry even when the rules report errors.
        /// </summary>
        private BusinessResult<Ecriture> InitialiserEcritureInterne(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid journalId, DateTime? dtPiece, string codeColla, ProvenanceEcriture provenance, Guid? ecritureId = null)
        {
            BusinessResult<Ecriture> ecritureResult = new BusinessResult<Ecriture>();
            Ecriture ecriture = new Ecriture();
            ecritureResult.Value = ecriture;
            ecriture.EcritureInfosBase = new EcritureInfosBase();
            ecriture.EcritureInfosComplementaire = new EcritureInfosComplementaire();
            ecriture.EcritureInfosSaisie = new EcritureInfosSaisie();
            ecriture.ListeMouvement = new List<Mouvement>();
            // Must come before the rules call, which receives only the representation and not the
            // entry itself.
            _representationEcriture.InitialiserRepresentationEcriture(ecriture);
            // A null or empty ecritureId leaves the Id the new Ecriture already has.
            if (!GuidHelper.IsNullOrEmpty(ecritureId))
            {
                ecriture.Id = ecritureId.Value;
            }
            ecritureResult.Merge(_ecritureRules.InitialiserEcriture(_representationEcriture, dossierId, exerciceId, fournisseur, codeColla, null, provenance));
            // On failure the journal and date stay unset, so callers should test IsSuccess before
            // using the returned entry.
            if (ecritureResult.IsSuccess)
            {
                ecriture.EcritureInfosBase.JournalId = journalId;
                ecriture.EcritureInfosBase.DatePiece = dtPiece;

            }
            return ecritureResult;
        }

        public BusinessResult<Ecriture> InitialiserEcriture(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid journalId, DateTime dtPiece, string codeColla, ProvenanceEcriture provenance, Guid? ecritureId)
        {
            return InitialiserEcritureInterne(fournisseur, dossierId, exerciceId, journalId, dtPiece, codeColla, provenance, ecritureId);
        }

        public BusinessResult<Ecriture> InitialiserEcriture(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid journalId, DateTime dtPiece, string codeColla, ProvenanceEcriture provenance)
        {
            return InitialiserEcritureInterne(fournisseur, dossierId, exerciceId, journalId, dtPiece, codeColla, provenance);
        }

        public BusinessResult<Ecriture> InitialiserEcriture(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, string codeColla, ProvenanceEcriture provenance, Guid? ecritureId)
        {
            // Journal-less overload: passes Guid.Empty and a null date, so those fields get
            // whatever the successful branch assigns from these values.
            return InitialiserEcritureInterne(fournisseur, dossierId, exerciceId, Guid.Empty, null, codeColla, provenance, ecritureId);
        }

        public BusinessResult<Ecriture> InitialiserEcritureAvecDonneesFacture(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid journalId, DateTime dtPiece, string codeColla, ProvenanceEcriture provenance, DateTime? dateEcheance, Guid? ecritureId)
        {
            BusinessResult<Ecriture> ecritureResult = InitialiserEcritureInterne(fournisseur, dossierId, exerciceId, journalId, dtPiece, codeColla, provenance, ecritureId);
            // The due date is written only when initialisation succeeded and produced an entry.
            if (ecritureResult.IsSuccessAndNotNull)
            {
                ecritureResult.Value.EcritureInfosSaisie.DateEcheance = dateEcheance;
            }
            return ecritureResult;
        }

        /// <summary>
        /// Creates a movement, appends it to the entry and lets the rules set defaults, then sets
        /// account and amount. The currency amount is obtained by multiplying by the entry's rate.
        /// The movement stays in ecriture.ListeMouvement even when the rules report errors.
        /// </summary>
        private BusinessResult<Mouvement> InitialiserMouvementInterne(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur, Guid compteId, decimal montant, SensMontant sensMontant, bool estEcritureEnModification, Guid? mvtId = null)
        {
            BusinessResult<Mouvement> mvtResult = new BusinessResult<Mouvement>();
            Mouvement mouvement = new Mouvement();
            mvtResult.Value = mouvement;
            if (!GuidHelper.IsNullOrEmpty(mvtId))
            {
                mouvement.Id = mvtId.Value;
            }
            mouvement.MvtInfosBase = new MvtInfosBase();
            mouvement.MvtInfosComplementaire = new MvtInfosComplementaire();
            mouvement.MvtInfosSaisie = new MvtInfosSaisie();
            mouvement.MvtInfosTVA = new MvtInfosTVA();
            ecriture.ListeMouvement.Add(mouvement);
            // Both representations are refreshed after the Add, so the rules see the entry with
            // the new movement in its list.
            _representationEcriture.InitialiserRepresentationEcriture(ecriture);
            _representationMouvement.InitialiserRepresentationMvt(mouvement);
            mvtResult.Merge(_ecritureRules.InitialiserMouvement(_representationMouvement, _representationEcriture, fournisseur, estEcritureEnModification));
            if (mvtResult.IsSuccess)
            {
                mouvement.MvtInfosBase.CompteId = compteId;
                bool conversionMontantDeviseAFaire = false;
                // The base currency comes from the provider. A null value, or a failed lookup,
                // leaves conversion off, and only the base amount is set.
                BusinessResult<string> deviseBaseResult = fournisseur.DonnerDeviseBase();
                mvtResult.Merge(deviseBaseResult);
                if (mvtResult.IsSuccess && deviseBaseResult.Value != null)
                {
                    // Conversion is decided from three inputs: whether the entry currency differs
                    // from the base currency, the entry's provenance, and its currency id.
                    conversionMontantDeviseAFaire = MouvementRules.EstConversionMouvementDeviseAFaire(!DevisesRules.EstDeviseBase(deviseBaseResult.Value, ecriture.EcritureInfosComplementaire.DeviseId), ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.EcritureInfosComplementaire.DeviseId);
                }
                if (conversionMontantDeviseAFaire)
                {
                    mouvement.MvtInfosComplementaire.DeviseId = ecriture.EcritureInfosComplementaire.DeviseId;
                    mouvement.MvtInfosComplementaire.TauxChange = ecriture.EcritureInfosComplementaire.TauxChange;

                }
                // Example: montant 100 at debit with TauxChange 1.2 gives MontantDebit 100 and
                // MontantDebitDevise 120. Without a rate, only the base side is set. Any other
                // SensMontant value throws.
                switch (sensMontant)
                {
                    case SensMontant.Debit:
                        mouvement.MvtInfosBase.MontantDebit = montant;
                        if (conversionMontantDeviseAFaire && !string.IsNullOrEmpty(mouvement.MvtInfosComplementaire.DeviseId))
                        {
                            if (mouvement.MvtInfosComplementaire.TauxChange.HasValue)
                            {
                                mouvement.MvtInfosComplementaire.MontantDebitDevise = montant * mouvement.MvtInfosComplementaire.TauxChange.Value;
                            }
                        }
                        break;
                    case SensMontant.Credit:
                        mouvement.MvtInfosBase.MontantCredit = montant;
                        if (conversionMontantDeviseAFaire && !string.IsNullOrEmpty(mouvement.MvtInfosComplementaire.DeviseId))
                        {
                            if (mouvement.MvtInfosComplementaire.TauxChange.HasValue)
                            {
                                mouvement.MvtInfosComplementaire.MontantCreditDevise = montant * mouvement.MvtInfosComplementaire.TauxChange.Value;
                            }
                        }
                        break;

                    default:
                        throw new NotImplementedException("SensMontant non pris en compte");

                }
            }

            return mvtResult;
        }

        public BusinessResult<Mouvement> InitialiserMouvement(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur, Guid compteId, decimal montant, SensMontant sensMontant, bool estEcritureEnModification, Guid? mvtId)
        {
            return InitialiserMouvementInterne(ecriture, fournisseur, compteId, montant, sensMontant, estEcritureEnModification, mvtId);
        }

        /// <summary>
        /// Variant where the currency decision comes from parametreDevise instead of the provider.
        /// The amount may be a currency amount that is divided by the rate. Base amounts are
        /// rounded at the end to DeviseBase.PrecisionPu, so parametreDevise and its DeviseBase must
        /// be non-null once the rules succeed.
        /// </summary>
        public BusinessResult<Mouvement> InitialiserMouvementAvecDevise(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur, Guid compteId, decimal montant, SensMontant sensMontant, bool? inverserMtDC, bool estMontantDevise, ParametreDeviseEcriture parametreDevise, bool estEcritureEnModification, Guid? mvtId)
        {
            BusinessResult<Mouvement> mvtResult = new BusinessResult<Mouvement>();
            Mouvement mouvement = new Mouvement();
            mvtResult.Value = mouvement;

            // A negative amount is turned positive and moved to the opposite side only when
            // inverserMtDC is true. For example, -50 at debit becomes 50 at credit. With null or
            // false, the negative amount is kept as given.
            if (montant < 0 && (inverserMtDC != null) && inverserMtDC.Value)
            {
                montant = System.Math.Abs(montant);
                if (sensMontant == SensMontant.Debit)
                {
                    sensMontant = SensMontant.Credit;
                }
                else
                {
                    sensMontant = SensMontant.Debit;
                }
            }
            if (!GuidHelper.IsNullOrEmpty(mvtId))
            {
                mouvement.Id = mvtId.Value;
            }
            mouvement.MvtInfosBase = new MvtInfosBase();
            mouvement.MvtInfosComplementaire = new MvtInfosComplementaire();
            mouvement.MvtInfosSaisie = new MvtInfosSaisie();
            mouvement.MvtInfosTVA = new MvtInfosTVA();
            ecriture.ListeMouvement.Add(mouvement);
            _representationEcriture.InitialiserRepresentationEcriture(ecriture);
            _representationMouvement.InitialiserRepresentationMvt(mouvement);
            mvtResult.Merge(_ecritureRules.InitialiserMouvement(_representationMouvement, _representationEcriture, fournisseur, estEcritureEnModification));
            if (mvtResult.IsSuccess)
            {

                mouvement.MvtInfosBase.CompteId = compteId;
                if (MouvementRules.EstConversionMouvementDeviseAFaire(!parametreDevise.EstEcritureDeviseBase, ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.EcritureInfosComplementaire.DeviseId))
                {
                    mouvement.MvtInfosComplementaire.DeviseId = ecriture.EcritureInfosComplementaire.DeviseId;
                    mouvement.MvtInfosComplementaire.TauxChange = ecriture.EcritureInfosComplementaire.TauxChange;
                }

                switch (sensMontant)
                {
                    case SensMontant.Debit:
                        // Example: montant 120 as a currency amount with rate 1.2 gives
                        // MontantDebit 100 and MontantDebitDevise 120, the latter rounded to the
                        // entry currency precision. All three conditions are needed; otherwise
                        // montant is stored as the base amount.
                        if (estMontantDevise && parametreDevise.DeviseEcriture != null && mouvement.MvtInfosComplementaire.TauxChange.HasValue)
                        {
                            mouvement.MvtInfosComplementaire.MontantDebitDevise = montant;
                            // Divides before the currency amount is rounded, so the base amount
                            // comes from the unrounded input. Without an exchange rate the amount
                            // is taken as the base amount.
                            mouvement.MvtInfosBase.MontantDebit = (mouvement.MvtInfosComplementaire.MontantDebitDevise.Value / (mouvement.MvtInfosComplementaire.TauxChange.Value));
                            mouvement.MvtInfosComplementaire.MontantDebitDevise = mouvement.MvtInfosComplementaire.MontantDebitDevise.Value.ArrondirMontant(parametreDevise.DeviseEcriture.PrecisionPu);
                        }
                        else
                        {
                            mouvement.MvtInfosBase.MontantDebit = montant;
                        }
                        break;
                    case SensMontant.Credit:
                        if (estMontantDevise && parametreDevise.DeviseEcriture != null && mouvement.MvtInfosComplementaire.TauxChange.HasValue)
                        {
                            mouvement.MvtInfosComplementaire.MontantCreditDevise = montant;
                            // Same division and rounding order as the debit branch.
                            mouvement.MvtInfosBase.MontantCredit = (mouvement.MvtInfosComplementaire.MontantCreditDevise.Value / mouvement.MvtInfosComplementaire.TauxChange.Value);
                            mouvement.MvtInfosComplementaire.MontantCreditDevise = mouvement.MvtInfosComplementaire.MontantCreditDevise.Value.ArrondirMontant(parametreDevise.DeviseEcriture.PrecisionPu);
                        }
                        else
                        {
                            mouvement.MvtInfosBase.MontantCredit = montant;
                        }
                        break;
                    default:
                        throw new NotImplementedException("SensMontant non pris en compte");
                }

                // Only the side set above is non-null. That side is rounded to the base currency
                // precision whether it came from division or straight from montant.
                if (mouvement.MvtInfosBase.MontantDebit != null)
                {
                    mouvement.MvtInfosBase.MontantDebit = mouvement.MvtInfosBase.MontantDebit.Value.ArrondirMontant(parametreDevise.DeviseBase.PrecisionPu);
                }

                if (mouvement.MvtInfosBase.MontantCredit != null)
                {
                    mouvement.MvtInfosBase.MontantCredit = mouvement.MvtInfosBase.MontantCredit.Value.ArrondirMontant(parametreDevise.DeviseBase.PrecisionPu);
                }
            }

            return mvtResult;
        }

        public BusinessResult<Mouvement> InitialiserMouvement(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur, Guid compteId, decimal montant, SensMontant sensMontant, bool estEcritureEnModification)
        {
            return InitialiserMouvementInterne(ecriture, fournisseur, compteId, montant, sensMontant, estEcritureEnModification);
        }

        /// <summary>
        /// Updates, then checks, an entry before saving. Violations from every step are merged into
        /// one result, and each later control runs only if the earlier ones succeeded.
        /// </summary>
        public BusinessResult ControlerEtMAJEcriture(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur, short tailleNumeroCompte, bool estEcritureEnModification, ModuleAppelant appelant)
        {
            BusinessResult<ParamSaisieEcritures> paramEcritureResult = fournisseur.DonnerParamEcriture();
            // A successful call that returns no parameters means the provider was never
            // initialised, which is a programming error, so it throws. A failed call is merged as
            // an ordinary error instead.
            if (paramEcritureResult.IsSuccess && paramEcritureResult.Value == null)
            {
                throw new ArgumentNullException("fournisseur", "le fournisseur de donnée n'a pas été initialisé avec le paramétrage, il faut appeler la méthode InitialiserContexteParametrage");
            }

            BusinessResult result = new BusinessResult();
            result.Merge(paramEcritureResult);
            // The pre-control update runs even if the parameter lookup failed. The result is
            // checked only afterwards.
            result.Merge(EcritureMetierRules.MAJEcritureAvantControle(ecriture, fournisseur, appelant));
            if (result.IsSuccess)
            {
                // Refreshed after the pre-control update so the controls see the updated entry.
                _representationEcriture.InitialiserRepresentationEcriture(ecriture);
                // Modifications from ModuleAppelant.Autre are checked against the fully loaded
                // stored version. If no stored entry is returned, no control runs in this branch.
                if (estEcritureEnModification && appelant == ModuleAppelant.Autre)
                {
                    BusinessResult<Ecriture> ecritureBdDResult = fournisseur.DonnerEcriture(ecriture.DossierId, ecriture.Id, NiveauContenuEcriture.All, NiveauContenuMouvement.All);
                    result.Merge(ecritureBdDResult);
                    if (result.IsSuccess && ecritureBdDResult.Value != null)
                    {
                        result.Merge(_ecritureRules.ControlerEcritureModification(ecriture, ecritureBdDResult.Value, fournisseur, tailleNumeroCompte, appelant, false));
                    }
                }
                else
                {
                    result.Merge(_ecritureRules.ControlerEcriture(_representationEcriture, fournisseur, tailleNumeroCompte, appelant));
                }
                if (result.IsSuccess)
                {
                    // Business controls run last, only on an entry that passed the structural
                    // controls.
                    result.Merge(_ecritureMetierRules.ControlerEtMAJEcriture(ecriture, fournisseur, tailleNumeroCompte, estEcritureEnModification, appelant, true));
                }
            }
            if (result.HasViolations())
            {
                AjouterPrefixeMessageErreur(result, ecriture, fournisseur, appelant);
            }
            return result;
        }

        /// <summary>
        /// Only for ModuleAppelant.RcrmsCommunautaires: completes the messages with journal code,
        /// piece date and piece number so the failing entry can be identified. Parts that are
        /// unavailable, including a failed journal lookup, stay empty strings.
        /// </summary>
        private static void AjouterPrefixeMessageErreur(BusinessResult br, Ecriture ecriture, IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
        {
            if (br != null && ecriture.EcritureInfosBase != null && appelant == ModuleAppelant.RcrmsCommunautaires)
            {
                string datePiece = string.Empty;
                string codeJournal = string.Empty;
                string numPiece = string.Empty;

                //DatePiece
                if (ecriture.EcritureInfosBase.DatePiece.HasValue)
                {
                    // ToShortDateString uses the current culture's short date format.
                    datePiece = ecriture.EcritureInfosBase.DatePiece.Value.ToShortDateString();
                }
                //JournalCode
                BusinessResult<ParametresGeneraux.Journaux.Journal> journalResult = fournisseur.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
                if (journalResult.IsSuccess && journalResult.Value != null)
                {
                    codeJournal = journalResult.Value.Code;
                }
                //NumPiece
                if (!string.IsNullOrWhiteSpace(ecriture.EcritureInfosBase.NoPiece))
                {
                    numPiece = ecriture.EcritureInfosBase.NoPiece.Trim();
                }
                br.CompleteMessage(ApplicationResources.Instance.GetString(
                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmonisationErrors.EcritureEnErreur",
                    codeJournal, datePiece, numPiece));
            }
        }

        /// <summary>
        /// Asks the rules for the last usable piece number. It uses a representation of the given
        /// entry and a second one over a new empty Ecriture as the buffer argument. Both are local,
        /// so the shared representation fields are left untouched.
        /// </summary>
        public BusinessResult<string> DonnerDernierNoPieceUtilisable(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur)
        {
            Ecriture ecrituresPrincipalesEtSupplementairesFournies = ecriture;
            RepresentationEcriture repEcrPrincipalesEtSupplementairesFournies = new RepresentationEcriture();
            repEcrPrincipalesEtSupplementairesFournies.InitialiserRepresentationEcriture(ecrituresPrincipalesEtSupplementairesFournies);
            RepresentationEcriture repEcrPrincipalesEtSupplementairesTampon = new RepresentationEcriture();
            repEcrPrincipalesEtSupplementairesTampon.InitialiserRepresentationEcriture(new Ecriture());
            return _ecritureRules.DonnerDernierNoPieceUtilisable(repEcrPrincipalesEtSupplementairesFournies, repEcrPrincipalesEtSupplementairesTampon, fournisseur, false);
        }
    }
}
