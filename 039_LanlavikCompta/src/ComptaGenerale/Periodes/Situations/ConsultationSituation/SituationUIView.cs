/*
 * Wraps one SituationUI entity as a bindable view and adds read-only display strings computed from
 * its fields. Each entity field has a static descriptor keyed by nameof of its property. The
 * matching instance property reads and writes the entity value only through GetValue and SetValue
 * with that descriptor. The display properties carry DependOn attributes naming the field they
 * derive from. They turn enum values into resource text, pick the visa image through
 * SituationsUIRules, and format the two dates without their time part.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations.ConsultationSituation
{
    public class SituationUIView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI>
    {
        #region ViewValueProperties

        /// <summary>
        /// Registered under the name of EtatPeriodeVVP. Using nameof keeps the descriptor and the
        /// property name matched if either is renamed.
        /// </summary>
        public static readonly new ViewValueProperty<SituationUIView, string> EtatPeriodeVVPProperty = new ViewValueProperty<SituationUIView, string>(nameof(EtatPeriodeVVP));

        /// <summary>
        /// DependOn marks this text as derived from EtatPeriode. It has no setter, so its value is
        /// recomputed from EtatPeriode on every read.
        /// </summary>
        [DependOn(nameof(EtatPeriode))]
        public string EtatPeriodeVVP
        {
            get { return EnumHelper.GetResourceString(EtatPeriode); }
        }
        /// <summary>
        /// Same pattern as EtatPeriodeVVPProperty, but for the ModeAlimentationVVP text property.
        /// </summary>
        public static readonly new ViewValueProperty<SituationUIView, string> ModeAlimentationVVPProperty = new ViewValueProperty<SituationUIView, string>(nameof(ModeAlimentationVVP));

        [DependOn(nameof(ModeAlimentation))]
        public string ModeAlimentationVVP
        {
            get { return EnumHelper.GetResourceString(ModeAlimentation); }
        }
        /// <summary>
        /// Unlike the two texts above, this derived property has no view descriptor of its own. It
        /// is tied to EtatVisa only through DependOn.
        /// </summary>
        [DependOn(nameof(EtatVisa))]
        public string ImageEtatVisa
        {
            // Passes the whole UpdatedEntity to the rule rather than just the EtatVisa value. Any
            // other entity field the rule reads will not trigger a refresh through this DependOn.
            get { return SituationsUIRules.ImageStatutBranche(UpdatedEntity); }
        }
        [DependOn(nameof(DateDebut))]
        public string DateDebutSansHeure
        {
            // Precondition: DateDebut must hold a value, because Nullable.Value throws
            // InvalidOperationException when it is null. In a custom format string, "/" is the
            // culture's date separator. For example, 5 March 2024 at 14:30 gives "05/03/2024"
            // under fr-FR but "05.03.2024" under de-DE.
            get { return this.DateDebut.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture); }
        }
        [DependOn(nameof(DateFin))]
        public string DateFinSansHeure
        {
            // Same rule as DateDebutSansHeure: a null DateFin throws, and the separator follows
            // CurrentCulture.
            get { return this.DateFin.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture); }
        }
        #endregion

        #region 

        #region Declaration

        /// <summary>
        /// Descriptor for the view instance itself, paired with the entity type, as opposed to the
        /// per-field value descriptors below.
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView> SituationUIViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView>();
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, string> CommentaireProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, string>(nameof(Commentaire));
        /// <summary>
        /// DateDebut is nullable here, even though DateDebutSansHeure reads its value without
        /// checking for null.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<DateTime>> DateDebutProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<DateTime>>(nameof(DateDebut));
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<DateTime>> DateFinProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<DateTime>>(nameof(DateFin));
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode> EtatPeriodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode>(nameof(EtatPeriode));
        /// <summary>
        /// EtatVisa is nullable, while EtatPeriode and ModeAlimentation are plain enums that always
        /// hold some value.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>> EtatVisaProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>>(nameof(EtatVisa));
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, string> LibelleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, string>(nameof(Libelle));
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation> ModeAlimentationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation>(nameof(ModeAlimentation));
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<Int32>> NbEcritureProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<Int32>>(nameof(NbEcriture));
        /// <summary>
        /// PeriodeId and Key are non-nullable Guids. IdFonctionnel, declared below, is the nullable
        /// identifier.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Guid> PeriodeIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Guid>(nameof(PeriodeId));
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Guid> KeyProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Guid>(nameof(Key));
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<System.Guid>> IdFonctionnelProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<System.Guid>>(nameof(IdFonctionnel));
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<bool>> EstHarmonisationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.SituationUI, SituationUIView, System.Nullable<bool>>(nameof(EstHarmonisation));
        #endregion
        #region Properties

        /// <summary>
        /// Every entity property below follows this shape. The getter and setter go only through
        /// the static descriptor, so all reads and writes pass through the base view rather than a
        /// backing field.
        /// </summary>
        public string Commentaire
        {
            get { return GetValue(CommentaireProperty); }
            set { SetValue(CommentaireProperty,value);}
        }
        /// <summary>
        /// ImageEtatVisa does not depend on this field. DateDebutSansHeure is the one property that
        /// lists DateDebut in its DependOn.
        /// </summary>
        public System.Nullable<DateTime> DateDebut
        {
            get { return GetValue(DateDebutProperty); }
            set { SetValue(DateDebutProperty,value);}
        }
        public System.Nullable<DateTime> DateFin
        {
            get { return GetValue(DateFinProperty); }
            set { SetValue(DateFinProperty,value);}
        }
        /// <summary>
        /// EtatPeriodeVVP lists this property in its DependOn, so its resource text is derived from
        /// this value.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode EtatPeriode
        {
            get { return GetValue(EtatPeriodeProperty); }
            set { SetValue(EtatPeriodeProperty,value);}
        }
        /// <summary>
        /// ImageEtatVisa names this property in its DependOn, although its image is computed from
        /// UpdatedEntity.
        /// </summary>
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa> EtatVisa
        {
            get { return GetValue(EtatVisaProperty); }
            set { SetValue(EtatVisaProperty,value);}
        }
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty,value);}
        }
        /// <summary>
        /// ModeAlimentationVVP names this property in its DependOn, so its text is derived from
        /// this value.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation ModeAlimentation
        {
            get { return GetValue(ModeAlimentationProperty); }
            set { SetValue(ModeAlimentationProperty,value);}
        }
        /// <summary>
        /// Nullable count, so callers must tell "not loaded" (null) apart from zero.
        /// </summary>
        public System.Nullable<Int32> NbEcriture
        {
            get { return GetValue(NbEcritureProperty); }
            set { SetValue(NbEcritureProperty,value);}
        }
        public System.Guid PeriodeId
        {
            get { return GetValue(PeriodeIdProperty); }
            set { SetValue(PeriodeIdProperty,value);}
        }
        /// <summary>
        /// Key is read and written through KeyProperty like any other entity field.
        /// </summary>
        public System.Guid Key
        {
            get { return GetValue(KeyProperty); }
            set { SetValue(KeyProperty,value);}
        }
        public System.Nullable<System.Guid> IdFonctionnel
        {
            get { return GetValue(IdFonctionnelProperty); }
            set { SetValue(IdFonctionnelProperty,value);}
        }
        /// <summary>
        /// Three states: true, false, or null when the entity holds no value.
        /// </summary>
        public System.Nullable<bool> EstHarmonisation
        {
            get { return GetValue(EstHarmonisationProperty); }
            set { SetValue(EstHarmonisationProperty,value);}
        }
        #endregion
        #endregion
    }
}
