using System;

using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// This class is an <see cref="EntityViewBase{TEntity}"/> for <see cref="CompteurAttestationVisaFiscal"/>
    /// </summary>
    public class CompteurAttestationVisaFiscalView : EntityViewBase<CompteurAttestationVisaFiscal>
    {
        #region Instance of active object

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<CompteurAttestationVisaFiscal, CompteurAttestationVisaFiscalView> CompteurAttestationVisaFiscalViewInstance =
            new EntityInstanceProperty<CompteurAttestationVisaFiscal, CompteurAttestationVisaFiscalView>();

        #endregion


        #region Input Properties

        #region AnneeCloture

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<CompteurAttestationVisaFiscal, CompteurAttestationVisaFiscalView, System.Nullable<System.Int32>> AnneeClotureProperty =
            new EntityValueProperty<CompteurAttestationVisaFiscal, CompteurAttestationVisaFiscalView, System.Nullable<System.Int32>>("AnneeCloture");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.Int32> AnneeCloture
        {
            get
            {
                return GetValue<System.Nullable<System.Int32>>(AnneeClotureProperty);
            }
            set
            {
                SetValue<System.Nullable<System.Int32>>(AnneeClotureProperty, value);
            }
        }


        #endregion


        #region DernierNumeroAttestationUtilise

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<CompteurAttestationVisaFiscal, CompteurAttestationVisaFiscalView, System.Nullable<System.Int32>> DernierNumeroAttestationUtiliseProperty =
            new EntityValueProperty<CompteurAttestationVisaFiscal, CompteurAttestationVisaFiscalView, System.Nullable<System.Int32>>("DernierNumeroAttestationUtilise");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.Int32> DernierNumeroAttestationUtilise
        {
            get
            {
                return GetValue<System.Nullable<System.Int32>>(DernierNumeroAttestationUtiliseProperty);
            }
            set
            {
                SetValue<System.Nullable<System.Int32>>(DernierNumeroAttestationUtiliseProperty, value);
            }
        }


        #endregion


        #endregion
        #region Other Methods

        static CompteurAttestationVisaFiscalView()
        {
            AnneeClotureProperty.MaxLength = 4;
            AnneeClotureProperty.FilterChar = "0123456789";
            DernierNumeroAttestationUtiliseProperty.MaxLength = 10;
        }

        /// <summary>
        /// Never remove this constructor hence it's useful for Data Binding &amp; XAML parser
        /// </summary>
        public CompteurAttestationVisaFiscalView()
        {
        }

        #endregion
    }
}
