/*
 * Gives typed, named access to the values of a ProgTrvPerioBrancheFeuilTrv entity through a view
 * class built on EntityViewBase. Each entity member gets one static descriptor that fixes its
 * value type and, in most cases, its name as a string; all descriptors are created once in the
 * static constructor and shared by every instance. The instance properties declare no fields of
 * their own; they only pass their descriptor to the base class's GetValue or SetValue. Scalar
 * members such as identifiers, flags, the date, the code and the two enums can be read and
 * written, while the two related objects and the écriture list are read-only and come back as
 * their own view types.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Vue de l'entité ProgTrvPerioBrancheFeuilTrv
    /// </summary>
    public class ProgTrvPerioBrancheFeuilTrvView : EntityViewBase<ProgTrvPerioBrancheFeuilTrv>
    {
        /// <summary>
        /// Instance de la propriété "ProgTrvPerioBrancheFeuilTrvViewInstance" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView> ProgTrvPerioBrancheFeuilTrvViewInstance;

        /// <summary>
        /// Description de la propriété "ActionFeuilTrv" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>> ActionFeuilTrvProperty;

        /// <summary>
        /// Description de la propriété "BrancheId" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Guid> BrancheIdProperty;

        /// <summary>
        /// Description de la propriété "CodeFeuilTrv" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.String> CodeFeuilTrvProperty;

        /// <summary>
        /// Description de la propriété "Criteres" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView> CriteresProperty;

        /// <summary>
        /// Description de la propriété "DomaineId" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Int32>> DomaineIdProperty;

        /// <summary>
        /// Description de la propriété "DossierId" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Guid> DossierIdProperty;

        /// <summary>
        /// Description de la propriété "DtModifFeuilTrv" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.DateTime>> DtModifFeuilTrvProperty;

        /// <summary>
        /// Description de la propriété "EstActifActuAuto" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>> EstActifActuAutoProperty;

        /// <summary>
        /// Description de la propriété "EstActifEcraserLibActu" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>> EstActifEcraserLibActuProperty;

        /// <summary>
        /// Description de la propriété "EstActifImportBalanceApresActu" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>> EstActifImportBalanceApresActuProperty;

        /// <summary>
        /// Description de la propriété "EstActifImportBalanceAvantActu" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>> EstActifImportBalanceAvantActuProperty;

        /// <summary>
        /// Description de la propriété "EstActifImportGLAuto" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>> EstActifImportGLAutoProperty;

        /// <summary>
        /// Description de la propriété "EstActifRepriseN1" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>> EstActifRepriseN1Property;

        /// <summary>
        /// Description de la propriété "EstNonImprimable" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>> EstNonImprimableProperty;

        /// <summary>
        /// Description de la propriété "FeuilTrvPerimetreId" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Guid> FeuilTrvPerimetreIdProperty;

        /// <summary>
        /// Description de la propriété "IdFonctionnelFeuilTrv" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Guid>> IdFonctionnelFeuilTrvProperty;

        /// <summary>
        /// Description de la propriété "PeriodeId" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Guid> PeriodeIdProperty;

        /// <summary>
        /// Description de la propriété "Tableur" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView> TableurProperty;

        /// <summary>
        /// Description de la propriété "TypeFeuille" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, TypeFeuilTrv> TypeFeuilleProperty;

        /// <summary>
        /// Description de la propriété "ListeFeuilTrvEcriture" de l'entité ProgTrvPerioBrancheFeuilTrvView.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView> ListeFeuilTrvEcritureProperty;

        /// <summary>
        /// Initialise la classe <see cref="ProgTrvPerioBrancheFeuilTrvView"/>.
        /// </summary>
        static ProgTrvPerioBrancheFeuilTrvView()
        {
            // An explicit static constructor runs before any static member is first used and
            // before the first instance is created, so every descriptor below is non-null by the
            // time a getter or setter hands it to the base class. Of the twenty-one descriptors
            // built here, this instance descriptor is the only one created without a property-name
            // string.
            ProgTrvPerioBrancheFeuilTrvViewInstance = new EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView>();
            // The string argument repeats the public property's name exactly, and every named
            // descriptor in this constructor follows that pattern. A rename that changes only the
            // identifier or only the string would break that match. The enum is wrapped in
            // Nullable here, so ActionFeuilTrv can hold null, unlike TypeFeuille further down.
            ActionFeuilTrvProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>>("ActionFeuilTrv");
            // BrancheId, DossierId, FeuilTrvPerimetreId and PeriodeId are declared as plain Guid,
            // so they cannot carry null, whereas IdFonctionnelFeuilTrv uses Nullable<Guid>. Code
            // that tests these four for "no value" cannot compare them with null and has to use
            // some other convention.
            BrancheIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Guid>("BrancheId");
            // String is a reference type, so CodeFeuilTrv can be null without a Nullable wrapper.
            // Nothing in this class limits its length, content or emptiness.
            CodeFeuilTrvProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.String>("CodeFeuilTrv");
            // A reference descriptor takes four type arguments: the owning entity, this view, the
            // related entity ProgTrvPerioBrancheFeuilTrvCriteres, and that entity's view. The
            // Criteres getter asks the base class for the fourth one, the view type, not the
            // entity type.
            CriteresProperty = new EntityReferenceProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView>("Criteres");
            // DomaineId is a Nullable<Int32>, which sets it apart from the other identifiers in
            // this class, all of which are Guid-based. Callers must therefore handle both null and
            // integer values and must not treat it like the Guid keys.
            DomaineIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Int32>>("DomaineId");
            // Same non-nullable Guid shape as BrancheId. The descriptor is separate, so DossierId
            // and BrancheId are read and stored independently even though both have the same type.
            DossierIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Guid>("DossierId");
            // The date is Nullable<DateTime>, so an absent modification date is null rather than
            // some sentinel DateTime. No time-zone or Kind handling is applied in this class.
            DtModifFeuilTrvProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.DateTime>>("DtModifFeuilTrv");
            // The seven Est… flags from here on are all Nullable<Boolean>, so each has three
            // states. A test such as `if (view.EstActifActuAuto)` does not compile; callers write
            // `== true` or `GetValueOrDefault()`, and with either form a null reads as false.
            EstActifActuAutoProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>>("EstActifActuAuto");
            // Independent of the other flags. Nothing in this class ties its value to
            // EstActifActuAuto or any other member.
            EstActifEcraserLibActuProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>>("EstActifEcraserLibActu");
            // EstActifImportBalanceApresActu and EstActifImportBalanceAvantActu are two separate
            // descriptors with no constraint between them here. Both may be true, both false, or
            // either may be null at the same time.
            EstActifImportBalanceApresActuProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>>("EstActifImportBalanceApresActu");
            // Counterpart of the previous flag. Its descriptor name differs only in "Avant" versus
            // "Apres", so a swapped string between the two would silently exchange their values.
            EstActifImportBalanceAvantActuProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>>("EstActifImportBalanceAvantActu");
            // Another three-state flag, handled exactly like the others. Only the name string
            // distinguishes it from its neighbours.
            EstActifImportGLAutoProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>>("EstActifImportGLAuto");
            // Three-state flag. The trailing "N1" is part of both the identifier and the string,
            // and they must stay identical.
            EstActifRepriseN1Property = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>>("EstActifRepriseN1");
            // Unlike the other flags, this one is phrased negatively. A null value passed through
            // GetValueOrDefault() gives false, which reads as printable rather than non-printable.
            EstNonImprimableProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Boolean>>("EstNonImprimable");
            // Non-nullable Guid like BrancheId. It is declared separately from
            // IdFonctionnelFeuilTrv, which is the nullable one.
            FeuilTrvPerimetreIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Guid>("FeuilTrvPerimetreId");
            // The only Nullable<Guid> member in the class. Null is a legal value here, while the
            // four plain Guid members cannot hold it.
            IdFonctionnelFeuilTrvProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Nullable<global::System.Guid>>("IdFonctionnelFeuilTrv");
            // The fourth plain Guid identifier. Its shape and handling are the same as BrancheId,
            // DossierId and FeuilTrvPerimetreId.
            PeriodeIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, global::System.Guid>("PeriodeId");
            // Second reference descriptor, built the same way as Criteres: the related entity is
            // ProgTrvPerioBrancheFeuilTrvTableur and the getter retrieves its view type.
            TableurProperty = new EntityReferenceProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView>("Tableur");
            // The type is written fully qualified here but short in the field declaration; the
            // using directive makes both name the same TypeFeuilTrv enum. Unlike ActionFeuilTrv,
            // it is not wrapped in Nullable, so it always holds some enum value.
            TypeFeuilleProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>("TypeFeuille");
            // A list descriptor, the only one in the class. Its last two type arguments are the
            // item entity and the item view, and the matching getter returns a ListView of the
            // item view type.
            ListeFeuilTrvEcritureProperty = new EntityListProperty<ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView, ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView>("ListeFeuilTrvEcriture");
        }

        #region Properties

        /// <summary>
        /// Obtient ou définit la propriété "ActionFeuilTrv".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut> ActionFeuilTrv
        {
            // Passes the shared static descriptor to the base GetValue. The explicit type argument
            // is the descriptor's own value type, and every wrapper in this class keeps the two
            // identical.
            get { return base.GetValue<global::System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>>(ActionFeuilTrvProperty); }
            // Forwards the value unchanged, null included. This class does no validation or
            // conversion before calling SetValue.
            set { base.SetValue<global::System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>>(ActionFeuilTrvProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "BrancheId".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid BrancheId
        {
            // Reads through BrancheIdProperty. Because the result is a plain Guid, callers receive
            // a Guid and never null.
            get { return base.GetValue<global::System.Guid>(BrancheIdProperty); }
            // Any Guid is accepted, including Guid.Empty, since no check precedes the call.
            set { base.SetValue<global::System.Guid>(BrancheIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CodeFeuilTrv".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String CodeFeuilTrv
        {
            // May return null or an empty string. No trimming or normalisation happens here.
            get { return base.GetValue<global::System.String>(CodeFeuilTrvProperty); }
            // The incoming string goes straight to the base class; null and empty values are not
            // rejected here.
            set { base.SetValue<global::System.String>(CodeFeuilTrvProperty, value); }
        }

        /// <summary>
        /// Obtient la propriété "Criteres".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProgTrvPerioBrancheFeuilTrvCriteresView Criteres
        {
            // Getter only: this class offers no way to replace the related Criteres object, so
            // callers work through the returned ProgTrvPerioBrancheFeuilTrvCriteresView.
            get { return base.GetValue<ProgTrvPerioBrancheFeuilTrvCriteresView>(CriteresProperty); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DomaineId".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Int32> DomaineId
        {
            // Returns Nullable<Int32>. Callers check HasValue before using .Value, because .Value
            // on a null throws InvalidOperationException.
            get { return base.GetValue<global::System.Nullable<global::System.Int32>>(DomaineIdProperty); }
            // Accepts null, which the nullable type allows, as well as any Int32 including zero or
            // negative numbers.
            set { base.SetValue<global::System.Nullable<global::System.Int32>>(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DossierId".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid DossierId
        {
            // Plain Guid read through DossierIdProperty, with the same shape as BrancheId.
            get { return base.GetValue<global::System.Guid>(DossierIdProperty); }
            // No constraint links DossierId to BrancheId or PeriodeId in this class; each setter
            // writes only its own descriptor.
            set { base.SetValue<global::System.Guid>(DossierIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DtModifFeuilTrv".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DtModifFeuilTrv
        {
            // Returns null when no date is held. The DateTime is returned as the base class gives
            // it, without any conversion here.
            get { return base.GetValue<global::System.Nullable<global::System.DateTime>>(DtModifFeuilTrvProperty); }
            // The value is stored as given, so a local time and a UTC time of the same instant are
            // not made equal here.
            set { base.SetValue<global::System.Nullable<global::System.DateTime>>(DtModifFeuilTrvProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstActifActuAuto".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstActifActuAuto
        {
            // Example: after `EstActifActuAuto = null`, the expression `EstActifActuAuto == true`
            // is false and `EstActifActuAuto == false` is also false, so null is a distinct third
            // state.
            get { return base.GetValue<global::System.Nullable<global::System.Boolean>>(EstActifActuAutoProperty); }
            // Setting false and setting null are different writes: both reach SetValue, but with
            // different values.
            set { base.SetValue<global::System.Nullable<global::System.Boolean>>(EstActifActuAutoProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstActifEcraserLibActu".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstActifEcraserLibActu
        {
            // Three-state read, like the other flags.
            get { return base.GetValue<global::System.Nullable<global::System.Boolean>>(EstActifEcraserLibActuProperty); }
            set { base.SetValue<global::System.Nullable<global::System.Boolean>>(EstActifEcraserLibActuProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstActifImportBalanceApresActu".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstActifImportBalanceApresActu
        {
            // Read independently of the "Avant" flag; nothing here derives one from the other.
            get { return base.GetValue<global::System.Nullable<global::System.Boolean>>(EstActifImportBalanceApresActuProperty); }
            set { base.SetValue<global::System.Nullable<global::System.Boolean>>(EstActifImportBalanceApresActuProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstActifImportBalanceAvantActu".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstActifImportBalanceAvantActu
        {
            // Mirror of the "Apres" getter, keyed by its own descriptor.
            get { return base.GetValue<global::System.Nullable<global::System.Boolean>>(EstActifImportBalanceAvantActuProperty); }
            set { base.SetValue<global::System.Nullable<global::System.Boolean>>(EstActifImportBalanceAvantActuProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstActifImportGLAuto".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstActifImportGLAuto
        {
            // Three-state read through EstActifImportGLAutoProperty.
            get { return base.GetValue<global::System.Nullable<global::System.Boolean>>(EstActifImportGLAutoProperty); }
            set { base.SetValue<global::System.Nullable<global::System.Boolean>>(EstActifImportGLAutoProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstActifRepriseN1".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstActifRepriseN1
        {
            // Three-state read; the descriptor name and the property name both end in N1.
            get { return base.GetValue<global::System.Nullable<global::System.Boolean>>(EstActifRepriseN1Property); }
            set { base.SetValue<global::System.Nullable<global::System.Boolean>>(EstActifRepriseN1Property, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstNonImprimable".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstNonImprimable
        {
            // Because the flag is negative, `EstNonImprimable != true` holds both for false and
            // for null.
            get { return base.GetValue<global::System.Nullable<global::System.Boolean>>(EstNonImprimableProperty); }
            set { base.SetValue<global::System.Nullable<global::System.Boolean>>(EstNonImprimableProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "FeuilTrvPerimetreId".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid FeuilTrvPerimetreId
        {
            // Plain Guid read, so callers never receive null.
            get { return base.GetValue<global::System.Guid>(FeuilTrvPerimetreIdProperty); }
            set { base.SetValue<global::System.Guid>(FeuilTrvPerimetreIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "IdFonctionnelFeuilTrv".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Guid> IdFonctionnelFeuilTrv
        {
            // The one nullable Guid getter. Callers compare it with null or use HasValue rather
            // than Guid.Empty.
            get { return base.GetValue<global::System.Nullable<global::System.Guid>>(IdFonctionnelFeuilTrvProperty); }
            set { base.SetValue<global::System.Nullable<global::System.Guid>>(IdFonctionnelFeuilTrvProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "PeriodeId".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid PeriodeId
        {
            // Plain Guid read through PeriodeIdProperty.
            get { return base.GetValue<global::System.Guid>(PeriodeIdProperty); }
            // Any Guid is forwarded as it is, with no check against the other identifiers.
            set { base.SetValue<global::System.Guid>(PeriodeIdProperty, value); }
        }

        /// <summary>
        /// Obtient la propriété "Tableur".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProgTrvPerioBrancheFeuilTrvTableurView Tableur
        {
            // Getter only, like Criteres. The type argument is
            // ProgTrvPerioBrancheFeuilTrvTableurView, the view type named last in TableurProperty.
            get { return base.GetValue<ProgTrvPerioBrancheFeuilTrvTableurView>(TableurProperty); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TypeFeuille".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv TypeFeuille
        {
            // The enum is not nullable, so this getter always yields some TypeFeuilTrv value.
            get { return base.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>(TypeFeuilleProperty); }
            // C# lets any integer be cast to an enum, so a value such as `(TypeFeuilTrv)99` passes
            // through this setter unchecked.
            set { base.SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>(TypeFeuilleProperty, value); }
        }

        /// <summary>
        /// Obtient la propriété "ListeFeuilTrvEcriture".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ProgTrvPerioBrancheFeuilTrvEcritureView> ListeFeuilTrvEcriture
        {
            // Getter only; items are reached through the returned ListView of
            // ProgTrvPerioBrancheFeuilTrvEcritureView rather than by assigning a new list.
            get { return base.GetValue<ListView<ProgTrvPerioBrancheFeuilTrvEcritureView>>(ListeFeuilTrvEcritureProperty); }
        }

        #endregion
    }
}
