/*
 * Builds a list of third parties (tiers) matching a filter, serializes it with
 * DataContractSerializer into an in-memory stream, and returns it together with a business result.
 * LireListePerimetreId runs first and collects the perimeter ids. Those ids are then passed either
 * to a single role service or to all five role services in turn. A count rule may finally empty
 * the list. Errors accumulate in one BusinessResult through Merge, and each later step runs only
 * while IsSuccess still holds. Serialization happens whatever the outcome, so a failing call still
 * returns a readable stream, with an empty list.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Holds no fields: every call creates its own perimeter, dossier and role service instances.
    /// </summary>
    public class TiersStreamingService : ServiceBase, ITiersStreamingService
    {
        #region Méthodes Publiques

        /// <summary>
        /// Charger la liste des tiers
        /// </summary>
        /// <param name="parametres"></param>
        /// <returns></returns>
        public StreamResponse ChargerListeTiersInfosListe(TiersInfosListeStreamParameters parametres)
        {
            // The same response object carries both the serialized payload and the merged errors
            // back to the caller.
            var streamResponse = new StreamResponse();
            streamResponse.Stream = new MemoryStream();
            streamResponse.Br = new BusinessResult();

            var response = new TiersInfosListeResponse();
            // The list starts empty rather than null, so a request that fails early still
            // serializes an empty list.
            response.ListeTiersInfosListe = new List<TiersInfosListe>();

            //Récupération de la liste des périmètres sur lesquels le tiers courant est actif
            var brListePerimetreId = this.LireListePerimetreId(parametres.Filtres);
            // If the perimeter lookup fails, no tiers are read and only the empty response is
            // serialized.
            streamResponse.Br.Merge(brListePerimetreId);

            if (streamResponse.Br.IsSuccess)
            {
                //1 - Récupération de la liste des tiers
                if (parametres.Filtres.RoleTiers != EnumRoleTiers.Tous)
                {
                    // The perimeter ids restrict which tiers the role service returns.
                    var brListeTiersInfosListe = this.LireListeTiersInfosListePourUnRole(parametres.Filtres, brListePerimetreId.Value);
                    streamResponse.Br.Merge(brListeTiersInfosListe);

                    if (streamResponse.Br.IsSuccess)
                    {
                        // Entries are copied only on success, so a failed read leaves the response
                        // list empty.
                        response.ListeTiersInfosListe.AddRange(brListeTiersInfosListe.Value);
                    }
                }
                else
                {
                    //mode liste de Tous les tiers
                    var brListeTiersInfosListe = this.LireListeTiersInfosListeTousRole(parametres.Filtres, brListePerimetreId.Value);
                    // On failure the helper's Value may already hold entries from the services
                    // that succeeded before the failing one. The IsSuccess check below discards
                    // them.
                    streamResponse.Br.Merge(brListeTiersInfosListe);

                    if (streamResponse.Br.IsSuccess)
                    {
                        response.ListeTiersInfosListe.AddRange(brListeTiersInfosListe.Value);
                    }
                }

                //2 - Vérification règle de nombre de tiers si la liste n'est pas complète (on ne fait pas la vérification si on charge la liste complète)
                if (streamResponse.Br.IsSuccess && !parametres.Filtres.EstChargementListeTiersComplete)
                {
                    // This check is skipped when the full list is requested. Otherwise the loaded
                    // count is checked by the rule, and its failure is merged like any other
                    // error.
                    streamResponse.Br.Merge(TiersRules.ValiderNombreTiersCharges(response.ListeTiersInfosListe.Count));
                    if (! streamResponse.Br.IsSuccess) //Si la régle nombre tier n'est pas satisfaite on vide la liste
                    {
                        // The list is replaced rather than returned partly, so the caller gets the
                        // rule's error with no tiers.
                        response.ListeTiersInfosListe = new List<TiersInfosListe>();
                    }
                }
            }

            // Serialization explicite des entités retournées
            var dataContractSerializer = new System.Runtime.Serialization.DataContractSerializer(typeof(TiersInfosListeResponse));
            // WriteObject leaves the stream positioned at its end.
            dataContractSerializer.WriteObject(streamResponse.Stream, response);
            // Rewinding is needed so the caller reads the serialized response from the start.
            // Without it, a reader would get no data.
            streamResponse.Stream.Position = 0;

            return streamResponse;
        }

        /// <summary>
        /// Reccupérer liste tiers pour un rôle, 
        /// </summary>
        /// <param name="filtres">Filtres</param>
        /// <param name="listePerimetreId"></param>
        /// <returns></returns>
        private BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListePourUnRole(FiltreTiersListe filtres, List<System.Guid> listePerimetreId)
        {
            var returnResult = new BusinessResult<List<TiersInfosListe>>();
            returnResult.Value = new List<TiersInfosListe>();

            // Each case queries exactly one role service. Any role value with no case here leaves
            // Value as an empty list.
            switch (filtres.RoleTiers)
            {
                case EnumRoleTiers.Client:
                    var clientService = new ClientService();
                    var brList = clientService.LireListeTiersInfosListe(filtres, listePerimetreId);
                    // The role service's errors are merged before its entries are copied, so a
                    // failure adds nothing to Value.
                    returnResult.Merge(brList);

                    if (returnResult.IsSuccess)
                    {
                        returnResult.Value.AddRange(brList.Value);
                    }

                    break;

                case EnumRoleTiers.Fournisseur:
                    var fournisseurService = new FournisseurService();
                    var brList2 = fournisseurService.LireListeTiersInfosListe(filtres, listePerimetreId);
                    returnResult.Merge(brList2);

                    if (returnResult.IsSuccess)
                    {
                        returnResult.Value.AddRange(brList2.Value);
                    }

                    break;

                case EnumRoleTiers.Salarie:
                    var salarieService = new SalarieService();
                    var brList3 = salarieService.LireListeTiersInfosListe(filtres, listePerimetreId);
                    returnResult.Merge(brList3);

                    if (returnResult.IsSuccess)
                    {
                        returnResult.Value.AddRange(brList3.Value);
                    }

                    break;

                case EnumRoleTiers.Cooperateur:
                    var cooperateurService = new CooperateurService();
                    var brList4 = cooperateurService.LireListeTiersInfosListe(filtres, listePerimetreId);
                    returnResult.Merge(brList4);

                    if (returnResult.IsSuccess)
                    {
                        returnResult.Value.AddRange(brList4.Value);
                    }

                    break;

                case EnumRoleTiers.Partenaire:
                    // The partner service comes from the Partenaires sub-namespace, unlike the
                    // other four.
                    var partenaireService = new Partenaires.PartenaireService();
                    var brList5 = partenaireService.LireListeTiersInfosListe(filtres, listePerimetreId);
                    returnResult.Merge(brList5);

                    if (returnResult.IsSuccess)
                    {
                        returnResult.Value.AddRange(brList5.Value);
                    }
                    break;
            }

            return returnResult;

        }

        /// <summary>
        /// Reccupérer liste de TOUS les tiers, 
        /// </summary>
        /// <param name="filtres">Filtres</param>
        /// <param name="listePerimetreId"></param>
        /// <returns></returns>
        private BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListeTousRole(FiltreTiersListe filtres, List<System.Guid> listePerimetreId)
        {
            var returnResult = new BusinessResult<List<TiersInfosListe>>();
            returnResult.Value = new List<TiersInfosListe>();

            //Salariés
            var salarieService = new SalarieService();
            // The services are queried in a fixed order: salariés, partenaires, coopérateurs,
            // clients, then fournisseurs. The resulting list keeps that order.
            var brSalarieList = salarieService.LireListeTiersInfosListe(filtres, listePerimetreId);
            returnResult.Merge(brSalarieList);

            // Each step is nested in the previous success check, so the first failure stops every
            // later query. Value keeps only what the earlier services returned.
            if (returnResult.IsSuccess)
            {
                returnResult.Value.AddRange(brSalarieList.Value);

                //Partenaires
                var partenaireService = new Partenaires.PartenaireService();
                var brPartenaireList = partenaireService.LireListeTiersInfosListe(filtres, listePerimetreId);
                returnResult.Merge(brPartenaireList);

                if (returnResult.IsSuccess)
                {
                    returnResult.Value.AddRange(brPartenaireList.Value);

                    //Cooperateurs
                    var cooperateurService = new CooperateurService();
                    var brCooperateurList = cooperateurService.LireListeTiersInfosListe(filtres, listePerimetreId);
                    returnResult.Merge(brCooperateurList);

                    if (returnResult.IsSuccess)
                    {
                        returnResult.Value.AddRange(brCooperateurList.Value);

                        //Clients
                        var clientService = new ClientService();
                        var brClientList = clientService.LireListeTiersInfosListe(filtres, listePerimetreId);
                        returnResult.Merge(brClientList);

                        if (returnResult.IsSuccess)
                        {
                            returnResult.Value.AddRange(brClientList.Value);

                            //Fournisseurs
                            var fournisseurService = new FournisseurService();
                            var brFournisseurList = fournisseurService.LireListeTiersInfosListe(filtres, listePerimetreId);
                            returnResult.Merge(brFournisseurList);

                            if (returnResult.IsSuccess)
                            {
                                // After all five succeed, Value is their concatenation. Nothing
                                // here removes a tier that appears under several roles.
                                returnResult.Value.AddRange(brFournisseurList.Value);
                            }
                        }
                    }
                }
            }

            // The caller merges this result and uses Value only if IsSuccess holds.
            return returnResult;

        }

        /// <summary>
        /// Lire Perimetre ID
        /// </summary>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public BusinessResult<List<System.Guid>> LireListePerimetreId(FiltreTiersListe filtres)
        {
            var brResult = new BusinessResult<List<System.Guid>>();
            // Ids are appended in order: the domain perimeter, then the dossier perimeter, then
            // the perimeter ids granted by rights.
            brResult.Value = new List<System.Guid>();

            var perimetreService = new PerimetreService();
            var dossierService = new DossierService();

            //Ajout du périmètre domaine si le paramètre UniquementTiersDuPerimetreDossier n'est pas renseigné
            if (!filtres.UniquementTiersDuPerimetreDossier)
            {
                //Si l'entreprise est celle de l'entreprise facturante ou si on est en mode individu : on met en favori les tiers du périmètre domaine
                var brEstEntrepriseFacturante = dossierService.EstEntrepriseFacturante(filtres.EntrepriseId);
                // A failure here skips the domain perimeter. The IsSuccess guard further down also
                // stops the dossier lookup.
                brResult.Merge(brEstEntrepriseFacturante);
                if (brResult.IsSuccess)
                {
                    // The domain perimeter is added when the entreprise is the billing one or the
                    // individual version is in use. For example, with the flag false and the
                    // entreprise billing, the list begins with the domain perimeter id.
                    if (brEstEntrepriseFacturante.Value || filtres.EstVersionIndividuelle)
                    {
                        //Perimètre domaine
                        var brPerimetreDomaine = perimetreService.LirePerimetreDomaine(ServiceContext.Current.DomainId);
                        brResult.Merge(brPerimetreDomaine);

                        if (brResult.IsSuccess)
                        {
                            // A missing domain perimeter is skipped without adding an error.
                            if (brPerimetreDomaine.Value != null)
                            {
                                brResult.Value.Add(brPerimetreDomaine.Value.Id);
                            }
                        }
                    }
                }
            }

            //On met aussi en favori les tiers du périmètre dossier
            if (brResult.IsSuccess)
            {
                // The dossier perimeter is read whatever the value of
                // UniquementTiersDuPerimetreDossier, provided no earlier step failed.
                var brPerimetreDossier = perimetreService.LirePerimetreDossier(ServiceContext.Current.DomainId, filtres.EntrepriseId);
                brResult.Merge(brPerimetreDossier);

                if (brResult.IsSuccess)
                {
                    if (brPerimetreDossier.Value != null)
                    {
                        brResult.Value.Add(brPerimetreDossier.Value.Id);

                        // Perimeter rights are read only when the flag is false. If the dossier
                        // perimeter is null, they are not read at all.
                        if (!filtres.UniquementTiersDuPerimetreDossier)
                        {
                            //La Liste des Droits Périmètre concernant le périmètre principal
                            var brListeDroitsPerimetre = perimetreService.LireListeDroitPerimetre(brPerimetreDossier.Value.Id);
                            brResult.Merge(brListeDroitsPerimetre);

                            if (brResult.IsSuccess && brListeDroitsPerimetre.Value != null)
                            {
                                foreach (var droitPerimetre in brListeDroitsPerimetre.Value)
                                {
                                    // Each right adds its ParametragePerimetreId, not an id of the
                                    // right itself.
                                    brResult.Value.Add(droitPerimetre.ParametragePerimetreId);
                                }
                            }
                        }
                    }
                }

            }

            // With UniquementTiersDuPerimetreDossier true, the list holds at most the dossier
            // perimeter id. With it false, it may also hold the domain id and one id per right.
            return brResult;
        }

        #endregion Methodes Publiques
    }
}
