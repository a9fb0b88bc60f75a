using Lanlavik.CFGIP.General.Sms.Provider;
using Lanlavik.Data;
using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Sms.SaisieParametrageSms
{
    public class ParametrageSmsView : EntityViewBase<ParametrageSms>
    {
        /// <summary>
        /// Identifie la propriété ProprietePourEdition.
        /// </summary>
        public static readonly ViewValueProperty<ParametrageSmsView, Guid> ProprietePourEditionProperty = 
                new ViewValueProperty<ParametrageSmsView, Guid>("ProprietePourEdition", ViewPropertyOptions.None);

        /// <summary>
        /// Propriété ProprietePourEdition.
        /// </summary>
        public Guid ProprietePourEdition
        {
            get
            {
                return this.GetValue(ProprietePourEditionProperty);
            }
            set
            {
                this.SetValue(ProprietePourEditionProperty, value);
            }
        }

        /// <summary>
        /// Identifie la propriété ParametrageSmsViewInstance.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<ParametrageSms, ParametrageSmsView> ParametrageSmsViewInstance = new EntityInstanceProperty<ParametrageSms, ParametrageSmsView>();
        /// <summary>
        /// Identifie la propriété Fournisseur.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ParametrageSms, ParametrageSmsView, FournisseurSms> FournisseurProperty = new EntityValueProperty<ParametrageSms, ParametrageSmsView, FournisseurSms>("Fournisseur");

        /// <summary>
        /// Implements the setter and getter of the <see cref="ParametrageSmsView.Fournisseur" /> property.
        /// </summary>

        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public FournisseurSms Fournisseur
        {
            get
            {
                return this.GetValue(FournisseurProperty);
            }
            set
            {
                this.SetValue(FournisseurProperty, value);
            }
        }
    }
}
