using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravail;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules
{
    /// <summary>
    /// Checks run before carrying a work folder forward. Each returns a BusinessResult that holds
    /// an error when the check fails.
    /// </summary>
    public static class ReportDossierTravailUIRules
    {
        /// <summary>
        /// Vérifier si les checkBox sont correctement cochées pour les éléments à reporter. Si aucune checkBox n'est cochée, on ajoute le
        /// message d'erreur.
        /// </summary>
        public static BusinessResult VerificationCheckBoxReport(ReportDossierTravailUIView reportDossierTravailUIView)
        {
            // The nesting means the error is added only when all five options are unchecked; any
            // single checked box passes. Each option is read with .Value, so none may be null.
            var result = new BusinessResult();

            //Tags sur commentaire branche
            if (!reportDossierTravailUIView.EstCommentaireBrancheReportable.Value)
            {
                //Tags sur commentaire compte
                if (!reportDossierTravailUIView.EstCommentaireCompteReportable.Value)
                {
                    //Contenu de fichers de travail spécifiques
                    if (!reportDossierTravailUIView.EstQuestionEtFeuilTrvSpecifique.Value)
                    {
                        if (!reportDossierTravailUIView.EstTousCommentaireBranche.Value)
                        {
                            if (!reportDossierTravailUIView.EstTousCommentaireCompte.Value)
                            {
                                result.AddError(BusinessErrorKindsCompta.Revisions.ErreurAucuneSelectionElementReportable, "ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailForm.AucuneSelectionElementReportable");
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode de vérification métier de la période destination
        /// </summary>
        /// <param name="periodeDestinationId">Identifiant de la période de destination</param>
        /// <param name="periodeReferenceId">Identifiant de la période de référence</param>
        public static BusinessResult VerificationPeriodeDestinationEtReference(Guid periodeDestinationId, Guid periodeReferenceId)
        {
            // The destination period must differ from the reference period; equal ids add an
            // error.
            BusinessResult result = new BusinessResult();
            // vérification que la période de destination soit différente de la période de référence
            if (GuidHelper.IsEqual(periodeDestinationId, periodeReferenceId))
            {
                result.AddError(BusinessErrorKindsCompta.Revisions.ErreurDossierDeTravailInexistant
                    , "ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailForm.ConsultExerciceP");
            }

            return result;
        }
    }
}
