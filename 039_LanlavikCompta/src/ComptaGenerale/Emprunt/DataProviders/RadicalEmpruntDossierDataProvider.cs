using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{
    /// <summary>
    /// Accesseur au radical emprunt du dossier
    /// </summary>
    public class RadicalEmpruntDossierDataProvider : FullCachedBusinessDataProviderBase<RadicalEmpruntDossierDataProvider, Guid, RadicalEmprunt>
    {
        /// <summary>
        /// Description du cache.
        /// </summary>
        public static readonly CacheDescription<Guid, RadicalEmprunt> RadicalEmpruntDossierCacheDescription 
            = new CacheDescription<Guid, RadicalEmprunt>(ComponentModel.ObjectScope.Application);

        /// <inheritdoc />
        protected override CacheDescription<Guid, RadicalEmprunt> GetCacheDescription() => RadicalEmpruntDossierCacheDescription;


        /// <summary>
        /// Renvoi toutes les entités triées
        /// </summary>
        /// <param name="br">Retour de l'appel du Service : Success ou non</param>>
        /// <returns>Le résultat du chargementd</returns>
        protected override IEnumerable<RadicalEmprunt> LoadEntities(out BusinessResult br)
        {
            // The file prefixes are fetched with the file scope for the current file's id. The
            // cache is scoped to the application domain, so the result stays in memory across
            // commands.
            return ServiceProviderHelper<IRadicalEmpruntService>.Instance.ChargerListeRadicalEmprunt(EnumCriteresEtendueRadicalEmprunt.Dossier, EntreeComptaUIContext.DefaultContext.DossierId,  out br);
        }        

        /// <summary>
        /// Renvoi le radical Emprunt
        /// </summary>
        /// <param name="key">Id</param>
        /// <param name="businessResult">Business Result</param>
        /// <returns>RadicalEmprunt</returns>
        public RadicalEmprunt GetRadicalEmprunt(Guid? key, out BusinessResult businessResult)
        {
            if (key != null)
            {
                // A null key gives a null entity and a null businessResult, so callers must treat
                // a null result as "nothing" rather than as a failure.
                return this.KeyToEntity(key.Value, out businessResult);
            }
            else
            {
                businessResult = null;
                return null;
            }
        }

        /// <summary>
        /// Retourne un dictionnaire prenant en clé le code radical emprunt et en valeur son Id associé en BD
        /// </summary>
        /// <param name="br">Le résultat du chargement du cache</param>
        /// <returns>Le dictionnaire de correspondance du code radical et de son Id associé</returns>
        public Dictionary<string, Guid> GetDicoCodeId(out BusinessResult br)
        {
            var listeRadicaux = GetEntities(out br);
            if (br.HasViolations())
            {
                return null;
            }
            // On success br is set to null, so callers have to test for null before reading it.
            br = null;

            // ToDictionary throws if two prefixes share the same Radical code, so each code must
            // be unique within the file. The caller receives null only when loading has
            // violations; an empty cache gives an empty dictionary.
            return listeRadicaux.ToDictionary(e => e.CaracteristiqueRadicalEmprunt.Radical, e => e.Id);
        }
    }
}
