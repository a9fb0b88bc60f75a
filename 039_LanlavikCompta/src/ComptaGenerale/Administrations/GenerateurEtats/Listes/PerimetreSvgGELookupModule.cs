using System;
using System.Collections.Generic;

using Lanlavik.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes
{
    /// <summary>
    /// Module de recherche d'un périmètre SVG pour le paramétrage du générateur d'état pour les entités
    /// <see cref="VuePerimetre"/>.
    /// </summary>
    public class PerimetreSvgGELookupModule : UICustomLookupModule<PerimetreSvgGELookupModule, VuePerimetre, Guid, PerimetreSvgGELookupParams>
    {
        /// <summary>
        /// One shared object context serves every instance for scope retrieval.
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);
        
        /// <summary>
        ///     Convertit une clé en entité.
        /// </summary>
        protected override VuePerimetre KeyToEntity(Guid key)
        {
            // The value is returned even when the check fails, so the caller may receive null.
            BusinessResult<VuePerimetre> result = UIVuePerimetreRules.ObtenirPerimetre(key, _objectProvider);
            CheckBusinessResult(result);
            return result.Value;
        }

        /// <summary>
        ///     Chargement des entités devant être affichées dans le module.
        /// </summary>
        protected override IEnumerable<VuePerimetre> LoadEntities()
        {
            List<VuePerimetre> listePerimetres = new List<VuePerimetre>();

            // A null or empty identifier list produces an empty lookup.
            if (!EnumerableHelper.IsNullOrEmpty(this.Params.Entity.ListePerimetreId))
            {
                foreach (var periId in this.Params.Entity.ListePerimetreId)
                {
                    // Empty identifiers are skipped rather than queried.
                    if (!GuidHelper.IsNullOrEmpty(periId))
                    {
                        BusinessResult<VuePerimetre> result = UIVuePerimetreRules.ObtenirPerimetre(periId, _objectProvider);
                        // The first failed retrieval stops the loop; scopes already loaded are
                        // kept and the rest are dropped.
                        if (!CheckBusinessResult(result))
                            break;

                        // A successful call that finds no scope adds nothing, so the list may be
                        // shorter than the identifier list.
                        if (result.Value != null)
                            listePerimetres.Add(result.Value);
                    }
                }
            }

            return listePerimetres;           
        }

        /// <summary>
        ///     Affichage de la <see cref="VuePerimetre"/>.
        /// </summary>
        protected override string ViewToText(EntityViewBase<VuePerimetre> view)
        {
            return view.Entity.Libelle;
        }
    }

    /// <summary>
    /// The caller supplies the scope identifiers to offer; only these scopes are listed.
    /// </summary>
    public class PerimetreSvgGELookupParams
    {
        /// <summary>
        /// Liste des filtres sur les périmètres
        /// </summary>
        public List<Guid> ListePerimetreId
        {
            get;
            set;
        }
    }
}
