/*
 * Code-behind for an information form whose only behaviour is opening a fixed documentation page
 * when its hyperlink raises RequestNavigate. The handler starts the page through Process.Start and
 * marks the event handled.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Diagnostics;
using System.Windows.Navigation;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public partial class InformationDecommissionForm
    {
        /// <summary>
        /// The handler opens this fixed address, not the Uri carried by the hyperlink's
        /// RequestNavigate event arguments.
        /// </summary>
        private readonly string _urlDoc = "https://docs.example/documentations/comptabilite/adm_fin_TPS.html";
        public InformationDecommissionForm()
        {
            InitializeComponent();
        }

        private void x_HyperLinkDecommission_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(_urlDoc));
            // Marking the event handled stops the routed RequestNavigate event from reaching
            // further handlers once the page has been started.
            e.Handled = true;
        }
    }
}
