using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    /// <summary>
    /// Classe de règles métier pour l’harmonisation des comptes et des activés
    /// </summary>
    public static class HarmoniseurConceptRules
    {
        private const Char MASQUE = '*';

        /// <summary>
        /// Test si le code est masqué , càd si il contient un caractère masque
        /// </summary>
        /// <param name="code">Code à tester</param>
        /// <returns>true si le code contient un masque</returns>
        public static bool EstCodeMasque(string code)
        {
            // A null code is treated as not masked rather than throwing.
            if (code == null)
            {
                return false;
            }
            return code.Contains(MASQUE);
        }


        /// <summary>
        /// Retourne la racine d'un code masqué.
        /// </summary>
        /// <param name="masque">Code masqué.</param>
        /// <returns>Racine.</returns>
        /// <remarks>Retourne une chaîne vide si le masque passé est null.</remarks>
        public static string ObtenirRacine(string masque)
        {
            // Only trailing mask characters are removed. "12**" gives "12", and a mask in the
            // middle of the code stays.
            return ((masque == null) ? String.Empty : masque.TrimEnd(MASQUE));
        }

        /// <summary>
        /// Purge la liste des correspondance
        /// </summary>
        /// <typeparam name="TCorresp">Type compte </typeparam>
        /// <param name="listeCorrespondance">Listes des correspondance à purger</param>
        /// <returns>liste purger</returns>
        public static IEnumerable<TCorresp> PurgerCorrespSansNouveauCodeEtDoublon<TCorresp>(IEnumerable<TCorresp> listeCorrespondance) where TCorresp : CorrespondanceHarmo
        {
            // Only journal, tax and quantity mappings may be purged this way. Any other mapping
            // type throws before the input is enumerated.
            if (typeof(TCorresp) != typeof(CorrespondanceJournaux) && typeof(TCorresp) != typeof(CorrespondanceTVA) && typeof(TCorresp) != typeof(CorrespondanceQuantites))
            {
                throw new NotSupportedException("parameter must be of type CorrespondanceJournaux or CorrespondanceTVA or CorrespondanceQuantites");
            }

            List<TCorresp> listCorrespondancePurgee = new List<TCorresp>();

            // Entries are sorted by Ordre first so that "latest" in the check below means latest
            // in the user's order.
            listeCorrespondance = listeCorrespondance.OrderBy(c => c.Ordre);
            IEnumerable<TCorresp> correspSansNouveauCode = PurgerCorrespondanceSansNouveauCode(listeCorrespondance);

            foreach (TCorresp correspondance in correspSansNouveauCode)
            {
                //To verify circle dependence
                TCorresp lastCorresp = listCorrespondancePurgee.LastOrDefault(corr => corr.AncienCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0 || corr.NouveauCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0);
                // An entry is kept only if no earlier kept entry uses its old code, or if the
                // latest such entry renames into it. For example, with A->B kept, B->C is kept
                // because it chains. A later A->D is dropped because A has already been renamed.
                if (lastCorresp == null || (lastCorresp != null && lastCorresp.NouveauCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    listCorrespondancePurgee.Add(correspondance);
                }
            }

            return listCorrespondancePurgee;
        }

        /// <summary>
        /// Filtre la liste des comptes
        /// </summary>
        /// <typeparam name="TCorresp">Type compte</typeparam>
        /// <param name="listeCorrespondance">Liste de compte </param>
        /// <returns>Liste filtrer</returns>
        public static IEnumerable<TCorresp> PurgerCorrespondanceSansNouveauCode<TCorresp>(IEnumerable<TCorresp> listeCorrespondance) where TCorresp : CorrespondanceHarmo
        {
            // A new code that is empty or whitespace-only counts as no new code, and the mapping
            // is discarded.
            return listeCorrespondance.Where(item => !string.IsNullOrWhiteSpace(item.NouveauCode));
        }

        /// <summary>
        /// Retourne la liste des correspondances de comptes ou activites masquées triée de manière à traiter les comptes masques dans le bon ordre ,
        /// afin d'éviter les redondances
        /// </summary>
        /// <param name="listeCorrespondanceComptesOuActivites">Liste à trier</param>
        /// <returns>Liste triée</returns>
        public static List<TCorresp> ObtenirListeCorrespondanceComptesOuActivitesTriee<TCorresp>(IEnumerable<TCorresp> listeCorrespondanceComptesOuActivites) where TCorresp : CorrespondanceHarmo
        {
            // Only account and activity mappings can be ordered this way. Other types throw.
            if (typeof(TCorresp) != typeof(CorrespondanceComptes) && typeof(TCorresp) != typeof(CorrespondanceActivites))
            {
                throw new NotSupportedException("paramter must be of type CorrespondanceComptes or CorrespondanceActivites");
            }

            // false sorts before true, so unmasked codes come before masked ones. OrderBy is
            // stable, so the input order is kept within each group.
            return listeCorrespondanceComptesOuActivites.OrderBy(c => EstCodeMasque(c.AncienCode)).ToList();
        }

        /// <summary>
        /// Calcule la liste des correspondances des comptes, triée de manière à traiter
        /// les correspondances dépendantes dans le bon ordre
        /// </summary>
        /// <param name="listeCorrespondanceComptes">Liste à traiter</param>
        /// <returns>Liste des correspondances ordonnées</returns>
        public static BusinessResult<List<CorrespondanceComptes>> ObtenirListeCorrespondanceReelleSansRedondances(List<CorrespondanceComptes> listeCorrespondanceComptes)
        {
            // Sorting by old code gives a stable starting order, so the dependency ordering is
            // deterministic for the same input.
            List<CorrespondanceComptes> listeCorrespondanceComptesTrieParCodeOrigine = listeCorrespondanceComptes.OrderBy(c => c.AncienCode).ToList();

            string nomConcept = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmoCompteNomConcept");
            return ObtenirListeCorrespondanceReelleSansRedondances(listeCorrespondanceComptesTrieParCodeOrigine, nomConcept);
        }

        /// <summary>
        /// Obtient la liste des correspondances des activités, triée de manière à traiter
        /// les correspondances dépendantes dans le bon ordre
        /// </summary>
        /// <param name="listeCorrespondanceActivites"></param>
        /// <returns></returns>
        public static BusinessResult<List<CorrespondanceActivites>> ObtenirListeCorrespondanceReelleSansRedondances(List<CorrespondanceActivites> listeCorrespondanceActivites)
        {
            // Activity codes are compared through their split parts with the activity comparer,
            // not as plain strings.
            List<CorrespondanceActivites> listeCorrespondanceActivitesTrieParCodeOrigine = listeCorrespondanceActivites.OrderBy(c => CodeActiviteRules.DecouperCodeActivite(c.AncienCode), new ICodeActiviteComparer()).ToList();
            string nomConcept = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmoActiviteNomConcept");
            return ObtenirListeCorrespondanceReelleSansRedondances(listeCorrespondanceActivitesTrieParCodeOrigine, nomConcept);
        }


        /// <summary>
        /// Calcule la liste des correspondances sans celles qui ne changent pas de code,
        /// triée de manière à traiter les correspondances dépendantes dans le bon ordre
        /// </summary>
        /// <param name="listeCorrespondanceComptesOuActivites">Liste à traiter</param>
        /// <param name="nomConcept">Nom du concept sur lequel on calcul les correspondance </param>
        /// <returns>Liste des correspondances ordonnées</returns>
        private static BusinessResult<List<TCorresp>> ObtenirListeCorrespondanceReelleSansRedondances<TCorresp>(List<TCorresp> listeCorrespondanceComptesOuActivites, string nomConcept) where TCorresp : CorrespondanceHarmo
        {
            if (typeof(TCorresp) != typeof(CorrespondanceComptes) && typeof(TCorresp) != typeof(CorrespondanceActivites))
            {
                throw new NotSupportedException("paramter must be of type CorrespondanceComptes or CorrespondanceActivites");
            }

            BusinessResult<List<TCorresp>> resultat = new BusinessResult<List<TCorresp>>();
            // Only the reference is copied here. The list is replaced by a filtered one just below
            // before any removal happens.
            List<TCorresp> listeCorrespondanceComptesOuActivitesCopie = listeCorrespondanceComptesOuActivites;
            List<TCorresp> nouvelleListeCorrespondanceComptesOuActivitesTriee = new List<TCorresp>();

            if (!listeCorrespondanceComptesOuActivitesCopie.IsNullOrEmpty())
            {
                // Mappings whose old and new codes are exactly equal change nothing and are
                // dropped. This builds a new list, so the removals done later do not touch the
                // caller's list.
                listeCorrespondanceComptesOuActivitesCopie = listeCorrespondanceComptesOuActivitesCopie.Where(c => !string.Equals(c.AncienCode, c.NouveauCode)).ToList();
            }

            // A null or empty input, or one made only of unchanged codes, returns a result with
            // neither value nor error.
            if (!listeCorrespondanceComptesOuActivitesCopie.IsNullOrEmpty())
            {
                bool encoreDesMasques = false;
                // This caps the passes at 10. If the tenth pass still reorders, the set is treated
                // as cyclic and reported as an error rather than looping forever.
                int nbBouclesMax = 10;
                int nbBouclesReel = 0;

                do
                {
                    encoreDesMasques = false;
                    do
                    {
                        // The head of the list is always taken. TraiterCorrespondance removes it
                        // and, recursively, every entry it depends on, so the list shrinks on each
                        // turn and the inner loop ends.
                        encoreDesMasques |= TraiterCorrespondance(listeCorrespondanceComptesOuActivitesCopie[0], listeCorrespondanceComptesOuActivitesCopie, nouvelleListeCorrespondanceComptesOuActivitesTriee);
                    } while (listeCorrespondanceComptesOuActivitesCopie.Any());

                    //Si encoreDesMasques == true alors la boucle précédente a abouti sur des changements de compte,
                    //il faut repartir avec les correspondances issues de la boucle précédente
                    if (encoreDesMasques)
                    {
                        // The next pass starts from this pass's ordered output, which needs a
                        // fresh list to collect into.
                        listeCorrespondanceComptesOuActivitesCopie = nouvelleListeCorrespondanceComptesOuActivitesTriee;
                        nouvelleListeCorrespondanceComptesOuActivitesTriee = new List<TCorresp>();
                    }

                    nbBouclesReel++;

                } while (encoreDesMasques && nbBouclesReel < nbBouclesMax);

                // Value is set only when a pass finished without reordering. On the cyclic path
                // the result carries the error and no value.
                if (!encoreDesMasques)
                {
                    resultat.Value = nouvelleListeCorrespondanceComptesOuActivitesTriee;
                }
                else
                {
                    // on ne peut pas sortir de ce while car il y a des dépendances cycliques, on prévient l'utilisateur
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.CorrespondancesCycliques", nomConcept);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Traite les correspondances de l'élément courant.
        /// </summary>
        /// <param name="correspondanceComptesOuActivites">retourne les la correspondance à traiter</param>
        /// <param name="listeCorrespondanceComptesOuActivites">Liste des correspondance , les éléments traités sont supprimés de cette liste</param>
        /// <param name="listeCorrespondanceComptesOuActivitesTriees">retourne la liste global à traiter (sera modifier pour chaque tour)</param>
        /// <returns></returns>
        private static bool TraiterCorrespondance<TCorresp>(TCorresp correspondanceComptesOuActivites, List<TCorresp> listeCorrespondanceComptesOuActivites, List<TCorresp> listeCorrespondanceComptesOuActivitesTriees) where TCorresp : CorrespondanceHarmo
        {
            if (typeof(TCorresp) != typeof(CorrespondanceComptes) && typeof(TCorresp) != typeof(CorrespondanceActivites))
            {
                throw new NotSupportedException("paramter must be of type CorrespondanceComptes or CorrespondanceActivites");
            }

            bool encoreDesMasques = false;
            //ôte l'élément courant afin de ne pas créer de boucle infinie
            listeCorrespondanceComptesOuActivites.Remove(correspondanceComptesOuActivites);

            //Si le nouveau code ne se termine pas par 99, il faut traiter avant les correspondances
            //dont l'ancien code est ce nouveau code
            if (!correspondanceComptesOuActivites.NouveauCode.EndsWith("99", StringComparison.Ordinal))
            {
                // object.Equals compares the codes exactly and case-sensitively, so "ab" and "AB"
                // are not linked.
                List<TCorresp> correspondanceAvantEnRelationAvecNouveauCode = listeCorrespondanceComptesOuActivites.Where(c => object.Equals(c.AncienCode, correspondanceComptesOuActivites.NouveauCode)).ToList();
                if (correspondanceAvantEnRelationAvecNouveauCode.Count > 0)
                {
                    // Finding a dependant means the order changed during this pass. The caller
                    // then runs another pass on the reordered output until a pass changes nothing.
                    encoreDesMasques = true;
                    foreach (var correspondance in correspondanceAvantEnRelationAvecNouveauCode)
                    {
                        // Dependants are appended before the current entry, so they get lower
                        // Ordre values and are applied first.
                        TraiterCorrespondance<TCorresp>(correspondance, listeCorrespondanceComptesOuActivites, listeCorrespondanceComptesOuActivitesTriees);
                    }
                }                
            }

            //Si l'ancien code se termine par 99, il faut traiter avant les correspondances
            //dont le nouveau code est cet ancien code
            if (correspondanceComptesOuActivites.AncienCode.EndsWith("99", StringComparison.Ordinal))
            {                
                List<TCorresp> correspondanceAvantEnRelationAvecAncienCode = listeCorrespondanceComptesOuActivites.Where(c => object.Equals(c.NouveauCode, correspondanceComptesOuActivites.AncienCode)).ToList();
                if (correspondanceAvantEnRelationAvecAncienCode.Count > 0)
                {
                    encoreDesMasques = true;
                    foreach (var correspondance in correspondanceAvantEnRelationAvecAncienCode)
                    {
                        TraiterCorrespondance<TCorresp>(correspondance, listeCorrespondanceComptesOuActivites, listeCorrespondanceComptesOuActivitesTriees);
                    }
                }
            }
        
            // Ordre is the 1-based position in the output. The third entry appended gets 3. This
            // overwrites any Ordre the caller had set.
            correspondanceComptesOuActivites.Ordre = listeCorrespondanceComptesOuActivitesTriees.Count + 1;
            listeCorrespondanceComptesOuActivitesTriees.Add(correspondanceComptesOuActivites);
            return encoreDesMasques;
        }


        /// <summary>
        /// Méthode destinée à ajouter une correspondance à la liste de correspondances passée en paramètre,
        /// si aucune correspondance de même ancien code n'y figure déjà
        /// </summary>
        /// <typeparam name="TCorresp"></typeparam>
        /// <param name="listeCorrepsondanceComptesOuActivitesReelle"></param>
        /// <param name="correspondanceComptesOuActiviteReelle"></param>
        public static void AjouterCorrespondance<TCorresp>(List<TCorresp> listeCorrepsondanceComptesOuActivitesReelle, TCorresp correspondanceComptesOuActiviteReelle) where TCorresp : CorrespondanceHarmo
        {
            if (typeof(TCorresp) != typeof(CorrespondanceComptes) && typeof(TCorresp) != typeof(CorrespondanceActivites))
            {
                throw new NotSupportedException("paramter must be of type CorrespondanceComptes or CorrespondanceActivites");
            }

            //On ajoute une nouvelle correspondance si elle n'existe pas déjà
            if (!listeCorrepsondanceComptesOuActivitesReelle.Any(c => object.Equals(c.AncienCode, correspondanceComptesOuActiviteReelle.AncienCode)))
            {
                listeCorrepsondanceComptesOuActivitesReelle.Add(correspondanceComptesOuActiviteReelle);
            }
        }
    }
}
