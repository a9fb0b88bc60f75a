/*
 * Adapts a loan-schedule accounting entry (EcheanceEmpruntComptable) to a view for the lookup.
 * Each exposed value has a static EntityValueProperty descriptor that carries the name of the
 * entity property it binds to. The matching instance property reads and writes that value only
 * through EntityViewBase's GetValue and SetValue with this descriptor. MontantTotal is the one
 * computed value: it adds four of the bound amounts, and DependOn attributes declare those four as
 * its sources.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    /// <summary>
    /// Modèle de l'Entité représentant la clé primaire des échéances des emprunts.
    /// </summary>
    public class EcheanceEmpruntComptableLookupView
        : EntityViewBase<MoteurComptable.Emprunt.EcheanceEmpruntComptable>
    {
        #region Champs statiques

        /// <summary>
        /// Instance d'EcheanceEmprunt du UIAdapteur
        /// </summary>
        public static readonly EntityInstanceProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView> EcheanceEmpruntComptableViewInstance
            = new EntityInstanceProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView>();

        /// <summary>
        /// PropertyInfo indiquant si la propriété DateOrigine de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, DateTime?> DateOrigineProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, DateTime?>("DateOrigine");

        /// <summary>
        /// PropertyInfo indiquant si la propriété NumeroOrdre de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Int32?> NumeroOrdreProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Int32?>("NumeroOrdre");

        /// <summary>
        /// PropertyInfo indiquant si la propriété Taux de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> TauxProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("Taux");

        /// <summary>
        /// PropertyInfo indiquant si la propriété MontantCapitalInitial de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> MontantCapitalInitialProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("MontantCapitalInitial");

        /// <summary>
        /// PropertyInfo indiquant si la propriété MontantVersementConstant de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> MontantVersementConstantProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("MontantVersementConstant");

        /// <summary>
        /// PropertyInfo indiquant si la propriété MontantCapital de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> MontantCapitalProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("MontantCapital");

        /// <summary>
        /// PropertyInfo indiquant si la propriété MontantInterets de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> MontantInteretsProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("MontantInterets");

        /// <summary>
        /// PropertyInfo indiquant si la propriété MontantAssurance de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> MontantAssuranceProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("MontantAssurance");

        /// <summary>
        /// PropertyInfo indiquant si la propriété MontantAutresFrais de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> MontantAutresFraisProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("MontantAutresFrais");

        /// <summary>
        /// PropertyInfo indiquant si la propriété MontantInteretCapitalises de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> MontantInteretsCapitalisesProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("MontantInteretsCapitalises");

        /// <summary>
        /// PropertyInfo indiquant si la propriété MontantCapitalVerse de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?> MontantCapitalVerseProperty
            = new EntityValueProperty<MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView, Decimal?>("MontantCapitalVerse");

        #endregion

        #region Propriétés

        #region Propriété métier métier

        /// <summary>
        /// Montant total de l'échéance
        /// </summary>
        [DependOn("MontantCapital")]
        [DependOn("MontantInterets")]
        [DependOn("MontantAssurance")]
        [DependOn("MontantAutresFrais")]
        public Decimal? MontantTotal
        {
            // Lifted nullable addition gives null as soon as any one of the four amounts is null,
            // so a missing amount never counts as zero: 100 + 5 + null + 2 gives null, while 100 +
            // 5 + 0 + 2 gives 107. MontantCapitalInitial, MontantVersementConstant,
            // MontantInteretsCapitalises and MontantCapitalVerse are not part of the total, and
            // neither is Taux, so changing them leaves MontantTotal unchanged.
            get { return MontantCapital + MontantInterets + MontantAssurance + MontantAutresFrais; }
        }

        #endregion

        #region Proprités locales

        /// <summary>
        /// Propriétés des EcheanceEmpruntComptable
        /// </summary>
        public DateTime? DateOrigine
        {
            // The value is held through DateOrigineProperty, whose name string "DateOrigine" must
            // stay the same as the entity's property name for the binding to reach it.
            get { return GetValue(DateOrigineProperty); }
            set { SetValue(DateOrigineProperty, value); }
        }

        /// <summary>
        /// The order number is nullable, so a view can exist before a number is set on the entry.
        /// </summary>
        public Int32? NumeroOrdre
        {
            // Stored through NumeroOrdreProperty, bound by the name "NumeroOrdre".
            get { return GetValue(NumeroOrdreProperty); }
            set { SetValue(NumeroOrdreProperty, value); }
        }

        /// <summary>
        /// Nullable rate, read and written only through TauxProperty, which is bound by the name
        /// "Taux"; no amount is derived from it in this view.
        /// </summary>
        public Decimal? Taux
        {
            get { return GetValue(TauxProperty); }
            set { SetValue(TauxProperty, value); }
        }

        /// <summary>
        /// Initial capital is shown alongside the entry but, unlike MontantCapital, it does not
        /// feed MontantTotal.
        /// </summary>
        public Decimal? MontantCapitalInitial
        {
            get { return GetValue(MontantCapitalInitialProperty); }
            set { SetValue(MontantCapitalInitialProperty, value); }
        }

        /// <summary>
        /// The constant payment amount is kept separately from MontantTotal, so the two can differ
        /// when one of the summed amounts is null.
        /// </summary>
        public Decimal? MontantVersementConstant
        {
            get { return GetValue(MontantVersementConstantProperty); }
            set { SetValue(MontantVersementConstantProperty, value); }
        }

        /// <summary>
        /// One of the four sources of MontantTotal; the DependOn("MontantCapital") string must
        /// match this property's name for that link to hold.
        /// </summary>
        public Decimal? MontantCapital
        {
            get { return GetValue(MontantCapitalProperty); }
            set { SetValue(MontantCapitalProperty, value); }
        }

        /// <summary>
        /// Second source of MontantTotal, bound through MontantInteretsProperty and named in
        /// DependOn("MontantInterets").
        /// </summary>
        public Decimal? MontantInterets
        {
            get { return GetValue(MontantInteretsProperty); }
            set { SetValue(MontantInteretsProperty, value); }
        }

        /// <summary>
        /// Third source of MontantTotal, bound through MontantAssuranceProperty and named in
        /// DependOn("MontantAssurance").
        /// </summary>
        public Decimal? MontantAssurance
        {
            get { return GetValue(MontantAssuranceProperty); }
            set { SetValue(MontantAssuranceProperty, value); }
        }

        /// <summary>
        /// Fourth source of MontantTotal; as with the other three, a null value here makes the
        /// computed total null.
        /// </summary>
        public Decimal? MontantAutresFrais
        {
            get { return GetValue(MontantAutresFraisProperty); }
            set { SetValue(MontantAutresFraisProperty, value); }
        }

        /// <summary>
        /// Bound through MontantInteretsCapitalisesProperty by the name
        /// "MontantInteretsCapitalises"; capitalised interest is kept apart from MontantInterets
        /// and is not added to MontantTotal.
        /// </summary>
        public Decimal? MontantInteretsCapitalises
        {
            get { return GetValue(MontantInteretsCapitalisesProperty); }
            set { SetValue(MontantInteretsCapitalisesProperty, value); }
        }

        /// <summary>
        /// Capital paid is read and written like the other amounts but has no DependOn link, so it
        /// does not feed the computed total.
        /// </summary>
        public Decimal? MontantCapitalVerse
        {
            get { return GetValue(MontantCapitalVerseProperty); }
            // Writes go through SetValue with MontantCapitalVerseProperty, the same descriptor
            // that the getter above reads from.
            set { SetValue(MontantCapitalVerseProperty, value); }
        }

        #endregion

        #endregion
    }
}
