using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Règles statiques de calcul de TVA.
    /// </summary>
    public static class CalculTVARules
    {
        /// <summary>
        /// Calcul du montant HT à partir du montant TTC.
        /// </summary>
        /// <param name="tauxTva">taux TVA</param>
        /// <param name="mtTtcDebit">Montant TTC au débit</param>
        /// <param name="mtTtcCredit">Montant TTC au crédit</param>
        /// <param name="mtAutreDebit">Montant autre au débit</param>
        /// <param name="mtAutreCredit">Montant autre au credit</param>
        /// <param name="nombreDecimalesArrondiMontant">Nombre de décimales de l'arrondi</param>
        /// <param name="mtHtDebit">Montant HT au débit</param>
        /// <param name="mtHtCredit">Montant HT au crédit</param>
        /// <param name="mtTvaDebit">Montant TVA au débit</param>
        /// <param name="mtTvaCredit">Montant TVA au crédit</param>
        public static void CalculerMontantsHtTva(decimal? tauxTva
                                                , decimal? mtTtcDebit
                                                , decimal? mtTtcCredit
                                                , decimal? mtAutreDebit
                                                , decimal? mtAutreCredit
                                                , short nombreDecimalesArrondiMontant
                                                , out decimal? mtHtDebit
                                                , out decimal? mtHtCredit
                                                , out decimal? mtTvaDebit
                                                , out decimal? mtTvaCredit)
        {
            mtHtDebit = null;
            mtHtCredit = null;
            mtTvaDebit = null;
            mtTvaCredit = null;
            if (mtTtcDebit.HasValue || mtTtcCredit.HasValue || mtAutreDebit.HasValue || mtAutreCredit.HasValue)
            {
                decimal? mtTtc = null;

                // Debit and credit, both TTC and other, are netted into a single signed amount
                // where positive means debit. Null counts as zero. Example: TTC debit 150, TTC
                // credit 30, other debit 0, other credit 20 gives 100.
                decimal debitTTC = (mtTtcDebit.GetValueOrDefault() - mtTtcCredit.GetValueOrDefault()) + mtAutreDebit.GetValueOrDefault() - mtAutreCredit.GetValueOrDefault();

                // A zero net leaves both sides null, so all outputs stay null.
                if (debitTTC > 0)
                {
                    mtTtc = debitTTC;
                }
                decimal? crTTC = null;

                if (debitTTC < 0)
                {
                    // A credit balance is passed on as a positive amount.
                    crTTC = System.Math.Abs(debitTTC);

                }

                // A null rate becomes 0, in which case HT equals TTC and VAT is 0.
                CalculerMontantsHtTva(tauxTva.GetValueOrDefault(), mtTtc, crTTC, nombreDecimalesArrondiMontant, out mtHtDebit, out mtHtCredit, out mtTvaDebit, out mtTvaCredit);
            }
        }
        /// <summary>
        /// Calcul du montant HT à partir du montant TTC.
        /// </summary>
        /// <param name="tauxTva">Taux</param>
        /// <param name="mtTtcDebit">Montant TTC au débit</param>
        /// <param name="mtTtcCredit">Montant TTC au crédit</param>
        /// <param name="NombreDecimalesArrondiMontant">Nombre de décimales de l'arrondi</param>
        /// <param name="mtHtDebit">Montant HT au débit</param>
        /// <param name="mtHtCredit">Montant HT au crédit</param>
        /// <param name="mtTvaDebit">Montant TVA au débit</param>
        /// <param name="mtTvaCredit">Montant TVA au crédit</param>
        public static void CalculerMontantHTTVA(decimal? tauxTva
                                                , decimal? mtTtcDebit
                                                , decimal? mtTtcCredit
                                                , short NombreDecimalesArrondiMontant
                                                , out decimal? mtHtDebit
                                                , out decimal? mtHtCredit
                                                , out decimal? mtTvaDebit
                                                , out decimal? mtTvaCredit)
        {
            mtHtDebit = null;
            mtHtCredit = null;
            mtTvaDebit = null;
            mtTvaCredit = null;
            // When both sides are null, all outputs stay null. The debit and credit sides are
            // computed independently, without netting.
            if (mtTtcDebit.HasValue || mtTtcCredit.HasValue)
            {
                CalculerMontantsHtTva(tauxTva.GetValueOrDefault(), mtTtcDebit, mtTtcCredit, NombreDecimalesArrondiMontant, out mtHtDebit, out mtHtCredit, out mtTvaDebit, out mtTvaCredit);
            }
        }

        /// <summary>
        /// Calcul du montant HT à partir du montant TTC.
        /// </summary>
        /// <param name="tauxTva">taux TVA</param>
        /// <param name="mtTtcDebit">Montant TTC au débit</param>
        /// <param name="mtTtcCredit">Montant TTC au crédit</param>
        /// <param name="nombreDecimalesArrondiMontant">Nombre de décimales de l'arrondi</param>
        /// <param name="mtHtDebit">Montant HT au débit</param>
        /// <param name="mtHtCredit">Montant HT au crédit</param>
        /// <param name="mtTvaDebit">Montant TVA au débit</param>
        /// <param name="mtTvaCredit">Montant TVA au crédit</param>
        public static void CalculerMontantsHtTva(decimal tauxTva
                                                 , decimal? mtTtcDebit
                                                 , decimal? mtTtcCredit
                                                 , short nombreDecimalesArrondiMontant
                                                 , out decimal? mtHtDebit
                                                 , out decimal? mtHtCredit
                                                 , out decimal? mtTvaDebit
                                                 , out decimal? mtTvaCredit)
        {
            mtHtDebit = null;
            mtHtCredit = null;
            mtTvaDebit = null;
            mtTvaCredit = null;
            if (mtTtcDebit.HasValue)
            {
                // The sides are swapped: a TTC debit gives HT and VAT credits, and a TTC credit
                // gives HT and VAT debits.
                mtHtCredit = CalculerMontantHt(mtTtcDebit.Value, tauxTva, nombreDecimalesArrondiMontant);
                // VAT is taken as TTC minus the rounded HT, so HT plus VAT always equals TTC after
                // rounding. Example: 120 at 20% gives HT 100.00 and VAT 20.00.
                mtTvaCredit = CalculerMontantTVADepuisMontantTTC(mtTtcDebit.Value, mtHtCredit.GetValueOrDefault(), nombreDecimalesArrondiMontant);
            }
            if (mtTtcCredit.HasValue)
            {
                mtHtDebit = CalculerMontantHt(mtTtcCredit.Value, tauxTva, nombreDecimalesArrondiMontant);
                mtTvaDebit = CalculerMontantTVADepuisMontantTTC(mtTtcCredit.Value, mtHtDebit.GetValueOrDefault(), nombreDecimalesArrondiMontant);
            }
        }

        public static decimal CalculerMontantHt(decimal mtBaseTTC, decimal tauxTva)
        {
            // The rate is a percentage. Example: 120 / (1 + 20/100) = 100. A rate of -100 divides
            // by zero.
            return mtBaseTTC / (1 + (tauxTva / 100));
        }


        public static decimal CalculerMontantHt(decimal mtBaseTTC, decimal tauxTva, short NombreDecimalesArrondiMontant)
        {
            return CalculerMontantHt(mtBaseTTC, tauxTva).ArrondirMontant(NombreDecimalesArrondiMontant);
        }

        public static decimal CalculerEcart(decimal montantTVA, decimal montantCalcule)
        {
            // The gap is positive when the booked VAT exceeds the computed one.
            return montantTVA - montantCalcule;
        }

        public static decimal? CalculerEcart(decimal? montantTVA, decimal? montantCalcule)
        {
            if (!(montantTVA.HasValue && montantCalcule.HasValue))
            {
                return null;
            }
            return CalculerEcart(montantTVA.Value, montantCalcule.Value);
        }

        public static decimal? CalculerMontantTVA(decimal? montantHT, decimal? taux)
        {
            if (!(montantHT.HasValue && taux.HasValue))
            {
                return null;
            }
            return CalculerMontantTVA(montantHT.Value, taux.Value);
        }
        public static decimal CalculerMontantTVA(decimal montantHT, decimal taux)
        {
            // Example: an HT of 250 at a rate of 5.5 gives 13.75.
            return montantHT * taux / 100;
        }


        public static decimal CalculerMontantTVA(decimal montantHT, decimal taux, short nombreDecimalesArrondiMontant)
        {
            return CalculerMontantTVA(montantHT, taux).ArrondirMontant(nombreDecimalesArrondiMontant);
        }

        public static decimal? CalculerMontantTVA(decimal? montantHT, decimal? taux, short nombreDecimalesArrondiMontant)
        {
            if (!(montantHT.HasValue && taux.HasValue))
            {
                return null;
            }
            return CalculerMontantTVA(montantHT.Value, taux.Value, nombreDecimalesArrondiMontant);
        }

        public static decimal CalculerMontantTVADepuisMontantTTC(decimal montantTTC, decimal montantHT, short nombreDecimalesArrondiMontant)
        {
            return (montantTTC - montantHT).ArrondirMontant(nombreDecimalesArrondiMontant);
        }

        public static decimal CalculerTaux(decimal montantTVA, decimal montantHT)
        {
            if (montantHT != 0)
            {
                // Example: a VAT of 20 on an HT of 100 gives 20. An HT of zero returns 0 instead
                // of throwing.
                return montantTVA / montantHT * 100;
            }
            return 0.0M;
        }

        public static decimal? CalculerTaux(decimal? montantTVA, decimal? montantHT)
        {
            // Unlike the non-nullable overload, a zero HT returns null here rather than 0.
            if (!(montantTVA.HasValue && montantHT.HasValue && montantHT.Value != 0.0M))
            {
                return null;
            }
            return CalculerTaux(montantTVA.Value, montantHT.Value);
        }

        public static decimal CalculerTaux(decimal montantTVA, decimal montantHT, short nombreDecimalesArrondiMontant)
        {
            return CalculerTaux(montantTVA, montantHT).ArrondirMontant(nombreDecimalesArrondiMontant);
        }

        /// <summary>
        /// The entry is balanced when the HT and VAT details net to the exact opposite of the
        /// header's TTC and other amounts. Nulls count as zero, and the comparison is exact with no
        /// tolerance.
        /// </summary>
        public static bool EstEquilibreRepartitionTvaTiers(DeclarationTVATiersMvt declarationTVATiersMvt)
        {
            decimal mtBaseNTimbre = 0.0M;
            decimal mtTvaNTimbre = 0.0M;
            foreach (DeclarationTVATiersDetail Obj in declarationTVATiersMvt.ListeTVATiersDetail)
            {
                mtBaseNTimbre += (Obj.MontantHTDebit.GetValueOrDefault() - Obj.MontantHTCredit.GetValueOrDefault());
                mtTvaNTimbre += (Obj.MontantTVADebit.GetValueOrDefault() - Obj.MontantTVACredit.GetValueOrDefault());
            }

            decimal mtAutreDetailTvaTimbre = (declarationTVATiersMvt.MontantAutreDebit.GetValueOrDefault() - declarationTVATiersMvt.MontantAutreCredit.GetValueOrDefault());
            decimal mtTtcDetailTvaTimbre = (declarationTVATiersMvt.MontantTTCDebit.GetValueOrDefault() - declarationTVATiersMvt.MontantTTCCredit.GetValueOrDefault());

            return ((mtBaseNTimbre + mtTvaNTimbre + mtAutreDetailTvaTimbre + mtTtcDetailTvaTimbre) == 0.0M);
        }

        /// <summary>
        /// Calcule le montant selon le débit, le crédit et le type taxe pour faire un solde entre les deux montants.
        /// </summary>
        /// <param name="mtDebit">Montant au débit en devise. </param>
        /// <param name="mtCredit">Montant au crédit en devise. </param>
        /// <param name="typeCodeTva">the type code tva</param>
        /// <returns>Le montant selon le débit, le crédit et le type taxe.</returns>
        public static decimal? CalculerSoldeSelonTypeCodeTva(decimal? mtDebit, decimal? mtCredit, TypeCodeTVA? typeCodeTva)
        {
            // Null is returned only when the type is missing or both amounts are null. A single
            // null amount counts as zero.
            if (!typeCodeTva.HasValue || (!mtDebit.HasValue && !mtCredit.HasValue))
            {
                return null;
            }
            switch (typeCodeTva.Value)
            {
                case Enumerations.TypeCodeTVA.Ventes:
                    // For this type the credit counts as positive. For Achats and Immobilisations the
                    // debit counts as positive.
                    return (mtCredit ?? 0.0M) - (mtDebit ?? 0.0M);
                case Enumerations.TypeCodeTVA.Achats:
                case Enumerations.TypeCodeTVA.Immobilisations:
                    return (mtDebit ?? 0.0M) - (mtCredit ?? 0.0M);
                default:
                    // Any other enum value throws.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Calcule le montant selon le débit, le crédit et le type de solde pour faire un solde entre les deux montants.
        /// </summary>
        /// <param name="montantCredit">Montant au crédit en devise. </param>
        /// <param name="montantDebit">Montant au débit en devise. </param>
        /// <param name="sens">the sens</param>
        /// <returns>Le montant selon le débit, le crédit et le type de solde.</returns>
        public static decimal? CalculerSoldeMontant(decimal? montantCredit, decimal? montantDebit, TypeSolde sens)
        {
            // Any direction other than tsCredit gives the debit-positive balance.
            if (sens == TypeSolde.Credit)
            {
                return (montantCredit ?? 0.0M) - (montantDebit ?? 0.0M);
            }

            return (montantDebit ?? 0.0M) - (montantCredit ?? 0.0M);
        }

        
        /// <summary>
        /// Arrondit le montant selon le type d'arrondi en vigueur
        /// </summary>
        /// <param name="arrondi"></param>
        /// <param name="montant"></param>
        /// <returns></returns>
        public static decimal ArrondirMontantTVAFormulaire(TypeArrondi arrondi, decimal? montant)
        {
            // A null amount, or an unlisted rounding type, yields 0.
            decimal mtArrondi = 0;
            if (montant != null)
            {
                switch (arrondi)
                {
                    case TypeArrondi.PlafondLePlusProche:
                        // Rounds to whole units. Example: 12.3 becomes 13 with Ceiling, 12 with
                        // Floor and 12 with Nearest.
                        mtArrondi = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundUp, montant.Value, 0);
                        break;
                    case TypeArrondi.PlancherLePlusProche:
                        mtArrondi = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundDown, montant.Value, 0);
                        break;
                    case TypeArrondi.LePlusProche:
                        mtArrondi = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, montant.Value, 0);
                        break;
                    case TypeArrondi.AucunArrondi:
                        mtArrondi = montant.Value;
                        break;
                }
            }

            return mtArrondi;
        }

        /// <summary>
        /// Calcul du montant TVA : Montant = {(HTCredit - HTDébit) * Taux} / 100
        /// </summary>
        /// <param name="montantHTCredit"></param>
        /// <param name="montantHTDebit"></param>
        /// <param name="taux"></param>
        /// <returns></returns>
        public static decimal? CalculerMontantTVAFormulaire(decimal? montantHTCredit, decimal? montantHTDebit, decimal? taux, TypeSolde typeSolde)
        {
            decimal? soldeMontants = CalculerSoldeMontant(montantHTCredit, montantHTDebit, typeSolde);
            // A null balance or rate gives 0, not null. The result is not rounded.
            return soldeMontants.GetValueOrDefault() * taux.GetValueOrDefault() / 100;
        }

        public static void AlimenterChampsCalculesMvtJnlTva(MouvementDetailJournalTVA mouvementDetailJournalTVA, TypeCodeTVA typeCodeTVA)
        {
            decimal? sld = CalculTVARules.CalculerSoldeSelonTypeCodeTva(
                                                    mouvementDetailJournalTVA.MontantTVADebit,
                                                    mouvementDetailJournalTVA.MontantTVACredit,
                                                    typeCodeTVA);
            //Inverser le sens du HT si TVA Déductible ou Retenue et HT CR et TVA débiteur (ou inverse)
            if (mouvementDetailJournalTVA.MontantHT != null
                && ((((typeCodeTVA == TypeCodeTVA.Achats || typeCodeTVA == TypeCodeTVA.Immobilisations) && mouvementDetailJournalTVA.MontantTVACredit != null))
                    || (typeCodeTVA == TypeCodeTVA.Ventes && mouvementDetailJournalTVA.MontantTVADebit != null)))
            {
                mouvementDetailJournalTVA.MontantHT = mouvementDetailJournalTVA.MontantHT != null ? -(mouvementDetailJournalTVA.MontantHT.GetValueOrDefault()) : (decimal?)null;
            }

            // The rate is derived from the signed VAT balance and the possibly flipped HT. It is
            // null when either is missing or HT is zero.
            mouvementDetailJournalTVA.TauxTVACalcule = CalculTVARules.CalculerTaux(sld, mouvementDetailJournalTVA.MontantHT);
            // The computed VAT uses the stored rate, not the derived one, and is always rounded to
            // 2 decimals.
            mouvementDetailJournalTVA.MontantTVACalcule = CalculTVARules.CalculerMontantTVA(
                                                                           mouvementDetailJournalTVA.MontantHT,
                                                                           mouvementDetailJournalTVA.TauxTVA,
                                                                           2);

            // The gap is the VAT balance minus the computed VAT. It is null if either is missing.
            mouvementDetailJournalTVA.EcartTVACalcule = CalculTVARules.CalculerEcart(sld, mouvementDetailJournalTVA.MontantTVACalcule);
        }
    }
}
