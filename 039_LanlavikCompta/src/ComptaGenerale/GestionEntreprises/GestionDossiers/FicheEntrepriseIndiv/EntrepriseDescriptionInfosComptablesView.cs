/*
 * Gives a view over an EntrepriseDescriptionInfosComptables entity a typed property for each of
 * its accounting settings. None of the properties keeps its own state: each getter calls the base
 * class GetValue, and each setter calls SetValue, passing a static descriptor declared next to the
 * property. Every descriptor is static readonly, so all instances share it, and it is built once
 * when the type initialises, before any instance can call an accessor. Each descriptor's string
 * argument repeats its property name. One list property is read-only and pairs the
 * ParametreComptaCollaboratif entity with its view type, and a final EntityInstanceProperty
 * describes the view itself. The accessors can be called in any order.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
    /// <summary>
    /// Vue de l'entité <see cref="Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables" />
    /// </summary>
    public class EntrepriseDescriptionInfosComptablesView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables>
    {
        #region Generated Code

        #region public properties

        #region TypeCynebexNiveau

        /// <summary>
        /// Holds a Nullable&lt;TypeCynebexNiveau&gt;, so TypeCynebexNiveau is a value type and null
        /// is a fourth state distinct from its default value. Both accessors reach the stored value
        /// only through TypeCynebexNiveauProperty, declared just below, which the static
        /// initialiser has already created before any instance exists.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeCynebexNiveau> TypeCynebexNiveau
        {
            get
            {
                // The type argument passed to GetValue is the same as the descriptor's third
                // generic argument, Nullable<TypeCynebexNiveau>, so the result comes back already
                // typed and this getter needs no cast.
                return base.GetValue<global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeCynebexNiveau>>(TypeCynebexNiveauProperty);
            }

            set
            {
                // The setter forwards value untouched, null included, and adds no check of its
                // own. Whatever SetValue does with it happens in the base class, so a rule that
                // must hold on every write belongs there or in a caller, not here.
                base.SetValue(TypeCynebexNiveauProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="TypeCynebexNiveau" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeCynebexNiveau>> TypeCynebexNiveauProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeCynebexNiveau>>("TypeCynebexNiveau");

        #endregion

        #region TypeDossierId

        /// <summary>
        /// Despite the Id suffix, the type is Nullable&lt;TypeDossier&gt;, not a Guid key like
        /// CodeActiviteId. Callers therefore read and write the TypeDossier value itself, and null
        /// means no value has been set.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier> TypeDossierId
        {
            get
            {
                // Reads through TypeDossierIdProperty. Every property of the same type has a
                // descriptor with identical generic arguments, so passing the wrong descriptor
                // here would still compile and would silently read another property's value.
                return base.GetValue<global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier>>(TypeDossierIdProperty);
            }

            set
            {
                // Writes through the same descriptor the getter reads, so a value set here is the
                // value GetValue is asked for later. Keeping the getter and setter on one
                // descriptor is what pairs them.
                base.SetValue(TypeDossierIdProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="TypeDossierId" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier>> TypeDossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier>>("TypeDossierId");

        #endregion

        #region ComptabiliteTenueId

        /// <summary>
        /// Nullable&lt;TypeComptabiliteTenu&gt; follows the same read and write path as the
        /// properties above. Note that the property name says Tenue while the type says Tenu; both
        /// are used exactly as declared.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptabiliteTenu> ComptabiliteTenueId
        {
            get
            {
                // Passes ComptabiliteTenueIdProperty, whose string argument repeats the property
                // name. When renaming the property, keep that string in step, since nothing in
                // this class ties the two together.
                return base.GetValue<global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptabiliteTenu>>(ComptabiliteTenueIdProperty);
            }

            set
            {
                // A null written here clears the value as far as the type allows. Reading it back
                // gives a Nullable whose HasValue is false, not the default TypeComptabiliteTenu.
                base.SetValue(ComptabiliteTenueIdProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="ComptabiliteTenueId" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptabiliteTenu>> ComptabiliteTenueIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptabiliteTenu>>("ComptabiliteTenueId");

        #endregion

        #region ModeTenueComptabiliteId

        /// <summary>
        /// Nullable&lt;ModeTenueComptabilite&gt;, stored and read through
        /// ModeTenueComptabiliteIdProperty. Like the other enumerated settings, it holds the value
        /// itself rather than a reference key.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite> ModeTenueComptabiliteId
        {
            get
            {
                // The GetValue type argument and the descriptor's value type are both
                // Nullable<ModeTenueComptabilite>. If one were changed without the other, the
                // types would no longer agree and the getter would no longer compile as written.
                return base.GetValue<global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite>>(ModeTenueComptabiliteIdProperty);
            }

            set
            {
                // Forwards to SetValue with the descriptor first and the value second, the
                // argument order every setter in this class uses.
                base.SetValue(ModeTenueComptabiliteIdProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="ModeTenueComptabiliteId" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite>> ModeTenueComptabiliteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite>>("ModeTenueComptabiliteId");

        #endregion

        #region CodeActiviteId

        /// <summary>
        /// A Nullable&lt;Guid&gt;, so null and Guid.Empty are different states. Assigning
        /// Guid.Empty stores a value whose HasValue is true, so code that tests only for null will
        /// treat an empty Guid as set.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Guid> CodeActiviteId
        {
            get
            {
                // Returns the stored Nullable<Guid> as it is. Reading .Value on it throws
                // InvalidOperationException when nothing was stored, so callers should check
                // HasValue or use GetValueOrDefault, which yields Guid.Empty.
                return base.GetValue<global::System.Nullable<global::System.Guid>>(CodeActiviteIdProperty);
            }

            set
            {
                // Either a Guid or null may be written. This class does not check that the Guid
                // refers to an existing activity code.
                base.SetValue(CodeActiviteIdProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="CodeActiviteId" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<global::System.Guid>> CodeActiviteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<global::System.Guid>>("CodeActiviteId");

        #endregion

        #region CategorieServiceId

        /// <summary>
        /// Has the same shape as CodeActiviteId, a Nullable&lt;Guid&gt;. Because the two
        /// descriptors have identical generic types, swapping CategorieServiceIdProperty and
        /// CodeActiviteIdProperty in these accessors would compile and quietly cross the two
        /// values.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Guid> CategorieServiceId
        {
            get
            {
                // Reads through CategorieServiceIdProperty, never through CodeActiviteIdProperty,
                // even though both are typed Nullable<Guid>.
                return base.GetValue<global::System.Nullable<global::System.Guid>>(CategorieServiceIdProperty);
            }

            set
            {
                // A null written here is stored as-is, and the getter then returns a
                // Nullable<Guid> whose HasValue is false.
                base.SetValue(CategorieServiceIdProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="CategorieServiceId" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<global::System.Guid>> CategorieServiceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<global::System.Guid>>("CategorieServiceId");

        #endregion

        #region EstBlocageAccesDossier

        /// <summary>
        /// Nullable&lt;bool&gt; has three states: true, false and null. A test such as
        /// EstBlocageAccesDossier == true treats null like false, while
        /// !EstBlocageAccesDossier.Value throws when the value is null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstBlocageAccesDossier
        {
            get
            {
                // Reads the flag through EstBlocageAccesDossierProperty. Every flag in this class
                // shares the descriptor type EntityValueProperty with Nullable<bool>, so only the
                // field name tells them apart.
                return base.GetValue<global::System.Nullable<bool>>(EstBlocageAccesDossierProperty);
            }

            set
            {
                // Writing false is not the same as writing null: false stores a definite value,
                // while null stores none.
                base.SetValue(EstBlocageAccesDossierProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="EstBlocageAccesDossier" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> EstBlocageAccesDossierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("EstBlocageAccesDossier");

        #endregion

        #region EstDossierDeTest

        /// <summary>
        /// Another three-state flag. Calling GetValueOrDefault() on the result maps null to false,
        /// so a value that was never set reads the same as an explicit false.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstDossierDeTest
        {
            get
            {
                // Uses EstDossierDeTestProperty, whose string argument repeats the property name
                // exactly.
                return base.GetValue<global::System.Nullable<bool>>(EstDossierDeTestProperty);
            }

            set
            {
                // Passes value straight to SetValue, null included.
                base.SetValue(EstDossierDeTestProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="EstDossierDeTest" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> EstDossierDeTestProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("EstDossierDeTest");

        #endregion

        #region EstDossierEnRepriseBalance

        /// <summary>
        /// A three-state flag stored through EstDossierEnRepriseBalanceProperty, following the same
        /// path as the other Nullable&lt;bool&gt; properties.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstDossierEnRepriseBalance
        {
            get
            {
                // For example, if null was last written, this getter yields a Nullable<bool> with
                // HasValue false, and a test against true evaluates to false.
                return base.GetValue<global::System.Nullable<bool>>(EstDossierEnRepriseBalanceProperty);
            }

            set
            {
                // No coercion takes place: a null written here stays null rather than becoming
                // false.
                base.SetValue(EstDossierEnRepriseBalanceProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="EstDossierEnRepriseBalance" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> EstDossierEnRepriseBalanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("EstDossierEnRepriseBalance");

        #endregion

        #region EstTenuSurTortalia

        /// <summary>
        /// A Nullable&lt;bool&gt; read and written through EstTenuSurTortaliaProperty. It has no
        /// link in this class to LibelleDossierTortalia, so setting one does not change the other.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstTenuSurTortalia
        {
            get
            {
                // The getter alone decides nothing; the flag is simply returned as stored.
                return base.GetValue<global::System.Nullable<bool>>(EstTenuSurTortaliaProperty);
            }

            set
            {
                // Writes only this flag; no related property is updated alongside it.
                base.SetValue(EstTenuSurTortaliaProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="EstTenuSurTortalia" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> EstTenuSurTortaliaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("EstTenuSurTortalia");

        #endregion

        #region EstTransferablePosteServeur

        /// <summary>
        /// A Nullable&lt;bool&gt; read and written through EstTransferablePosteServeurProperty, in
        /// the same way as the other flags.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstTransferablePosteServeur
        {
            get
            {
                // Null, true and false all come back unchanged from GetValue through this getter.
                return base.GetValue<global::System.Nullable<bool>>(EstTransferablePosteServeurProperty);
            }

            set
            {
                // The descriptor passed is the one declared with this property, which keeps the
                // setter paired with the getter above.
                base.SetValue(EstTransferablePosteServeurProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="EstTransferablePosteServeur" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> EstTransferablePosteServeurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("EstTransferablePosteServeur");

        #endregion

        #region LibelleDossierTortalia

        /// <summary>
        /// A string is a reference type, so it needs no Nullable wrapper. Null and the empty string
        /// are two different values, and this class does not convert either into the other.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossierTortalia
        {
            get
            {
                // The GetValue type argument is string, the descriptor's third generic argument.
                return base.GetValue<string>(LibelleDossierTortaliaProperty);
            }

            set
            {
                // Any string, including null, passes through to SetValue unchanged; this accessor
                // checks neither length nor content.
                base.SetValue(LibelleDossierTortaliaProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="LibelleDossierTortalia" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string> LibelleDossierTortaliaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string>("LibelleDossierTortalia");

        #endregion

        #region MotDePasse

        /// <summary>
        /// A plain string that follows the same GetValue and SetValue path as
        /// LibelleDossierTortalia, with no transformation in this class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MotDePasse
        {
            get
            {
                // Returns whatever GetValue yields for MotDePasseProperty, with no processing in
                // this getter.
                return base.GetValue<string>(MotDePasseProperty);
            }

            set
            {
                // Forwards value to SetValue as given.
                base.SetValue(MotDePasseProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="MotDePasse" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string> MotDePasseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, string>("MotDePasse");

        #endregion

        #region TypeFacturationClientId

        /// <summary>
        /// A Nullable&lt;TypeFacturationClient&gt;. It is separate from
        /// TypeFacturationElectroniqueClientId further down: each has its own descriptor, and this
        /// class keeps no rule linking the two.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeFacturationClient> TypeFacturationClientId
        {
            get
            {
                // Reads through TypeFacturationClientIdProperty, whose generic value type matches
                // the type argument given here.
                return base.GetValue<global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeFacturationClient>>(TypeFacturationClientIdProperty);
            }

            set
            {
                // A null written here is kept as null, not turned into a default
                // TypeFacturationClient.
                base.SetValue(TypeFacturationClientIdProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="TypeFacturationClientId" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeFacturationClient>> TypeFacturationClientIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeFacturationClient>>("TypeFacturationClientId");

        #endregion

        #region EstGestionDevise

        /// <summary>
        /// A three-state flag read and written through EstGestionDeviseProperty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstGestionDevise
        {
            get
            {
                // A caller that needs a plain bool must choose how to treat null, for example with
                // GetValueOrDefault(), which gives false.
                return base.GetValue<global::System.Nullable<bool>>(EstGestionDeviseProperty);
            }

            set
            {
                // Forwards value, null included, to SetValue.
                base.SetValue(EstGestionDeviseProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="EstGestionDevise" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> EstGestionDeviseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("EstGestionDevise");

        #endregion

        #region QualificationRelevesBancairesCynebex

        /// <summary>
        /// A Nullable&lt;bool&gt; even though its name has no Est prefix. It is typed and handled
        /// exactly like the other flags.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> QualificationRelevesBancairesCynebex
        {
            get
            {
                // Reads through QualificationRelevesBancairesCynebexProperty. This flag and
                // TypeCynebexNiveau share a name fragment, but each uses its own descriptor and
                // neither affects the other here.
                return base.GetValue<global::System.Nullable<bool>>(QualificationRelevesBancairesCynebexProperty);
            }

            set
            {
                // Stores the flag through the matching descriptor.
                base.SetValue(QualificationRelevesBancairesCynebexProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="QualificationRelevesBancairesCynebex" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> QualificationRelevesBancairesCynebexProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("QualificationRelevesBancairesCynebex");

        #endregion

        #region RelevesCaisse

        /// <summary>
        /// Another Nullable&lt;bool&gt; without an Est prefix, stored through
        /// RelevesCaisseProperty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> RelevesCaisse
        {
            get
            {
                // Returns the three-state value as stored.
                return base.GetValue<global::System.Nullable<bool>>(RelevesCaisseProperty);
            }

            set
            {
                // Passes value to SetValue without inspecting it.
                base.SetValue(RelevesCaisseProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="RelevesCaisse" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> RelevesCaisseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("RelevesCaisse");

        #endregion

        #region TypeComptaClientId

        /// <summary>
        /// Unlike the other enumerated settings, the type here is TypeComptaClient itself, not
        /// wrapped in Nullable, so both the GetValue type argument and the descriptor's value type
        /// are the bare type. Any code that moves this property to a nullable form has to change
        /// both together.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient TypeComptaClientId
        {
            get
            {
                // Returns TypeComptaClient directly. Code written for the nullable properties,
                // such as HasValue checks, does not apply to this one.
                return base.GetValue<Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient>(TypeComptaClientIdProperty);
            }

            set
            {
                // Writes the bare TypeComptaClient value through TypeComptaClientIdProperty.
                base.SetValue(TypeComptaClientIdProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="TypeComptaClientId" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient> TypeComptaClientIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient>("TypeComptaClientId");

        #endregion

        #region ListeParametreComptaCollaboratif

        /// <summary>
        /// Exposes a ListView of ParametreComptaCollaboratifView and has a getter only, so callers
        /// cannot replace the list through this property. Its descriptor is an EntityListProperty
        /// that pairs the ParametreComptaCollaboratif entity type with that view type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.ParametreComptaCollaboratifView> ListeParametreComptaCollaboratif
        {
            // There is no matching setter: any change to the list goes through the ListView object
            // this getter returns.
            get
            {
                // GetValue is called with the ListView type and the list descriptor; the returned
                // list is not copied or wrapped here.
                return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.ParametreComptaCollaboratifView>>(ListeParametreComptaCollaboratifProperty);
            }
        }

        /// <summary>
        /// Description of the <see cref="ListeParametreComptaCollaboratif" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Lanlavik.CFGIP.General.Tiers.ParametreComptaCollaboratif, Lanlavik.CFGIP.General.Tiers.ParametreComptaCollaboratifView> ListeParametreComptaCollaboratifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, Lanlavik.CFGIP.General.Tiers.ParametreComptaCollaboratif, Lanlavik.CFGIP.General.Tiers.ParametreComptaCollaboratifView>("ListeParametreComptaCollaboratif");

        #endregion

        #region RelevesBancairesClientAutonome

        /// <summary>
        /// A three-state flag stored through RelevesBancairesClientAutonomeProperty. It is
        /// independent of QualificationRelevesBancairesCynebex in this class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> RelevesBancairesClientAutonome
        {
            get
            {
                // Reads the flag. The result is null when no value has been stored, and the caller
                // decides what that means.
                return base.GetValue<global::System.Nullable<bool>>(RelevesBancairesClientAutonomeProperty);
            }

            set
            {
                // Writes the flag through the matching descriptor.
                base.SetValue(RelevesBancairesClientAutonomeProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="RelevesBancairesClientAutonome" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> RelevesBancairesClientAutonomeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("RelevesBancairesClientAutonome");

        #endregion

        #region EstLieElrenex

        /// <summary>
        /// A Nullable&lt;bool&gt; read and written through EstLieElrenexProperty, on the same path
        /// as the other flags.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstLieElrenex
        {
            get
            {
                // Returns null, true or false as stored.
                return base.GetValue<global::System.Nullable<bool>>(EstLieElrenexProperty);
            }

            set
            {
                // Forwards value unchanged to SetValue.
                base.SetValue(EstLieElrenexProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="EstLieElrenex" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> EstLieElrenexProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("EstLieElrenex");

        #endregion

        #region TypeFacturationElectroniqueClientId

        /// <summary>
        /// A Nullable&lt;TypeFacturationElectroniqueClient&gt;, independent of
        /// TypeFacturationClientId: each uses its own descriptor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeFacturationElectroniqueClient> TypeFacturationElectroniqueClientId
        {
            get
            {
                // The GetValue type argument matches the descriptor's generic value type,
                // Nullable<TypeFacturationElectroniqueClient>.
                return base.GetValue<global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeFacturationElectroniqueClient>>(TypeFacturationElectroniqueClientIdProperty);
            }

            set
            {
                // A null written here is stored as null, not replaced by a default value.
                base.SetValue(TypeFacturationElectroniqueClientIdProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="TypeFacturationElectroniqueClientId" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeFacturationElectroniqueClient>> TypeFacturationElectroniqueClientIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeFacturationElectroniqueClient>>("TypeFacturationElectroniqueClientId");

        #endregion

        #region EstTenuSurBobbee

        /// <summary>
        /// The last of the flags, a Nullable&lt;bool&gt; stored through EstTenuSurBobbeeProperty.
        /// It is separate from EstTenuSurTortalia, and this class does not stop both from being
        /// true.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstTenuSurBobbee
        {
            get
            {
                // Reads the flag through its own descriptor.
                return base.GetValue<global::System.Nullable<bool>>(EstTenuSurBobbeeProperty);
            }

            set
            {
                // Writes the flag. Like every setter in this class, it only forwards to SetValue
                // and adds no rule of its own.
                base.SetValue(EstTenuSurBobbeeProperty, value);
            }
        }

        /// <summary>
        /// Description of the <see cref="EstTenuSurBobbee" /> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>> EstTenuSurBobbeeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView, global::System.Nullable<bool>>("EstTenuSurBobbee");

        #endregion

        #region EntrepriseDescriptionInfosComptablesViewInstance

        /// <summary>
        /// Description of the instance of the <see cref="EntrepriseDescriptionInfosComptablesView" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView> EntrepriseDescriptionInfosComptablesViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables, EntrepriseDescriptionInfosComptablesView>();

        #endregion

        #endregion
        #endregion
    }
}
