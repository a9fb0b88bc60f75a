using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    /// <summary>
    /// Contexte des informations de la fenêtre de saisie des filtres évolués
    /// </summary>    
    public class ContexteInformationFiltreEvolueCompta : ContexteInformationBase<ContexteSaisieFiltreEvolueCompta>
    {
        /// <summary>
        /// Constructeur du contexte des informations de la fenêtre de saisie des filtres évolués
        /// </summary>
        /// <param name="param">Paramètres d'exécution du contexte de saisie des filtres évolués</param>
        public ContexteInformationFiltreEvolueCompta(ContexteSaisieFiltreEvolueCompta param)
            : base(param)
        {
        }
    }
}
