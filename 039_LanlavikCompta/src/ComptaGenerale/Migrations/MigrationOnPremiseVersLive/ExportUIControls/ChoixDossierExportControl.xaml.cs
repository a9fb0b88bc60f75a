/*
 * Code-behind for the file-choice control. After the XAML loads, it hooks the Initialize event of
 * the lookup tied to the xListeDossierMulti list. When that lookup initialises, the handler sets
 * its filter parameters: the file type to load, a version column, external selection, copy to
 * Excel, paging and a filter on files linked to the collaborative mode.
 */
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExportUIControls
{
    /// <summary>
    /// Interaction logic for ChoixDossierExportControl.xaml
    /// </summary>
    public partial class ChoixDossierExportControl
    {
        public ChoixDossierExportControl()
        {
            InitializeComponent();

            // This subscription comes after InitializeComponent because xListeDossierMulti only
            // exists once the XAML is loaded.
            ChoixEntrepriseLookupModule.LookupEvents[xListeDossierMulti].Initialize += ChoixDossierExportControl_Initialize;
        }

        private void ChoixDossierExportControl_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            e.Params.TypeDossierACharger = TypeDossierChoixEntreprise.DossiersExcelFah;
            e.Params.AfficherColonneVersion = true;
            e.Params.AutoriserSelectionExterne = true;
            e.Params.AfficherCopieVersExcel = true;
            e.Params.GererPagination = true;
            e.Params.AfficherFiltreDossierLieesAuCollaboratif = true;
        }
    }
}
