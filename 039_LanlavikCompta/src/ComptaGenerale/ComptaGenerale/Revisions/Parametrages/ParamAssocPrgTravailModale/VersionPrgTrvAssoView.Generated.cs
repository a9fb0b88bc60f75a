/*
 * Presents one version of a work program as a bindable view; the version lookup built in the
 * association view names this class as its row view. Each scalar member is read and written
 * through the base EntityViewBase, using a static EntityValueProperty descriptor named after the
 * entity member. ConditionAffichageCaracteristiques instead uses an EntityReferenceProperty and
 * has only a getter, which returns a nested FiltreEvolueComptaView. The constructor adds nothing,
 * so unlike the association view no lookup or event handler is wired here.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale
{
    /// <summary>
    /// Vue permettant de manipuler les données de l'entité VersionPrgTrvAsso.
    /// </summary>
    public class VersionPrgTrvAssoView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso>
    {
        /// <summary>
        /// Référence à l'instance de la vue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView> VersionPrgTrvAssoViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView>();

        /// <summary>
        /// Référence à la propriété DtDebutCloture.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<global::System.DateTime>> DtDebutClotureProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<global::System.DateTime>>("DtDebutCloture");

        /// <summary>
        /// Référence à la propriété DtFinCloture.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<global::System.DateTime>> DtFinClotureProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<global::System.DateTime>>("DtFinCloture");

        /// <summary>
        /// Référence à la propriété EstActif.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<bool>> EstActifProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<bool>>("EstActif");

        /// <summary>
        /// Référence à la propriété Id.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Guid> IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Guid>("Id");

        /// <summary>
        /// Référence à la propriété ProgTrvCode.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string> ProgTrvCodeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string>("ProgTrvCode");

        /// <summary>
        /// Référence à la propriété ProgTrvDomaineActivationId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<int>> ProgTrvDomaineActivationIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<int>>("ProgTrvDomaineActivationId");

        /// <summary>
        /// Référence à la propriété ProgTrvLibelle.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string> ProgTrvLibelleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string>("ProgTrvLibelle");

        /// <summary>
        /// Référence à la propriété VersionDate.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<global::System.DateTime>> VersionDateProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<global::System.DateTime>>("VersionDate");

        /// <summary>
        /// Référence à la propriété VersionDomaineId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<int>> VersionDomaineIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Nullable<int>>("VersionDomaineId");

        /// <summary>
        /// Référence à la propriété VersionNo.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string> VersionNoProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string>("VersionNo");

        /// <summary>
        /// Référence à la propriété VersionPerimetreId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Guid> VersionPerimetreIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Guid>("VersionPerimetreId");

        /// <summary>
        /// Référence à la propriété VersionPerimetreLibelle.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string> VersionPerimetreLibelleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string>("VersionPerimetreLibelle");

        /// <summary>
        /// Référence à la propriété VersionStatutLibelle.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string> VersionStatutLibelleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, string>("VersionStatutLibelle");

        /// <summary>
        /// Référence à la propriété ConditionAffichageCaracteristiques.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView> ConditionAffichageCaracteristiquesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView>("ConditionAffichageCaracteristiques");

        /// <summary>
        /// Obtient ou définit la valeur de la propriété DtDebutCloture.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DtDebutCloture
        {
            // DtDebutCloture is a nullable DateTime; the getter returns whatever the base view
            // holds under DtDebutClotureProperty, null included.
            get
            {
                // The DateTime? type argument matches the value type declared on
                // DtDebutClotureProperty.
                return base.GetValue<global::System.Nullable<global::System.DateTime>>(DtDebutClotureProperty);
            }
            set
            {
                // Null is accepted and passed on; this view does not compare this date with
                // DtFinCloture.
                base.SetValue<global::System.Nullable<global::System.DateTime>>(DtDebutClotureProperty, value);
            }
        } // property DtDebutCloture

        /// <summary>
        /// Obtient ou définit la valeur de la propriété DtFinCloture.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DtFinCloture
        {
            // DtFinCloture is read through its own descriptor and can be null independently of
            // DtDebutCloture.
            get
            {
                // The value comes back as stored, with no adjustment to the time of day.
                return base.GetValue<global::System.Nullable<global::System.DateTime>>(DtFinClotureProperty);
            }
            set
            {
                // No ordering against DtDebutCloture is enforced here, so an end before the start
                // is passed on as is.
                base.SetValue<global::System.Nullable<global::System.DateTime>>(DtFinClotureProperty, value);
            }
        } // property DtFinCloture

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstActif.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstActif
        {
            // EstActif is a nullable bool, so a null result is distinct from false, and callers
            // testing it must handle all three states.
            get
            {
                // The getter does not turn null into a default.
                return base.GetValue<global::System.Nullable<bool>>(EstActifProperty);
            }
            set
            {
                // Writing null clears the flag to its third state rather than setting it to false.
                base.SetValue<global::System.Nullable<bool>>(EstActifProperty, value);
            }
        } // property EstActif

        /// <summary>
        /// Obtient ou définit la valeur de la propriété Id.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id
        {
            // Id is a Guid, the same type as VerPrgTrvId on the association view.
            get
            {
                // Because Id is not nullable, a read always yields a Guid value rather than null.
                return base.GetValue<global::System.Guid>(IdProperty);
            }
            set
            {
                // The setter passes the Guid through without checking it against any other member.
                base.SetValue<global::System.Guid>(IdProperty, value);
            }
        } // property Id

        /// <summary>
        /// Obtient ou définit la valeur de la propriété ProgTrvCode.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ProgTrvCode
        {
            // ProgTrvCode is a string, so null as well as any text can come back from the base
            // view.
            get
            {
                // No trimming or case change is applied on read.
                return base.GetValue<string>(ProgTrvCodeProperty);
            }
            set
            {
                // Any string, including null or empty, is passed to the base view unchanged.
                base.SetValue<string>(ProgTrvCodeProperty, value);
            }
        } // property ProgTrvCode

        /// <summary>
        /// Obtient ou définit la valeur de la propriété ProgTrvDomaineActivationId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<int> ProgTrvDomaineActivationId
        {
            // ProgTrvDomaineActivationId is a nullable int and can be absent.
            get
            {
                // Callers need to check HasValue before using it as a number.
                return base.GetValue<global::System.Nullable<int>>(ProgTrvDomaineActivationIdProperty);
            }
            set
            {
                // Null is a legal value and is stored as given.
                base.SetValue<global::System.Nullable<int>>(ProgTrvDomaineActivationIdProperty, value);
            }
        } // property ProgTrvDomaineActivationId

        /// <summary>
        /// Obtient ou définit la valeur de la propriété ProgTrvLibelle.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ProgTrvLibelle
        {
            // ProgTrvLibelle is the program's label, held as a string next to ProgTrvCode; the two
            // are read through separate descriptors.
            get
            {
                // Nothing links this label to the code, so each is read independently.
                return base.GetValue<string>(ProgTrvLibelleProperty);
            }
            set
            {
                // Setting the label does not touch ProgTrvCode.
                base.SetValue<string>(ProgTrvLibelleProperty, value);
            }
        } // property ProgTrvLibelle

        /// <summary>
        /// Obtient ou définit la valeur de la propriété VersionDate.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> VersionDate
        {
            // VersionDate is a nullable DateTime, read through VersionDateProperty.
            get
            {
                // A missing date comes back as null rather than a default DateTime.
                return base.GetValue<global::System.Nullable<global::System.DateTime>>(VersionDateProperty);
            }
            set
            {
                // Null is accepted on write.
                base.SetValue<global::System.Nullable<global::System.DateTime>>(VersionDateProperty, value);
            }
        } // property VersionDate

        /// <summary>
        /// Obtient ou définit la valeur de la propriété VersionDomaineId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<int> VersionDomaineId
        {
            // VersionDomaineId is a nullable int, separate from ProgTrvDomaineActivationId, and
            // each has its own descriptor.
            get
            {
                // The value is returned as the base view holds it, null included.
                return base.GetValue<global::System.Nullable<int>>(VersionDomaineIdProperty);
            }
            set
            {
                // Writing this member leaves ProgTrvDomaineActivationId unchanged.
                base.SetValue<global::System.Nullable<int>>(VersionDomaineIdProperty, value);
            }
        } // property VersionDomaineId

        /// <summary>
        /// Obtient ou définit la valeur de la propriété VersionNo.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string VersionNo
        {
            // VersionNo is held as a string rather than a number, so any characters it contains
            // pass through as given.
            get
            {
                // No parsing happens on read.
                return base.GetValue<string>(VersionNoProperty);
            }
            set
            {
                // The setter stores the text unchanged, including null.
                base.SetValue<string>(VersionNoProperty, value);
            }
        } // property VersionNo

        /// <summary>
        /// Obtient ou définit la valeur de la propriété VersionPerimetreId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid VersionPerimetreId
        {
            // VersionPerimetreId is a non-nullable Guid, unlike the nullable int identifiers
            // above, so a read always yields a value.
            get
            {
                // This is the identifier paired with VersionPerimetreLibelle.
                return base.GetValue<global::System.Guid>(VersionPerimetreIdProperty);
            }
            set
            {
                // The id is set independently of its label; this view does not keep the two in
                // step.
                base.SetValue<global::System.Guid>(VersionPerimetreIdProperty, value);
            }
        } // property VersionPerimetreId

        /// <summary>
        /// Obtient ou définit la valeur de la propriété VersionPerimetreLibelle.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string VersionPerimetreLibelle
        {
            // VersionPerimetreLibelle holds the scope label as text, read through its own
            // descriptor.
            get
            {
                // Null can be returned.
                return base.GetValue<string>(VersionPerimetreLibelleProperty);
            }
            set
            {
                // Changing the label does not change VersionPerimetreId.
                base.SetValue<string>(VersionPerimetreLibelleProperty, value);
            }
        } // property VersionPerimetreLibelle

        /// <summary>
        /// Obtient ou définit la valeur de la propriété VersionStatutLibelle.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string VersionStatutLibelle
        {
            // VersionStatutLibelle is a status label only; this view carries no matching status
            // identifier.
            get
            {
                // The text is returned as stored.
                return base.GetValue<string>(VersionStatutLibelleProperty);
            }
            set
            {
                // Any string is passed on unchanged.
                base.SetValue<string>(VersionStatutLibelleProperty, value);
            }
        } // property VersionStatutLibelle

        /// <summary>
        /// Obtient la valeur de la propriété ConditionAffichageCaracteristiques.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FiltreEvolueComptaView ConditionAffichageCaracteristiques
        {
            // The descriptor is an EntityReferenceProperty whose view type is
            // FiltreEvolueComptaView. The getter therefore returns a nested view over the
            // referenced FiltreEvolueCompta rather than the entity itself.
            get
            {
                // There is no setter, so the reference cannot be replaced through this view;
                // callers only get the nested view back.
                return base.GetValue<FiltreEvolueComptaView>(ConditionAffichageCaracteristiquesProperty);
            }
        } // property ConditionAffichageCaracteristiques

        /// <summary>
        /// Initialise une nouvelle instance de la classe VersionPrgTrvAssoView.
        /// </summary>
        public VersionPrgTrvAssoView()
        {
        } // constructor

    } // class VersionPrgTrvAssoView
}
