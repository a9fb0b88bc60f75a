/*
 * Fills a screen-information view either by fetching the screen through IEcranUtilisationService
 * or by copying an EcranInformation the caller already holds. Both paths copy the same four fields
 * into a new UIEcranInformation.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class VisualiserEcranModule : UIItemModule<Commun.UIEcranInformation, Commun.UIEcranInformationView>
	{
		static VisualiserEcranModule()
		{
		}

		public void Initialiser(ParamVisualiserEcranForm ecranPourBranche)
		{
			// A null parameter stops the call with ArgumentNullException before the service is
			// called.
			if (ecranPourBranche == null)
			{
				throw new ArgumentNullException("ecranPourBranche", "Le parametre de la visualisation des écrans ne doit pas être null");
			}
			// The lookup is scoped by the authorised perimeters and the active perimeter of the
			// default context, plus the optional version.
			Data.BusinessResult<Commun.EcranInformation> businessResult = ServiceProviderHelper<IEcranUtilisationService>.Instance.ObtenirEcranInformation(ecranPourBranche.EcranId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, ecranPourBranche.VersionId, true, false);
			// If the check rejects the result, CurrentEntity keeps its previous value.
			if (CheckBusinessResult(businessResult))
			{
				CurrentEntity = new UIEcranInformation
				{
					Id = businessResult.Value.Id,
					Titre = businessResult.Value.Titre,
					Logo = businessResult.Value.Logo,
					ZoneInformation = businessResult.Value.ZoneInformation
				};
			}
		}

		public void Initialiser(EcranInformation ecranInformation)
		{
			CurrentEntity = new UIEcranInformation
			{
				Id = ecranInformation.Id,
				Titre = ecranInformation.Titre,
				Logo = ecranInformation.Logo,
				ZoneInformation = ecranInformation.ZoneInformation
			};
		}
	}
}
