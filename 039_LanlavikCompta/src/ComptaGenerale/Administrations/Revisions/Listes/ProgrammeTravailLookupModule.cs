using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes
{
    /// <summary>
    /// Module de lookup correspondant aux <see cref="ProgTravailDomaine"/>
    /// </summary>
    public class ProgrammeTravailLookupModule : UICustomLookupModule<ProgrammeTravailLookupModule, ProgTravailDomaine, ParamProgTravail.ProgTravailDomaineView, Guid, ProgTravailFilter>
    {
        /// <summary>
        /// Module de gestion des programmes de travail
        /// </summary>
        private ParamProgTravailDataProvider DataProvider => this.InstanceFor(ParamProgTravailDataProvider.Description);

        /// <summary>
        /// Module de gestion des périmètres
        /// </summary>
        private CFGIP.Common.PerimetreDataProvider PerimetreDataProvider => this.InstanceFor(CFGIP.Common.PerimetreDataProvider.DefaultDescription);

        /// <summary>
        /// Fournit la liste des entités du lookup
        /// </summary>
        /// <returns>Liste de <see cref="ProgTravailDomaine"/></returns>
        protected override IEnumerable<ProgTravailDomaine> LoadEntities()
        {
            // Stays null when the scope lookup fails, which the final check relies on.
            BusinessResult<List<ProgTravailDomaine>> result = null;

            // Collects messages from every call so a single check reports all failures.
            var resultT = new BusinessResult();

            // Cached mode loads programmes directly for the user's domain, without scope rights.
            if (Params.Entity.EstEnCache)
            {
                result = this.DataProvider.ChargerListeProgTravail(Params.Entity.DomaineUtilisateurId);
                resultT.Merge(result);
            }
            else
            {
                List<Guid> listePerimetre = new List<Guid>();
                // The list starts with the domain's own scope, then adds scopes it holds rights
                // on.
                var resultPerim = this.PerimetreDataProvider.DonnerPerimetreParDomaineId(Params.Entity.DomaineUtilisateurId);
                resultT.Merge(resultPerim);

                if (resultPerim.IsSuccess && resultPerim.Value != null)
                {
                    listePerimetre.Add(resultPerim.Value.Id);

                    var resultDroit = ServiceProviderHelper<CFGIP.Common.IPerimetreService>
                        .Instance.LireListeDroitPerimetre(resultPerim.Value.Id);
                    // Missing rights do not stop the load; the programmes are still fetched for
                    // the domain's own scope.
                    if (resultDroit.IsSuccess && resultDroit.Value != null)
                    {
                        listePerimetre.AddRange(resultDroit.Value.Select(x => x.ParametragePerimetreId));
                    }
                    resultT.Merge(resultDroit);

                    // Loads replacement candidates for the given programme across all gathered
                    // scopes.
                    result = ServiceProviderHelper<IParamProgTravailService>
                        .Instance.ChargerListeProgTravailRemplacement(listePerimetre, Params.Entity.ProgTravailId);
                    resultT.Merge(result);
                }
                
            }                        

            // Any merged failure, including a rights read failure, discards an otherwise
            // successful list.
            if (CheckBusinessResult(resultT) && result != null)
            {
                return result.Value;
            }

            return new List<ProgTravailDomaine>();
        }

        /// <summary>
        /// Résoud une clé en une entité d'objet métier associée
        /// </summary>
        /// <param name="key">Clé de type quelqconque</param>
        /// <returns>L'instance de ProgTravailDomaine correspondant à la clé <paramref name="key"/></returns>
        protected override ProgTravailDomaine KeyToEntity(Guid key)
        {
            // Matched on ProgTravailId, not the entity Id; a full reload runs on each resolution.
            return this.LoadEntities().FirstOrDefault(x => Guid.Equals(x.ProgTravailId, key));
        }

        /// <summary>
        /// Convertisseur d'une vue en texte
        /// </summary>
        /// <param name="view">La vue à convertir</param>
        /// <returns>Le code du programme de travail de la vue</returns>
        protected override string ViewToText(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTravailDomaineView view)
        {
            return view.Entity.Infos.Code;
        }
    }
}
