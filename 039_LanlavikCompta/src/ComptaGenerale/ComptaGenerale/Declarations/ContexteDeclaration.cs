using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Le contexte d'information nécessaire pour gérer le formulaire de déclaration
    /// </summary>
    public class ContexteDeclaration : ContexteInformationBase<ParametreDeclaration>
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ContexteDeclaration"/>>
        /// </summary>
        /// <param name="parametre">Le paramètre d'initialisation du formulaire</param>
        public ContexteDeclaration(ParametreDeclaration parametre) : base(parametre)
        {
        }

        #endregion
    }
}
