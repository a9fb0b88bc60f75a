namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    
    /// <summary>
    /// <b>View generated</b> from <see cref="T:Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIInstanceNupleDonneeDefinition"/>.
    /// </summary>
    public class UIInstanceNupleDonneeDefinitionView : Lanlavik.Windows.Data.EntityViewBase<UIInstanceNupleDonneeDefinition>
    {
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<UIInstanceNupleDonneeDefinition>.ViewValueProperty<UIInstanceNupleDonneeDefinitionView, UIInstanceNuplePlanComptableView> InfosPlanComptableSelectionneProperty
            = new Lanlavik.Windows.Data.Internal.ViewBase<UIInstanceNupleDonneeDefinition>.ViewValueProperty<UIInstanceNupleDonneeDefinitionView, UIInstanceNuplePlanComptableView>("InfosPlanComptableSelectionne");

        public UIInstanceNuplePlanComptableView InfosPlanComptableSelectionne
        {
            get
            {
                return GetValue(InfosPlanComptableSelectionneProperty);
            }
            set
            {
                SetValue(InfosPlanComptableSelectionneProperty, value);
            }
        }

        [DependOn(nameof(Perimetre))]
        public RightType DroitModificationNupleValeur
        {
            get
            {
                if (!GuidHelper.IsEqual(Perimetre, Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif))
                {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }

        [DependOn(nameof(Perimetre))]
        public bool DroitTrierColonne
        {
            get
            {
                // Autorisé si c'est une Nuple multivaluée et on est dans le périmètre de l'utilisateur
                if (EstMultivaluee.HasValue)
                {
                    if (EstMultivaluee.Value)
                    {
                        return GuidHelper.IsEqual(Perimetre, Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                    }
                }

                return false;
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView> UIInstanceNupleDonneeDefinitionViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, System.Guid> NupleIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, System.Guid> PerimetreProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, string> PerimetreLibelleProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, string> NupleLibelleProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView> ListeColonneProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, NupleDonneeDefinition, NupleDonneeDefinitionView> OrdreColonneProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, System.Nullable<bool>> EstPlanComptableAgricoleProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, System.Nullable<bool>> EstMultivalueeProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView> InfosGeneraleProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView> InfosAgricoleProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, UIOrdreValeurNuple, UIOrdreValeurNupleView> ListeOrdreValeurProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, LigneInstanceNuple, LigneInstanceNupleView> ListeLigneInstanceNupleProperty;

        static UIInstanceNupleDonneeDefinitionView()
        {
            UIInstanceNupleDonneeDefinitionViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView>();
            NupleIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, System.Guid>("NupleId");
            PerimetreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, System.Guid>("Perimetre");
            PerimetreLibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, string>("PerimetreLibelle");
            NupleLibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, string>("NupleLibelle");
            ListeColonneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView>("ListeColonne");
            OrdreColonneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, NupleDonneeDefinition, NupleDonneeDefinitionView>("OrdreColonne");
            EstPlanComptableAgricoleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, System.Nullable<bool>>("EstPlanComptableAgricole");
            EstMultivalueeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, System.Nullable<bool>>("EstMultivaluee");
            InfosGeneraleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView>("InfosGenerale");
            InfosAgricoleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, UIInstanceNuplePlanComptable, UIInstanceNuplePlanComptableView>("InfosAgricole");
            ListeOrdreValeurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, UIOrdreValeurNuple, UIOrdreValeurNupleView>("ListeOrdreValeur");
            ListeLigneInstanceNupleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView, LigneInstanceNuple, LigneInstanceNupleView>("ListeLigneInstanceNuple");
        }
        
        #region Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid NupleId
        {
            get
            {
                return base.GetValue<System.Guid>(NupleIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(NupleIdProperty, value);
            }
        }
        #endregion
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Perimetre
        {
            get
            {
                return base.GetValue<System.Guid>(PerimetreProperty);
            }
            set
            {
                base.SetValue<System.Guid>(PerimetreProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string PerimetreLibelle
        {
            get
            {
                return base.GetValue<string>(PerimetreLibelleProperty);
            }
            set
            {
                base.SetValue<string>(PerimetreLibelleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NupleLibelle
        {
            get
            {
                return base.GetValue<string>(NupleLibelleProperty);
            }
            set
            {
                base.SetValue<string>(NupleLibelleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DonneeDefinitionDansNupleView> ListeColonne
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<DonneeDefinitionDansNupleView>>(ListeColonneProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<NupleDonneeDefinitionView> OrdreColonne
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<NupleDonneeDefinitionView>>(OrdreColonneProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPlanComptableAgricole
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstPlanComptableAgricoleProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstPlanComptableAgricoleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstMultivaluee
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstMultivalueeProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstMultivalueeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public UIInstanceNuplePlanComptableView InfosGenerale
        {
            get
            {
                return base.GetValue<UIInstanceNuplePlanComptableView>(InfosGeneraleProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public UIInstanceNuplePlanComptableView InfosAgricole
        {
            get
            {
                return base.GetValue<UIInstanceNuplePlanComptableView>(InfosAgricoleProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<UIOrdreValeurNupleView> ListeOrdreValeur
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<UIOrdreValeurNupleView>>(ListeOrdreValeurProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<LigneInstanceNupleView> ListeLigneInstanceNuple
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<LigneInstanceNupleView>>(ListeLigneInstanceNupleProperty);
            }
        }
    }
}
