/*
 * Builds the change descriptions for an étalon or an exercice out of a comparison result. Each
 * public method first copies the identifying fields and scenario list into a new object. Only when
 * a comparison is supplied does it fill the account, journal and TVA change sets. Both paths go
 * through one generic helper, which turns each entity comparison into a changes object holding the
 * added and modified entities whole and only the ids of the removed ones.
 */
using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Classe de transformation d'entité
    /// </summary>
    public static class ElreNexModificationAdapter
    {
        /// <summary>
        /// Conversion en ElreNexModificationEtalon
        /// </summary>
        /// <param name="retourComparaisonEtalon">Résultat de la comparaison ElreNex</param>
        /// <param name="etalonId">Etalon en cours de modification</param>
        /// <param name="listeHarmonisationJouee">Liste des harmonisation effectuée sur l'étalon.</param>
        public static ElreNexModificationEtalon VersElreNexModificationEtalon(RetourComparaison<ElreNexCompteEtalon> retourComparaisonEtalon, Guid etalonId, ScenarioDto[] listeHarmonisationJouee)
        {
            var elreNexModificationEtalon = new ElreNexModificationEtalon
            {
                EtalonId = etalonId,
                ListeScenario = listeHarmonisationJouee
            };

            // With a null comparison the result carries only the étalon id and scenario list; the
            // change properties stay as the initializer left them.
            if (retourComparaisonEtalon is not null)
            {
                RenseigneModifications(elreNexModificationEtalon, retourComparaisonEtalon);
            }

            return elreNexModificationEtalon;
        }

        /// <summary>
        /// Conversion en ElreNexModificationExercice
        /// </summary>
        /// <param name="retourComparaisonExercice">Résultat de la comparaison ElreNex</param>
        /// <param name="elreNexRacineExercice">Racine de l'exercice venant d'Ami</param>
        public static ElreNexModificationExercice VersElreNexModificationExercice(RetourComparaison<ElreNexCompte> retourComparaisonExercice, ElreNexRacineExercice elreNexRacineExercice)
        {
            // The root is dereferenced without a check, so a null root throws here. The
            // comparison, by contrast, may be null.
            var elreNexModificationExercice = new ElreNexModificationExercice
            {
                DossierId = elreNexRacineExercice.DossierId,
                ExerciceId = elreNexRacineExercice.ExerciceId,
                DateDebut = elreNexRacineExercice.DateDebut,
                DateFin = elreNexRacineExercice.DateFin,
                EtatExercice = elreNexRacineExercice.EtatExercice,
                ListeScenario = elreNexRacineExercice.ListeScenario
            };

            if (retourComparaisonExercice is not null)
            {
                RenseigneModifications(elreNexModificationExercice, retourComparaisonExercice);
            }

            return elreNexModificationExercice;
        }

        /// <summary>
        /// Shared by both public methods; the generic constraint lets the étalon comparison and the
        /// exercice comparison use the same filling code.
        /// </summary>
        private static void RenseigneModifications<TCompte>(ElreNexModificationBase<TCompte> elreNexModification, RetourComparaison<TCompte> retourComparaison)
            where TCompte : ElreNexCompte
        {
            // Each lambda picks the Guid that stands for a removed entity of that kind.
            elreNexModification.ChangementsCompte = Convertir(retourComparaison.ComparaisonListeComptes, compte => compte.CompteId);
            elreNexModification.ChangementsJournal = Convertir(retourComparaison.ComparaisonListeJournaux, journal => journal.JournalId);
            elreNexModification.ChangementsTVA = Convertir(retourComparaison.ComparaisonListeTVAs, tva => tva.TVAId);
        }

        private static ElreNexChangements<TConcept> Convertir<TConcept>(RetourComparaisonEntites<TConcept> retourComparaison, Func<TConcept, Guid> getId)
            where TConcept : IElreNexEntite
        {
            // Removed entities are reduced to ids through getId; for example, three removed
            // journals become a list of three Guids. ToList fixes that list at conversion time.
            return new ElreNexChangements<TConcept>(retourComparaison.EntitesAjoutees, retourComparaison.EntitesModifiees, retourComparaison.EntitesSupprimees.Select(getId).ToList());
        }
    }
}
