/*
 * Wraps a ParamReleveBancaireCFONBAjoutLib entity in a view with four values: an operation code,
 * an establishment code, an Id and a custom label. Static property descriptors hold the settings
 * every instance shares. A static constructor hooks static handlers to them once for the whole
 * type: a new Guid as the default Id, checks before the establishment or operation code changes,
 * and a whole-record check on validation. Each check calls
 * ParametrageAutomatiqueReleveBancaireRules and passes the result to CheckBusinessResult. The
 * operation code check and the read-only LibelleStandard both fetch the operation type list from
 * the module's TypeOperationDataProvider.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires;

    /// <summary>
    /// Binds the entity's values to the static descriptors below. Because the handlers are static,
    /// they reach the view that raised an event only through e.EntityView.
    /// </summary>
    public class ParamReleveBancaireCFONBAjoutLibView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib>
    {
        // Static instance definition


        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView> ParamReleveBancaireCFONBAjoutLibViewInstance = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView>();
        
        // Property definitions
    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.String> CodeOperationProperty = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.String>("CodeOperation");
        
        /// <summary>
        /// Descriptor for the establishment code. The static constructor gives it a Changing
        /// handler and a maximum length of 5, and every view of this type shares both.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.String> EtablissementAjoutProperty = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.String>("EtablissementAjout");
        
        /// <summary>
        /// Descriptor for the Guid key. No handler is attached to it. For new records, the
        /// SetDefaultValues handler writes Entity.Id directly.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.Guid> IdProperty = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.Guid>("Id");
        
        /// <summary>
        /// Descriptor for the custom label. Its only rule here is the 30-character limit set in the
        /// static constructor, and no Changing handler is attached.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.String> LibellePersonnaliseProperty = 
                new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.String>("LibellePersonnalise");
        
        // Constructors
        
        static ParamReleveBancaireCFONBAjoutLibView()
        {
            // Initialize property defaults
            ParamReleveBancaireCFONBAjoutLibViewInstance.SetDefaultValues += ParamReleveBancaireCFONBAjoutLibViewInstance_SetDefaultValues;
        
            // Register change handlers
            EtablissementAjoutProperty.Changing += EtablissementAjoutProperty_Changing;
            // Subscribing inside the static constructor attaches each handler once per type, not
            // once per view. A second subscription elsewhere would make the check run twice.
            CodeOperationProperty.Changing += CodeOperationProperty_Changing;
            // The check is hooked on the instance descriptor, not on a single value, so it sees
            // the whole pending record.
            ParamReleveBancaireCFONBAjoutLibViewInstance.Validating += ParamReleveBancaireCFONBAjoutLibViewInstance_Validating;
            // The limits sit on the shared descriptors, so changing the 5 here changes it for
            // every view of this type.
            EtablissementAjoutProperty.MaxLength = 5;
            // Only the establishment code and the custom label get a MaxLength. CodeOperation and
            // Id have none.
            LibellePersonnaliseProperty.MaxLength = 30;
        }
        
        // Static event handlers
        
        static void ParamReleveBancaireCFONBAjoutLibViewInstance_SetDefaultValues(object sender, global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView> e)
        {
                // D0200 :
                e.EntityView.Entity.Id = Guid.NewGuid();
        }
        
        /// <summary>
        /// Passes the pending UpdatingEntity and the label that LibelleStandard derives from
        /// CodeOperation to the rules class. Reading LibelleStandard here queries the operation
        /// type provider again. If that load fails, the failure is reported through
        /// CheckBusinessResult before this result is checked.
        /// </summary>
        static void ParamReleveBancaireCFONBAjoutLibViewInstance_Validating(object sender, global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView> e)
        {
                // D0213 :
                // Plus de doublon :
                BusinessResult doublonResult = ParametrageAutomatiqueReleveBancaireRules.VerifierSaisieCompleteParamReleveBancaireCFONBAjoutLib(e.EntityView.UpdatingEntity, e.EntityView.LibelleStandard);
                
                // Handle the result :
                e.EntityView.CheckBusinessResult(doublonResult);
        }
        
        /// <summary>
        /// Runs before CodeOperation takes a new value. e.ProposedValue is not yet on the entity,
        /// so the rule receives it separately, along with UpdatingEntity and the full operation
        /// type list. If the list fails to load, only that failure is checked. If the proposal is
        /// null, only the successful load is checked, so a null code passes this handler. Otherwise
        /// the rule's result is merged in.
        /// </summary>
        static void CodeOperationProperty_Changing(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.String> e)
        {
            // D0213 :
            // Le code doit faire parti par de l'ensemble des codes.
            BusinessResult<List<TypeOperation>> listeTypesOperation = e.EntityView.Module.
                InstanceFor<TypeOperationDataProvider>(TypeOperationDataProvider.Description).
                ObtientListeTypesOperation();

            // Handle the result :
            if (listeTypesOperation.IsSuccess && e.ProposedValue != null)
            {
                // The rule receives listeTypesOperation.Value, the loaded types. Its result is
                // merged into listeTypesOperation, so the one CheckBusinessResult call below
                // reports the load and the rule together.
                listeTypesOperation.Merge(ParametrageAutomatiqueReleveBancaireRules.VerifierSaisieCodeParamReleveBancaireCFONBAjoutLib(e.EntityView.UpdatingEntity, e.ProposedValue, listeTypesOperation.Value));
            }

            // Handle the result :
            e.EntityView.CheckBusinessResult(listeTypesOperation);
        }
        
        /// <summary>
        /// Checks a proposed establishment code against the pending entity before it is applied.
        /// Unlike the operation code handler, a null or empty proposal is still sent to the rule,
        /// which decides whether it is accepted.
        /// </summary>
        static void EtablissementAjoutProperty_Changing(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamReleveBancaireCFONBAjoutLib, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireCFONBAjoutLibView, global::System.String> e)
        {
            // D0213 :
            // Le code établissement peut être vide.
            BusinessResult codeResult = ParametrageAutomatiqueReleveBancaireRules.VerifierCodeEtablissementParamReleveBancaireCFONBAjoutLib(e.EntityView.UpdatingEntity, e.ProposedValue);

            // Handle the result :
            e.EntityView.CheckBusinessResult(codeResult);
        }

        // Layout Dependencies (dependency dependencies (no pun intended) get generated into the library class)

        [Lanlavik.Data.DependOnAttribute("CodeOperation")]
        public System.String LibelleStandard 
        {
            // Computed on each read, with no stored value. Every read fetches the list from the
            // provider again. The DependOn attribute names CodeOperation as the property this
            // value follows.
            get 
            {
                // D0245 :
                BusinessResult<List<TypeOperation>> listeTouteTypeOperations = Module
                                                    .InstanceFor<TypeOperationDataProvider>(TypeOperationDataProvider.Description)
                                                    .ObtientListeTypesOperation();

                // Handle the result :
                CheckBusinessResult(listeTouteTypeOperations);

                // A failed load or a null CodeOperation falls through to string.Empty. The failed
                // load has already been reported by CheckBusinessResult above.
                if (listeTouteTypeOperations.IsSuccess && CodeOperation != null)
                {
                    // string.Equals here is ordinal and case-sensitive. With types {Code "01",
                    // Libelle L}, the code "01" returns L, while "1" or " 01" match nothing. No
                    // match makes FirstOrDefault return null, not string.Empty. If codes repeat,
                    // the first in list order wins.
                    return listeTouteTypeOperations.Value.Where(x => string.Equals(x.Code, CodeOperation)).Select(x => x.Libelle).FirstOrDefault();
                }

                // Reached only when the list failed to load or CodeOperation is null. An unmatched
                // code returns null above instead.
                return string.Empty;
            }
        }

        // Properties implementation

        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeOperation {
            get {
                // Read through the shared CodeOperationProperty descriptor, not through a field of
                // this class.
                return this.GetValue<string>(CodeOperationProperty);
            }
            set {
                // Writes go through the descriptor on which CodeOperationProperty_Changing is
                // registered.
                this.SetValue<string>(CodeOperationProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string EtablissementAjout {
            get {
                return this.GetValue<string>(EtablissementAjoutProperty);
            }
            set {
                // Writes go through the descriptor that carries the 5-character limit and
                // EtablissementAjoutProperty_Changing.
                this.SetValue<string>(EtablissementAjoutProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set {
                // SetDefaultValues assigns the new Guid to Entity.Id, not through this setter.
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibellePersonnalise {
            get {
                return this.GetValue<string>(LibellePersonnaliseProperty);
            }
            set {
                // Writes go through LibellePersonnaliseProperty, whose only rule set here is the
                // 30-character limit.
                this.SetValue<string>(LibellePersonnaliseProperty, value);
            }
        }
    }
}
