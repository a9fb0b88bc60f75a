namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
    using System.ComponentModel;
    using System;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

    /// <summary>
    /// Manage View description for entity class ParamVersionEtat
    /// </summary>
    public class ParamVersionEtatView : GeVersionBaseView<ParamVersionEtat> {
        /// <see cref="EstMultiDestinataireRightType"/>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ParamVersionEtat>.ViewValueProperty<ParamVersionEtatView,Lanlavik.Rights.RightType> EstMultiDestinataireRightTypeProperty = new ViewBase<ParamVersionEtat>.ViewValueProperty<ParamVersionEtatView, Lanlavik.Rights.RightType>("EstMultiDestinataireRightType");

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamVersionEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView> ParamVersionEtatViewInstance;
        
        /// <summary>
        /// Manage 'CaracteristiqueDomaineId' view property, of property 'CaracteristiqueDomaine'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamVersionEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView, global::System.Guid> CaracteristiqueDomaineIdProperty;
        
        /// <summary>
        /// Manage 'CaracteristiqueEtat' view property, of property 'CaracteristiqueEtatPossible'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamVersionEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> CaracteristiqueEtatProperty;
        
        /// <summary>
        /// Manage 'GenerationEtat' view property, of property 'CaracteristiqueEtatAttendu'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamVersionEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> GenerationEtatProperty;
        
        /// <summary>
        /// Manage 'ListeConditionVisibiliteStandard' view property, of property 'ListeConditionVisibiliteStandard'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamVersionEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> ListeConditionVisibiliteStandardProperty;
        
        /// <summary>
        /// Manage 'ListeConditionVisibiliteDomaine' view property, of property 'ListeConditionVisibiliteDomaine'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamVersionEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> ListeConditionVisibiliteDomaineProperty;
        
        /// <summary>
        /// Manage 'ListeEtatForme' view property, of property 'ListeEtatForme'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamVersionEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView, EtatForme, EtatFormeView> ListeEtatFormeProperty;

        static ParamVersionEtatView() {
            ParamVersionEtatViewInstance = new EntityInstanceProperty<ParamVersionEtat, ParamVersionEtatView>();
            CaracteristiqueDomaineIdProperty = new EntityValueProperty<ParamVersionEtat, ParamVersionEtatView, global::System.Guid>("CaracteristiqueDomaineId");
            CaracteristiqueEtatProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("CaracteristiqueEtat");
            GenerationEtatProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("GenerationEtat");
            ListeConditionVisibiliteStandardProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("ListeConditionVisibiliteStandard");
            ListeConditionVisibiliteDomaineProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("ListeConditionVisibiliteDomaine");
            ListeEtatFormeProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, EtatForme, EtatFormeView>("ListeEtatForme");
            ParamCaracteristiqueEtatView.ValeurDomaineProperty.Changed += ValeurDomaineProperty_Changed;
            ListeEtatFormeProperty.Created += ListeEtatFormeProperty_Created;
            CaracteristiqueEtatProperty.Created += CaracteristiqueEtatProperty_Created;
            GenerationEtatProperty.Created += CaracteristiqueEtatProperty_Created;
        }

        private static void CaracteristiqueEtatProperty_Created(object sender, Lanlavik.Windows.Data.PropertyDescription.ListPropertyEventArgs<ParamCaracteristiqueEtatView> e) {
            e.ListView.GroupDescriptions.Clear();
            e.ListView.GroupDescriptions.Add(new PropertyGroupDescription("LibelleRegroupement"));
        }

        private static void ListeEtatFormeProperty_Created(object sender, Lanlavik.Windows.Data.PropertyDescription.ListPropertyEventArgs<EtatFormeView> e) {
            if (e.ListView != null) {
                e.ListView.SortDescriptions.Add(new SortDescription(EtatFormeView.OrdreProperty.Name, ListSortDirection.Ascending));                
                e.ListView.MoveCurrentToFirst();
            }
        }

        private static void ValeurDomaineProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, System.Object> e) {
            if (e.EntityView.TypeEnum.Equals(EtatRules.CstProprieteGenerationEtat)) {
                if ((ProprieteGenerationEtat)e.EntityView.ProprieteCaracteristique == ProprieteGenerationEtat.EstMultidestinataire && e.CurrentValue != null) {
                    (e.EntityView.ParentView as ParamVersionEtatView).EstMultiDestinataireRightType = e.CurrentValue.Equals(Lanlavik.Compta.Common.EnumBooleen.Oui) ? Lanlavik.Rights.RightType.Hidden : Lanlavik.Rights.RightType.Update;
                }
            }
        }

        #region Properties
        /// <summary>
        /// Gets ou sets the rights of 'estMultiDestinataire'.
        /// </summary>
        /// <value>
        /// The rights.
        /// </value>
        public Lanlavik.Rights.RightType EstMultiDestinataireRightType {
            get {
                return this.GetValue<Lanlavik.Rights.RightType>(EstMultiDestinataireRightTypeProperty);
            }
            set {
                this.SetValue<Lanlavik.Rights.RightType>(EstMultiDestinataireRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Property 'CaracteristiqueDomaine'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid CaracteristiqueDomaineId {
            get {
                return this.GetValue<global::System.Guid>(CaracteristiqueDomaineIdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(CaracteristiqueDomaineIdProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'CaracteristiqueEtatPossible'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamCaracteristiqueEtatView> CaracteristiqueEtat {
            get {
                return this.GetValue<ListView<ParamCaracteristiqueEtatView>>(CaracteristiqueEtatProperty);
            }
        }
        
        /// <summary>
        /// Property 'CaracteristiqueEtatAttendu'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamCaracteristiqueEtatView> GenerationEtat {
            get {
                return this.GetValue<ListView<ParamCaracteristiqueEtatView>>(GenerationEtatProperty);
            }
        }
        
        /// <summary>
        /// Property 'ListeConditionVisibiliteStandard'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FilterElementView> ListeConditionVisibiliteStandard {
            get {
                return this.GetValue<ListView<FilterElementView>>(ListeConditionVisibiliteStandardProperty);
            }
        }
        
        /// <summary>
        /// Property 'ListeConditionVisibiliteDomaine'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FilterElementView> ListeConditionVisibiliteDomaine {
            get {
                return this.GetValue<ListView<FilterElementView>>(ListeConditionVisibiliteDomaineProperty);
            }
        }
        
        /// <summary>
        /// Property 'ListeEtatForme'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<EtatFormeView> ListeEtatForme {
            get {
                return this.GetValue<ListView<EtatFormeView>>(ListeEtatFormeProperty);
            }
        }
        #endregion
    }
}
