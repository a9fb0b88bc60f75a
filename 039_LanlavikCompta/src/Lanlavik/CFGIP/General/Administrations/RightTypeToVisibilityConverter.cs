using System.Windows;
using System.Windows.Data;
using System;
using System.Globalization;
using Lanlavik.Rights;

namespace Lanlavik.CFGIP.General.Administrations
{
  /// <summary>
  /// Convertisseur d'un type de droit (RightType) à une visibilité (Visibility)
  /// </summary>
  public class RightTypeToVisibilityConverter : IValueConverter
  {
    /// <summary>
    /// Convertie le type de droit en visibilité
    /// </summary>
    /// <param name="value">Le type de droit à transformer en visibilité</param>
    /// <param name="targetType">Must be Visibility</param>
    /// <param name="parameter">Indique si la conversion est inversée ("True") ou non (null ou "False")</param>
    /// <param name="culture">Culture de l'utilisateur</param>
    /// <returns>La visibilité associé au type de droit</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A value that is not a RightType becomes null, and null gives Collapsed when the conversion
      // is not inverted.
      RightType? droitModification = value as RightType?;
      bool visibility = false;

      // Si le paramètre est différent de null et vaut "True", la conversion est inversée
      if (parameter != null && bool.Parse((string)parameter))
      {
        visibility = !DonnerVisibilite(droitModification);
      }
      else
      {
        visibility = DonnerVisibilite(droitModification);
      }

      return visibility ? Visibility.Visible : Visibility.Collapsed;      
    }

    /// <summary>
    /// Indique si le type de droit vaut ReadWriteExtended
    /// </summary>
    /// <param name="droitModification">Le type de droit</param>
    /// <returns>Vrai si le type de droit vaut ReadWriteExtended</returns>
    private static bool DonnerVisibilite(RightType? droitModification)
    {
      // Only ReadWriteExtended counts as visible; ReadOnly and every other right give false.
      return droitModification.HasValue && droitModification.Value == RightType.Update;
    }
    
    /// <summary>
    /// Conversion inverse non supportée
    /// </summary>
    /// <param name="value">Ignored</param>
    /// <param name="targetType">Ignored</param>
    /// <param name="parameter">Ignored</param>
    /// <param name="culture">Ignored</param>
    /// <returns>Aucun retour</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
