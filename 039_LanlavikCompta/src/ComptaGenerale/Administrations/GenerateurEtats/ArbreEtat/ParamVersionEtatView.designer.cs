namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// Vue de l'entité <see cref="ArbreEtat.ParamVersionEtat" /> pour l'application.
    /// </summary>
    public class ParamVersionEtatView : GeVersionBaseView<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat>
    {
        
        /// <summary>
        ///Description de la propriété de valeur d'instance
        ///pour <see cref = "ParamVersionEtatView" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView> ParamVersionEtatViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView>();
        
        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "ParamVersionEtatView.CaracteristiqueDomaineId" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, System.Guid> CaracteristiqueDomaineIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, System.Guid>("CaracteristiqueDomaineId");

        /// <summary>
        ///Description de la propriété de collection
        ///pour <see cref = "ParamVersionEtatView.CaracteristiqueEtat" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> CaracteristiqueEtatProperty = new EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("CaracteristiqueEtat");

        /// <summary>
        ///Description de la propriété de collection
        ///pour <see cref = "ParamVersionEtatView.GenerationEtat" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> GenerationEtatProperty = new EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("GenerationEtat");

        /// <summary>
        ///Description de la propriété de collection
        ///pour <see cref = "ParamVersionEtatView.ListeConditionVisibiliteStandard" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> ListeConditionVisibiliteStandardProperty = new EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("ListeConditionVisibiliteStandard");

        /// <summary>
        ///Description de la propriété de collection
        ///pour <see cref = "ParamVersionEtatView.ListeConditionVisibiliteDomaine" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> ListeConditionVisibiliteDomaineProperty = new EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("ListeConditionVisibiliteDomaine");
        
        /// <summary>
        /// Description de la propriété de collection
        /// pour <see cref="ParamVersionEtatView.ListeEtatForme"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView> ListeEtatFormeProperty = new EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, ParamVersionEtatView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView>("ListeEtatForme");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CaracteristiqueDomaineId
        {
            get
            {
                return GetValue(CaracteristiqueDomaineIdProperty);
            }
            set
            {
                SetValue(CaracteristiqueDomaineIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<ParamCaracteristiqueEtatView> CaracteristiqueEtat
        {
            get
            {
                return GetValue(CaracteristiqueEtatProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<ParamCaracteristiqueEtatView> GenerationEtat
        {
            get
            {
                return GetValue(GenerationEtatProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<FilterElementView> ListeConditionVisibiliteStandard
        {
            get
            {
                return GetValue(ListeConditionVisibiliteStandardProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<FilterElementView> ListeConditionVisibiliteDomaine
        {
            get
            {
                return GetValue(ListeConditionVisibiliteDomaineProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<EtatFormeView> ListeEtatForme
        {
            get
            {
                return GetValue(ListeEtatFormeProperty);
            }
        }
    }
}
