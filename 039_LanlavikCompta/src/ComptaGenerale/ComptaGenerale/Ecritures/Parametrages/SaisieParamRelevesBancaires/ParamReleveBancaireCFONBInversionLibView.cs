#region Using directives

using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires
{
    public class ParamReleveBancaireCFONBInversionLibView : EntityViewBase<ParamReleveBancaireCFONBInversionLib>
    {


        #region Metadata definition

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView> ParamReleveBancaireCFONBInversionLibViewInstance
            = new EntityInstanceProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, RelevebancaireCFONBChoixLigne> ChoixLigneProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, RelevebancaireCFONBChoixLigne>("ChoixLigne");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, string> EtablissementInversionProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, string>("EtablissementInversion");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, Guid> IdProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, string> LibelleContientProperty
            = new EntityValueProperty<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, string>("LibelleContient");



        static ParamReleveBancaireCFONBInversionLibView()
        {
            ((ValuePropertyDescriptor<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, string>)EtablissementInversionProperty).MaxLength = 5;
            ((ValuePropertyDescriptor<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, string>)LibelleContientProperty).MaxLength = 100;

            ParamReleveBancaireCFONBInversionLibViewInstance.SetDefaultValues += ParamReleveBancaireCFONBInversionLibViewInstance_SetDefaultValues;
            ((UpdatablePropertyDescriptor<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, string>)EtablissementInversionProperty).Changing += EtablissementInversionProperty_Changing;
            ParamReleveBancaireCFONBInversionLibViewInstance.Validating += ParamReleveBancaireCFONBInversionLibViewInstance_Validating;
        }

        private static void ParamReleveBancaireCFONBInversionLibViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView> e)
        {
            e.EntityView.Entity.Id = Guid.NewGuid();
        }

        private static void ParamReleveBancaireCFONBInversionLibViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView> e)
        {

         var result = ParametrageAutomatiqueReleveBancaireRules.VerifierSaisieCompleteParamReleveBancaireCFONBInversionLib(e.EntityView.UpdatingEntity);
         e.EntityView.CheckBusinessResult(result);
        }

        private static void EtablissementInversionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamReleveBancaireCFONBInversionLib, ParamReleveBancaireCFONBInversionLibView, string> e)
        {
         var result = ParametrageAutomatiqueReleveBancaireRules.VerifierCodeEtablissementParamReleveBancaireCFONBInversionLib(e.EntityView.UpdatingEntity, e.ProposedValue);
         e.EntityView.CheckBusinessResult(result);
        }



        #endregion

        #region Entity properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public RelevebancaireCFONBChoixLigne ChoixLigne
        {
            get { return GetValue(ChoixLigneProperty); }
            set { SetValue(ChoixLigneProperty, value); }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string EtablissementInversion
        {
            get { return GetValue(EtablissementInversionProperty); }
            set { SetValue(EtablissementInversionProperty, value); }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleContient
        {
            get { return GetValue(LibelleContientProperty); }
            set { SetValue(LibelleContientProperty, value); }
        }


        #endregion
    }
}
