using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Editions.TVAs
{
    /// <summary>
    /// Logique d'interaction pour CriteresTVAJournalUIControl.xaml
    /// </summary>
    public partial class CriteresTVAJournalUIControl : CriteresUIControlBase
    {
        public CriteresTVAJournalUIControl()
        {
            // Must run first, because xCodeTVALookup only exists once the XAML is loaded.
            this.InitializeComponent();

            // Abonnement à l'événement Initialize du lookup, afin de passer le dossier et l'exercice aux paramètres
            CodeTVALookupModule.LookupEvents[this.xCodeTVALookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CodeTVALookupParams>>(CodeTVALookupModule_Initialize);
        }

        /// <summary>
        /// Action sur l'événement Initialize du lookup.
        /// On affecte le dossier courant et l'exercice de déclaration de TVA des critères.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CodeTVALookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            CriteresEditionTVAView criteresView = DataContext as CriteresEditionTVAView;

            // The DataContext may be unset or another type when the lookup initializes; the
            // parameters are then left untouched.
            if (criteresView != null)
            {
                e.Params.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId;
                // Read each time the lookup initializes, so the VAT codes offered follow the
                // criteria's current declaration year.
                e.Params.ExerciceId = criteresView.ExerciceDeclTVAId;
            }
        }
    }
}
