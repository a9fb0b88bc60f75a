using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe helper permettant d'utiliser un <see cref="Lanlavik.Data.BusinessResult">BusinessResult</see> ou un <see cref="Lanlavik.Data.BusinessResult{TValue}">BusinessResult{TValue}</see> depuis les deux applications.
    /// </summary>
    public static class BrameRioUIBusinessResultHelper
    {
        /// <summary>
        /// Affiche les messages d'erreur éventuels lors d'une action.
        /// </summary>
        /// <param name="br">Le résultat de l'action.</param>
        public static void ShowViolations(Lanlavik.Data.BusinessResult br)
        {
            // Errors take priority: a failed result shows all messages as an error, including any
            // warnings.
            if (br.IsSuccess == false)
            {
                DialogBox.Error(br.GetAllViolationMessages());
            }
            else
            {
                // A successful result with no warning shows nothing.
                if (br.HasViolations(BusinessViolationLevel.Warning))
                {
                    DialogBox.Warning(br.GetAllViolationMessages());
                }
            }
        }
    }
}
