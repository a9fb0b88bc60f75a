using System;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Arguments de l'événement d'impression d'une grille
    /// </summary>
    public class ImprimerGridEventArgs : EventArgs
    {
        /// <summary>
        /// le data grid à imprimer ou affecter au rapport
        /// </summary>
        public ExtendedDataGrid DataGrid { get; set; }
    }
}
