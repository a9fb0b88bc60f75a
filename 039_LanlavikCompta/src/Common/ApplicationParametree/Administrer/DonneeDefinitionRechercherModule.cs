using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de gestion de la modale de recherche des données de définition.
    /// </summary>
    /// <pdoc>
    /// <keyword>DonneeDefinitionRechercherModule</keyword>
    /// <description>
    /// ---en : Search module of data of definition.
    /// ---fr : Module de recherche des données de définition.
    /// <kwlist>
    /// </kwlist>
    /// </description>
    /// <when>
    /// ---en : Instantiated by the <i>DonneeDefinitionRechercherForm</i> class while initializing.
    /// ---fr : Instancié par la classe <i>DonneeDefinitionRechercherForm</i> lors de l'initialisation.
    /// <kwlist>
    ///    <kw>DonneeDefinitionRechercherForm</kw>
    /// </kwlist>
    /// </when>
    /// <remarks>
    /// ---en : Search of data definitions based over a category search criteria law and a version.
    /// ---fr : Recherche de données de définition en fonction de critères de recherche type catégorie et d'une version.
    /// <kwlist>
    /// </kwlist>
    /// </remarks>
    /// </pdoc>
    public class DonneeDefinitionRechercherModule : UIListModule<DonneeDefinition, DonneeDefinitionView>
    {
        #region Constantes

        private const string _idModule = "xDDRM";

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public DonneeDefinitionRechercherModule()
        {
            // Items are always shown sorted by ascending code, whatever order the data provider
            // returns them in.
            CurrentItems.SortDescriptions.Add(new SortDescription(DonneeDefinitionView.CodeMetierProperty.Name, ListSortDirection.Ascending));
            // Restricts the nuple lookup of each row to the active perimeter before the lookup
            // opens.
            NupleLookupModule.LookupEvents[DonneeDefinitionView.NupleIdProperty].Initialize += NupleLookupModule_Initialize;
            // Refresh re-applies the current filter rather than reloading the last result, so the
            // list always reflects the filter as displayed.
            Manager.RefreshExecuted += Manager_RefreshExecuted;
        }

        /// <summary>
        /// Permet d'être surchargée, permettant de réaliser l'initialisation du module.
        /// </summary>
        /// <pdoc>
        /// <issue seealso="OnInitializedIssue">! This method must be call it if overload.</issue>
        /// </pdoc>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // The filter sub-module must know its owner and identifier before filter events are
            // handled, which is why these come after base.OnInitialized.
            FiltreModule.ModuleOwner = this;
            FiltreModule.IdModule = _idModule;
            FiltreDonneeDefinitionModule.FiltreDonneeDefinitionChanged += FiltreDonneeDefinitionModule_FiltreDonneeDefinitionChanged;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Action réalisée sur la liste d'éléments sélectionnés pour validation
        /// </summary>
        private Action<List<DonneeDefinition>> _actionSurValidation;

        /// <summary>
        /// Booléen indiquant si la multi-sélection est activée ou non
        /// </summary>
        private bool _estMultiSelection;

        #endregion

        #region Déclaration des propriétés

        /// <summary>
        /// Déclare une propriété de vue du module, nommée comme la propriété que l'expression désigne.
        /// </summary>
        /// <typeparam name="TValue">Type de la valeur de la propriété.</typeparam>
        /// <param name="propriete">Expression désignant la propriété (u => u.Propriete).</param>
        /// <returns>La description de la propriété.</returns>
        private static ViewValueProperty<DonneeDefinitionRechercherModule, TValue> RegisterViewValueProperty<TValue>(System.Linq.Expressions.Expression<Func<DonneeDefinitionRechercherModule, TValue>> propriete)
        {
            return new ViewValueProperty<DonneeDefinitionRechercherModule, TValue>(((System.Linq.Expressions.MemberExpression)propriete.Body).Member.Name);
        }

        /// <summary>
        /// Déclare une commande de vue du module, nommée comme la propriété que l'expression désigne.
        /// </summary>
        /// <param name="commande">Expression désignant la propriété de la commande (t => t.Commande).</param>
        /// <param name="execute">Traitement de la commande.</param>
        /// <param name="canExecute">Condition d'exécution de la commande, aucune si null.</param>
        /// <returns>La description de la commande.</returns>
        private static ViewCommandProperty<DonneeDefinitionRechercherModule> RegisterViewCommandProperty(System.Linq.Expressions.Expression<Func<DonneeDefinitionRechercherModule, ViewCommand>> commande,
            EventHandler<ViewCommandExecutedEventArgs<DonneeDefinitionRechercherModule>> execute,
            EventHandler<ViewCommandCanExecuteEventArgs<DonneeDefinitionRechercherModule>> canExecute = null)
        {
            string nom = ((System.Linq.Expressions.MemberExpression)commande.Body).Member.Name;
            return canExecute == null
                ? new ViewCommandProperty<DonneeDefinitionRechercherModule>(nom, execute)
                : new ViewCommandProperty<DonneeDefinitionRechercherModule>(nom, execute, canExecute);
        }

        #endregion

        #region Propriétés en lecture seule

        #region FiltreOuvertProperty

        /// <summary>
        /// Description de la propriété <see cref="FiltreOuvert"/>.
        /// </summary>
        public static readonly ViewValueProperty<DonneeDefinitionRechercherModule, bool> FiltreOuvertProperty =
        RegisterViewValueProperty(u => u.FiltreOuvert);

        #endregion

        #endregion

        #region Propriétés

        /// <summary>
        /// Indique si le panneau du filtre est ouvert ou fermé
        /// </summary>
        public bool FiltreOuvert
        {
            get { return GetValue(FiltreOuvertProperty); }
            set { SetValue(FiltreOuvertProperty, value); }
        }

        #region OuvrirFiltreCommandProperty

        /// <summary>
        /// Description de la propriété <see cref="OuvrirFiltreCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionRechercherModule> OuvrirFiltreCommandProperty =
            RegisterViewCommandProperty(t => t.OuvrirFiltreCommand, OuvrirFiltreCommandProperty_Execute);

        /// <summary>
        /// Indique si le panneau du filtre est ouvert ou fermé
        /// </summary>
        public ViewCommand OuvrirFiltreCommand
        {
            get { return GetValue(OuvrirFiltreCommandProperty); }
        }

        private static void OuvrirFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionRechercherModule> e)
        {
            e.EntityView.FiltreOuvert = !e.EntityView.FiltreOuvert;
        }

        #endregion

        #region ValiderCommandProperty

        /// <summary>
        /// Description de la propriété <see cref="ValiderCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionRechercherModule> ValiderCommandProperty =
            RegisterViewCommandProperty(t => t.ValiderCommand, ValiderCommandProperty_Execute, ValiderCommandProperty_CanExecute);

        /// <summary>
        /// Valider la sélection faite
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "[AnyItems]." + nameof(DonneeDefinitionView.IsSelected))]
        public ViewCommand ValiderCommand
        {
            get { return GetValue(ValiderCommandProperty); }
        }

        private static void ValiderCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DonneeDefinitionRechercherModule> e)
        {
            // In multi-selection, at least one ticked row is required; otherwise a current row is
            // enough. An empty grid therefore disables validation in both modes.
            e.CanExecute = e.EntityView._estMultiSelection ? e.EntityView.CurrentItems.Any(s => s.IsSelected) : (e.EntityView.CurrentItems.CurrentItem != null);
        }

        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionRechercherModule> e)
        {
            // The callback runs before the dialog result is set, so the caller receives the chosen
            // items while the dialog is still open.
            if (e.EntityView._estMultiSelection)
            {
                // In multi-selection the returned list holds only ticked rows; the current row
                // alone is not included unless it is ticked.
                e.EntityView._actionSurValidation?.Invoke(e.EntityView.CurrentItems.SelectedItems.Select(t => t.Entity).ToList());
            }
            else if (e.EntityView._actionSurValidation != null && e.EntityView.CurrentItems.CurrentItem != null)
            {
                e.EntityView._actionSurValidation(new List<DonneeDefinition>() { e.EntityView.CurrentItems.CurrentItem.Entity });
            }
            // The dialog closes with OK even when no callback was supplied.
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
        }


        #endregion

        #region AnnulerCommandProperty

        /// <summary>
        /// Description de la propriété <see cref="AnnulerCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionRechercherModule> AnnulerCommandProperty =
            RegisterViewCommandProperty(t => t.AnnulerCommand, AnnulerCommandProperty_Execute);

        /// <summary>
        /// Annuler la recherche de données de définition.
        /// </summary>
        public ViewCommand AnnulerCommand
        {
            get { return GetValue(AnnulerCommandProperty); }
        }

        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionRechercherModule> e)
        {
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region DroitDetailsModification

        /// <summary>
        /// Droit de la grille détails .
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(System.Collections.ObjectModel.ObservableCollection<DonneeDefinitionView>.Count))]
        public RightType DroitDetailsModification
        {
            get
            {
                // An empty grid grants no right on the details, so they cannot be edited until a
                // search returns rows.
                if (CurrentItems.Count == 0)
                {
                    return RightType.None;
                }
                return RightType.Update;
            }
        }

        #endregion

        #endregion


        #region Méthodes

        /// <summary>
        /// Initialiser le module avec les valeurs des paramètres d'entrée.
        /// </summary>
        /// <param name="parametre">paramètres d'entrée.</param>
        public void Initialiser(ParamDonneeDefinitionRechercherForm parametre)
        {
            // A null parameter leaves every field unchanged, including single-selection mode and
            // the absent callback.
            if (parametre != null)
            {
                _actionSurValidation = parametre.ActionRetour;
                FiltreModule.ChargerFiltre(parametre);
                // The selection mode is set after the filter is loaded; loading the filter can
                // trigger a search, which does not depend on this flag.
                _estMultiSelection = parametre.EstMultiSelection;
            }
        }

        #endregion


        #region Propriétés sur les sous-modules

        /// <summary>
        /// Module du filtre des données de définition.
        /// </summary>
        public FiltreDonneeDefinitionModule FiltreModule
        {
            get { return InstanceFor(FiltreDonneeDefinitionModule.FiltreModuleDescription); }
        }


        #endregion

        #region Méthodes privées

        /// <summary>
        /// Se déclencher lorsque les filtres des données changent.
        /// </summary>
        /// <param name="sender">publicateur de l'évènement.</param>
        /// <param name="e">les paramètres relatifs à l'évènement.</param>
        private void FiltreDonneeDefinitionModule_FiltreDonneeDefinitionChanged(object sender, FiltreDonneeDefinitionChangedEventArgs e)
        {
            // A null filter empties the grid and opens the filter panel so the user can enter
            // criteria.
            if (e.Entity != null)
            {
                // A coherent filter closes the panel and searches; an incoherent one empties the
                // grid and closes the panel without searching.
                if (FiltreDonneeDefinitionRules.VerifierCoherence(e.Entity))
                {
                    FiltreOuvert = false;
                    ChargerListeDonnee(e.Entity);
                }
                else
                {
                    ViderGrille(true);
                }
            }
            else
            {
                ViderGrille(false);
            }
        }

        /// <summary>
        /// Charger la liste des données de définition.
        /// </summary>
        /// <param name="filtre">filtre de recupération des données.</param>
        private void ChargerListeDonnee(FiltreDonneeDefinition filtre)
        {
            Wait.EnableWaitStatus();
            try
            {
                // The grid is emptied first so that a failed or empty search never leaves results
                // from an earlier filter on screen.
                CurrentEntities.LoadFrom(new List<DonneeDefinition>());
                //Copie du filtre pour sauvegarder l'état du filtre affiché
                FiltreDonneeDefinition filtreCopie = CloneableManager.DeepCopy(filtre);
                // When the chosen version is the administration version, no version criterion is
                // sent to the provider.
                if (GuidHelper.IsEqual(filtreCopie.VersionId, ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId))
                {
                    filtreCopie.VersionId = null;
                }
                // The callback reopens the filter panel when the provider asks for it, for example
                // so the user can correct the criteria.
                BusinessResult<List<DonneeDefinition>> donneeDefinitionResult = DonneeDefinitionDataProvider.ObtenirListeDonneeDefinition(filtreCopie, () => FiltreOuvert = true);

                // Results are loaded only when the business result passes its check and holds at
                // least one item; otherwise the grid stays empty.
                if (CheckBusinessResult(donneeDefinitionResult) && donneeDefinitionResult.Value != null && donneeDefinitionResult.Value.Count!=0)
                {
                    Wait w = new Wait();
                    w.Start(WaitDialogMode.Animate, WaitOptions.None, 1, ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementEnCours"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementGrille"));
                    try
                    {
                        // The first row becomes current so that single-selection validation is
                        // enabled right after a search.
                        CurrentEntities.LoadFrom(donneeDefinitionResult.Value);
                        CurrentItems.MoveCurrentToFirst();
                    }
                    finally
                    {
                        // The progress dialog is stopped even if loading throws, and the wait
                        // status is released by the outer finally.
                        w.Stop();
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Vider la grille.
        /// </summary>
        /// <param name="fermerFiltre"><c>true</c> fermer le filtre sinon <c>false</c>.</param>
        private void ViderGrille(bool fermerFiltre)
        {
            // Passing true closes the panel and passing false opens it, so the panel state is the
            // inverse of the argument.
            FiltreOuvert = !fermerFiltre;
            CurrentEntities.LoadFrom(new List<DonneeDefinition>());
        }

        /// <summary>
        /// Réalise l'action de la commande Actualiser
        /// </summary>
        /// <param name="sender">L'émetteur de l'ordre</param>
        /// <param name="e">Les arguements de l'évènement de réponse à l'ordre</param>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            FiltreModule.AppliquerFiltre();
        }

        /// <summary>
        /// Permet de connaître les paramètres à utiliser
        /// </summary>
        private void NupleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupNuple> e)
        {
            // The list holds exactly one perimeter, the active one, and replaces whatever the
            // lookup parameters held before.
            e.Params.ListePerimetreId = new List<Guid>() { ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif };
        }

        #endregion
    }
}
