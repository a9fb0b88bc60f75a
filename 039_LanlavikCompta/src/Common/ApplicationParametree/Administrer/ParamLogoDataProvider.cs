using System;
using System.Collections.Generic;

using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using ServiceModel = System.ServiceModel;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Fournit les structures, entités et méthodes de chargement des paramétrages de logos.
	/// </summary>
	public class ParamLogoDataProvider : ElementVersionneDataProvider<ParamLogo, Guid>
	{
		#region Description

		public static readonly new BusinessDataProviderDescription<ParamLogoDataProvider> DataProviderDescription = new BusinessDataProviderDescription<ParamLogoDataProvider>(ObjectScope.Context);

		#endregion

		#region Méthodes

		/// <summary>
		/// Récupère les paramétrages des logos.
		/// </summary>
		public BusinessResult<List<ParamLogo>> ObtenirListeParamLogo(Guid? versionId)
		{
			return ObtenirListeElement(versionId);
		}

		/// <summary>
		/// Récupère l'enregistrement du logo dont l'identifiant est passé en paramètre.
		/// </summary>
		public BusinessResult<ParamLogo> ObtenirParamLogo(Guid logoId, Guid? versionId)
		{
			return ObtenirElement(logoId, versionId);
		}

		/// <summary>
		/// Construit la requête de recherche des paramétrages de logos pour une version donnée, triés par nom.
		/// </summary>
		protected override BusinessResult<List<ParamLogo>> ObtentionListeElementPourCleDictionnaire(Guid? key)
		{
            BusinessResult<List<ParamLogo>> resultat = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamLogo(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, key);
			if (resultat != null && resultat.Value != null && resultat.Value.Count > 0)
			{
				// Sorted by Contenu.Nom; a logo whose Contenu is null has no name and comes first.
				resultat.Value = resultat.Value.OrderBy(l => l.Contenu != null ? l.Contenu.Nom : null).ToList();
			}
			return resultat;
		}

		protected override Guid EntityToKey(ParamLogo entity)
		{
			if (entity == null)
			{
				throw (new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null"));
			}
			return entity.Id;
		}
		#endregion
	}
}
