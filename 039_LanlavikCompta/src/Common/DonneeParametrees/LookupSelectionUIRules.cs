using System;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.ApplicationParametree;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Règles d'IHM de l'écran
    /// </summary>
    public static class LookupSelectionUIRules
    {
        /// <summary>
        /// Permet de savoir si le noeud pour selection est valide en fonction des paramètres d'initialisation
        /// </summary>
        /// <param name="noeudAVerifier">Noeud à tester</param>
        /// <param name="paramInitialisation">Paramètres d'initialisation de la fenêtre</param>
        /// <returns><c>True</c> si le noeud est valide</returns>
        public static bool EstNoeudValidePourSelection(NoeudSelectionElementParametrable noeudAVerifier, ParamLookupSelectionElement paramInitialisation)
        {
            // Null on either argument rejects the node outright, so the type checks below never
            // see a null node or null parameters.
            bool estValide = noeudAVerifier != null && paramInitialisation != null;

            if (estValide)
            {
                // Each search type accepts its own node kinds: Classe takes business classes and
                // tuples, Donnee takes only data items, Iteration takes only business classes
                // reached through a multiple relation. Any other search type leaves the result
                // false.
                estValide = (paramInitialisation.TypeElementRecherche == TypeElementSelection.Classe && (noeudAVerifier.TypeElement == EnumTypeElement.ClasseMetier || noeudAVerifier.TypeElement == EnumTypeElement.Nuple)) ||
                    (paramInitialisation.TypeElementRecherche == TypeElementSelection.Donnee && noeudAVerifier.TypeElement == EnumTypeElement.DonneeDefinition) ||
                    (paramInitialisation.TypeElementRecherche == TypeElementSelection.Iteration && EstNoeudValidePourSelectionIteration(noeudAVerifier));
            }

            return estValide;
        }

        private static bool EstNoeudValidePourSelectionIteration(NoeudSelectionElementParametrable noeudAVerifier)
        {
            // A null EstIssuRelationMultiple counts as false, so nodes built by CreerNoeudNuple or
            // CreerNoeudDonnee, which always set it to null, can never be chosen for an iteration.
            return noeudAVerifier.TypeElement == EnumTypeElement.ClasseMetier && noeudAVerifier.EstIssuRelationMultiple != null && noeudAVerifier.EstIssuRelationMultiple.Value;
        }

        /// <summary>
        /// Permet de savoir si le noeud est valide pour la recherche par texte
        /// </summary>
        /// <param name="noeudAVerifier">Noeud à tester</param>
        /// <param name="texteRecherche">Texte recherché</param>
        /// <returns><c>True</c> si le noeud est valide</returns>
        public static bool EstNoeudValidePourRecherche(NoeudSelectionElementParametrable noeudAVerifier, string texteRecherche)
        {
            // A null node or an empty search text keeps every node visible, so clearing the filter
            // shows the whole tree again.
            bool estValide = true;
            // Both the search text and the node code and label go through WithoutAccent, and
            // IndexOf ignores case, so "ecriture" matches a label "Écriture" as a substring. A
            // node with no code and no label never matches a non-empty text.
            if (noeudAVerifier != null && !texteRecherche.IsNullOrEmpty())
            {
                // Suppression des accentués pour la recherche et uniformisation pour les noeuds
                texteRecherche = texteRecherche.WithoutAccent();

                // Code trouvé => valide
                estValide = (!noeudAVerifier.Code.IsNullOrEmpty() && noeudAVerifier.Code.WithoutAccent().IndexOf(texteRecherche, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    // Libellé trouvé => valide
                    (!noeudAVerifier.Libelle.IsNullOrEmpty() && noeudAVerifier.Libelle.WithoutAccent().IndexOf(texteRecherche, StringComparison.OrdinalIgnoreCase) >= 0);
            }

            return estValide;
        }

        /// <summary>
        /// Permet de valider le type de cardinalité pour l'ajout d'élements et le noeud
        /// </summary>
        /// <param name="avecRelationsMultiples">Indique si on a autorise les relations multiples</param>
        /// <param name="avecRelationsSimples">Indique si on a autorise les relations simples</param>
        /// <param name="cardinaliteDonnee">Cardinalité à traiter, si non renseignée, on renvoie que c'est valide</param>
        /// <returns></returns>
        public static bool EstCardinaliteAcceptee(bool avecRelationsMultiples, bool avecRelationsSimples, EnumCardinalite? cardinaliteDonnee)
        {
            // A null cardinality is accepted, as the parameter documentation states. A value
            // outside the four cases below also stays accepted, because the switch has no default.
            bool cardinaliteAcceptee = true;

            if (cardinaliteDonnee != null)
            {
                switch (cardinaliteDonnee.Value)
                {
                    // Cardinalities whose upper bound is many follow the multiple-relations flag,
                    // and those whose upper bound is one follow the simple-relations flag.
                    case EnumCardinalite.UnN:
                    case EnumCardinalite.ZeroN:
                        cardinaliteAcceptee = avecRelationsMultiples;
                        break;
                    case EnumCardinalite.UnUn:
                    case EnumCardinalite.ZeroUn:
                        cardinaliteAcceptee = avecRelationsSimples;
                        break;
                }
            }
            return cardinaliteAcceptee;
        }

        /// <summary>
        /// Crée un noeud à partir d'une classe métier
        /// </summary>
        /// <param name="classeSource">objet source</param>
        /// <param name="code">si différent du code de la classe métier, il est possible de l'indiquer</param>
        /// <returns></returns>
        public static NoeudSelectionElementParametrable CreerNoeudClasseMetier(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ClasseMetier classeSource, string code, bool? estIssuRelationMultiple)
        {
            // classeSource must not be null, since its members are read directly. The code
            // argument is stored as given, with no fallback to the class code.
            // EstIssuRelationMultiple is the only field here that feeds the iteration check.
            return new NoeudSelectionElementParametrable
            {
                Id = classeSource.Id,
                Code = code,
                Libelle = classeSource.Libelle,
                EstSingleton = classeSource.EstSingleton,
                PerimetreId = classeSource.PerimetreId,
                ProcessusId = classeSource.ProcessusId,
                TypeElement = EnumTypeElement.ClasseMetier,
                TypeDeDonne = null,
                EstIssuRelationMultiple = estIssuRelationMultiple,
                TypeClasseMappage = classeSource.TypeClasseMappage
            };
        }

        /// <summary>
        /// Crée un noeud à partir d'un nuple
        /// </summary>
        /// <param name="nuple">nuple source</param>
        /// <param name="code">si différent du code du nuple, il est possible de l'indiquer</param>
        /// <returns></returns>
        public static NoeudSelectionElementParametrable CreerNoeudNuple(Lanlavik.Compta.Common.ApplicationParametree.Commun.Nuple nuple, string code)
        {
            // A tuple node is never a singleton and never comes from a multiple relation, so it
            // can be selected for a Classe search but never for an Iteration search.
            return new NoeudSelectionElementParametrable
            {
                Id = nuple.Id,
                Code = code,
                Libelle = nuple.Libelle,
                EstSingleton = false,
                PerimetreId = nuple.PerimetreId,
                ProcessusId = nuple.ProcessusId,
                TypeElement = EnumTypeElement.Nuple,
                TypeDeDonne = null,
                EstIssuRelationMultiple = null,
                TypeClasseMappage = null
            };
        }

        /// <summary>
        /// Crée un noeud à partir d'une donnee définition
        /// </summary>
        /// <param name="donnee">donnee définition source</param>
        /// <param name="processusId">identifiant associé à la donnee</param>
        /// <returns></returns>
        public static NoeudSelectionElementParametrable CreerNoeudDonnee(Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinition donnee, Guid processusId)
        {
            // The node code is the data item's CodeMetier, and the processus comes from the caller
            // rather than from the data item. TypeDeDonne is filled only for data nodes.
            return new NoeudSelectionElementParametrable
            {
                Id = donnee.Id,
                Code = donnee.CodeMetier,
                Libelle = donnee.Libelle,
                EstSingleton = false,
                PerimetreId = donnee.PerimetreId,
                ProcessusId = processusId,
                TypeElement = EnumTypeElement.DonneeDefinition,
                TypeDeDonne = donnee.TypeDonnee,
                EstIssuRelationMultiple = null,
                TypeClasseMappage = null
            };
        }

        /// <summary>
        /// Récupérer le résultat de la compilation
        /// </summary>
        /// <param name="formuleACompiler"></param>
        /// <returns></returns>
        public static BusinessResult<ResultatCompilation> DonnerResultatCompilation(string formuleACompiler)
        {
            // The compilation uses the authorised perimeters and the active perimeter of the
            // default UI context, so the result depends on that context's state when this is
            // called.
            return Lanlavik.ServiceModel.ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(
                    new DonneeFormule { ExpressionMetier = formuleACompiler },
                    null,
                    false,
                    null,
                    null,
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                    null,
                    true,
                    true);
        }
    }
}
