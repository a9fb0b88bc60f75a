using System.Collections.Generic;
using System.Globalization;

using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production
{
	/// <summary>
	/// Provider de métabase.
	/// </summary>
	public class MetaBaseBusinessDataProvider : BusinessDataProviderBase
	{
		/// <summary>
		/// Description par défaut.
		/// </summary>
		public static BusinessDataProviderDescription<MetaBaseBusinessDataProvider> DefaultDescription = new BusinessDataProviderDescription<MetaBaseBusinessDataProvider>(ObjectScope.Application); //Portée par défaut

		/// <summary>
		/// This table cache is keyed by TableName.
		/// </summary>
		private static CacheDescription<string, MetaTable> _tablesCacheDescription = new CacheDescription<string, MetaTable>(ObjectScope.Application); //Portée par défaut

		public Cache<string, MetaTable> TablesCache
		{
			get
			{
				return this.InstanceFor(_tablesCacheDescription);
			}
		}

		/// <summary>
		/// Lire la liste de l'ensemble des tables.
		/// </summary>
		/// <returns>Liste de l'ensemble des métatables ou <see langword="null"/> si une erreur est survenue ou aucune table existe.</returns>
		public BusinessResult<List<MetaTable>> LireListeMetaTable()
		{
			BusinessResult<List<MetaTable>> returnValue = new BusinessResult<List<MetaTable>>();

			// The service is only called while the cache is empty. After a successful load every
			// call is served from the cache.
			if(this.TablesCache.State == CacheState.Empty)
			{
				BusinessResult<List<MetaTable>> retourServices = ServiceProviderHelper<IMetaBaseService>.Instance.LireListeMetaTable();
				returnValue.Merge(retourServices);

				// On failure the cache stays Empty, so the next call tries the service again, and
				// Value is left unset.
				if(returnValue.IsSuccess)
				{
					foreach(MetaTable table in retourServices.Value)
					{
						this.TablesCache.Add(table.TableName, table);
					}
					// A copy of the list is returned, so callers cannot change the cache's
					// contents.
					returnValue.Value = new List<MetaTable>(this.TablesCache.Values);
					this.TablesCache.State = CacheState.Loaded;
				}
			}
			else
			{
				returnValue.Value = new List<MetaTable>(this.TablesCache.Values);
			}

			return returnValue;
		}

		/// <summary>
		/// Lire une table.
		/// </summary>
		/// <param name="tableName">Nom de la table.</param>
		/// <returns>Métatable ou <see langword="null"/> si une erreur est survenue ou la table n'existe pas.</returns>
		public BusinessResult<MetaTable> LireMetaTable(string tableName)
		{
			// This call makes sure the cache is loaded. Its own result is discarded, so a load
			// failure shows up only as the "not found" error below.
			this.LireListeMetaTable();
			if(this.TablesCache.TryGetByTechnicalKey(tableName, out var returnValue))
			{
				return new BusinessResult<MetaTable>() { Value = returnValue };
			}

			var chaine = string.Format(CultureInfo.InvariantCulture, "{0} : valeur non trouvé", tableName);
			BusinessResult<MetaTable> retourAdapteur = new BusinessResult<MetaTable>();
			retourAdapteur.AddError(BusinessErrorKindsCFGIP.ErreurValidation, chaine);

			return retourAdapteur;
		}

	}
}
