using System;
using System.Windows.Data;
using System.Globalization;
using Microsoft.Windows.Controls;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Permet une animation d'ouverture de l'ExtendedExpander, quand la direction est Haut ou Bas.
    /// </summary>
    /// <remarks>
    /// Le sudo code de l'animation quand la direction est haut ou bas est le suivant :
    /// 1. Déplacer le contrôle complet du décallement vers le haut (hgauteur visible - 2)
    /// 2. Dérouler la hauteur de la vue inverse (Thumb + Content) sur une période de 0.2s.
    /// 3. Effectuer le décallement du contrôle vers le bas pour qu'il soit mis en place là ou il faut
    /// 
    /// Avec une inverseVue (Thumb + Content), il y avait une erreur lors de l'invocation de l'animation. (La hauteur du snapshot n'était pas capté correctement).
    /// C'est pour cela que l'on a revolé l'animation le contrôle complet à l'aide d'un TranslateTransform.Y.
    /// Pour que ceci soit possible, il fallait que le décallement soit égal à la hauteur visible. Seulement, il arrivait que que décallement soit supérieur.
    /// C'est pour cela que l'on a eu recourt à sommer 2 multibindings l'un à l'autre afin d'avoir la hauteur du content de l'inverse vue.
    /// </remarks>
    public class ExtendedExpanderScaleConverter : IMultiValueConverter
    {
        #region Méthodes

        /// <summary>
        /// Permet de multiplier des valeur de type double
        /// </summary>
        /// <param name="values">Tableau de nombres</param>
        /// <param name="targetType">le type de la cible</param>
        /// <param name="parameter">paramètre</param>
        /// <param name="culture">Culture</param>
        /// <returns>Résultat de la multiplication des valeurs</returns>
        /// <remarks>L'ordonnance importe pas.</remarks>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return 0d;
            }

            double val = 1d;

            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is double)
                {
                    val *= (double)values[i];
                }
            }
            return val;
        }

        /// <summary>
        /// Méthode non implantée.
        /// </summary>
        /// <param name="value">Valeur récupérée du source.</param>
        /// <param name="targetTypes">Liste des types de translation.</param>
        /// <param name="parameter">Paramètre à utilisé pour la conversion.</param>
        /// <param name="culture">Références Culture.</param>
        /// <returns>Ne retourne pas : lève une NotImplementedException.</returns>
        /// <remarks>Méthode non implantée.</remarks>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("Not implemented");
        }
        #endregion
    }
}
