using System.Windows;
using Lanlavik.Windows.Transformer.Paml;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Définit les composant de dépendence générale aux extracteurs comptable;
    /// </summary>
    public static class ExtracteurComptableComposant
    {
        /// <summary>
        /// Action pour le démarrage automatique de l'extraction.
        /// </summary>
        public static readonly DependencyProperty MiseAJourAutoProperty =
            DependencyProperty.RegisterAttached(PamlDescription.ExtracteurComptable.MiseAJourAuto, typeof(bool), typeof(ExtracteurComptableComposant), new PropertyMetadata(false));

        /// <summary>
        /// Obtenir la valeur de la propriété miseAJourAuto.
        /// </summary>
        /// <param name="obj">L'ExtracteurComptable appelant la méthode.</param>
        /// <returns>La valeur de la propriété MiseAJourAuto.</returns>
        public static bool GetMiseAJourAuto(DependencyObject obj)
        {
            // The cast assumes the registered bool type; the default is false when the attribute
            // is absent.
            return (bool)obj.GetValue(MiseAJourAutoProperty);
        }

        /// <summary>
        /// Modifier la valeur de la propriété miseAJourAuto.
        /// </summary>
        /// <param name="obj">L'ExtracteurComptable appelant la méthode.</param>
        /// <param name="value">Nouvelle valeur à affecter à la propriété MiseAJourAuto.</param>
        public static void SetMiseAJourAuto(DependencyObject obj, bool value)
        {
            obj.SetValue(MiseAJourAutoProperty, value);
        }
    }
}
