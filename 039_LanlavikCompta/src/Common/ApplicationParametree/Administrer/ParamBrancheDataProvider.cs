using System;
using System.Collections.Generic;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Data;
using System.IO;
using Lanlavik.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Fournit les structures, entités et méthodes de chargement des paramétrages de branche.
	/// </summary>
	public class ParamBrancheDataProvider : BusinessDataProviderBase
	{
		#region Description

		public static readonly new BusinessDataProviderDescription<ParamBrancheDataProvider> DataProviderDescription = new BusinessDataProviderDescription<ParamBrancheDataProvider>(ObjectScope.Context);

		private static readonly CacheDescription<Guid, ParamBranche> _paramBrancheCacheDescription = new CacheDescription<Guid, ParamBranche>(ObjectScope.Context);

		#endregion

		#region Propriétés

		/// <summary>
		/// Cache des listes de structures pour la mise à jour ciblée. 
		/// </summary>
		public Cache<Guid, ParamBranche> ParamBrancheCache { get { return InstanceFor(_paramBrancheCacheDescription); } }

		#endregion

		#region Méthodes

		/// <summary>
		/// Vide tous les caches détenus par ce provider.
		/// </summary>
		public static void Clear()
		{
			CacheHelper.ClearAllCache(_paramBrancheCacheDescription);
		}

		/// <summary>
		/// Récupère les paramétrages de branche d'un arbre.
		/// </summary>
		public BusinessResult<List<ParamBranche>> ObtenirListeParamBranche(Guid arbreId, Guid? versionId)
		{
			// The cache is emptied before the call, so a failed load leaves it empty rather than
			// holding entries from an earlier tree or version.
			ParamBrancheCache.Clear();

			ParametreObtenirParamBranche filtre = new ParametreObtenirParamBranche
			{
				ArbreId = arbreId,
				ListePerimetreId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
				VersionId = versionId,
				// On recupère la liste des ParamSection pour le périmètre en cours si la version n'est pas spécifiée, sinon on prend celle de la version.
				PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
				, ObtenirBrancheSupprimeeSTD = true,
                ObtenirBrancheDOMSurBrancheSTDSupprimee = true
			};


			// The streaming service must be released in the finally block even when
			// deserialisation throws.
			IArbreAdministrationStreamingService monService = ServiceProviderHelper<IArbreAdministrationStreamingService>.Instance;
			try
			{
				using (StreamResponse sr = monService.ObtenirListeParamBranche(filtre))
				{
					// The stream is read inside the using block because it is disposed as soon as
					// the response is.
					BusinessResult<List<ParamBranche>> result = SerialisationHelperBrameRio.DeserialiserEnBinaire<BusinessResult<List<ParamBranche>>>(sr.Stream, new BusinessResult<List<ParamBranche>>());
					if (result.IsSuccess)
					{
						// Only a successful result fills the cache; a failure is returned to the
						// caller as is.
						ParamBrancheCache.Add(result.Value);
					}
					return result;
				}
			}
			finally
			{
				ServiceStreamingHelper.LibererServiceStreaming(monService);
			}
		}

		/// <summary>
		/// Looks in the cache first; on a miss it reloads the whole tree once and looks again. If
		/// the branch is still absent, the value is null and the result carries only the reload's
		/// violations.
		/// </summary>
		public BusinessResult<ParamBranche> ObtenirParamBranche(Guid arbreId, Guid paramBranche, Guid? versionId)
		{
			BusinessResult<ParamBranche> lr = new BusinessResult<ParamBranche>();
			ParamBranche paramBrancheTrouvee;
			// A hit here does not check that the cached entry came from the same tree or version
			// passed in.
			if (!ParamBrancheCache.TryGetByTechnicalKey(paramBranche, out paramBrancheTrouvee))
			{
				lr.Merge(ObtenirListeParamBranche(arbreId, versionId));
				ParamBrancheCache.TryGetByTechnicalKey(paramBranche, out paramBrancheTrouvee);
			}
			lr.Value = paramBrancheTrouvee;
			return lr;
		}

		#endregion
	}
}
