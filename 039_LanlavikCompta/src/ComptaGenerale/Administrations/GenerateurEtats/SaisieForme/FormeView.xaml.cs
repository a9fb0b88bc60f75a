using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme
{
    public partial class FormeView : EntityViewBase<Forme>
    {
        #region FormeViewInstance
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Forme, FormeView> FormeViewInstance;
        #endregion
        #region PerimetreId
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, Guid> PerimetreIdProperty;
        #endregion
        #region TypeForme
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeForme TypeForme
        {
            get { return GetValue(TypeFormeProperty); }
            set { SetValue(TypeFormeProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, TypeForme> TypeFormeProperty;
        #endregion
        #region Code
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, string> CodeProperty;
        #endregion
        #region DomaineId
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get { return GetValue(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, int?> DomaineIdProperty;
        #endregion
        #region Libelle
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, string> LibelleProperty;
        #endregion
        #region FormePropriete
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProprieteForme FormePropriete
        {
            get { return GetValue(FormeProprieteProperty); }
            set { SetValue(FormeProprieteProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, ProprieteForme> FormeProprieteProperty;
        #endregion
        #region DateCreation
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCreation
        {
            get { return GetValue(DateCreationProperty); }
            set { SetValue(DateCreationProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, DateTime?> DateCreationProperty;
        #endregion
        #region CollaCreation
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CollaCreation
        {
            get { return GetValue(CollaCreationProperty); }
            set { SetValue(CollaCreationProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, string> CollaCreationProperty;
        #endregion
        #region DateModif
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModif
        {
            get { return GetValue(DateModifProperty); }
            set { SetValue(DateModifProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, DateTime?> DateModifProperty;
        #endregion
        #region CategorieRevenuId
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenuId
        {
            get { return GetValue(CategorieRevenuIdProperty); }
            set { SetValue(CategorieRevenuIdProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, string> CategorieRevenuIdProperty;
        #endregion
        #region EstObsolete
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstObsolete
        {
            get { return GetValue(EstObsoleteProperty); }
            set { SetValue(EstObsoleteProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, bool?> EstObsoleteProperty;
        #endregion
        #region TypeEtatCible
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeEtat? TypeEtatCible
        {
            get { return GetValue(TypeEtatCibleProperty); }
            set { SetValue(TypeEtatCibleProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, TypeEtat?> TypeEtatCibleProperty;
        #endregion
        #region EstStructure
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstStructure
        {
            get { return GetValue(EstStructureProperty); }
            set { SetValue(EstStructureProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, bool?> EstStructureProperty;
        #endregion
        #region EstUtilisableUniquementAppli
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtilisableUniquementAppli
        {
            get { return GetValue(EstUtilisableUniquementAppliProperty); }
            set { SetValue(EstUtilisableUniquementAppliProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Forme, FormeView, bool?> EstUtilisableUniquementAppliProperty;
        #endregion
        #region Version
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionFormeView Version
        {
            get { return GetValue(VersionProperty); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Forme, FormeView, VersionForme, VersionFormeView> VersionProperty;
        #endregion

        static FormeView()
        {
            FormeViewInstance = new EntityInstanceProperty<Forme, FormeView>();
            PerimetreIdProperty = new EntityValueProperty<Forme, FormeView, Guid>("PerimetreId");
            TypeFormeProperty = new EntityValueProperty<Forme, FormeView, TypeForme>("TypeForme");
            CodeProperty = new EntityValueProperty<Forme, FormeView, string>("Code");
            DomaineIdProperty = new EntityValueProperty<Forme, FormeView, int?>("DomaineId");
            LibelleProperty = new EntityValueProperty<Forme, FormeView, string>("Libelle");
            FormeProprieteProperty = new EntityValueProperty<Forme, FormeView, ProprieteForme>("FormePropriete");
            DateCreationProperty = new EntityValueProperty<Forme, FormeView, DateTime?>("DateCreation");
            CollaCreationProperty = new EntityValueProperty<Forme, FormeView, string>("CollaCreation");
            DateModifProperty = new EntityValueProperty<Forme, FormeView, DateTime?>("DateModif");
            CategorieRevenuIdProperty = new EntityValueProperty<Forme, FormeView, string>("CategorieRevenuId");
            EstObsoleteProperty = new EntityValueProperty<Forme, FormeView, bool?>("EstObsolete");
            TypeEtatCibleProperty = new EntityValueProperty<Forme, FormeView, TypeEtat?>("TypeEtatCible");
            EstStructureProperty = new EntityValueProperty<Forme, FormeView, bool?>("EstStructure");
            EstUtilisableUniquementAppliProperty = new EntityValueProperty<Forme, FormeView, bool?>("EstUtilisableUniquementAppli");
            VersionProperty = new EntityReferenceProperty<Forme, FormeView, VersionForme, VersionFormeView>("Version");

            CodeProperty.MaxLength = 20;
            CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            LibelleProperty.MaxLength = 50;
            TypeFormeProperty.Changed += TypeFormeProperty_Changed;
        }

        public FormeView()
            : base()
        {
        }
    }
}
