using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Lanlavik.CFGIP.General.Sms.Provider;

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// Classe de conversion du fournisseur de Sms actif en contenu à afficher dans l'écran de saisie des Sms.
    /// </summary>
    public class FournisseurSmsConverter : IMultiValueConverter
    {
        /// <summary>
        /// Méthode Convert.
        /// valeur 0 : Le fournisseur actif.
        /// valeur 1 : Le module du formulaire.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // WPF passes UnsetValue while either binding is unresolved; returning null then shows
            // no provider panel instead of failing the casts below.
            if (values == null || values.Length != 2 || values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
            {
                return null;
            }

            FournisseurSms fournisseur = (FournisseurSms) values[0];
            SaisieParametrageSmsModule module = (SaisieParametrageSmsModule) values[1];

            // Only the provider with a known form gets content; any other provider leaves the area
            // empty.
            switch (fournisseur)
            {
                case FournisseurSms.AllMySms:
                    return new SaisieParametrageAllMySmsForm(module);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Méthode ConvertBack.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way binding only: the displayed form is never turned back into a provider or a
            // module.
            throw new NotSupportedException();
        }
    }
}
