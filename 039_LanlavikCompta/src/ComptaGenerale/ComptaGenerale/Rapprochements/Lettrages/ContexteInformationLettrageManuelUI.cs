using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Contexte information SaisieCodeLettrageManuelForm
    /// </summary>
    public class ContexteInformationLettrageManuelUI : ContexteInformationBase<ContexteSaisieLettrageManuelUI>
    {
        /// <summary>
        /// Préparer le contexte
        /// </summary>
        /// <param name="param">Le paramètre attendu</param>
        public ContexteInformationLettrageManuelUI(ContexteSaisieLettrageManuelUI param)
            : base(param)
        {
        }
    }
}
