/*
 * Presents one loan charge line at closing (interest, insurance or other fees) as a bindable view
 * over an InfoChargeClotureEmprunt entity. Its values are stored through static property
 * descriptors registered once in the static constructor. Each instance listens for changes to the
 * opening charge amount and then recomputes the net charge and the gap against the booked charge,
 * in that order, since the gap reads the freshly set net value. The related loan view is fetched
 * lazily from the owning ConsultationEmpruntModule by EmpruntId and cached. The payment type, the
 * next and last instalment values and the right returned by EstChargeDebutModifiable are all read
 * from that loan view according to TypeCharge.
 */
using System;
using System.Windows.Media;
using Lanlavik.ComponentModel;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Exceptions;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    public class InfoChargeClotureEmpruntView : EntityViewBase<InfoChargeClotureEmprunt>
    {
        #region Champs prives

        /// <summary>
        /// Cache filled on the first read of Emprunt; nothing here resets it, so a later change of
        /// EmpruntId keeps the loan that was loaded first.
        /// </summary>
        private EmpruntConsultationVisuelView _emprunt;

        #endregion Champs prives

        #region Statics

        /// <summary>
        /// Descriptors for the two amounts computed from the loan view rather than stored in the
        /// entity, registered under the same names as the getters further down.
        /// </summary>
        public static readonly ViewValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> ChargeMontantDerniereEcheanceProperty;
        public static readonly ViewValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> ChargeMontantProchaineEcheanceProperty;
        /// <summary>
        /// Entity-instance descriptor, created alongside the value descriptors in the static
        /// constructor.
        /// </summary>
        public static readonly EntityInstanceProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView> InfoChargeClotureEmpruntViewInstance;

        /// <summary>
        /// Descriptors backed by entity fields; the string given to each constructor is the name of
        /// the property that reads and writes it through GetValue and SetValue.
        /// </summary>
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, DateTime> DateReferenceProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, Guid> EmpruntIdProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, string> CompteChgeProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> MontantChgeComptableProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> MontantChgeDebutProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> MontantChgePayeeProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> MontantChgeReporteeProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> MontantEcartProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> MontantChgeAPProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> MontantChgeCAProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> MontantChgeNetteProperty;
        public static readonly EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, EnumTypeChargeEmprunt> TypeChargeProperty;

        #endregion Statics

        #region Constructeur Statique

        /// <summary>
        /// Runs once for the type before any instance is built, so every descriptor exists before
        /// an instance constructor subscribes to MontantChgeDebutProperty.Changed.
        /// </summary>
        static InfoChargeClotureEmpruntView()
        {
            // proprietes calculees

            ChargeMontantDerniereEcheanceProperty
                = new ViewValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("ChargeMontantDerniereEcheance");

            ChargeMontantProchaineEcheanceProperty
                = new ViewValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("ChargeMontantProchaineEcheance");

            InfoChargeClotureEmpruntViewInstance
                = new EntityInstanceProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>();

            //proprietes directes

            DateReferenceProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, DateTime>("DateReference");

            EmpruntIdProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, Guid>("EmpruntId");

            CompteChgeProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, string>("CompteChge");

            MontantChgeComptableProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("MontantChgeComptable");

            MontantChgeDebutProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("MontantChgeDebut");

            MontantChgePayeeProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("MontantChgePayee");

            MontantChgeReporteeProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("MontantChgeReportee");

            MontantEcartProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("MontantEcart");

            MontantChgeAPProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("MontantChgeAP");

            MontantChgeCAProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("MontantChgeCA");

            MontantChgeNetteProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?>("MontantChgeNette");

            TypeChargeProperty
                = new EntityValueProperty<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, EnumTypeChargeEmprunt>("TypeCharge");

            //Parrametrage propriete montant
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(MontantChgeAPProperty);
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(MontantChgeCAProperty);
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(MontantChgeComptableProperty);
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(MontantChgeDebutProperty);
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(MontantChgeNetteProperty);
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(MontantChgePayeeProperty);
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(MontantChgeReporteeProperty);
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(MontantEcartProperty);
            // The two computed instalment amounts get the same amount setup as the stored ones;
            // ten descriptors go through it in all, while DateReference, EmpruntId, CompteChge and
            // TypeCharge do not.
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(ChargeMontantProchaineEcheanceProperty);
            Montant.ParametrerPropertyMontant<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>(ChargeMontantDerniereEcheanceProperty);
        }

        #endregion Constructeur Statique

        #region Constructeur

        /// <summary>
        /// Each view adds its own handler to the shared static Changed event and nothing here
        /// removes it, so the event keeps a reference to every view created; the handler's first
        /// test limits the work to the view that changed.
        /// </summary>
        public InfoChargeClotureEmpruntView()
        {
            // Souscrire à l'evenement CHANGE de la propriété MontantChgeDebutProperty
            MontantChgeDebutProperty.Changed += MontantChgeDebutProperty_Changed;
        }

        #endregion Constructeur

        #region MontantChgeDebutProperty_Changed

        /// <summary>
        /// Recomputes MontantChgeNette and then MontantEcart whenever this row's opening charge is
        /// set; a change to the reported, paid, AP or CA amounts alone does not come through here.
        /// </summary>
        private void MontantChgeDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView, decimal?> e)
        {
            // The event reaches every view: only the row whose opening charge changed recomputes.
            if (!object.ReferenceEquals(e.EntityView, this))
                return;

            // Valeurs à 0 si Null
            var montantChargeDebut = 0.0m;
            var montantChargeReportee = 0.0m;
            var montantChargePayee = 0.0m;
            var montantChargeAP = 0.0m;
            var montantChargeCA = 0.0m;

            // Si des montants existent, alors on recupère leurs valeurs sinon restent mise a Zero
            if (MontantChgeDebut.HasValue)
                montantChargeDebut = MontantChgeDebut.Value;

            if (MontantChgeReportee.HasValue)
                montantChargeReportee = MontantChgeReportee.Value;

            if (MontantChgePayee.HasValue)
                montantChargePayee = MontantChgePayee.Value;

            if (MontantChgeAP.HasValue)
                montantChargeAP = MontantChgeAP.Value;

            if (MontantChgeCA.HasValue)
                montantChargeCA = MontantChgeCA.Value;

            // Récupère le type de paiement pour lequel la charge a été comptabilisée
            // Ce type depend du type de charge HT, assurance ou autre
            var typePaiement = default(EnumTypePaiementEmprunt?);

            // Same mapping as the TypePaiement property, except that an unknown TypeCharge throws
            // EnumException instead of yielding null; reading Emprunt here loads and caches the
            // loan view if it is not yet cached.
            switch (TypeCharge)
            {
                case EnumTypeChargeEmprunt.Ht:
                    typePaiement = Emprunt.TypePaiementInterets;
                    break;
                case EnumTypeChargeEmprunt.Assurances:
                    typePaiement = Emprunt.TypePaiementAssurances;
                    break;
                case EnumTypeChargeEmprunt.AutreFrais:
                    typePaiement = Emprunt.TypePaiementAutresFrais;
                    break;
                default:
                    throw new EnumException(TypeCharge);
            }

            // A loan with no payment type set for this charge is computed as paid at period end;
            // for example an insurance line whose loan has TypePaiementAssurances null uses
            // FinPeriode.
            if (!typePaiement.HasValue)
                typePaiement = EnumTypePaiementEmprunt.FinPeriode;

            // Calcul du montant de la charge nette pour la charge courante
            MontantChgeNette = CalculEmpruntRules.CalculerChargeNette(typePaiement.Value, montantChargeDebut,
                                montantChargeReportee, montantChargePayee, montantChargeAP, montantChargeCA,
                                Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);

            // Recupère le montant de la charge comptable et le montant de la charge calculée
            var montantChgeComptable = 0.0m;
            // Both rule calls take the rounding precision from the current dossier context, looked
            // up through Module on each call.
            var montantChgeNette = 0.0m;

            if (MontantChgeComptable.HasValue)
                montantChgeComptable = MontantChgeComptable.Value;
            // MontantChgeNette is read back just after being set, so the gap always uses the net
            // charge computed above; a null net value counts as 0.
            if (MontantChgeNette.HasValue)
                montantChgeNette = MontantChgeNette.Value;

            // calcul de l'écart
            MontantEcart = CalculEmpruntRules.CalculerEcart(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, montantChgeComptable, montantChgeNette);
        }

        #endregion

        #region Proprietes calculées

        /// <summary>
        /// Resolved through the owning module, which must be a ConsultationEmpruntModule; a null
        /// result is not cached, so the lookup runs again on every read until it finds the loan.
        /// </summary>
        public EmpruntConsultationVisuelView Emprunt
        {
            get
            {
                if (_emprunt == null)
                    _emprunt = (Module as ConsultationEmpruntModule)
                        .RecupereEmpruntParSonId(EmpruntId);
                return _emprunt;
            }
        }

        /// <summary>
        /// Returns null both when the loan view cannot be found and when TypeCharge is none of the
        /// three known kinds, and applies no FinPeriode fallback, unlike the recomputation handler.
        /// </summary>
        public EnumTypePaiementEmprunt? TypePaiement
        {
            get
            {
                if (Emprunt == null)
                    return null;

                switch (TypeCharge)
                {
                    case EnumTypeChargeEmprunt.Ht:
                        return Emprunt.TypePaiementInterets;
                    case EnumTypeChargeEmprunt.Assurances:
                        return Emprunt.TypePaiementAssurances;
                    case EnumTypeChargeEmprunt.AutreFrais:
                        return Emprunt.TypePaiementAutresFrais;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Declared as depending on MontantEcart.
        /// </summary>
        [DependOn("MontantEcart")]
        public SolidColorBrush ChargeMontantEcartBrush
        {
            // A null gap is not equal to 0m, so a row whose gap was never computed shows red just
            // like a non-zero gap.
            get
            {
                // L'écart doit etre nul pour le montant de la charge d'emprunt soit valide
                if (MontantEcart == 0m)
                    return Brushes.Black;

                // sinon affiche en rouge pour informer l'utilisateur sur l'écart
                return Brushes.Red;
            }

        }

        /// <summary>
        /// Only one combination gives ReadOnly: an active exercise (a null EstExerciceActif counts
        /// as inactive), neither the module visa nor the loan visa of type Comptable, and a loan
        /// realised before the global filter start date. Every other case, including any with an
        /// accounting visa posed, gives Update.
        /// </summary>
        public RightType EstChargeDebutModifiable
        {
            get
            {
                if ((Module as ConsultationEmpruntModule).EstExerciceActif == true
                    && ((Module as ConsultationEmpruntModule).VisaModule.TypePose != EnumTypeVisa.Comptable)
                    && Emprunt.VisaTypePose != EnumTypeVisa.Comptable)
                {
                    // The comparison is on the date part only, so a loan realised on the filter
                    // start day at any hour is not earlier and leaves the charge editable.
                    if (DateHelper.IsLessThan(Emprunt.DateRealisation, (Module as ConsultationEmpruntModule).FiltresGlobaux.DateDebut, DateComparisonType.DateOnly))
                        return RightType.ReadOnly;
                    return RightType.Update;
                }
                return RightType.Update;
            }
        }
        #region date et montant des echeances

        /// <summary>
        /// The four instalment getters pick the loan field that matches the charge kind and return
        /// null for any other kind; unlike TypePaiement they read Emprunt without a null test, so
        /// they expect the loan view to be found.
        /// </summary>
        public DateTime? ChargeDateDerniereEcheance
        {
            get
            {

                switch (TypeCharge)
                {
                    case EnumTypeChargeEmprunt.Ht:
                        return Emprunt.DateDerniereEcheanceInterets;

                    case EnumTypeChargeEmprunt.Assurances:
                        return Emprunt.DateDerniereEcheanceAssurances;

                    case EnumTypeChargeEmprunt.AutreFrais:
                        return Emprunt.DateDerniereEcheanceAutresFrais;

                    default:
                        break;
                }

                return null;
            }
        }

        /// <summary>
        /// Read live from the loan view on every access rather than stored in the entity; its
        /// descriptor shares only the name.
        /// </summary>
        public decimal? ChargeMontantDerniereEcheance
        {
            get
            {

                switch (TypeCharge)
                {
                    case EnumTypeChargeEmprunt.Ht:
                        return Emprunt.MontantInteretsDerniereEcheanceInteretsPeriode;

                    case EnumTypeChargeEmprunt.Assurances:
                        return Emprunt.MontantAssurancesDerniereEcheanceAssurancesPeriode;

                    case EnumTypeChargeEmprunt.AutreFrais:
                        return Emprunt.MontantAutresFraisDerniereEcheanceAutresFraisPeriode;

                    default:
                        break;
                }

                return null;
            }
        }

        /// <summary>
        /// Next instalment date, chosen by charge kind in the same way as the last instalment date.
        /// </summary>
        public DateTime? ChargeDateProchaineEcheance
        {

            get
            {

                switch (TypeCharge)
                {
                    case EnumTypeChargeEmprunt.Ht:
                        return Emprunt.DateProchaineEcheanceInterets;

                    case EnumTypeChargeEmprunt.Assurances:
                        return Emprunt.DateProchaineEcheanceAssurances;

                    case EnumTypeChargeEmprunt.AutreFrais:
                        return Emprunt.DateProchaineEcheanceAutresFrais;

                    default:
                        break;
                }

                return null;
            }
        }

        /// <summary>
        /// Read live from the loan view like the last instalment amount; its descriptor shares only
        /// the name.
        /// </summary>
        public decimal? ChargeMontantProchaineEcheance
        {
            get
            {

                switch (TypeCharge)
                {
                    case EnumTypeChargeEmprunt.Ht:
                        return Emprunt.MontantInteretsProchaineEcheanceInteretsPeriode;

                    case EnumTypeChargeEmprunt.Assurances:
                        return Emprunt.MontantAssurancesProchaineEcheanceAssurancesPeriode;

                    case EnumTypeChargeEmprunt.AutreFrais:
                        return Emprunt.MontantAutresFraisProchaineEcheanceAutresFraisPeriode;

                    default:
                        break;
                }

                return null;
            }
        }

        #endregion

        #endregion

        #region Proprietes statiques

        /// <summary>
        /// Plain accessors over the entity descriptors registered in the static constructor.
        /// </summary>
        public DateTime DateReference
        {
            get { return GetValue(DateReferenceProperty); }
            set { SetValue(DateReferenceProperty, value); }
        }

        public Guid EmpruntId
        {
            get { return GetValue(EmpruntIdProperty); }
            set { SetValue(EmpruntIdProperty, value); }
        }

        public string CompteChge
        {
            get { return GetValue(CompteChgeProperty); }
            set { SetValue(CompteChgeProperty, value); }
        }

        public decimal? MontantChgeComptable
        {
            get { return GetValue(MontantChgeComptableProperty); }
            set { SetValue(MontantChgeComptableProperty, value); }
        }

        /// <summary>
        /// Writing this value through SetValue is what reaches the Changed handler subscribed in
        /// the constructor.
        /// </summary>
        public decimal? MontantChgeDebut
        {
            get { return GetValue(MontantChgeDebutProperty); }
            set { SetValue(MontantChgeDebutProperty, value); }
        }

        public decimal? MontantChgePayee
        {
            get { return GetValue(MontantChgePayeeProperty); }
            set { SetValue(MontantChgePayeeProperty, value); }
        }

        public decimal? MontantChgeReportee
        {
            get { return GetValue(MontantChgeReporteeProperty); }
            set { SetValue(MontantChgeReporteeProperty, value); }
        }

        /// <summary>
        /// Written by the opening-charge handler from the booked and net amounts; a value set
        /// directly is replaced on the next opening-charge change.
        /// </summary>
        public decimal? MontantEcart
        {
            get { return GetValue(MontantEcartProperty); }
            set { SetValue(MontantEcartProperty, value); }
        }

        public decimal? MontantChgeAP
        {
            get { return GetValue(MontantChgeAPProperty); }
            set { SetValue(MontantChgeAPProperty, value); }
        }

        public decimal? MontantChgeCA
        {
            get { return GetValue(MontantChgeCAProperty); }
            set { SetValue(MontantChgeCAProperty, value); }
        }

        /// <summary>
        /// Also written by the opening-charge handler, so a value set directly holds only until the
        /// opening charge changes again.
        /// </summary>
        public decimal? MontantChgeNette
        {
            get { return GetValue(MontantChgeNetteProperty); }
            set { SetValue(MontantChgeNetteProperty, value); }
        }

        /// <summary>
        /// Decides which of the loan's interest, insurance or other-fees fields every derived
        /// property reads; a value outside the three kinds makes the handler throw and the getters
        /// return null.
        /// </summary>
        public EnumTypeChargeEmprunt TypeCharge
        {
            get { return GetValue(TypeChargeProperty); }
            set { SetValue(TypeChargeProperty, value); }
        }

        #endregion
    }
}
