/*
 * Drives deletion of one contract from the dialog: it holds the edited contract entity, asks the
 * user to confirm, and calls the contract service. SupprimerContrat returns true only when the
 * service reports success, and the form uses that result to allow or block its closing. On refusal
 * it resumes editing so the user can stay in the dialog.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.SuppressionContrat;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class SuppressionContratModule : UIItemModule<SuppressionContratVisuel, SuppressionContratVisuelView>
    {
        static SuppressionContratModule()
        {
        }

        /// <summary>
        /// The base is built with NotNotifyEditing, and Manager.Add() is called once in the
        /// constructor, before any deletion can run.
        /// </summary>
        public SuppressionContratModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            this.Manager.Add();
        }

        internal bool SupprimerContrat()
        {
            // Ending the edit first lets CurrentEntity hold the values typed in the form before
            // they are shown in the confirmation.
            this.EndEdit();
            if (this.CurrentEntity != null)
            {
                //Appel du message de confirmation de la suppession
                var resultConfirmationSuppression =
                    DialogBox.Confirm(
                        ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SuppressionContratForm.ConfirmationSuppression"),
                        this.CurrentEntity.NumeroContrat, this.CurrentEntity.LibelleContrat, this.CurrentEntity.DateRealisationContrat.ToShortDateString(), this.CurrentEntity.ExerciceContrat);
                // Only OK starts the deletion; any other answer takes the else branch.
                if (resultConfirmationSuppression == MessageBoxResult.OK)
                {

                    BusinessResult businessResult;
                    // The service receives the current dossier id and the contract id and reports
                    // its outcome through businessResult.
                    ServiceProviderHelper<IContratService>.Instance.SupprimerContrat(EntreeComptaUIContext.DefaultContext.DossierId, this.CurrentEntity.IdContrat, out businessResult);
                    // The business result is passed to ThrowBusinessResult before its IsSuccess
                    // value is returned.
                    this.ThrowBusinessResult(businessResult);
                    return businessResult.IsSuccess;
                }
                else
                {
                    // Editing is resumed after a refusal because EndEdit was already called, and
                    // returning false keeps the form open.
                    this.BeginEdit();
                    return false;
                }
                

            }
            // Without a current entity nothing is deleted and the form stays open.
            return false;
        }
    }
}
