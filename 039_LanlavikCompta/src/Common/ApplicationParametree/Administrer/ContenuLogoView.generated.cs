namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Linq.Expressions;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    
    /// <summary>
    /// Description de ContenuLogoView.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class ContenuLogoView : EntityViewBase<ContenuLogo>
    {
        
        /// <summary>Référence à l'instance courante de ContenuLogo.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ContenuLogo, ContenuLogoView> ContenuLogoViewInstance = new EntityInstanceProperty<ContenuLogo, ContenuLogoView>();
        
        /// <summary>Propriété Id.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuLogo, ContenuLogoView, System.Guid> IdProperty = new EntityValueProperty<ContenuLogo, ContenuLogoView, System.Guid>("Id");
        
        /// <summary>Propriété PerimetreId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuLogo, ContenuLogoView, System.Guid> PerimetreIdProperty = new EntityValueProperty<ContenuLogo, ContenuLogoView, System.Guid>("PerimetreId");
        
        /// <summary>Propriété ProcessusId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuLogo, ContenuLogoView, System.Guid> ProcessusIdProperty = new EntityValueProperty<ContenuLogo, ContenuLogoView, System.Guid>("ProcessusId");
        
        /// <summary>Propriété Nom.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuLogo, ContenuLogoView, string> NomProperty = new EntityValueProperty<ContenuLogo, ContenuLogoView, string>("Nom");
        
        /// <summary>Propriété EstLivre.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuLogo, ContenuLogoView, System.Nullable<bool>> EstLivreProperty = new EntityValueProperty<ContenuLogo, ContenuLogoView, System.Nullable<bool>>("EstLivre");
        
        /// <summary>Propriété FichierLogo.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContenuLogo, ContenuLogoView, byte[]> FichierLogoProperty = new EntityValueProperty<ContenuLogo, ContenuLogoView, byte[]>("FichierLogo");

        static ContenuLogoView()
        {
            ContenuLogoViewInstance.Validating += ContenuLogoViewInstance_Validating;
            ((ValuePropertyDescriptor<ContenuLogo, ContenuLogoView, string>)(NomProperty)).MaxLength = 30;
            ContenuLogoViewInstance.SetDefaultValues += ContenuLogoViewInstance_SetDefaultValues;
        }
    
        /// <summary>
        /// Valide la création ou la modification d'une "ContenuLogo":<br />
        /// - Le libellé ne doit pas être vide
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void ContenuLogoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ContenuLogo, ContenuLogoView> e)
        {
            var logo = e.EntityView.Entity;
            if (string.IsNullOrWhiteSpace(e.EntityView.Nom))
            {
                e.BusinessResult.AddError(() => logo.Nom, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }
    
        /// <summary>
        /// Définit les valeurs par défaut pour la création de nouveaux contenus de logos.<br />
        /// - Perimetre en cours<br />
        /// - NvGuid pour l'identifiant
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void ContenuLogoViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ContenuLogo, ContenuLogoView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.PerimetreId = (Guid)ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        }

        /// <summary>Référence à la valeur de la propriété Id.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété PerimetreId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return GetValue(PerimetreIdProperty);
            }
            set
            {
                SetValue(PerimetreIdProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété ProcessusId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ProcessusId
        {
            get
            {
                return GetValue(ProcessusIdProperty);
            }
            set
            {
                SetValue(ProcessusIdProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété Nom.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get
            {
                return GetValue(NomProperty);
            }
            set
            {
                SetValue(NomProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété EstLivre.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstLivre
        {
            get
            {
                return GetValue(EstLivreProperty);
            }
            set
            {
                SetValue(EstLivreProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété FichierLogo.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] FichierLogo
        {
            get
            {
                return GetValue(FichierLogoProperty);
            }
            set
            {
                SetValue(FichierLogoProperty, value);
            }
        }
    }
}
