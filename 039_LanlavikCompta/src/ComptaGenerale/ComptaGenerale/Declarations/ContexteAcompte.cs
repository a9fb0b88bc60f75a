using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Le contexte d'information nécessaire pour gérer le formulaire d'Acompte
    /// </summary>
    public class ContexteAcompte : ContexteInformationBase<ParametreAcompte>
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ContexteAcompte"/>>
        /// </summary>
        /// <param name="parametre">Le paramètre d'initialisation du formulaire</param>
        public ContexteAcompte(ParametreAcompte parametre) : base(parametre)
        {
        }

        #endregion
    }
}
