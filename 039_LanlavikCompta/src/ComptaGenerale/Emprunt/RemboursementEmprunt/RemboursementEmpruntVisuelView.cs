/*
 * Backs a loan-repayment entry form as a bindable view over a RemboursementEmpruntVisuel entity:
 * static property descriptors hold each field, and GetValue/SetValue route reads and writes
 * through them. Setting a loan id looks up the Exercice for DateRemboursement, loads the loan and
 * its visas, and initialises the RemboursementEmpruntModule. Setting an echeance id then picks
 * that instalment out of the loaded loan's schedule, rebuilds EcheanceARembourser and asks the
 * module to prefill the repaid amounts. Computed gaps subtract each repaid component from the
 * scheduled one after ArrondirMontant with the dossier's decimal count, and are coloured black
 * only when exactly zero. So the date comes first, then the loan, then the echeance.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Windows.Media;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Visual EntityView class.
    /// </summary>
    /// <module name="RemboursementEmpruntModule" />
    /// <entity name="RemboursementEmpruntVisuel" />
    /// <view name="RemboursementEmpruntVisuelView" repositoryName="Compta.ComptaGenerale.Emprunt.RemboursementEmprunt.RemboursementEmpruntVisuel" />
    public class RemboursementEmpruntVisuelView : EntityViewBase<RemboursementEmpruntVisuel>
    {
        #region Propriétés
        #region Propriétés des blocs "Données"

        #region Propriétés de la view

        /// <summary>
        /// Description de l'instance de la view.
        /// </summary>
        public static readonly EntityInstanceProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView> RemboursementEmpruntVisuelViewInstance =
                new EntityInstanceProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView>();

        /// <summary>
        /// Description de la propriété Emprunt.
        /// </summary>
        public static readonly EntityReferenceProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, Emprunt, EmpruntView> EmpruntProperty =
                new EntityReferenceProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, Emprunt, EmpruntView>("Emprunt");
        /// <summary>
        /// Propriété Emprunt
        /// </summary>
        public EmpruntView Emprunt
        {
            // There is no setter. The loan view is read through EmpruntProperty, and this view
            // offers no way to replace it directly.
            get { return GetValue(EmpruntProperty); }
        }

        /// <summary>
        /// Description de la propriété EcheanceARembourser.
        /// </summary>
        public static readonly EntityReferenceProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, EcheanceEmprunt, EcheanceEmpruntView> EcheanceARembourserProperty =
                new EntityReferenceProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, EcheanceEmprunt, EcheanceEmpruntView>("EcheanceARembourser");
        /// <summary>
        /// Propriété EcheanceARembourser
        /// </summary>
        public EcheanceEmpruntView EcheanceARembourser
        {
            // IdEcheanceCouranteProperty_Changed fills this through
            // EcheanceARembourserProperty.CreateViewFromEntity. Every Ecart* property reads its
            // EcheanceComptable amounts as the scheduled side of the comparison.
            get { return GetValue(EcheanceARembourserProperty); }
        }

        /// <summary>
        /// DAte du remboursement
        /// </summary>
        public static readonly EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, DateTime> DateRemboursementProperty =
                new EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, DateTime>("DateRemboursement");

        /// <summary>
        /// DateRemboursement
        /// </summary>
        public DateTime DateRemboursement
        {
            // This also drives loan loading. IdEmpruntCourantProperty_Changed looks up the
            // Exercice by this date, so the date must be set before a loan id is chosen.
            get => GetValue(DateRemboursementProperty);
            set => SetValue(DateRemboursementProperty, value);
        }

        /// <summary>
        /// Description de la propriété MontantTotalRembourseProperty.
        /// </summary>
        public static readonly EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> MontantTotalRembourseProperty =
                new EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?>("MontantTotalRembourse");

        /// <summary>
        /// Montant total du remboursement
        /// </summary>
        public decimal? MontantTotalRembourse
        {
            // This is the stored total. EcartTotal does not read it; it compares against
            // MontantTotalReel, the sum of the four components.
            get => GetValue(MontantTotalRembourseProperty);
            set => SetValue(MontantTotalRembourseProperty, value);
        }


        /// <summary>
        /// Description de la propriété MontantCapitalRemboursé.
        /// </summary>
        public static readonly EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> MontantCapitalRembourseProperty =
                new EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?>("MontantCapitalRembourse");

        /// <summary>
        /// Montant total remboursé au titre du capital 
        /// </summary>
        public decimal? MontantCapitalRembourse
        {
            // The static constructor sets this up as a positive amount. While an echeance is
            // selected, MontantCapitalRembourseProperty_Changed turns a cleared (null) value into
            // 0.
            get => GetValue(MontantCapitalRembourseProperty);
            set => SetValue(MontantCapitalRembourseProperty, value);
        }
        /// <summary>
        /// Montant total remboursé au titre des intérêts.
        /// </summary>
        public static readonly EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> MontantInteretRembourseProperty =
                new EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?>("MontantInteretRembourse");

        /// <summary>
        /// Montant intérêt remboursé au titre de l'emprunt 
        /// </summary>
        public decimal? MontantInteretRembourse
        {
            // This is set up as a positive amount. A null entered while an echeance is selected is
            // replaced by 0 in MontantInteretRembourseProperty_Changed.
            get => GetValue(MontantInteretRembourseProperty);
            set => SetValue(MontantInteretRembourseProperty, value);
        }


        /// <summary>
        /// Description de la propriété MontantAssuranceRemboursé.
        /// </summary>
        public static readonly EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> MontantAssuranceRembourseProperty =
                new EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?>("MontantAssuranceRembourse");

        /// <summary>
        /// Montant assurance remboursé au titre de l'emprunt
        /// </summary>
        public decimal? MontantAssuranceRembourse
        {
            // This is set up as a positive amount. A null entered while an echeance is selected is
            // replaced by 0 in MontantAssuranceRembourseProperty_Changed.
            get => GetValue(MontantAssuranceRembourseProperty);
            set => SetValue(MontantAssuranceRembourseProperty, value);
        }
        /// <summary>
        /// Description de la propriété MontantAutresFraisRemboursé.
        /// </summary>
        public static readonly EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> MontantFraisRembourseProperty =
                new EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?>("MontantFraisRembourse");

        /// <summary>
        /// Montant autres frais rembousé au titre de l'emprunt
        /// </summary>
        public decimal? MontantFraisRembourse
        {
            // This is set up as a positive amount. A null entered while an echeance is selected is
            // replaced by 0 in MontantFraisRembourseProperty_Changed.
            get => GetValue(MontantFraisRembourseProperty);
            set => SetValue(MontantFraisRembourseProperty, value);
        }

        #endregion

        #region Propriétés de l'entité

        /// <summary>
        /// Description de la propriété CptEmpruntProperty.
        /// </summary>
        public static readonly EntityReferenceProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, CompteEmprunt, CompteEmpruntView> CptEmpruntProperty =
                new EntityReferenceProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, CompteEmprunt, CompteEmpruntView>("CptEmprunt");

        /// <summary>
        /// Propriété CompteEmprunt
        /// </summary>
        public CompteEmpruntView CptEmprunt
        {
            // This is a read-only reference to the loan account, exposed through
            // CptEmpruntProperty with no setter in this view.
            get { return GetValue(CptEmpruntProperty); }
        }

        /// <summary>
        /// Description de la propriété CompteComptable.
        /// </summary>
        public static readonly EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, string> CompteComptableProperty =
                new EntityValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, string>("CompteComptable");

        /// <summary>
        /// Propriété CompteComptable
        /// </summary>
        public string CompteComptable
        {
            // This is a plain string stored on the entity. This view applies no check or
            // formatting to it.
            get => GetValue(CompteComptableProperty);
            set => SetValue(CompteComptableProperty, value);
        }


        #endregion

        #endregion

        #region Propriétés calculées

        /// <summary>
        /// Montant total réel du remboursement
        /// </summary>
        [DependOn(nameof(MontantCapitalRembourse))]
        [DependOn(nameof(MontantInteretRembourse))]
        [DependOn(nameof(MontantAssuranceRembourse))]
        [DependOn(nameof(MontantFraisRembourse))]
        public decimal? MontantTotalReel
        {
            // Sums capital, interest, insurance and fees after passing each through
            // ArrondirMontant with the current dossier's NombreDecimalesArrondiMontant. For
            // example, 950.00 + 40.00 + 5.00 + 5.00 gives 1000.00. The declared dependencies are
            // the four amounts, so this total follows any of them.
            get
            {
                // The addition works on decimal?, so if any rounded term is null the whole total
                // is null. The fee handlers turn a cleared field into 0, which keeps the total
                // defined while an echeance is selected.
                decimal? montantReel = MontantCapitalRembourse.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant) +
                                       MontantInteretRembourse.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant) +
                                       MontantAssuranceRembourse.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant) +
                                       MontantFraisRembourse.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                return montantReel;
            }
        }

        /// <summary>
        /// Ecart entre le capital prévu à l'échéancier et le capital remboursé
        /// </summary>
        [DependOn(nameof(MontantCapitalRembourse))]
        [DependOn(nameof(EcheanceARembourser) + "." + nameof(EcheanceARembourser.EcheanceComptable) + "." + nameof(EcheanceARembourser.EcheanceComptable.MontantCapital))]
        public decimal? EcartCapital
        {
            // The capital gap is scheduled capital minus repaid capital, both rounded with the
            // dossier's decimal count. For example, 1000.00 scheduled and 950.00 repaid give
            // 50.00. An underpayment is positive and an overpayment is negative.
            get
            {
                // The chain is tested link by link, so the member accesses below never run on a
                // missing echeance or echeance comptable. Without a scheduled capital there is
                // nothing to compare and the gap is null.
                if (EcheanceARembourser != null && EcheanceARembourser.EcheanceComptable != null && EcheanceARembourser.EcheanceComptable.MontantCapital != null)
                {
                    decimal? montantCapitalPrevu = EcheanceARembourser.EcheanceComptable.MontantCapital.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    decimal? montantCapitalReel = MontantCapitalRembourse.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    // This is lifted decimal? subtraction, so a null repaid capital yields a null
                    // gap.
                    return montantCapitalPrevu - montantCapitalReel;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Couleur de l'ecart des capitaux
        /// </summary>
        [DependOn(nameof(EcartCapital))]
        public SolidColorBrush CouleurEcartCapital
        {
            get
            {
                // The comparison is lifted: EcartCapital == 0 is false when the gap is null. So
                // both a real mismatch and an unavailable gap fall through to red.
                if (EcartCapital == 0)
                {
                    return Brushes.Black;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

        /// <summary>
        /// Ecart entre les intérêts prévus à l'échéancier et les intérêts remboursés
        /// </summary>
        [DependOn(nameof(MontantInteretRembourse))]
        [DependOn(nameof(EcheanceARembourser) + "." + nameof(EcheanceARembourser.EcheanceComptable) + "." + nameof(EcheanceARembourser.EcheanceComptable.MontantInterets))]
        public decimal? EcartInterets
        {
            // The interest gap follows the same pattern as EcartCapital, subtracting
            // MontantInteretRembourse from the schedule's MontantInterets, each rounded with the
            // dossier's decimal count. For example, 30.00 scheduled and 32.50 repaid give -2.50.
            get
            {
                if (EcheanceARembourser != null && EcheanceARembourser.EcheanceComptable != null && EcheanceARembourser.EcheanceComptable.MontantCapital != null)
                {
                    decimal? montantInteretsPrevu = EcheanceARembourser.EcheanceComptable.MontantInterets.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    decimal? montantInteretsReel = MontantInteretRembourse.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    // If either rounded side is null, the lifted subtraction returns null.
                    return montantInteretsPrevu - montantInteretsReel;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Couleur de l'ecart des interêts
        /// </summary>
        [DependOn(nameof(EcartInterets))]
        public SolidColorBrush CouleurEcartInterets
        {
            get
            {
                // The gap shows black only when it is exactly zero. A null gap is not equal to 0,
                // so it shows in red.
                if (EcartInterets == 0)
                {
                    return Brushes.Black;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

        /// <summary>
        /// Ecart entre l'assurance prévue à l'échéancier et l'assurance remboursée
        /// </summary>
        [DependOn(nameof(MontantAssuranceRembourse))]
        [DependOn(nameof(EcheanceARembourser) + "." + nameof(EcheanceARembourser.EcheanceComptable) + "." + nameof(EcheanceARembourser.EcheanceComptable.MontantAssurance))]
        public decimal? EcartAssurance
        {
            // The insurance gap is the schedule's MontantAssurance minus
            // MontantAssuranceRembourse, each rounded. It needs only an echeance and its echeance
            // comptable. For example, 12.00 scheduled and 12.00 repaid give 0 and a black colour.
            get
            {
                if (EcheanceARembourser != null && EcheanceARembourser.EcheanceComptable != null)
                {
                    decimal? montantPrevu = EcheanceARembourser.EcheanceComptable.MontantAssurance.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    decimal? montantReel = MontantAssuranceRembourse.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    // If either rounded side is null, the lifted subtraction returns null rather
                    // than throwing.
                    return montantPrevu - montantReel;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Couleur de l'ecart d'assurance
        /// </summary>
        [DependOn(nameof(EcartAssurance))]
        public SolidColorBrush CouleurEcartAssurance
        {
            get
            {
                // A null insurance gap compares unequal to 0 and is shown in red.
                if (EcartAssurance == 0)
                {
                    return Brushes.Black;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

        /// <summary>
        /// Ecart entre les frais prévus à l'échéancier et les frais remboursés
        /// </summary>
        [DependOn(nameof(MontantFraisRembourse))]
        [DependOn(nameof(EcheanceARembourser) + "." + nameof(EcheanceARembourser.EcheanceComptable) + "." + nameof(EcheanceARembourser.EcheanceComptable.MontantAutresFrais))]
        public decimal? EcartFrais
        {
            // The fee gap is the schedule's MontantAutresFrais minus MontantFraisRembourse, each
            // rounded. For example, 0.00 scheduled and 5.00 repaid give -5.00, which is shown in
            // red.
            get
            {
                if (EcheanceARembourser != null && EcheanceARembourser.EcheanceComptable != null)
                {
                    decimal? montantPrevu = EcheanceARembourser.EcheanceComptable.MontantAutresFrais.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    decimal? montantReel = MontantFraisRembourse.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    // A null on either side makes the gap null through lifted subtraction.
                    return montantPrevu - montantReel;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Couleur de l'ecart des frais
        /// </summary>
        [DependOn(nameof(EcartFrais))]
        public SolidColorBrush CouleurEcartFrais
        {
            get
            {
                // The gap is black only for an exact zero. Any other value, including null, is
                // red.
                if (EcartFrais == 0)
                {
                    return Brushes.Black;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

        /// <summary>
        /// Ecart entre le total rembourse et le total de l'echeancier
        /// </summary>
        [DependOn(nameof(MontantTotalReel))]
        [DependOn(nameof(EcheanceARembourser) + "." + nameof(EcheanceARembourser.EcheanceComptable) + "." + nameof(EcheanceARembourser.EcheanceComptable.MontantTotalPrevu))]
        public decimal? EcartTotal
        {
            // The total gap compares the schedule's MontantTotalPrevu with MontantTotalReel,
            // rounded again here. With 1000.00 scheduled and parts summing to 1000.01, the gap is
            // -0.01. MontantTotalReel is itself declared against the four component amounts.
            get
            {
                if (EcheanceARembourser != null && EcheanceARembourser.EcheanceComptable != null)
                {
                    decimal? montantPrevu = EcheanceARembourser.EcheanceComptable.MontantTotalPrevu.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    decimal? montantTotalReel = MontantTotalReel.ArrondirMontant(Module.InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
                    // Because MontantTotalReel is null whenever any component is null, the total
                    // gap is then null as well.
                    return montantPrevu - montantTotalReel;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Couleur de l'ecart des totaux
        /// </summary>
        [DependOn(nameof(EcartTotal))]
        public SolidColorBrush CouleurEcartTotal
        {
            get
            {
                // A null total gap is not equal to 0, so it takes the red brush like any mismatch.
                if (EcartTotal == 0)
                {
                    return Brushes.Black;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

        /// <summary>
        /// booleen qui indique si l'IOW Echeancier est accessible
        /// </summary>
        [DependOn(nameof(IdEmpruntCourant))]
        public bool AccessibiliteEcheance
        {
            // This is true once IdEmpruntCourant holds an id other than Guid.Empty, that is, after
            // a loan has been chosen. It is declared against IdEmpruntCourant so it follows that
            // id.
            get => !IdEmpruntCourant.IsEqual(Guid.Empty);
        }

        /// <summary>
        /// booleen qui indique si le tableau de l'échéance est accessible
        /// </summary>
        [DependOn(nameof(IdEcheanceCourante))]
        public bool AccessibiliteTableauEcheance
        {
            // This is true once IdEcheanceCourante holds an id other than Guid.Empty. It is
            // declared against that id.
            get => !IdEcheanceCourante.IsEqual(Guid.Empty);
        }


        #endregion

        #region Propriétés de la view

        /// <summary>
        /// Description de la propriété IdEmpruntCourant.
        /// </summary>
        public static readonly ViewValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, Guid> IdEmpruntCourantProperty =
            new ViewValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, Guid>("IdEmpruntCourant");

        /// <summary>
        /// Propriété IdEmpruntCourant.
        /// </summary>
        public Guid IdEmpruntCourant
        {
            // This is a view value, unlike the entity-backed properties above. Setting a non-empty
            // id fires IdEmpruntCourantProperty_Changed, which loads the loan and its visas.
            get => GetValue(IdEmpruntCourantProperty);
            set => SetValue(IdEmpruntCourantProperty, value);
        }

        /// <summary>
        /// Description de la propriété IdEcheanceCourante.
        /// </summary>
        public static readonly ViewValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, Guid> IdEcheanceCouranteProperty =
            new ViewValueProperty<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, Guid>("IdEcheanceCourante");

        /// <summary>
        /// Propriété IdEcheanceCourante.
        /// </summary>
        public Guid IdEcheanceCourante
        {
            // Setting a non-empty id fires IdEcheanceCouranteProperty_Changed. That handler
            // searches the schedule of the loan already on module.CurrentEntity, so
            // IdEmpruntCourant must have loaded a loan first.
            get => GetValue(IdEcheanceCouranteProperty);
            set => SetValue(IdEcheanceCouranteProperty, value);
        }

        /// <summary>
        /// Description de la propriété MontantCapital.
        /// </summary>
        public static readonly ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?> MontantCapitalProperty =
            new ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?>("MontantCapital");

        /// <summary>
        /// Montant du capital.
        /// </summary>
        public decimal? MontantCapital
        {
            // This is held on the view rather than the entity. Like the other view amounts below,
            // the static constructor sets it up as positive.
            get => GetValue(MontantCapitalProperty);
            set => SetValue(MontantCapitalProperty, value);
        }

        /// <summary>
        /// Description de la propriété MontantInterets.
        /// </summary>
        public static readonly ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?> MontantInteretsProperty =
            new ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?>("MontantInterets");

        /// <summary>
        /// Montant.
        /// </summary>
        public decimal? MontantInterets
        {
            // This view amount is set up as positive in the static constructor. No computed
            // property in this view reads it.
            get => GetValue(MontantInteretsProperty);
            set => SetValue(MontantInteretsProperty, value);
        }

        /// <summary>
        /// Description de la propriété MontantAssurance.
        /// </summary>
        public static readonly ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?> MontantAssuranceProperty =
            new ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?>("MontantAssurance");

        /// <summary>
        /// Montant.
        /// </summary>
        public decimal? MontantAssurance
        {
            get => GetValue(MontantAssuranceProperty);
            set => SetValue(MontantAssuranceProperty, value);
        }

        /// <summary>
        /// Description de la propriété MontantAutresFrais.
        /// </summary>
        public static readonly ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?> MontantAutresFraisProperty =
            new ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?>("MontantAutresFrais");

        /// <summary>
        /// Montant.
        /// </summary>
        public decimal? MontantAutresFrais
        {
            get => GetValue(MontantAutresFraisProperty);
            set => SetValue(MontantAutresFraisProperty, value);
        }

        /// <summary>
        /// Description de la propriété MontantTotalPrevu.
        /// </summary>
        public static readonly ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?> MontantTotalPrevuProperty =
            new ViewBase<RemboursementEmpruntVisuel>.ViewValueProperty<RemboursementEmpruntVisuelView, decimal?>("MontantTotalPrevu");

        /// <summary>
        /// Montant.
        /// </summary>
        public decimal? MontantTotalPrevu
        {
            // This is a view amount set up as positive. EcartTotal uses the schedule's
            // MontantTotalPrevu on EcheanceComptable, not this property.
            get => GetValue(MontantTotalPrevuProperty);
            set => SetValue(MontantTotalPrevuProperty, value);
        }

        #endregion

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static RemboursementEmpruntVisuelView()
        {
            // Each repaid amount is set up as a positive amount. This runs once per type, on
            // static descriptors that every instance shares.
            Montant.ParametrerPropertyMontantPositif(MontantCapitalRembourseProperty);
            Montant.ParametrerPropertyMontantPositif(MontantInteretRembourseProperty);
            Montant.ParametrerPropertyMontantPositif(MontantAssuranceRembourseProperty);
            Montant.ParametrerPropertyMontantPositif(MontantFraisRembourseProperty);

            // The view-only amounts get the same positive-amount setting.
            Montant.ParametrerPropertyMontantPositif(MontantCapitalProperty);
            Montant.ParametrerPropertyMontantPositif(MontantInteretsProperty);
            Montant.ParametrerPropertyMontantPositif(MontantAssuranceProperty);
            Montant.ParametrerPropertyMontantPositif(MontantAutresFraisProperty);
            Montant.ParametrerPropertyMontantPositif(MontantTotalPrevuProperty);

            // The handlers are subscribed on the shared static descriptors, so each one runs for
            // every view instance and reaches its own instance through e.EntityView.
            MontantCapitalRembourseProperty.Changed += MontantCapitalRembourseProperty_Changed;
            MontantInteretRembourseProperty.Changed += MontantInteretRembourseProperty_Changed;
            MontantAssuranceRembourseProperty.Changed += MontantAssuranceRembourseProperty_Changed;
            MontantFraisRembourseProperty.Changed += MontantFraisRembourseProperty_Changed;

            // These two id handlers drive loading. The loan id must come before the echeance id,
            // which reads the loaded loan's schedule.
            IdEmpruntCourantProperty.Changed += IdEmpruntCourantProperty_Changed;
            IdEcheanceCouranteProperty.Changed += IdEcheanceCouranteProperty_Changed;
        }


        /// <summary>
        /// MAJ de de l'échéance à rembourser
        /// </summary>
        private static void IdEcheanceCouranteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, Guid> e)
        {
            // A change back to Guid.Empty does nothing here. The previously built echeance view
            // and amounts are left as they are.
            if (!e.CurrentValue.IsEqual(Guid.Empty))
            {
                // The owning module is needed both for the loaded loan and to prefill the
                // repayment amounts.
                var module = e.EntityView.Module as RemboursementEmpruntModule;

                // Looks in the schedule of the loan held on module.CurrentEntity for the echeance
                // whose Id matches the new value. This requires a loan with its Echeancier to be
                // on the module entity before this id is set.
                EcheanceEmprunt echeanceARembourser = module.CurrentEntity.Emprunt.Echeancier
                                                      .Find(echeance => echeance.Id.IsEqual(e.CurrentValue));

                // Rebuilds EcheanceARembourser on the current item from the found entity. The
                // Ecart* properties read this as the scheduled side.
                EcheanceARembourserProperty.CreateViewFromEntity(module.CurrentItem, echeanceARembourser);

                // This runs after the echeance view is rebuilt, so anything it reads from
                // EcheanceARembourser reflects the newly chosen echeance.
                module.InitialiserMontantsRemboursement();
            }
        }

        /// <summary>
        /// Chargement de l'emprunt sélectionné
        /// </summary>
        private static void IdEmpruntCourantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, Guid> e)
        {
            // Only an id other than Guid.Empty triggers loading. A reset leaves the loaded loan in
            // place.
            if (!e.CurrentValue.IsEqual(Guid.Empty))
            {
                RemboursementEmpruntModule module = e.EntityView.Module as RemboursementEmpruntModule;

                // Valorisation de l'emprunt
                BusinessResult businessResult = new BusinessResult();

                // The Exercice is looked up by this view's DateRemboursement in the current
                // dossier. Its result is merged into businessResult so that its violations are
                // raised together with the later ones.
                BusinessResult<Exercice> exerciceARechercher =
                    module.InstanceFor<ExerciceDataProvider>().ChargerExerciceParDate(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.DateRemboursement);
                businessResult.Merge(exerciceARechercher);

                // The loan is fetched only when the lookup succeeded and actually returned an
                // Exercice. A successful lookup with no Exercice loads nothing, and nothing is
                // thrown unless the merged result holds violations.
                if (exerciceARechercher.IsSuccess && exerciceARechercher.Value != null)
                {
                    // These are filled as out parameters by ChargerEmpruntEtVisas below.
                    BusinessResult businessResultVisa;
                    VisaEntite visaEmprunt;
                    VisaModule visaModule;

                    // Through the IEmpruntService instance, loads the loan with TousCriteres
                    // together with its entity visa and module visa for this dossier and the
                    // Exercice found above.
                    ServiceProviderHelper<IEmpruntService>.Instance.ChargerEmpruntEtVisas(e.CurrentValue, EntreeComptaUIContext.DefaultContext.DossierId,
                        exerciceARechercher.Value.Id, EnumCriteresEtendueEmprunt.TousCriteres,
                        out Emprunt emprunt, out visaEmprunt, out visaModule, out businessResultVisa);

                    // The visa result is merged before the success check, so a failure in the loan
                    // load also blocks initialisation.
                    businessResult.Merge(businessResultVisa);

                    // businessResult now covers both the Exercice lookup and the loan load.
                    // Neither Initialiser nor the visa fields run unless both succeeded.
                    if (businessResult.IsSuccess)
                    {
                        // Initialisation de la view
                        module.Initialiser(emprunt, true, true, true);

                        // The visas are stored only after Initialiser has run with the new loan,
                        // so they belong to the loan now on the module.
                        module.DernierVisaEmprunt = visaEmprunt;
                        module.DernierVisaModule = visaModule;
                    }
                }

                // This check runs whether or not loading happened. Violations from either step are
                // raised through a single ThrowBusinessResult call.
                if (businessResult.HasViolations())
                {
                    module.ThrowBusinessResult(businessResult);
                }
            }
        }

        /// <summary>
        /// Au changement du montant des frais remboursé, remise à zéro si le montant est vide
        /// </summary>
        private static void MontantFraisRembourseProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> e)
        {
            // Only while an echeance is selected, a cleared (null) fee amount is replaced by 0.
            // Setting 0 fires this handler again, but the new value is not null, so the second
            // call does nothing and there is no loop.
            if (!e.EntityView.EcheanceARembourser.Id.IsEqual(Guid.Empty))
            {
                if (!e.CurrentValue.HasValue)
                {
                    e.EntityView.MontantFraisRembourse = 0;
                }
            }
        }

        /// <summary>
        /// Au changement du montant de l'assurance remboursée, remise à zéro si le montant est vide
        /// </summary>
        private static void MontantAssuranceRembourseProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> e)
        {
            // Only while an echeance is selected, a null insurance amount becomes 0. The
            // re-entrant call sees 0, which has a value, and stops. This keeps MontantTotalReel
            // and EcartAssurance from turning null when the field is cleared.
            if (!e.EntityView.EcheanceARembourser.Id.IsEqual(Guid.Empty))
            {
                if (!e.CurrentValue.HasValue)
                {
                    e.EntityView.MontantAssuranceRembourse = 0;
                }
            }
        }

        /// <summary>
        /// Au changement du montant des intérêts remboursés, remise à zéro si le montant est vide
        /// </summary>
        private static void MontantInteretRembourseProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> e)
        {
            // While an echeance is selected, clearing the interest field stores 0 instead of null.
            // The nested Changed call triggered by that assignment sees a value and returns
            // without further change.
            if (!e.EntityView.EcheanceARembourser.Id.IsEqual(Guid.Empty))
            {
                if (!e.CurrentValue.HasValue)
                {
                    e.EntityView.MontantInteretRembourse = 0;
                }
            }
        }

        /// <summary>
        /// Au changement du montant du capital remboursé
        /// </summary>
        private static void MontantCapitalRembourseProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView, decimal?> e)
        {
            // With an echeance selected, a null repaid capital is replaced by 0. This keeps
            // EcartCapital a number, so clearing the field after an exact match shows the full
            // scheduled capital as the gap. For example, 1000.00 scheduled and a cleared field
            // give 1000.00 rather than null.
            if (!e.EntityView.EcheanceARembourser.Id.IsEqual(Guid.Empty))
            {
                if (!e.CurrentValue.HasValue)
                {
                    e.EntityView.MontantCapitalRembourse = 0;
                }
            }
        }

        #endregion
    }
}
