namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using GOLD;

    using Lanlavik.Data;

    /// <summary>
    /// Fournisseur de définitions de classes métiers et de nuplés pour l'assistant de paramétrage
    /// </summary>
    public class FournisseurCompilateur
    {
        /// <summary>
        /// IFournisseurParametrageCompilation
        /// </summary>
        private readonly IFournisseurParametrageCompilation _fournisseur;

        /// <summary>
        /// Parseur utilisé pour analyser le code saisi par l'utilisateur
        /// </summary>
        public FournisseurParseurBase FournisseurParseur
        {
            get
            {
                // The parser comes from the wrapped compilation provider on each access and is not
                // cached here.
                return _fournisseur.FournisseurParseur;
            }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe FournisseurClasseParametree
        /// </summary>
        /// <param name="fournisseur">IFournisseurClasseParametree</param>
        public FournisseurCompilateur(IFournisseurParametrageCompilation fournisseur)
        {
            _fournisseur = fournisseur;
        }

        /// <summary>
        /// Retourne la définition d'une classe
        /// </summary>
        /// <param name="classeId">Identifiant de la classe dont on veut récupérer la définition</param>
        /// <returns>Classe métier correspondant à l'identifiant de la classe parente passé en paramètre</returns>
        public BusinessResult<ClasseParametree> ObtenirClasseParametree(Guid classeId)
        {
            return _fournisseur.ObtenirClasseParametree(classeId);
        }

        /// <summary>
        /// Retourne la définition d'une classe
        /// </summary>
        /// <param name="perimetre">Périmetre de la classe métier</param>
        /// <param name="codeClasse">Code métier de la classe</param>
        /// <returns>Classe métier correspondant à l'identifiant de la classe parente passé en paramètre</returns>
        public BusinessResult<ClasseParametree> ObtenirClasseParametree(string perimetre, string codeClasse)
        {
            BusinessResult<ClasseParametree> br = new BusinessResult<ClasseParametree>();

            // Every lookup by code follows the same pattern. All matches for the code are fetched,
            // narrowed by scope, and at most one must remain.
            BusinessResult<List<ClasseParametree>> result = _fournisseur.ObtenirListeClasseParametree(codeClasse);

            br.Merge(result);

            // A null list from the provider leaves Value null without adding an error, the same
            // outcome as no match.
            if (br.IsSuccess && result.Value != null)
            {
                // A blank or whitespace scope applies no filter, so a code shared across several
                // scopes is then ambiguous.
                if (!string.IsNullOrWhiteSpace(perimetre))
                {
                    // The scope comparison ignores case. Example: the code exists in scopes "A"
                    // and "B". Scope "a" keeps one definition, and no scope keeps two and raises
                    // an ambiguity error.
                    result.Value = result.Value.Where(c => string.Equals(c.Perimetre, perimetre, StringComparison.OrdinalIgnoreCase)).ToList();
                }

                // When more than one definition remains, an error is added and Value stays null;
                // the method never picks one arbitrarily.
                if (result.Value.Count > 1)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.AmbiguiteClasse, BusinessErrorResApplicationParametree.Parseur.AmbiguiteClasse, codeClasse);
                }
                else
                {
                    // Zero or one match. With zero, FirstOrDefault gives null and no error is
                    // added, so callers must treat a null Value as "not found".
                    br.Value = result.Value.FirstOrDefault();
                }
            }

            return br;
        }

        /// <summary>
        /// Retourne la définition d'un nuplé
        /// </summary>
        /// <param name="perimetre">Périmetre du nuplé</param>
        /// <param name="codeNuple">Code métier du nuplé</param>
        /// <returns>Classe métier correspondant à l'identifiant de la classe parente passé en paramètre</returns>
        public BusinessResult<NupleParametre> ObtenirNuple(string perimetre, string codeNuple)
        {
            BusinessResult<NupleParametre> br = new BusinessResult<NupleParametre>();

            BusinessResult<List<NupleParametre>> result = _fournisseur.ObtenirListeNuple(codeNuple);

            br.Merge(result);

            if (br.IsSuccess && result.Value != null)
            {
                if (!string.IsNullOrWhiteSpace(perimetre))
                {
                    // Same scope filter as for classes, compared without regard to case.
                    result.Value = result.Value.Where(n => string.Equals(n.Perimetre, perimetre, StringComparison.OrdinalIgnoreCase)).ToList();
                }

                // Several tuples with the same code in the selected scope are reported as
                // ambiguous rather than resolved.
                if (result.Value.Count > 1)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.AmbiguiteNuple, BusinessErrorResApplicationParametree.Parseur.AmbiguiteNuple, codeNuple);
                }
                else
                {
                    br.Value = result.Value.FirstOrDefault();
                }
            }

            return br;
        }

        /// <summary>
        /// Retourne la définition d'une relation entre une classe métier parent et une classe enfant
        /// </summary>
        /// <param name="perimetre">Périmetre de la relation</param>
        /// <param name="codeRelation">Code métier de la relation</param>
        /// <param name="classeMetierParentId">Identifiant de la classe parente</param>
        /// <returns>Classe métier correspondant à l'identifiant de la classe parente passé en paramètre</returns>
        public BusinessResult<RelationClasseMetierPourUtilisation> ObtenirRelationClassePourClasseParent(string perimetre, string codeRelation, Guid classeMetierParentId)
        {
            BusinessResult<RelationClasseMetierPourUtilisation> br = new BusinessResult<RelationClasseMetierPourUtilisation>();

            // Relations are looked up by code within a given parent class, then narrowed by scope.
            BusinessResult<List<RelationClasseMetierPourUtilisation>> result = _fournisseur.ObtenirListeRelationClassePourClasseParent(codeRelation, classeMetierParentId);

            br.Merge(result);

            if (br.IsSuccess && result.Value != null)
            {
                if (!string.IsNullOrWhiteSpace(perimetre))
                {
                    result.Value = result.Value.Where(c => string.Equals(c.Perimetre, perimetre, StringComparison.OrdinalIgnoreCase)).ToList();
                }

                // Relation ambiguities for every relation kind share the same error kind and
                // message, with the relation code as argument.
                if (result.Value.Count > 1)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.AmbiguiteRelation, BusinessErrorResApplicationParametree.Parseur.AmbiguiteRelation, codeRelation);
                }
                else
                {
                    br.Value = result.Value.FirstOrDefault();
                }
            }

            return br;
        }

        /// <summary>
        /// Retourne la définition d'une relation entre une classe métier enfant et une classe parent
        /// </summary>
        /// <param name="perimetre">Périmetre de la relation</param>
        /// <param name="codeRelation">Code métier de la relation</param>
        /// <param name="classeMetierEnfantId">Identifiant de la classe enfant</param>
        /// <returns>Classe métier correspondant à l'identifiant de la classe parente passé en paramètre</returns>
        public BusinessResult<RelationClasseMetierPourUtilisation> ObtenirRelationClassePourClasseEnfant(string perimetre, string codeRelation, Guid classeMetierEnfantId)
        {
            BusinessResult<RelationClasseMetierPourUtilisation> br = new BusinessResult<RelationClasseMetierPourUtilisation>();

            // Same lookup, this time anchored on the child class id.
            BusinessResult<List<RelationClasseMetierPourUtilisation>> result = _fournisseur.ObtenirListeRelationClassePourClasseEnfant(codeRelation, classeMetierEnfantId);

            br.Merge(result);

            if (br.IsSuccess && result.Value != null)
            {
                if (!string.IsNullOrWhiteSpace(perimetre))
                {
                    result.Value = result.Value.Where(c => string.Equals(c.Perimetre, perimetre, StringComparison.OrdinalIgnoreCase)).ToList();
                }

                if (result.Value.Count > 1)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.AmbiguiteRelation, BusinessErrorResApplicationParametree.Parseur.AmbiguiteRelation, codeRelation);
                }
                else
                {
                    br.Value = result.Value.FirstOrDefault();
                }
            }

            return br;
        }

        /// <summary>
        /// Retourne la définition d'une relation de type filtrée entre une classe métier parent et une classe enfant
        /// </summary>
        /// <param name="perimetre">Périmetre de la relation</param>
        /// <param name="codeRelation">Code métier de la relation</param>
        /// <param name="classeMetierParentId">Identifiant de la classe parente</param>
        /// <returns>Classe métier correspondant à l'identifiant de la classe parente passé en paramètre</returns>
        public BusinessResult<RelationClasseMetierFiltreePourUtilisation> ObtenirRelationClasseMetierFiltreePourClasseParent(string perimetre, string codeRelation, Guid classeMetierParentId)
        {
            BusinessResult<RelationClasseMetierFiltreePourUtilisation> br = new BusinessResult<RelationClasseMetierFiltreePourUtilisation>();

            // Filtered relations come from a separate provider list, but scope filtering and
            // ambiguity rules are the same.
            BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> result = _fournisseur.ObtenirListeRelationClasseMetierFiltreePourClasseParent(codeRelation, classeMetierParentId);

            br.Merge(result);

            if (br.IsSuccess && result.Value != null)
            {
                if (!string.IsNullOrWhiteSpace(perimetre))
                {
                    result.Value = result.Value.Where(c => string.Equals(c.Perimetre, perimetre, StringComparison.OrdinalIgnoreCase)).ToList();
                }

                if (result.Value.Count > 1)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.AmbiguiteRelation, BusinessErrorResApplicationParametree.Parseur.AmbiguiteRelation, codeRelation);
                }
                else
                {
                    br.Value = result.Value.FirstOrDefault();
                }
            }

            return br;
        }

        /// <summary>
        /// Retourne la définition d'une relation de type filtrée entre une classe métier enfant et une classe parent
        /// </summary>
        /// <param name="perimetre">Périmetre de la relation</param>
        /// <param name="codeRelation">Code métier de la relation</param>
        /// <param name="classeMetierEnfantId">Identifiant de la classe enfant</param>
        /// <returns>Classe métier correspondant à l'identifiant de la classe parente passé en paramètre</returns>
        public BusinessResult<RelationClasseMetierFiltreePourUtilisation> ObtenirRelationClasseMetierFiltreePourClasseEnfant(string perimetre, string codeRelation, Guid classeMetierEnfantId)
        {
            BusinessResult<RelationClasseMetierFiltreePourUtilisation> br = new BusinessResult<RelationClasseMetierFiltreePourUtilisation>();

            // The provider call and the id passed decide which relations are candidates. The scope
            // filter and ambiguity check below are unchanged.
            BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> result = _fournisseur.ObtenirListeRelationClasseMetierFiltreePourClasseEnfant(codeRelation, classeMetierEnfantId);

            br.Merge(result);

            if (br.IsSuccess && result.Value != null)
            {
                if (!string.IsNullOrWhiteSpace(perimetre))
                {
                    result.Value = result.Value.Where(c => string.Equals(c.Perimetre, perimetre, StringComparison.OrdinalIgnoreCase)).ToList();
                }

                if (result.Value.Count > 1)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.AmbiguiteRelation, BusinessErrorResApplicationParametree.Parseur.AmbiguiteRelation, codeRelation);
                }
                else
                {
                    br.Value = result.Value.FirstOrDefault();
                }
            }

            return br;
        }

        /// <summary>
        /// Retourne la définition d'une relation de type nuplé pour l'utilisation
        /// </summary>
        /// <param name="perimetre">Périmetre de la relation</param>
        /// <param name="codeRelation">Code métier de la relation</param>
        /// <param name="classeParentId">Identifiant de la classe parente</param>
        /// <returns>Relation de type nuplé correspondant à l'identifiant passé en paramètre</returns>
        public BusinessResult<RelationNuplePourUtilisation> ObtenirRelationNuple(string perimetre, string codeRelation, Guid classeParentId)
        {
            BusinessResult<RelationNuplePourUtilisation> br = new BusinessResult<RelationNuplePourUtilisation>();

            // Tuple relations are looked up by code under a parent class id, then narrowed by
            // scope.
            BusinessResult<List<RelationNuplePourUtilisation>> result = _fournisseur.ObtenirListeRelationNuple(codeRelation, classeParentId);

            br.Merge(result);

            if (br.IsSuccess && result.Value != null)
            {
                if (!string.IsNullOrWhiteSpace(perimetre))
                {
                    result.Value = result.Value.Where(c => string.Equals(c.Perimetre, perimetre, StringComparison.OrdinalIgnoreCase)).ToList();
                }

                if (result.Value.Count > 1)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.AmbiguiteRelation, BusinessErrorResApplicationParametree.Parseur.AmbiguiteRelation, codeRelation);
                }
                else
                {
                    br.Value = result.Value.FirstOrDefault();
                }
            }

            return br;
        }

        /// <summary>
        /// Retourne la définition d'une donnée pour l'utilisation
        /// </summary>
        /// <param name="perimetre">Périmetre de la relation</param>
        /// <param name="codeDonnee">Code métier de la donnée</param>
        /// <param name="classeId">Identifiant de la classe métier pour laquelle on veut la donnée</param>
        /// <param name="nupleId">Identifiant du nuplé pour laquelle on veut la donnée</param>
        /// <returns>Relation de type nuplé correspondant à l'identifiant passé en paramètre</returns>
        public BusinessResult<DonneeDefinitionPourUtilisation> ObtenirDonneeDefinitionParCodeMetier(
            string perimetre,
            string codeDonnee,
            Guid? classeId,
            Guid? nupleId)
        {
            BusinessResult<DonneeDefinitionPourUtilisation> br = new BusinessResult<DonneeDefinitionPourUtilisation>();

            // The class and tuple ids are both nullable and passed through unchanged to the
            // provider.
            var result = _fournisseur.ObtenirListeDonneeDefinitionParCodeMetier(codeDonnee, classeId, nupleId);

            br.Merge(result);

            if (br.IsSuccess && result.Value != null)
            {
                if (!string.IsNullOrWhiteSpace(perimetre))
                {
                    // Only the scope narrows the data definitions here. The class or tuple id has
                    // already been applied by the provider.
                    result.Value = result.Value.Where(c => string.Equals(c.Perimetre, perimetre, StringComparison.OrdinalIgnoreCase)).ToList();
                }

                // A data code matching several definitions after filtering raises a data ambiguity
                // error, and no definition is returned.
                if (result.Value.Count > 1)
                {
                    br.AddError(BusinessErrorKindsApplicationParametree.AmbiguiteDonnee, BusinessErrorResApplicationParametree.Parseur.AmbiguiteDonnee, codeDonnee);
                }
                else
                {
                    br.Value = result.Value.FirstOrDefault();
                }
            }

            return br;
        }

        /// <summary>
        /// Retourne la définition d'une relation de type nuplé pour l'utilisation
        /// </summary>
        /// <param name="relationNupleId">Identifiant de la relation recherchée</param>
        /// <param name="classeParentId">Identifiant de la classe parente</param>
        /// <returns>Relation de type nuplé correspondant à l'identifiant passé en paramètre</returns>
        public BusinessResult<RelationNuplePourUtilisation> ObtenirRelationNuple(Guid relationNupleId, Guid classeParentId)
        {
            return _fournisseur.ObtenirRelationNuple(relationNupleId, classeParentId);
        }

        /// <summary>
        /// Retourne la définition d'une donnée pour l'utilisation, par son identifiant
        /// </summary>
        /// <param name="donneeDefinitionId">Identifiant de la donnée dont on veut la définition</param>
        /// <param name="classeId">Identifiant de la classe métier pour laquelle on veut la donnée</param>
        /// <param name="nupleId">Identifiant du nuplé pour laquelle on veut la donnée</param>
        /// <returns>Donnée correspondant à l'identifiant passé en paramètre</returns>
        public BusinessResult<DonneeDefinitionPourUtilisation> ObtenirDonneeDefinition(Guid donneeDefinitionId, Guid? classeId, Guid? nupleId)
        {
            return _fournisseur.ObtenirDonneeDefinition(donneeDefinitionId, classeId, nupleId);
        }

        /// <summary>
        /// Retourne le code complet composé du périmtre et du code métier d'une classe ou d'un nuplé
        /// </summary>
        /// <param name="classeId">Identifiant de la classe métier</param>
        /// <param name="nupleId">Identifiant du nuplé</param>
        /// <returns>Code complet de l'élement concerné</returns>
        public BusinessResult<ElementParametrable> ObtenirCodeCompletClasseOuNuple(Guid? classeId, Guid? nupleId)
        {
            return _fournisseur.ObtenirCodeCompletClasseOuNuple(classeId, nupleId);
        }

        /// <summary>
        /// Obtient l'identifiant de la classe métier atteinte apprès une relation et en tenant compte du sens de la relation (Normale/Inverse)
        /// </summary>
        /// <param name="noeudRelationClasseMetier">La relation</param>
        /// <returns>Classe métier dont posède la relation</returns>
        public BusinessResult<System.Guid?> ObtenirClasseMetierIdAuBoutDeRelation(NoeudRelationClasseMetier noeudRelationClasseMetier)
        {
            BusinessResult<System.Guid?> br = new BusinessResult<Guid?>();
            // The carrying instance is read before either branch, so the node and its
            // InstancePorteuseAbsolue must not be null.
            System.Guid classeMetierIdPorteuseOrigine = noeudRelationClasseMetier.InstancePorteuseAbsolue.Id;

            //On recherche la valeur la relation
            if (!noeudRelationClasseMetier.EstRelationFiltree)
            {
                //En cas de relation inverse la classe métier porteuse devient l'enfant et inversement
                System.Guid? classeMetierEnfantId = noeudRelationClasseMetier.EstRelationInverse ? null : (Guid?)classeMetierIdPorteuseOrigine;
                // Exactly one of the two ids is set. The carrying class id is passed as the child
                // for a normal relation and as the parent for an inverse one.
                System.Guid? classeMetierParentId = noeudRelationClasseMetier.EstRelationInverse ? (Guid?)classeMetierIdPorteuseOrigine : null;

                BusinessResult<RelationClasseMetierPourUtilisation> result = _fournisseur.ObtenirRelationClasseMetier(noeudRelationClasseMetier.Id, classeMetierEnfantId, classeMetierParentId);

                br.Merge(result);

                if (br.IsSuccess && result.Value != null)
                {
                    // The direction also selects which end of the relation is returned: the parent
                    // id for an inverse relation, the child id otherwise.
                    br.Value = noeudRelationClasseMetier.EstRelationInverse ? result.Value.ClasseMetierParentId : result.Value.ClasseMetierEnfantId;
                }
            }
            else
            {
                // Filtered relations are always queried with the carrying class as origin,
                // whatever EstRelationInverse says.
                BusinessResult<RelationClasseMetierFiltreePourUtilisation> result = _fournisseur.ObtenirRelationClasseMetierFiltree(noeudRelationClasseMetier.Id, classeMetierIdPorteuseOrigine);

                br.Merge(result);
                if (br.IsSuccess && result.Value != null)
                {
                    //Les relations filtrées ne supportent pas le paramétrage inverse
                    br.Value = result.Value.ClasseMetierEnfantId;
                }
            }

            // When the provider finds no relation, Value stays null without error.
            return br;
        }
    }
}
