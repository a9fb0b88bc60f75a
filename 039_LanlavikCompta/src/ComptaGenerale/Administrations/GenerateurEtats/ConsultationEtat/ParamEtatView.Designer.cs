namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
    using System;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Manage View description for entity class ParamEtat
    /// </summary>
    public class ParamEtatView : global::Lanlavik.Windows.Data.EntityViewBase<ParamEtat> {
            
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView> ParamEtatViewInstance;
        
        /// <summary>
        /// Manage 'Code' view property, of property 'Code'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, string> CodeProperty;
        
        /// <summary>
        /// Manage 'DateCreation' view property, of property 'DateCreation'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, global::System.Nullable<System.DateTime>> DateCreationProperty;
        
        /// <summary>
        /// Manage 'DateModification' view property, of property 'DateModification'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, global::System.Nullable<System.DateTime>> DateModificationProperty;
        
        /// <summary>
        /// Manage 'DomaineId' view property, of property 'Domaine'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, global::System.Nullable<int>> DomaineIdProperty;
        
        /// <summary>
        /// Manage 'EstControleCoherence' view property, of property 'EstControleCoherence'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, global::System.Nullable<bool>> EstControleCoherenceProperty;
        
        /// <summary>
        /// Manage 'Libelle' view property, of property 'Libelle'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, string> LibelleProperty;
        
        /// <summary>
        /// Manage 'PerimetreId' view property, of property 'Perimetre'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, global::System.Guid> PerimetreIdProperty;
        
        /// <summary>
        /// Manage 'TypeEtat' view property, of property 'TypeEtat'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> TypeEtatProperty;
        
        /// <summary>
        /// Manage 'Versions' view property, of property 'Versions'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, ParamVersionEtat, ParamVersionEtatView> VersionsProperty;
        
        /// <summary>
        /// Manage 'Historiques' view property, of property 'Historiques'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, GEHistorique, GEHistoriqueView> HistoriquesProperty;
        
        /// <summary>
        /// Manage 'Note' view property, of property 'Note'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, ParamNoteEtat, ParamNoteEtatView> NoteProperty;

        /// <summary>
        /// Manage 'VersionTravail' view property, of property 'VersionTravail'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ParamEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamEtatView, ParamVersionEtat, ParamVersionEtatView> VersionTravailProperty;

        static ParamEtatView() {
            ParamEtatViewInstance = new EntityInstanceProperty<ParamEtat, ParamEtatView>();
            CodeProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.String>("Code");
            DateCreationProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.DateTime>>("DateCreation");
            DateModificationProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.DateTime>>("DateModification");
            DomaineIdProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<int>>("DomaineId");
            EstControleCoherenceProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<bool>>("EstControleCoherence");
            LibelleProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.String>("Libelle");
            PerimetreIdProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Guid>("PerimetreId");
            TypeEtatProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>("TypeEtat");
            VersionsProperty = new EntityListProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView>("Versions");
            HistoriquesProperty = new EntityListProperty<ParamEtat, ParamEtatView, GEHistorique, GEHistoriqueView>("Historiques");
            NoteProperty = new EntityReferenceProperty<ParamEtat, ParamEtatView, ParamNoteEtat, ParamNoteEtatView>("Note");
            VersionTravailProperty = new EntityReferenceProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView>("VersionTravail");
            ParamEtatViewInstance.Validating += ParamEtatViewInstance_Validating;
        }

        private static void ParamEtatViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamEtat, ParamEtatView> e) {
            e.BusinessResult.Merge(EtatUIRules.ControlerPresenceCodeLibelleEtat(e.EntityView));
        }

        #region Properties

        /// <summary>
        /// Obtient le libellé du périmètre.
        /// </summary>
        public string LibellePerimetre {
            get {
                string libelle = string.Empty;
                if (this.Module != null) {
                    Lanlavik.Data.BusinessResult<string> result = this.Module.InstanceFor<Lanlavik.CFGIP.Common.PerimetreDataProvider>(Lanlavik.CFGIP.Common.PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(this.PerimetreId);
                    if (result.IsSuccess && result.Value != null) {
                        libelle = result.Value;
                    }
                }
                return libelle;
            }
        }

        /// <summary>
        /// Property 'Code'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code {
            get {
                return this.GetValue<string>(CodeProperty);
            }
            set {
                this.SetValue<string>(CodeProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'DateCreation'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<System.DateTime> DateCreation {
            get {
                return this.GetValue<global::System.Nullable<System.DateTime>>(DateCreationProperty);
            }
            set {
                this.SetValue<global::System.Nullable<System.DateTime>>(DateCreationProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'DateModification'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<System.DateTime> DateModification {
            get {
                return this.GetValue<global::System.Nullable<System.DateTime>>(DateModificationProperty);
            }
            set {
                this.SetValue<global::System.Nullable<System.DateTime>>(DateModificationProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'Domaine'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<int> DomaineId {
            get {
                return this.GetValue<global::System.Nullable<int>>(DomaineIdProperty);
            }
            set {
                this.SetValue<global::System.Nullable<int>>(DomaineIdProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'EstControleCoherence'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstControleCoherence {
            get {
                return this.GetValue<global::System.Nullable<bool>>(EstControleCoherenceProperty);
            }
            set {
                this.SetValue<global::System.Nullable<bool>>(EstControleCoherenceProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'Libelle'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
                return this.GetValue<string>(LibelleProperty);
            }
            set {
                this.SetValue<string>(LibelleProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'Perimetre'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid PerimetreId {
            get {
                return this.GetValue<global::System.Guid>(PerimetreIdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(PerimetreIdProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'TypeEtat'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat TypeEtat {
            get {
                return this.GetValue<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>(TypeEtatProperty);
            }
            set {
                this.SetValue<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>(TypeEtatProperty, value);
            }
        }
        
        /// <summary>
        /// Property 'Versions'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamVersionEtatView> Versions {
            get {
                return this.GetValue<ListView<ParamVersionEtatView>>(VersionsProperty);
            }
        }
        
        /// <summary>
        /// Property 'Historiques'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<GEHistoriqueView> Historiques {
            get {
                return this.GetValue<ListView<GEHistoriqueView>>(HistoriquesProperty);
            }
        }
        
        /// <summary>
        /// Property 'Note'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamNoteEtatView Note {
            get {
                return this.GetValue<ParamNoteEtatView>(NoteProperty);
            }
        }

        /// <summary>
        /// Property 'VersionTravail'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamVersionEtatView VersionTravail {
            get {
                return this.GetValue<ParamVersionEtatView>(VersionTravailProperty);
            }
        }
        #endregion
    }
}
