/*
 * Exposes a command that opens the company-folder initialization wizard and decides whether it may
 * run. The executed handler copies its parameter into a fresh ContexteAssistantInitDossier. In FAH
 * mode it launches the wizard directly; outside FAH mode it first checks authorization and shows a
 * different dialog if that check refuses. Launching closes open windows unless the caller manages
 * them, opens an out-of-folder context, runs the wizard and then reopens folder selection, and any
 * failure is shown as a critical error dialog.
 */
using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    public static class LanceurInitEntreprise
    {
        public static DelegateCommand CreerDelegateCommandOuvrirFenetreInitialisationEntreprise(Type commandOwnerType)
        {
            return new DelegateCommand(
                                "InitEntrepriseCommand",
                                commandOwnerType,
                                InitEntrepriseCommandExecuted);
        }

        private static void InitEntrepriseCommandExecuted(Object parameter)
        {
            var contexte = ObtenirContexteAssistant(parameter);

            if (!ApplicationHelper.EstModeFAH)
            {
                LancerInitEntrepriseNonFAH(contexte);
                return;
            }

            LancerAssistant(contexte);
        }


        private static void LancerAssistant(ContexteAssistantInitDossier contexte)
        {
            BusinessResult businessResult = LancerAssistantAvecContexte(contexte);

            if (!businessResult.IsSuccess)
            {
                DialogBox.ShowCriticalError(businessResult.GetAllViolationMessages());
            }
        }

        private static void LancerInitEntrepriseNonFAH(ContexteAssistantInitDossier contexte)
        {
            if (InitialisationEntrepriseNonFAHAutorise(contexte))
            {
                LancerAssistant(contexte);
            }
            else
            {
                UIFormProxy<InitEntrepriseIsacodeFormProxy>.Instance.ShowDialog();
            }
        }

        private static bool InitialisationEntrepriseNonFAHAutorise(ContexteAssistantInitDossier contexte)
        {
            // Authorization is granted at once when the EstInitParIsacode flag is set or the
            // InitDossier licence module is active. Otherwise it is granted only when no folder
            // exists yet. A failed count shows its error and returns false, so the caller then
            // also opens the alternative dialog.
            if (contexte.EstInitParIsacode || DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.InitDossier))
            {
                return true;
            }

            bool isAutorise = false;

            var resultNbDossier = ServiceProviderHelper<IDossierService>.Instance.LireNbDossier();
            if (resultNbDossier.IsSuccess)
            {
                if (resultNbDossier.Value == 0)
                {
                    isAutorise = true;
                }
            }
            else
            {
                DialogBox.ShowCriticalError(resultNbDossier.GetAllViolationMessages());
            }

            return isAutorise;
        }

        private static ContexteAssistantInitDossier ObtenirContexteAssistant(Object parameter)
        {
            var contexte = new ContexteAssistantInitDossier();

            if (parameter != null)
            {
                // The parameter must be null or a ContexteAssistantInitDossier; any other type
                // makes the as-cast null and these lines throw. Only the two flags are copied into
                // the new context, and a null parameter keeps that context's defaults.
                contexte.AppelantGereFenetre = (parameter as ContexteAssistantInitDossier).AppelantGereFenetre;
                contexte.EstInitParIsacode = (parameter as ContexteAssistantInitDossier).EstInitParIsacode;
            }

            return contexte;
        }

        private static BusinessResult LancerAssistantAvecContexte(ContexteAssistantInitDossier contexte)
        {
            BusinessResult businessResult = new BusinessResult();

            // When the caller manages its own window, nothing is closed. Otherwise
            // UIManager.CloseAll must return true; if it returns false, the method does nothing
            // and returns the new result untouched.
            if (contexte.AppelantGereFenetre || UIManager.CloseAll())
            {
                businessResult.Merge(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false));

                if (businessResult.IsSuccess)
                {
                    UIFormProxy<AssistantInitialisationDossierFahFormProxy>.Instance.LancerAssistant();

                    // Folder selection is reopened only when this method closed the windows
                    // itself, so a caller that manages its window keeps control after the wizard.
                    if (businessResult.IsSuccess && !contexte.AppelantGereFenetre)
                    {
                        businessResult.Merge(UIFormProxy<ChoixEntreeDossierFormProxy>.Instance.LancerChoixDossier(null));
                    }
                }
            }

            return businessResult;
        }
    }
}
