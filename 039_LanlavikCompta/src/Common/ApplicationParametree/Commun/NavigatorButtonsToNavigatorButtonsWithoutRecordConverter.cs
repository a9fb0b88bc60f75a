using System;
using System.Globalization;
using System.Windows.Data;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Convertisseur conversion entre un type NavigatorButtons et NavigatorButtonsWithoutRecord.
    /// </summary>
    public class NavigatorButtonsToNavigatorButtonsWithoutRecordConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converti le type NavigatorButtons au type NavigatorButtonsWithoutRecord.
        /// </summary>
        /// <param name="values">L'objet à convertir.</param>
        /// <param name="targetType">Le type de l'objet cible.</param>
        /// <param name="parameter">Paramètre supplémentaire.</param>
        /// <param name="culture">Culture spécifique.</param>
        /// <returns>La valeur convertie en type NavigatorButtonsWithoutRecord.</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values[0] is read without a length check, so the binding must supply at least one
            // value; a string is also accepted and parsed by name.
            if (!(values[0] is NavigatorButtons ByNavigatorButtons))
            {
                if (Enum.TryParse(values[0] as string, out ByNavigatorButtons) is false)
                {
                    // An unreadable value falls back to All before the reduction below.
                    ByNavigatorButtons = NavigatorButtons.AllButtons;
                }
            }

            // Subtracts 192 from the flags value, for example All minus 192; this is plain
            // arithmetic, not a bit clear, so the input is expected to contain those bits.
            ByNavigatorButtons -= 192;
            return ByNavigatorButtons;
        }

        /// <summary>
        /// Converti le type NavigatorButtonsToNavigatorButtonsWithoutRecord au type NavigatorButtons.Classe non implémenté.
        /// </summary>
        /// <param name="value">L'objet à convertir.</param>
        /// <param name="targetTypes">Tableau de type d'objet.</param>
        /// <param name="parameter">Paramètre supplémentaire.</param>
        /// <param name="culture">Culture spécifique.</param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
