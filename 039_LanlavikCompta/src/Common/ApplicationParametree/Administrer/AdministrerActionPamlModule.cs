namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;

    using System.Linq;
    using Lanlavik.Data;
    using Lanlavik.Data.PropertyDescription;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;

    public class AdministrerActionPamlModule : UIItemModule<UIPamlAction, UIPamlActionView>
    {
        #region Constructeur
        
        /// <summary>
        /// Constructeur du module
        /// </summary>
        public AdministrerActionPamlModule()
        {
            // The handlers are attached to static view descriptors, so they run for this module's
            // CurrentItem whenever these events are raised.
            UIPamlActionView.UIPamlActionViewInstance.Validating += this.UIPamlActionViewInstance_Validating;
            UIPamlActionView.ListeEcranProperty.PreviewFilter += this.ListeEcranProperty_PreviewFilter;
            UIPamlActionView.NomActionProperty.Changed += this.NomActionProperty_Changed;
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
        }
        #endregion
        #region Propriétés
        /// <summary>
        /// Gestion de la visibilité du chemin d'instance
        /// </summary>
        [DependOn("CurrentItem.NomAction")]
        public RightType VisibiliteCheminInstance
        {
            get
            {
                // In test-proxy mode there may be no entity yet, so an empty one is created to
                // keep the next line from dereferencing null.
                if (CurrentItem == null && this.TestUiFormProxy)
                {
                    CurrentEntity = new UIPamlAction();
                }
                
                //Action Execution écran dynamique
                if (this.CurrentItem.NomAction != Commun.EnumActionBouton.OuvrirEcranPourInstance)
                {
                    // The instance path field is hidden unless the action opens a dynamic screen.
                    // This is recalculated whenever NomAction changes.
                    return RightType.None;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }
        #endregion
        #region Données

        /// <summary>
        /// Paramètres d'appel du formulaire
        /// </summary>
        private static ParamAdministrerActionPamlForm _parametres;
        #endregion

        #region Propriété UiFormProxy

        /// <summary>
        /// Indique si on doit initialiser les propriétés du module détecté par UIFormProxyOpenerHelper
        /// </summary>
        public bool TestUiFormProxy { get; set; }
        #endregion Propriété UiFormProxy

        #region Gestion données saisies

        /// <summary>
        /// Surcharge du UIPamlActionViewInstance.Validating pour contrôle de saisie de la donnée CheminInstance
        /// </summary>
        /// <param name="sender">L'émetteur</param>
        /// <param name="e">Paramètres de l'évènement de l'instance de la vue</param>
        private void UIPamlActionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<UIPamlAction, UIPamlActionView> e)
        {
            BusinessResult result = new BusinessResult();
            UIPamlAction entitePourGererErreur = e.EntityView.Entity;
            
            // The instance path is required only for a dynamic screen action, and a value made
            // only of whitespace counts as missing. The error is attached to CheminInstance so
            // that it shows on that field.
            if (this.CurrentItem.NomAction == Commun.EnumActionBouton.OuvrirEcranPourInstance && string.IsNullOrWhiteSpace(this.CurrentItem.CheminInstance))
            {
                result.AddError(() => entitePourGererErreur.CheminInstance, Commun.BusinessErrorKindsApplicationParametree.DonneeObligatoire, Commun.BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            
            // Errors are merged into the event's result rather than replacing it, so errors found
            // by other validators are kept.
            e.BusinessResult.Merge(result);
        }
        
        /// <summary>
        /// Déclenché post enregistrement pour attribuer nom et paramètre après une sauvegarde à  l'objet _parametres
        /// </summary>
        /// <param name="sender">Emetteur de l'évènement</param>
        /// <param name="e">Paramètres de l'évènement</param>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
           // Saving rebuilds Nom and Parametre from the current selection, so the caller gets the
           // saved values.
           CreerAction(this.CurrentItem);
        }
        
        #region gestion selection écran

        /// <summary>
        /// Evènement déclenché lorsque la propriété NomAction à été modifié
        /// </summary>
        /// <param name="sender">Emeteur de l'événement</param>
        /// <param name="e">Argument de l'evènement</param>
        private void NomActionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UIPamlAction, UIPamlActionView, Commun.EnumActionBouton> e)
        {
            // Switching Filtered off and then on forces ListeEcran to run the filter again, so the
            // screen list follows the new action type. Setting it to true alone would not refilter
            // a list that is already filtered.
            this.CurrentItem.ListeEcran.Filtered = false;
            this.CurrentItem.ListeEcran.Filtered = true;
        }
        
        /// <summary>
        /// Evènement déclenché pendant le filtrage; On filtre uniquement les écrans dynamiques si l'action à comme nom 'EcranDynamique'
        /// </summary>
        /// <param name="sender">Emeteur de l'événement</param>
        /// <param name="e">Argument de l'evènement</param>
        private void ListeEcranProperty_PreviewFilter(object sender, PreviewFilterEventArgs<ParamEcranView> e)
        {
            if (e.EntityView != null)
            {
                if (this.CurrentItem != null && this.CurrentItem.NomAction == Commun.EnumActionBouton.OuvrirEcranPourInstance)
                {
                   // For a dynamic screen action, only screens of type EcranDynamique stay in the
                   // list. Every other case, including a missing view or no current item, accepts
                   // all screens.
                   e.Accept = e.EntityView.TypeEcran == Commun.EnumTypeEcran.EcranParametre;
                }
                else
                {
                    e.Accept = true;
                }
            }
            else
            {
                e.Accept = true;
            }
        }
        #endregion

        #region Sélectionner l'écran

        /// <summary>
        /// Commande permettant de sélectionner l'écran sur lequel on déclenche la ligne en cours dans la grille de données en entrée
        /// </summary>
        [DependOn("CurrentItem.ListeEcran.Count")]
        [DependOn("CurrentItem.ListeEcran.CurrentPosition")]
        public ViewCommand SelectionnerEcranCommand
        {
            get
            {
                return this.GetValue(SelectionnerEcranCommandProperty);
            }
        }
        
        /// <summary>
        /// Le pseudo-événement Execute de la commande SelectionnerEcranCommand
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<UIPamlAction>>.ViewCommandProperty<AdministrerActionPamlModule> SelectionnerEcranCommandProperty = new ViewBase<ItemOfEntity<UIPamlAction>>.ViewCommandProperty<AdministrerActionPamlModule>("SelectionnerEcranCommand", SelectionnerEcranCommandProperty_Execute, SelectionnerEcranCommandProperty_CanExecute);
        
        /// <summary>
        /// La méthode de test de l'exécution de la commande SelectionnerEcranCommand
        /// </summary>
        /// <param name="sender">L'objet sur lequel on exécute la méthode</param>
        /// <param name="e">Les paramètres de l'exécution de la méthode</param>
        private static void SelectionnerEcranCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AdministrerActionPamlModule> e)
        {
           // The command stays disabled for a dynamic screen action, so picking a screen by
           // double-click works only for other action types. For dynamic screens, the action is
           // built on save.
           e.CanExecute = e.EntityView.CurrentItem.NomAction != Commun.EnumActionBouton.OuvrirEcranPourInstance;
        }
        
        /// <summary>
        /// La méthode d'exécution de la commande SelectionnerEcranCommand
        /// </summary>
        /// <param name="sender">L'objet sur lequel on exécute la méthode</param>
        /// <param name="e">Les paramètres de l'exécution de la méthode</param>
        private static void SelectionnerEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerActionPamlModule> e)
        {
            AdministrerActionPamlModule.CreerAction(e.EntityView.CurrentItem);
        }
        #endregion
        #endregion

        #region Initialisation des paramètres généraux

        /// <summary>
        /// Permet d'initialiser les paramètres du formulaire AdministrerActionPamlForm.
        /// </summary>
        /// <param name="parametres">Les paramètres d'appel du formulaire.</param>
        public void Initialiser(ParamAdministrerActionPamlForm parametres)
        {
            if (parametres == null)
            {
                // A null parameter is allowed only in test-proxy mode, where empty defaults are
                // built. Otherwise it is rejected.
                if (TestUiFormProxy)
                {
                    parametres = new ParamAdministrerActionPamlForm();
                    parametres.DefinitionAction = new UIPamlAction();
                }
                else
                {
                    throw new ArgumentNullException("parametres", "Le paramétre de la fenêtre de la liste des écrans ne doit pas être null");
                }
            }
            
            _parametres = parametres;
            // A fresh entity is built from copies of the incoming Nom, Parametre and NomAction, so
            // edits reach the caller's definition only through CreerAction.
            this.CurrentEntity = new UIPamlAction() { Nom = parametres.DefinitionAction.Nom, Parametre = parametres.DefinitionAction.Parametre, NomAction = _parametres.DefinitionAction.NomAction };
            // The screen list must be loaded after CurrentEntity is set, because loading writes
            // into that entity.
            ChargerListeEcran();
        }

        /// <summary>
        /// Appelle la requête pour effectuer la recherche des écrans
        /// </summary>
        private void ChargerListeEcran()
        {
            BusinessResult<List<ParamEcran>> resultat = this.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirListeParamEcran(null);
            if (this.CheckBusinessResult(resultat))
            {
                //Appel requête listeEcran obtention des écrans
                this.CurrentEntity.ListeEcran = resultat.Value;
                //Application du tri par ordre croissant sur le titre
                this.CurrentItem.ListeEcran.SortDescriptions.Add(new System.ComponentModel.SortDescription(ParamEcranView.TitreProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
                
                if (_parametres.DefinitionAction.Parametre != null)
                {
                    // This preselects the screen whose Id matches the stored parameter, parsed as
                    // a Guid. When no parameter exists, the first screen is selected instead.
                    this.CurrentItem.ListeEcran.MoveCurrentTo(this.CurrentItem.ListeEcran.FirstOrDefault((e) => 

                           {
                           return object.Equals(e.Id, new Guid(_parametres.DefinitionAction.Parametre.Split('$')[0]));
                           }));
                }
                else
                {
                    this.CurrentItem.ListeEcran.MoveCurrentToFirst();
                }
            }
        }

        /// <summary>
        /// Créer le nom de l'action puis le paramètre de l'action et attribué ces valeurs à _parametres
        /// </summary>
        /// <param name="elementCourant">Element courant</param>
        private static void CreerAction(UIPamlActionView elementCourant)
        {
            if (elementCourant.ListeEcran == null || elementCourant.ListeEcran.CurrentItem == null)
            {
                return;
            }
            // The view is put into edit state before Nom and Parametre are assigned, so these
            // assignments are part of the current edit.
            elementCourant.CheckEditState();
            elementCourant.Nom = elementCourant.NomAction.GetResourceId();
            // The parameter is the selected screen's Id, followed by "$" and the instance path
            // only for a dynamic screen action. For example, an Id G with path "Compta/Saisie"
            // gives "G$Compta/Saisie", while any other action gives just "G". This requires a
            // current item in ListeEcran.
            elementCourant.Parametre = string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0}{1}", elementCourant.ListeEcran.CurrentItem.Id.ToString(), elementCourant.NomAction == Commun.EnumActionBouton.OuvrirEcranPourInstance ? string.Format(System.Globalization.CultureInfo.CurrentUICulture, "${0}", elementCourant.CheminInstance) : string.Empty);
            // The results are copied back into the shared static parameters, which is how the
            // caller reads the chosen action after the dialog closes.
            _parametres.DefinitionAction.Nom = elementCourant.Nom;
            _parametres.DefinitionAction.Parametre = elementCourant.Parametre;
        }
        #endregion
    }
}
