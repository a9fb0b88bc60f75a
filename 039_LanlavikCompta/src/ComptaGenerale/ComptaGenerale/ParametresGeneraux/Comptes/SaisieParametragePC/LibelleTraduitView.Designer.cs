namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// Classe de vue pour l'entité "LibelleTraduit".
    /// </summary>
    public class LibelleTraduitView : EntityViewBase<LibelleTraduit>
    {
        
        /// <summary>
        /// Propriété d'instance d'entité "LibelleTraduit".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LibelleTraduit, LibelleTraduitView> LibelleTraduitViewInstance = new EntityInstanceProperty<LibelleTraduit, LibelleTraduitView>();
        
        /// <summary>
        /// Propriété de valeur pour "Id".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, System.Guid> IdProperty = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, System.Guid>("Id");
        
        /// <summary>
        /// Propriété de valeur pour "LangueId".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, Langue?> LangueIdProperty = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, Langue?>("LangueId");
        
        /// <summary>
        /// Propriété de valeur pour "LibTraduit".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, string> LibTraduitProperty = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, string>("LibTraduit");
        
        /// <summary>
        /// Obtient ou définit la valeur de "Id".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(LibelleTraduitView.IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(LibelleTraduitView.IdProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de "LangueId".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Langue? LangueId
        {
            get
            {
                return this.GetValue<Langue?>(LibelleTraduitView.LangueIdProperty);
            }
            set
            {
                this.SetValue<Langue?>(LibelleTraduitView.LangueIdProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de "LibTraduit".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibTraduit
        {
            get
            {
                return this.GetValue<string>(LibelleTraduitView.LibTraduitProperty);
            }
            set
            {
                this.SetValue<string>(LibelleTraduitView.LibTraduitProperty, value);
            }
        }
    }
}
