using System.Collections.Generic;
using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>Data provider of entity EtablissementContrat.</summary>
	public class EtablissementContratDataProvider : FullCachedBusinessDataProviderBase<EtablissementContratDataProvider, string, EtablissementPourListe>
	{
        /// <summary>Provides the cache description for the entity EtablissementContrat.</summary>
        /// <returns>The cache description of the entity.</returns>
        protected override CacheDescription<string, EtablissementPourListe> GetCacheDescription() { return EtablissementContratCacheDescription; }

        /// <summary>Cache description for the entity EtablissementContrat.</summary>
        public static readonly CacheDescription<string, EtablissementPourListe> EtablissementContratCacheDescription = new CacheDescription<string, EtablissementPourListe>();

        /// <summary>Provides the code that will load the entity EtablissementContrat.</summary>
        /// <returns>The list of all entities to be set into the cache.</returns>
        protected override IEnumerable<EtablissementPourListe> LoadEntities(out BusinessResult br)
        {
            // Establishments are keyed by a string code, and the cache is loaded for the file
            // currently open in the UI context.
            return ServiceProviderHelper<IContratService>.Instance.ObtenirListeEtablissements(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);
        }

        /// <summary>Look-up method to get a EtablissementContrat from its identifiers.</summary>
        /// <param name="key">Entity keys from which the entity to be selected are identified.</param>
        /// <param name="br">The businessResult contains all messages and context of the service execution.
        /// Its property Completed indicate whether the load has succeeded or not.
        ///</param>
		/// <returns>The <see cref="EtablissementPourListe"/> entity caracterized by the specified key.</returns>
		public EtablissementPourListe GetEtablissement(string key, out BusinessResult br)
		{
            // A null or empty code returns null without touching the cache, so an empty selection
            // never triggers a load.
            if (string.IsNullOrEmpty(key))
            {
                br = null;
                return null;
            }
            return KeyToEntity(key, out br);
		}
	}
} 
