using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Data;
using CO.Res.Echanges.MideVo.ElreNex;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Règles relatives à l'état d'un dossier Ami
    /// </summary>
    public static class ElreNexEtatDossierRules
    {
        public static readonly int CodeSucces = 200;
        private const int CodeErreur = 400;

        /// <summary>
        /// Récupérer les erreurs retournées par le coomunicateur d'Ami
        /// </summary>
        /// <param name="retourDtos">le résultat du retour</param>
        public static BusinessResult ObtenirViolations(List<ElreNexMAJEtatDossierRetourDto> retourDtos)
        {
            BusinessResult businessResult = new BusinessResult();

            // Codes below 300 and the code 404 are not counted as failures; every other code from
            // 300 upwards is.
            List<ElreNexMAJEtatDossierRetourDto> erreurs = retourDtos.Where(r => r.Code >= 300 && r.Code != 404).ToList(); // On ne tient pas copte des code 200 et 404 pour déterminer la mise à jour a échouée

            if (erreurs.IsNotNullOrEmpty())
            {
                // A different heading is used for one failure and for several; a detail line for
                // each failing folder follows.
                if (erreurs.Count > 1)
                {
                    businessResult.AddWarning(0, MessagesResx.MsgErreursMultiplesMAJEtatDossier);
                }
                else
                {
                    businessResult.AddWarning(0, MessagesResx.MsgErreurMAJEtatDossier);
                }

                foreach (var erreur in erreurs)
                {
                    businessResult.AddWarning(0, MessagesResx.MsgCommunicateurErreurMAJEtatDossier, new object[] { erreur.DossierId, erreur.Message });
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Transformer un résultat d'Ami en Dto utilisé par la message queue BSD.
        /// </summary>
        /// <param name="br">Résultat contenant l'identifiant du dossier.</param>
        /// <returns>Dto de retour de mise à jour de l'état du dossier.</returns>
        public static ElreNexMAJEtatDossierRetourDto VenantDe(BusinessResult<Guid> br)
        {
            // The folder identifier is copied even on failure, so the partner service can match
            // the error to its folder.
            if (!br.IsSuccess)
            {
                return new ElreNexMAJEtatDossierRetourDto
                {
                    DossierId = br.Value,
                    Message = ApplicationResources.Instance.GetString(MessagesResx.ErreurSuppressionConnecteur,
                        string.Join(", ", br.AllViolations().Select(violation => violation.Message))),
                    Code = CodeErreur
                };
            }

            return new ElreNexMAJEtatDossierRetourDto
            {
                DossierId = br.Value,
                Code = CodeSucces
            };
        }
    }
}
