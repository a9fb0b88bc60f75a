/*
 * Binds a DaysOfWeek flags value to booleans, one per day flag given as the binding parameter.
 * Convert reports whether all of the parameter's days are set, and ConvertBack rebuilds the flags
 * from the last value Convert saw.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Animation;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Data.Task;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls
{
    public class ConvertisseurDaysOfWeekVersBool : IValueConverter
    {


        #region Methodes

        /// <summary>
        /// Last value passed to Convert, shared by every binding that uses this instance;
        /// ConvertBack edits it in place.
        /// </summary>
        DaysOfWeek target;
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool result = false;
            if (value != null)
            {
                target = (DaysOfWeek)value;
                result = (((DaysOfWeek)parameter & target) == (DaysOfWeek)parameter);
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((DaysOfWeek)parameter == CstTaches.TousLesJours)
            {
                target = (value.Equals(true)) ? CstTaches.TousLesJours : DaysOfWeek.None;
            }
            else
            {
                // XOR flips the parameter's days whatever the boolean is; for example,
                // Monday|Tuesday with parameter Tuesday gives Monday.
                target ^= (DaysOfWeek)parameter;
            }
            return target;
        }
        #endregion
    }
}
