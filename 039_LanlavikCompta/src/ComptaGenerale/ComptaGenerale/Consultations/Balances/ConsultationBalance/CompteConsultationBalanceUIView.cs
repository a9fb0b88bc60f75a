using System;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using EntitesVisa = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
	public class CompteConsultationBalanceUIView : Lanlavik.Windows.Data.EntityViewBase<CompteConsultationBalanceUI>, ICompteConsultationBalanceUI
	{
		#region Membres publics
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa> EtatVisaClientProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>("EtatVisaClient");

        /// <summary>
        /// Indique l'état visa client sur le compte et la période sélectionnée
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa EtatVisaClient
        {
            get { return this.GetValue(EtatVisaClientProperty); }
            set { this.SetValue(EtatVisaClientProperty, value); }
        }

		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa> EtatVisaCollaProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>("EtatVisaColla");

        /// <summary>
        /// Indique l'état visa collaborateur sur le compte et la période sélectionnée
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa EtatVisaColla
        {
            get { return this.GetValue(EtatVisaCollaProperty); }
            set { this.SetValue(EtatVisaCollaProperty, value); }
        }

		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa> EtatSupervisaProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>("EtatSupervisa");

        /// <summary>
        /// Indique l'état visa superviseur sur le compte et la période sélectionnée
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa EtatSupervisa
        {
            get { return this.GetValue(EtatSupervisaProperty); }
            set { this.SetValue(EtatSupervisaProperty, value); }
        }

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, Lanlavik.Rights.RightType> CompteCodeRightTypeProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, Lanlavik.Rights.RightType>("CompteCodeRightType");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> ANCreditPTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("ANCreditPTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> ANDebitPTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("ANDebitPTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> ANSoldeTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("ANSoldeTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulCreditTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulCreditTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulDebitTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulDebitTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeCreditPTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeCreditPTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeDebitTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeDebitTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> MvtsCreditTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("MvtsCreditTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> MvtsDebitTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("MvtsDebitTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulCreditFiscalTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulCreditFiscalTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulDebitFiscalTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulDebitFiscalTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeFiscalTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeFiscalTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulCreditGestionTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulCreditGestionTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulDebitGestionTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulDebitGestionTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeGestionTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeGestionTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> EcartFiscalGestionTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("EcartFiscalGestionTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldePTotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldePTotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulCreditPPlus1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulCreditPPlus1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulDebitPPlus1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulDebitPPlus1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeCreditPPlus1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeCreditPPlus1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeDebitPPlus1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeDebitPPlus1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldePPlus1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldePPlus1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulCreditPMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulCreditPMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> CumulDebitPMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("CumulDebitPMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeCreditPMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeCreditPMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeDebitPMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeDebitPMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldePMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldePMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeFiscalPMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeFiscalPMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldeGestionPMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldeGestionPMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> EcartFiscalGestionPMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("EcartFiscalGestionPMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldePMoins2TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldePMoins2TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldePMoins3TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldePMoins3TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldePMoins4TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldePMoins4TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> SoldePMoins5TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("SoldePMoins5TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> Quantite1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("Quantite1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> Quantite2TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("Quantite2TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> VarPPlus1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("VarPPlus1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> VarPPMoins1TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("VarPPMoins1TotalGen");
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CompteConsultationBalanceUI>.ViewValueProperty<CompteConsultationBalanceUIView, System.Nullable<decimal>> VarPMoins1PMoins2TotalGenProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUIView, System.Nullable<decimal>>("VarPMoins1PMoins2TotalGen");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView> CompteConsultationBalanceUIViewInstance = new EntityInstanceProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, Guid> CompteIdProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, Guid>("CompteId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, Guid> CompteExerciceIdProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, Guid>("CompteExerciceId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string> CompteTriProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string>("CompteTri");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string> CompteCodeAlphaProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string>("CompteCodeAlpha");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, TypeCompte> CompteTypeProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, TypeCompte>("CompteType");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string> CompteCentralisateurProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string>("CompteCentralisateur");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string> CompteLibelleProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string>("CompteLibelle");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string> CompteCodeProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string>("CompteCode");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string> CompteUnite1Property = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string>("CompteUnite1");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string> CompteUnite2Property = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, string>("CompteUnite2");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, TypeSoldeAttendu> TypeSoldeAttenduIdProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, TypeSoldeAttendu>("TypeSoldeAttenduId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> SoldePMoins2Property = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("SoldePMoins2");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> SoldePMoins3Property = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("SoldePMoins3");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> SoldePMoins4Property = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("SoldePMoins4");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, bool?> EstLigneSousTotalProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, bool?>("EstLigneSousTotal");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> SoldePMoins5Property = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("SoldePMoins5");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CommentairesCompteUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.CommentairesCompteUIView> CommentairesCompteProperty = new EntityReferenceProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CommentairesCompteUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.CommentairesCompteUIView>("CommentairesCompte");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, Guid> KeyProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, Guid>("Key");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, bool?> PossedeDocumentAssocieProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, bool?>("PossedeDocumentAssocie");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, bool?> EstVisibleFiltreSecondaireProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, bool?>("EstVisibleFiltreSecondaire");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, EntitesVisa.CptPerioVisa, CptPerioVisaView> ListeCptPerioVisaProperty = new EntityListProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, EntitesVisa.CptPerioVisa, CptPerioVisaView>("ListeCptPerioVisa");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, EntitesVisa.CptPerioVisaStreaming, CptPerioVisaStreamingView> CptPerioVisaStreamingsProperty = new EntityListProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, EntitesVisa.CptPerioVisaStreaming, CptPerioVisaStreamingView>("CptPerioVisaStreamings");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PANCreditProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PANCredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PANDebitProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PANDebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMvtsCreditProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMvtsCredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMvtsDebitProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMvtsDebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PCumulCreditProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PCumulCredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PCumulDebitProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PCumulDebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PSoldeCreditProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PSoldeCredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PSoldeDebitProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PSoldeDebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PQuantite1Property = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PQuantite1");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PQuantite2Property = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PQuantite2");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PCumulCreditFiscalProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PCumulCreditFiscal");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PCumulDebitFiscalProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PCumulDebitFiscal");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PCumulCreditGestionProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PCumulCreditGestion");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PCumulDebitGestionProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PCumulDebitGestion");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, int?> PNbMvtsProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, int?>("PNbMvts");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, int?> PNbMvtsHorsANProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, int?>("PNbMvtsHorsAN");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PSoldeProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PSolde");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1CumulCreditProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1CumulCredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1CumulDebitProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1CumulDebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1SoldeCreditProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1SoldeCredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1SoldeDebitProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1SoldeDebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1CumulCreditFiscalProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1CumulCreditFiscal");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1CumulDebitFiscalProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1CumulDebitFiscal");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1CumulCreditGestionProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1CumulCreditGestion");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1CumulDebitGestionProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1CumulDebitGestion");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PPlus1SoldeProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PPlus1Solde");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1CumulCreditProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1CumulCredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1CumulDebitProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1CumulDebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1SoldeCreditProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1SoldeCredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1SoldeDebitProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1SoldeDebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1CumulCreditFiscalProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1CumulCreditFiscal");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1CumulDebitFiscalProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1CumulDebitFiscal");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1CumulCreditGestionProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1CumulCreditGestion");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1CumulDebitGestionProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1CumulDebitGestion");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, int?> PMoins1NbMvtsProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, int?>("PMoins1NbMvts");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, int?> PMoins1NbMvtsHorsANProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, int?>("PMoins1NbMvtsHorsAN");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?> PMoins1SoldeProperty = new EntityValueProperty<CompteConsultationBalanceUI, CompteConsultationBalanceUIView, decimal?>("PMoins1Solde");
		#endregion

		#region Membres privés

		#region Constructeur(s)

		static CompteConsultationBalanceUIView()
		{
			Numerique.ParametrerPropertyQuantite<CompteConsultationBalanceUI, CompteConsultationBalanceUIView>(PQuantite1Property);
			Numerique.ParametrerPropertyQuantite<CompteConsultationBalanceUI, CompteConsultationBalanceUIView>(PQuantite2Property);
		}

		public CompteConsultationBalanceUIView()
		{
			CompteConsultationBalanceUIViewInstance.Initialized += this.CompteConsultationBalanceUIViewInstance_Initialized;
		}

		private void CompteConsultationBalanceUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<CompteConsultationBalanceUI, CompteConsultationBalanceUIView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}
			this.ActualiserVisa();
		}
		#endregion

		#region Propriétés

		/// <summary>
        /// Recupérer la valeur de la variation en P+1 et en P
        /// </summary>
		public decimal? VariationPPlus1PValeur
		{
			get
			{
				return ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(PPlus1Solde, PSolde, TypeSoldeAttenduId);
			}
		}

		/// <summary>
        /// Recupérer le pourcentage de la variation en P+1 et en P
        /// </summary>
		public decimal? VariationPPlus1PPourcentage
		{
			get
			{
				return ConsultationBalanceRules.CalculerPourcentageVariationEntre2Periodes(PPlus1Solde, PSolde, TypeSoldeAttenduId);
			}
		}

        /// <summary>
        /// Recupérer la valeur de la variation en P et en P-1
        /// </summary>
		public decimal? VariationPPMoins1Valeur
		{
			get
			{
				return ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(PSolde, PMoins1Solde, TypeSoldeAttenduId);
			}
		}

		/// <summary>
        /// Recupérer le pourcentage de la variation en P et en P-1
        /// </summary>
		public decimal? VariationPPMoins1Pourcentage
		{
			get
			{
				return ConsultationBalanceRules.CalculerPourcentageVariationEntre2Periodes(PSolde, PMoins1Solde, TypeSoldeAttenduId);
			}
		}

        /// <summary>
        /// Recupérer la valeur de la variation en P-1 et en P-2
        /// </summary>
		public decimal? VariationPMoins1PMoins2Valeur
		{
			get
			{
				return ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(PMoins1Solde, SoldePMoins2, TypeSoldeAttenduId);
			}
		}

		/// <summary>
        /// Recupérer le pourcentage de la variation en P-1 et en P-2
        /// </summary>
		public decimal? VariationPMoins1PMoins2Pourcentage
		{
			get
			{
				return ConsultationBalanceRules.CalculerPourcentageVariationEntre2Periodes(PMoins1Solde, SoldePMoins2, TypeSoldeAttenduId);
			}
		}

		public void ActualiserVisa()
		{
			if (Entity.ListeCptPerioVisa != null)
			{
				VisaClient = Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(TypeVisa.VisaClient));
				VisaColla1 = Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(TypeVisa.Visa1));
				Supervisa = Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(TypeVisa.VisaSuperviseur));
				if (VisaClient != null)
				{
					EtatVisaClient = VisaClient.EtatVisa;
				}
				else
				{
					VisaClient = new EntitesVisa.CptPerioVisa();
					VisaClient.TypeVisa = TypeVisa.VisaClient;
					VisaClient.EtatVisa = EtatVisa.NonVise;
				}
				if (VisaColla1 != null)
				{
					EtatVisaColla = VisaColla1.EtatVisa;
				}
				else
				{
					VisaColla1 = new EntitesVisa.CptPerioVisa();
					VisaColla1.TypeVisa = TypeVisa.Visa1;
					VisaColla1.EtatVisa = EtatVisa.NonVise;
				}
				if (Supervisa != null)
				{
					EtatSupervisa = Supervisa.EtatVisa;
					CommentairesCompte.Entity.EtatVisaSuperviseur = Supervisa.EtatVisa;
					if (!CommentairesCompte.IsEditing)
					{
						CommentairesCompte.Refresh();
					}
				}
				else
				{
					Supervisa = new EntitesVisa.CptPerioVisa();
					Supervisa.TypeVisa = TypeVisa.VisaSuperviseur;
					Supervisa.EtatVisa = EtatVisa.NonVise;

				}
			}
		}

		public EntitesVisa.CptPerioVisa VisaClient { get; set; }
		public EntitesVisa.CptPerioVisa VisaColla1 { get; set; }
		public EntitesVisa.CptPerioVisa Supervisa { get; set; }

		[DependOn("EtatVisaClient")]
		public String IconeVisaClient
		{
			get
			{
				if (EtatVisaClient.Equals(EtatVisa.Vise))
				{
					return "IconeViserCompte";
				}
				else if (EtatVisaClient.Equals(EtatVisa.Devise) && (Module as IConsultationBalanceModule).DistinguerCptDevise)
				{
					return "IconeDeviser";
				}
				else
				{
					return String.Empty;
				}
			}
		}

		[DependOn("EtatVisaColla")]
		public String IconeVisaCollaborateur
		{
			get
			{
				if (EtatVisaColla.Equals(EtatVisa.Vise))
				{
					return "IconeViserCompte";
				}
				else if (EtatVisaColla.Equals(EtatVisa.Devise) && (Module as IConsultationBalanceModule).DistinguerCptDevise)
				{
					return "IconeDeviser";
				}
				else
				{
					return String.Empty;
				}
			}
		}

		[DependOn("EtatSupervisa")]
		public String IconeSupervisa
		{
			get
			{
				if (EtatSupervisa.Equals(EtatVisa.Vise))
				{
					return "IconeSuperviserCompte";
				}
				else
				{
					return String.Empty;
				}
			}
		}

		[DependOn("EtatVisaClient")]
		public String CodeUtilVisaClient
		{
			get
			{
				if (EtatVisaClient.Equals(EtatVisa.Vise) || EtatVisaClient.Equals(EtatVisa.Devise))
				{
					return VisaClient.UtilisateurPoseVisa;
				}
				else
				{
					return string.Empty;
				}
			}
		}


		[DependOn("EtatVisaColla")]
		public String CodeUtilVisaColla
		{
			get
			{
				if (EtatVisaColla.Equals(EtatVisa.Vise) || EtatVisaColla.Equals(EtatVisa.Devise))
				{
					return VisaColla1.UtilisateurPoseVisa;
				}
				else
				{
					return string.Empty;
				}
			}
		}


		[DependOn("EtatSupervisa")]
		public String CodeUtilSupervisa
		{
			get
			{
				if (EtatSupervisa.Equals(EtatVisa.Vise) || EtatSupervisa.Equals(EtatVisa.Devise))
				{
					return Supervisa.UtilisateurPoseVisa;
				}
				else
				{
					return string.Empty;
				}
			}
		}


		[DependOn("EtatVisaClient")]
		[DependOn("EtatSupervisa")]
		public String InfobulleVisaClient
		{
			get
			{
				Boolean droitSupervisa = ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise);
				if (VisaClient == null)
				{
					VisaClient = new EntitesVisa.CptPerioVisa();
				}
				if (Supervisa == null)
				{
					Supervisa = new EntitesVisa.CptPerioVisa();
				}
				return RevisionsRules.FormaterInfobulle(VisaClient, Supervisa, droitSupervisa);
			}
		}


		[DependOn("EtatVisaColla")]
		[DependOn("EtatSupervisa")]
		public String InfobulleVisaColla
		{
			get
			{
				Boolean droitSupervisa = ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise);
				if (VisaColla1 == null)
				{
					VisaColla1 = new EntitesVisa.CptPerioVisa();
				}
				if (Supervisa == null)
				{
					Supervisa = new EntitesVisa.CptPerioVisa();
				}
				return RevisionsRules.FormaterInfobulle(VisaColla1, Supervisa, droitSupervisa);
			}
		}

		[DependOn("EtatSupervisa")]
		public Lanlavik.Rights.RightType DroitVsolriTixte
		{
			get
			{
				if (EtatSupervisa.Equals(EtatVisa.Vise))
				{
					return RightType.ReadOnly;
				}
				else
				{
					return RightType.Update;
				}
			}
		}

        /// <summary>
        /// Récupérer l'icône du commentaire 
        ///     - Renvoie l'icone du commentaire s'il existe
        ///     - Sinon Rien
        /// </summary>
        [DependOn("CommentairesCompte.ListeCommentaire.Count")]
        public String IconeCommentaire
        {
            get
            {
                if (this.CommentairesCompte.ListeCommentaire.Count > 0)
                {
                    return "IconeCommentairePlein";
                }
                else
                {
                    return null;
                }
            }
        }

        [DependOn("CommentairesCompte.ListeCommentaire[AnyItems].Commentaire.Libelle")]
        [DependOn("CommentairesCompte.ListeCommentaire[AnyItems].Commentaire.NoOrdre")]
        public String Commentaire
        {
            get
            {
                if (this.CommentairesCompte.ListeCommentaire.Count > 0)
                {
                    Consultations.Views.CompteCommentairePeriodeView commentaire = null;

                    //Comptabilité centrale / site
                    if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.ComptaSite)
                    {
                        //Le premier commentaire visible dans la liste est obligatoire issu de la comptabilité centrale, 
                        //s'il est présent il sera affiché  
                        commentaire = this.CommentairesCompte.ListeCommentaire
                            .Where(i => i.EstVisibleFiltreRevision.GetValueOrDefault(false))
                            .OrderBy(i => i.Commentaire.NoOrdre)
                            .FirstOrDefault();
                    }
                    // Comptabilité client
                    else
                    {
                        //Filtrer les commentaire client  
                        commentaire = this.CommentairesCompte.ListeCommentaire
                            .Where(i => i.Commentaire.EstCommentaireClient.Value && i.EstVisibleFiltreRevision.GetValueOrDefault(false))
                            .OrderBy(i => i.Commentaire.NoOrdre)
                            .FirstOrDefault();
                    }
                    if (commentaire != null)
                    {
                        return commentaire.Commentaire.Libelle;
                    }
                }
                return null;
            }
        }

        public String CommentaireTooltip
        {
            get
            {
                if (this.Commentaire == null)
                {
                    return null;
                }

                if (Lanlavik.Data.RTFHelper.IsRtf(this.Commentaire))
                {
                    using (System.Windows.Forms.RichTextBox richTextBox = new System.Windows.Forms.RichTextBox())
                    {
                        richTextBox.Rtf = this.Commentaire;
                        return richTextBox.Text;
                    }
                }
                else
                {
                    return this.Commentaire;
                }
            }
        }

        [DependOn("PossedeDocumentAssocie")]
        public String IconeDocumentAssocie
        {
            get
            {
                if (PossedeDocumentAssocie.HasValue)
                {
                    if (PossedeDocumentAssocie.Value)
                    {
                        return "IconeAssociation";
                    }
                }
                return null;
            }

        }

        public System.Windows.Media.SolidColorBrush SoldePMoins2Brush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : SoldePMoins2, TypeSoldeAttenduId);
            }
        }
                public System.Windows.Media.SolidColorBrush SoldePMoins3Brush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : SoldePMoins3, TypeSoldeAttenduId);
            }
        }
                public System.Windows.Media.SolidColorBrush SoldePMoins4Brush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : SoldePMoins4, TypeSoldeAttenduId);
            }
        }
                public System.Windows.Media.SolidColorBrush SoldePMoins5Brush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : SoldePMoins5, TypeSoldeAttenduId);
            }
        }
                #region Rights

        public RightType CompteCodeRightType
        {
            get
            {
                if (EstLigneSousTotal.GetValueOrDefault())
                {
                    return RightType.Hidden;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        #endregion

        #region Couleurs
        [DependOn("EstLigneSousTotal")]
        public System.Windows.Media.SolidColorBrush CouleurLigneCaractere
        {
            get
            {
                return EstLigneSousTotal.GetValueOrDefault() ? System.Windows.Media.Brushes.Blue : System.Windows.Media.Brushes.Black;
            }
        }

        [DependOn("EstLigneSousTotal")]
        public System.Windows.Media.SolidColorBrush CouleurLigneFond
        {
            get
            {
                return EstLigneSousTotal.GetValueOrDefault() ? System.Windows.Media.Brushes.LightGray : System.Windows.Media.Brushes.Transparent;
            }
        }

        #endregion

        #region TotalGeneral

        private decimal? ObtenirValeurTotalGen(decimal? valeurPropriete)
        {
            return EstLigneSousTotal.GetValueOrDefault() ? null : valeurPropriete;
        }

        [DependOn("EstLigneSousTotal")]
        [DependOn("PANCredit")]
        public decimal? ANCreditPTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PANCredit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PANDebit")]
        public decimal? ANDebitPTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PANDebit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PANSolde")]
        public decimal? ANSoldeTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PANSolde);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PCumulCredit")]
        public decimal? CumulCreditTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PCumulCredit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PCumulDebit")]
        public decimal? CumulDebitTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PCumulDebit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PSoldeCredit")]
        public decimal? SoldeCreditPTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PSoldeCredit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PSoldeDebit")]
        public decimal? SoldeDebitTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PSoldeDebit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMvtsCredit")]
        public decimal? MvtsCreditTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMvtsCredit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMvtsDebit")]
        public decimal? MvtsDebitTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMvtsDebit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PCumulCreditFiscal")]
        public decimal? CumulCreditFiscalTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PCumulCreditFiscal);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PCumulDebitFiscal")]
        public decimal? CumulDebitFiscalTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PCumulDebitFiscal);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PSoldeFiscal")]
        public decimal? SoldeFiscalTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PSoldeFiscal);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PCumulCreditGestion")]
        public decimal? CumulCreditGestionTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PCumulCreditGestion);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PCumulDebitGestion")]
        public decimal? CumulDebitGestionTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PCumulDebitGestion);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PSoldeGestion")]
        public decimal? SoldeGestionTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PSoldeGestion);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PEcartFiscalGestion")]
        public decimal? EcartFiscalGestionTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PEcartFiscalGestion);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PSolde")]
        public decimal? SoldePTotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PSolde);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PPlus1CumulCredit")]
        public decimal? CumulCreditPPlus1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PPlus1CumulCredit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PPlus1CumulDebit")]
        public decimal? CumulDebitPPlus1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PPlus1CumulDebit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PPlus1SoldeCredit")]
        public decimal? SoldeCreditPPlus1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PPlus1SoldeCredit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PPlus1SoldeDebit")]
        public decimal? SoldeDebitPPlus1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PPlus1SoldeDebit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PPlus1Solde")]
        public decimal? SoldePPlus1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PPlus1Solde);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMoins1CumulCredit")]
        public decimal? CumulCreditPMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMoins1CumulCredit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMoins1CumulDebit")]
        public decimal? CumulDebitPMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMoins1CumulDebit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMoins1SoldeCredit")]
        public decimal? SoldeCreditPMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMoins1SoldeCredit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMoins1SoldeDebit")]
        public decimal? SoldeDebitPMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMoins1SoldeDebit);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMoins1Solde")]
        public decimal? SoldePMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMoins1Solde);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMoins1SoldeFiscal")]
        public decimal? SoldeFiscalPMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMoins1SoldeFiscal);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMoins1SoldeGestion")]
        public decimal? SoldeGestionPMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMoins1SoldeGestion);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PMoins1EcartFiscalGestion")]
        public decimal? EcartFiscalGestionPMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PMoins1EcartFiscalGestion);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("SoldePMoins2")]
        public decimal? SoldePMoins2TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.SoldePMoins2);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("SoldePMoins3")]
        public decimal? SoldePMoins3TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.SoldePMoins3);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("SoldePMoins4")]
        public decimal? SoldePMoins4TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.SoldePMoins4);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("SoldePMoins5")]
        public decimal? SoldePMoins5TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.SoldePMoins5);
            }
        }
                [DependOn("EstLigneSousTotal")]
        [DependOn("PQuantite1")]
        public decimal? Quantite1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PQuantite1);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("PQuantite2")]
        public decimal? Quantite2TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.PQuantite2);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("VariationPPlus1PValeur")]
        public decimal? VarPPlus1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.VariationPPlus1PValeur);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("VariationPPMoins1Valeur")]
        public decimal? VarPPMoins1TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.VariationPPMoins1Valeur);
            }
        }
        [DependOn("EstLigneSousTotal")]
        [DependOn("VariationPMoins1PMoins2Valeur")]
        public decimal? VarPMoins1PMoins2TotalGen
        {
            get
            {
                return this.ObtenirValeurTotalGen(this.VariationPMoins1PMoins2Valeur);
            }
        }
        #endregion

        #region Propriétés calculées à partir de la même propriété qui est dans l'entité
        //les propriétés déclarées ViewOnly, dont la valeur n'est pas renseigné par le serveur, mais par le client
        public decimal? PANSolde
        {
            get
            {
                if (this.PANCredit.HasValue || this.PANDebit.HasValue)
                {
                    return (this.PANDebit.GetValueOrDefault()) - (this.PANCredit.GetValueOrDefault());
                }
                else return null;
            }
        }
                public decimal? PSoldeFiscal
        {
            get
            {
                if (this.PCumulCreditFiscal.HasValue || this.PCumulDebitFiscal.HasValue)
                {
                    return (this.PCumulDebitFiscal.GetValueOrDefault()) - (this.PCumulCreditFiscal.GetValueOrDefault());
                }
                else return null;
            }
        }
                public decimal? PSoldeGestion
        {
            get
            {
                if (this.PCumulCreditGestion.HasValue || this.PCumulDebitGestion.HasValue)
                {
                    return (this.PCumulDebitGestion.GetValueOrDefault()) - (this.PCumulCreditGestion.GetValueOrDefault());
                }
                else return null;
            }
        }
                public decimal? PEcartFiscalGestion
        {
            get
            {
                if (this.PSoldeFiscal.HasValue || this.PSoldeGestion.HasValue)
                {
                    return ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(this.PSoldeFiscal.GetValueOrDefault(), this.PSoldeGestion.GetValueOrDefault(), TypeSoldeAttenduId);
                }
                else return null;
            }
        }
                public decimal? PPrixMoyen1
        {
            get
            {
                return ConsultationBalanceRules.CalculerPrixMoyen(PSolde, PQuantite1);
            }
        }
                public decimal? PPrixMoyen2
        {
            get
            {
                return ConsultationBalanceRules.CalculerPrixMoyen(PSolde, PQuantite2);
            }
        }
                public System.Windows.Media.SolidColorBrush PANSoldeBrush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : PANSolde, TypeSoldeAttenduId);
            }
        }
        public System.Windows.Media.SolidColorBrush PSoldeBrush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : PSolde, TypeSoldeAttenduId);
            }
        }
        public System.Windows.Media.SolidColorBrush PSoldeGestionBrush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : PSoldeGestion, TypeSoldeAttenduId);
            }
        }
        public System.Windows.Media.SolidColorBrush PSoldeFiscalBrush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : PSoldeFiscal, TypeSoldeAttenduId);
            }
        }
        public decimal? PPlus1SoldeFiscal
        {
            get
            {
                if (this.PPlus1CumulCreditFiscal.HasValue || this.PPlus1CumulDebitFiscal.HasValue)
                {
                    return (this.PPlus1CumulDebitFiscal.GetValueOrDefault()) - (this.PPlus1CumulCreditFiscal.GetValueOrDefault());
                }
                else return null;
            }
        }
                public decimal? PPlus1SoldeGestion
        {
            get
            {
                if (this.PPlus1CumulCreditGestion.HasValue || this.PPlus1CumulDebitGestion.HasValue)
                {
                    return (this.PPlus1CumulDebitGestion.GetValueOrDefault()) - (this.PPlus1CumulCreditGestion.GetValueOrDefault());
                }
                else return null;
            }
        }
                public decimal? PPlus1EcartFiscalGestion
        {
            get
            {
                if (this.PPlus1SoldeFiscal.HasValue || this.PPlus1SoldeGestion.HasValue)
                {
                    return ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(this.PPlus1SoldeFiscal.GetValueOrDefault(), this.PPlus1SoldeGestion.GetValueOrDefault(), this.TypeSoldeAttenduId);
                }
                else return null;
            }
        }
                public System.Windows.Media.SolidColorBrush PPlus1SoldeBrush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : PPlus1Solde, TypeSoldeAttenduId);
            }
        }
                public decimal? PMoins1SoldeFiscal
        {
            get
            {
                if (this.PMoins1CumulCreditFiscal.HasValue || this.PMoins1CumulDebitFiscal.HasValue)
                {
                    return (this.PMoins1CumulDebitFiscal.GetValueOrDefault()) - (this.PMoins1CumulCreditFiscal.GetValueOrDefault());
                }
                else return null;
            }
        }
                public decimal? PMoins1SoldeGestion
        {
            get
            {
                if (this.PMoins1CumulCreditGestion.HasValue || this.PMoins1CumulDebitGestion.HasValue)
                {
                    return (this.PMoins1CumulDebitGestion.GetValueOrDefault()) - (this.PMoins1CumulCreditGestion.GetValueOrDefault());
                }
                else return null;
            }
        }
                public decimal? PMoins1EcartFiscalGestion
        {
            get
            {
                if (this.PMoins1SoldeFiscal.HasValue || this.PMoins1SoldeGestion.HasValue)
                {
                    return ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(this.PMoins1SoldeFiscal.GetValueOrDefault(), this.PMoins1SoldeGestion.GetValueOrDefault(), this.TypeSoldeAttenduId);
                }
                else return null;
            }
        }
                public System.Windows.Media.SolidColorBrush PMoins1SoldeBrush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : PMoins1Solde, TypeSoldeAttenduId);
            }
        }
                public System.Windows.Media.SolidColorBrush PMoins1SoldeGestionBrush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : PMoins1SoldeGestion, TypeSoldeAttenduId);
            }
        }
                public System.Windows.Media.SolidColorBrush PMoins1SoldeFiscalBrush
        {
            get
            {
                return ConsultationBalanceUIRules.DetermineSoldeBrush(EstLigneSousTotal.GetValueOrDefault() ? 0 : PMoins1SoldeFiscal, TypeSoldeAttenduId);
            }
        }
                # endregion

        #region Propriétés de l'entité

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteId
        {
            get { return this.GetValue(CompteIdProperty); }
            set { this.SetValue(CompteIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteExerciceId
        {
            get { return this.GetValue(CompteExerciceIdProperty); }
            set { this.SetValue(CompteExerciceIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteTri
        {
            get { return this.GetValue(CompteTriProperty); }
            set { this.SetValue(CompteTriProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteCodeAlpha
        {
            get { return this.GetValue(CompteCodeAlphaProperty); }
            set { this.SetValue(CompteCodeAlphaProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeCompte CompteType
        {
            get { return this.GetValue(CompteTypeProperty); }
            set { this.SetValue(CompteTypeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteCentralisateur
        {
            get { return this.GetValue(CompteCentralisateurProperty); }
            set { this.SetValue(CompteCentralisateurProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteLibelle
        {
            get { return this.GetValue(CompteLibelleProperty); }
            set { this.SetValue(CompteLibelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteCode
        {
            get { return this.GetValue(CompteCodeProperty); }
            set { this.SetValue(CompteCodeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteUnite1
        {
            get { return this.GetValue(CompteUnite1Property); }
            set { this.SetValue(CompteUnite1Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteUnite2
        {
            get { return this.GetValue(CompteUnite2Property); }
            set { this.SetValue(CompteUnite2Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeSoldeAttendu TypeSoldeAttenduId
        {
            get { return this.GetValue(TypeSoldeAttenduIdProperty); }
            set { this.SetValue(TypeSoldeAttenduIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? SoldePMoins2
        {
            get { return this.GetValue(SoldePMoins2Property); }
            set { this.SetValue(SoldePMoins2Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? SoldePMoins3
        {
            get { return this.GetValue(SoldePMoins3Property); }
            set { this.SetValue(SoldePMoins3Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? SoldePMoins4
        {
            get { return this.GetValue(SoldePMoins4Property); }
            set { this.SetValue(SoldePMoins4Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLigneSousTotal
        {
            get { return this.GetValue(EstLigneSousTotalProperty); }
            set { this.SetValue(EstLigneSousTotalProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? SoldePMoins5
        {
            get { return this.GetValue(SoldePMoins5Property); }
            set { this.SetValue(SoldePMoins5Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.CommentairesCompteUIView CommentairesCompte
        {
            get { return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.CommentairesCompteUIView>(CommentairesCompteProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Key
        {
            get { return this.GetValue(KeyProperty); }
            set { this.SetValue(KeyProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeDocumentAssocie
        {
            get { return this.GetValue(PossedeDocumentAssocieProperty); }
            set { this.SetValue(PossedeDocumentAssocieProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstVisibleFiltreSecondaire
        {
            get { return this.GetValue(EstVisibleFiltreSecondaireProperty); }
            set { this.SetValue(EstVisibleFiltreSecondaireProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<CptPerioVisaView> ListeCptPerioVisa
        {
            get { return this.GetValue<Lanlavik.Windows.Data.ListView<CptPerioVisaView>>(ListeCptPerioVisaProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<CptPerioVisaStreamingView> CptPerioVisaStreamings
        {
            get { return this.GetValue<Lanlavik.Windows.Data.ListView<CptPerioVisaStreamingView>>(CptPerioVisaStreamingsProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PANCredit
        {
            get { return this.GetValue(PANCreditProperty); }
            set { this.SetValue(PANCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PANDebit
        {
            get { return this.GetValue(PANDebitProperty); }
            set { this.SetValue(PANDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMvtsCredit
        {
            get { return this.GetValue(PMvtsCreditProperty); }
            set { this.SetValue(PMvtsCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMvtsDebit
        {
            get { return this.GetValue(PMvtsDebitProperty); }
            set { this.SetValue(PMvtsDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PCumulCredit
        {
            get { return this.GetValue(PCumulCreditProperty); }
            set { this.SetValue(PCumulCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PCumulDebit
        {
            get { return this.GetValue(PCumulDebitProperty); }
            set { this.SetValue(PCumulDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PSoldeCredit
        {
            get { return this.GetValue(PSoldeCreditProperty); }
            set { this.SetValue(PSoldeCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PSoldeDebit
        {
            get { return this.GetValue(PSoldeDebitProperty); }
            set { this.SetValue(PSoldeDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PQuantite1
        {
            get { return this.GetValue(PQuantite1Property); }
            set { this.SetValue(PQuantite1Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PQuantite2
        {
            get { return this.GetValue(PQuantite2Property); }
            set { this.SetValue(PQuantite2Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PCumulCreditFiscal
        {
            get { return this.GetValue(PCumulCreditFiscalProperty); }
            set { this.SetValue(PCumulCreditFiscalProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PCumulDebitFiscal
        {
            get { return this.GetValue(PCumulDebitFiscalProperty); }
            set { this.SetValue(PCumulDebitFiscalProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PCumulCreditGestion
        {
            get { return this.GetValue(PCumulCreditGestionProperty); }
            set { this.SetValue(PCumulCreditGestionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PCumulDebitGestion
        {
            get { return this.GetValue(PCumulDebitGestionProperty); }
            set { this.SetValue(PCumulDebitGestionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? PNbMvts
        {
            get { return this.GetValue(PNbMvtsProperty); }
            set { this.SetValue(PNbMvtsProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? PNbMvtsHorsAN
        {
            get { return this.GetValue(PNbMvtsHorsANProperty); }
            set { this.SetValue(PNbMvtsHorsANProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PSolde
        {
            get { return this.GetValue(PSoldeProperty); }
            set { this.SetValue(PSoldeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1CumulCredit
        {
            get { return this.GetValue(PPlus1CumulCreditProperty); }
            set { this.SetValue(PPlus1CumulCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1CumulDebit
        {
            get { return this.GetValue(PPlus1CumulDebitProperty); }
            set { this.SetValue(PPlus1CumulDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1SoldeCredit
        {
            get { return this.GetValue(PPlus1SoldeCreditProperty); }
            set { this.SetValue(PPlus1SoldeCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1SoldeDebit
        {
            get { return this.GetValue(PPlus1SoldeDebitProperty); }
            set { this.SetValue(PPlus1SoldeDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1CumulCreditFiscal
        {
            get { return this.GetValue(PPlus1CumulCreditFiscalProperty); }
            set { this.SetValue(PPlus1CumulCreditFiscalProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1CumulDebitFiscal
        {
            get { return this.GetValue(PPlus1CumulDebitFiscalProperty); }
            set { this.SetValue(PPlus1CumulDebitFiscalProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1CumulCreditGestion
        {
            get { return this.GetValue(PPlus1CumulCreditGestionProperty); }
            set { this.SetValue(PPlus1CumulCreditGestionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1CumulDebitGestion
        {
            get { return this.GetValue(PPlus1CumulDebitGestionProperty); }
            set { this.SetValue(PPlus1CumulDebitGestionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PPlus1Solde
        {
            get { return this.GetValue(PPlus1SoldeProperty); }
            set { this.SetValue(PPlus1SoldeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1CumulCredit
        {
            get { return this.GetValue(PMoins1CumulCreditProperty); }
            set { this.SetValue(PMoins1CumulCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1CumulDebit
        {
            get { return this.GetValue(PMoins1CumulDebitProperty); }
            set { this.SetValue(PMoins1CumulDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1SoldeCredit
        {
            get { return this.GetValue(PMoins1SoldeCreditProperty); }
            set { this.SetValue(PMoins1SoldeCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1SoldeDebit
        {
            get { return this.GetValue(PMoins1SoldeDebitProperty); }
            set { this.SetValue(PMoins1SoldeDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1CumulCreditFiscal
        {
            get { return this.GetValue(PMoins1CumulCreditFiscalProperty); }
            set { this.SetValue(PMoins1CumulCreditFiscalProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1CumulDebitFiscal
        {
            get { return this.GetValue(PMoins1CumulDebitFiscalProperty); }
            set { this.SetValue(PMoins1CumulDebitFiscalProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1CumulCreditGestion
        {
            get { return this.GetValue(PMoins1CumulCreditGestionProperty); }
            set { this.SetValue(PMoins1CumulCreditGestionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1CumulDebitGestion
        {
            get { return this.GetValue(PMoins1CumulDebitGestionProperty); }
            set { this.SetValue(PMoins1CumulDebitGestionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? PMoins1NbMvts
        {
            get { return this.GetValue(PMoins1NbMvtsProperty); }
            set { this.SetValue(PMoins1NbMvtsProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? PMoins1NbMvtsHorsAN
        {
            get { return this.GetValue(PMoins1NbMvtsHorsANProperty); }
            set { this.SetValue(PMoins1NbMvtsHorsANProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PMoins1Solde
        {
            get { return this.GetValue(PMoins1SoldeProperty); }
            set { this.SetValue(PMoins1SoldeProperty, value); }
        }

        #endregion

		#endregion

		#endregion

	}
}
