using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Contexte d'initialisation de la fenetre SaisieProprietesEtalonForm
    /// </summary>
    public class ContexteInformationProprietesEtalon : ContexteInformationBase<ContexteSaisieProprietesEtalon>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="param">Info</param>
        public ContexteInformationProprietesEtalon(ContexteSaisieProprietesEtalon param)
            : base(param)
        {
        }
    }
}
