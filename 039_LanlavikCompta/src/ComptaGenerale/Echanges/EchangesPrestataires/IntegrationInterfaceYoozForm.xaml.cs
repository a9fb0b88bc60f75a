/*
 * Shows the integration module as a modal dialog, but refuses to open it when the current dossier
 * is archived or flagged EstDossierEtalon. The module is created in the constructor right after
 * the components, so the Module property and ShowModal can rely on it.
 */
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public partial class IntegrationInterfaceYoozForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<IntegrationInterfaceYoozModule>(); ;
        }

        public IntegrationInterfaceYoozModule Module
        {
            get { return (IntegrationInterfaceYoozModule)InternalModule; }
        }

        public IntegrationInterfaceYoozForm()
        {
            InitializeComponent();
            // Must run before ShowModal, since Module casts InternalModule and ShowModal reads the
            // dossier context through it.
            InitializeModule();
        }

        public void ShowModal()
        {
            BusinessResult res = new BusinessResult();

            // Either condition alone adds the same rights error, so one is enough to keep the
            // dialog closed.
            if (DroitsRules.EstDossierArchive(EntreeComptaUIContext.DefaultContext.CodeDossier) || Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                res.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DroitFonctionnalite, "Common.EtalonErrors.FonctionnaliteeNonAutoriseeEtalonArchive");
            }

            // The dialog opens only when CheckBusinessResult accepts res, which holds an error
            // exactly when one of the two checks above matched.
            if (Module.CheckBusinessResult(res))
            {
                ShowDialog();
            }
        }
    }
}
