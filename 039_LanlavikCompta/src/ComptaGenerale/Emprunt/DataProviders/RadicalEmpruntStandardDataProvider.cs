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
    /// Accesseur au radical emprunt standard
    /// </summary>
    public class RadicalEmpruntStandardDataProvider : FullCachedBusinessDataProviderBase<RadicalEmpruntStandardDataProvider, Guid, RadicalEmpruntStandard>
    {
        /// <summary>
        /// Description du cache.
        /// </summary>
        public static readonly CacheDescription<Guid, RadicalEmpruntStandard> RadicalEmpruntStandardCacheDescription
            = new CacheDescription<Guid, RadicalEmpruntStandard>(ComponentModel.ObjectScope.Application);

        /// <inheritdoc />
        protected override CacheDescription<Guid, RadicalEmpruntStandard> GetCacheDescription() => RadicalEmpruntStandardCacheDescription;


        /// <summary>
        /// Renvoi toutes les entités triées
        /// </summary>
        /// <param name="br">Retour de l'appel du Service : Success ou non</param>>
        /// <returns>Le résultat du chargementd</returns>
        protected override IEnumerable<RadicalEmpruntStandard> LoadEntities(out BusinessResult br)
        {
            // Standard prefixes are chosen by the current file's type, not by its id, so files of
            // the same type share this list.
            return ServiceProviderHelper<IRadicalEmpruntStandardService>.Instance.ChargerListeRadicalEmpruntStandard(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, out br);
        }        

        /// <summary>
        /// Renvoi le radical Emprunt Standard
        /// </summary>
        /// <param name="key">Id</param>
        /// <param name="businessResult">Business Result</param>
        /// <returns>RadicalEmpruntStandard</returns>
        public RadicalEmpruntStandard GetRadicalEmpruntStandard(Guid? key, out BusinessResult businessResult)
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
        /// Retourne un dictionnaire prenant en clé le code radical emprunt standard et en valeur son Id associé en BD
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
            br = null;
            // Here the code is read directly from Radical, unlike the file and reference prefixes.
            // A duplicate code throws, and on success br is null.
            return listeRadicaux.ToDictionary(e => e.Radical, e => e.Id);
        }

        /// <summary>
        /// Renvoi le standard Emprunt pour un compte donné
        /// </summary>
        /// <param name="compte">Numero du compte</param>
        /// <param name="tailleNumeroCompte">Nombre de caractère du compte</param>
        /// <param name="businessResult">Business Result</param>
        /// <returns>RadicalEmpruntStandard</returns>
        public RadicalEmpruntStandard ObtenirRadicalStandardLePlusProche(string compte, int tailleNumeroCompte, out BusinessResult businessResult)
        {
            // Only the standard prefixes are searched here. The file and reference dictionaries
            // are passed empty on purpose, so any match can only come from the standard list.
            EnumRadicalOrigine origineRadicalStandard = EnumRadicalOrigine.VIDE;
            Dictionary<string, Guid> dicoDossier = new Dictionary<string, Guid>();
            Dictionary<string, Guid> dicoEtalon = new Dictionary<string, Guid>();
            Dictionary<string, Guid> dicoStandard = GetDicoCodeId(out businessResult);
            // GetDicoCodeId returns null for br on success, which is why the null check comes
            // first. On failure the method stops with null before the search runs.
            if (businessResult != null && !businessResult.IsSuccess)
            {
                return null;
            }

            // The search gets the standard prefixes only. The origin it returns is ignored here
            // because the key is always looked up among the standard prefixes.
            var radicalTrouve = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(compte, tailleNumeroCompte, dicoDossier, dicoEtalon, dicoStandard, out origineRadicalStandard, out businessResult);
            if (radicalTrouve != null && !businessResult.HasViolations())
            {
                // The match is a nullable key/value pair, and its Value.Value is the prefix Guid.
                return this.KeyToEntity(radicalTrouve.Value.Value, out businessResult);
            }
            return null;
        }
    }
}
