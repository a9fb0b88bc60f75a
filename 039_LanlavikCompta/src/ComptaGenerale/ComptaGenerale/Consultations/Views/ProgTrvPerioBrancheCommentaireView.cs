//------------------------------------------------------------------------------
// Ce code a été généré par un outil.
//
// Les modifications apportées à ce fichier seront sans objet si le code
// est régénéré.
//------------------------------------------------------------------------------

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    
    
    /// <summary>
    /// Vue représentant une instance de l'entité <c>ProgTrvPerioBrancheCommentaire</c>.
    /// </summary>
    public class ProgTrvPerioBrancheCommentaireView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire>
    {
        /// <summary>La référence statique à la propriété <see cref="ProgTrvPerioBrancheCommentaireView" />.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView> ProgTrvPerioBrancheCommentaireViewInstance;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="DomaineId"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, int?> DomaineIdProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="DossierId"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.Guid>> DossierIdProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="PeriodeId"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Guid> PeriodeIdProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="BrancheId"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Guid> BrancheIdProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="Id"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Guid> IdProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="NoOrdre"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<short>> NoOrdreProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="DtCreation"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.DateTime>> DtCreationProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="UtilisateurCreationCommentaire"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> UtilisateurCreationCommentaireProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="DtModif"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.DateTime>> DtModifProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="UtilisateurModifCommentaire"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> UtilisateurModifCommentaireProperty;
        
        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="EstCommentaireClient"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>> EstCommentaireClientProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="EstImportant"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>> EstImportantProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="EstModifiable"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>> EstModifiableProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="Montant"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<decimal>> MontantProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="EstNoteSynthese"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>> EstNoteSyntheseProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="EstReportN1"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>> EstReportN1Property;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="EstExcluEditionDossierAnnuel"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>> EstExcluEditionDossierAnnuelProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="EstResolu"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>> EstResoluProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="IdFonctionnel"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Guid> IdFonctionnelProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="EstSupervision"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>> EstSupervisionProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="Commentaire"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> CommentaireProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="CommentaireOrigineId"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.Guid>> CommentaireOrigineIdProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="CommentaireEnReponseAId"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.Guid>> CommentaireEnReponseAIdProperty;

        /// <summary>La référence statique à la propriété lecture/écriture /// <see cref="TypePointEnSuspens"/>.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypePointEnSuspens>> TypePointEnSuspensProperty;
        
        /// <summary>
        /// Static constructor: the runtime runs it once, before the first instance is created or
        /// any static member is read, so every descriptor field declared above is assigned before
        /// any getter or setter below can use it. Those fields are readonly, so this constructor is
        /// the only place they can be set. Adding a property therefore takes three steps that must
        /// agree: declare a field, assign it here, and write the accessor pair that passes that
        /// field to the base class.
        /// </summary>
        static ProgTrvPerioBrancheCommentaireView()
        {
            // The instance descriptor is the only one built without a name argument. It takes just
            // the entity type and this view type, with no value type, unlike the 24 value
            // descriptors assigned after it.
            ProgTrvPerioBrancheCommentaireViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView>();
            // Each value descriptor is given a string literal, and in all 24 assignments here that
            // literal equals the C# property name exactly, as "DomaineId" does for DomaineId. The
            // third type argument, int?, is the same type as the Nullable<int> written in the
            // DomaineId accessors, so the generic calls there agree with this descriptor.
            DomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, int?>("DomaineId");
            // DossierId is nullable, but PeriodeId and BrancheId on the next two lines are plain
            // Guid. A view can therefore carry no dossier at all, while its period and branch are
            // always some Guid value.
            DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.Guid>>("DossierId");
            PeriodeIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Guid>("PeriodeId");
            BrancheIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Guid>("BrancheId");
            IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Guid>("Id");
            // NoOrdre is typed Nullable<short>, so an ordering number must fit in -32768 to 32767
            // or be null. For example, 40000 does not fit: the caller must cast it, and in an
            // unchecked context the cast wraps it to -25536.
            NoOrdreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<short>>("NoOrdre");
            DtCreationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.DateTime>>("DtCreation");
            UtilisateurCreationCommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string>("UtilisateurCreationCommentaire");
            DtModifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.DateTime>>("DtModif");
            UtilisateurModifCommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string>("UtilisateurModifCommentaire");
            // From here on most flags are Nullable<bool>, which gives each of them three states:
            // true, false and null. Code that reads them must choose how to treat null. For
            // example, EstImportant == true evaluates to false when the value is null.
            EstCommentaireClientProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>>("EstCommentaireClient");
            EstImportantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>>("EstImportant");
            EstModifiableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>>("EstModifiable");
            // Montant is Nullable<decimal>, so an amount keeps decimal precision of 28 to 29
            // significant digits without binary rounding. Null is a legal value and is distinct
            // from 0m.
            MontantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<decimal>>("Montant");
            EstNoteSyntheseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>>("EstNoteSynthese");
            EstReportN1Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>>("EstReportN1");
            EstExcluEditionDossierAnnuelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>>("EstExcluEditionDossierAnnuel");
            EstResoluProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>>("EstResolu");
            // IdFonctionnel is the only non-nullable Guid among the descriptors that follow the
            // creation and modification fields.
            IdFonctionnelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Guid>("IdFonctionnel");
            EstSupervisionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<bool>>("EstSupervision");
            // Commentaire is a string descriptor, like the two user-name descriptors. Strings are
            // reference types, so null is possible here even without a Nullable wrapper.
            CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string>("Commentaire");
            // CommentaireOrigineId and CommentaireEnReponseAId on the next line are both
            // Nullable<Guid>. Either one can be null on its own, independently of the other.
            CommentaireOrigineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.Guid>>("CommentaireOrigineId");
            CommentaireEnReponseAIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<System.Guid>>("CommentaireEnReponseAId");
            // TypePointEnSuspens wraps an enumeration from the Revisions.Enumerations namespace in
            // Nullable, so the view can carry null or any value of that enum. As with any C# enum,
            // a cast can also produce a value outside the declared members.
            TypePointEnSuspensProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypePointEnSuspens>>("TypePointEnSuspens");
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="DomaineId"/>.</summary>
        public int? DomaineId
        {
            get
            {
                // The read is delegated to the base class using the static descriptor. This view
                // declares no backing field, so the base class decides where the value is kept and
                // how it is returned.
                return base.GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set
            {
                // The setter passes the value to the base class with the same descriptor and the
                // same type argument, Nullable<int>, as the getter. Both match the int? declared
                // for DomaineIdProperty.
                base.SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="DossierId"/>.</summary>
        public System.Nullable<System.Guid> DossierId
        {
            get
            {
                // The type argument Nullable<Guid> matches DossierIdProperty. A caller can test
                // DossierId.HasValue to tell a missing dossier from a present one.
                return base.GetValue<System.Nullable<System.Guid>>(DossierIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(DossierIdProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="PeriodeId"/>.</summary>
        public System.Guid PeriodeId
        {
            get
            {
                // PeriodeId returns a plain Guid, matching PeriodeIdProperty's System.Guid type,
                // so callers never receive null from this getter.
                return base.GetValue<System.Guid>(PeriodeIdProperty);
            }
            set
            {
                // Assigning null to PeriodeId is rejected at compile time because the property
                // type is a non-nullable struct. A caller holding a Guid? must unwrap it first,
                // and .Value throws InvalidOperationException when HasValue is false.
                base.SetValue<System.Guid>(PeriodeIdProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="BrancheId"/>.</summary>
        public System.Guid BrancheId
        {
            get
            {
                // BrancheId follows the same non-nullable Guid rule as PeriodeId.
                return base.GetValue<System.Guid>(BrancheIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(BrancheIdProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="Id"/>.</summary>
        public System.Guid Id
        {
            get
            {
                // Id is read through IdProperty, which is a different descriptor from
                // IdFonctionnelProperty, so the two identifiers are stored and read independently.
                return base.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                // Id has a public setter, so nothing in this class stops a caller from changing
                // the identifier after construction.
                base.SetValue<System.Guid>(IdProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="NoOrdre"/>.</summary>
        public System.Nullable<short> NoOrdre
        {
            get
            {
                // NoOrdre is a Nullable<short>. Lifted comparisons such as a.NoOrdre < b.NoOrdre
                // return false when either side is null, so any ordering on this property needs an
                // explicit rule for null.
                return base.GetValue<System.Nullable<short>>(NoOrdreProperty);
            }
            set
            {
                // A constant such as 3 converts implicitly to short? because it is in range. An
                // int variable, however, needs an explicit cast before it can be assigned here.
                base.SetValue<System.Nullable<short>>(NoOrdreProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="DtCreation"/>.</summary>
        public System.Nullable<System.DateTime> DtCreation
        {
            get
            {
                // This accessor applies no time-zone or DateTimeKind conversion of its own. Any
                // such handling happens outside the view.
                return base.GetValue<System.Nullable<System.DateTime>>(DtCreationProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(DtCreationProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="UtilisateurCreationCommentaire"/>.</summary>
        public string UtilisateurCreationCommentaire
        {
            get
            {
                // This accessor does no length check, trimming or empty-string handling. Whatever
                // string reaches the base class is returned as it is.
                return base.GetValue<string>(UtilisateurCreationCommentaireProperty);
            }
            set
            {
                // Null, an empty string and text are all passed through to the base class without
                // distinction.
                base.SetValue<string>(UtilisateurCreationCommentaireProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="DtModif"/>.</summary>
        public System.Nullable<System.DateTime> DtModif
        {
            get
            {
                // DtModif is Nullable<DateTime>, like DtCreation. Code comparing the two dates
                // gets false from a lifted comparison whenever either one is null.
                return base.GetValue<System.Nullable<System.DateTime>>(DtModifProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(DtModifProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="UtilisateurModifCommentaire"/>.</summary>
        public string UtilisateurModifCommentaire
        {
            get
            {
                // This getter reads the modification user name as a plain string, with the same
                // null-passing behaviour as the creation user name.
                return base.GetValue<string>(UtilisateurModifCommentaireProperty);
            }
            set
            {
                base.SetValue<string>(UtilisateurModifCommentaireProperty, value);
            }
        }
        
        /// <summary>Obtient ou définit la valeur de la propriété <see cref="EstCommentaireClient"/>.</summary>
        public System.Nullable<bool> EstCommentaireClient
        {
            get
            {
                // A reader that needs a plain bool can call GetValueOrDefault() on the result,
                // which turns null into false. For example, a null EstCommentaireClient then
                // counts as not a client comment.
                return base.GetValue<System.Nullable<bool>>(EstCommentaireClientProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstCommentaireClientProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="EstImportant"/>.</summary>
        public System.Nullable<bool> EstImportant
        {
            get
            {
                // EstImportant is tri-state. A view with null here matches neither a filter on ==
                // true nor a filter on == false.
                return base.GetValue<System.Nullable<bool>>(EstImportantProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstImportantProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="EstModifiable"/>.</summary>
        public System.Nullable<bool> EstModifiable
        {
            get
            {
                // EstModifiable is a value stored through the descriptor. This class does not
                // consult it before allowing any setter, so every property stays writable whatever
                // this flag holds.
                return base.GetValue<System.Nullable<bool>>(EstModifiableProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstModifiableProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="Montant"/>.</summary>
        public System.Nullable<decimal> Montant
        {
            get
            {
                // Lifted arithmetic propagates null, so Montant + 10m is null when Montant is
                // null. A total over many views should use GetValueOrDefault() or skip nulls,
                // otherwise a single null makes the sum null.
                return base.GetValue<System.Nullable<decimal>>(MontantProperty);
            }
            set
            {
                // No rounding or scaling is applied on write. A value such as 12.345m keeps all
                // three decimals as passed.
                base.SetValue<System.Nullable<decimal>>(MontantProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="EstNoteSynthese"/>.</summary>
        public System.Nullable<bool> EstNoteSynthese
        {
            get
            {
                // EstNoteSynthese is another Nullable<bool> flag, read through its own descriptor
                // with no default substituted for null.
                return base.GetValue<System.Nullable<bool>>(EstNoteSyntheseProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstNoteSyntheseProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="EstReportN1"/>.</summary>
        public System.Nullable<bool> EstReportN1
        {
            get
            {
                // The descriptor field is named EstReportN1Property, with the suffix placed after
                // the N1 part of the name, matching the "EstReportN1" literal in the static
                // constructor.
                return base.GetValue<System.Nullable<bool>>(EstReportN1Property);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstReportN1Property, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="EstExcluEditionDossierAnnuel"/>.</summary>
        public System.Nullable<bool> EstExcluEditionDossierAnnuel
        {
            get
            {
                // EstExcluEditionDossierAnnuel is read like the other flags. This view itself
                // applies no exclusion logic based on it.
                return base.GetValue<System.Nullable<bool>>(EstExcluEditionDossierAnnuelProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstExcluEditionDossierAnnuelProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="EstResolu"/>.</summary>
        public System.Nullable<bool> EstResolu
        {
            get
            {
                // EstResolu is tri-state, so "not resolved" can be either false or null. Code that
                // tests EstResolu != true catches both cases.
                return base.GetValue<System.Nullable<bool>>(EstResoluProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstResoluProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="IdFonctionnel"/>.</summary>
        public System.Guid IdFonctionnel
        {
            get
            {
                // IdFonctionnel returns a plain Guid through its own descriptor, so it cannot be
                // null and is independent of Id.
                return base.GetValue<System.Guid>(IdFonctionnelProperty);
            }
            set
            {
                base.SetValue<System.Guid>(IdFonctionnelProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="EstSupervision"/>.</summary>
        public System.Nullable<bool> EstSupervision
        {
            get
            {
                // EstSupervision is the last of the Nullable<bool> flags read through the base
                // class with its descriptor.
                return base.GetValue<System.Nullable<bool>>(EstSupervisionProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstSupervisionProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="Commentaire"/>.</summary>
        public string Commentaire
        {
            get
            {
                // Commentaire carries the text body as a string. Nothing in the accessor limits
                // its length or normalises line breaks.
                return base.GetValue<string>(CommentaireProperty);
            }
            set
            {
                // The setter hands the text to the base class unchanged, including null.
                base.SetValue<string>(CommentaireProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="CommentaireOrigineId"/>.</summary>
        public System.Nullable<System.Guid> CommentaireOrigineId
        {
            get
            {
                // CommentaireOrigineId is Nullable<Guid>, so null is a valid value. The view does
                // not check that a non-null value matches any other entity.
                return base.GetValue<System.Nullable<System.Guid>>(CommentaireOrigineIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(CommentaireOrigineIdProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="CommentaireEnReponseAId"/>.</summary>
        public System.Nullable<System.Guid> CommentaireEnReponseAId
        {
            get
            {
                // CommentaireEnReponseAId is read independently of CommentaireOrigineId. Neither
                // accessor looks at the other's value.
                return base.GetValue<System.Nullable<System.Guid>>(CommentaireEnReponseAIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(CommentaireEnReponseAIdProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété <see cref="TypePointEnSuspens"/>.</summary>
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypePointEnSuspens> TypePointEnSuspens
        {
            get
            {
                // The type argument must spell out the full Nullable enum type to match
                // TypePointEnSuspensProperty's declared value type. Changing one without the other
                // makes the generic call disagree with the descriptor.
                return base.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypePointEnSuspens>>(TypePointEnSuspensProperty);
            }
            set
            {
                // Any value of the enum type, null, or a cast integer outside its members is
                // passed through without validation in this setter.
                base.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypePointEnSuspens>>(TypePointEnSuspensProperty, value);
            }
        }
    }
}
