using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies
{
    /// <summary>
    /// Contexte d'information pour la saisie d'une balance
    /// Contient : 
    ///   - Mode de saisie (situation ou classique)
    ///   - la période de saisie
    /// </summary>
    public class ContexteSaisieBalance : Lanlavik.Compta.Common.Contextes.ContexteInformationBase<ContexteInfoSaisieBalance>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="param">
        /// Parametres de saisie de balance comportant le mode et la période
        /// </param>
        public ContexteSaisieBalance(ContexteInfoSaisieBalance param)
            : base(param)
        {
        }
    }
}
