namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using Lanlavik;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    
    public partial class ParamMenuView : Lanlavik.Windows.Data.EntityViewBase<ParamMenu>
    {
                [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamMenu, ParamMenuView> ParamMenuViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamMenu, ParamMenuView, System.Guid> MenuIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamMenu, ParamMenuView, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EnumTypeMenu> TypeMenuProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamMenu, ParamMenuView, string> TitreProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamMenu, ParamMenuView, string> InfoBulleProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamMenu, ParamMenuView, ParamArbre, ParamArbreView> ListeParamArbreDomProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamMenu, ParamMenuView, ParamArbre, ParamArbreView> ListeParamArbreStdProperty;
        
        static ParamMenuView()
        {
            ParamMenuViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu, ParamMenuView>();
            MenuIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu, ParamMenuView, System.Guid>("MenuId");
            TypeMenuProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu, ParamMenuView, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EnumTypeMenu>("TypeMenu");
            TitreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu, ParamMenuView, string>("Titre");
            InfoBulleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu, ParamMenuView, string>("InfoBulle");
            ListeParamArbreDomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu, ParamMenuView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamArbreView>("ListeParamArbreDom");
            ListeParamArbreStdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu, ParamMenuView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamArbreView>("ListeParamArbreStd");
            ParamMenuViewInstance.Initialized += ParamMenuViewInstance_Initialized;
            ParamMenuViewInstance.Validating += ParamMenuViewInstance_Validating;
        }
        
        private static void ParamMenuViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ParamMenu, ParamMenuView> e)
        {
            if (string.IsNullOrWhiteSpace(e.EntityView.Titre))
            {
                e.BusinessResult.AddError(() => e.EntityView.Titre, Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorKindsApplicationParametree.DonneeObligatoire, Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }
        
        private static void ParamMenuViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ParamMenu, ParamMenuView> e)
        {
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            e.EntityView.titreOriginal = e.EntityView.Titre;
            e.EntityView.infoBulleOriginal = e.EntityView.InfoBulle;
        }
                
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid MenuId
        {
            get
            {
                return this.GetValue<System.Guid>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.MenuIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.MenuIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Administrer.EnumTypeMenu TypeMenu
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EnumTypeMenu>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.TypeMenuProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EnumTypeMenu>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.TypeMenuProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Titre
        {
            get
            {
                return this.GetValue<string>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.TitreProperty);
            }
            set
            {
                this.SetValue<string>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.TitreProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string InfoBulle
        {
            get
            {
                return this.GetValue<string>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.InfoBulleProperty);
            }
            set
            {
                this.SetValue<string>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.InfoBulleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamArbreView> ListeParamArbreDom
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamArbreView>>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.ListeParamArbreDomProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamArbreView> ListeParamArbreStd
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamArbreView>>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamMenuView.ListeParamArbreStdProperty);
            }
        }
    }
}
