using System;
using System.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieLibelleMultilinguePC
{
    /// <summary>
    /// Entity Class: LibelleTraduit
    /// </summary>
    public class LibelleTraduitView
        : Lanlavik.Windows.Data.EntityViewBase<LibelleTraduit>
    {

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LibelleTraduit, LibelleTraduitView> LibelleTraduitViewInstance = new EntityInstanceProperty<LibelleTraduit, LibelleTraduitView>();

        /// <summary>
        /// Property Descriptor for the Id property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, System.Guid> IdProperty = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, System.Guid>("Id");

        /// <summary>
        /// Property Descriptor for the LangueId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.Langue?> LangueIdProperty = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.Langue?>("LangueId");

        /// <summary>
        /// Property Descriptor for the LibTraduit property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, string> LibTraduitProperty = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, string>("LibTraduit");

        static LibelleTraduitView()
        {

            LibTraduitProperty.MaxLength = 30;
            LangueIdProperty.MaxLength = 2;

            LibelleTraduitViewInstance.SetDefaultValues += LibelleTraduitViewInstance_SetDefaultValues;
            LibelleTraduitViewInstance.Validating += LibelleTraduitViewInstance_Validating;

        }

        static void LibelleTraduitViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<LibelleTraduit, LibelleTraduitView> e)
        {

            e.NewEntity.Id = Guid.NewGuid();

        }

        static void LibelleTraduitViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<LibelleTraduit, LibelleTraduitView> e)
        {
            if (!e.EntityView.LangueId.HasValue)
                e.BusinessResult.AddError(() => e.EntityView.LangueId, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieLibelleMultilinguePCForm.CodeLangueObligatoire");


            if (String.IsNullOrEmpty(e.EntityView.LibTraduit))
                e.BusinessResult.AddError(() => e.EntityView.LibTraduit, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieLibelleMultilinguePCForm.LibelleTraduitObligatoire");
        }


        /// <summary>
        /// Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// idLangue
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.Langue? LangueId
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.Langue?>(LangueIdProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.Langue?>(LangueIdProperty, value);
            }
        }

        /// <summary>
        /// Libelle
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibTraduit
        {
            get
            {
                return this.GetValue<string>(LibTraduitProperty);
            }
            set
            {
                this.SetValue<string>(LibTraduitProperty, value);
            }
        }

    }
}
