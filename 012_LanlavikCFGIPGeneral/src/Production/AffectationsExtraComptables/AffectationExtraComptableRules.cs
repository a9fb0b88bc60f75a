/*
 * Validates an extra-accounting allocation and returns every business error it finds as one
 * BusinessResult. Controler checks the required fields, then calls ControlerEntreprise to make
 * sure the allocation's company matches the company of the referenced piece. That piece is a
 * credit note or an invoice due date, depending on the allocation type. Finally it loads the
 * currency and checks the amount's decimal count against it. Data comes only from the provider
 * interface, so the rules themselves do no data access.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Production.Avoirs;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    public static class AffectationExtraComptableRules
    {
        /// <summary>
        /// Prefix of the resource keys for error messages; each message is looked up by appending a
        /// key name to it.
        /// </summary>
        public static readonly string FichierErreurResx = "CFGIP.General.Production.AffectationsExtraComptables.ErreursAffectationExtraComptable.";

        /// <summary>
        /// Some checks add an error and carry on so that several problems are reported together.
        /// Others return early once a lookup fails, because later checks depend on the loaded data.
        /// </summary>
        public static BusinessResult Controler(AffectationExtraComptable affectation, IFournisseurDonneesPourAffectationExtraComptableRules affectationDataProvider)
        {
            BusinessResult retour = new BusinessResult();

            Requires.NotNull(affectation, "affectation");
            Requires.NotNull(affectationDataProvider, "affectationDataProvider");

            // A missing Id is recorded but does not stop validation.
            if (GuidHelper.IsNullOrEmpty(affectation.Id))
            {
                retour.AddError(BusinessErrorKindsCFGIP.AffectationExtraComptableIdObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "AffectationIdObligatoire"));
            }

            // Company errors stop everything else. Later checks would be meaningless if the piece
            // could not be read or belongs to another company.
            BusinessResult res = ControlerEntreprise(affectation, affectationDataProvider);
            retour.Merge(res);
            if (!res.IsSuccess)
            {
                return retour;
            }

            if (GuidHelper.IsNullOrEmpty(affectation.PieceId))
            {
                retour.AddError(BusinessErrorKindsCFGIP.AffectationPieceObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "AffectationPieceObligatoire"));
            }

            // Only an exact zero is rejected here; negative amounts are not refused by this
            // method.
            if (affectation.Montant == decimal.Zero)
            {
                retour.AddError(BusinessErrorKindsCFGIP.AffectationExtraComptableMontantZero, ApplicationResources.Instance.GetString(FichierErreurResx + "AffectationExtraComptableMontantZero"));
            }

            if (string.IsNullOrEmpty(affectation.DeviseId))
            {
                retour.AddError(BusinessErrorKindsCFGIP.AffectationDeviseObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "AffectationDeviseObligatoire"));
            }
            else
            {
                // The currency is needed only for the decimal-count check, so it is loaded only
                // when a currency id is present.
                BusinessResult<Devises.Devise> resDevise = affectationDataProvider.DonnerDevise(affectation.DeviseId);
                retour.Merge(resDevise);
                // This tests the merged result rather than resDevise alone. Any error already
                // recorded above, such as a missing Id or piece or a zero amount, also ends the
                // check here before the decimal control runs.
                if (!retour.IsSuccess)
                {
                    return retour;
                }

                // A successful lookup can still return no currency. That case is reported as a
                // missing currency, since the decimal check needs the currency.
                if (resDevise.Value == null)
                {
                    retour.AddError(BusinessErrorKindsCFGIP.AffectationDeviseObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "AffectationDeviseObligatoire"));
                    return retour;
                }

                // The amount must not have more decimals than the currency allows. The exact rule
                // lives in DevisesRules.
                var resControlerDecimal = DevisesRules.ControlerNbDecimales(affectation.Montant, resDevise.Value);
                retour.Merge(resControlerDecimal);
                if (!resControlerDecimal.IsSuccess)
                {
                    return retour;
                }
            }

            return retour;
        }

        /// <summary>
        /// A missing company ends the check at once. Without it there is nothing to compare the
        /// piece's company against.
        /// </summary>
        private static BusinessResult ControlerEntreprise(AffectationExtraComptable affectation, IFournisseurDonneesPourAffectationExtraComptableRules affectationDataProvider)
        {
            var retour = new BusinessResult();

            if (GuidHelper.IsNullOrEmpty(affectation.EntrepriseTiersId))
            {
                retour.AddError(BusinessErrorKindsCFGIP.AffectationEntrepriseObligatoire, ApplicationResources.Instance.GetString(FichierErreurResx + "AffectationEntrepriseObligatoire"));
                return retour;
            }

            // The allocation type decides where PieceId points: a credit note for Avoir, otherwise
            // an invoice due date. The company field being compared also differs,
            // EntrepriseTiersId versus SocieteId.
            if (affectation.TypeAffectationId == TypeAffectationExtraComptable.Avoir)
            {
                BusinessResult<Avoir> resultatAvoir = affectationDataProvider.DonnerAvoir(affectation.PieceId);
                retour.Merge(resultatAvoir);

                if (!retour.IsSuccess)
                {
                    return retour;
                }

                // When the lookup succeeds but returns null, the null-conditional passes null to
                // the comparison. The message then takes a null reference.
                if (!GuidHelper.IsEqual(affectation.EntrepriseTiersId, resultatAvoir.Value?.EntrepriseTiersId))
                {
                    retour.AddError(BusinessErrorKindsCFGIP.AffectationEntrepriseDifferente, ApplicationResources.Instance.GetString(FichierErreurResx + "AffectationAvoirEntrepriseDifferente"), resultatAvoir.Value?.Reference);
                    return retour;
                }
            }
            else
            {
                // For every non-Avoir type, PieceId is read as a due-date id, and the document
                // number is used in the error message.
                BusinessResult<EcheancePiece> resultatEcheancePiece = affectationDataProvider.DonnerEcheancePiece(affectation.PieceId);
                retour.Merge(resultatEcheancePiece);

                if (!retour.IsSuccess)
                {
                    return retour;
                }

                if (!GuidHelper.IsEqual(affectation.EntrepriseTiersId, resultatEcheancePiece.Value?.SocieteId))
                {
                    retour.AddError(BusinessErrorKindsCFGIP.AffectationEntrepriseDifferente, ApplicationResources.Instance.GetString(FichierErreurResx + "AffectationFactureEntrepriseDifferente"), resultatEcheancePiece.Value?.NumeroDocument);
                    return retour;
                }
            }

            return retour;
        }
    }
}
