using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
namespace Lanlavik.Compta.ComptaGenerale.Editions.Balances
{
	///<summary >
	///	Critère d'édition de la balance
	///</summary >
	public class CriteresEditionBalanceView : CriteresEditionBaseView<CriteresEditionBalance>
	{
		/// <summary>
		///		Validation spécifique de la balance
		/// </summary>
		/// <param name="cultureInfo">Culture</param>
		protected override bool ValidateInternal(System.Globalization.CultureInfo cultureInfo)
		{
			if (MontantsCumulDCMini != null)
			{
				if (MontantsCumulDCMaxi != null)
				{
					if (MontantsCumulDCMini.Value > MontantsCumulDCMaxi.Value)
					{
						var criteresBalance = Entity;
						CheckBusinessError(() => criteresBalance.MontantsCumulDCMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.ErreurValeurMinSuperieurAMax", ApplicationResources.Instance.GetString("ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.CumulDC"));
					}
				}
			}

			if (MontantsEcartMini != null)
			{
				if (MontantsEcartMaxi != null)
				{
					if (MontantsEcartMini.Value > MontantsEcartMaxi.Value)
					{
						var criteresBalance = Entity;
						CheckBusinessError(() => criteresBalance.MontantsEcartMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.ErreurValeurMinSuperieurAMax", ApplicationResources.Instance.GetString("ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.EcartSolde"));
					}
				}
			}

			if (MontantsSoldeDCMini != null)
			{
				if (MontantsSoldeDCMaxi != null)
				{
					if (MontantsSoldeDCMini.Value > MontantsSoldeDCMaxi.Value)
					{
						var criteresBalance = Entity;
						CheckBusinessError(() => criteresBalance.MontantsSoldeDCMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.ErreurValeurMinSuperieurAMax", ApplicationResources.Instance.GetString("ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.SoldeDC"));
					}
				}
			}

			if (VariationsPP1PourcMini != null)
			{
				if (VariationsPP1PourcMaxi != null)
				{
					if (VariationsPP1PourcMini.Value > VariationsPP1PourcMaxi.Value)
					{
						var criteresBalance = Entity;
						CheckBusinessError(() => criteresBalance.VariationsPP1PourcMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.ErreurValeurMinSuperieurAMax", ApplicationResources.Instance.GetString("ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.VariationPourcentage"));
					}
				}
			}

			if (VariationsPP1ValeurMini != null)
			{
				if (VariationsPP1ValeurMaxi != null)
				{
					if (VariationsPP1ValeurMini.Value > VariationsPP1ValeurMaxi.Value)
					{
						var criteresBalance = Entity;
						CheckBusinessError(() => criteresBalance.VariationsPP1ValeurMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.ErreurValeurMinSuperieurAMax", ApplicationResources.Instance.GetString("ComptaGenerale.Editions.Balances.CriteresAvancesEditionBalanceUIControl.VariationValeur"));
					}
				}
			}

			return base.ValidateInternal(cultureInfo);
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CriteresEditionBalance, CriteresEditionBalanceView> CriteresEditionBalanceViewInstance = new EntityInstanceProperty<CriteresEditionBalance, CriteresEditionBalanceView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionPosition> PositionProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionPosition>("Position");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CriteresEditionPosition Position
		{
			get
			{
				return this.GetValue<CriteresEditionPosition>(PositionProperty);
			}
			set
			{
				this.SetValue<CriteresEditionPosition>(PositionProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionVisa> VisaProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionVisa>("Visa");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CriteresEditionVisa Visa
		{
			get
			{
				return this.GetValue<CriteresEditionVisa>(VisaProperty);
			}
			set
			{
				this.SetValue<CriteresEditionVisa>(VisaProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionSolde> SoldeProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionSolde>("Solde");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CriteresEditionSolde Solde
		{
			get
			{
				return this.GetValue<CriteresEditionSolde>(SoldeProperty);
			}
			set
			{
				this.SetValue<CriteresEditionSolde>(SoldeProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionMouvementes> MouvementsProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionMouvementes>("Mouvements");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CriteresEditionMouvementes Mouvements
		{
			get
			{
				return this.GetValue<CriteresEditionMouvementes>(MouvementsProperty);
			}
			set
			{
				this.SetValue<CriteresEditionMouvementes>(MouvementsProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> MontantsSoldeDCMiniProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("MontantsSoldeDCMini");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantsSoldeDCMini
		{
			get
			{
				return this.GetValue<decimal?>(MontantsSoldeDCMiniProperty);
			}
			set
			{
				this.SetValue<decimal?>(MontantsSoldeDCMiniProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> MontantsSoldeDCMaxiProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("MontantsSoldeDCMaxi");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantsSoldeDCMaxi
		{
			get
			{
				return this.GetValue<decimal?>(MontantsSoldeDCMaxiProperty);
			}
			set
			{
				this.SetValue<decimal?>(MontantsSoldeDCMaxiProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> MontantsCumulDCMiniProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("MontantsCumulDCMini");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantsCumulDCMini
		{
			get
			{
				return this.GetValue<decimal?>(MontantsCumulDCMiniProperty);
			}
			set
			{
				this.SetValue<decimal?>(MontantsCumulDCMiniProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> MontantsCumulDCMaxiProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("MontantsCumulDCMaxi");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantsCumulDCMaxi
		{
			get
			{
				return this.GetValue<decimal?>(MontantsCumulDCMaxiProperty);
			}
			set
			{
				this.SetValue<decimal?>(MontantsCumulDCMaxiProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> MontantsEcartMiniProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("MontantsEcartMini");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantsEcartMini
		{
			get
			{
				return this.GetValue<decimal?>(MontantsEcartMiniProperty);
			}
			set
			{
				this.SetValue<decimal?>(MontantsEcartMiniProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> MontantsEcartMaxiProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("MontantsEcartMaxi");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantsEcartMaxi
		{
			get
			{
				return this.GetValue<decimal?>(MontantsEcartMaxiProperty);
			}
			set
			{
				this.SetValue<decimal?>(MontantsEcartMaxiProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> VariationsPP1PourcMiniProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("VariationsPP1PourcMini");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? VariationsPP1PourcMini
		{
			get
			{
				return this.GetValue<decimal?>(VariationsPP1PourcMiniProperty);
			}
			set
			{
				this.SetValue<decimal?>(VariationsPP1PourcMiniProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> VariationsPP1PourcMaxiProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("VariationsPP1PourcMaxi");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? VariationsPP1PourcMaxi
		{
			get
			{
				return this.GetValue<decimal?>(VariationsPP1PourcMaxiProperty);
			}
			set
			{
				this.SetValue<decimal?>(VariationsPP1PourcMaxiProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> VariationsPP1ValeurMiniProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("VariationsPP1ValeurMini");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? VariationsPP1ValeurMini
		{
			get
			{
				return this.GetValue<decimal?>(VariationsPP1ValeurMiniProperty);
			}
			set
			{
				this.SetValue<decimal?>(VariationsPP1ValeurMiniProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?> VariationsPP1ValeurMaxiProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, decimal?>("VariationsPP1ValeurMaxi");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? VariationsPP1ValeurMaxi
		{
			get
			{
				return this.GetValue<decimal?>(VariationsPP1ValeurMaxiProperty);
			}
			set
			{
				this.SetValue<decimal?>(VariationsPP1ValeurMaxiProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, bool?> ComptesAuxiliairesDetaillesProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, bool?>("ComptesAuxiliairesDetailles");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ComptesAuxiliairesDetailles
		{
			get
			{
				return this.GetValue<bool?>(ComptesAuxiliairesDetaillesProperty);
			}
			set
			{
				this.SetValue<bool?>(ComptesAuxiliairesDetaillesProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, bool?> ANouveauxExclusProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, bool?>("ANouveauxExclus");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ANouveauxExclus
		{
			get
			{
				return this.GetValue<bool?>(ANouveauxExclusProperty);
			}
			set
			{
				this.SetValue<bool?>(ANouveauxExclusProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, bool?> ProratisationDesVariationsProperty = new EntityValueProperty<CriteresEditionBalance, CriteresEditionBalanceView, bool?>("ProratisationDesVariations");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ProratisationDesVariations
		{
			get
			{
				return this.GetValue<bool?>(ProratisationDesVariationsProperty);
			}
			set
			{
				this.SetValue<bool?>(ProratisationDesVariationsProperty, value);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView> CriteresEditionsSelectionCptProperty = new EntityReferenceProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView>("CriteresEditionsSelectionCpt");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CriteresEditionSelectionComptesView CriteresEditionsSelectionCpt
		{
			get
			{
				return this.GetValue<CriteresEditionSelectionComptesView>(CriteresEditionsSelectionCptProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionSelectionIntervallesComptes, CriteresEditionSelectionIntervallesComptesView> CriteresEditionSelectionIntervallesCptProperty = new EntityReferenceProperty<CriteresEditionBalance, CriteresEditionBalanceView, CriteresEditionSelectionIntervallesComptes, CriteresEditionSelectionIntervallesComptesView>("CriteresEditionSelectionIntervallesCpt");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CriteresEditionSelectionIntervallesComptesView CriteresEditionSelectionIntervallesCpt
		{
			get
			{
				return this.GetValue<CriteresEditionSelectionIntervallesComptesView>(CriteresEditionSelectionIntervallesCptProperty);
			}
		}
	}
}
