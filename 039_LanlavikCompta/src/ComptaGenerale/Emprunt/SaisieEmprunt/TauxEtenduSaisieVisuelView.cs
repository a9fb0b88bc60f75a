/*
 * Supports the editing view for one dated rate row that also carries an amount, such as an
 * insurance rate or an other-fees rate held by a loan-entry view. The static constructor sets the
 * rules once for the whole type: both numbers must be positive, and the rate keeps a set number of
 * decimals. It also hooks the events that check values. Each Changing handler checks only the one
 * non-null value being proposed. The instance Validating handler checks the row as a whole. Every
 * handler merges its own BusinessResult into the event's result instead of replacing it.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
	/// <summary>
	/// Représente la vue associée à l'entité d'édition TauxEtenduSaisieVisuel.
	/// </summary>
	public class TauxEtenduSaisieVisuelView : Lanlavik.Windows.Data.EntityViewBase<TauxEtenduSaisieVisuel>
	{
		/// <summary>
		/// Représente l'EntityInstancePropertyDescriptor permettant de créer et de récupérer la vue en charge de visualiser des instances de TauxEtenduSaisieVisuel.
		/// </summary>
		#region TauxEtenduSaisieVisuelViewInstance : EntityInstancePropertyDescriptor
		public static readonly EntityInstanceProperty<TauxEtenduSaisieVisuel,TauxEtenduSaisieVisuelView> TauxEtenduSaisieVisuelViewInstance = new EntityInstanceProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView>();
		#endregion

		/// <summary>
		/// These descriptors are bound by member name to the entity. The properties below read and
		/// write through them, so the Changing handlers hooked in the static constructor run on
		/// every assignment.
		/// </summary>
		public static readonly EntityValueProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Guid> IdProperty = new EntityValueProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Guid>("Id");
		public static readonly EntityValueProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Nullable<DateTime>> DateProperty = new EntityValueProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Nullable<DateTime>>("Date");
		public static readonly EntityValueProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Nullable<Decimal>> TauxProperty = new EntityValueProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Nullable<Decimal>>("Taux");
		public static readonly EntityValueProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Nullable<Decimal>> MontantProperty = new EntityValueProperty<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Nullable<Decimal>>("Montant");

		public Guid Id
		{
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue<Guid>(IdProperty, value); }
		}

		public Nullable<DateTime> Date
		{
			get { return GetValue<Nullable<DateTime>>(DateProperty); }
			set { SetValue<Nullable<DateTime>>(DateProperty, value); }
		}

		public Nullable<Decimal> Taux
		{
			get { return GetValue<Nullable<Decimal>>(TauxProperty); }
			set { SetValue<Nullable<Decimal>>(TauxProperty, value); }
		}

		public Nullable<Decimal> Montant
		{
			get { return GetValue<Nullable<Decimal>>(MontantProperty); }
			set { SetValue<Nullable<Decimal>>(MontantProperty, value); }
		}

		#region static
		/// <summary>
		/// This runs once, before the type is first used. The subscriptions are static, so one
		/// handler serves every instance and reaches the affected view through e.EntityView.
		/// </summary>
		static TauxEtenduSaisieVisuelView()
		{
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantProperty);
            // The decimal count comes from NbDecimalTauxAutreInterets. TauxSaisieVisuelView uses
            // NbDecimalTauxInterets instead, so the two kinds of rate can round differently.
            Numerique.ParametrerPropertyTauxPositif(TauxProperty, EmpruntRulesVisuel.NbDecimalTauxAutreInterets);

            MontantProperty.Changing += MontantProperty_Changing;
            TauxProperty.Changing += TauxProperty_Changing;

			// New rows get their identifier from SetDefaultValues. Whole-row completeness is
			// checked in Validating, after the per-value Changing checks.
			TauxEtenduSaisieVisuelView.TauxEtenduSaisieVisuelViewInstance.SetDefaultValues += TauxEtenduSaisieVisuelViewInstance_SetDefaultValues;
			TauxEtenduSaisieVisuelView.TauxEtenduSaisieVisuelViewInstance.Validating += TauxEtenduSaisieVisuelViewInstance_Validating;
		}
		#endregion

		private static void TauxEtenduSaisieVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView> e)
		{
			// Each new row gets a fresh Guid, so two rows with the same date, rate and amount are
			// still distinct.
			e.NewEntity.Id = System.Guid.NewGuid();
		}

		/// <summary>
		/// Gère l'évènement Validating.
		/// </summary>
		/// <param name="sender">Représente l'objet source de l'évènement.</param>
		/// <param name="e">Permet de récupérer les informations relatives à l'évènement.</param>
		public static void TauxEtenduSaisieVisuelViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView> e)
		{
            Boolean estModification;
            Lanlavik.Data.BusinessResult busRes;

            // The same row type can sit under two parent collections, and OwnerPropertyName tells
            // which one holds it. A row owned by TauxAssurances uses the insurance-rate right, and
            // any other owner uses the other-fees right. For example, a TauxAssurances row whose
            // parent has AccessibiliteTauxAssurance equal to Update gives estModification true.
            if ((e.EntityView.OwnerPropertyName.Equals(Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EmpruntSaisieVisuelView.TauxAssurancesProperty.Name)) == true)
            {
                // This expects the parent view to be an EmpruntSaisieVisuelView, because the right
                // is read straight from it.
                estModification = ((e.EntityView.ParentView as EmpruntSaisieVisuelView).AccessibiliteTauxAssurance == Lanlavik.Rights.RightType.Update);
            }
            else
            {
                estModification = ((e.EntityView.ParentView as EmpruntSaisieVisuelView).AccessibiliteTauxAutresFrais == Lanlavik.Rights.RightType.Update);
            }

			// The completeness check gets the entity, the current Date, Taux and Montant, and
			// whether the row may be modified. The result is merged so that messages already
			// gathered in e.BusinessResult are kept.
			EmpruntRulesVisuel.VerifierCompletudeTauxEtendu(e.EntityView.Entity,
															e.EntityView.Date,
															e.EntityView.Taux,
															e.EntityView.Montant,
															estModification,
															out busRes);
			e.BusinessResult.Merge(busRes);
		}

		/// <summary>
		/// Gère l'évènement Changing de l'OutputValuePropertyDescriptor TauxProperty.
		/// </summary>
		/// <param name="sender">Représente l'objet source de l'évènement.</param>
		/// <param name="e">Permet de récupérer les informations relatives à l'évènement.</param>
		public static void TauxProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Nullable<Decimal>> e)
		{
			// A null value, such as a cleared field, skips the range check here. Whether the value
			// is present is judged only by the completeness check during validation.
			if (e.ProposedValue != null)
			{
				Lanlavik.Data.BusinessResult busRes;
				TauxEmpruntRules.VerifierTaux(e.ProposedValue.Value, out busRes);
				e.BusinessResult.Merge(busRes);
			}
		}

		/// <summary>
		/// Gère l'évènement Changing de l'OutputValuePropertyDescriptor MontantProperty.
		/// </summary>
		/// <param name="sender">Représente l'objet source de l'évènement.</param>
		/// <param name="e">Permet de récupérer les informations relatives à l'évènement.</param>
		public static void MontantProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, Nullable<Decimal>> e)
		{
			if (e.ProposedValue != null)
			{
				Lanlavik.Data.BusinessResult busRes;
				// The amount is checked with the same rule that CaracteristiquesEmpruntRules
				// applies to a loan amount.
				CaracteristiquesEmpruntRules.VerifierMontant(e.ProposedValue.Value, out busRes);
				e.BusinessResult.Merge(busRes);
			}
		}

    }
}
