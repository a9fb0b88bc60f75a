/*
 * Presents a loan-instalment accounting entity to the UI as a view. Each property reads and writes
 * through a static descriptor with GetValue and SetValue. A computed MontantTotalPrevu sums four
 * of the amounts after rounding each one to the current file's decimal setting. A static
 * constructor registers those same four amounts as positive-amount properties.
 */
using Lanlavik.ComponentModel;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// View over an EcheanceEmpruntComptable entity. All values are held through the descriptors
    /// declared below rather than in instance fields.
    /// </summary>
    public class EcheanceEmpruntComptableView : EntityViewBase<EcheanceEmpruntComptable>
    {
        #region Properties

        /// <summary>
        /// Instance descriptor linking the view type to its entity type, the counterpart of the
        /// value descriptors that follow.
        /// </summary>
        public static readonly EntityInstanceProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView> EcheanceEmpruntComptableViewInstance = new EntityInstanceProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView>();
        /// <summary>
        /// Every value descriptor is created from the nameof of its wrapper property, so renaming a
        /// property keeps the descriptor name in step. Every value is nullable, so an unset field
        /// reads as null rather than a default.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, DateTime?> DateOrigineProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, DateTime?>(nameof(DateOrigine));
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, int?> NumeroOrdreProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, int?>(nameof(NumeroOrdre));
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> TauxProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(Taux));
        /// <summary>
        /// MontantCapitalInitial, MontantVersementConstant, MontantInteretsCapitalises and
        /// MontantCapitalVerse are neither part of MontantTotalPrevu nor set up as positive amounts
        /// in the static constructor.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> MontantCapitalInitialProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(MontantCapitalInitial));
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> MontantVersementConstantProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(MontantVersementConstant));
        /// <summary>
        /// MontantCapital through MontantAutresFrais are the four amounts that feed
        /// MontantTotalPrevu and that the static constructor sets up.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> MontantCapitalProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(MontantCapital));
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> MontantInteretsProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(MontantInterets));
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> MontantAssuranceProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(MontantAssurance));
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> MontantAutresFraisProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(MontantAutresFrais));
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> MontantInteretsCapitalisesProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(MontantInteretsCapitalises));
        public static readonly EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?> MontantCapitalVerseProperty = new EntityValueProperty<EcheanceEmpruntComptable, EcheanceEmpruntComptableView, decimal?>(nameof(MontantCapitalVerse));

        public DateTime? DateOrigine
        {
            get { return GetValue(DateOrigineProperty); }
            set { SetValue(DateOrigineProperty, value); }
        }

        public int? NumeroOrdre
        {
            get { return GetValue(NumeroOrdreProperty); }
            set { SetValue(NumeroOrdreProperty, value); }
        }

        public decimal? Taux
        {
            get { return GetValue(TauxProperty); }
            set { SetValue(TauxProperty, value); }
        }

        public decimal? MontantCapitalInitial
        {
            get { return GetValue(MontantCapitalInitialProperty); }
            set { SetValue(MontantCapitalInitialProperty, value); }
        }

        public decimal? MontantVersementConstant
        {
            get { return GetValue(MontantVersementConstantProperty); }
            set { SetValue(MontantVersementConstantProperty, value); }
        }

        public decimal? MontantCapital
        {
            get { return GetValue(MontantCapitalProperty); }
            set { SetValue(MontantCapitalProperty, value); }
        }

        public decimal? MontantInterets
        {
            get { return GetValue(MontantInteretsProperty); }
            set { SetValue(MontantInteretsProperty, value); }
        }

        public decimal? MontantAssurance
        {
            get { return GetValue(MontantAssuranceProperty); }
            set { SetValue(MontantAssuranceProperty, value); }
        }

        public decimal? MontantAutresFrais
        {
            get { return GetValue(MontantAutresFraisProperty); }
            set { SetValue(MontantAutresFraisProperty, value); }
        }

        public decimal? MontantInteretsCapitalises
        {
            get { return GetValue(MontantInteretsCapitalisesProperty); }
            set { SetValue(MontantInteretsCapitalisesProperty, value); }
        }

        public decimal? MontantCapitalVerse
        {
            get { return GetValue(MontantCapitalVerseProperty); }
            set { SetValue(MontantCapitalVerseProperty, value); }
        }

        /// <summary>
        /// The four DependOn attributes name exactly the terms summed in the getter, so a term
        /// added to the sum should also be listed here.
        /// </summary>
        [Lanlavik.Data.DependOnAttribute(nameof(MontantCapital))]
        [Lanlavik.Data.DependOnAttribute(nameof(MontantInterets))]
        [Lanlavik.Data.DependOnAttribute(nameof(MontantAssurance))]
        [Lanlavik.Data.DependOnAttribute(nameof(MontantAutresFrais))]
        public decimal? MontantTotalPrevu
        {
            get
            {
                // Each term is rounded to NombreDecimalesArrondiMontant before it is added, so the
                // total is a sum of rounded amounts and not a rounded sum. The context is looked
                // up once per term through Module cast to IObjectProvider, and that cast throws if
                // Module does not implement the interface. The operands are nullable decimals, so
                // the lifted + yields null if any rounded term is null.
                var montantTotal = MontantCapital.ArrondirMontant(((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant) +
                                   MontantInterets.ArrondirMontant(((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant) +
                                   MontantAssurance.ArrondirMontant(((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant) +
                                   MontantAutresFrais.ArrondirMontant(((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);

                return montantTotal;
            }
        }
        #endregion

        /// <summary>
        /// Static field initializers run before this body, so the descriptors passed here already
        /// exist. It runs once, before the type is first used.
        /// </summary>
        static EcheanceEmpruntComptableView()
        {
            // Only the capital, interest, insurance and other-fees descriptors are set up this
            // way. Taux and the remaining amounts are left as declared.
            Montant.ParametrerPropertyMontantPositif<EcheanceEmpruntComptable, EcheanceEmpruntComptableView>(MontantCapitalProperty);
            Montant.ParametrerPropertyMontantPositif<EcheanceEmpruntComptable, EcheanceEmpruntComptableView>(MontantInteretsProperty);
            Montant.ParametrerPropertyMontantPositif<EcheanceEmpruntComptable, EcheanceEmpruntComptableView>(MontantAssuranceProperty);
            Montant.ParametrerPropertyMontantPositif<EcheanceEmpruntComptable, EcheanceEmpruntComptableView>(MontantAutresFraisProperty);
        }
    }
}
