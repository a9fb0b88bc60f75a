/*
 * Wraps a ParamReleveBancaireCFONBCorrespondanceLib entity in a view with four values: an
 * establishment code, an Id, an original label and a retained label. Static property descriptors
 * hold the shared rules, wired once by the static constructor: a new Guid as the default Id, a
 * check before the establishment code changes, and a whole-record check on validation. The
 * constructor also sets length limits of 5 for the establishment code and 70 for each label. Both
 * checks call ParametrageAutomatiqueReleveBancaireRules and pass the result to CheckBusinessResult
 * on the view. Unlike ParamReleveBancaireCFONBAjoutLibView, this view loads no operation type list
 * and derives no label.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires;

    /// <summary>
    /// The handlers below are static and shared by every instance, so each works on the view that
    /// raised the event through e.EntityView.
    /// </summary>
    public class ParamReleveBancaireCFONBCorrespondanceLibView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib>
    {
        // Static instance definition


        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView> ParamReleveBancaireCFONBCorrespondanceLibViewInstance = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView>();
        
        // Property definitions
    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.String> EtablissementCorrespondanceProperty = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.String>("EtablissementCorrespondance");
        
        /// <summary>
        /// Descriptor for the Guid key. It has no handler. The default value is written straight to
        /// Entity.Id by the SetDefaultValues handler.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.Guid> IdProperty = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.Guid>("Id");
        
        /// <summary>
        /// Descriptor for the original label. It carries only the 70-character limit set in the
        /// static constructor, with no Changing handler.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.String> LibOrigineCorrespondanceProperty = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.String>("LibOrigineCorrespondance");
        
        /// <summary>
        /// Descriptor for the retained label. Like the original label, it is limited to 70
        /// characters and has no Changing handler.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.String> LibRetenuCorrespondanceProperty = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.String>("LibRetenuCorrespondance");
        
        // Constructors
        
        static ParamReleveBancaireCFONBCorrespondanceLibView()
        {
            // Initialize property defaults
            ParamReleveBancaireCFONBCorrespondanceLibViewInstance.SetDefaultValues += ParamReleveBancaireCFONBCorrespondanceLibViewInstance_SetDefaultValues;
        
            // Register change handlers
            EtablissementCorrespondanceProperty.Changing += EtablissementCorrespondanceProperty_Changing;
            // Hooked on the instance descriptor, so the rule sees the whole pending record. Here
            // the rule receives only UpdatingEntity, with no derived label beside it.
            ParamReleveBancaireCFONBCorrespondanceLibViewInstance.Validating += ParamReleveBancaireCFONBCorrespondanceLibViewInstance_Validating;
            // The limits sit on the shared descriptors, so they apply to every view of this type.
            // The establishment code gets 5, the same as EtablissementAjout in
            // ParamReleveBancaireCFONBAjoutLibView.
            EtablissementCorrespondanceProperty.MaxLength = 5;
            // Both labels allow 70 characters, compared with 30 for LibellePersonnalise in
            // ParamReleveBancaireCFONBAjoutLibView.
            LibOrigineCorrespondanceProperty.MaxLength = 70;
            LibRetenuCorrespondanceProperty.MaxLength = 70;
        }
        
        // Static event handlers
        
        static void ParamReleveBancaireCFONBCorrespondanceLibViewInstance_SetDefaultValues(object sender, global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView> e)
        {
                // D0200 :
                // initialisation de l'Id
                e.EntityView.Entity.Id = Guid.NewGuid();
        }
        
        /// <summary>
        /// Sends the pending UpdatingEntity rather than the committed Entity, so the check covers
        /// values entered in the view. Whatever the rule returns, whether success or failure, is
        /// handled by CheckBusinessResult on the raising view.
        /// </summary>
        static void ParamReleveBancaireCFONBCorrespondanceLibViewInstance_Validating(object sender, global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView> e)
        {
                // D0213 :
                // Plus de doublon :
                BusinessResult doublonResult = ParametrageAutomatiqueReleveBancaireRules.VerifierSaisieCompleteParamReleveBancaireCFONBCorrespondanceLib(e.EntityView.UpdatingEntity);
                
                // Handle the result :
                e.EntityView.CheckBusinessResult(doublonResult);
        }
        
        /// <summary>
        /// Runs before EtablissementCorrespondance takes a new value. The proposal is passed beside
        /// UpdatingEntity because it is not yet on it. A null or empty proposal still goes to the
        /// rule, which decides whether it is accepted.
        /// </summary>
        static void EtablissementCorrespondanceProperty_Changing(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBCorrespondanceLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBCorrespondanceLibView, global::System.String> e)
        {
            // D0213 :
            // Le code établissement peut être vide.
            BusinessResult codeResult = ParametrageAutomatiqueReleveBancaireRules.VerifierCodeEtablissementParamReleveBancaireCFONBCorrespondanceLib(e.EntityView.UpdatingEntity, e.ProposedValue);

            // Handle the result :
            e.EntityView.CheckBusinessResult(codeResult);
        }

        // Properties implementation

        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string EtablissementCorrespondance {
            get {
                // Read through the shared descriptor that holds the 5-character limit and the
                // Changing handler.
                return this.GetValue<string>(EtablissementCorrespondanceProperty);
            }
            set {
                // Writes go through EtablissementCorrespondanceProperty, the descriptor on which
                // EtablissementCorrespondanceProperty_Changing is registered.
                this.SetValue<string>(EtablissementCorrespondanceProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                // Read through IdProperty. The static handlers use Entity.Id and UpdatingEntity
                // instead of this property.
                return this.GetValue<System.Guid>(IdProperty);
            }
            set {
                // New records get their Guid from SetDefaultValues, which writes Entity.Id instead
                // of calling this setter.
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibOrigineCorrespondance {
            get {
                // Read through LibOrigineCorrespondanceProperty, shared by every view of this
                // type.
                return this.GetValue<string>(LibOrigineCorrespondanceProperty);
            }
            set {
                // Writes pass through the descriptor with the 70-character limit. No Changing
                // handler runs for this value.
                this.SetValue<string>(LibOrigineCorrespondanceProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibRetenuCorrespondance {
            get {
                // Read through LibRetenuCorrespondanceProperty, shared by every view of this type.
                return this.GetValue<string>(LibRetenuCorrespondanceProperty);
            }
            set {
                // Writes pass through the descriptor with the same 70-character limit as the
                // original label, also without a Changing handler.
                this.SetValue<string>(LibRetenuCorrespondanceProperty, value);
            }
        }
    }
}
