namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{

    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;

    /// <summary>
    /// ParamEtatView description.
    /// </summary>
    public class ParamEtatView
        : EntityViewBase<ParamEtat>
    {
        /// <summary>
        /// Code property definition
        /// Code de l'état
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, global::System.String> CodeProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.String>("Code");

        /// <summary>
        /// DateCreation property definition
        /// Date de création de la ligne en BD
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.DateTime>> DateCreationProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.DateTime>>("DateCreation");

        /// <summary>
        /// DateModification property definition
        /// Date & heure de dernière modification de la ligne en BD
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.DateTime>> DateModificationProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.DateTime>>("DateModification");

        /// <summary>
        /// DomaineId property definition
        /// N° Domaine
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.Int32>> DomaineIdProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.Int32>>("DomaineId");

        /// <summary>
        /// EstControleCoherence property definition
        /// Cocher si l'on souhaite que cet état soit intégré au lancement des contrôles de cohérence
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.Boolean>> EstControleCoherenceProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Nullable<global::System.Boolean>>("EstControleCoherence");

        /// <summary>
        /// Libelle property definition
        /// Libellé de L'état
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, global::System.String> LibelleProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.String>("Libelle");

        /// <summary>
        /// PerimetreId property definition
        /// Périmètre Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, global::System.Guid> PerimetreIdProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::System.Guid>("PerimetreId");

        /// <summary>
        /// TypeEtat property definition
        /// Type de l'état
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEtat, ParamEtatView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> TypeEtatProperty = new EntityValueProperty<ParamEtat, ParamEtatView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>("TypeEtat");

        /// <summary>
        /// Versions property definition
        /// Liste des versions de GE_PARAM_ETAT
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView> VersionsProperty = new EntityListProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView>("Versions");

        /// <summary>
        /// Historiques property definition
        /// Liste des Historiques
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamEtat, ParamEtatView, GEHistorique, GEHistoriqueView> HistoriquesProperty = new EntityListProperty<ParamEtat, ParamEtatView, GEHistorique, GEHistoriqueView>("Historiques");

        /// <summary>
        /// Note property definition
        /// Note associée à l'Etat
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEtat, ParamEtatView, ParamNoteEtat, ParamNoteEtatView> NoteProperty = new EntityReferenceProperty<ParamEtat, ParamEtatView, ParamNoteEtat, ParamNoteEtatView>("Note");

        /// <summary>
        /// VersionTravail property definition
        /// Version de travail associée à l'etat
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView> VersionTravailProperty = new EntityReferenceProperty<ParamEtat, ParamEtatView, ParamVersionEtat, ParamVersionEtatView>("VersionTravail");

        /// <summary>
        /// ParamEtatViewInstance property definition
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamEtat, ParamEtatView> ParamEtatViewInstance = new EntityInstanceProperty<ParamEtat, ParamEtatView>();

        /// <summary>
        /// Code property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String Code
        {
            get
            {
                return GetValue<global::System.String>(CodeProperty);
            }
            set
            {
                SetValue<global::System.String>(CodeProperty, value);
            }
        }

        /// <summary>
        /// DateCreation property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DateCreation
        {
            get
            {
                return GetValue<global::System.Nullable<global::System.DateTime>>(DateCreationProperty);
            }
            set
            {
                SetValue<global::System.Nullable<global::System.DateTime>>(DateCreationProperty, value);
            }
        }

        /// <summary>
        /// DateModification property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DateModification
        {
            get
            {
                return GetValue<global::System.Nullable<global::System.DateTime>>(DateModificationProperty);
            }
            set
            {
                SetValue<global::System.Nullable<global::System.DateTime>>(DateModificationProperty, value);
            }
        }

        /// <summary>
        /// DomaineId property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Int32> DomaineId
        {
            get
            {
                return GetValue<global::System.Nullable<global::System.Int32>>(DomaineIdProperty);
            }
            set
            {
                SetValue<global::System.Nullable<global::System.Int32>>(DomaineIdProperty, value);
            }
        }

        /// <summary>
        /// EstControleCoherence property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstControleCoherence
        {
            get
            {
                return GetValue<global::System.Nullable<global::System.Boolean>>(EstControleCoherenceProperty);
            }
            set
            {
                SetValue<global::System.Nullable<global::System.Boolean>>(EstControleCoherenceProperty, value);
            }
        }

        /// <summary>
        /// Libelle property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String Libelle
        {
            get
            {
                return GetValue<global::System.String>(LibelleProperty);
            }
            set
            {
                SetValue<global::System.String>(LibelleProperty, value);
            }
        }

        /// <summary>
        /// PerimetreId property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid PerimetreId
        {
            get
            {
                return GetValue<global::System.Guid>(PerimetreIdProperty);
            }
            set
            {
                SetValue<global::System.Guid>(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// TypeEtat property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat TypeEtat
        {
            get
            {
                return GetValue<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>(TypeEtatProperty);
            }
            set
            {
                SetValue<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>(TypeEtatProperty, value);
            }
        }

        /// <summary>
        /// Versions property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamVersionEtatView> Versions
        {
            get
            {
                return GetValue<ListView<ParamVersionEtatView>>(VersionsProperty);
            }
        }

        /// <summary>
        /// Historiques property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<GEHistoriqueView> Historiques
        {
            get
            {
                return GetValue<ListView<GEHistoriqueView>>(HistoriquesProperty);
            }
        }

        /// <summary>
        /// Note property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamNoteEtatView Note
        {
            get
            {
                return GetValue<ParamNoteEtatView>(NoteProperty);
            }
        }

        /// <summary>
        /// VersionTravail property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamVersionEtatView VersionTravail
        {
            get
            {
                return GetValue<ParamVersionEtatView>(VersionTravailProperty);
            }
        }

    }
}
