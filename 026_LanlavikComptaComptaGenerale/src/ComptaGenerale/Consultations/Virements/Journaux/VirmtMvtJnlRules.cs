using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    public static class VirmtMvtJnlRules
    {
        /// <summary>
        /// Vérifier que la liste des journaux soient unique.
        /// </summary>
        /// <param name="listeJournal">Liste des journaux.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierListeJournaux(IEnumerable<string> listeJournal)
        {
            BusinessResult result = new BusinessResult();

            // Fails when the list holds two or more distinct values; duplicates of the same
            // journal do not count. An empty list passes.
            if (listeJournal.Distinct().HasMoreOneElement())
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.JournalNonUnique, BusinessErrorResCompta.VirmtMvtSurJnl.JournalNonUnique);
            }

            return result;
        }

        /// <summary>
        /// Vérifier que l'id du journal soit égal à la ref.
        /// Dans le cas contraire il y a des journaux sur la sélection
        /// </summary>
        /// <param name="journalIdEcri">journal id de l'écriture.</param>
        /// <param name="idJournalRef">id du journal de référence.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierJournal(Guid journalIdEcri, Guid idJournalRef)
        {
            BusinessResult result = new BusinessResult();
            // Uses the same error as the list check, so a caller sees one message whether the
            // mismatch comes from the list or from a single entry.
            if (!journalIdEcri.IsEqual(idJournalRef))
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.JournalNonUnique, BusinessErrorResCompta.VirmtMvtSurJnl.JournalNonUnique);
            }

            return result;
        }

        /// <summary>
        /// Vérifier que la journal original ne soit pas arreté date d'écriture.
        /// </summary>
        /// <param name="dtClotureJnl">Date de clôture du journal original.</param>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierJnlOrigArreteDtEcri(DateTime dtClotureJnl, Ecriture ecriture)
        {
            // DatePiece.Value below throws if the entry has no date. Only a missing
            // EcritureInfosBase is turned into an ArgumentException here.
            if (ecriture.EcritureInfosBase == null)
            {
                throw new ArgumentException("ecriture.EcritureInfosBase non trouvé");
            }

            // The amount shown in the error is debit plus credit, with a missing side counted as
            // zero. For example, debit 150 and credit null are shown as 150.
            return VerifierJnlArreteDtEcri(dtClotureJnl, ecriture.EcritureInfosBase.DatePiece.Value, BusinessErrorKindsCompta.VirmtMvtSurJnl.VirmtImpOrigJnlArrete, BusinessErrorResCompta.VirmtMvtSurJnl.VirmtImpOrigJnlArrete,
                ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
        }

        /// <summary>
        /// Vérifier que la journal destination ne soit pas arreté date d'écriture.
        /// </summary>
        /// <param name="dtClotureJnl">Date de clôture du journal destination.</param>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierJnlDestArreteDtEcri(DateTime dtClotureJnl, Ecriture ecriture)
        {
            if (ecriture.EcritureInfosBase == null)
            {
                throw new ArgumentException("ecriture.EcritureInfosBase non trouvé");
            }

            return VerifierJnlArreteDtEcri(dtClotureJnl, ecriture.EcritureInfosBase.DatePiece.Value, BusinessErrorKindsCompta.VirmtMvtSurJnl.VrmtImpDestJnlArrete, BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpDestJnlArrete,
                ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
        }

        /// <summary>
        /// Vérifier que l'écriture soit modifiable.
        /// </summary>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierEcritureModifiable(Ecriture ecriture)
        {
            BusinessResult result = new BusinessResult();

            if (ecriture.EcritureInfosBase == null)
            {
                throw new ArgumentException("ecriture.EcritureInfosBase non trouvé");
            }

            // Only EcritureInfosBase is checked above, so a null EcritureInfosComplementaire
            // throws NullReferenceException here rather than ArgumentException.
            if (!ecriture.EcritureInfosComplementaire.EstModifiable)
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.VrmtImpEcriNonModif, BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpEcriNonModif,
                    ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
            }

            return result;
        }

        /// <summary>
        /// Vérifier que l'écriture soit pas validee.
        /// </summary>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierEcritureValidee(Ecriture ecriture)
        {
            BusinessResult result = new BusinessResult();

            if (ecriture.EcritureInfosBase == null)
            {
                throw new ArgumentException("ecriture.EcritureInfosBase non trouvé");
            }

            // Any validation date, whatever its value, blocks the move.
            if (ecriture.EcritureInfosComplementaire.DateValidation != null)
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.VrmtImpEcriValidee, BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpEcriValidee,
                    ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
            }

            return result;
        }

        /// <summary>
        /// Vérifier que la provenance de l'écriture ne soit pas grand-central.
        /// </summary>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierEcritureProvGC(Ecriture ecriture)
        {
            BusinessResult result = new BusinessResult();

            if (ecriture.EcritureInfosBase == null)
            {
                throw new ArgumentException("ecriture.EcritureInfosBase non trouvé");
            }

            if (ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.GrandCentral)
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.VrmtImpEcriGC, BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpEcriGC,
                    ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
            }

            return result;
        }

        /// <summary>
        /// Vérifier qu'un journal source et destination ne soit pas un journal de mensualisation.
        /// </summary>
        /// <param name="source">journal source.</param>
        /// <param name="dest">journal de destination.</param>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VefifierJournauxMensualisation(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal source, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal dest, Ecriture ecriture)
        {
            BusinessResult result = new BusinessResult();

            if (ecriture.EcritureInfosBase == null)
            {
                throw new ArgumentException("ecriture.EcritureInfosBase non trouvé");
            }

            // Cas 1 : le journal Source est mensuel mais pas le journal de destination
            if (source.EstMensuel && !dest.EstMensuel)
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.VrmtImpJnlMensNnMens, BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpJnlMensNnMens,
                    ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
            }

            // Cas 2 : le journal Source n'est pas mensuel mais le journal de destination l'est
            if (!source.EstMensuel && dest.EstMensuel && ecriture.EcritureInfosBase.ProvenanceEcriture != ProvenanceEcriture.Mensualisation)
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.VrmtImpJnlNnMensMens, BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpJnlNnMensMens,
                    ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
            }
            return result;
        }

        /// <summary>
        /// vérifier que l'écriture est dans la déclaration de TVA
        /// </summary>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VefifierEcritureDeclTVA(Ecriture ecriture)
        {
            BusinessResult result = new BusinessResult();

            // This check is on EcritureInfosComplementaire, unlike the other rules, because it is
            // the only part read before the error is built.
            if (ecriture.EcritureInfosComplementaire == null)
            {
                throw new ArgumentException("ecriture.EcritureInfosComplementaire non trouvé");
            }

            if (ecriture.EcritureInfosComplementaire.EstDansDeclTVA)
            {
                // Uses the generic incorrect-data kind. The message carries only the number and
                // the date, with no amount.
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpEcriDeclTVA,
                   ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString());
            }

            return result;
        }

        /// <summary>
        /// Verifier que le journal n'est pas arrete.
        /// </summary>
        /// <param name="dtClotureJnl">parametre.</param>
        /// <param name="dtEcri">parametre.</param>
        /// <param name="errorKind">Code erreur.</param>
        /// <param name="messageId">Message id.</param>
        /// <param name="messageArgs">arguments du message.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        private static BusinessResult VerifierJnlArreteDtEcri(DateTime dtClotureJnl, DateTime dtEcri, int errorKind, string messageId, params object[] messageArgs)
        {
            // Shared by the source and destination checks; they differ only in the error kind and
            // message passed in.
            BusinessResult result = new BusinessResult();
            // Cas 1 : Date d'écriture <= date arrêté du journal origine
            if (dtEcri.IsLessThanOrEqualTo(dtClotureJnl))
            {
                result.AddError(errorKind, messageId, messageArgs);
            }
            return result;
        }

        /// <summary>
        /// Vérifier que le type du journal destination.
        /// </summary>
        /// <param name="typeJnlSource">Type du journal source.</param>
        /// <param name="typeJnlDest">Type du journal destination.</param>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <param name="periodeSitu">périodes de situation.</param>
        /// <param name="moduleAppelant">module appelant.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierTypeJnlDest(TypeJournal typeJnlSource, TypeJournal typeJnlDest, Ecriture ecriture, Periode periodeSitu, ModuleAppelant moduleAppelant)
        {
            BusinessResult result = new BusinessResult();
            // Every check here applies only when the destination is a situation journal. Any other
            // destination type always succeeds.
            if (typeJnlDest == TypeJournal.Situation)
            {
                // A null period, meaning no situation period was found for the date, is reported
                // the same way as a period that is not a situation period.
                if (periodeSitu == null || !periodeSitu.EstSituation)
                {
                    result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.VirmtImpDtEcriDtSitu, BusinessErrorResCompta.VirmtMvtSurJnl.VirmtImpDtEcriDtSitu,
                               ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
                }
                else if (periodeSitu.EtatPeriodeId == EtatPeriode.Close)
                {
                    // FS#4712 : on autorise la copie du journal d'ecriture vers position pour le MWC
                    if (!moduleAppelant.Equals(ModuleAppelant.MWC))
                    {
                        // The closed period's end date is the only message argument; the entry's
                        // number, date and amount are not included.
                        result.AddError(BusinessErrorKindsCompta.VirmtMvt.VrmtImpSituClose, BusinessErrorResCompta.VirmtMvt.VrmtImpSituClose, periodeSitu.DtFin);
                    }
                }
                else
                {
                    // In an open or to-be-closed situation period, the entry date and every
                    // movement date must equal the period end date. A single movement dated
                    // differently is enough to reject the whole entry.
                    if (!periodeSitu.DtFin.Equals(ecriture.EcritureInfosBase.DatePiece) || ecriture.ListeMouvement.Exists(m => !periodeSitu.DtFin.Equals(m.MvtInfosBase.DatePiece)))
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.VirmtMvtSurJnlErrors.VrmtImpDateSituationFmt"),
                            ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString());
                    }
                }

                // Only a move from a non-situation journal into a situation journal is refused for
                // extourne entries. A situation-to-situation move keeps them.
                if (!typeJnlSource.Equals(TypeJournal.Situation))
                {
                    if (ecriture.EcritureInfosBase.ProvenanceEcriture.Equals(ProvenanceEcriture.EcritureDExtourne))
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.VirmtMvtSurJnlErrors.VrmtImpEcriExtourne"));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Permet d'obtenir la période de situation concernée par la date passée en paramètre.
        /// En priorité la période de situation à clore.
        /// </summary>
        /// <param name="dt">parametre.</param>
        /// <param name="dicoExercice">parametre.</param>
        /// <param name="listePeriode">parametre.</param>
        /// <returns>Période.</returns>
        public static Periode ObtenirPeriodeSituDate(DateTime dt, Dictionary<Guid, Exercice> dicoExercice, IEnumerable<Periode> listePeriode)
        {
            Periode situACloreResult = null;
            Periode situOuvertesResult = null;

            Exercice exercice = null;

            bool situACloreResultFound = false;
            bool situOuvertesResultFound = false;

            foreach (Periode periode in listePeriode)
            {
                // Throws KeyNotFoundException if a period's ExerciceId is not a key in
                // dicoExercice, so the dictionary must cover every fiscal year referenced by
                // listePeriode.
                exercice = dicoExercice[periode.ExerciceId];

                // Only periods that are marked as situation periods count. The lower bound is the
                // start of the period's fiscal year, not the period's own start, so a date matches
                // every situation period of its year that ends on or after it. For example, a date
                // in March matches both a March and a June situation period of the same year.
                if (dt.IsGreaterThanOrEqualTo(exercice.DtDeb) && dt.IsLessThanOrEqualTo(periode.DtFin) && periode.EstSituation)
                {
                    // Any state other than AClore, including Close, is kept as the fallback.
                    // Because each match overwrites the previous one, the result is the last
                    // matching period in list order, not the earliest one.
                    if (periode.EtatPeriodeId == EtatPeriode.Ouverte)
                    {
                        situACloreResult = periode;
                        situACloreResultFound = true;
                    }
                    else
                    {
                        situOuvertesResult = periode;
                        situOuvertesResultFound = true;
                    }

                    // Stops at the first point where both kinds have been seen. From then on,
                    // later periods in the list can no longer replace either result.
                    if (situACloreResultFound && situOuvertesResultFound)
                    {
                        break;
                    }
                }
            }

            // A situation period to be closed wins over any other matching situation period. Null
            // is returned when nothing matches or the list is empty.
            if (situACloreResult != null)
            {
                return situACloreResult;
            }

            if (situOuvertesResult != null)
            {
                return situOuvertesResult;
            }

            return null;
        }

        /// <summary>
        /// Vérifier la date de dernière modification.
        /// </summary>
        /// <param name="ecriture">Ecriture traité.</param>
        /// <param name="dtDerModifRef">date de dernière modif de la référence.</param>
        /// <returns>Si pas d'erreur le BusinessResult aura son propriété IsSuccess à true.</returns>
        public static BusinessResult VerifierDtDerModif(Ecriture ecriture, DateTime? dtDerModifRef)
        {
            BusinessResult result = new BusinessResult();
            // Treats the entry as changed since it was read if exactly one of the two dates is
            // null, or if both are set and differ. Two null dates count as unchanged.
            if ((ecriture.EcritureInfosComplementaire.DateDerniereModif == null) != (dtDerModifRef == null) ||
                (ecriture.EcritureInfosComplementaire.DateDerniereModif != null && dtDerModifRef != null &&
                    !ecriture.EcritureInfosComplementaire.DateDerniereModif.Value.IsEqualTo(dtDerModifRef.Value)))
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurJnl.VrmtImpEcriChg, BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpEcriChg,
                    ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.DatePiece.ToShortDateString(), (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault(0) + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault(0)).ToStringMontantFormate());
            }

            return result;
        }
    }
}
