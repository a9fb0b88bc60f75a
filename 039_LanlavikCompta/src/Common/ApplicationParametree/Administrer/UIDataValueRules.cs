/*
 * Builds dotted binding paths that point a screen component at a data definition or a relation,
 * and lists the data definitions reachable in a business-class tree. ObtenirElementsUnitaires
 * walks the tree depth-first and stores on each definition the chain of relations that leads to
 * it. ObtenirChemin reads such a chain from a selected view element and hands it to
 * ConstituerCheminAvecRelation. That method puts the relation names in front and inserts
 * CurrentItem where a relation's cardinality is ManyToMany or UnN. ObtenirChemin then adds
 * CurrentItem or CurrentItems according to the module type and strips the given context.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Lanlavik.Data;
    public static class UIDataValueRules
    {
        #region Variables locales

        /// <summary>
        /// Joins path segments. ConstituerCheminAvecRelation also tests for it to tell whether a
        /// relation name is already in the path.
        /// </summary>
        internal const string Cst_Separateur = ".";

        /// <summary>
        /// Elément courant.
        /// </summary>
        internal const string Cst_ElementCourant = "CurrentItem";

        /// <summary>
        /// Element courant (liste).
        /// </summary>
        private const string Cst_ListeElementCourant = "CurrentItems";
        #endregion

        /// <summary>
        /// Obtention du chemin d'une Donnée Définition ou d'une Relation
        /// 1. Donnée définition : nomRelation.nomRelation.CodeMetier
        /// 2. Relation : nomRelation.nomRelation.NomParent
        /// </summary>
        public static string ObtenirChemin(
            object elementSelectionne,
            EnumTypeComposantPaml typeComposant,
            Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail typeModule,
            string contexte)
        {
            // The selection is either a data-definition view or a relation view. The first segment
            // is the definition's CodeMetier or the relation's Libelle, and any other object gives
            // an empty path here.
            UIDonneeDefinitionLienComposantView donneeDefinition = elementSelectionne as UIDonneeDefinitionLienComposantView;
            UIRelationLienComposantView relation = elementSelectionne as UIRelationLienComposantView;
            string chemin = string.Empty;
            chemin = donneeDefinition != null ? donneeDefinition.DonneeDefinitionDeClasse.CodeMetier : (relation != null ? relation.Libelle : string.Empty);
            if (donneeDefinition != null)
            {
                // Only a non-empty relation chain adds prefixes; without relations the definition
                // keeps its bare CodeMetier.
                if (donneeDefinition.ListeRelationClasseMetier != null && donneeDefinition.ListeRelationClasseMetier.Count > 0)
                {
                    chemin = ConstituerCheminAvecRelation(chemin, donneeDefinition.ListeRelationClasseMetier, typeComposant);
                }
            }
            else if (relation != null)
            {
                if (relation.ListeRelationClasseMetier != null && relation.ListeRelationClasseMetier.Count > 0)
                {
                    chemin = ConstituerCheminAvecRelation(chemin, relation.ListeRelationClasseMetier, typeComposant);
                }
            }

            // Avant le contexte, l'élément courant.
            if (!chemin.IsNullOrEmpty() && (typeComposant != EnumTypeComposantPaml.CheckComboBox_PersonnalisableParPerimetre || !chemin.StartsWith(Cst_ElementCourant + Cst_Separateur, StringComparison.Ordinal)))
            {
                // CheckComboBox_PersonnalisableParPerimetre is skipped here when it has relations
                // because ConstituerCheminAvecRelation already adds CurrentItem in front of the
                // first relation for that type.
                chemin = @"CurrentItem." + chemin;
            }

            // Préfix le contexte.
            if (typeModule == Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail.Liste)
            {
                // In a Liste module, "Code" becomes "CurrentItem.Code" and then
                // "CurrentItems.CurrentItem.Code", while an empty path becomes just
                // "CurrentItems".
                if (!chemin.IsNullOrEmpty())
                {
                    chemin = @"." + chemin;
                }

                chemin = Cst_ListeElementCourant + chemin;
            }
            else
            {
                // In other modules an empty path falls back to CurrentItem alone, so at this point
                // the path is never empty.
                if (chemin.IsNullOrEmpty())
                {
                    chemin = Cst_ElementCourant;
                }
            }

            // On supprime le context, pour le cas o votre chemin active le modale.
            if (!contexte.IsNullOrEmpty())
            {
                // Replace removes every occurrence in the path, not only the leading one. Example:
                // with contexte "CurrentItems", "CurrentItems.CurrentItem.Code" becomes "Code".
                if (chemin.StartsWith(contexte + @".CurrentItem.", StringComparison.OrdinalIgnoreCase))
                {
                    chemin = chemin.Replace(contexte + @".CurrentItem.", string.Empty);
                }
                else
                {
                    // With contexte "CurrentItem.R1", "CurrentItem.R1.Code" becomes "Code".
                    chemin = chemin.Replace(contexte + ".", string.Empty);
                }
            }

            return chemin;
        }

        /// <summary>
        /// Constitution du chemin à partir des relations.
        /// </summary>
        /// <param name="libelle">libellé</param>
        /// <param name="listeRelationParente">la liste des relations</param>
        /// <param name="typeComposant">le type de composant</param>
        /// <returns>le chemin</returns>
        private static string ConstituerCheminAvecRelation(string libelle, IList<ArborescenceRelationClasseMetierView> listeRelationParente, EnumTypeComposantPaml typeComposant)
        {
            string chemin = libelle;
            // Walks the chain from its last relation to its first, so the first relation ends up
            // leftmost. Example with chain [R1, R2], where R2 is ManyToMany and R1 has neither
            // cardinality, libelle "Code" and an ordinary component type: index 1 gives
            // "R2.CurrentItem.Code", and index 0 gives "R1.R2.CurrentItem.Code".
            int index = listeRelationParente.Count;
            while (index > 0)
            {
                index--;

                // ajout de l'élement courant.
                if (listeRelationParente[index].CardinaliteUtilise == Commun.EnumCardinalite.ManyToMany || listeRelationParente[index].CardinaliteUtilise == Commun.EnumCardinalite.UnN)
                {
                    // Guichet_Checklist never gets CurrentItem inside the chain, whatever the
                    // cardinality.
                    if (typeComposant != EnumTypeComposantPaml.Guichet_Checklist)
                    {
                        // For CheckComboBox_PersonnalisableParPerimetre the segment is skipped
                        // while the path has no separator yet. That happens at the last relation
                        // in the chain when libelle has no dot; outer many-valued relations still
                        // get it.
                        if (typeComposant != EnumTypeComposantPaml.CheckComboBox_PersonnalisableParPerimetre || chemin.Contains(Cst_Separateur))
                        {
                            chemin = @"CurrentItem." + chemin;
                        }
                    }
                }

                chemin = listeRelationParente[index].NomRelationClasseMetierVersionne + @"." + chemin;

                // This type also gets CurrentItem before the first relation, which the StartsWith
                // test in ObtenirChemin detects. Example: chain [R1] with UnN and libelle "Code"
                // gives "R1.Code" and then "CurrentItem.R1.Code".
                if (typeComposant == EnumTypeComposantPaml.CheckComboBox_PersonnalisableParPerimetre && index == 0)
                {
                    chemin = @"CurrentItem." + chemin;
                }
            }

            return chemin;
        }
        /// <summary>
        /// Obtention des éléments unitaires.
        /// </summary>
        /// <param name="arborescenceClasseMetier">Arborescence classe métier</param>
        /// <param name="typeComposant">type de composant</param>
        /// <returns>Liste des libelle composant</returns>
        /// <remarkcs>Liste Détail</remarkcs>
        public static List<UIDonneeDefinitionLienComposant> ObtenirElementsUnitaires(ArborescenceClasseMetier arborescenceClasseMetier, EnumTypeComposantPaml? typeComposant)
        {
            // Sans arborescence (chargement en erreur), aucun élément n'est proposé.
            if (arborescenceClasseMetier == null)
            {
                return new List<UIDonneeDefinitionLienComposant>();
            }
            // Starts the recursion at the root with no parent class, no relation chain and a fresh
            // working list.
            return ObtenirElementsUnitaires(arborescenceClasseMetier, typeComposant, null, null, null);
        }

        /// <summary>
        /// Obtention des éléments unitaires.
        /// </summary>
        /// <param name="arborescenceClasseMetier">l'arboresence</param>
        /// <param name="typeComposant">le type de composant</param>
        /// <param name="classeParentId">l'id de classe parent</param>
        /// <param name="listeLienParent">la liste des relations</param>
        /// <param name="listeTemporaireRelationClasseMetier">la liste temporaire des relations</param>
        /// <returns> List des donnée définition</returns>
        public static List<UIDonneeDefinitionLienComposant> ObtenirElementsUnitaires(ArborescenceClasseMetier arborescenceClasseMetier, EnumTypeComposantPaml? typeComposant, Guid? classeParentId, List<ArborescenceRelationClasseMetier> listeLienParent, List<ArborescenceRelationClasseMetier> listeTemporaireRelationClasseMetier)
        {
            List<UIDonneeDefinitionLienComposant> listeDonneeDefinition = new List<UIDonneeDefinitionLienComposant>();

            // Every recursive call shares this one working list. A relation is pushed before
            // descending and popped after, so the list holds the relations from the root down to
            // the tree being read.
            if (listeTemporaireRelationClasseMetier == null)
            {
                listeTemporaireRelationClasseMetier = new List<ArborescenceRelationClasseMetier>();
            }

            foreach (DonneeDefinition donneeDefinition in arborescenceClasseMetier.ListeDonneeDefinition)
            {
                // ClasseMetierMaitreId is the ClasseMetierId of the tree one level up, or null
                // when called from the single-argument overload.
                UIDonneeDefinitionLienComposant uiDonneeDefinitionLienComposant = new UIDonneeDefinitionLienComposant
                    {
                        DonneeDefinitionDeClasse = donneeDefinition,
                        ClasseMetierMaitreId = classeParentId,
                    };
                // Each definition gets its own copy of the chain because the shared list keeps
                // changing afterwards. When listeLienParent is null or empty,
                // ListeRelationClasseMetier is not assigned here.
                if (listeLienParent != null && listeLienParent.Count > 0)
                {
                    uiDonneeDefinitionLienComposant.ListeRelationClasseMetier = new List<ArborescenceRelationClasseMetier>();
                    uiDonneeDefinitionLienComposant.ListeRelationClasseMetier.AddRange(listeLienParent);
                }

                listeDonneeDefinition.Add(uiDonneeDefinitionLienComposant);
            }

            if (arborescenceClasseMetier.ListeArborescenceRelationClasseMetier != null)
            {
                foreach (ArborescenceRelationClasseMetier arborescenceRelation in arborescenceClasseMetier.ListeArborescenceRelationClasseMetier)
                {
                    listeTemporaireRelationClasseMetier.Add(arborescenceRelation);
                    // The child tree's definitions come after this class's own ones, which gives a
                    // depth-first, pre-order list. The same list is passed both as the chain and
                    // as the working list.
                    listeDonneeDefinition.AddRange(
                        ObtenirElementsUnitaires(
                            arborescenceRelation.ArborescenceClasseMetier,
                            typeComposant,
                            arborescenceClasseMetier.ClasseMetierId,
                            listeTemporaireRelationClasseMetier,
                            listeTemporaireRelationClasseMetier));

                    // Pops the relation only if it is still last in the chain, undoing the push
                    // above before the next sibling relation is visited.
                    if (object.Equals(arborescenceRelation, listeTemporaireRelationClasseMetier[listeTemporaireRelationClasseMetier.Count - 1]))
                    {
                        listeTemporaireRelationClasseMetier.Remove(arborescenceRelation);
                    }
                }
            }

            return listeDonneeDefinition;
        }
    }
}
