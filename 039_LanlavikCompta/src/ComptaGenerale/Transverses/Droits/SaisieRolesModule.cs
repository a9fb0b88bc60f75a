using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Parametres.Droits.SaisieRolesCfgip;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Module permettant de saisir des rôles.
    /// </summary>
    public class SaisieRolesModule : SaisieRolesCfgipModule<Role, RoleView<Role>>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieRolesModule() : base()
        {
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
        }

        /// <summary>
        /// Après une sauvegarde.
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Saving roles changes which rights users hold, so the rights cache is invalidated and
            // refreshed here too, in the same order as after saving rights.
            InstanceFor<DroitsDataProvider>(DroitsDataProvider.DefaultDescription).InvalidateCacheFonctionnalitesDroitsUtilisateur(CFGIP.Common.Application.Tortalia);
            ManagerDroitsCompta.MettreAJourDroits(this);
        }

        public override void Initialiser()
        {
            // Replaces the base initialization; the base Initialiser is not called, and only the
            // target application is set.
            ApplicationId = CFGIP.Common.Application.Tortalia;
        }
    }
}
