using System;
using System.Resources;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    /// <summary>
    /// Description of <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI"/>, 
    /// a view of <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI"/>, with a constructor, all properties and all row fetch methods.
    /// </summary>
    /// <remarks>
    /// Ne pas modifier ce fichier car il risquerait d'être régénéré.
    /// </remarks>
    public class CompteLettrageUIView : Lanlavik.Windows.Data.EntityViewBase<CompteLettrageUI>
    {
        //
        // Fields
        // 
        static CompteLettrageUIView()
        {
            CompteLettrageUIViewInstance = new EntityInstanceProperty<CompteLettrageUI, CompteLettrageUIView>();
            IdProperty = new EntityValueProperty<CompteLettrageUI, CompteLettrageUIView, System.Guid>("Id");
            CompteProperty = new EntityValueProperty<CompteLettrageUI, CompteLettrageUIView, string>("Compte");
            LibelleProperty = new EntityValueProperty<CompteLettrageUI, CompteLettrageUIView, string>("Libelle");
        }
        
        /// <summary>
        /// Describe the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView"/> class, an instance property, cf. <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty`2"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteLettrageUI, CompteLettrageUIView> CompteLettrageUIViewInstance;
        
        /// <summary>
        /// Describe the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI.Id"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView"/> class, a value property, cf. <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`3"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteLettrageUI, CompteLettrageUIView, System.Guid> IdProperty;
        
        /// <summary>
        /// Describe the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI.Compte"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView"/> class, a value property, cf. <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`3"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteLettrageUI, CompteLettrageUIView, string> CompteProperty;
        
        /// <summary>
        /// Describe the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI.Libelle"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView"/> class, a value property, cf. <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`3"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteLettrageUI, CompteLettrageUIView, string> LibelleProperty;
        
        //
        // Properties
        // 
        /// <summary>
        /// Gets or sets <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI.Id"/> property's value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView.IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView.IdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI.Compte"/> property's value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Compte
        {
            get
            {
                return this.GetValue<string>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView.CompteProperty);
            }
            set
            {
                this.SetValue<string>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView.CompteProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUI.Libelle"/> property's value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView.LibelleProperty);
            }
            set
            {
                this.SetValue<string>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CompteLettrageUIView.LibelleProperty, value);
            }
        }
    }
}
