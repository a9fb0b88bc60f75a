/*
 * Checks, before anomalies are unlettered, that at least one row is selected in the anomaly list,
 * and returns a BusinessResult that is empty when it is, or holds a single error otherwise.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
    /// <summary>
    /// UIRules de l'affichage des anomalies de lettrages
    /// </summary>
    public static class AnomaliesLettrageUIRules
    {
        /// <summary>
        /// verifier si aucune anomalie n'est sélectionné
        /// </summary>
        public static BusinessResult VerifierDelettrageAnomalieUi(AnomaliesLettrageUIView anomaliesLettrageUI)
        {
            BusinessResult businessresult = new BusinessResult();

            // With zero selected items the error is tied to the list through the lambda, so the
            // caller can point at that control; one or more selected rows add nothing.
            if (anomaliesLettrageUI.ListeAnomalies.SelectedItems.Count == 0)
            {
                businessresult.AddError(() => anomaliesLettrageUI.ListeAnomalies,
                    BusinessErrorKindsCompta.Lettrage.AucuneAnomalie,
                    LettrageErrorsCodes.AucuneAnomalie,
                    new object[0]);
            }

            return businessresult;
        }
    }
}
