using System;
using System.Reflection;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;

using Microsoft.Windows.Controls;
using Lanlavik.Data.FormatState;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls {
    /// <summary>
    /// Interaction logic for CommentaireRevisionControl.xaml
    /// </summary>
    public partial class CommentaireRevisionControl : UIControl {

        internal ICommand DeplacerVersLeHautCommand;

        /// <summary>
        /// Click sur le menu déplacer vers le haut, correpond au Ctrl+M
        /// </summary>
        private void DeplacerVersLeHautExecute(object parametre) {
            var vueModele = DataContext as CommentairesCompteUIView;
            if (vueModele != null) {
                // -1 moves the selected comment up one row and 1 moves it down; focus goes back to
                // the grid so the shortcut can be pressed again.
                vueModele.DeplacerCommentaire(-1);
                xDtGdCommentaire.Focus();
            }
        }

        internal ICommand DeplacerVersLeBasCommand;

        /// <summary>
        /// Click sur le menu déplacer vers le bas, correpond au Ctrl+D
        /// </summary>
        private void DeplacerVersLeBasExecute(object parametre) {
            var vueModele = DataContext as CommentairesCompteUIView;
            if (vueModele != null) {
                vueModele.DeplacerCommentaire(1);
                xDtGdCommentaire.Focus();
            }
        }

        internal ICommand CommentairePMoins1Command;

        /// <summary>
        /// Click sur le menu commentaire en pmoins1 correpond au F3
        /// </summary>
        public void CommentairePMoins1Execute(object parametre) {
            var vueModele = DataContext as CommentairesCompteUIView;
            if (vueModele != null) {
                // The view model passes itself to the modal so the earlier-period comments are
                // opened for the same account.
                vueModele.AfficherModalePmoins1(vueModele);
            }
            // Focus goes back to the grid even when there is no matching context, unlike the move
            // commands.
            xDtGdCommentaire.Focus();

        }

        internal ICommand CommentaireExerciceCommand;

        /// <summary>
        /// Click sur le menu pour voir le commentaire d'une autre période que la période courante.
        /// </summary>
        public void CommentaireExerciceExecute(object parametre) {
            var vueModele = DataContext as CommentairesCompteUIView;
            if (vueModele != null) {
                vueModele.AfficherModalePeriodeExercice(vueModele);
            }
            xDtGdCommentaire.Focus();
        }

        /// <summary>
        /// Initialisation du contôle
        /// </summary>
        public CommentaireRevisionControl() {
            InitializeComponent();
            // Sorting is turned off because the row order is the order set by the move up and move
            // down commands, and a sort would hide that order.
            xDtGdCommentaire.CanUserSortColumns = false;
            xDtGdCommentaire.CanDeferredIndexing = false;
            // Subscribed after InitializeComponent so the handler sees the grid and its columns in
            // place.
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(CommentaireRevisionControl_DataContextChanged);


            DeplacerVersLeHautCommand = new UIDelegateCommand(DeplacerVersLeHautExecute);
            DeplacerVersLeBasCommand = new UIDelegateCommand(DeplacerVersLeBasExecute);
            CommentairePMoins1Command = new UIDelegateCommand(CommentairePMoins1Execute);
            CommentaireExerciceCommand = new UIDelegateCommand(CommentaireExerciceExecute);

            // Ctrl+M and Ctrl+D are added in code because the move commands are created here in
            // the constructor, after the XAML bindings are loaded.
            InputBindings.Add(new KeyBinding(DeplacerVersLeHautCommand, new KeyGesture(Key.M, ModifierKeys.Control)));
            InputBindings.Add(new KeyBinding(DeplacerVersLeBasCommand, new KeyGesture(Key.D, ModifierKeys.Control)));
        }

        /// <summary>
        /// Indique si le contrôle n'a pas encore été initialisé avec un compte ou une branche
        /// </summary>
        private bool EstPremierChargement = true;

        /// <summary>
        /// Au premier chargement, initialise les commentaires et la visibilité de la colonne montant ;
        /// ensuite, reprend l'affichage du montant et du commentaire client de l'ancien contexte
        /// </summary>
        private void CommentaireRevisionControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            CommentairesCompteUIView vueModele = DataContext as CommentairesCompteUIView;
            // The first-load setup runs only once a account id or a branch functional id is set; a
            // context with neither leaves EstPremierChargement true, so a later context can still
            // take this path.
            if (vueModele != null && EstPremierChargement && ((!GuidHelper.IsNullOrEmpty(vueModele.CompteId)) || (!GuidHelper.IsNullOrEmpty(vueModele.IdFonctionnelBranche)))) {
                IntialisationControleCommentaires();



                //Initialisation de la vue qui permet l'affichage de la colonne montant
                //Si la vue par defaut a acces à la colonne on recupere son état, sinon on lafixe à collapsed
                if (vueModele.Module is IVueModule && vueModele.Module is ICtrlCommentaire) {
                    // The amount visibility comes from the module's default view, not the current
                    // one; if there is no default view or no format state name, EstMontantVisible
                    // is left as the view model set it.
                    var mainFormatStateDefaut = ((vueModele.Module as IVueModule).VueModule.DonnerVueParDefaut());
                    if (mainFormatStateDefaut != null && !String.IsNullOrEmpty((vueModele.Module as ICtrlCommentaire).DonneNomFormatStateCommmentaire())) {
                        var contentFormatStateCtrlParent = (mainFormatStateDefaut.FormatStates.Where(ccfs => ccfs is ContentControlFormatState && ccfs.Name == (vueModele.Module as ICtrlCommentaire).DonneNomFormatStateCommmentaire()).FirstOrDefault());
                        //Si le format sate du contenair du control existe.
                        if (contentFormatStateCtrlParent != null) {
                            foreach (var formatState in (contentFormatStateCtrlParent as ContentControlFormatState).ChildrenFormatState) {
                                //Vérifie le premier datagrid commentaire  
                                if (formatState.Name == "xDtGdCommentaire") {
                                    // Only the first grid named "xDtGdCommentaire" in the saved
                                    // container is read; its column named "xColonneMontant" sets
                                    // the amount visibility and the loop stops there.
                                    var colonneMontant = (((formatState as ExtendedDataGridFormatState).ColumnFormatStates.Where(col => col.Name == "xColonneMontant")).FirstOrDefault());
                                    if (colonneMontant.IsVisible) {
                                        vueModele.EstMontantVisible = Visibility.Visible;
                                        break;
                                    }
                                    vueModele.EstMontantVisible = Visibility.Collapsed;
                                    break;
                                }
                            }
                        }
                    }

                }




                // Set only at the end of the first-load block, so later context changes keep the
                // amount and client-comment display of the previous context instead of going back
                // to the default view.
                EstPremierChargement = false;
            } else if (vueModele != null && e.OldValue is CommentairesCompteUIView) {
                // Only reached after the first load, and only when the old context was also a
                // CommentairesCompteUIView; otherwise both display flags keep whatever the new
                // context holds.
                vueModele.EstMontantVisible = ((CommentairesCompteUIView)e.OldValue).EstMontantVisible;
                vueModele.EstAffCmtClient = ((CommentairesCompteUIView)e.OldValue).EstAffCmtClient;
            }

        }

        /// <summary>
        /// Initialisation des controles de commentaire qui ne sont pas initialisés dans le viewModel 
        /// pour le comportement de l'action Condition
        /// </summary>
        private void IntialisationControleCommentaires() {
            CommentairesCompteUIView vueModele = DataContext as CommentairesCompteUIView;
            if (vueModele != null) {
                // Unset nullable flags become false so that the action conditions can read a
                // value; flags that are already set are kept.
                if (!vueModele.EstPrest.HasValue) vueModele.EstPrest = false;
                if (!vueModele.EstAssocieIsarevise.HasValue) vueModele.EstAssocieIsarevise = false;
            }
        }

     
        /// <summary>
        /// mise à jour de l'affichage du montant dans le DataContext en fonction de la visibilité de la colonne
        /// </summary>
        private void xDtGdCommentaire_SettingsFormAfterApply(object sender, SettingsFormAfterApplyEventArgs e) {
            // The amount flag is synced only when the context has an account id; the column
            // visibility after the settings form is applied becomes the source of the amount
            // display.
            if (this.DataContext != null && !GuidHelper.IsNullOrEmpty((this.DataContext as CommentairesCompteUIView).CompteId)) {
                //affichage du montant après save et restore
                (this.DataContext as CommentairesCompteUIView).EstMontantVisible = FunctionManager.GetOverrideVisibility(this.xColonneMontant);
            }
        }


    }
}
