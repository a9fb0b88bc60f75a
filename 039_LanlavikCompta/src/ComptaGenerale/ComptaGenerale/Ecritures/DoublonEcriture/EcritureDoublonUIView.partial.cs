/*
 * Exposes one EcritureDoublonUI record as a view object that has no fields of its own: each of its
 * seventeen values is declared once as a static descriptor and then read or written through the
 * GetValue and SetValue methods inherited from EntityViewBase. The static descriptors are shared
 * by every instance of the view, while each property accessor pair only routes to the descriptor
 * with the same name. Adding a value therefore takes two steps kept in step: a new descriptor and
 * a property that passes that descriptor and its value type to GetValue and SetValue.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture
{
    /// <summary>
    /// The base class is closed over EcritureDoublonUI, and the descriptors below name both the
    /// entity and this view type, so they can only be used with this view.
    /// </summary>
    public class EcritureDoublonUIView : EntityViewBase<EcritureDoublonUI>
    {
        /// <summary>
        /// Unlike the value descriptors, this one takes no name string and no value type; it is
        /// typed only on the entity and the view.
        /// </summary>
        public static readonly EntityInstanceProperty<EcritureDoublonUI, EcritureDoublonUIView> EcritureDoublonUIViewInstance =
            new EntityInstanceProperty<EcritureDoublonUI, EcritureDoublonUIView>();

        /// <summary>
        /// Each descriptor's string equals the name of the property that uses it, as in every pair
        /// in this class; keep the two identical when renaming either one.
        /// </summary>
        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, Guid> IdProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, Guid>("Id");

        /// <summary>
        /// Declared as int?, so null is a value the view can hold and return for NoPaire, unlike
        /// the Guid-typed Id and DossierId.
        /// </summary>
        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, int?> NoPaireProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, int?>("NoPaire");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, Guid> DossierIdProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, Guid>("DossierId");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string> ExerciceCodeProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string>("ExerciceCode");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string> JournalCodeProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string>("JournalCode");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string> LibelleProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string>("Libelle");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string> NoPieceProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string>("NoPiece");

        /// <summary>
        /// Enum-typed and not nullable, so this value cannot be null, unlike the date and number
        /// fields.
        /// </summary>
        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, ProvenanceEcriture> ProvenanceEcritureProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, ProvenanceEcriture>("ProvenanceEcriture");

        /// <summary>
        /// All five date descriptors in this class use DateTime?, so any of them may hold null.
        /// </summary>
        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?> DateDerniereModifProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?>("DateDerniereModif");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string> CollaCreationProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string>("CollaCreation");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?> DatePieceProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?>("DatePiece");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?> DateValidationProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?>("DateValidation");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, int?> NoOrdreProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, int?>("NoOrdre");

        /// <summary>
        /// Like ProvenanceEcritureProperty, this is a non-nullable enum value.
        /// </summary>
        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, OrigineEcriture> OrigineEcritureProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, OrigineEcriture>("OrigineEcriture");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?> DateFactureProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?>("DateFacture");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string> SiteCreationProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, string>("SiteCreation");

        public static readonly EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?> DateCreationProperty =
            new EntityValueProperty<EcritureDoublonUI, EcritureDoublonUIView, DateTime?>("DateCreation");

        /// <summary>
        /// Every accessor pair follows this pattern: the type argument given to GetValue and
        /// SetValue is the same as the descriptor's value type, here Guid, and the property has the
        /// same type.
        /// </summary>
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        /// <summary>
        /// GetValue&lt;int?&gt; keeps a null NoPaire as null instead of turning it into a number.
        /// </summary>
        public int? NoPaire
        {
            get { return GetValue<int?>(NoPaireProperty); }
            set { SetValue<int?>(NoPaireProperty, value); }
        }

        /// <summary>
        /// A plain Guid, so callers always get a value back from this property and never null.
        /// </summary>
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        public string ExerciceCode
        {
            get { return GetValue<string>(ExerciceCodeProperty); }
            set { SetValue<string>(ExerciceCodeProperty, value); }
        }

        public string JournalCode
        {
            get { return GetValue<string>(JournalCodeProperty); }
            set { SetValue<string>(JournalCodeProperty, value); }
        }

        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        public string NoPiece
        {
            get { return GetValue<string>(NoPieceProperty); }
            set { SetValue<string>(NoPieceProperty, value); }
        }

        /// <summary>
        /// The property has the same name as its enum type; in GetValue&lt;ProvenanceEcriture&gt;
        /// only a type is allowed, so C# reads the name as the enum type, not as this property.
        /// </summary>
        public ProvenanceEcriture ProvenanceEcriture
        {
            get { return GetValue<ProvenanceEcriture>(ProvenanceEcritureProperty); }
            set { SetValue<ProvenanceEcriture>(ProvenanceEcritureProperty, value); }
        }

        public DateTime? DateDerniereModif
        {
            get { return GetValue<DateTime?>(DateDerniereModifProperty); }
            set { SetValue<DateTime?>(DateDerniereModifProperty, value); }
        }

        public string CollaCreation
        {
            get { return GetValue<string>(CollaCreationProperty); }
            set { SetValue<string>(CollaCreationProperty, value); }
        }

        public DateTime? DatePiece
        {
            get { return GetValue<DateTime?>(DatePieceProperty); }
            set { SetValue<DateTime?>(DatePieceProperty, value); }
        }

        public DateTime? DateValidation
        {
            get { return GetValue<DateTime?>(DateValidationProperty); }
            set { SetValue<DateTime?>(DateValidationProperty, value); }
        }

        public int? NoOrdre
        {
            get { return GetValue<int?>(NoOrdreProperty); }
            set { SetValue<int?>(NoOrdreProperty, value); }
        }

        /// <summary>
        /// The same name sharing applies here: the type argument refers to the OrigineEcriture
        /// enum, not to this property.
        /// </summary>
        public OrigineEcriture OrigineEcriture
        {
            get { return GetValue<OrigineEcriture>(OrigineEcritureProperty); }
            set { SetValue<OrigineEcriture>(OrigineEcritureProperty, value); }
        }

        public DateTime? DateFacture
        {
            get { return GetValue<DateTime?>(DateFactureProperty); }
            set { SetValue<DateTime?>(DateFactureProperty, value); }
        }

        public string SiteCreation
        {
            get { return GetValue<string>(SiteCreationProperty); }
            set { SetValue<string>(SiteCreationProperty, value); }
        }

        /// <summary>
        /// The last property follows the same pairing as the others: DateCreationProperty with
        /// DateTime?, so the returned value may be null.
        /// </summary>
        public DateTime? DateCreation
        {
            get { return GetValue<DateTime?>(DateCreationProperty); }
            set { SetValue<DateTime?>(DateCreationProperty, value); }
        }
    }
}
