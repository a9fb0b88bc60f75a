using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.SaisieCptTransfExtourne;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    public partial class SaisieCptTransfExtourneForm : UIForm
    {
        #region Module de vue

        /// <summary>
        /// Initialiser le module de la vue
        /// </summary>
        private void InitializeModule()
        {
            // Must run before the PrepareParamChanged handler is attached, because that handler
            // reads this.Module.
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieCptTransfExtourneModule>();
        }

        /// <summary>
        /// Obtient ou définit le module lié à cette vue.
        /// </summary>
        /// <value>
        /// Module lie à cette vue.
        /// </value>
        public new SaisieCptTransfExtourneModule Module
        {
            get
            {
                // This is a direct cast, so it throws if the module is of another type, unlike the
                // "as" in PrefClotureForm.
                return (SaisieCptTransfExtourneModule)base.InternalModule;
            }
            set
            {
                base.InternalModule = (SaisieCptTransfExtourneModule)value;
            }
        }
        #endregion

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieCptTransfExtourneForm"/>.
        /// </summary>
        public SaisieCptTransfExtourneForm()
        {
            InitializeComponent();
            InitializeModule();

            this.PrepareParamChanged += this.SaisieCptTransfExtourneForm_PrepareParamChanged;
        }

        /// <summary>
        /// Gérer la réception du tag en paramètre
        /// </summary>
        /// <param name="sender"> objet sender</param>
        /// <param name="e"> paramètre reçu</param>
        private void SaisieCptTransfExtourneForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter that is not a string reaches the splitter as null.
            BusinessResult<List<CptTransfExtourne>> resSeparation =
                PrefClotureRules.SepareCptTransfExt((e.Param as string));

            // Only a successful split with at least one row is kept. Anything else leaves the grid
            // empty.
            if (resSeparation.IsSuccess && resSeparation.Value != null && resSeparation.Value.HasElement())
            {
                this.Module.ListeCptTransfExtEnEntree = resSeparation.Value;
            }
            else
            {
                // An empty list rather than null, so the load handler always has something to load
                // from.
                List<CptTransfExtourne> listCptTransfExtourne = new List<CptTransfExtourne>();
                this.Module.ListeCptTransfExtEnEntree = listCptTransfExtourne;

                // Reports the outcome of the split, which includes a successful split that gave no
                // rows.
                this.Module.CheckBusinessResult(resSeparation);
            }
            // Must come after the list is set: loading copies ListeCptTransfExtEnEntree into the
            // grid's current entities.
            this.Module.Manager.LoadExecutedDefault(this); 
        }


        /// <summary>
        /// Afficher le form en modal avec le tag en parametre
        /// </summary>
        /// <param name="paramFournitParApellant"> tag à afficher dans le datagrid </param>
        /// <param name="lectureSeule">Mode lecture seule du formulaire</param>
        /// <returns> tag à recupèrer sous forme de chaine </returns>
        public string ShowModal(string paramFournitParApellant, bool lectureSeule)
        {
            // Set before the dialog opens, so the grid starts in the right mode.
            this.Module.SaisieRightType = lectureSeule ? RightType.ReadOnly : RightType.Update;
            DialogResult dialogResult;
            if (lectureSeule)
            {
                // In read-only mode only a Close button is offered.
                dialogResult = this.ShowDialog(paramFournitParApellant, DialogHostButton.Cancel);
            }
            else
            {
                dialogResult = this.ShowDialog(paramFournitParApellant);
            }

            // Anything other than OK gives back the caller's text unchanged, so cancelling never
            // alters the stored list.
            if (dialogResult == DialogResult.OK)
            {
                // The text is rebuilt from the rows in the grid as they are now.
                return this.Module.CptTransfExtConcatRetour;
            }
            else
            {
                return paramFournitParApellant;
            }
        }


        /// <summary>
        /// Change le custom element pour la grille
        /// </summary>
        /// <param name="sender">objet sender</param>
        /// <param name="e">event</param>
        private void xAncienCompte_GeneratingCustomElement(object sender, DynamicColumnCustomElementEventArgs e)
        {
            // Both columns share one builder, so the old and new accounts always use the same kind
            // of editor in a row.
            definitionCustomElement(e);
        }

        /// <summary>
        /// Change le custom element pour la grille
        /// </summary>
        /// <param name="sender">objet sender</param>
        /// <param name="e">event</param>
        private void xNouveauCompte_GeneratingCustomElement(object sender, DynamicColumnCustomElementEventArgs e)
        {
            definitionCustomElement(e);
        }

        /// <summary>
        /// Définit le type control pour le champ
        /// </summary>
        /// <param name="e">event args</param>
        private static void definitionCustomElement(DynamicColumnCustomElementEventArgs e)
        {
            // DataItem is cast with "as" and used at once, so a row that is not a
            // CptTransfExtourneView would throw here.
            if ((e.DataItem as CptTransfExtourneView).EstRadical.GetValueOrDefault())
            {
                // A prefix row gets a free text box, since a prefix need not be a full existing
                // account.
                ExtendedTextBox txtBox = new ExtendedTextBox();
                Binding txtBinding = e.Column.CreateBindingOnRealProperty(e.DynamicCell);
                txtBox.SetBinding(ExtendedTextBox.TextProperty, txtBinding);
                txtBox.Style = ExtendedDataGridTextColumn.DefaultEditingElementStyle;
                e.CustomElement = txtBox;
            }
            else
            {
                // A row for an exact account gets a lookup that picks existing accounts.
                Lookup lookup = new Lookup();
                lookup.SetBinding(Lookup.SelectedTextProperty, e.Column.CreateBindingOnRealProperty(e.DynamicCell));
                lookup.Style = ExtendedDataGridLookupColumn.DefaultEditingElementStyle;
                e.CustomElement = lookup;
            }
        }
    }
}
