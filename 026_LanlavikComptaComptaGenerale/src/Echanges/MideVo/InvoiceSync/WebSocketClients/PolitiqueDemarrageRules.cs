using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients
{
    /// <summary>
    /// Ensemble des règles relatives à la velléité de démarrage des connexions WebSocket.
    /// </summary>
    public static class PolitiqueDemarrageRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Vérifie que les conditions de démarrage des connexions WebSocket sont réunies.
        /// </summary>
        /// <param name="licence">Licence courante.</param>
        /// <returns>Résultat contenant d'éventuelles violations; <see cref="BusinessResult.IsSuccess" /> positionné à <c>false</c> si
        /// les conditions ne sont pas satisfaites.</returns>
        public static BusinessResult VerifierCondition(InstalledLicence licence)
        {
            BusinessResult br = new BusinessResult();

            // When the EFacture module is not active, the connections are refused with a single
            // error; no other condition is checked.
            if (DroitsRules.EstModuleLicenceActif(licence.Modules, IdentifiantsModuleLicence.EFacture) == false)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients.Messages.ModuleEFactureInexistant"));
                return br;
            }

            return br;
        }
        #endregion
    }
}
