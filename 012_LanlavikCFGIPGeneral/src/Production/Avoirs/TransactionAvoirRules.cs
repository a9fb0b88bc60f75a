/*
 * Validates credit-note transactions and builds reversal transactions. Controler first checks the
 * allocation list for duplicate (credit note, due date) pairs. It then loads the referenced due
 * dates and credit notes through the provider. Next it validates the header against the first
 * credit note found, checks each allocation against its due date, credit note and currency, and
 * finally compares the allocation total with the transaction amount. DonnerContreTransaction and
 * DonnerContreAffectation produce a negated copy flagged as a cancellation. That copy meets the
 * sign rules that ControlerEntete and ControlerAffectation apply to cancellations.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.AffectationEcheances;
using Lanlavik.CFGIP.General.Production.Avoirs;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    public static class TransactionAvoirRules
    {
        /// <summary>
        /// Resource key prefix; each error message appends its own key to it.
        /// </summary>
        public static readonly string FichierErreurResx = "CFGIP.General.Production.Avoirs.ErreursTransactionAvoir.";

        /// <summary>
        /// transactionOrigine is the stored version when an existing transaction is being edited.
        /// It may be null, and then the change checks are skipped.
        /// </summary>
        public static BusinessResult Controler(TransactionAvoir transaction, IFournisseurDonneesPourTransactionAvoirRules fournisseurDonnees, TransactionAvoir transactionOrigine)
        {
            Requires.NotNull(transaction, "transaction");
            Requires.NotNull(fournisseurDonnees, "fournisseurDonnees");

            var retour = new BusinessResult();

            // With no allocations, the only error is this one, and no data is read.
            if (transaction.AffectationsAvoir.IsNullOrEmpty())
            {
                retour.AddError(BusinessErrorKindsCFGIP.TransactionSansAffectation, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionSansAffectation"));
            }
            else
            {
                // The two sets hold the distinct credit-note and due-date ids to load. The
                // dictionary maps each credit note to the due dates already seen with it, to
                // detect repeated pairs.
                var listeIdAvoir = new HashSet<Guid>();
                var listeIdEcheancePiece = new HashSet<Guid>();
                var checkDoublonAvoirEcheance = new Dictionary<Guid/*id avoir*/, List<Guid>/*id echance*/>();

                foreach (var affectation in transaction.AffectationsAvoir)
                {
                    if (listeIdAvoir.FirstOrDefault(af => GuidHelper.IsEqual(af, affectation.AvoirId)) == Guid.Empty)
                    {
                        listeIdAvoir.Add(affectation.AvoirId);
                    }

                    if (listeIdEcheancePiece.FirstOrDefault(af => GuidHelper.IsEqual(af, affectation.EcheancePieceId)) == Guid.Empty)
                    {
                        listeIdEcheancePiece.Add(affectation.EcheancePieceId);
                    }

                    if (!checkDoublonAvoirEcheance.ContainsKey(affectation.AvoirId))
                    {
                        checkDoublonAvoirEcheance.Add(affectation.AvoirId, new List<Guid>());
                    }

                    // A pair seen before is reported, and the loop carries on. For example,
                    // allocations (A, E1), (A, E2), (A, E1) add one DoublonAvoirEcheance error, on
                    // the third allocation.
                    if (checkDoublonAvoirEcheance[affectation.AvoirId].IndexOf(affectation.EcheancePieceId) == -1)
                    {
                        checkDoublonAvoirEcheance[affectation.AvoirId].Add(affectation.EcheancePieceId);
                    }
                    else
                    {
                        retour.AddError(BusinessErrorKindsCFGIP.DoublonAvoirEcheance, ApplicationResources.Instance.GetString(FichierErreurResx + "DoublonAvoirEcheance"));
                    }
                }

                // All due dates are loaded in one call from the distinct ids. A failed read stops
                // validation, because every allocation check needs them.
                var resultatEcheanceLu = fournisseurDonnees.LireEcheancesPiece(listeIdEcheancePiece.ToList());
                retour.Merge(resultatEcheanceLu);

                if (!resultatEcheanceLu.IsSuccess)
                {
                    return retour;
                }

                var listeAvoirs = new List<Avoir>();
                // Credit notes are read one at a time. A read that succeeds but returns nothing is
                // skipped, so the missing credit note shows up later as a not-found error for each
                // allocation that uses it.
                foreach (var item in listeIdAvoir)
                {
                    var result = fournisseurDonnees.LireAvoir(item);
                    retour.Merge(result);
                    if (!result.IsSuccess)
                    {
                        return retour;
                    }

                    if (result.Value != null)
                    {
                        listeAvoirs.Add(result.Value);
                    }
                }

                // Only the first credit note loaded is passed to the header check. So the
                // transaction amount's decimals and the exercise date are checked against that
                // credit note's currency and company.
                retour.Merge(ControlerEntete(transaction, listeAvoirs.Count > 0 ? listeAvoirs[0] : null, fournisseurDonnees));
                if (!retour.IsSuccess)
                {
                    return retour;
                }

                // Errors from the modification check are merged without stopping, so the
                // allocation checks below still run.
                retour.Merge(ControlerModification(transactionOrigine, transaction));

                decimal totalAffectationAvoir = default(decimal);

                foreach (var affectation in transaction.AffectationsAvoir)
                {
                    // Lookups are by id in the data loaded above. echeance or avoir is null when
                    // it was not found, and ControlerAffectation reports that.
                    var echeance = resultatEcheanceLu.Value.FirstOrDefault(ec => GuidHelper.IsEqual(affectation.EcheancePieceId, ec.Id));
                    var avoir = listeAvoirs.FirstOrDefault(av => GuidHelper.IsEqual(affectation.AvoirId, av.Id));
                    var resultatDevise = fournisseurDonnees.DonnerDevise(avoir?.DeviseId);
                    retour.Merge(resultatDevise);
                    if (!resultatDevise.IsSuccess)
                    {
                        return retour;
                    }

                    retour.Merge(ControlerAffectation(affectation, echeance, avoir, resultatDevise.Value));

                    // retour is cumulative. Once any error is recorded, the company and client
                    // comparisons are skipped for this allocation and for all the ones after it.
                    if (retour.IsSuccess)
                    {
                        if (!GuidHelper.IsEqual(echeance.SocieteId, avoir?.EntrepriseTiersId))
                        {
                            retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirEntrepriseDifferente, ApplicationResources.Instance.GetString(FichierErreurResx + "EntrepriseDifferenteFmt", avoir.Reference, echeance.NumeroDocument));
                        }

                        if (!GuidHelper.IsEqual(echeance.ClientId, avoir.ClientTiersId))
                        {
                            retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirClientDifferent, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirClientDifferentFmt", avoir.Reference, echeance.NumeroDocument));
                        }
                    }

                    // The amount is summed even for allocations that failed their checks, so the
                    // total check below always reflects every allocation.
                    totalAffectationAvoir += affectation.Montant;
                }

                // The check needs exact equality. For example, allocations of 60 and 39.99 against
                // a transaction of 100 give a total of 99.99 and one error that shows both
                // figures.
                if (totalAffectationAvoir != transaction.Montant)
                {
                    retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirTotalAffectationDifferent, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirTotalAffectationDifferentFmt", totalAffectationAvoir, transaction.Montant));
                }
            }

            return retour;
        }

        /// <summary>
        /// Crée une transaction d'avoir en contre passation d'une transaction d'avoir.
        /// </summary>
        /// <param name="transaction">Transaction d'avoir source. Ne peut être null.</param>
        /// <param name="dateAnnulation">Date de création de la contre passation.</param>
        /// <returns>Une transaction d'avoir en contre passation de la transaction d'avoir en paramètre.</returns>
        public static TransactionAvoir DonnerContreTransaction(TransactionAvoir transaction, DateTime dateAnnulation)
        {
            Requires.NotNull(transaction, "transaction");

            // The reversal gets a new Id, Numero 0, the cancellation date and the negated amount.
            // Its reference is a localized text built from the source reference.
            var contreTransaction = new TransactionAvoir
            {
                AffectationsAvoir = new List<AffectationAvoir>(),
                Date = dateAnnulation,
                Id = Guid.NewGuid(),
                Montant = -transaction.Montant,
                Numero = 0,
                Reference = ApplicationResources.Instance.GetString("CFGIP.General.Production.Avoirs.TransactionAvoir.AnnulationTransactionReference", transaction.Reference),
            };

            // The formatted reference is cut to its first 30 characters.
            if (!string.IsNullOrEmpty(contreTransaction.Reference)
                && contreTransaction.Reference.Length > 30)
            {
                contreTransaction.Reference = contreTransaction.Reference.Substring(0, 30);
            }

            // Each source allocation is mirrored onto the new transaction. For example, a
            // transaction of 100 with allocations of 60 and 40 gives -100 with -60 and -40. The
            // total still matches, and the sign rules for cancellations are met.
            contreTransaction.AffectationsAvoir.AddRange(transaction.AffectationsAvoir.Select(x => DonnerContreAffectation(x, contreTransaction)));

            return contreTransaction;
        }

        /// <summary>
        /// Vérifie si la transaction concerne une annulation existante ou à venir.
        /// </summary>
        /// <param name="transaction">Transaction d'avoir. Ne peut être null.</param>
        /// <returns>Vrai si l'affectation est une annulation.</returns>
        public static bool EstTransactionAnnulation(TransactionAvoir transaction)
        {
            Requires.NotNull(transaction, "transaction");

            // A single allocation flagged as a cancellation is enough to treat the whole
            // transaction as one.
            return transaction.AffectationsAvoir.Exists(x => x.EstAnnulation);
        }

        private static AffectationAvoir DonnerContreAffectation(AffectationAvoir affectation, TransactionAvoir transaction)
        {
            // Amount, discount and underpayment are all negated. The date and transaction id come
            // from the reversal transaction, not from the source allocation.
            var contreAffectation = new AffectationAvoir
            {
                AvoirId = affectation.AvoirId,
                TransactionAvoirId = transaction.Id,
                TypeAffectation = affectation.TypeAffectation,
                Dt = transaction.Date,
                EcheancePieceId = affectation.EcheancePieceId,
                Id = Guid.NewGuid(),
                Montant = -affectation.Montant,
                MontantEscompte = -affectation.MontantEscompte,
                MontantTropPeuRegle = -affectation.MontantTropPeuRegle,
                EstAnnulation = true
            };

            return contreAffectation;
        }

        /// <summary>
        /// Runs only when the transaction has allocations. With unAvoir null, the not-found error
        /// is the only check performed.
        /// </summary>
        private static BusinessResult ControlerEntete(TransactionAvoir transaction, Avoir unAvoir, IFournisseurDonneesPourTransactionAvoirRules fournisseurDonnees)
        {
            Requires.NotNull(transaction, "transaction");

            BusinessResult retour = new BusinessResult();

            BusinessResult<Devises.Devise> resultatDevise = new BusinessResult<Devises.Devise>();

            if (unAvoir == null)
            {
                retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirAvoirNonTrouve, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirAvoirNonTrouveFmt", transaction.Montant));
                return retour;
            }

            resultatDevise = fournisseurDonnees.DonnerDevise(unAvoir.DeviseId);
            retour.Merge(resultatDevise);

            if (!resultatDevise.IsSuccess)
            {
                return retour;
            }

            // The sign must agree with the cancellation flag. A zero amount falls in the first
            // branch, so zero is rejected unless it is a cancellation. For example, -50 with a
            // cancellation allocation passes, while 50 with a cancellation allocation is rejected.
            if (transaction.Montant <= decimal.Zero)
            {
                if (!EstTransactionAnnulation(transaction))
                {
                    retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirMontantSuperieurZero, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirMontantSuperieurZeroFmt", transaction.Montant));
                }
            }
            else if (transaction.Montant > decimal.Zero)
            {
                if (EstTransactionAnnulation(transaction))
                {
                    retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirMontantInferieurZero, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirMontantInferieurZeroFmt", transaction.Montant));
                }
            }

            // A decimal error returns before the exercise check, so the date is only checked for
            // amounts that are valid for the currency.
            var res = DevisesRules.ControlerNbDecimales(transaction.Montant, resultatDevise.Value);
            retour.Merge(res);
            if (!res.IsSuccess)
            {
                return retour;
            }

            // The transaction date must be valid for the financial year of the first credit note's
            // company.
            retour.Merge(fournisseurDonnees.VerifierDateValideSelonExercice(unAvoir.EntrepriseTiersId, transaction.Date));

            return retour;
        }

        /// <summary>
        /// Lookup failures are checked in order (due-date id, due date, credit note, currency), and
        /// the first missing item ends the check. This way the sign and decimal rules only run on
        /// fully loaded data.
        /// </summary>
        private static BusinessResult ControlerAffectation(AffectationAvoir affectation, EcheancePiece echeance, Avoir avoir, Devises.Devise deviseAvoir)
        {
            BusinessResult retour = new BusinessResult();

            if (GuidHelper.IsNullOrEmpty(affectation.EcheancePieceId))
            {
                retour.AddError(BusinessErrorKindsCFGIP.EcheanceObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "EcheanceObligatoire"));
                return retour;
            }

            if (echeance == null)
            {
                retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirEncheanceNonTrouvee, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirEcheanceNonTrouveeFmt", affectation.Montant));
                return retour;
            }

            if (avoir == null)
            {
                retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirAvoirNonTrouve, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirAvoirNonTrouveFmt", affectation.Montant));
                return retour;
            }

            if (deviseAvoir == null)
            {
                retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirDeviseNonTrouvee, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirDeviseNonTrouveeFmt", avoir.DeviseId));
                return retour;
            }

            // This is the header's sign rule applied to each allocation, using its own
            // EstAnnulation flag. A zero amount is accepted only on a cancellation allocation.
            if (affectation.Montant <= decimal.Zero)
            {
                if (!affectation.EstAnnulation)
                {
                    retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirMontantSuperieurZero, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirMontantSuperieurZeroFmt", affectation.Montant));
                }
            }
            else if (affectation.Montant > decimal.Zero)
            {
                if (affectation.EstAnnulation)
                {
                    retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirMontantInferieurZero, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirMontantInferieurZeroFmt", affectation.Montant));
                }
            }

            var res = DevisesRules.ControlerNbDecimales(affectation.Montant, deviseAvoir);
            retour.Merge(res);
            if (!res.IsSuccess)
            {
                return retour;
            }

            return retour;
        }

        /// <summary>
        /// Gives an empty, successful result when there is no original transaction, as when a
        /// transaction is being created.
        /// </summary>
        private static BusinessResult ControlerModification(TransactionAvoir transactionOrigine, TransactionAvoir transactionModifiee)
        {
            var retour = new BusinessResult();

            if (transactionOrigine == null)
            {
                return retour;
            }

            // The modified transaction is required only when there is an original to compare it
            // with.
            Requires.NotNull(transactionModifiee, "transactionModifiee");

            // Le champ Numero est considéré parfois comme l'id de la transaction d'avoir.
            // Il est normal d'avoir des numéros différents si Transaction d'Id (guid) est différent mais autant rajouter ce contrôle pour éviter de mauvaises manipulations.
            if (transactionOrigine.Numero.GetValueOrDefault() != transactionModifiee.Numero.GetValueOrDefault())
            {
                retour.AddError(BusinessErrorKindsCFGIP.TransactionAvoirNumeroModificationInterdite, ApplicationResources.Instance.GetString(FichierErreurResx + "TransactionAvoirNumeroModificationInterdite"));
            }

            return retour;
        }
    }
}
