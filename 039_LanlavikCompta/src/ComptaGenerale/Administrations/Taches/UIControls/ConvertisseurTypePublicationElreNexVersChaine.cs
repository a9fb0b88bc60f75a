/*
 * Converts between the stored string of ElreNex publication types and a list of
 * TypePublicationParametrageElreNex, with both directions handled by TachePlanifieeElreNexRules.
 * The string is the binding source value and the list is what Convert hands to the target.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Data.Task;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls
{
    public class ConvertisseurTypePublicationElreNexVersChaine : IValueConverter
    {

        /// <summary>
        /// Casts without a type check, so the bound value must be an enumerable of
        /// TypePublicationParametrageElreNex or the cast throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return TachePlanifieeElreNexRules.ListeTypePublicationElreNexVersChaine((IEnumerable<TypePublicationParametrageElreNex>)value);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string chaine = value as string;
            if (chaine != null)
            {
                // Only a string source is parsed; any other type, and null, falls through to the
                // empty list below.
                return TachePlanifieeElreNexRules.ChaineVersListeTypePublicationElreNex(chaine);
            }

            // Returned instead of null, so this branch always gives the target a list.
            return new List<TypePublicationParametrageElreNex>();
        }
    }
}
