using Lanlavik.CFGIP.General.Production.Devises;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Devises d'une écriture : devise de base du dossier et devise de l'écriture
    /// </summary>
    public class ParametreDeviseEcriture
    {
        /// <summary>
        /// Devise de base du dossier
        /// </summary>
        public DeviseEntreprise DeviseBase { get; set; }

        /// <summary>
        /// Devise de l'écriture (null si l'écriture n'en précise pas)
        /// </summary>
        public DeviseEntreprise DeviseEcriture { get; set; }

        /// <summary>
        /// Indique si l'écriture est saisie dans la devise de base
        /// </summary>
        public bool EstEcritureDeviseBase { get; set; }
    }
}
