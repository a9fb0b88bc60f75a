using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Droits;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Droits
{
    /// <summary>
    /// Règles de gestion des fonctionnalités de l'application
    /// </summary>
    public static class FonctionnalitesRules
    {
        /// <summary>
        /// Récupère la fonctionnalité mère par récurrence
        /// </summary>
        /// <param name="fonctionnaliteEnfant">la fonctionnalité encore sans mère</param>
        /// <param name="fonctionnaliteDepart">la mère potentielle à checker</param>
        /// <param name="fonctionnaliteParent">la fonctionnalité mère recherchée</param>
        private static void RechercherFonctionnaliteParent(Fonctionnalite fonctionnaliteEnfant, Fonctionnalite fonctionnaliteDepart, Fonctionnalite fonctionnaliteParent)
        {

            // Depth-first search; the return below only leaves the current level, so outer levels
            // keep looping after a match and a later match deeper down can overwrite the parent
            // found.
            foreach (Fonctionnalite fonctionnaliteEnfantTemporaire in fonctionnaliteDepart.Fonctionnalites)
            {
                // Nodes are matched on the three key fields only, never on label or display order.
                if (fonctionnaliteEnfantTemporaire.ApplicationId == fonctionnaliteEnfant.ApplicationId
                    && fonctionnaliteEnfantTemporaire.ModuleApplicatifCode == fonctionnaliteEnfant.ModuleApplicatifCode
                    && fonctionnaliteEnfantTemporaire.Code == fonctionnaliteEnfant.Code)
                {
                    // Only the key fields are copied into the parent; its label, order and
                    // children stay unset.
                    fonctionnaliteParent.ApplicationId = fonctionnaliteDepart.ApplicationId;
                    fonctionnaliteParent.ModuleApplicatifCode = fonctionnaliteDepart.ModuleApplicatifCode;
                    fonctionnaliteParent.Code = fonctionnaliteDepart.Code;
                    return;
                }

                RechercherFonctionnaliteParent(fonctionnaliteEnfant, fonctionnaliteEnfantTemporaire, fonctionnaliteParent);
            }                
        }

        /// <summary>
        /// Methode permettant d'obtenir la fonctionnalité mère à partir d'une fonctionnalité
        /// </summary>
        /// <param name="fonctionnaliteEnfant">la fonctionnalité dont on cherche la fonctionnalité mère</param>
        /// <param name="arbreFonctionnalites">l'arbre dans lequel on cherche</param>
        /// <returns>la fonctionnalite mère</returns>
        public static Fonctionnalite ObtenirFonctionnaliteParent(Fonctionnalite fonctionnaliteEnfant, List<Fonctionnalite> arbreFonctionnalites)
        {
            // An empty Code on this holder means "not found yet", so a real parent with an empty
            // Code would be reported as absent.
            Fonctionnalite fonctionnaliteParent = new Fonctionnalite();
            foreach (Fonctionnalite fonctionnaliteTemporaire in arbreFonctionnalites)
            {
                RechercherFonctionnaliteParent(fonctionnaliteEnfant, fonctionnaliteTemporaire, fonctionnaliteParent);
                if (!string.IsNullOrEmpty(fonctionnaliteParent.Code))
                {
                    break;
                }
            }

            // Null means the child was found under no node, including when it is itself a root.
            if (string.IsNullOrEmpty(fonctionnaliteParent.Code))
            {
                return null;
            }

            return fonctionnaliteParent;
        }

        /// <summary>
        ///  Méthode pour obtenir le nombre de Fonctionnalités dans une fonctionnalité, sous-fonctionnalités incluses.
        /// </summary>
        /// <param name="fonctionnaliteCourante">La fonctionnalité dont on veut connaître la taille.</param>
        /// <returns>Le nombre de fonctionnalités</returns>
        /// <remarks>
        /// Utilisé pour gérer l'affichage de l'arbre de fonctionnalités.
        /// </remarks>
        public static int ObtenirNombreFonctionnalites(Fonctionnalite fonctionnaliteCourante)
        {
            // Counts the node itself plus all descendants: a node with two children, one of which
            // has three children, gives 1 + 1 + (1 + 3) = 6.
            int r = 1;
            foreach (Fonctionnalite unefonct in fonctionnaliteCourante.Fonctionnalites)
            {
                r += ObtenirNombreFonctionnalites(unefonct);
            }
            return r;
        }
    }
}
