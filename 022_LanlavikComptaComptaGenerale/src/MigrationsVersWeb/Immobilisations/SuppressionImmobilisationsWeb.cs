/*
 * Deletes a dossier's fixed assets on the web side. Execute stops early when authentication failed
 * or when the dossier has no accounting file id. Otherwise it sets up the web connector with that
 * id and runs the deletion, merging every step into Result.
 */
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using IO = System.IO;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class SuppressionImmobilisationsWeb : ProcedureImmobilisationWebBase
    {
        private string MessageReferentielNonMigree => Lanlavik.ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageReferentielNonMigree");

        private BusinessResult Result { get; set; } = new BusinessResult();

        public SuppressionImmobilisationsWeb(Dossier dossier) : base(dossier)
        {
        }

        public BusinessResult Execute()
        {
            if (!AuthentificationResult.IsSuccess)
            {
                Result.Merge(AuthentificationResult);
                return Result;
            }

            var businessResult = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(_dossier.Id);
            Result.Merge(businessResult);

            // A null id shows an information dialog, and a failed lookup returns with its merged
            // errors. Either way the method returns before any deletion, and this step adds no
            // error of its own for a missing id.
            if (businessResult.IsSuccessAndNotNull == false)
            {
                if (businessResult.Value == null)
                {
                    DialogBox.ShowInformation(MessageReferentielNonMigree);
                }
                
                return Result;
            }
            else
            {
                // The connector is set up only on this path, just before the deletion that uses
                // it.
                InitialiserConnecteurImmoWeb(businessResult.Value.Value.ToString());
            }

            // The call is awaited synchronously, so the method returns only after the web deletion
            // has completed or failed.
            var brSuppression = this._connecteurImmoWeb.SupprimerImmobilisaitonsWeb().GetAwaiter().GetResult();
            Result.Merge(brSuppression);

            return Result;
        }
    }
}
