namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.CFGIP;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.ServiceModel;


    /// <summary>
    /// Classe client pour le service Partenaires 
    /// </summary>
    public class PartenairesBusinessDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Objet de description des informations globales au module Partenaires
        /// </summary>
        public static BusinessDataProviderDescription<PartenairesBusinessDataProvider> DefaultDescription = new BusinessDataProviderDescription<PartenairesBusinessDataProvider>
        (ObjectScope.Application);


        /// <summary>
        /// Description de l'objet Cache contenant la liste en mémoire des partenaires
        /// </summary>
        private static readonly CacheDescription<Guid, PartenaireCFGIP> _partenaireCFGIPCacheDescription =
            new CacheDescription<Guid, PartenaireCFGIP>(ObjectScope.Application);


        /// <summary>
        /// Retourne le cache en mémoire des partenaires accessible en lecture via la property
        /// </summary>
        /// <returns>Cache représentant la liste des partenaires</returns>
        private Cache<Guid, PartenaireCFGIP> _partenaireCache
        {
            get
            {
                return
                    base.InstanceFor<Cache<Guid, PartenaireCFGIP>>((IObjectDescription<Cache<Guid, PartenaireCFGIP>>)_partenaireCFGIPCacheDescription);
            }
        }


        /// <summary>
        /// Lit la liste de l'ensemble des partenaires.
        /// </summary>
        /// <returns>Le résultat de l'opération. Si le status est en succès, la valeur de retour contient la liste des tous les partenaires.</returns>
        public BusinessResult<List<PartenaireCFGIP>> LireListePartenaire()
        {
            BusinessResult<List<PartenaireCFGIP>> lBusinessResult = new BusinessResult<List<PartenaireCFGIP>>();

            if (_partenaireCache.State == CacheState.Empty)
            {
                // On appelle le service pour ramener le contenu de la liste
                BusinessResult<List<PartenaireCFGIP>> lLireResult = ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaires(null);
                lBusinessResult.Merge(lLireResult);

                // Si la lecture n'a pas signalé d'erreur, on ajoute chaque partenaire au cache
                if (lBusinessResult.IsSuccess && lLireResult.Value != null && lLireResult.Value.Count > 0)
                {
                    foreach (PartenaireCFGIP lPartTmp in lLireResult.Value)
                    {
                        _partenaireCache.Add(lPartTmp.Id, lPartTmp);
                    }

                    // The state becomes Full only when at least one partner came back. After an
                    // empty or failed read the cache stays Dirty, so the next call queries the
                    // service again.
                    _partenaireCache.State = CacheState.Loaded;
                }
            }

            // The list is copied from the cache, not taken from the service result, so a caller
            // changing it does not change the cache. When the read fails, the partners already
            // cached are still returned alongside the errors.
            lBusinessResult.Value = new List<PartenaireCFGIP>(_partenaireCache.Values);
            return lBusinessResult;
        }
        #region LirePartenaire

        /// <summary>
        /// Lit le partenaire correspondant à l'Id spécifié
        /// </summary>
        /// <returns><see cref="BusinessResult"/></returns>
        public  BusinessResult<PartenaireCFGIP> LirePartenaire(Guid idPartenaire)
        {
            BusinessResult<PartenaireCFGIP> lBR= new BusinessResult<PartenaireCFGIP>();
            PartenaireCFGIP partenaireCFGIPRep;

            // On s'assure que le chargement des partenaires a eu au moins lieu une fois
            if(_partenaireCache.State == CacheState.Empty)
            {
                BusinessResult<List<PartenaireCFGIP>> lBRListe =
                    LireListePartenaire();
                lBR.Merge(lBRListe);
                // A failed list read stops here so that a service error is not followed by a
                // misleading "partner missing" violation.
                if(!lBR.IsSuccess)
                {
                    return lBR;
                }
            }

            if(_partenaireCache.TryGetByTechnicalKey(
                idPartenaire,
                out partenaireCFGIPRep))
            {
                lBR.Value = partenaireCFGIPRep;
            }
            else
            {
                // The id that was looked up is the key of the fatal violation, so a missing
                // partner is reported against that id while Value stays null.
                lBR.EntitiesRef[idPartenaire].Violations.Add(
                    BusinessErrorKindsCFGIP.ErreurValidation,
                    BusinessViolationLevel.Error,
                    "CFGIP.General.Tiers.Partenaires.Msg.PartenaireInexistant",
                    idPartenaire);
            }

            return lBR;
        }
        #endregion

        /// <summary>
        /// Vide le cache des partenaires
        /// </summary>
        public void InvalideCacheListePartenaires()
        {
            // Only the entries are cleared here; the state is not set back to Dirty in this
            // method.
            _partenaireCache.Clear();
        }


        #region Adhesions Visa Fiscal

        /// <summary>
        /// Description de l'objet Cache contenant la derniere adhesion de chaque partenaire
        /// </summary>
        private static readonly CacheDescription<Guid, AdhesionVisaFiscal> _derniereAdhesionVisaFiscalClientCacheDescription =
            new CacheDescription<Guid, AdhesionVisaFiscal>(ObjectScope.Application);


        /// <summary>
        /// Retourne le cache en mémoire des adhesions au module Visaf accessibles en lecture via la property
        /// </summary>
        /// <returns>Cache représentant les adhesions</returns>
        private Cache<Guid, AdhesionVisaFiscal> _derniereAdhesionVisaFiscalClientCache
        {
            get
            {
                return
                    base.InstanceFor<Cache<Guid, AdhesionVisaFiscal>>((IObjectDescription<Cache<Guid, AdhesionVisaFiscal>>)_derniereAdhesionVisaFiscalClientCacheDescription);
            }
        }

        /// <summary>
        /// Lit la liste des dernieres Adhesions au module Visa Fiscal identifiée par les Ids spécifiés
        /// </summary>
        /// <returns>Le résultat de l'opération. Si le status est en succès, la valeur de retour contient la liste des dernieres adhesions identifiées par les ids spécifiés</returns>
        public BusinessResult ChargeListeAdhesionsVisaFiscal(
            IList<Guid> listeTiersId)
        {
            BusinessResult<List<AdhesionVisaFiscal>> lBusinessResult = new BusinessResult<List<AdhesionVisaFiscal>>();

            // On appelle le service pour ramener le contenu de la liste
            BusinessResult<List<AdhesionVisaFiscal>> lLireResult = ServiceProviderHelper<IPartenaireService>.Instance.LireListeAdhesionVisaFiscalPourTiers(null, listeTiersId, true);
            lBusinessResult.Merge(lLireResult);

            // Si la lecture n'a pas signalé d'erreur, on ajoute chaque adhesion au cache
            if (lBusinessResult.IsSuccess && lLireResult.Value != null && lLireResult.Value.Count > 0)
            {
                foreach (AdhesionVisaFiscal lAdhVisaFiscalTmp in lLireResult.Value)
                {
                    // Entries are keyed by TiersId, which holds one record per partner: a later
                    // Add for the same partner goes to the same key as the earlier one.
                    _derniereAdhesionVisaFiscalClientCache.Add(lAdhVisaFiscalTmp.TiersId, lAdhVisaFiscalTmp);
                }
            }

            // The result holds every membership in the cache, not only those for the requested
            // ids, and the method is typed as the non-generic BusinessResult.
            lBusinessResult.Value = new List<AdhesionVisaFiscal>(_derniereAdhesionVisaFiscalClientCache.Values);
            return lBusinessResult;
        }


        /// <summary>
        /// Lit l'adhésion au module VISA FISCAL pour le tiers indiqué
        /// </summary>
        /// <returns><see cref="BusinessResult"/></returns>
        public BusinessResult<AdhesionVisaFiscal> LireAdhesionVisaFiscal(
            Guid tiersId)
        {
            BusinessResult<AdhesionVisaFiscal> lBr =
                new BusinessResult<AdhesionVisaFiscal>();
            AdhesionVisaFiscal lAdhesion;

            if (_derniereAdhesionVisaFiscalClientCache.TryGetByTechnicalKey(
                tiersId,
                out lAdhesion))
            {
                lBr.Value = lAdhesion;
            }
            else
            {
                // A cache miss loads just this one partner through the batch call, which also
                // stores the record for later reads.
                List<Guid> lListeTiersId = new List<Guid>
                    { tiersId };

                BusinessResult lBrCharge = ChargeListeAdhesionsVisaFiscal(lListeTiersId);

                lBr.Merge(lBrCharge);

                // A successful load can still leave the key absent when the partner has no
                // membership; Value then stays null and no violation is added.
                if (
                    lBr.IsSuccess &&
                    _derniereAdhesionVisaFiscalClientCache.TryGetByTechnicalKey(
                        tiersId,
                        out lAdhesion))
                {
                    lBr.Value = lAdhesion;
                }
            }

            return lBr;
        }



        /// <summary>
        /// Vide le cache des adhésions
        /// </summary>
        public void InvalideCacheAdhesions()
        {
            _derniereAdhesionVisaFiscalClientCache.Clear();
        }
        #endregion
    }
}
