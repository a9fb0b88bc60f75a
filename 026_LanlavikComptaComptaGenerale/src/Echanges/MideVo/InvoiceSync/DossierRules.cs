using Lanlavik.Compta.Echanges.MideVo.InvoiceSync.IntegrationFacture;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync
{
    /// <summary>
    /// Règle de gestion des dossiers eFacture.
    /// </summary>
    public static class DossierRules
    {
        /// <summary>
        /// Vérifie que les conditions de création du dossier eFacture sont respectées.
        /// </summary>
        /// <param name="estPFDActive"> Détermine si le PFD a été activé. </param>
        /// <returns>Objet contenant le résultat de la vérification.</returns>
        public static BusinessResult VerifierConditionCreation(bool estPFDActive)
        {
            // No other condition is checked; the result is successful whenever the preference is
            // active.
            var br = new BusinessResult();

            if (!estPFDActive)
            {
                ValeurAttendue(br, "La préférence \"Document en ligne\"", "activée");
            }

            return br;
        }

        #region Méthodes privées
        private static void ValeurAttendue(BusinessResult br, params string[] parametres)
        {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire,
                IntegrerFactureResx.Id(nameof(IntegrerFactureResx.ValeurAttendue)),
                parametres);
        }
        #endregion
    }
}
