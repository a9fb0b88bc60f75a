/*
 * Presents a Periode entity as a view with sixteen properties: fifteen readable and writable
 * values and one read-only reference to a PerioVisaView. As in PerioVisaView, each property owns a
 * static descriptor field created from the entity property's name. Its accessors pass that
 * descriptor to GetValue or SetValue of the EntityViewBase base, so no instance fields are
 * declared here. Value properties use EntityValueProperty descriptors. PerioVisa uses an
 * EntityReferenceProperty whose type arguments pair the PerioVisa entity with PerioVisaView, and
 * its getter asks GetValue for a PerioVisaView. PeriodeViewInstance describes the view as a whole.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    /// <summary>
    /// Vue associée à la classe <see cref="Lanlavik.Compta.ComptaGenerale.Periodes.Periode"/>.
    /// </summary>
    public partial class PeriodeView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.Periode>
    {
        /// <summary>
        /// Accès à l'instance en tant que OperationProcess Input.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView> PeriodeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView>();
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="Commentaire"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, string> CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, string>("Commentaire");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="DossierId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Guid>("DossierId");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="DtFin"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<System.DateTime>> DtFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<System.DateTime>>("DtFin");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="DtTransfertLignesStock"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<System.DateTime>> DtTransfertLignesStockProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<System.DateTime>>("DtTransfertLignesStock");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="EstModifLigneStock"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<bool>> EstModifLigneStockProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<bool>>("EstModifLigneStock");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="EstSituation"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<bool>> EstSituationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<bool>>("EstSituation");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="EtatPeriodeId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode> EtatPeriodeIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode>("EtatPeriodeId");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="ExerciceId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Guid>("ExerciceId");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="FonctionnelId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<System.Guid>> FonctionnelIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<System.Guid>>("FonctionnelId");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="Id"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Guid>("Id");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="Libelle"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, string>("Libelle");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="ModeAlimentationSituId"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation>> ModeAlimentationSituIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation>>("ModeAlimentationSituId");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="NbEcriture"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<int>> NbEcritureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<int>>("NbEcriture");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="PerioVisa"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView> PerioVisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa, PerioVisaView>("PerioVisa");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="PossedeArchivEcri"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<bool>> PossedeArchivEcriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<bool>>("PossedeArchivEcri");
        /// <summary>
        /// Champ <see cref="Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor" /> associé à la propriété <see cref="EstHarmonisation"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<bool>> EstHarmonisationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Periode, PeriodeView, System.Nullable<bool>>("EstHarmonisation");

        /// <summary>
        /// Accesseur vers la propriété <see cref="Commentaire" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public string Commentaire
        {
            // Commentaire is looked up in the base class through CommentaireProperty on every
            // access, since the view keeps nothing itself.
            get
            {
                // String is a reference type, so the returned value can be null. The accessor
                // passes it through without checks.
                return this.GetValue<string>(CommentaireProperty);
            }
            set
            {
                // Any string, null included, is handed to SetValue unchanged.
                this.SetValue<string>(CommentaireProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="DossierId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Guid DossierId
        {
            // This DossierIdProperty is PeriodeView's own static field. The field of the same name
            // in PerioVisaView carries PerioVisa type arguments and is not the one used here.
            get
            {
                // DossierId is a non-nullable Guid, unlike FonctionnelId below. This getter
                // therefore always yields a Guid value and never null.
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                // The setter takes a plain Guid, so null cannot be assigned to this property.
                this.SetValue<System.Guid>(DossierIdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="DtFin" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<System.DateTime> DtFin
        {
            get
            {
                // DtFin is a nullable date: null is a possible result and an accepted input. Code
                // that reads it has to handle the case with no value, for example through
                // HasValue.
                return this.GetValue<System.Nullable<System.DateTime>>(DtFinProperty);
            }
            set
            {
                // The type argument Nullable<DateTime> matches the third type argument of
                // DtFinProperty. Both must change together.
                this.SetValue<System.Nullable<System.DateTime>>(DtFinProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="DtTransfertLignesStock" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<System.DateTime> DtTransfertLignesStock
        {
            get
            {
                // DtTransfertLignesStock uses the same Nullable<DateTime> type in its descriptor
                // and in both accessors. All three have to stay in step if the type changes.
                return this.GetValue<System.Nullable<System.DateTime>>(DtTransfertLignesStockProperty);
            }
            set
            {
                // The value is forwarded to SetValue with DtTransfertLignesStockProperty and is
                // not checked or converted here.
                this.SetValue<System.Nullable<System.DateTime>>(DtTransfertLignesStockProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="EstModifLigneStock" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<bool> EstModifLigneStock
        {
            get
            {
                // EstModifLigneStock is a nullable bool, so it has three states: true, false and
                // null. A test such as `EstModifLigneStock == true` is false when the value is
                // null, so it treats null like false.
                return this.GetValue<System.Nullable<bool>>(EstModifLigneStockProperty);
            }
            set
            {
                // Null can be assigned here as well as true or false.
                this.SetValue<System.Nullable<bool>>(EstModifLigneStockProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="EstSituation" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<bool> EstSituation
        {
            get
            {
                // EstSituation is Nullable<bool>, like EstModifLigneStock, PossedeArchivEcri and
                // EstHarmonisation. It can hold null besides true and false.
                return this.GetValue<System.Nullable<bool>>(EstSituationProperty);
            }
            set
            {
                // The setter passes the three-state value unchanged to SetValue with
                // EstSituationProperty.
                this.SetValue<System.Nullable<bool>>(EstSituationProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="EtatPeriodeId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode EtatPeriodeId
        {
            get
            {
                // EtatPeriodeId returns the EtatPeriode enumeration from the Periodes.Enumerations
                // namespace, not a Guid, despite the Id suffix. Because the type is not nullable,
                // the getter always returns an enumeration member.
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode>(EtatPeriodeIdProperty);
            }
            set
            {
                // The generic argument EtatPeriode matches the third type argument of
                // EtatPeriodeIdProperty.
                this.SetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode>(EtatPeriodeIdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="ExerciceId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                // ExerciceId is a non-nullable Guid, like DossierId and Id. The getter always
                // yields a Guid value.
                return this.GetValue<System.Guid>(ExerciceIdProperty);
            }
            set
            {
                // The setter accepts only a Guid, so null cannot be stored through this property.
                this.SetValue<System.Guid>(ExerciceIdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="FonctionnelId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<System.Guid> FonctionnelId
        {
            get
            {
                // FonctionnelId is the only Guid property of this view declared Nullable<Guid>, so
                // among DossierId, ExerciceId, FonctionnelId and Id, it alone can return null.
                return this.GetValue<System.Nullable<System.Guid>>(FonctionnelIdProperty);
            }
            set
            {
                // Null is accepted and passed on to SetValue, which the other Guid setters in this
                // view cannot receive.
                this.SetValue<System.Nullable<System.Guid>>(FonctionnelIdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="Id" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                // Id is read through IdProperty, built with the name "Id". Every descriptor here
                // is named with the same string as its property, so a different string would tie
                // the descriptor to a different name.
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                // Id is writable like the other value properties. Nothing in this accessor guards
                // against changing it.
                this.SetValue<System.Guid>(IdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="Libelle" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public string Libelle
        {
            get
            {
                // Libelle is a string and, like Commentaire, can be null. The getter passes it
                // through unchecked.
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                // The value goes straight to SetValue with LibelleProperty.
                this.SetValue<string>(LibelleProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="ModeAlimentationSituId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation> ModeAlimentationSituId
        {
            get
            {
                // ModeAlimentationSituId wraps the ModeAlimentationSituation enumeration from the
                // Ecritures.Enumerations namespace in Nullable. Unlike EtatPeriodeId, it can
                // therefore be null.
                return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation>>(ModeAlimentationSituIdProperty);
            }
            set
            {
                // The type argument must stay identical to the one in the
                // ModeAlimentationSituIdProperty declaration, Nullable wrapper included.
                this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation>>(ModeAlimentationSituIdProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="NbEcriture" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<int> NbEcriture
        {
            get
            {
                // NbEcriture is a Nullable<int>, and a null result means no number is held. That
                // is not the same as 0, so a caller that adds or compares it must decide how to
                // treat null, for instance with GetValueOrDefault.
                return this.GetValue<System.Nullable<int>>(NbEcritureProperty);
            }
            set
            {
                // Null and any int value are both passed on to SetValue unchanged.
                this.SetValue<System.Nullable<int>>(NbEcritureProperty,value);
            }
        }
        /// <summary>
        /// Accesseur en lecture vers la propriété <see cref="PerioVisa" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.PerioVisaView PerioVisa
        {
            // PerioVisa has no setter, so the reference can only be read through this view. This
            // is the one property in either view without a set accessor.
            get
            {
                // The getter passes the EntityReferenceProperty descriptor to GetValue with
                // PerioVisaView as the type argument. That type argument matches the descriptor's
                // fourth type argument, so the result is typed as a view rather than a PerioVisa
                // entity.
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.PerioVisaView>(PerioVisaProperty);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="PossedeArchivEcri" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<bool> PossedeArchivEcri
        {
            get
            {
                // PossedeArchivEcri is Nullable<bool> and can return null as well as true or
                // false.
                return this.GetValue<System.Nullable<bool>>(PossedeArchivEcriProperty);
            }
            set
            {
                // The setter forwards the three-state value to SetValue with
                // PossedeArchivEcriProperty.
                this.SetValue<System.Nullable<bool>>(PossedeArchivEcriProperty,value);
            }
        }
        /// <summary>
        /// Accesseur vers la propriété <see cref="EstHarmonisation" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
        public System.Nullable<bool> EstHarmonisation
        {
            get
            {
                // EstHarmonisation is a Nullable<bool> like EstSituation. Its descriptor is the
                // last one declared, and its accessors follow the same pattern as the rest.
                return this.GetValue<System.Nullable<bool>>(EstHarmonisationProperty);
            }
            set
            {
                // This is the last setter. As with every writable property here, the value goes to
                // SetValue unchanged, paired with the property's own descriptor.
                this.SetValue<System.Nullable<bool>>(EstHarmonisationProperty,value);
            }
        }
    }
}
