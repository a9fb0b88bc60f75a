using System;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Contient l'information de la donnée.
    /// </summary>
    public class ConsulterGridEventArgs : EventArgs
    {
        /// <summary>
        /// Datagrid concerné.
        /// </summary>
        public ExtendedDataGrid DataGrid { get; set; }
    }
}
