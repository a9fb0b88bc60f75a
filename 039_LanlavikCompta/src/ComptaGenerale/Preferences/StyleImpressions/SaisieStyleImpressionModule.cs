/*
 * Drives the screen that edits the print styles of the current accounting folder, keeping the
 * selected style code, the edited entity and the stored styles in step. Picking a code in
 * CodeStyleCourant first asks whether to save pending edits, then loads that style and moves the
 * manager onto it. Manager save, delete and next events call the data provider with the folder id,
 * and the Validating handler checks the label and, for a new style, the code. Two right-type
 * properties start read-only, are both set to Update when a blank new style is initialized, and
 * lock the code again once a style is loaded or saved. A static constructor narrows the shape and
 * style lookups, and shape changes are copied into hidden views on the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpression;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Reporting.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
	public class SaisieStyleImpressionModule: UIItemModule<StyleImpression, StyleImpressionView>
	{
        /// <summary>
        /// Holds the code of the style being shown, and its Changing and Changed handlers perform
        /// the navigation; `new` hides any base member with the same name.
        /// </summary>
        public static new readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<StyleImpression>>.ViewValueProperty<SaisieStyleImpressionModule, string> CodeStyleCourantProperty = new ViewValueProperty<SaisieStyleImpressionModule, string>("CodeStyleCourant");
        /// <summary>
        /// General input right for the style fields: ReadOnly until a style is loaded or a new one
        /// is initialized, then Update.
        /// </summary>
        public static new readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<StyleImpression>>.ViewValueProperty<SaisieStyleImpressionModule, Lanlavik.Rights.RightType> DroitSaisieDefautProperty = new ViewValueProperty<SaisieStyleImpressionModule, Lanlavik.Rights.RightType>("DroitSaisieDefaut");
        /// <summary>
        /// Separate right for the code field: Update only for a new style, and set back to ReadOnly
        /// after saving or loading an existing one.
        /// </summary>
        public static new readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<StyleImpression>>.ViewValueProperty<SaisieStyleImpressionModule, Lanlavik.Rights.RightType> ModificationCodeRightTypeProperty = new ViewValueProperty<SaisieStyleImpressionModule, Lanlavik.Rights.RightType>("ModificationCodeRightType");

        /// <summary>
        /// Created lazily by StyleImpressionDP, so always read it through that property.
        /// </summary>
        private StyleImpressionDataProvider _styleImpressionDataProvider;
        /// <summary>
        /// Cached folder id; Guid.Empty means it has not been read yet.
        /// </summary>
        private Guid _dossierCourantId;

        #region INSTANCES DES PROCESS-USING

		/// <summary>
		/// Created on first access with the default description and then reused by all handlers of
		/// this module.
		/// </summary>
		public StyleImpressionDataProvider StyleImpressionDP
		{
			get
			{
				if (_styleImpressionDataProvider == null)
				{
					_styleImpressionDataProvider = InstanceFor<StyleImpressionDataProvider>(StyleImpressionDataProvider.DefaultDescription);
				}
				return _styleImpressionDataProvider;
			}
		}

        #endregion

        /// <summary>
        /// Read from the default accounting UI context while the cached value is null or empty, so
        /// an empty context id is read again on the next access.
        /// </summary>
        public Guid DossierCourantId
        {
            get 
            {
                if (GuidHelper.IsNullOrEmpty(this._dossierCourantId))
                {
                    this._dossierCourantId = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId;
                }
                return this._dossierCourantId; 
            }
        }
        public string CodeStyleCourant
        {
            get { return this.GetValue<string>(CodeStyleCourantProperty); }
            set { this.SetValue<string>(CodeStyleCourantProperty, value); }
        }
        public Lanlavik.Rights.RightType DroitSaisieDefaut
        {
            get { return this.GetValue<Lanlavik.Rights.RightType>(DroitSaisieDefautProperty); }
            set { this.SetValue<Lanlavik.Rights.RightType>(DroitSaisieDefautProperty, value); }
        }
        public Lanlavik.Rights.RightType ModificationCodeRightType
        {
            get { return this.GetValue<Lanlavik.Rights.RightType>(ModificationCodeRightTypeProperty); }
            set { this.SetValue<Lanlavik.Rights.RightType>(ModificationCodeRightTypeProperty, value); }
        }
		/// <summary>
		/// Subscribes to manager commands, entity view events and property changes, and every
		/// handler below depends on this wiring.
		/// </summary>
		public SaisieStyleImpressionModule()
		{
			((UIModuleManager)this.Manager).SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
			this.Manager.DeleteCurrentItem += new EventHandler<ExecutedEventArgs>(Manager_DeleteCurrentItem);
			this.Manager.NextExecuted += new EventHandler<ExecutedEventArgs>(Manager_NextExecuted);
            StyleImpressionView.StyleImpressionViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, StyleImpressionView>>(StyleImpressionViewInstance_Initialized);
            StyleImpressionView.StyleImpressionViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, StyleImpressionView>>(StyleImpressionViewInstance_Validating);

            //synchro PropertyChanged des members identifiantFormeHaut/Bas: on met à jour les champs de IdentifiantFormeView cachés de l'entité
            StyleImpressionView.IdentifiantFormeHautProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, StyleImpressionView, IdentifiantForme>>(IdentifiantFormeHautProperty_Changed);
            StyleImpressionView.IdentifiantFormeBasProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, StyleImpressionView, IdentifiantForme>>(IdentifiantFormeBasProperty_Changed);
            StyleImpressionView.CodeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, StyleImpressionView, string>>(CodeProperty_Changed);

            //éviter empêcher ajout d'item par l'utilisateur
            StyleImpressionView.ListeStyleCadreProperty.PreviewAddItem += new EventHandler<PreviewAddItemEventArgs<SaisieStyleImpression.StyleImpressionCadreView>>(ListeStyleCadreProperty_PreviewAddItem);

            //controle code orphelin non sauvegardé lors de la modif du style courant
            CodeStyleCourantProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ItemOfEntity<StyleImpression>, SaisieStyleImpressionModule, string>>(CodeStyleCourantProperty_Changing);
            CodeStyleCourantProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<StyleImpression>, SaisieStyleImpressionModule, string>>(CodeStyleCourantProperty_Changed);
        }
        /// <summary>
        /// Both rights start read-only, so nothing can be typed until a style is selected or a new
        /// one is initialized.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            this.DroitSaisieDefaut = Rights.RightType.ReadOnly;
            this.ModificationCodeRightType = Rights.RightType.ReadOnly;
        }


        #region GESTION LOOKUPS

        /// <summary>
        /// Runs once per type, so the lookup restrictions apply to every instance of the module.
        /// </summary>
        static SaisieStyleImpressionModule()
        {
            FormeLookupModule.LookupEvents[SaisieStyleImpression.StyleImpressionView.IdentifiantFormeHautProperty].Initialize += FormeLookupModule_Initialize;
            FormeLookupModule.LookupEvents[SaisieStyleImpression.StyleImpressionView.IdentifiantFormeBasProperty].Initialize += FormeLookupModule_Initialize;

            Lookup.StyleImpressionLookupModule.LookupEvents[CodeStyleCourantProperty].Initialize += SaisieStyleImpressionModule_Initialize;
        }

        /// <summary>
        /// Shared by the top and bottom shape lookups, and limits both to structure shapes.
        /// </summary>
        private static void FormeLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<FormeLookupParams> e)
        {
            e.Params.UniquementFormeStructure = true;
        }

        /// <summary>
        /// Limits the lookup bound to CodeStyleCourant to folder styles.
        /// </summary>
        private static void SaisieStyleImpressionModule_Initialize(object sender, InitializeLookupModuleEventArgs<StyleImpressionParam> e)
        {
            e.Params.EstStyleDossierUniquement = true;
        }
        #endregion

        /// <summary>
        /// On each code edit, loads the folder's styles, gathers their codes and reports whether
        /// the new code is already used; the check is only reported through CheckBusinessResult and
        /// does not block the edit, and a failed load skips it.
        /// </summary>
        void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, StyleImpressionView, string> e)
        {
            BusinessResult<List<StyleImpression>> resultChargement = StyleImpressionDP.ChargerListeStyle(this.DossierCourantId, true);
            if (this.CheckBusinessResult(resultChargement))
            {
                List<StyleImpression> listeStyle = resultChargement.Value;
                List<string> listeCode = new List<string>();
                foreach (StyleImpression styleCourant in listeStyle)
                {
                    listeCode.Add(styleCourant.Code);
                }
                this.CheckBusinessResult(StyleImpressionUIRules.VerifierCodeStyleUnique(e.CurrentValue, listeCode));
            }
        }

        /// <summary>
        /// Runs before the selected code changes, and only when the current item has unsaved edits.
        /// Cancel and any unexpected dialog result keep the old code; Yes saves the current item
        /// through the default save before switching; No drops the edits with CancelEdit and lets
        /// the change go ahead.
        /// </summary>
        void CodeStyleCourantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression>, SaisieStyleImpressionModule, string> e)
        {
            if (this.EditState == EditState.Modified)
            {
                switch (DialogBox.ShowApplyUpdates("ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.DemandeEnregistrement"))
                {
                    case System.Windows.MessageBoxResult.Cancel:
                        e.CancelValue = true;
                        break;
                    case System.Windows.MessageBoxResult.Yes:
                        ((UIModuleManager)this.Manager).SaveExecutedDefault(this.CurrentItem);
                        break;
                    case System.Windows.MessageBoxResult.No:
                        this.CancelEdit();
                        break;
                    default:
                        e.CancelValue = true;
                        break;
                }
            }
        }

        /// <summary>
        /// A non-empty code is resolved for the current folder, and if found the manager moves to
        /// that style, fields become editable and the code stays locked. An unknown code changes
        /// nothing. An empty code set from code, as in the Initialized handler, is ignored, while
        /// one typed in the view is reverted.
        /// </summary>
        private void CodeStyleCourantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<StyleImpression>, SaisieStyleImpressionModule, string> e)
        {
            if (!string.IsNullOrEmpty(e.CurrentValue))
            {
                BusinessResult<StyleImpression> resultChargement = StyleImpressionDP.ObtenirStyleParCode(e.CurrentValue, this.DossierCourantId);
                if (this.CheckBusinessResult(resultChargement) && resultChargement.Value != null)
                {
                    this.Manager.MoveCurrentTo(resultChargement.Value);
                    this.DroitSaisieDefaut = Rights.RightType.Update;
                    this.ModificationCodeRightType = Rights.RightType.ReadOnly;
                }
            }
            else if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByView)
            {
                //le UpdatablePropertyChangedEventDescriptor ne gere pas le CancelValue! on est oblige de remettre la valeur dans la vue en edtit
                this.CodeStyleCourant = e.OldValue;
            }
        }

		/// <summary>
		/// For non-load initialisations, a blank or whitespace code marks a brand new style and
		/// gets the default setup.
		/// </summary>
		private void StyleImpressionViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, StyleImpressionView> e)
		{
            // The Load trigger is ignored here; the defaults are applied on the later
            // initialisation, where the code is still blank.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            
            if (String.IsNullOrWhiteSpace(e.EntityView.Code))
            {
                //création d'une nouvelle entité
                e.EntityView.Entity.ListeStyleCadre = StyleImpressionRules.CreerListeStyleImpressionCadre();
                // Clears the selection; this empty value is not triggered by the view, so
                // CodeStyleCourantProperty_Changed neither loads nor reverts anything.
                this.CodeStyleCourant = string.Empty;
                // Both rights are opened so the user can type the fields and the new code.
                this.DroitSaisieDefaut = Rights.RightType.Update;
                this.ModificationCodeRightType = Rights.RightType.Update;
                // Ends the edit so the default values are committed before the user starts typing.
                this.EndEdit();
            }
		}

        /// <summary>
        /// Persists only when validation passed, saving the current entity under the folder id and
        /// reporting any failure through CheckBusinessResult.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
			if(this.IsValidated)
			{
				this.CheckBusinessResult(StyleImpressionDP.EnregistrerStyle(this.DossierCourantId, this.CurrentEntity));
				//Action utilisateur de sauvegarde
				if (this.ModificationCodeRightType == Lanlavik.Rights.RightType.Update)
				{
					// A saved new style keeps its code from then on: the code field goes back to
					// read-only.
					this.ModificationCodeRightType = Lanlavik.Rights.RightType.ReadOnly;
				}
			}
        }

		/// <summary>
		/// Adds errors to the view's result: the label is always required, and for a new style the
		/// code must be present and unused in the folder.
		/// </summary>
		private void StyleImpressionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, StyleImpressionView> e)
		{
            #region CHAMPS OBLIGATOIRES

            // Remembers the label error so a missing code can be merged with it into one message.
            bool libelleEnErreur = false;
            // The rule result is checked here, and the view error is added separately so it is
            // attached to the Libelle field.
            BusinessResult typeError = StyleImpressionUIRules.VerifierLibelleNonNull(this.CurrentItem.Libelle);
            //Si la vérification n'est pas correcte, on ajoute au businnessResult de la vue
            if(!this.CheckBusinessResult(typeError))
            {
                libelleEnErreur = true;
                e.BusinessResult.AddError<string>(() => e.EntityView.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.LibelleObligatoire");
            }
            // Création -> vérification Code et Libelle vide + vérification unicité
            if (e.EntityView.IsAdding)
            {
                // Checked on its own result, so the check below fails only when the code is
                // missing.
                typeError = StyleImpressionUIRules.VerifierCodeStyleNonNull(this.CurrentItem.Code);
                //Si la vérification n'est pas correcte, on ajoute au businnessResult de la vue
                if (!this.CheckBusinessResult(typeError))
                {
                    //Si on a déjà la vérification sur le libelle obligatoire, on affiche qu'une erreur pour le libelle et le code
                    if (libelleEnErreur)
                    {
                        // Removes the label-only error added above before adding the combined
                        // message to both fields, so the user sees one message instead of two.
                        e.BusinessResult.Clear(BusinessErrorKindsCompta.Common.DonneeObligatoire);
                        e.BusinessResult.AddError<string>(() => e.EntityView.Code, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.CodeLibelleVide");
                        e.BusinessResult.AddError<string>(() => e.EntityView.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.CodeLibelleVide");
                    }
                    else
                    {
                        // Only the code is missing, so the error goes on the Code field alone.
                        e.BusinessResult.AddError<string>(() => e.EntityView.Code, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.CodeObligatoire");
                    }
                }
                else
                {
                    //verification unicite du Code, par la couche rules
                    BusinessResult<List<StyleImpression>> resultChargement = StyleImpressionDP.ChargerListeStyle(this.DossierCourantId, true);
                    // If the styles cannot be loaded, no uniqueness error is added and validation
                    // may pass.
                    if (this.CheckBusinessResult(resultChargement))
                    {
                        List<StyleImpression> listeStyle = resultChargement.Value;
                        List<string> listeCode = new List<string>();
                        foreach (StyleImpression styleCourant in listeStyle)
                        {
                            listeCode.Add(styleCourant.Code);
                        }
                        // Example: the folder holds codes A and B and the new code is B, so the
                        // rule fails and CodeExistant is attached to the Code field.
                        typeError = StyleImpressionUIRules.VerifierCodeStyleUnique(this.CurrentItem.Code, listeCode);

                        //Si la vérification n'est pas correcte, on ajoute au businnessResult de la vue
                        if (!this.CheckBusinessResult(typeError))
                        {
                            e.BusinessResult.AddError<string>(() => e.EntityView.Code, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.CodeExistant");
                        }
                    }
                }
            }
            //On enleve erreur générée par l'UIRules
            typeError.Clear(COBusinessErrorKinds.DonneeObligatoire);
            #endregion
        }
        
        /// <summary>
        /// Deletes the stored style of the current folder that matches the current item's code, and
        /// reports any failure.
        /// </summary>
        private void Manager_DeleteCurrentItem(object sender, ExecutedEventArgs e)
        {
			this.CheckBusinessResult(StyleImpressionDP.SupprimerStyle(this.DossierCourantId, this.CurrentItem.Code));
		}

		/// <summary>
		/// After the manager's next action, positions on the style returned for the current code.
		/// Assigning CodeStyleCourant runs the Changing and Changed handlers, which load it. With
		/// no style left, a new item is started instead, which reaches the new-style
		/// initialisation.
		/// </summary>
		private void Manager_NextExecuted(object sender, ExecutedEventArgs e)
        {
	        // On positionne sur un autre code style
	        var code = StyleImpressionDP.ObtenirStyleApresSuppression(this.CurrentItem.Code,this.DossierCourantId);
            if( code != null ) 
            {
                CodeStyleCourant = code;    
            }
            else
            {
                this.Manager.Add();
            }
        }

        /// <summary>
        /// Makes sure the hidden top document view exists by creating it from an empty shape id,
        /// then copies the selected shape into it.
        /// </summary>
        private static void IdentifiantFormeHautProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, global::Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpression.StyleImpressionView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme> e)
        {
            if (e.EntityView.IdentifiantFormeHautDocument == null)
            {
                StyleImpressionView.IdentifiantFormeHautDocumentProperty.CreateViewFromEntity(e.EntityView, new IdentifiantForme());
            }

            MiseAJourIdentifiantFormeView(e.CurrentValue, e.EntityView.IdentifiantFormeHautDocument);
        }

        /// <summary>
        /// Same as the top handler, but for the bottom shape and its hidden document view.
        /// </summary>
        private static void IdentifiantFormeBasProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression, global::Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpression.StyleImpressionView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme> e)
        {
            if (e.EntityView.IdentifiantFormeBasDocument == null)
            {
                StyleImpressionView.IdentifiantFormeBasDocumentProperty.CreateViewFromEntity(e.EntityView, new IdentifiantForme());
            }

            MiseAJourIdentifiantFormeView(e.CurrentValue, e.EntityView.IdentifiantFormeBasDocument);
        }
        
        /// <summary>
        /// Setting Handled blocks rows added from the grid, so the frame list keeps the rows built
        /// by CreerListeStyleImpressionCadre.
        /// </summary>
        private static void ListeStyleCadreProperty_PreviewAddItem(object sender, global::Lanlavik.Windows.Data.PropertyDescription.PreviewAddItemEventArgs<global::Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpression.StyleImpressionCadreView> e)
        {
            //on empeche l'ajout par l'utilisateur
            e.Handled = true;
        }
        
        /// <summary>
        /// Opens an edit on the hidden view, then copies the perimeter, code and shape type. A null
        /// shape resets them to Guid.Empty, an empty string and StructureVide.
        /// </summary>
        private static void MiseAJourIdentifiantFormeView(IdentifiantForme formeId, IdentifiantFormeView formeIdView)
        {
            formeIdView.BeginEdit();
            formeIdView.PerimetreId = formeId != null ? formeId.PerimetreId : System.Guid.Empty;
            // A shape with a null code also maps to an empty string, so the view code is never
            // null.
            formeIdView.Code = formeId != null && formeId.Code != null ? formeId.Code : string.Empty;
            formeIdView.TypeForme = formeId != null ? formeId.TypeForme : TypeForme.StructureVide;
        }
	}
}
