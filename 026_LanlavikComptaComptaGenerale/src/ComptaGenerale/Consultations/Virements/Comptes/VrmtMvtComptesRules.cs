/*
 * Static rules and helpers for moving accounting movements from an origin account to a destination
 * account. Most methods take facts the caller has already worked out (flags, dates, amounts, piece
 * numbers). Each returns a fresh BusinessResult that holds an error or warning when its rule is
 * broken and nothing otherwise, so a caller can run several checks and merge the results. Some
 * return BusinessResult<bool>, where Value carries an outcome that is separate from any error. The
 * other helpers build an empty entry, work out the amount and side of a transfer, find a matching
 * reconciliation on the destination account, remove duplicates from reconciliation lists before
 * saving, and split entry ids into batches. The only state the methods share is the batch size
 * constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Holds no instance state, so any method can be called on its own and in any order.
    /// </summary>
    public static class VrmtMvtComptesRules
    {
        /// <summary>
        /// Largest number of ids in one batch built by ConstituerLotEcritureId. A list of exactly
        /// 700 ids stays a single batch, while 701 ids give batches of 700 and 1.
        /// </summary>
        private const int tailleMaxLot = 700;

        /// <summary>
        /// Allocates every sub-object and an empty movement list, so callers can fill properties
        /// and add movements without null checks. Only the dossier, exercise and journal are set,
        /// and Id is left as Guid.Empty.
        /// </summary>
        public static Ecriture InitialiserEcriVmtCpt(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            var ecriChargee = new Ecriture();
            ecriChargee.EcritureInfosBase = new EcritureInfosBase();
            ecriChargee.EcritureInfosComplementaire = new EcritureInfosComplementaire();
            ecriChargee.EcritureInfosSaisie = new EcritureInfosSaisie();
            ecriChargee.ListeMouvement = new List<Mouvement>();
            ecriChargee.DossierId = dossierId;
            ecriChargee.Id = Guid.Empty;
            ecriChargee.EcritureInfosBase.ExerciceId = exerciceId;
            ecriChargee.EcritureInfosBase.JournalId = journalId;

            return ecriChargee;
        }

        /// <summary>
        /// Adds an error only when a closing date exists and the typed date is on or before it, so
        /// a null closing date never fails. For example, with a closing date of 31/12 and a typed
        /// date of 31/12, the check adds an error.
        /// </summary>
        public static BusinessResult VerifierExerciceClosDateLibre(DateTime? dateClotureExo, DateTime dateSaisie)
        {
            var oResult = new BusinessResult();

            if (dateClotureExo.HasValue && dateSaisie.IsLessThanOrEqualTo(dateClotureExo))
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.ExerciceClosDateLibre, BusinessErrorResCompta.VirmtMvtSurCpt.ExerciceClosDateLibre, dateSaisie);
            }
                         
            return oResult;
        }

        /// <summary>
        /// Same rule as VerifierExerciceClosDateLibre, but for a generated entry. It compares only
        /// the .Date parts, so the time of day is ignored. The message shows the date, piece number
        /// and amount with 2 decimals, and a null amount is printed as 0.
        /// </summary>
        public static BusinessResult VerifierExerciceClosPrEcriGeneree(DateTime? dateClotureExo, DateTime dateEcriture,
                                                                       String numeroPiece, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (dateClotureExo.HasValue && dateEcriture.Date.ComparesDates(dateClotureExo.Value.Date) <= 0)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.ExerciceClosPrEcri, BusinessErrorResCompta.VirmtMvtSurCpt.ExerciceClosPrEcri, dateEcriture.ToShortDateString(), numeroPiece, montant.GetValueOrDefault().ToStringMontantFormate(2));
            }
            
            return oResult;
        }

        /// <summary>
        /// Fails only when the period state is exactly EtatPeriode.Close, and any other state
        /// passes.
        /// </summary>
        public static BusinessResult VerifierPeriodeSituationClose(Periode periode)
        {
            var oResult = new BusinessResult();

            if (periode.EtatPeriodeId == EtatPeriode.Close)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.ExerciceClosPrEcri, BusinessErrorResCompta.VirmtMvtSurCpt.PeriodeSituationClose);
            }

            return oResult;
        }

        /// <summary>
        /// Value starts true and becomes false only when the distinct classes, per
        /// HasMoreOneElement, number more than one. Repeats of a single class and an empty list
        /// therefore both give true. This check never adds an error.
        /// </summary>
        public static BusinessResult<bool> VerifierListClasseEcriUnique(IEnumerable<ClasseEcriture> listeClasseEcriture)
        {
            var oResult = new BusinessResult<bool>();

            oResult.Value = true;

            if (listeClasseEcriture.Distinct().HasMoreOneElement())
            {
                oResult.Value = false;
            }

            return oResult;
        }

        /// <summary>
        /// Distinct uses the default string equality, which is case- and space-sensitive, so "401"
        /// and "401 " count as two accounts and give false. The result carries no error, only
        /// Value.
        /// </summary>
        public static BusinessResult<bool> VerifierUniciteCompte(IEnumerable<String> listeCompte)
        {
            var oResult = new BusinessResult<bool>();

            if (listeCompte.Distinct().HasMoreOneElement())
            {
                oResult.Value = false;
            }
            else
            {
                oResult.Value = true;
            }

            return oResult;
        }

        /// <summary>
        /// Value is true only when the origin is a TVA account and every later check passes. When
        /// the origin is not a TVA account, it returns false with no error, so the caller must not
        /// read a false Value as a failure. The checks are ordered and only the first failing one
        /// is reported. For example, if the destination is TVA and has several rates, the method
        /// reports CptDestPlusieursTVA and never tests whether the origin has several rates.
        /// </summary>
        public static BusinessResult<bool> VerifierTVACptOriEtDest(bool estCptOrigineTVA, bool possedeXTVACptOrigine, bool estCptOriTVAAutoLiqui,
                                                                   bool estCptDestTVA, bool possedeXTVACptDest, bool estCptDestTVAAutoLiqui)
        {
            var oResult = new BusinessResult<bool>();

            oResult.Value = false;

            if (estCptOrigineTVA)
            {
                if (!estCptDestTVA)
                {
                    oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptTVASurCptNonTVA, BusinessErrorResCompta.VirmtMvtSurCpt.CptTVASurCptNonTVA);                   
                }
                else if (possedeXTVACptDest)
                {
                    oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptDestPlusieursTVA, BusinessErrorResCompta.VirmtMvtSurCpt.CptDestPlusieursTVA);                
                }
                else if (possedeXTVACptOrigine)
                {
                    oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptOriginePlusieursTVA, BusinessErrorResCompta.VirmtMvtSurCpt.CptOriginePlusieursTVA);                 
                }
                else if (estCptOriTVAAutoLiqui | estCptDestTVAAutoLiqui)
                {
                    oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.TVACptAutoLiquidation, BusinessErrorResCompta.VirmtMvtSurCpt.TVACptAutoLiquidation);                                          
                }
                else
                {
                    oResult.Value = true;
                }
            }

            return oResult;
        }

        /// <summary>
        /// Fails only when the account is a third-party account and the movement also has the GC
        /// flag. The account number is included in the message along with the piece, date and
        /// amount.
        /// </summary>
        public static BusinessResult VerifierCptTiersGC(bool estCptTiers, bool estMvtGC,
                                                  string compte, string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();
                        
            if (estCptTiers && estMvtGC)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptTiersGC, BusinessErrorResCompta.VirmtMvtSurCpt.CptTiersGC, compte, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }

        /// <summary>
        /// Fails only when both flags are set. Unlike VerifierCptTiersGC, the message does not
        /// include the account.
        /// </summary>
        public static BusinessResult VerifierCptTiersAvecMVTFA(bool estCompteTiers, bool estMvtMVTFA,
                                                               string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (estCompteTiers && estMvtMVTFA)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptTiersMVTFA, BusinessErrorResCompta.VirmtMvtSurCpt.CptTiersMVTFA, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }

        /// <summary>
        /// All three conditions must hold: a third-party account, an entry with TVA, and a
        /// different RAD. Any one of them being false lets the check pass.
        /// </summary>
        public static BusinessResult VerifierCptTiersEcriTVARadDiff(bool estCptTiers, bool estEcriAvecTVA, bool possedeRadDifferent,
                                                              string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (estCptTiers && estEcriAvecTVA && possedeRadDifferent)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptTiersEcritureTVARadDiff, BusinessErrorResCompta.VirmtMvtSurCpt.CptTiersEcritureTVARadDiff, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }
                
        /// <summary>
        /// Adds warnings rather than errors. When both accounts have a visa, it adds one combined
        /// warning naming both accounts, not two separate warnings.
        /// </summary>
        public static BusinessResult VerifierVisaCptRetire(bool estCptOrigineVise, bool estCptDestVise, string compteOrigine, string compteDest)
        {
            var oResult = new BusinessResult();

            if (estCptOrigineVise && estCptDestVise)
            {
                oResult.AddWarning(BusinessErrorKindsCompta.VirmtMvtSurCpt.VisaCptOriEtDestSuppr, BusinessErrorResCompta.VirmtMvtSurCpt.VisaCptOriEtDestSuppr, compteOrigine, compteDest);
            }
            else if (estCptOrigineVise)
            {
                oResult.AddWarning(BusinessErrorKindsCompta.VirmtMvtSurCpt.VisaCptOrigineSuppr, BusinessErrorResCompta.VirmtMvtSurCpt.VisaCptOrigineSuppr, compteOrigine);               
            }
            else if (estCptDestVise)
            {
                oResult.AddWarning(BusinessErrorKindsCompta.VirmtMvtSurCpt.VisaCptDestSuppr, BusinessErrorResCompta.VirmtMvtSurCpt.VisaCptDestSuppr, compteDest);               
            }

            return oResult;
        }

        /// <summary>
        /// Same three-way pattern as VerifierVisaCptRetire, but it adds errors. Only one error is
        /// produced, and the combined case takes priority over each single case.
        /// </summary>
        public static BusinessResult VerifierCptSupervise(bool estCptOrigineSupervisé, bool estCptDestSupervise,
                                                           string compteOrigine, string compteDest)
        {
            var oResult = new BusinessResult();

            if (estCptOrigineSupervisé && estCptDestSupervise)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptOriEtDestSupervises, BusinessErrorResCompta.VirmtMvtSurCpt.CptOriEtDestSupervises, compteOrigine, compteDest);                
            }
            else if (estCptOrigineSupervisé)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptOrigineSupervise, BusinessErrorResCompta.VirmtMvtSurCpt.CptOrigineSupervise, compteOrigine);                
            }
            else if (estCptDestSupervise)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptDestSupervise, BusinessErrorResCompta.VirmtMvtSurCpt.CptDestSupervise, compteDest);                
            }

            return oResult;
        }

        /// <summary>
        /// Variant that looks only at the destination account, and it adds the same warning kind as
        /// the destination-only case of VerifierVisaCptRetire.
        /// </summary>
        public static BusinessResult VerifierCptDestViseOD(bool estCptDestVise, string compteDest)
        {
            var oResult = new BusinessResult();

            if (estCptDestVise)
            {
                oResult.AddWarning(BusinessErrorKindsCompta.VirmtMvtSurCpt.VisaCptDestSuppr, BusinessErrorResCompta.VirmtMvtSurCpt.VisaCptDestSuppr, compteDest);               
            }

            return oResult;
        }

        /// <summary>
        /// Value is true only when the destination is supervised and the user holds the supervisor
        /// right. An unsupervised destination gives false without an error, so only a supervised
        /// destination without the right is a failure.
        /// </summary>
        public static BusinessResult<bool> VerifierCptDestSuperviseOD(bool estCptDestSupervise, bool possedeDroitSuperviseur, string compteDest)
        {
            var oResult = new BusinessResult<bool>();

            oResult.Value = false;

            if (estCptDestSupervise)
            {
                if (!possedeDroitSuperviseur)
                {
                    oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.CptDestSuperviseSansDroit, BusinessErrorResCompta.VirmtMvtSurCpt.CptDestSuperviseSansDroit, compteDest);                      
                }
                else
                {
                    oResult.Value = true;
                }
            }

            return oResult;
        }
                                                              
        /// <summary>
        /// The error message shows the piece number, the short date and the amount formatted with 2
        /// decimals, with a null amount shown as 0.
        /// </summary>
        public static BusinessResult VerifierEcritureModifiable(bool estModifiable, string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (!estModifiable)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.EcritureNonModifiable, BusinessErrorResCompta.VirmtMvtSurCpt.EcritureNonModifiable, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }

        /// <summary>
        /// Any non-null validation date counts as validated, whatever its value.
        /// </summary>
        public static BusinessResult VerifierEcritureValidee(DateTime? dateValidation, string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (dateValidation != null)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.EcritureValidee, BusinessErrorResCompta.VirmtMvtSurCpt.EcritureValidee, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }

        /// <summary>
        /// Pads the account number to 10 characters with the completion character before testing
        /// the TVA interval, so short account numbers are compared against bounds of the same
        /// length. The error needs all three conditions: the entry is in the TVA declaration, the
        /// padded account is in the interval, and the account id is in the list of accounts with a
        /// TVA rate. The entry's DateCreation must have a value whenever that branch is taken,
        /// because .Value is read there.
        /// </summary>
        public static BusinessResult VerifierEcritureTvaPrCompteTva(EcritureInfosComplementaire ecritureInfoCompl, 
                                                                    Mouvement mvtAVirer, Compte compte, IntervalleCompte intervalleCompteTVA,
                                                                    List<Guid> listeIdCompteAvecTauxTVA)
        {
            var oResult = new BusinessResult();

            string sCompteComplete = CompteRules.CompleterCompte(compte.CompteInfosBase.Compte, CompteRules.CaractereCompletionCompte0, 10);
            
            if (ecritureInfoCompl.EstDansDeclTVA
                 && IntervalleRules.EstDansIntervalle(sCompteComplete, intervalleCompteTVA)
                 && listeIdCompteAvecTauxTVA.Contains(compte.Id))
            {
                // Nulls count as 0, so for a movement filled on one side this is that side's
                // amount. The amount is passed as a raw decimal here, not as a formatted string.
                var montantEcriture = mvtAVirer.MvtInfosBase.MontantDebit.GetValueOrDefault() + mvtAVirer.MvtInfosBase.MontantCredit.GetValueOrDefault();
                oResult.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, 
                                 "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.EcritureTvaAvecCompteTva", 
                                 mvtAVirer.MvtInfosBase.NoPiece,    
                                 ecritureInfoCompl.DateCreation.Value, 
                                 montantEcriture);
            }

            return oResult;
        }
        
        /// <summary>
        /// The message shows the piece number, the short date and the amount formatted with 2
        /// decimals, with a null amount shown as 0.
        /// </summary>
        public static BusinessResult VerifierJournalArrete(bool estJnlArrete, string numeroPiece, DateTime date, decimal? montant)
        {
            var result = new BusinessResult();

            if (estJnlArrete)
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.JournalArrete, BusinessErrorResCompta.VirmtMvtSurCpt.JournalArrete, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return result;
        }

        /// <summary>
        /// Fails when the entry date is on or before the journal's closing date. The error kind
        /// matches VerifierJournalArrete, so both cases report as the same kind.
        /// </summary>
        public static BusinessResult VerifierJournalArreteADateEcri(DateTime dateEcriture, DateTime dateArreteJnl, string numeroPiece, decimal? montant)
        {
            var result = new BusinessResult();

            if (dateEcriture.ComparesDates(dateArreteJnl) <= 0)
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.JournalArrete, BusinessErrorResCompta.VirmtMvtSurCpt.JournalArrete, numeroPiece, dateEcriture.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return result;
        }

        /// <summary>
        /// Used when the date is typed in freely. It fails when that date is on or before the
        /// journal's closing date, and the message shows the closing date rather than the typed
        /// one.
        /// </summary>
        public static BusinessResult VerifierJournalArreteDateLibre(DateTime dateArreteJnl, DateTime dateSaisie)
        {
            var result = new BusinessResult();

            if (dateSaisie.IsLessThanOrEqualTo(dateArreteJnl))
            {
                result.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.JournalArreteDateLibre, BusinessErrorResCompta.VirmtMvtSurCpt.JournalArreteDateLibre, dateArreteJnl.ToShortDateString());
            }

            return result;
        }
        
        /// <summary>
        /// Fails whenever the journal is flagged as an opening-balance journal, with piece, date
        /// and amount in the message.
        /// </summary>
        public static BusinessResult VerifierJournalANouveau(bool estJnlANouveau, string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (estJnlANouveau)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.JournalANouveau, BusinessErrorResCompta.VirmtMvtSurCpt.JournalANouveau, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }
                
        /// <summary>
        /// Fails on any lettered movement, with the same message arguments as the other movement
        /// checks.
        /// </summary>
        public static BusinessResult VerifierMouvementLettre(bool estMvtLettre, string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (estMvtLettre)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.MouvementLettre, BusinessErrorResCompta.VirmtMvtSurCpt.MouvementLettre, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }
                
        /// <summary>
        /// Fails on any pointed movement, with the same message arguments as the other movement
        /// checks.
        /// </summary>
        public static BusinessResult VerifierMouvementPointe(bool estMvtPointe, string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (estMvtPointe)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.MouvementPointe, BusinessErrorResCompta.VirmtMvtSurCpt.MouvementPointe, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }

        /// <summary>
        /// Fails on any locked movement, with the same message arguments as the other movement
        /// checks.
        /// </summary>
        public static BusinessResult VerifierMouvementVerrouille(bool estMvtVerrouille, string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            if (estMvtVerrouille)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.MouvementVerrouille, BusinessErrorResCompta.VirmtMvtSurCpt.MouvementVerrouille, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }

        public static BusinessResult VerifierMouvementTVA(bool estMvtAvecTVA, bool estDsInterv14, bool estAccesZoneTVA, string numeroPiece, DateTime date, decimal? montant)
        {
            var oResult = new BusinessResult();

            // The error is raised when the line carries TVA and is neither in the 14 range nor has
            // access to the TVA zone. A line without TVA therefore always passes this check.
            if (estMvtAvecTVA && !(estDsInterv14 || estAccesZoneTVA))
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.MvtTVASurCptNonTVA, BusinessErrorResCompta.VirmtMvtSurCpt.MvtTVASurCptNonTVA, numeroPiece, date.ToShortDateString(), montant.GetValueOrDefault().ToStringMontantFormate(2));
            }

            return oResult;
        }

        /// <summary>
        /// List.Find returns the first movement whose third-party TVA list is non-null and not
        /// empty, so only one error is reported however many movements match. An empty list gives
        /// no error. The date comes from DatePiece, and the amount is debit plus credit with nulls
        /// as 0, passed unformatted.
        /// </summary>
        public static BusinessResult VerifierTVATiersListeMouvement(List<Mouvement> listeMvt)
        {
            var oResult = new BusinessResult();

            Mouvement mvtWithTVATiers = listeMvt.Find(p => p.ListeTVATiers != null && p.ListeTVATiers.HasElement()); // retoune le premier mvt qui correspond ou null sinon
            if (mvtWithTVATiers != null)
            {
                var montant = mvtWithTVATiers.MvtInfosBase.MontantDebit.GetValueOrDefault() + mvtWithTVATiers.MvtInfosBase.MontantCredit.GetValueOrDefault();
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.MvtTvaTiersVrmtMvtGloba,
                                 BusinessErrorResCompta.VirmtMvtSurCpt.MvtTvaTiersVrmtMvtGloba,
                                 mvtWithTVATiers.MvtInfosBase.NoPiece,
                                 mvtWithTVATiers.MvtInfosBase.DatePiece.ToShortDateString(),
                                 montant);
            }

            return oResult;
        }

        /// <summary>
        /// Negative direction: the amount is negated and the side stays the movement's own side,
        /// with debit checked before credit. Positive direction: the amount keeps its sign and the
        /// side is flipped, with credit checked before debit. If both amounts are null, the result
        /// is 0 on the Debit side. Example: positive, debit 100 and credit null gives 100 on
        /// Credit; negative, debit 100 gives -100 on Debit.
        /// </summary>
        public static void DeterminerMontantEtSensVirement(SensMontantVirMvtsOD sensVirement,
                                                           decimal? montantDebitMvt, decimal? montanCreditMvt,
                                                           out decimal montant, out SensMontant sensMontant)
        {
            montant = 0;
            sensMontant = SensMontant.Debit;

            //sens de virement négatif
            if (sensVirement.Equals(SensMontantVirMvtsOD.Negatif))
            {
                if (montantDebitMvt != null)
                {
                    montant = -montantDebitMvt.GetValueOrDefault();
                    sensMontant = SensMontant.Debit;
                }
                else if (montanCreditMvt != null)
                {
                    montant = -montanCreditMvt.GetValueOrDefault();
                    sensMontant = SensMontant.Credit;
                }
            }
            else //sens de virement positif
            {
                if (montanCreditMvt != null)
                {
                    montant = montanCreditMvt.GetValueOrDefault();
                    sensMontant = SensMontant.Debit;
                }
                else if (montantDebitMvt != null)
                {
                    montant = montantDebitMvt.GetValueOrDefault();
                    sensMontant = SensMontant.Credit;
                }
            }
        }

        /// <summary>
        /// Fails whenever the period is flagged as visaed. The message has no parameters.
        /// </summary>
        public static BusinessResult VerifierPeriodeVisee(bool estVisee)
        {
            var oResult = new BusinessResult();
            if (estVisee)
            {
                oResult.AddError(BusinessErrorKindsCompta.VirmtMvtSurCpt.PeriodeVisee, BusinessErrorResCompta.VirmtMvtSurCpt.PeriodeVisee);
            }

            return oResult;
        }


        /// <summary>
        /// Scans the values in a linear search for a reconciliation on the destination account with
        /// the same date (date part only, with a null date treated as DateTime.MinValue) and the
        /// same TVA flag. It returns the first match in the dictionary's enumeration order, or null
        /// when nothing matches or the dictionary is null or empty.
        /// </summary>
        public static Rapprochement DonnerRapprochementEquivalentSurCptDest(Dictionary<Guid, Rapprochement> dicoRapprochementCptDest,
                                                                            Guid compteDestId,
                                                                            Rapprochement rappro)
        {
            if (!dicoRapprochementCptDest.IsNullOrEmpty())
            {
                foreach (Rapprochement rapproDest in dicoRapprochementCptDest.Values)
                {
                    if (rapproDest.CompteId.IsEqual(compteDestId))
                    {
                        if (DateTime.Equals(rapproDest.DateRapprochement.GetValueOrDefault().Date, rappro.DateRapprochement.GetValueOrDefault().Date)
                            && rapproDest.EstRapprochementTVA == rappro.EstRapprochementTVA)
                        {
                            return rapproDest;
                        }
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Replaces the three caller lists with new lists. Each new list is deduplicated by Id,
        /// keeping the first occurrence. Any Id that is also queued for deletion is removed from
        /// the modify list. The create list is not compared with the other two.
        /// </summary>
        public static void TraiterListesRapprochementAvantEnregistrement(ref List<Rapprochement> listeACreer,
                                                                          ref List<Rapprochement> listeAModifier,
                                                                          ref List<Rapprochement> listeASupprimer)
        {

            var dicoRapproACreer = ValoriserDictionnaireRapprochementAEnregistrer(listeACreer);
            var dicoRapproAModifier = ValoriserDictionnaireRapprochementAEnregistrer(listeAModifier);
            var dicoRapproASupprimer = ValoriserDictionnaireRapprochementAEnregistrer(listeASupprimer);

            // Must run after the three dictionaries are built and before the lists are rebuilt
            // from them, otherwise the modify list would keep items that are also being deleted.
            TraiterDictionnaireRapprochement(dicoRapproAModifier, dicoRapproASupprimer);

            listeACreer = dicoRapproACreer.Values.ToList();
            listeAModifier = dicoRapproAModifier.Values.ToList();
            listeASupprimer = dicoRapproASupprimer.Values.ToList();
        }

        /// <summary>
        /// The query is deferred and enumerates the keys of the delete dictionary while removing
        /// entries from the modify dictionary. Because these are two different dictionaries, the
        /// collection being enumerated is never changed during the loop.
        /// </summary>
        private static void TraiterDictionnaireRapprochement(Dictionary<Guid, Rapprochement> dicoRapproAModifier,
                                                            Dictionary<Guid, Rapprochement> dicoRapproASupprimer)
        {
            var listKeysRapproAModifierPresentAuSupprimer = from rapproId in dicoRapproASupprimer.Keys
                                                            where dicoRapproAModifier.ContainsKey(rapproId)
                                                            select rapproId;

            foreach (Guid keyRappro in listKeysRapproAModifierPresentAuSupprimer)
            {
                dicoRapproAModifier.Remove(keyRappro);
            }
        }

        /// <summary>
        /// Keys the entries by Id, and later duplicates of an Id are ignored, so the first instance
        /// in list order is the one kept.
        /// </summary>
        private static Dictionary<Guid, Rapprochement> ValoriserDictionnaireRapprochementAEnregistrer(List<Rapprochement> listeRapprochement)
        {
            var dicoNouveauRappro = new Dictionary<Guid, Rapprochement>();

            foreach (Rapprochement rappro in listeRapprochement)
            {
                if (!dicoNouveauRappro.ContainsKey(rappro.Id))
                {
                    dicoNouveauRappro.Add(rappro.Id, rappro);
                }
            }

            return dicoNouveauRappro;
        }

        /// <summary>
        /// A null or empty input gives an empty outer list. Up to 700 ids are returned as one batch
        /// that is the input list instance itself. Longer lists are cut every 700 indexes: for 1500
        /// ids, a new batch starts at indexes 700 and 1400, giving batches of 700, 700 and 100.
        /// </summary>
        public static List<List<Guid>> ConstituerLotEcritureId(List<Guid> listeEcritureId)
        {
            var result = new List<List<Guid>>();

            if (!listeEcritureId.IsNullOrEmpty())
            {
                int nbEcriGuid = listeEcritureId.Count;
                if (nbEcriGuid <= tailleMaxLot)
                {
                    result.Add(listeEcritureId);
                }
                else
                {
                    List<Guid> listeAEnvoyer = null;
                    for (int i = 0; i < nbEcriGuid; i++)
                    {
                        if (i == 0)
                        {
                            listeAEnvoyer = new List<Guid>();
                        }
                        else if (i % tailleMaxLot == 0)
                        {
                            result.Add(listeAEnvoyer);
                            listeAEnvoyer = new List<Guid>();
                        }

                        listeAEnvoyer.Add(listeEcritureId[i]);

                    }
                    // After the loop there are always more than 700 items, so the last batch is
                    // never empty here. This guard only keeps an empty batch from being added.
                    if (listeAEnvoyer.Count > 0)
                    {
                        result.Add(listeAEnvoyer);
                    }
                }
            }
            return result;
        }




    }
}
