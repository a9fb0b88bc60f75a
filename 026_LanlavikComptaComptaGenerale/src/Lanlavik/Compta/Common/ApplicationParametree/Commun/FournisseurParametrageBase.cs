using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur du paramétrage organisé en DefinitionClasse (classe, données, relations) : les définitions
    /// chargées sont gardées en cache par version de périmètre jusqu'à l'invalidation ; les classes dérivées
    /// fournissent le chargement (client : service WCF).
    /// </summary>
    public abstract class FournisseurParametrageBase
    {
        #region Attributs

        private readonly object _verrou = new object();

        /// <summary>
        /// Définitions de classes par version de périmètre, utilisation de la version de test et identifiant de classe.
        /// </summary>
        private readonly Dictionary<Tuple<Guid, bool, Guid>, DefinitionClasse> _cacheDefinitionClasse = new Dictionary<Tuple<Guid, bool, Guid>, DefinitionClasse>();

        #endregion Attributs

        #region Méthodes abstraites

        /// <summary>
        /// Charge les définitions des classes données et, selon la profondeur, celles des classes qui leur sont rattachées.
        /// </summary>
        /// <param name="listeClasseMetierId">Les identifiants des classes têtes de grappe.</param>
        /// <param name="profondeurChargement">La profondeur de chargement des classes rattachées.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Les définitions chargées, à plat.</returns>
        protected abstract BusinessResult<List<DefinitionClasse>> ObtenirListeDefinitionClasseDepuisListeTeteDeGrappeInternal(IEnumerable<Guid> listeClasseMetierId, EnumProfondeurChargement profondeurChargement, ContextePourFormuleOuValeur contexte);

        #endregion Méthodes abstraites

        #region Méthodes

        /// <summary>
        /// Vide le cache des définitions.
        /// </summary>
        public virtual void InvaliderCache()
        {
            lock (_verrou)
            {
                _cacheDefinitionClasse.Clear();
            }
        }

        /// <summary>
        /// Obtient la définition d'une classe ; une classe inconnue est une erreur.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>La définition de la classe.</returns>
        public BusinessResult<DefinitionClasse> ObtenirDefinitionClasse(Guid classeMetierId, ContextePourFormuleOuValeur contexte)
        {
            return ObtenirDefinitionClasse(classeMetierId, true, contexte);
        }

        /// <summary>
        /// Obtient la définition d'une classe, depuis le cache sinon depuis la source de données.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe.</param>
        /// <param name="erreurSiInexistante">true : une classe inconnue est une erreur ; false : la valeur est alors nulle.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>La définition de la classe.</returns>
        public BusinessResult<DefinitionClasse> ObtenirDefinitionClasse(Guid classeMetierId, bool erreurSiInexistante, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<DefinitionClasse> result = new BusinessResult<DefinitionClasse>();

            DefinitionClasse definition;
            lock (_verrou)
            {
                _cacheDefinitionClasse.TryGetValue(Cle(contexte, classeMetierId), out definition);
            }

            if (definition == null)
            {
                BusinessResult<List<DefinitionClasse>> resultChargement = Charger(new List<Guid> { classeMetierId }, EnumProfondeurChargement.Aucun, contexte);
                result.Merge(resultChargement);
                if (!result.IsSuccess)
                    return result;

                definition = resultChargement.Value.FirstOrDefault(d => d.ClasseMetier != null && d.ClasseMetier.Id == classeMetierId);
            }

            if (definition == null && erreurSiInexistante)
            {
                result.AddError(BusinessErrorKindsApplicationParametree.InstanceNonTrouvee, BusinessErrorResApplicationParametree.Parseur.ClasseMetierInexistante, classeMetierId);
                return result;
            }

            result.Value = definition;
            return result;
        }

        /// <summary>
        /// Obtient, à plat, la définition de la classe et celles de toutes les classes qui lui sont rattachées.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe tête de grappe.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Les définitions.</returns>
        public BusinessResult<List<DefinitionClasse>> ObtenirListeDefinitionClasseAPlat(Guid classeMetierId, ContextePourFormuleOuValeur contexte)
        {
            return Charger(new List<Guid> { classeMetierId }, EnumProfondeurChargement.Tous, contexte);
        }

        /// <summary>
        /// Charge des définitions et les met en cache.
        /// </summary>
        private BusinessResult<List<DefinitionClasse>> Charger(List<Guid> listeClasseMetierId, EnumProfondeurChargement profondeurChargement, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<List<DefinitionClasse>> result = new BusinessResult<List<DefinitionClasse>>();

            BusinessResult<List<DefinitionClasse>> resultChargement = ObtenirListeDefinitionClasseDepuisListeTeteDeGrappeInternal(listeClasseMetierId, profondeurChargement, contexte);
            result.Merge(resultChargement);
            if (!result.IsSuccess)
                return result;

            List<DefinitionClasse> definitions = resultChargement.Value ?? new List<DefinitionClasse>();
            lock (_verrou)
            {
                foreach (DefinitionClasse definition in definitions.Where(d => d != null && d.ClasseMetier != null))
                {
                    _cacheDefinitionClasse[Cle(contexte, definition.ClasseMetier.Id)] = definition;
                }
            }

            result.Value = definitions;
            return result;
        }

        /// <summary>
        /// Clé du cache : version de périmètre et utilisation de la version de test du contexte, identifiant de la classe.
        /// </summary>
        private static Tuple<Guid, bool, Guid> Cle(ContextePourFormuleOuValeur contexte, Guid classeMetierId)
        {
            return contexte == null
                ? Tuple.Create(Guid.Empty, false, classeMetierId)
                : Tuple.Create(contexte.PerimetreVersionId, contexte.UtiliserVersionTest, classeMetierId);
        }

        #endregion Méthodes
    }
}
