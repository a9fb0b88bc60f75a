/*
 * Splits one bank statement operation into several lines whose amounts must add up to the
 * operation's amount. Initialiser rounds the incoming amount and seeds the list with a single line
 * holding all of it. Each amount edit, deletion or new row then recomputes MontantRestant, the gap
 * between the amount to split and the line total. An edit that leaves a nonzero gap appends a line
 * carrying that gap. On save, a line total that differs from MontantAEclater is reported as a
 * business error, and that check sets the save's success.
 */
using System;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEclaterOperation;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public class SaisieReleveBancaireEclaterOperationModule : UIListModule<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView>
	{

		#region ViewProperties

		/// <summary>
		/// Instance de <see cref="ViewValueProperty{TModule,TType}" /> pour la propriété MontantRestant.
		/// </summary>
		public static readonly ViewValueProperty<SaisieReleveBancaireEclaterOperationModule, decimal> MontantRestantProperty = new ViewValueProperty<SaisieReleveBancaireEclaterOperationModule, decimal>("MontantRestant");

		/// <summary>
		/// Montant restant non éclaté
		/// </summary>
		public decimal MontantRestant
		{
			get { return GetValue(MontantRestantProperty); }
			set { SetValue(MontantRestantProperty, value); }
		}


		/// <summary>
		/// Instance de <see cref="ViewValueProperty{TModule,TType}" /> pour la propriété MontantAEclater.
		/// </summary>
		public static readonly ViewValueProperty<SaisieReleveBancaireEclaterOperationModule, decimal> MontantAEclaterProperty = new ViewValueProperty<SaisieReleveBancaireEclaterOperationModule, decimal>("MontantAEclater");

		/// <summary>
		/// Montant à éclater
		/// </summary>
		public decimal MontantAEclater
		{
			get { return GetValue(MontantAEclaterProperty); }
			set { SetValue(MontantAEclaterProperty, value); }
		}


		/// <summary>
		/// Rounded starting amount set only by Initialiser; it supplies both MontantAEclater and
		/// the first line's amount.
		/// </summary>
		private decimal MontantDebut { get; set; }
		#endregion

		/// <summary>
		/// Read once at construction from the current dossier; it sets the display format and the
		/// precision used in CalculerMontantRestant.
		/// </summary>
		private int _nombreDecimalesArrondi = ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant;

		public SaisieReleveBancaireEclaterOperationModule()
		{
			#region events
			this.Manager.SaveExecuted += Manager_SaveExecuted;
			CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;
			EcriUiEclatementOpReleveBancaireView.EcriUiEclatementOpReleveBancaireViewInstance.SetDefaultValues += EcriUiEclatementOpReleveBancaireViewInstance_SetDefaultValues;
			EcriUiEclatementOpReleveBancaireView.MontantProperty.Changed += MontantProperty_Changed;
			#endregion

            EcriUiEclatementOpReleveBancaireView.LibellePieceProperty.MaxLength = 30;
            EcriUiEclatementOpReleveBancaireView.LibelleMouvementProperty.MaxLength = 30;

            EcriUiEclatementOpReleveBancaireView.MontantProperty.FixedInteger = true;
			EcriUiEclatementOpReleveBancaireView.MontantProperty.FixedDecimal = true;
			// One format, built from the integer-part format plus this many decimals, is shared by
			// the line amounts and both totals, so they show the same precision.
			var format = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, _nombreDecimalesArrondi);

			EcriUiEclatementOpReleveBancaireView.MontantProperty.FormatText = format;
			MontantAEclaterProperty.FormatText = format;
			MontantRestantProperty.FormatText = format;
		}

        public override void OnInitialized()
        {
            base.OnInitialized();

			// The spinner step is one unit of the last decimal place, for example 2 decimals gives
			// 0.01. Zero or fewer decimals fall back to a step of 1.
			if (ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant > 0)
			{
				EcriUiEclatementOpReleveBancaireView.MontantProperty.IncrementStep = 1.0 / System.Math.Pow(10, ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
			}
			else
			{
				EcriUiEclatementOpReleveBancaireView.MontantProperty.IncrementStep = 1;
			}
        }

		private void MontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, decimal?> e)
		{
			this.CalculerMontantRestant();

			// A positive or negative gap becomes a new line with the edited line's labels. For
			// example, with 100.00 to split, changing the only line to 60.00 gives a gap of 40.00,
			// which is added as a second line.
			if(this.MontantRestant != decimal.Zero)
			{
				CurrentItems.AddEntity(new EcriUiEclatementOpReleveBancaire
					{
						Id = Guid.NewGuid(),
						Montant = this.MontantRestant,
						LibellePiece = e.EntityView.LibellePiece,
						LibelleMouvement = e.EntityView.LibelleMouvement,
					}, ListViewAddState.AddRange);
			}
			
			// Runs again because the added line changes the total, so the displayed remainder
			// takes it into account.
			this.CalculerMontantRestant();
		}


		private void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<EcriUiEclatementOpReleveBancaireView> e)
		{
			// Deleting only refreshes the remainder and adds no line, so the gap stays visible
			// until a row is added.
			CalculerMontantRestant();
		}

		private void EcriUiEclatementOpReleveBancaireViewInstance_SetDefaultValues(object sender,
			EntityInstancePropertySetDefaultValuesEventArgs<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView>  e)
		{
			e.NewEntity.Id = Guid.NewGuid();
			// A new row starts with the current gap, so adding one absorbs what is left; the
			// recalculation then reflects it.
			e.NewEntity.Montant = this.MontantRestant;
			this.CalculerMontantRestant();
			e.IsRecordable = true;
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Lines with no amount count as zero. The comparison is exact, so any difference fails
			// validation.
			var listEclatement = CurrentItems.Select(r => { return r.Montant == null ? decimal.Zero : r.Montant.Value; }).Sum();

			if (listEclatement != this.MontantAEclater)
			{
				BusinessResult moduleBusinessResult = new BusinessResult();
				moduleBusinessResult.AddError(BusinessErrorKindsCompta.Ecriture.ReleveBancaireErrorsBase, "ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEclaterOperationForm.ValidationEclaterOperationErreur");
				e.Success = this.CheckBusinessResult(moduleBusinessResult);
			}			
		}

		private void CalculerMontantRestant()
		{
			// Convert.ToByte throws OverflowException for a decimal count outside 0–255.
			var precision = Convert.ToByte(this._nombreDecimalesArrondi);

			var repartiteurMontant = new RepartiteurMontant(this.MontantAEclater, precision);

			var montant = CurrentItems.Select(r => { return r.Montant == null ? decimal.Zero : r.Montant.Value; }).Sum();

			// The gap is the amount to split minus the sum of the lines, with null amounts counted
			// as zero, passed through a RepartiteurMontant built with the dossier precision.
			this.MontantRestant = repartiteurMontant.DonneMontant(this.MontantAEclater - montant);
		}

		public void Initialiser(ParamEcriUiEclatementOpReleveBancaire parametre)
		{
			// A null parameter throws ArgumentException, not ArgumentNullException.
			if (parametre == null) throw new ArgumentException("Le parametre ne peut pas être null", nameof(parametre));

			decimal montantParam = default(decimal);

			// When both amounts are present the debit, checked second, overrides the credit; with
			// neither the amount stays 0.
			if (parametre.MontantCredit.HasValue)
			{
				montantParam = parametre.MontantCredit.Value;
			}
			if (parametre.MontantDebit.HasValue)
			{
				montantParam = parametre.MontantDebit.Value;
			}

			this.MontantDebut = montantParam.ArrondirMontant(this._nombreDecimalesArrondi);

			this.MontantAEclater = this.MontantDebut;

			EcriUiEclatementOpReleveBancaire parametreEclaterOperation = new EcriUiEclatementOpReleveBancaire
			{
				Id = Guid.NewGuid(),
				LibelleMouvement = parametre.LibelleMouvement,
				LibellePiece = parametre.LibellePiece,
				Montant = this.MontantDebut,
			};

			// The seed line goes straight into CurrentEntities rather than through AddEntity as in
			// MontantProperty_Changed.
			this.CurrentEntities.Add(parametreEclaterOperation);
		}
    }
}
