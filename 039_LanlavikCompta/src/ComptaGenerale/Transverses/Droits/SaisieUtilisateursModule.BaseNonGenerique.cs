using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Module permettant de saisir un utilisateur.
    /// </summary>
    public class SaisieUtilisateursModule : SaisieUtilisateursCfgipModule
    {
        /// <summary>
        /// Initialiser
        /// </summary>
        public override void Initialiser()
        {
            // Replaces the base initialization and only sets the target application to general
            // accounting.
            this.ApplicationId = CFGIP.Common.Application.Tortalia;
        }
    }
}
