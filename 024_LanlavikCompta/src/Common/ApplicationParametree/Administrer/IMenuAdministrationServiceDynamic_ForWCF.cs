/*
 * Declares the WCF contract exposed as IMenuAdministrationService. It lists menu settings, reads
 * the setting of one menu, and saves the tree entries of one menu.
 */
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IMenuAdministrationService")]
	[StandardFaults]
	public interface IMenuAdministrationServiceDynamic_ForWCF
	{
		/// <summary>
		/// The added, changed and removed ParamArbre entries arrive as three separate lists, so the
		/// caller must sort each entry into one of them. The save returns the non-generic
		/// BusinessResult, which carries no value back.
		/// </summary>
		[OperationContract] BusinessResult EnregistrerParametrageMenu(Guid menuId, List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre> listeContenuMenuAjout, List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre> listeContenuMenuModif, List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre> listeContenuMenuSuppression, Guid perimetreVersionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu>> ObtenirListeParamMenu();
		[OperationContract] BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu> ObtenirParametrageMenu(Guid menuId, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre, Guid perimetreVersionId, Guid? versionId);
	}
}
