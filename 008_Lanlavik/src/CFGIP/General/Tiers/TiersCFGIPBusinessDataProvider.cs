/*
 * Builds a third party's full name from an optional title id, a surname and an optional first
 * name, reading the title's label and delegating the formatting to TiersRules.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.Data;
using System;
using Lanlavik.ComponentModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class TiersCFGIPBusinessDataProvider : BusinessDataProviderBase
    {
        public static BusinessDataProviderDescription<TiersCFGIPBusinessDataProvider> DefaultDescription = new BusinessDataProviderDescription<TiersCFGIPBusinessDataProvider>(ObjectScope.Application);

        /// <summary>
        /// When a title id is given, its LibelleListe is read through the parameters provider. If
        /// that read reports an error, the name is built with an empty title instead, and the error
        /// stays on the returned result. Without an id the read is skipped, and the LibelleListe of
        /// a fresh Titre is used.
        /// </summary>
        public BusinessResult<string> GenereNomComplet(Guid? titre, string nom, string prenom = null)
        {
            BusinessResult<string> businessResult = new BusinessResult<string>();
            BusinessResult currentResult;
            Titre titreExistant = new Titre();
            if (!titre.IsNullOrEmpty())
            {
                titreExistant = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre { Id = titre.Value }, out currentResult);
                businessResult.Merge(currentResult);
            }

            TiersRules tiersRules = new TiersRules();
            BusinessResult<string> result = new BusinessResult<string>();
            if (businessResult.IsSuccess)
            {
                result = tiersRules.GenereNomComplet(titreExistant.LibelleListe, nom, prenom);
            }
            else
            {
                result = tiersRules.GenereNomComplet(string.Empty, nom, prenom);
            }

            businessResult.Merge(result);
            // Messages from the rules are merged first, then the formatted name becomes the
            // returned value.
            businessResult.Value = result.Value;

            return businessResult;
        }

    }
}
