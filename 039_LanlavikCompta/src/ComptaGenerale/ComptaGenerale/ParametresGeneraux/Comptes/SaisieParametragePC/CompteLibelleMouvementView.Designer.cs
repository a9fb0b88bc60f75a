namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// Classe de vue pour l'entité "CompteLibelleMouvement".
    /// </summary>
    public class CompteLibelleMouvementView : EntityViewBase<CompteLibelleMouvement>
    {
        
        /// <summary>
        /// Propriété d'instance d'entité "CompteLibelleMouvement".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteLibelleMouvement, CompteLibelleMouvementView> CompteLibelleMouvementViewInstance = new EntityInstanceProperty<CompteLibelleMouvement, CompteLibelleMouvementView>();
        
        /// <summary>
        /// Propriété de valeur pour "Id".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteLibelleMouvement, CompteLibelleMouvementView, System.Guid> IdProperty = new EntityValueProperty<CompteLibelleMouvement, CompteLibelleMouvementView, System.Guid>("Id");
        
        /// <summary>
        /// Propriété de valeur pour "Libelle".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteLibelleMouvement, CompteLibelleMouvementView, string> LibelleProperty = new EntityValueProperty<CompteLibelleMouvement, CompteLibelleMouvementView, string>("Libelle");
        
        static CompteLibelleMouvementView()
        {
            LibelleProperty.MaxLength = 30;
            CompteLibelleMouvementViewInstance.Validating += CompteLibelleMouvementViewInstance_Validating;
            CompteLibelleMouvementViewInstance.SetDefaultValues += CompteLibelleMouvementViewInstance_SetDefaultValues;
        }
        
        static void CompteLibelleMouvementViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CompteLibelleMouvement, CompteLibelleMouvementView> e)
        {
            if (string.IsNullOrEmpty(e.EntityView.Libelle))
            {
                e.BusinessResult.AddError(() => e.EntityView.Libelle, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.ErreurLibelleVide", new object[0]);
            }
        }
        
        static void CompteLibelleMouvementViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CompteLibelleMouvement, CompteLibelleMouvementView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de "Id".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(CompteLibelleMouvementView.IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(CompteLibelleMouvementView.IdProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de "Libelle".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(CompteLibelleMouvementView.LibelleProperty);
            }
            set
            {
                this.SetValue<string>(CompteLibelleMouvementView.LibelleProperty, value);
            }
        }
    }
}
