using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Screen module for choosing a review variable. It fills in defaults and checks the index when
    /// an entity is created or validated. It also drives the field visibility rules used by the
    /// view.
    /// </summary>
    public class SelectionVariableRevisionModule : UIItemModule<DictionnaireUI, DictionnaireUIView>, IContexteInitialiseur<DictionnaireUI>
    {
        /// <summary>
        /// This is static and never assigned here, so every instance passes false to the
        /// subdivision selection dialog.
        /// </summary>
        private static bool _estFeuilleOuvertreDepuisDossier = false;

        // Module actuellement abonné aux événements de la vue statique
        private static SelectionVariableRevisionModule _moduleAbonne;
        // Déclaration de la commande SelectionnerRefSubdivisionCommand
        public static readonly ViewCommandProperty<SelectionVariableRevisionModule> SelectionnerRefSubdivisionCommandProperty =
            new ViewCommandProperty<SelectionVariableRevisionModule>("SelectionnerRefSubdivisionCommand", SelectionnerRefSubdivisionCommandProperty_Execute);

        // Accesseur pour la commande
        public ViewCommand SelectionnerRefSubdivisionCommand
        {
            get { return GetValue(SelectionnerRefSubdivisionCommandProperty); }
        }

        private VariableDicoQueryDataProvider _variableProvider
        {
            //_variableProvider__AccessorBegin
            get
            {
                return InstanceFor<VariableDicoQueryDataProvider>(VariableDicoQueryDataProvider.Description);
            }
            //_variableProvider__AccessorEnd
        }

        /// <summary>
        /// Gère les valeurs par défaut à l'entrée dans le contexte
        /// </summary>
        /// <param name="contexte"></param>
        public void InitialiserContexte(DictionnaireUI contexte)
        {
            DefinirValeursParDefautContexte(contexte);
            CurrentEntity = contexte;
        }

        /// <summary>
        /// Constructeur permettant de gérer les valeurs par défaut de la création d'un Dico dans le Dossier / Client Léger
        /// </summary>
        public SelectionVariableRevisionModule()
        {
            // These handlers are added to a static view instance. The handlers of the previously
            // created module are removed first, so only the latest module stays subscribed.
            if (_moduleAbonne != null)
            {
                DictionnaireUIView.DictionnaireUIViewInstance.SetDefaultValues -=
                    _moduleAbonne.DictionnaireUIViewInstanceSetDefaultValues;
                DictionnaireUIView.DictionnaireUIViewInstance.Validating -= _moduleAbonne.DictionnaireUIViewInstance_Validating;
            }
            _moduleAbonne = this;
            DictionnaireUIView.DictionnaireUIViewInstance.SetDefaultValues +=
                this.DictionnaireUIViewInstanceSetDefaultValues;
            DictionnaireUIView.DictionnaireUIViewInstance.Validating += this.DictionnaireUIViewInstance_Validating;
        }

        public void DictionnaireUIViewInstanceSetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DictionnaireUI, DictionnaireUIView> e)
        {
            // A new entity always starts at index 1, the lower bound the validation enforces, even
            // if a value was already set.
            e.NewEntity.Indice = 1;

            if (e.NewEntity.Variable == null)
            {
                e.NewEntity.Variable = new VariableDicoUI();
            }

            // The Variable must exist before this line, which is why it is created just above when
            // null.
            e.NewEntity.Variable.RecupererValeur = true;

        }

        public override void OnInitialized()
        {
            base.OnInitialized();
        }


        /// <summary>
        /// Definit les valeurs par défaut dans le cas d'un dossier ( d'un client léger)
        /// </summary>
        /// <param name="dictionnaire"></param>
        private static void DefinirValeursParDefautContexte(DictionnaireUI dictionnaire)
        {
            // Only an index of zero is treated as unset and replaced by 1. A negative value or one
            // above 9999 is kept and left for validation to reject.
            if (dictionnaire.Indice == 0)
            {
                dictionnaire.Indice = 1;
            }
            if (dictionnaire.Variable == null)
            {
                dictionnaire.Variable = new VariableDicoUI();
            }
            // The deployment dialog reads DeploiementVariable without checking for null, so it has
            // to be created here.
            if (dictionnaire.Variable.DeploiementVariable == null)
            {
                dictionnaire.Variable.DeploiementVariable = new DeploiementVariableUI();
            }
        }


        //_Handler_for_ViewCommandProperty_execution__Begin
        private static void SelectionnerRefSubdivisionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionVariableRevisionModule> e)
        {
            // This stays null if the dialog call throws. The using block still disposes the sender
            // before the exception propagates.
            BusinessResult<string> businessResult = null;

            using (var form = new SelectionVariableServiceInteropSender())
            {
                // The current subdivision reference is passed so the dialog can start from it.
                businessResult = form.SelectionnerRefSubdivision(e.EntityView.CurrentItem.Variable.RefCelluleSubdivision, _estFeuilleOuvertreDepuisDossier);
            }

            // The result is applied only if the business check passes. Otherwise the reference is
            // left unchanged.
            if (e.EntityView.CheckBusinessResult(businessResult))
            {
                // BeginEdit is called before the assignment so that the change goes through the
                // entity's edit tracking.
                e.EntityView.CurrentItem.Variable.BeginEdit();
                e.EntityView.CurrentItem.Variable.RefCelluleSubdivision = businessResult.Value;
            }
        }

        private void DictionnaireUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DictionnaireUI, DictionnaireUIView> e)
        {
            var dico = e.EntityView.UpdatingEntity;

            // The range check applies only to associated or array dictionaries. For any other
            // dictionary the index is not checked at all.
            if (e.EntityView.EstAssocieOuTableau(dico.CodeDictionnaire))
            {
                // The accepted range is 1 to 9999 inclusive. For example, 0 and 10000 both fail,
                // while 1 and 9999 pass.
                if (dico.Indice < 1 || dico.Indice > 9999)
                {
                    // The bounds 1 and 9999 are passed as message arguments and must match the
                    // comparison above.
                    e.BusinessResult.AddError<int?>(() => e.EntityView.Indice, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.AccesValeursDico.SelectionVariableForm.IndiceErreurIntervalle", 1, 9999);
                }
            }

            // If the code matches no variable, the label and type are left untouched, and no error
            // is raised.
            var variable = this._variableProvider.KeyToEntity(e.EntityView.CodeVariable);

            if (variable != null)
            {
                // SetValueWithoutEdit copies these derived values without opening an edit on the
                // variable.
                e.EntityView.Variable.SetValueWithoutEdit(VariableDicoUIView.LibelleProperty, e.EntityView.LibelleVariable);
                e.EntityView.Variable.SetValueWithoutEdit(VariableDicoUIView.TypeVariableProperty, variable.Structure.TypeVariable);
            }

        }

        //_Handler_for_ViewCommandProperty_execution__End
        /// <summary>
        /// Déclaration de la commande DeploiementVariableCommand
        /// </summary>
        public static readonly ViewCommandProperty<SelectionVariableRevisionModule> DeploiementVariableCommandProperty =
            new ViewCommandProperty<SelectionVariableRevisionModule>("DeploiementVariableCommand", DeploiementVariableCommandProperty_Execute);

        /// <summary>
        /// Accesseur de la commande DeploiementVariableCommand
        /// </summary>
        public ViewCommand DeploiementVariableCommand
        {
            get { return GetValue(DeploiementVariableCommandProperty); }
        }

        // Ouvre la fenêtre de déploiement de la variable et reporte la ligne et la colonne saisies
        private static void DeploiementVariableCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionVariableRevisionModule> e)
        {
            // The dialog edits the UpdatedEntity copy rather than the tracked object. Row and
            // column are copied back only on Ok.
            DeploiementVariableUI deploiementVariable = (DeploiementVariableUI)e.EntityView.CurrentItem.Variable.DeploiementVariable.UpdatedEntity;

            if (DeploiementVariableFormProxy.Instance.OuvrirModale(deploiementVariable) == Lanlavik.Windows.DialogResult.OK)
            {
                e.EntityView.CurrentItem.Variable.DeploiementVariable.Colonne = deploiementVariable.Colonne;
                e.EntityView.CurrentItem.Variable.DeploiementVariable.Ligne = deploiementVariable.Ligne;
            }
            else
            {
                // On anything other than Ok, pending edits on the deployment are rolled back.
                e.EntityView.CurrentItem.Variable.DeploiementVariable.CancelEdit();
            }
        }

        /// <summary>
        /// Propriété calculée pour le champ TableauVisible
        /// </summary>
        public static Rights.RightType ChampTableauVisible
        {
            get
            {
                return Rights.RightType.None;
            }
        }

        /// <summary>
        /// Propriété calculée pour le champ IndiceGrise
        /// </summary>
        public Rights.RightType IndiceGrise
        {
            get
            {
                // The index becomes read-only when the array checkbox is ticked, and stays
                // editable otherwise.
                return CurrentItem.EstTableauCocher ? Rights.RightType.ReadOnly :  Rights.RightType.Update;
            }
        }

        /// <summary>
        /// Propriété calculée pour la visibilité du champ "Indice" par rapport au dictionnaire sélectionné.
        /// </summary>
        [global::Lanlavik.Data.DependOn("CurrentItem.CodeDictionnaire")]
        public Rights.RightType SubdivisionIndiceVisible
        {
            get
            {
                Rights.RightType result = Rights.RightType.None;

                // With no dictionary code selected, the index stays hidden.
                if (!this.CurrentItem.CodeDictionnaire.IsNullOrEmpty())
                {
                    Dictionnaire dicoUIOfCurrentItem = CurrentItem.DonneDictionnaire(CurrentItem.CodeDictionnaire);
                    // The index is shown only when the dictionary structure is an array and is
                    // also associated or an array according to the view check. Either condition
                    // failing hides it.
                    result = dicoUIOfCurrentItem.Structure.EstTableau && (DictionnaireUIView.EstAssocieOuTableau(dicoUIOfCurrentItem)) ? Rights.RightType.Update : Rights.RightType.None;
                }

                return result;
            }
        }

        /// <summary>
        /// Gestion de la visibilité du bouton pluspar le LOD en attendant de trouver une méthode moins intrusive
        /// </summary>
        public static Visibility VisibiliteBoutonDeploiement
        {
            get
            {
                return Visibility.Visible;
            }
        }

    }
}
