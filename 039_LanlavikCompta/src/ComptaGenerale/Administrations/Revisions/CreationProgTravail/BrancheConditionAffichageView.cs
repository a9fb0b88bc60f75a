namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail {
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// EntityView pour l&amp;#39;entité .
    /// </summary>
    public class BrancheConditionAffichageView : EntityViewBase<BrancheConditionAffichage> {
        /// <summary>
        /// Permet d&amp;#39;exposer l&amp;#39;instance de l&amp;#39;objet qui contient les données.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<BrancheConditionAffichage, BrancheConditionAffichageView> BrancheConditionAffichageViewInstance = new EntityInstanceProperty<BrancheConditionAffichage, BrancheConditionAffichageView>();
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, string> AssistantProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, string>("Assistant");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Guid> BrancheIdProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Guid>("BrancheId");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<int>>("DomaineId");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>> EstActifAssistantProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>>("EstActifAssistant");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>> EstActifFormuleProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>>("EstActifFormule");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>> EstOperateurEtProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>>("EstOperateurEt");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, string> FormuleProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, string>("Formule");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, OrigineVersionProgTravail> OrigineIdProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, OrigineVersionProgTravail>("OrigineId");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>> PossedeCritereNonIndivProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>>("PossedeCritereNonIndiv");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>> PossedeVarDicoProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Nullable<bool>>("PossedeVarDico");
        
        /// <summary>
        /// Identifie la propriété  de l&amp;#39;entité Branche condition affichage.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Guid> VersionIdProperty = new EntityValueProperty<BrancheConditionAffichage, BrancheConditionAffichageView, System.Guid>("VersionId");
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Assistant {
            get {
                return this.GetValue<string>(AssistantProperty);
            }
            set {
                this.SetValue<string>(AssistantProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId {
            get {
                return this.GetValue<System.Guid>(BrancheIdProperty);
            }
            set {
                this.SetValue<System.Guid>(BrancheIdProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId {
            get {
                return this.GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set {
                this.SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifAssistant {
            get {
                return this.GetValue<System.Nullable<bool>>(EstActifAssistantProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstActifAssistantProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifFormule {
            get {
                return this.GetValue<System.Nullable<bool>>(EstActifFormuleProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstActifFormuleProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstOperateurEt {
            get {
                return this.GetValue<System.Nullable<bool>>(EstOperateurEtProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstOperateurEtProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Formule {
            get {
                return this.GetValue<string>(FormuleProperty);
            }
            set {
                this.SetValue<string>(FormuleProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public OrigineVersionProgTravail OrigineId {
            get {
                return this.GetValue<OrigineVersionProgTravail>(OrigineIdProperty);
            }
            set {
                this.SetValue<OrigineVersionProgTravail>(OrigineIdProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeCritereNonIndiv {
            get {
                return this.GetValue<System.Nullable<bool>>(PossedeCritereNonIndivProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(PossedeCritereNonIndivProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeVarDico {
            get {
                return this.GetValue<System.Nullable<bool>>(PossedeVarDicoProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(PossedeVarDicoProperty, value);
            }
        }
        
        /// <summary>
        /// Renvoi la propriété correspondante de l&amp;#39;entité .
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid VersionId {
            get {
                return this.GetValue<System.Guid>(VersionIdProperty);
            }
            set {
                this.SetValue<System.Guid>(VersionIdProperty, value);
            }
        }
    }
}
