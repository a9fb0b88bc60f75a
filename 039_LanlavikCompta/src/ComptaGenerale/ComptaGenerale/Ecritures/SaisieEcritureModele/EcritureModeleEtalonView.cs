/*
 * Exposes the fields of an EcritureModeleEtalon entity as typed view properties on top of
 * EntityViewBase. Each field has a static readonly descriptor whose generic arguments fix the
 * entity, the view and the value type, and whose string argument repeats the property's name.
 * Every accessor passes its own descriptor to the inherited GetValue or SetValue, so this class
 * declares no instance field and the values live in the base class. The descriptors are static, so
 * all views of this type share them while each view keeps its own values. Warning CS0618, raised
 * on use of members marked obsolete, is silenced here and restored at the end of the file.
 */
#pragma warning disable 0618 // Disables message: Use custom .WindowsPortable/.Silverlight DataBinding Attributes when working with .WindowsPortable/.Silverlight
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele
{
    using System;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Defines the data view for entity class <see cref="EcritureModeleEtalon"/>.
    /// </summary>
    public class EcritureModeleEtalonView : global::Lanlavik.Windows.Data.EntityViewBase<EcritureModeleEtalon>
    {
        /// <summary>Value <see cref="EcritureModeleEtalon"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcritureModeleEtalon, EcritureModeleEtalonView> EcritureModeleEtalonViewInstance =
            new EntityInstanceProperty<EcritureModeleEtalon, EcritureModeleEtalonView>();
        /// <summary>Value <see cref="ModeleEcritureDescEtalonId"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, System.Guid> ModeleEcritureDescEtalonIdProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, System.Guid>("ModeleEcritureDescEtalonId");
        /// <summary>Value <see cref="DossierEtalonId"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, System.Guid> DossierEtalonIdProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, System.Guid>("DossierEtalonId");
        /// <summary>Value <see cref="ExerciceEtalonId"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, System.Guid> ExerciceEtalonIdProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, System.Guid>("ExerciceEtalonId");
        /// <summary>Value <see cref="DossierEtalonLibelle"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string> DossierEtalonLibelleProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string>("DossierEtalonLibelle");
        /// <summary>Value <see cref="DomaineEtalonId"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, int?> DomaineEtalonIdProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, int?>("DomaineEtalonId");
        /// <summary>Value <see cref="Code"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string> CodeProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string>("Code");
        /// <summary>Value <see cref="Libelle"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string> LibelleProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string>("Libelle");
        /// <summary>Value <see cref="Categorie"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string> CategorieProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string>("Categorie");
        /// <summary>Value <see cref="DisposeEcritureLiee"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, bool?> DisposeEcritureLieeProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, bool?>("DisposeEcritureLiee");
        /// <summary>Value <see cref="CodeJournalEcritureLiee"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string> CodeJournalEcritureLieeProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, string>("CodeJournalEcritureLiee");
        /// <summary>Value <see cref="ProchaineEcheance"/>.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, System.DateTime?> ProchaineEcheanceProperty =
            new EntityValueProperty<EcritureModeleEtalon, EcritureModeleEtalonView, System.DateTime?>("ProchaineEcheance");
    
        /// <summary>
        /// Gets or sets the value of property <see cref="ModeleEcritureDescEtalonId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ModeleEcritureDescEtalonId
        {
            // Reads through the shared static descriptor, whose Guid type argument makes GetValue
            // return a Guid with no cast; Guid is a value type, so this property can never yield
            // null.
            get { return this.GetValue(ModeleEcritureDescEtalonIdProperty); }
            // Writes through the same descriptor the getter reads, so the two accessors stay one
            // property only while both name ModeleEcritureDescEtalonIdProperty.
            set { this.SetValue(ModeleEcritureDescEtalonIdProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="DossierEtalonId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierEtalonId
        {
            // The descriptor's string argument, "DossierEtalonId", equals this property's name; a
            // rename must change both, or the descriptor's name and the property's name will no
            // longer match.
            get { return this.GetValue(DossierEtalonIdProperty); }
            // The setter's value type is checked at compile time against the descriptor's Guid
            // argument, so no conversion happens here.
            set { this.SetValue(DossierEtalonIdProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="ExerciceEtalonId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceEtalonId
        {
            // Same pattern as the other Guid identifiers: a non-nullable value read through
            // ExerciceEtalonIdProperty.
            get { return this.GetValue(ExerciceEtalonIdProperty); }
            // Stores into the base class under ExerciceEtalonIdProperty; nothing in this class
            // validates the Guid before passing it on.
            set { this.SetValue(ExerciceEtalonIdProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="DossierEtalonLibelle"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DossierEtalonLibelle
        {
            // String is a reference type, so unlike the Guid identifiers this getter may return
            // null as well as text.
            get { return this.GetValue(DossierEtalonLibelleProperty); }
            // Passes the string as given, null or empty included; no trimming or length check is
            // done in this class.
            set { this.SetValue(DossierEtalonLibelleProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="DomaineEtalonId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineEtalonId
        {
            // The descriptor is typed int?, so GetValue returns a nullable integer; callers must
            // handle null before using it as an int.
            get { return this.GetValue(DomaineEtalonIdProperty); }
            // Accepts null as well as any int, since the descriptor's value type is int?.
            set { this.SetValue(DomaineEtalonIdProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="Code"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            // Reads the Code string through CodeProperty; no formatting or case change is applied
            // here.
            get { return this.GetValue(CodeProperty); }
            // Any string value, null included, goes straight to SetValue with CodeProperty.
            set { this.SetValue(CodeProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="Libelle"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            // Reads Libelle through LibelleProperty; the result may be null because the value type
            // is string.
            get { return this.GetValue(LibelleProperty); }
            // Writes Libelle unchanged through LibelleProperty.
            set { this.SetValue(LibelleProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="Categorie"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Categorie
        {
            // Categorie is held as a free string here, not as an enumeration, so this class puts
            // no limit on its values.
            get { return this.GetValue(CategorieProperty); }
            // Forwards the new Categorie string to SetValue without checking it.
            set { this.SetValue(CategorieProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="DisposeEcritureLiee"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? DisposeEcritureLiee
        {
            // The bool? type gives three states, true, false and null, so a caller cannot treat a
            // missing value as false without deciding to.
            get { return this.GetValue(DisposeEcritureLieeProperty); }
            // Accepts true, false or null through DisposeEcritureLieeProperty.
            set { this.SetValue(DisposeEcritureLieeProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="CodeJournalEcritureLiee"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeJournalEcritureLiee
        {
            // Reads the journal code string through its descriptor; like the other string
            // properties it may be null.
            get { return this.GetValue(CodeJournalEcritureLieeProperty); }
            // Writes the journal code as given, with no check against DisposeEcritureLiee in this
            // class.
            set { this.SetValue(CodeJournalEcritureLieeProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the value of property <see cref="ProchaineEcheance"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? ProchaineEcheance
        {
            // The descriptor is typed DateTime?, so the getter returns null when no date is stored
            // rather than a default date.
            get { return this.GetValue(ProchaineEcheanceProperty); }
            // Accepts a date or null; no range or time-of-day check is made before SetValue.
            set { this.SetValue(ProchaineEcheanceProperty, value); }
        }
    }
}
#pragma warning restore 0618 // Restores message: Use custom .WindowsPortable/.Silverlight DataBinding Attributes when working with .WindowsPortable/.Silverlight
