/*
 * Edit logic behind the document generation window. It holds one ParametresExportationEdition and
 * adjusts its storage mode against the user's rights and the export type. initializeModue must run
 * first: it sets the current entity and starts editing. It also hooks the export-type change rule.
 * DefinirNomFichierExcel then writes into the item being edited.
 */
using System;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public class GenerationDocumentModule : UIItemModule<ParametresExportationEdition, ParametresExportationEditionView>
    {
        public GenerationDocumentModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            
        }

        #region Variables de ressources
        /// <summary>
        /// Resource keys are built by appending these suffixes to this context, e.g. the Excel
        /// dialog title key ends in ".ChoixFichierExcel".
        /// </summary>
        private const string Cst_ResourcesContext = "ComptaGenerale.Editions.MoteurImpression.GenerationDocumentForm";
        private const string Cst_ChoixFichierExcel = ".ChoixFichierExcel";
        private const string Cst_FiltrePDF = ".FiltrePDF";
        private const string Cst_FiltreRTF = ".FiltreRTF";
        private const string Cst_FiltreExcel = ".FiltreExcel";
        private const string Cst_FiltreXML = ".FiltreXML";
        private const string Cst_FiltreTXT = ".FiltreTXT";
        #endregion
        /// <summary>
        /// Sets the edited entity and opens an edit on the matching item. It then checks that the
        /// chosen storage is one the user may reach. Because &amp;&amp; binds tighter than ||, each
        /// line pairs a storage mode with the right for its destination. For example, PDF with a
        /// hidden archive directory falls back to Spool. If no pair matches, the storage is kept
        /// and only the other-location file name is cleared.
        /// </summary>
        internal void initializeModue(ParametresExportationEdition parametresExportationEdition)
        {
            CurrentEntity = parametresExportationEdition;
            // The handler is attached to the static property description, not to this instance's
            // item, so it reacts to changes on any view of this property.
            ParametresExportationEditionView.TypeExportationProperty.Changed += new EventHandler<Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParametresExportationEdition, ParametresExportationEditionView, TypeExportationEdition>>(TypeExportationProperty_Changed);
            // A null entity leaves no item to edit, so the storage checks are skipped.
            if (CurrentItem != null)
            {
                CurrentItem.BeginEdit();
                if (CurrentItem.Stockage == StockageEdition.PDF && CurrentItem.RepertoireArchivageRightType == RightType.Hidden
                    || CurrentItem.Stockage == StockageEdition.XML && CurrentItem.StockageHorsAutreEmplacementRightType == RightType.Hidden
                    || CurrentItem.Stockage == StockageEdition.XMLAndPDF && CurrentItem.RepertoirePublicationRightType == RightType.Hidden
                    || CurrentItem.Stockage == StockageEdition.Excel && CurrentItem.StockageHorsAutreEmplacementRightType == RightType.Hidden
                    )
                    CurrentItem.Stockage = StockageEdition.Spool;
                else
                    CurrentItem.NomFichierAutreEmplacement = String.Empty;
            }
        }

        /// <summary>
        /// Storage choices only make sense for file export; any other export type, such as
        /// printing, forces storage back to Spool.
        /// </summary>
        void TypeExportationProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParametresExportationEdition, ParametresExportationEditionView, TypeExportationEdition> e)
        {
            if (e.CurrentValue != TypeExportationEdition.FichierExportation)
                e.EntityView.Stockage = StockageEdition.Spool;
        }

        /// <summary>
        /// Opens a file dialog titled from resources and filtered on the Excel export type. The
        /// chosen path is stored only when the user confirms. The return value tells the caller
        /// whether a file was chosen.
        /// </summary>
        internal bool DefinirNomFichierExcel()
        {
            bool resultat;
            string nomFichier;
            resultat = OpenFileDialogBox.Show(ApplicationResources.Instance.GetString(Cst_ResourcesContext + Cst_ChoixFichierExcel), null, ParametresExportationEditionUIRules.ObtenirFilreTypeExportationEdition(TypeExportationEdition.Excel), out nomFichier);

            if (resultat) CurrentItem.NomFichierExcel = nomFichier;
            return resultat;
        }
    }
}
