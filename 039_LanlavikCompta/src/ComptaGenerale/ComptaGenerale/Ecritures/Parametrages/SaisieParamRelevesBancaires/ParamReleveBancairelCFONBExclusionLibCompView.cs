using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires {
    /// <summary>
    /// Description du bloc moduleView ParamReleveBancairelCFONBExclusionLibCompView pour le module ComptaGenerale
    /// </summary>
    public class ParamReleveBancairelCFONBExclusionLibCompView : Lanlavik.Windows.Data.EntityViewBase<ParamReleveBancairelCFONBExclusionLibComp> {

        #region Déclaration des propriétés

        /// <summary>
        /// Description de la propriété ParamReleveBancairelCFONBExclusionLibCompViewInstance pour le type ParamReleveBancairelCFONBExclusionLibComp
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView> ParamReleveBancairelCFONBExclusionLibCompViewInstance = new EntityInstanceProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView>();

        /// <summary>
        /// Description de la propriété CodeLigneAExclure pour le type string de valeur ParamReleveBancairelCFONBExclusionLibComp.CodeLigneAExclure
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string> CodeLigneAExclureProperty = new EntityValueProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string>("CodeLigneAExclure");

        /// <summary>
        /// Description de la propriété EtablissementExclusion pour le type string de valeur ParamReleveBancairelCFONBExclusionLibComp.EtablissementExclusion
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string> EtablissementExclusionProperty = new EntityValueProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string>("EtablissementExclusion");

        /// <summary>
        /// Description de la propriété CodeOperation pour le type string de valeur ParamReleveBancairelCFONBExclusionLibComp.CodeOperation
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string> CodeOperationProperty = new EntityValueProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string>("CodeOperation");

        /// <summary>
        /// Description de la propriété Id pour le type Guid de valeur ParamReleveBancairelCFONBExclusionLibComp.Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, Guid> IdProperty = new EntityValueProperty<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, Guid>("Id");

        #endregion Déclaration des propriétés

        #region Constructeur et Initialisation

        /// <summary>
        /// Constructeur et Initialisation des propriétés
        /// </summary>
        static ParamReleveBancairelCFONBExclusionLibCompView() {
            ParamReleveBancairelCFONBExclusionLibCompViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView>>(ParamReleveBancairelCFONBExclusionLibCompViewInstance_SetDefaultValues);
            EtablissementExclusionProperty.MaxLength = 5;
            CodeLigneAExclureProperty.MaxLength = 3;
            EtablissementExclusionProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string>>(EtablissementExclusionProperty_Changing);
            ParamReleveBancairelCFONBExclusionLibCompViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView>>(ParamReleveBancairelCFONBExclusionLibCompViewInstance_Validating);
            CodeOperationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string>>(CodeOperationProperty_Changing);
        }

        /// <summary>
        /// Méthode permettant de définir les valeurs par défaut
        /// </summary>
        private static void ParamReleveBancairelCFONBExclusionLibCompViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView> e) {
            e.EntityView.Entity.Id = Guid.NewGuid();
        }

        #endregion Constructeur et Initialisation

        #region Méthodes gestionnaires d'évènements

        /// <summary>
        /// Méthode gestionnaire d'évènement Validating pour le type ParamReleveBancairelCFONBExclusionLibComp
        /// </summary>
        private static void ParamReleveBancairelCFONBExclusionLibCompViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView> e) {
            Lanlavik.Data.BusinessResult busResult = ParametrageAutomatiqueReleveBancaireRules.VerifierSaisieCompleteParamReleveBancairelCFONBExclusionLibComp(e.EntityView.UpdatingEntity);
            e.EntityView.CheckBusinessResult(busResult);
        }

        /// <summary>
        /// Méthode gestionnaire d'évènement Changing pour le type ParamReleveBancairelCFONBExclusionLibComp et la propriété EtablissementExclusion
        /// </summary>
        private static void EtablissementExclusionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string> e) {
            Lanlavik.Data.BusinessResult busResult = ParametrageAutomatiqueReleveBancaireRules.VerifierCodeEtablissementParamReleveBancairelCFONBExclusionLibComp(e.EntityView.UpdatingEntity, e.ProposedValue);
            e.EntityView.CheckBusinessResult(busResult);
        }
        
        /// <summary>
        /// Méthode gestionnaire d'évènement Changing pour le type ParamReleveBancairelCFONBExclusionLibComp et la propriété CodeOperation
        /// </summary>
        private static void CodeOperationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamReleveBancairelCFONBExclusionLibComp, ParamReleveBancairelCFONBExclusionLibCompView, string> e) {
        
            Lanlavik.Data.BusinessResult< List<TypeOperation> > busResult = e.EntityView.Module.InstanceFor<TypeOperationDataProvider>(TypeOperationDataProvider.Description).ObtientListeTypesOperation();

            if (busResult.IsSuccess && e.ProposedValue != null) {
                busResult.Merge(ParametrageAutomatiqueReleveBancaireRules.VerifierSaisieCodeParamReleveBancaireCFONBExclusionLibComp(e.EntityView.UpdatingEntity, e.ProposedValue, busResult.Value));
            }
            e.EntityView.CheckBusinessResult(busResult);
        }

        #endregion Méthodes gestionnaires d'évènements

        #region Propriétés

        /// <summary>
        /// Propriété CodeLigneAExclure
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLigneAExclure {
            get { return GetValue<string>(CodeLigneAExclureProperty); }
            set { SetValue<string>(CodeLigneAExclureProperty, value); }
        }

        /// <summary>
        /// Propriété EtablissementExclusion
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string EtablissementExclusion {
            get { return GetValue<string>(EtablissementExclusionProperty); }
            set { SetValue<string>(EtablissementExclusionProperty, value); }
        }

        /// <summary>
        /// Propriété CodeOperation
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeOperation {
            get { return GetValue<string>(CodeOperationProperty); }
            set { SetValue<string>(CodeOperationProperty, value); }
        }

        /// <summary>
        /// Propriété Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        #endregion Propriétés
    }
}
