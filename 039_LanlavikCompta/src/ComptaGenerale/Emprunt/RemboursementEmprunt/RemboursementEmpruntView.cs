/*
 * Wraps the CriteresSimplesAssuranceEmpruntComptable and
 * CriteresSimplesAutresFraisEmpruntComptable entities in view classes derived from EntityViewBase.
 * Every value in each class has two parts. A static readonly EntityValueProperty descriptor is
 * built once per class from a name string. An instance property passes that descriptor to the base
 * class's GetValue or SetValue. Both classes declare the same six nullable values, with the same
 * names and types, plus one unnamed EntityInstanceProperty descriptor. No property holds its own
 * backing field, so all reads and writes go through the base class.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Every descriptor below repeats this entity type as its first type argument and this view
    /// type as its second. If the class is copied for another entity, both arguments must change in
    /// every descriptor and in the base class argument.
    /// </summary>
    public class CriteresSimplesAssuranceEmpruntComptableView : EntityViewBase<CriteresSimplesAssuranceEmpruntComptable>
    {
        /// <summary>
        /// Unlike the value descriptors, this instance descriptor is built without a name string.
        /// Being static readonly, one object is created when the type initializes and is shared by
        /// every view of this class.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView> CriteresSimplesAssuranceEmpruntComptableViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView>();
        /// <summary>
        /// The name string "TypePaiement" is the same as the property declared just below, and the
        /// third type argument matches that property's type. The code keeps these three in step for
        /// every value, so a rename or type change has to touch the field's type, its constructor
        /// call, the string and the property together.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt>> TypePaiementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt>>("TypePaiement");

        /// <summary>
        /// The property is nullable, so null is an accepted value alongside every member of
        /// EnumTypePaiementEmprunt. Nothing here checks the value before it reaches SetValue.
        /// </summary>
        public System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt> TypePaiement
        {
            get
            {
                // Reads through the base class, using the static descriptor as the key. The type
                // argument here must match the descriptor's value type.
                return this.GetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt>>(TypePaiementProperty);
            }
            set
            {
                // Passes the incoming value to the base class unchanged, with no conversion or
                // range check.
                this.SetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt>>(TypePaiementProperty, value);
            }
        }
        /// <summary>
        /// Same pattern as TypePaiementProperty: the name string "Periodicite" equals the property
        /// name, and the value type is a nullable EnumPeriodiciteEmprunt.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>> PeriodiciteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>>("Periodicite");

        public System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt> Periodicite
        {
            get
            {
                // The getter and setter both use the same PeriodiciteProperty descriptor, so a
                // value written through this view is read back through the same key.
                return this.GetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>>(PeriodiciteProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>>(PeriodiciteProperty, value);
            }
        }
        /// <summary>
        /// Here the value type is a nullable bool, which gives three states: true, false and null.
        /// Code reading InclusionVersementConstant has to handle null separately from false.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<bool>> InclusionVersementConstantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<bool>>("InclusionVersementConstant");

        public System.Nullable<bool> InclusionVersementConstant
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(InclusionVersementConstantProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(InclusionVersementConstantProperty, value);
            }
        }
        /// <summary>
        /// A nullable DateTime descriptor named "DatePremiereEcheance". Nothing in this class
        /// relates it to JourPaiement or checks one against the other.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<System.DateTime>> DatePremiereEcheanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<System.DateTime>>("DatePremiereEcheance");

        public System.Nullable<System.DateTime> DatePremiereEcheance
        {
            get
            {
                // Returns null when the stored value is null. Callers need HasValue or a null
                // check before using it as a DateTime.
                return this.GetValue<System.Nullable<System.DateTime>>(DatePremiereEcheanceProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(DatePremiereEcheanceProperty, value);
            }
        }
        /// <summary>
        /// A nullable int descriptor named "JourPaiement". It uses the same naming and typing
        /// pattern as the other value descriptors.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<int>> JourPaiementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<int>>("JourPaiement");

        /// <summary>
        /// The setter applies no range check. For example, 0, 31 and -5 are all passed to SetValue
        /// exactly as given.
        /// </summary>
        public System.Nullable<int> JourPaiement
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(JourPaiementProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(JourPaiementProperty, value);
            }
        }
        /// <summary>
        /// The last descriptor of this class, with a nullable EnumBaseCalculEmprunt value type and
        /// the name "BaseCalcul".
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt>> BaseCalculProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAssuranceEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAssuranceEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt>>("BaseCalcul");

        public System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt> BaseCalcul
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt>>(BaseCalculProperty);
            }
            set
            {
                // Like every other setter here, it forwards the value to the base class and does
                // nothing more.
                this.SetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt>>(BaseCalculProperty, value);
            }
        }
    }
    /// <summary>
    /// This class has the same shape as CriteresSimplesAssuranceEmpruntComptableView, but over
    /// CriteresSimplesAutresFraisEmpruntComptable. Its descriptors share names with the first
    /// class, yet they are separate static objects, because each class initializes its own fields
    /// with its own type arguments.
    /// </summary>
    public class CriteresSimplesAutresFraisEmpruntComptableView : EntityViewBase<CriteresSimplesAutresFraisEmpruntComptable>
    {
        /// <summary>
        /// This is the instance descriptor for this view, built without a name just as in the first
        /// class. It is a different object from
        /// CriteresSimplesAssuranceEmpruntComptableViewInstance.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView> CriteresSimplesAutresFraisEmpruntComptableViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView>();
        /// <summary>
        /// Same name string as the first class's TypePaiementProperty. The type arguments name this
        /// class's entity and view, so the two fields are not interchangeable.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt>> TypePaiementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt>>("TypePaiement");

        public System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt> TypePaiement
        {
            get
            {
                // Uses this class's TypePaiementProperty. Inside this class the unqualified name
                // resolves to its own static field, not to the first class's.
                return this.GetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt>>(TypePaiementProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumTypePaiementEmprunt>>(TypePaiementProperty, value);
            }
        }
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>> PeriodiciteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>>("Periodicite");

        /// <summary>
        /// The Periodicite descriptor for this class, with the name string equal to the property
        /// name. Changes to one class's Periodicite must be repeated in the other class to keep the
        /// two classes matching.
        /// </summary>
        public System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt> Periodicite
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>>(PeriodiciteProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>>(PeriodiciteProperty, value);
            }
        }
        /// <summary>
        /// A nullable bool again, giving the same three states as in the first class. Null is
        /// distinct from false.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<bool>> InclusionVersementConstantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<bool>>("InclusionVersementConstant");

        public System.Nullable<bool> InclusionVersementConstant
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(InclusionVersementConstantProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(InclusionVersementConstantProperty, value);
            }
        }
        /// <summary>
        /// A nullable DateTime named "DatePremiereEcheance". No check ties it to JourPaiement here
        /// either.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<System.DateTime>> DatePremiereEcheanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<System.DateTime>>("DatePremiereEcheance");

        public System.Nullable<System.DateTime> DatePremiereEcheance
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(DatePremiereEcheanceProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(DatePremiereEcheanceProperty, value);
            }
        }
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<int>> JourPaiementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<int>>("JourPaiement");

        /// <summary>
        /// A nullable int named "JourPaiement". As in the first class, the setter places no bounds
        /// on it.
        /// </summary>
        public System.Nullable<int> JourPaiement
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(JourPaiementProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(JourPaiementProperty, value);
            }
        }
        /// <summary>
        /// The last descriptor in the file, of type nullable EnumBaseCalculEmprunt. It completes
        /// the same six-value set that the first class declares.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt>> BaseCalculProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.CriteresSimplesAutresFraisEmpruntComptable, Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.CriteresSimplesAutresFraisEmpruntComptableView, System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt>>("BaseCalcul");

        public System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt> BaseCalcul
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt>>(BaseCalculProperty);
            }
            set
            {
                // Forwards to SetValue with this class's BaseCalculProperty. Changing it in only
                // one of the two classes would make the classes differ.
                this.SetValue<System.Nullable<Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt>>(BaseCalculProperty, value);
            }
        }
    }
}
