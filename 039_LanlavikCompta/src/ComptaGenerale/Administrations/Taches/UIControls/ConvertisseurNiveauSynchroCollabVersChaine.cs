/*
 * Converts between the stored string form of synchronization content levels and a list of
 * NiveauContenuSynchronisation. Both directions are delegated to TachePlanifieeSynchroRules.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Task;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls
{
    public class ConvertisseurNiveauSynchroCollabVersChaine : IValueConverter
    {

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast is unchecked: the bound value must be an enumerable of
            // NiveauContenuSynchronisation or this throws.
            return TachePlanifieeSynchroRules.ListeNiveauContenuSynchronisationVersChaine((IEnumerable<NiveauContenuSynchronisation>)value);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string chaine = value as string;
            if (chaine != null)
            {
                return TachePlanifieeSynchroRules.ChaineVersListeNiveauContenuSynchronisation(chaine);
            }

            // A null or non-string source yields an empty list rather than null.
            return new List<NiveauContenuSynchronisation>();
        }
    }
}
