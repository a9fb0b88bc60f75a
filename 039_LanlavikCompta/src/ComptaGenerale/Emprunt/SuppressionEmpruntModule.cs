/*
 * Backs the loan deletion dialog: SupprimerEmprunt commits the pending edit, asks for confirmation
 * showing the current loan's number, label, date and exercise, then calls the loan service for the
 * current dossier and reports success to the form.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SuppressionEmprunt;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public class SuppressionEmpruntModule : UIItemModule<SuppressionEmpruntVisuel, SuppressionEmpruntVisuelView>
    {
        public SuppressionEmpruntModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            this.Manager.Add();
        }

        internal bool SupprimerEmprunt()
        {
            // Ending the edit first makes the entity fields read below reflect what the user
            // entered.
            this.EndEdit();
            if (CurrentEntity != null)
            {
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SuppressionEmpruntForm.ConfirmationSuppression"), CurrentEntity.NumeroEmprunt, CurrentEntity.LibelleEmprunt, CurrentEntity.DateRealisationEmprunt.ToShortDateString(), CurrentEntity.ExerciceEmprunt) == MessageBoxResult.OK)
                {
                    BusinessResult result;
                    IEmpruntService service = ServiceProviderHelper<IEmpruntService>.Instance;

                    service.SupprimerEmprunt(EntreeComptaUIContext.DefaultContext.DossierId, CurrentEntity.IdEmprunt, out result);
                    // The business result goes through ThrowBusinessResult before IsSuccess is
                    // returned to the form.
                    ThrowBusinessResult(result);
                    return result.IsSuccess;
                }
                else
                {
                    // Declining restarts editing, so the dialog stays usable after its close is
                    // cancelled.
                    this.BeginEdit();
                }
            }
            return false;
        }

    }
}
