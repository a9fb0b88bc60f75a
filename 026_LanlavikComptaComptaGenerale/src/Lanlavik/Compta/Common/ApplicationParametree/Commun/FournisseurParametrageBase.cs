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

        /// <summary>
        /// Identifiants de classes par version de périmètre, utilisation de la version de test, périmètre et code de la classe.
        /// </summary>
        private readonly Dictionary<Tuple<Guid, bool, string, string>, Guid?> _cacheClasseMetierId = new Dictionary<Tuple<Guid, bool, string, string>, Guid?>();

        /// <summary>
        /// Identifiants des n-uples enfants par version de périmètre, utilisation de la version de test et identifiant de relation.
        /// </summary>
        private readonly Dictionary<Tuple<Guid, bool, Guid>, Guid> _cacheNupleEnfantId = new Dictionary<Tuple<Guid, bool, Guid>, Guid>();

        /// <summary>
        /// Auto-instanciations par version de périmètre, utilisation de la version de test, événement, écran et arbre.
        /// </summary>
        private readonly Dictionary<Tuple<Guid, bool, EnumTypeEvenementDeclencheur, Guid?, Guid?>, List<AutoInstanciationPourUtilisation>> _cacheAutoInstanciation = new Dictionary<Tuple<Guid, bool, EnumTypeEvenementDeclencheur, Guid?, Guid?>, List<AutoInstanciationPourUtilisation>>();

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

        /// <summary>
        /// Obtient les identifiants des classes d'un code dans un périmètre.
        /// </summary>
        protected abstract BusinessResult<List<Guid>> ObtenirListeClasseMetierIdInternal(string perimetre, string codeClasse, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient l'identifiant du n-uple enfant d'une relation de n-uple.
        /// </summary>
        protected abstract BusinessResult<Guid> ObtenirNupleEnfantIdInternal(Guid relationNupleId, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Indique si la classe a une relation parente obligatoire.
        /// </summary>
        protected abstract BusinessResult<bool> VerifierExistenceParentObligatoireInternal(Guid classeMetierEnfantId, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient le processus de chacune des classes.
        /// </summary>
        protected abstract BusinessResult<Dictionary<Guid, ProcessusPourUtilisation>> ObtenirProcessusPourListeClasseInternal(IEnumerable<Guid> listeClasseMetierId, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient les paramétrages (formules de calcul, d'initialisation et de reprise, dates d'application) des données.
        /// </summary>
        protected abstract BusinessResult<List<ParametrageDonnee>> ObtenirListeParametrageDonneeInternal(Guid classeMetierId, IEnumerable<Guid> listeDonneeDefinitionId, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient les lignes d'un n-uple valables à une date.
        /// </summary>
        protected abstract BusinessResult<List<Exploiter.InstanceNuple>> ObtenirListeInstanceNupleInternal(Guid nupleId, DateTime dateAPrendreEnCompte, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient les identifiants des n-uples d'un code dans un périmètre.
        /// </summary>
        protected abstract BusinessResult<List<Guid>> ObtenirListeNupleIdInternal(string perimetre, string codeNuple, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient la définition d'un n-uple (n-uple et données).
        /// </summary>
        protected abstract BusinessResult<List<DefinitionNuple>> ObtenirListeDefinitionNupleInternal(Guid nupleId, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient les identifiants des classes mères d'une classe, pour une relation donnée par son identifiant ou son nom.
        /// </summary>
        protected abstract BusinessResult<List<Guid>> ObtenirListeClasseMetierParentIdInternal(Guid classeMetierEnfantId, Guid? relationClasseMetierId, string nomRelation, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient les auto-instanciations déclenchées par un événement (sur un écran ou un arbre).
        /// </summary>
        protected abstract BusinessResult<List<AutoInstanciationPourUtilisation>> ObtenirListeAutoInstanciationPourEvenementInternal(EnumTypeEvenementDeclencheur evenementDeclencheur, Guid? ecranId, Guid? arbreId, ContextePourFormuleOuValeur contexte);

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
                _cacheClasseMetierId.Clear();
                _cacheNupleEnfantId.Clear();
                _cacheAutoInstanciation.Clear();
            }
        }

        /// <summary>
        /// Obtient les auto-instanciations déclenchées par un événement sur un écran ou un arbre ; elles sont lues une fois
        /// par version de périmètre puis reprises du cache.
        /// </summary>
        /// <param name="evenementDeclencheur">L'événement déclencheur.</param>
        /// <param name="ecranId">L'écran (null si aucun).</param>
        /// <param name="arbreId">L'arbre (null si aucun).</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Les auto-instanciations de l'événement.</returns>
        public BusinessResult<List<AutoInstanciationPourUtilisation>> ObtenirListeAutoInstanciationPourEvenement(EnumTypeEvenementDeclencheur evenementDeclencheur, Guid? ecranId, Guid? arbreId, ContextePourFormuleOuValeur contexte)
        {
            var result = new BusinessResult<List<AutoInstanciationPourUtilisation>>();
            var cle = contexte == null
                ? Tuple.Create(Guid.Empty, false, evenementDeclencheur, ecranId, arbreId)
                : Tuple.Create(contexte.PerimetreVersionId, contexte.UtiliserVersionTest, evenementDeclencheur, ecranId, arbreId);
            List<AutoInstanciationPourUtilisation> autoInstanciations;
            lock (_verrou)
            {
                _cacheAutoInstanciation.TryGetValue(cle, out autoInstanciations);
            }

            if (autoInstanciations == null)
            {
                BusinessResult<List<AutoInstanciationPourUtilisation>> lues = ObtenirListeAutoInstanciationPourEvenementInternal(evenementDeclencheur, ecranId, arbreId, contexte);
                result.Merge(lues);
                if (!result.IsSuccess)
                {
                    return result;
                }

                autoInstanciations = lues.Value ?? new List<AutoInstanciationPourUtilisation>();
                lock (_verrou)
                {
                    _cacheAutoInstanciation[cle] = autoInstanciations;
                }
            }

            result.Value = new List<AutoInstanciationPourUtilisation>(autoInstanciations);
            return result;
        }

        /// <summary>
        /// Obtient les auto-instanciations d'un événement dont la classe déclencheuse est celle donnée (sans classe
        /// déclencheuse si la classe est null).
        /// </summary>
        /// <param name="evenementDeclencheur">L'événement déclencheur.</param>
        /// <param name="classeMetierDeclencheurId">La classe déclencheuse (null : auto-instanciations de l'événement seul).</param>
        /// <param name="ecranId">L'écran (null si aucun).</param>
        /// <param name="arbreId">L'arbre (null si aucun).</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Les auto-instanciations retenues.</returns>
        public BusinessResult<IEnumerable<AutoInstanciationPourUtilisation>> ObtenirListeAutoInstanciationPourEvenementEtClasseDeclencheuse(EnumTypeEvenementDeclencheur evenementDeclencheur, Guid? classeMetierDeclencheurId, Guid? ecranId, Guid? arbreId, ContextePourFormuleOuValeur contexte)
        {
            var result = new BusinessResult<IEnumerable<AutoInstanciationPourUtilisation>>();
            BusinessResult<List<AutoInstanciationPourUtilisation>> autoInstanciations = ObtenirListeAutoInstanciationPourEvenement(evenementDeclencheur, ecranId, arbreId, contexte);
            result.Merge(autoInstanciations);
            if (result.IsSuccess)
            {
                result.Value = autoInstanciations.Value.Where(ai => ai != null && ai.ClasseMetierDeclencheurId == classeMetierDeclencheurId).ToList();
            }

            return result;
        }

        /// <summary>
        /// Obtient une relation de classes parmi les définitions de classes déjà en cache ; null si aucune ne la porte.
        /// </summary>
        /// <param name="relationClasseMetierId">L'identifiant de la relation.</param>
        /// <returns>La relation, ou null.</returns>
        public RelationClasseMetierPourUtilisation ObtenirRelationClasseMetierEnCache(Guid relationClasseMetierId)
        {
            lock (_verrou)
            {
                return _cacheDefinitionClasse.Values
                    .Where(d => d != null && d.ListeRelationClasseMetier != null)
                    .SelectMany(d => d.ListeRelationClasseMetier)
                    .FirstOrDefault(r => r != null && r.Id == relationClasseMetierId);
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
        /// Obtient l'identifiant de la classe d'un élément paramétrable (périmètre et code) ; null pour une classe inconnue.
        /// Le premier identifiant est retenu quand le code en désigne plusieurs.
        /// </summary>
        /// <param name="elementParametrable">Le périmètre et le code de la classe.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>L'identifiant de la classe.</returns>
        public BusinessResult<Guid?> ObtenirClasseMetierId(ElementParametrable elementParametrable, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();
            if (elementParametrable == null)
                return result;

            Tuple<Guid, bool, string, string> cle = contexte == null
                ? Tuple.Create(Guid.Empty, false, elementParametrable.SuffixePerimetre, elementParametrable.IdentifiantMetier)
                : Tuple.Create(contexte.PerimetreVersionId, contexte.UtiliserVersionTest, elementParametrable.SuffixePerimetre, elementParametrable.IdentifiantMetier);

            Guid? classeMetierId;
            bool trouve;
            lock (_verrou)
            {
                trouve = _cacheClasseMetierId.TryGetValue(cle, out classeMetierId);
            }

            if (!trouve)
            {
                BusinessResult<List<Guid>> resultListe = ObtenirListeClasseMetierIdInternal(elementParametrable.SuffixePerimetre, elementParametrable.IdentifiantMetier, contexte);
                result.Merge(resultListe);
                if (!result.IsSuccess)
                    return result;

                classeMetierId = resultListe.Value == null || resultListe.Value.Count == 0 ? (Guid?)null : resultListe.Value[0];
                lock (_verrou)
                {
                    _cacheClasseMetierId[cle] = classeMetierId;
                }
            }

            result.Value = classeMetierId;
            return result;
        }

        /// <summary>
        /// Obtient l'identifiant du n-uple enfant d'une relation de n-uple.
        /// </summary>
        /// <param name="relationNupleId">L'identifiant de la relation.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>L'identifiant du n-uple enfant.</returns>
        public BusinessResult<Guid> ObtenirNupleEnfantId(Guid relationNupleId, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<Guid> result = new BusinessResult<Guid>();
            Tuple<Guid, bool, Guid> cle = Cle(contexte, relationNupleId);

            Guid nupleEnfantId;
            bool trouve;
            lock (_verrou)
            {
                trouve = _cacheNupleEnfantId.TryGetValue(cle, out nupleEnfantId);
            }

            if (!trouve)
            {
                BusinessResult<Guid> resultNuple = ObtenirNupleEnfantIdInternal(relationNupleId, contexte);
                result.Merge(resultNuple);
                if (!result.IsSuccess)
                    return result;

                nupleEnfantId = resultNuple.Value;
                lock (_verrou)
                {
                    _cacheNupleEnfantId[cle] = nupleEnfantId;
                }
            }

            result.Value = nupleEnfantId;
            return result;
        }

        /// <summary>
        /// Indique si la classe a une relation parente obligatoire.
        /// </summary>
        /// <param name="classeMetierEnfantId">L'identifiant de la classe.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Vrai si un parent est obligatoire.</returns>
        public BusinessResult<bool> VerifierExistenceParentObligatoire(Guid classeMetierEnfantId, ContextePourFormuleOuValeur contexte)
        {
            return VerifierExistenceParentObligatoireInternal(classeMetierEnfantId, contexte);
        }

        /// <summary>
        /// Obtient le processus de la classe ; null si la classe n'est rattachée à aucun processus.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Le processus.</returns>
        public BusinessResult<ProcessusPourUtilisation> ObtenirProcessusPourClasse(Guid classeMetierId, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<ProcessusPourUtilisation> result = new BusinessResult<ProcessusPourUtilisation>();

            BusinessResult<Dictionary<Guid, ProcessusPourUtilisation>> resultProcessus = ObtenirProcessusPourListeClasseInternal(new List<Guid> { classeMetierId }, contexte);
            result.Merge(resultProcessus);
            if (result.IsSuccess && resultProcessus.Value != null)
            {
                ProcessusPourUtilisation processus;
                resultProcessus.Value.TryGetValue(classeMetierId, out processus);
                result.Value = processus;
            }

            return result;
        }

        /// <summary>
        /// Obtient la définition d'une donnée d'une classe ; une donnée que la classe ne définit pas est une erreur.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe propriétaire.</param>
        /// <param name="donneeDefinitionId">L'identifiant de la donnée.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>La définition de la donnée.</returns>
        public BusinessResult<DonneeDefinitionPourUtilisation> ObtenirDonneeDefinition(Guid classeMetierId, Guid donneeDefinitionId, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<DonneeDefinitionPourUtilisation> result = new BusinessResult<DonneeDefinitionPourUtilisation>();

            BusinessResult<DefinitionClasse> resultDefinition = ObtenirDefinitionClasse(classeMetierId, contexte);
            result.Merge(resultDefinition);
            if (!result.IsSuccess)
                return result;

            result.Value = resultDefinition.Value.ListeDonnee?.FirstOrDefault(d => d != null && d.Id == donneeDefinitionId);
            if (result.Value == null)
                result.AddError(BusinessErrorKindsApplicationParametree.InstanceNonTrouvee, BusinessErrorResApplicationParametree.Parseur.DonneeSaisieOuCalculeeInexistante, donneeDefinitionId);

            return result;
        }

        /// <summary>
        /// Obtient une relation de n-uple parmi les définitions de classes déjà en cache ; null si aucune ne la porte.
        /// </summary>
        /// <param name="relationNupleId">L'identifiant de la relation.</param>
        /// <returns>La relation, ou null.</returns>
        public RelationNuplePourUtilisation ObtenirRelationNupleDepuisCache(Guid relationNupleId)
        {
            lock (_verrou)
            {
                return _cacheDefinitionClasse.Values
                    .Where(d => d != null && d.ListeRelationNuple != null)
                    .SelectMany(d => d.ListeRelationNuple)
                    .FirstOrDefault(r => r != null && r.Id == relationNupleId);
            }
        }

        /// <summary>
        /// Obtient, pour chaque donnée, le paramétrage applicable à la date : le plus récent dont la date de début
        /// d'application n'est pas postérieure à la date, propre au dossier du contexte de préférence, et du plan
        /// comptable (agricole ou non) du contexte. Seuls les paramétrages portant une formule du type demandé sont rendus.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe des données.</param>
        /// <param name="listeDonneeDefinitionId">Les identifiants des données.</param>
        /// <param name="typeFormule">Le type de formule recherché.</param>
        /// <param name="dateAPrendreEnCompte">La date d'application.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Les paramétrages applicables, un au plus par donnée.</returns>
        public BusinessResult<List<ParametrageDonnee>> ObtenirListeFormule(Guid classeMetierId, IEnumerable<Guid> listeDonneeDefinitionId, EnumTypeFormule typeFormule, DateTime dateAPrendreEnCompte, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<List<ParametrageDonnee>> result = new BusinessResult<List<ParametrageDonnee>> { Value = new List<ParametrageDonnee>() };
            List<Guid> listeId = listeDonneeDefinitionId == null ? new List<Guid>() : listeDonneeDefinitionId.Distinct().ToList();
            if (listeId.Count == 0)
                return result;

            BusinessResult<List<ParametrageDonnee>> resultParametrage = ObtenirListeParametrageDonneeInternal(classeMetierId, listeId, contexte);
            result.Merge(resultParametrage);
            if (!result.IsSuccess || resultParametrage.Value == null)
                return result;

            bool planComptableAgricole = contexte != null && contexte.PlanComptableAgricole;
            Guid? dossierId = contexte?.DossierId;
            foreach (IGrouping<Guid, ParametrageDonnee> parametragesDonnee in resultParametrage.Value.Where(p => p != null && ObtenirFormule(p, typeFormule) != null).GroupBy(p => p.DonneeDefinitionId))
            {
                ParametrageDonnee parametrage = parametragesDonnee
                    .Where(p => p.DateDebutApplication == null || p.DateDebutApplication.Value.Date <= dateAPrendreEnCompte.Date)
                    .Where(p => p.EstPlanComptableAgricole == null || p.EstPlanComptableAgricole.Value == planComptableAgricole)
                    .Where(p => p.DossierId == null || p.DossierId == dossierId)
                    .OrderByDescending(p => p.DossierId != null)
                    .ThenByDescending(p => p.EstPlanComptableAgricole != null)
                    .ThenByDescending(p => p.DateDebutApplication ?? DateTime.MinValue)
                    .FirstOrDefault();
                if (parametrage != null)
                    result.Value.Add(parametrage);
            }

            return result;
        }

        /// <summary>
        /// Obtient les lignes d'un n-uple valables à la date. Aucune manipulation (filtre, tri) n'est appliquée à ce
        /// niveau : les lignes atteintes par une relation (<paramref name="depuisRelation"/>) et celles lues directement
        /// sont toutes rendues.
        /// </summary>
        /// <param name="nupleId">L'identifiant du n-uple.</param>
        /// <param name="dateAPrendreEnCompte">La date d'application.</param>
        /// <param name="depuisRelation">Les lignes sont atteintes par une relation d'une instance.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Les lignes.</returns>
        public BusinessResult<List<Exploiter.InstanceNuple>> ObtenirListeInstanceNuple(Guid nupleId, DateTime dateAPrendreEnCompte, bool depuisRelation, ContextePourFormuleOuValeur contexte)
        {
            return ObtenirListeInstanceNupleInternal(nupleId, dateAPrendreEnCompte, contexte);
        }

        /// <summary>
        /// Obtient une ligne d'un n-uple valable à la date ; null si la ligne n'est pas valable à cette date.
        /// </summary>
        /// <param name="instanceNupleId">L'identifiant de la ligne.</param>
        /// <param name="nupleId">L'identifiant du n-uple.</param>
        /// <param name="dateAPrendreEnCompte">La date d'application.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>La ligne.</returns>
        public BusinessResult<Exploiter.InstanceNuple> ObtenirInstanceNuple(Guid instanceNupleId, Guid nupleId, DateTime dateAPrendreEnCompte, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<Exploiter.InstanceNuple> result = new BusinessResult<Exploiter.InstanceNuple>();
            BusinessResult<List<Exploiter.InstanceNuple>> resultListe = ObtenirListeInstanceNupleInternal(nupleId, dateAPrendreEnCompte, contexte);
            result.Merge(resultListe);
            if (result.IsSuccess && resultListe.Value != null)
                result.Value = resultListe.Value.FirstOrDefault(i => i != null && (i.Id == instanceNupleId || i.InstanceClasseMetierPeriodeInstanceId == instanceNupleId));

            return result;
        }

        /// <summary>
        /// Obtient les identifiants des classes d'un code ; un périmètre nul ne restreint pas la recherche.
        /// </summary>
        public BusinessResult<List<Guid>> ObtenirListeClasseMetierId(string perimetre, string codeClasse, ContextePourFormuleOuValeur contexte)
        {
            return ObtenirListeClasseMetierIdInternal(perimetre, codeClasse, contexte);
        }

        /// <summary>
        /// Obtient les identifiants des n-uples d'un code ; un périmètre nul ne restreint pas la recherche.
        /// </summary>
        public BusinessResult<List<Guid>> ObtenirListeNupleId(string perimetre, string codeNuple, ContextePourFormuleOuValeur contexte)
        {
            return ObtenirListeNupleIdInternal(perimetre, codeNuple, contexte);
        }

        /// <summary>
        /// Obtient la définition d'un n-uple ; null s'il est inconnu.
        /// </summary>
        public BusinessResult<DefinitionNuple> ObtenirDefinitionNuple(Guid nupleId, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<DefinitionNuple> result = new BusinessResult<DefinitionNuple>();
            BusinessResult<List<DefinitionNuple>> resultListe = ObtenirListeDefinitionNupleInternal(nupleId, contexte);
            result.Merge(resultListe);
            if (result.IsSuccess && resultListe.Value != null)
                result.Value = resultListe.Value.FirstOrDefault(d => d != null && d.Nuple != null && d.Nuple.Id == nupleId);

            return result;
        }

        /// <summary>
        /// Obtient les identifiants des classes mères d'une classe pour une relation donnée par son identifiant ou son nom.
        /// </summary>
        public BusinessResult<List<Guid>> ObtenirListeClasseMetierParentId(Guid classeMetierEnfantId, Guid? relationClasseMetierId, string nomRelation, ContextePourFormuleOuValeur contexte)
        {
            return ObtenirListeClasseMetierParentIdInternal(classeMetierEnfantId, relationClasseMetierId, nomRelation, contexte);
        }

        /// <summary>
        /// La formule du type demandé d'un paramétrage.
        /// </summary>
        private static Noeud ObtenirFormule(ParametrageDonnee parametrage, EnumTypeFormule typeFormule)
        {
            switch (typeFormule)
            {
                case EnumTypeFormule.Calcul:
                    return parametrage.FormuleCalcul;
                case EnumTypeFormule.InitialisationSaisie:
                    return parametrage.FormuleInitialisation;
                case EnumTypeFormule.RepriseSaisie:
                    return parametrage.FormuleReprise;
                default:
                    return null;
            }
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
