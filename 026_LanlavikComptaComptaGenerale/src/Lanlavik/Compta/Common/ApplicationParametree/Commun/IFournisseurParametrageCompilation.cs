using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur de paramétrage à la compilation.
    /// </summary>
    public interface IFournisseurParametrageCompilation
    {
        /// <summary>
        /// Parseur de chaine.
        /// </summary>
        FournisseurParseurBase FournisseurParseur { get; }

        /// <summary>
        /// Obtient la liste des classes paramétrées par code classe.
        /// </summary>
        /// <param name="codeClasse">Code classe.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<List<ClasseParametree>> ObtenirListeClasseParametree(string codeClasse);

        /// <summary>
        /// Obtient la classe paramétrée par classe donnée.
        /// </summary>
        /// <param name="classeId">Classe donnée.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<ClasseParametree> ObtenirClasseParametree(Guid classeId);

        /// <summary>
        /// Obtient le nuple paramétré par identifiant de nuple.
        /// </summary>
        /// <param name="nupleId">Nuple donné.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<NupleParametre> ObtenirNuple(Guid nupleId);

        /// <summary>
        /// Obtient la liste des n-uples paramétrés par code n-uple.
        /// </summary>
        /// <param name="codeNuple">Code n-uple.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<List<NupleParametre>> ObtenirListeNuple(string codeNuple);

        /// <summary>
        /// Obtient la relation métier paramétrée par identifiant de relation métier, de classe et de classe parente.
        /// </summary>
        /// <param name="relationClasseMetierId">Identifiant de la relation métier.</param>
        /// <param name="classeMetierParentId">Classe parent.</param>
        /// <param name="classeMetierEnfantId">Classe enfant.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<RelationClasseMetierPourUtilisation> ObtenirRelationClasseMetier(Guid relationClasseMetierId, Guid? classeMetierParentId, Guid? classeMetierEnfantId);

        /// <summary>
        /// Obtient la liste des relations métier dont la classe passée en paramètre est la classe parent.
        /// </summary>
        /// <param name="codeRelation">Code de la relation.</param>
        /// <param name="classeMetierParentId">Classe de référence dans le sens parent.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<List<RelationClasseMetierPourUtilisation>> ObtenirListeRelationClassePourClasseParent(string codeRelation, Guid classeMetierParentId);

        /// <summary>
        /// Obtient la liste des relations métier dont la classe passée en paramètre est la classe enfant.
        /// </summary>
        /// <param name="codeRelation">Code de la relation.</param>
        /// <param name="classeMetierEnfantId">Classe de référence dans le sens enfant.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<List<RelationClasseMetierPourUtilisation>> ObtenirListeRelationClassePourClasseEnfant(string codeRelation, Guid classeMetierEnfantId);

        /// <summary>
        /// Obtient la relation métier filtrée paramétrée par identifiant de relation métier filtrée et classe parente.
        /// </summary>
        /// <param name="relationClasseMetierFiltreeId">Identifiant de la relation métier filtrée.</param>
        /// <param name="classeParentId">Classe parent.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<RelationClasseMetierFiltreePourUtilisation> ObtenirRelationClasseMetierFiltree(Guid relationClasseMetierFiltreeId, Guid classeParentId);

        /// <summary>
        /// Obtient la liste des relations métier filtrées dont la classe passée en paramètre est la classe parente.
        /// </summary>
        /// <param name="codeRelation">Code de la relation.</param>
        /// <param name="classeMetierParentId">Classe de référence dans le sens parent.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> ObtenirListeRelationClasseMetierFiltreePourClasseParent(string codeRelation, Guid classeMetierParentId);

        /// <summary>
        /// Obtient la liste des relations métier filtrées dont la classe passée en paramètre est la classe enfant.
        /// </summary>
        /// <param name="codeRelation">Code de la relation.</param>
        /// <param name="classeMetierEnfantId">Classe de référence dans le sens enfant.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<List<RelationClasseMetierFiltreePourUtilisation>> ObtenirListeRelationClasseMetierFiltreePourClasseEnfant(string codeRelation, Guid classeMetierEnfantId);

        /// <summary>
        /// Obtient la relation entre classe métier et n-uple par identifiant de classe.
        /// </summary>
        /// <param name="relationNupleId">Identifiant de la relation avec un nuple.</param>
        /// <param name="classeParentId">Classe parent d'une relation.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<RelationNuplePourUtilisation> ObtenirRelationNuple(Guid relationNupleId, Guid classeParentId);

        /// <summary>
        /// Obtient la liste des relations entre classe métier et n-uple par identifiant de classe.
        /// </summary>
        /// <param name="codeRelation">Code commun de la relation.</param>
        /// <param name="classeParentId">Classe parent d'une relation.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<List<RelationNuplePourUtilisation>> ObtenirListeRelationNuple(string codeRelation, Guid classeParentId);

        /// <summary>
        /// Obtient la liste des données de définition par identifiant de classe et nuple uniquement (pas de nuple et classe au même temps).
        /// </summary>
        /// <param name="codeDonnee">Code donnée de définition.</param>
        /// <param name="classeId">Classe associée.</param>
        /// <param name="nupleId">Nuple associée.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<List<DonneeDefinitionPourUtilisation>> ObtenirListeDonneeDefinitionParCodeMetier(string codeDonnee, Guid? classeId, Guid? nupleId);

        /// <summary>
        /// Obtient la donnée de définition paramétrée pour le modèle de classe.
        /// </summary>
        /// <param name="donneeDefinitionId">Identifiant de la donnée de définition.</param>
        /// <param name="classeId">Identifiant de la classe propriétaire.</param>
        /// <param name="nupleId">Identifiant du nuple associé à la donnée de définition.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<DonneeDefinitionPourUtilisation> ObtenirDonneeDefinition(Guid donneeDefinitionId, Guid? classeId, Guid? nupleId);

        /// <summary>
        /// Obtient l'élément paramétrable par classe.
        /// </summary>
        /// <param name="classeId">Classe.</param>
        /// <param name="nupleId">n-uple.</param>
        /// <returns>Résultat métier.</returns>
        BusinessResult<ElementParametrable> ObtenirCodeCompletClasseOuNuple(Guid? classeId, Guid? nupleId);
    }
}
