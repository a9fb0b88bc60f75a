/*
 * Proxy for SelectionPeriodesTravailForm whose one call passes a list of PeriodeTravail and
 * returns the form's DialogResult.
 */
using System.Collections.Generic;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    public class SelectionPeriodesTravailFormProxy : UIFormProxy<SelectionPeriodesTravailFormProxy>
    {
        public SelectionPeriodesTravailFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailForm")
        {
        }

        /// <summary>
        /// The list reference is passed as-is rather than inside an explicitly built object array.
        /// </summary>
        public DialogResult OuvrirSelectionPeriodesTravail(List<PeriodeTravail> listePeriode)
        {
            return (DialogResult)InvokeFunction("OuvrirSelectionPeriodesTravail", listePeriode);
        }
    }
}
