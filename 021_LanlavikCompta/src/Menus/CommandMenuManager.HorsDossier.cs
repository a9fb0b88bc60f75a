using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Menus
{
    /// <summary>
    /// Classe associant un nom de commande à une propriété de type Command.
    /// </summary>
    public static partial class CommandMenuManager
    {
        #region Commandes

        /// <summary>
        /// Lance l'état des états financiers.
        /// </summary>
        public static System.Windows.Input.ICommand LaunchEtatsFinanciersReportCommand { get; set; }

        /// <summary>
        /// Ouvre la partie hors dossier.
        /// </summary>
        public static System.Windows.Input.ICommand HorsDossierCommand
        {
            // Lazily built on first read and cached in the backing field, so every caller shares
            // one command instance.
            get
            {
                if (_HorsDossierCommand == null)
                {
                    _HorsDossierCommand = new UIDelegateCommand("HorsDossierCommand",
                                                            typeof(CommandMenuManager),
                                                            commandParameter =>
                                                            {
                                                                HorsDossierCommandExecuted();
                                                            });
                }
                return _HorsDossierCommand;
            }
        }

        /// <summary>
        /// Ouvre la partie hors dossier.
        /// </summary>
        public static void HorsDossierCommandExecuted()
        {
            // Nothing opens out of the dossier unless every open window agrees to close; if one
            // refuses, the call does nothing.
            if (Lanlavik.Windows.Host.UIManager.CloseAll())
            {
                var businessResult = Lanlavik.Compta.Common.ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(true);
                // Violations are shown but not thrown, so the caller carries on whether or not the
                // context opened.
                if (businessResult.HasViolations())
                {
                    Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult, false);
                }
            }
        }

        /// <summary>
        /// Ouvre la fenêtre de mise à jour de la licence individuelle.
        /// </summary>
        public static System.Windows.Input.ICommand MajLicenceIndivCommand { get; set; }

        #endregion
    }
}
