/*
 * Builds the command that opens the export wizard. The command is named and tied to the given
 * owner type. Running it ignores its parameter and asks the form proxy to launch the wizard.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExportDonnees
{
    public class LanceurAssistantExportDonneesVersLive
    {
        public static DelegateCommand CreerDelegateCommandExportDonneesOnPremiseVersLiveCommand(Type commandOwnerType)
        {
            return new DelegateCommand("ExportDonneesOnPremiseVersLiveCommand", commandOwnerType, ExportDonneesOnPremiseVersLiveCommandExecuted);
        }

        private static void ExportDonneesOnPremiseVersLiveCommandExecuted(Object parameter)
        {
            UIFormProxy<AssistantExportDonneesVersLiveFormProxy>.Instance.LancerAssistant();
        }
    }
}
