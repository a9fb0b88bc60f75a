namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    
    
    /// <summary>
    /// View of UIRelation entity
    /// </summary>
    public partial class UIRelationView : global::Lanlavik.Windows.Data.EntityViewBase<UIRelation>
    {
        
        /// <summary>
        /// Reference to the view itself
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<UIRelation, UIRelationView> UIRelationViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<UIRelation, UIRelationView>();
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="Id" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Guid> IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Guid>("Id");
        
        /// <summary>
        /// <see cref="global::System.Nullable<T />{Long}" /> value property <see cref="NumeroModification" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Nullable<long>> NumeroModificationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Nullable<long>>("NumeroModification");
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="PerimetreId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Guid> PerimetreIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Guid>("PerimetreId");
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="RelationId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Guid> RelationIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Guid>("RelationId");
        
        /// <summary>
        /// <see cref="global::System.String" /> value property <see cref="LibelleRelation" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, string> LibelleRelationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, string>("LibelleRelation");
        
        /// <summary>
        /// <see cref="global::System.String" /> value property <see cref="LibelleClasseMere" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, string> LibelleClasseMereProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, string>("LibelleClasseMere");
        
        /// <summary>
        /// <see cref="global::System.String" /> value property <see cref="LibelleClasseFille" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, string> LibelleClasseFilleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, string>("LibelleClasseFille");
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="ClasseOuNupleEnfantId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Guid> ClasseOuNupleEnfantIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::System.Guid>("ClasseOuNupleEnfantId");
        
        /// <summary>
        /// <see cref="global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation" /> value property <see cref="TypeRelation" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation> TypeRelationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation>("TypeRelation");
        
        /// <summary>
        /// <see cref="global::System.Collections.Generic.List<UIDonneeDefinitionOuNuple>" /> list property <see cref="ListDonneesEnfant" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIRelation, UIRelationView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeDefinitionOuNuple, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeDefinitionOuNupleView> ListDonneesEnfantProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIRelation, UIRelationView, UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView>("ListDonneesEnfant");
        
        /// <summary>
        /// <see cref="global::System.Collections.Generic.List<UICleRelation>" /> list property <see cref="ListeClesRelation" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIRelation, UIRelationView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UICleRelation, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UICleRelationView> ListeClesRelationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIRelation, UIRelationView, UICleRelation, UICleRelationView>("ListeClesRelation");
        
        /// <summary>
        /// <see cref="global::Lanlavik.Rights.RightType" /> value property <see cref="CleModifiable" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::Lanlavik.Rights.RightType> CleModifiableProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIRelation, UIRelationView, global::Lanlavik.Rights.RightType>("CleModifiable");
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="Id" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id
        {
            get
            {
                return this.GetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.IdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.IdProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Nullable<T />{Long}" /> value property <see cref="NumeroModification" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<long> NumeroModification
        {
            get
            {
                return this.GetValue<global::System.Nullable<long>>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.NumeroModificationProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<long>>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.NumeroModificationProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="PerimetreId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid PerimetreId
        {
            get
            {
                return this.GetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.PerimetreIdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.PerimetreIdProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="RelationId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid RelationId
        {
            get
            {
                return this.GetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.RelationIdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.RelationIdProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.String" /> value property <see cref="LibelleRelation" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleRelation
        {
            get
            {
                return this.GetValue<string>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.LibelleRelationProperty);
            }
            set
            {
                this.SetValue<string>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.LibelleRelationProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.String" /> value property <see cref="LibelleClasseMere" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleClasseMere
        {
            get
            {
                return this.GetValue<string>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.LibelleClasseMereProperty);
            }
            set
            {
                this.SetValue<string>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.LibelleClasseMereProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.String" /> value property <see cref="LibelleClasseFille" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleClasseFille
        {
            get
            {
                return this.GetValue<string>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.LibelleClasseFilleProperty);
            }
            set
            {
                this.SetValue<string>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.LibelleClasseFilleProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="ClasseOuNupleEnfantId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid ClasseOuNupleEnfantId
        {
            get
            {
                return this.GetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.ClasseOuNupleEnfantIdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.ClasseOuNupleEnfantIdProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation" /> value property <see cref="TypeRelation" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation TypeRelation
        {
            get
            {
                return this.GetValue<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.TypeRelationProperty);
            }
            set
            {
                this.SetValue<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.TypeRelationProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Collections.Generic.List<UIDonneeDefinitionOuNuple>" /> list property <see cref="ListDonneesEnfant" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeDefinitionOuNupleView> ListDonneesEnfant
        {
            get
            {
                return this.GetValue<global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeDefinitionOuNupleView>>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.ListDonneesEnfantProperty);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Collections.Generic.List<UICleRelation>" /> list property <see cref="ListeClesRelation" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UICleRelationView> ListeClesRelation
        {
            get
            {
                return this.GetValue<global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UICleRelationView>>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.ListeClesRelationProperty);
            }
        }
        
        /// <summary>
        /// <see cref="global::Lanlavik.Rights.RightType" /> value property <see cref="CleModifiable" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Rights.RightType CleModifiable
        {
            get
            {
                return this.GetValue<global::Lanlavik.Rights.RightType>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.CleModifiableProperty);
            }
            set
            {
                this.SetValue<global::Lanlavik.Rights.RightType>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIRelationView.CleModifiableProperty, value);
            }
        }
    }
}
