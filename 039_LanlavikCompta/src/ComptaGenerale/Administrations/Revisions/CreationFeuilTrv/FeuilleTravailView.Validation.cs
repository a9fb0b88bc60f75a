/*
 * Sets up the worksheet view's static property descriptors and hooks a whole-instance validation
 * that runs the mandatory-data rules on the entity being edited.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv
{
	public partial class FeuilleTravailView : EntityViewBase<FeuilleTravail>
	{
		/// <summary>
		/// The static constructor calls this after assigning every descriptor, because the calls
		/// below would dereference null fields if it ran earlier.
		/// </summary>
		private static void InitialiserProprietes()
		{
			// Vérification du titre de la feuille de travail
			
			((ValuePropertyDescriptor<FeuilleTravail, FeuilleTravailView, String>)(CodeProperty)).InitializeAsBusinessCode();

			((ValuePropertyDescriptor<FeuilleTravail, FeuilleTravailView, String>)(CodeProperty)).MaxLength = FeuilTrvRules.LongueurMaxCodeFeuille;
			((ValuePropertyDescriptor<FeuilleTravail, FeuilleTravailView, String>)(LibelleProperty)).MaxLength = FeuilTrvRules.LongueurMaxLibelleFeuille;

			// The subscription is static, so it is attached once and serves every instance.
			FeuilleTravailViewInstance.Validating += new
				EventHandler<EntityInstancePropertyValidatingEventArgs
				<FeuilleTravail, FeuilleTravailView>>(FeuilleTravailViewInstance_Validating);
		}

		private static void FeuilleTravailViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FeuilleTravail, FeuilleTravailView> e)
		{
			// The rules are checked against the view's UpdatingEntity, and their result is merged
			// into the event's BusinessResult.
			BusinessResult business = FeuilTrvRules.VerifierDonneesObligatoiresFeuille(e.EntityView.UpdatingEntity);
			e.BusinessResult.Merge(business);
		}
	}
}
