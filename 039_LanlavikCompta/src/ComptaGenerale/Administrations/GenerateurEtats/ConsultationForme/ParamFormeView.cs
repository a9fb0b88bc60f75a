using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme
{
    /// <summary>
    /// GEParamForme entity view
    /// </summary>
    public class ParamFormeView : EntityViewBase<ParamForme>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamForme, ParamFormeView> ParamFormeViewInstance = new EntityInstanceProperty<ParamForme, ParamFormeView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, Guid> PerimetreIdProperty = new EntityValueProperty<ParamForme, ParamFormeView, Guid>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, TypeForme> TypeFormeProperty = new EntityValueProperty<ParamForme, ParamFormeView, TypeForme>("TypeForme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, string> CodeProperty = new EntityValueProperty<ParamForme, ParamFormeView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<ParamForme, ParamFormeView, System.Nullable<int>>("DomaineId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, string> LibelleProperty = new EntityValueProperty<ParamForme, ParamFormeView, string>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, ProprieteForme> FormeProprieteProperty = new EntityValueProperty<ParamForme, ParamFormeView, ProprieteForme>("FormePropriete");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, DateTime?> DateCreationProperty = new EntityValueProperty<ParamForme, ParamFormeView, DateTime?>("DateCreation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, string> CollaCreationProperty = new EntityValueProperty<ParamForme, ParamFormeView, string>("CollaCreation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, DateTime?> DateModifProperty = new EntityValueProperty<ParamForme, ParamFormeView, DateTime?>("DateModif");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, string> CategorieRevenuIdProperty = new EntityValueProperty<ParamForme, ParamFormeView, string>("CategorieRevenuId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, bool?> EstObsoleteProperty = new EntityValueProperty<ParamForme, ParamFormeView, bool?>("EstObsolete");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, TypeEtat?> TypeEtatCibleProperty = new EntityValueProperty<ParamForme, ParamFormeView, TypeEtat?>("TypeEtatCible");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, string> NotesProperty = new EntityValueProperty<ParamForme, ParamFormeView, string>("Notes");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, bool?> EstStructureProperty = new EntityValueProperty<ParamForme, ParamFormeView, bool?>("EstStructure");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamForme, ParamFormeView, bool?> EstUtilisableUniquementAppliProperty = new EntityValueProperty<ParamForme, ParamFormeView, bool?>("EstUtilisableUniquementAppli");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamForme, ParamFormeView, GEHistorique, GEHistoriqueView> HistoriquesProperty = new EntityListProperty<ParamForme, ParamFormeView, GEHistorique, GEHistoriqueView>("Historiques");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamForme, ParamFormeView, VersionForme, VersionFormeView> VersionsProperty = new EntityListProperty<ParamForme, ParamFormeView, VersionForme, VersionFormeView>("Versions");

        public ParamFormeView()
        {
            VersionCourante = null;
        }

        public VersionForme VersionCourante { get; set;}

        /// <summary>
        /// Perimetre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get
            {
                return GetValue(PerimetreIdProperty);
            }
            set
            {
                SetValue(PerimetreIdProperty, value);
            }
        }
        /// <summary>
        /// Type forme
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeForme TypeForme
        {
            get
            {
                return GetValue(TypeFormeProperty);
            }
            set
            {
                SetValue(TypeFormeProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return GetValue(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }
        /// <summary>
        /// Domaine fonctionnel
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return GetValue(DomaineIdProperty);
            }
            set
            {
                SetValue(DomaineIdProperty, value);
            }
        }
        /// <summary>
        /// Libellé associé au N° de version
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }
        /// <summary>
        /// Propriété de la Forme
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProprieteForme FormePropriete
        {
            get
            {
                return GetValue(FormeProprieteProperty);
            }
            set
            {
                SetValue(FormeProprieteProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateCreation
        {
            get
            {
                return GetValue(DateCreationProperty);
            }
            set
            {
                SetValue(DateCreationProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CollaCreation
        {
            get
            {
                return GetValue(CollaCreationProperty);
            }
            set
            {
                SetValue(CollaCreationProperty, value);
            }
        }
        /// <summary>
        /// Date de dernière modification
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModif
        {
            get
            {
                return GetValue(DateModifProperty);
            }
            set
            {
                SetValue(DateModifProperty, value);
            }
        }
        /// <summary>
        /// Catégorie de revenus
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenuId
        {
            get
            {
                return GetValue(CategorieRevenuIdProperty);
            }
            set
            {
                SetValue(CategorieRevenuIdProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstObsolete
        {
            get
            {
                return GetValue(EstObsoleteProperty);
            }
            set
            {
                SetValue(EstObsoleteProperty, value);
            }
        }
        /// <summary>
        /// Type de l'état final
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeEtat> TypeEtatCible
        {
            get
            {
                return GetValue(TypeEtatCibleProperty);
            }
            set
            {
                SetValue(TypeEtatCibleProperty, value);
            }
        }
        /// <summary>
        /// Notes
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Notes
        {
            get
            {
                return GetValue(NotesProperty);
            }
            set
            {
                SetValue(NotesProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstStructure
        {
            get
            {
                return GetValue(EstStructureProperty);
            }
            set
            {
                SetValue(EstStructureProperty, value);
            }
        }
        /// <summary>
        /// Forme utilisable uniquement à partir des appli telles que la Sauvegarde
        ///  ou la Situation déléguée
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstUtilisableUniquementAppli
        {
            get
            {
                return GetValue(EstUtilisableUniquementAppliProperty);
            }
            set
            {
                SetValue(EstUtilisableUniquementAppliProperty, value);
            }
        }
        /// <summary>
        /// Représente le detail d'utilisation de la forme, Cela correspond au code
        ///  de la fonction où elle est utilisée
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<GEHistoriqueView> Historiques
        {
            get
            {
                return GetValue(HistoriquesProperty);
            }
        }
        /// <summary>
        /// Property for subview Versions.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<VersionFormeView> Versions
        {
            get
            {
                return GetValue(VersionsProperty);
            }
        }
    }
}
