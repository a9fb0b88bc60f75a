/*
 * Adds a visa tooltip and an accounting-entry context to the loan consultation view, then defines
 * a view over one row of a schedule detail and a view over a start/end date pair. The detail row
 * view exposes its amounts as typed properties that read and write through descriptor fields with
 * GetValue/SetValue, and registers most of those amounts with the monetary helper once per type in
 * its static constructor. From the row Id and the parent view's EstEmpruntAjustable flag it
 * decides whether the row and its remaining-due cell are editable. It also picks a red or black
 * brush per amount. DependOn attributes name the stored property each computed property reads.
 */
using System;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    public partial class EmpruntConsultationVisuelView : EntityViewBase<EmpruntConsultationVisuel>, IGedInterop
    {

        #region proprietes dependantes

        #region VisaEmpruntToolTip

        /// <summary>
        /// Only VisaTypePose is named as a dependency, though the text below also reads the
        /// collaborator names and dates.
        /// </summary>
        [DependOn("VisaTypePose")]
        public string VisaEmpruntToolTip
        {
            get
            {

                // Aucun and any value not listed give null, so no tooltip text is produced. Pose
                // fills the "VisaPose" resource with {0} as the posing collaborator and {1} as the
                // posing date. Retrait fills "VisaRetrait" with {0} and {1} as the withdrawal
                // collaborator and date, then {2} and {3} as the posing ones. Each date is turned
                // into text by ToString() before Format sees it, so it takes the current culture's
                // default pattern, not a pattern from the resource.
                switch (VisaTypePose)
                {
                    case EnumTypeVisa.Aucun:
                        return null;
                    case EnumTypeVisa.Pose:
                        return string.Format(CultureInfo.CurrentCulture,
                                     ConsultationEmpruntModule.GetResource("VisaPose")
                                     , VisaCollaborateurPose
                                     , VisaDatePose.ToString());
                    case EnumTypeVisa.Retrait:
                        return string.Format(CultureInfo.CurrentCulture,
                                     ConsultationEmpruntModule.GetResource("VisaRetrait"),
                                     VisaCollaborateurRetrait, VisaDateRetrait.ToString(), VisaCollaborateurPose, VisaDatePose.ToString());
                    default:
                        return null;
                };
            }
        }

        #endregion VisaEmpruntToolTip
        #endregion proprietes dependantes

        #region propriete ContexteEntreeCompta
        /// <summary>
        /// Contexte lié aux saisies comptables
        /// </summary>
        public EntreeComptaUIContext ContexteEntreeCompta
        {
            get
            {
                // Stored and read back through the view's property store.
                return GetValue(ContexteEntreeComptaProperty);
            }
            set
            {
                SetValue(ContexteEntreeComptaProperty, value);
            }
        }
        #endregion propriete ContexteEntreeCompta

    }


    #region DetailEcheanceConsultation
    /// <summary>
    /// View over one line of a loan schedule detail, shown under a parent
    /// EmpruntConsultationVisuelView, whose Id selects the editing rules and the red highlight
    /// below.
    /// </summary>
    public class DetailEcheanceConsultationVisuelView : EntityViewBase<DetailEcheanceConsultationVisuel>
    {
        #region instances

        /// <summary>
        /// Static descriptor tying the entity type to this view type. It is created once and shared
        /// by every row view.
        /// </summary>
        public static readonly EntityInstanceProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>
                DetailEcheanceConsultationVisuelViewInstance
                = new EntityInstanceProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>();

        #endregion instances

        #region proprietes

        /// <summary>
        /// Each descriptor is created once per type and is keyed by the member name given to its
        /// constructor. The typed properties below go through these descriptors with GetValue and
        /// SetValue.
        /// </summary>
        public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Int32>
                IdProperty
                = new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Int32>("Id");

        public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, String>
                        LibelleProperty
                        = new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, String>("Libelle");

        public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>
                                MontantTotalProperty
                                = new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>("MontantTotal");

        public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>
                                MontantCapitalProperty
                                = new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>("MontantCapital");

        public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>
                                MontantInteretsProperty
                                = new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>("MontantInterets");

        public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>
                                MontantInteretsCapitalisesProperty
                                = new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>("MontantInteretsCapitalises");

        public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>
                                MontantAssurancesProperty
                                = new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>("MontantAssurances");

        public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>
                                MontantAutresFraisProperty
                                = new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal>("MontantAutresFrais");


		/// <summary>
		/// RestantDu is the only amount declared as Nullable&lt;decimal&gt;. A row can therefore
		/// have no remaining-due value, which DetermineEcartBrush shows in black.
		/// </summary>
		public static readonly EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Nullable<Decimal>>
			RestantDuProperty
			= new EntityValueProperty<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Nullable<Decimal>>("RestantDu");

        /// <summary>
        /// Id correspond au Code de la colonne de l'echeancier
        /// </summary>
		public int Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}

		public string Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}

		public decimal MontantTotal
		{
			get
			{
				return this.GetValue(MontantTotalProperty);
			}
			set
			{
				this.SetValue(MontantTotalProperty, value);
			}
		}

		public decimal MontantCapital
		{
			get
			{
				return this.GetValue(MontantCapitalProperty);
			}
			set
			{
				this.SetValue(MontantCapitalProperty, value);
			}
		}


		public decimal MontantInterets
		{
			get
			{
				return this.GetValue(MontantInteretsProperty);
			}
			set
			{
				this.SetValue(MontantInteretsProperty, value);
			}
		}

		public decimal MontantInteretsCapitalises
		{
			get
			{
				return this.GetValue(MontantInteretsCapitalisesProperty);
			}
			set
			{
				this.SetValue(MontantInteretsCapitalisesProperty, value);
			}
		}

		public decimal MontantAssurances
		{
			get
			{
				return this.GetValue(MontantAssurancesProperty);
			}
			set
			{
				this.SetValue(MontantAssurancesProperty, value);
			}
		}

        public decimal MontantAutresFrais
		{
			get
			{
				return this.GetValue(MontantAutresFraisProperty);
			}
			set
			{
				this.SetValue(MontantAutresFraisProperty, value);
			}
		}

        /// <summary>
        /// Being the only nullable amount, this is the one value that can reach the HasValue-false
        /// branch of DetermineEcartBrush.
        /// </summary>
        public Nullable<decimal> RestantDu
		{
			get
			{
				return this.GetValue(RestantDuProperty);
			}
			set
			{
				this.SetValue(RestantDuProperty, value);
			}
		}
        #endregion proprietes
        #region mises en forme
        /// <summary>
        /// Runs once, before the type is first used. Static field initializers run before this
        /// body, so every descriptor passed here is already created. Six amounts are registered as
        /// Montant, and MontantInteretsCapitalisesProperty is the one amount descriptor not passed.
        /// </summary>
        static DetailEcheanceConsultationVisuelView()
        {

            #region ajout enveloppe montant

            // Les montants sont de type Montant
			ComptaViewHelper.Montant.ParametrerPropertyMontant<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>(MontantAssurancesProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>(MontantAutresFraisProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>(MontantCapitalProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>(MontantInteretsProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>(MontantTotalProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>(RestantDuProperty);
            #endregion
        }

        #endregion

        /// <summary>
        /// Détermine l'accessibilité de ligne détail échéancier
        /// par rapport au champ estLinAjustable de l'emprunt (true-> 2, false-> 1)
        /// </summary>
        public RightType AccessibiliteLigneDetailEcheance
        {
            get
            {
                // The `as` cast yields null when ParentView is not an
                // EmpruntConsultationVisuelView, and reading EstEmpruntAjustable then throws
                // NullReferenceException. The row must therefore sit under a loan consultation
                // view. For an adjustable loan, Id 1 gives Update and Ids 0 and 2 give ReadOnly.
                // For a loan that is not adjustable, every row is ReadOnly.
                if ((ParentView as EmpruntConsultationVisuelView).EstEmpruntAjustable)
                {
                    if (this.Id == 0 || this.Id == 2)
                    {
                        return RightType.ReadOnly;
                    }
                    else
                    {
                        return RightType.Update;
                    }
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }


        /// <summary>
        /// Same parent requirement as the row rule, with the ids swapped. On an adjustable loan the
        /// row with Id 0 has an editable remaining-due cell but a read-only line. Id 1 has an
        /// editable line but a read-only remaining-due cell. Id 2 allows no editing through either
        /// property.
        /// </summary>
        public RightType AccessibiliteKRestantDuDetailEcheance
        {
            get
            {
                if ((ParentView as EmpruntConsultationVisuelView).EstEmpruntAjustable)
                {
                    if (this.Id == 1 || this.Id == 2)
                    {
                        return RightType.ReadOnly;
                    }
                    else
                    {
                        return RightType.Update;
                    }
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }


        #region Couleurs des montants

        /// <summary>
        /// Détermine la couleur en fonction du montant (Rouge si Id = 2 et montant != 0 sinon noir)
        /// </summary>
        /// <param name="montant">Montant (Capital, Interets...)</param>
        private SolidColorBrush DetermineEcartBrush(Nullable<Decimal> montant)
        {
            if (montant.HasValue)
            {
                // The lifted comparison with 0 only runs once HasValue is true, so it compares the
                // actual amount.
                if (this.Id == 2 && montant != 0)
                {
                    return Brushes.Red;
                }
                else
                {
                    return Brushes.Black;
                }

            }
            else
            {
                return Brushes.Black;
            }
        }

        /// <summary>
        /// The decimal amount converts implicitly to Nullable&lt;decimal&gt; with a value, so for
        /// this property and the next four only the Id and zero tests decide the colour.
        /// </summary>
        [DependOn("MontantAutresFrais")]
        public SolidColorBrush DetailEcheanceMontantAutresFraisEcartBrush
        {
            get
            {
                return DetermineEcartBrush(this.MontantAutresFrais);
            }
        }
        [DependOn("MontantAssurances")]
        public SolidColorBrush DetailEcheanceMontantAssurancesEcartBrush
        {
            get
            {
                return DetermineEcartBrush(this.MontantAssurances);
            }
        }
        [DependOn("MontantInterets")]
        public SolidColorBrush DetailEcheanceMontantInteretsEcartBrush
        {
            get
            {
                return DetermineEcartBrush(this.MontantInterets);
            }
        }
        [DependOn("MontantCapital")]
        public SolidColorBrush DetailEcheanceMontantCapitalEcartBrush
        {
            get
            {
                return DetermineEcartBrush(this.MontantCapital);
            }
        }
        [DependOn("MontantTotal")]
        public SolidColorBrush DetailEcheanceMontantTotalEcartBrush
        {
            get
            {
                return DetermineEcartBrush(this.MontantTotal);
            }
        }
        [DependOn("RestantDu")]
        public SolidColorBrush DetailEcheanceRestantDuEcartBrush
        {
            get
            {
                // RestantDu may be null, which yields Black whatever the Id.
                return (DetermineEcartBrush(this.RestantDu));
            }
        }
        #endregion
    }
    #endregion

    #region IntervalDateView
    /// <summary>
    /// Interval date de début fin
    /// </summary>
	public class IntervalDateView : EntityViewBase<IntervalDate>
	{

		/// <summary>
		/// These date descriptors use ViewValueProperty, while the detail row above uses
		/// EntityValueProperty. Like the others, they are keyed by member name.
		/// </summary>
		public static readonly ViewValueProperty<IntervalDate, IntervalDateView, System.DateTime> DateDebutProperty =
			new ViewValueProperty<IntervalDate, IntervalDateView, System.DateTime>("DateDebut");

		public static readonly ViewValueProperty<IntervalDate, IntervalDateView, System.DateTime> DateFinProperty =
			new ViewValueProperty<IntervalDate, IntervalDateView, System.DateTime>("DateFin");



		/// <summary>
		/// No ordering between DateDebut and DateFin is checked in either setter, so any pair of
		/// values is stored as given.
		/// </summary>
		public System.DateTime DateDebut
		{
			get { return this.GetValue(DateDebutProperty); }
			set { this.SetValue(DateDebutProperty, value); }
		}

		public System.DateTime DateFin
		{
			get { return this.GetValue(DateFinProperty); }
			set { this.SetValue(DateFinProperty, value); }
		}
	}
    #endregion
}
