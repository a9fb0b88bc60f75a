/*
 * Turns a semicolon-separated string into a list of its parts. The conversion is one-way, since
 * ConvertBack returns null.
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
    public class ConvertisseurListeNiveauSynchroCollabVersListeChaine : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<string> listChaine = new List<string>();
            if (value != null)
            {
                string chaine = value as string;
                if (chaine != null)
                {
                    // Split keeps empty entries: "A;;B" yields A, an empty string and B, and an
                    // empty input yields a single empty entry.
                    listChaine.AddRange(chaine.Split(';'));
                }
            }
            // A null or non-string value gives an empty list rather than null.
            return listChaine;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
