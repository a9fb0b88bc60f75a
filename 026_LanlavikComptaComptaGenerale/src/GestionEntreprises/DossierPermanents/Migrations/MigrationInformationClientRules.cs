/*
 * Gathers a client's permanent-file data for migration by delegating to three sub-rule objects for
 * fiscal, legal and partner information, all built from at most three fiscal years. The
 * constructor trims the years and creates the sub-rules. The two list methods merge the sub-rules'
 * dictionary definitions and drop repeated codes. ObtenirEntitesAMigrer then fills one entity from
 * the loaded dictionaries, and ConvertirInformationClientAMigrer turns that entity into the
 * InformationClientV1 shape tied to a dossier's Id.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    public sealed class MigrationInformationClientRules : IMigrationDPRules<InformationClientAMigrer>
    {
        #region Proprietes privées

        private readonly MigrationInformationClientFiscalesRules _migrationInformationClientFiscalesRules;
        private readonly MigrationInformationClientJuridiquesRules _migrationInformationClientJuridiquesRules;
        private readonly MigrationInformationClientAssociesRules _migrationInformationClientAssociesRules;

        /// <summary>
        /// Holds the trimmed list built in the constructor, not the list the caller passed in.
        /// </summary>
        private List<Exercice> Exercices { get; set; }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="exercices">Exercices triés dans l'ordre descendant</param>
        /// <param name="fournisseur">Fournisseur</param>
        public MigrationInformationClientRules(List<Exercice> exercices, IFournisseurMigrateurDPDossierInformationClient fournisseur)
        {
            Exercices = ObtenirTroisDerniersExercices(exercices);
            // The fiscal, legal and partner rules all receive this trimmed list.
            _migrationInformationClientFiscalesRules = new MigrationInformationClientFiscalesRules(Exercices);
            // With no fiscal year, the legal rules are never created, so later calls skip them.
            if (exercices.Count > 0)
            {
                // The legal rules also get the first entry of the full, untrimmed list as a
                // separate argument.
                _migrationInformationClientJuridiquesRules = new MigrationInformationClientJuridiquesRules(Exercices, exercices[0], fournisseur);
            }

            _migrationInformationClientAssociesRules = new MigrationInformationClientAssociesRules(Exercices, fournisseur);
        }

        #endregion

        #region public methodes

        /// <summary>
        /// Obtenir les trois derniers exercices
        /// </summary>
        /// <param name="exercices">Exercices triés dans l'ordre descendant</param>
        /// <returns>Exercices</returns>
        public static List<Exercice> ObtenirTroisDerniersExercices(List<Exercice> exercices)
        {
            List<Exercice> result = new List<Exercice>();
            // The loop starts three places before the end, or at 0 when there are three or fewer
            // entries. With 5 entries it starts at index 2 and keeps indices 2, 3 and 4 in their
            // list order. With 2 entries it keeps both, and an empty input gives an empty list.
            for (int i = exercices.Count > 3 ? exercices.Count - 3 : 0; i < exercices.Count; i++)
            {
                result.Add(exercices[i]);
            }
            return result;
        }

        /// <see cref="IMigrationDPRules.ObtenirListeDictionnairePermanents"/>
        public List<Dictionnaire> ObtenirListeDictionnairePermanents()
        {
            List<Dictionnaire> dicos = new List<Dictionnaire>();

            dicos.AddRange(_migrationInformationClientFiscalesRules.ObtenirListeDictionnairePermanents());
            // When the legal rules were never created, an empty list is added, so the merge still
            // covers the other two sources.
            dicos.AddRange(_migrationInformationClientJuridiquesRules?.ObtenirListeDictionnairePermanents() ?? new List<Dictionnaire>());
            dicos.AddRange(_migrationInformationClientAssociesRules.ObtenirListeDictionnairePermanents());

            // Only the first dictionary seen for each code is kept. Because of the AddRange order
            // above, a fiscal definition wins over a legal one, and a legal one over a partner
            // one. Groups come out in the order their codes first appear.
            return dicos.GroupBy(x => x.Code).Select(group => group.First()).ToList();
        }

        /// <see cref="IMigrationDPRules.ObtenirListeDictionnaireLiesExercice"/>
        public List<Dictionnaire> ObtenirListeDictionnaireLiesExercice()
        {

            List<Dictionnaire> dicos = new List<Dictionnaire>();

            dicos.AddRange(_migrationInformationClientFiscalesRules.ObtenirListeDictionnaireLiesExercice());
            dicos.AddRange(_migrationInformationClientJuridiquesRules?.ObtenirListeDictionnaireLiesExercice() ?? new List<Dictionnaire>());
            dicos.AddRange(_migrationInformationClientAssociesRules.ObtenirListeDictionnaireLiesExercice());

            // Applies the same first-wins deduplication by code as the permanent list.
            return dicos.GroupBy(x => x.Code).Select(group => group.First()).ToList();
        }

        /// <see cref="IMigrationDPRules.ObtenirEntitesAMigrer"/>
        public List<InformationClientAMigrer> ObtenirEntitesAMigrer(List<Dictionnaire> dictionnaires)
        {
            //Le code continentale ne gère pas plusieurs dossiers en DP à ce jour. On enregistre donc un seul résultat.
            List<InformationClientAMigrer> result = new List<InformationClientAMigrer>() { new InformationClientAMigrer() };
            // Indexes the supplied dictionaries by code. ToDictionary throws if two entries share
            // a code or if a code is null, so callers must pass distinct codes.
            Dictionary<string, Dictionnaire> dictionnairesDico = dictionnaires.ToDictionary(x => x.Code, x => x);

            if (dictionnairesDico != null)
            {
                // Each ObtenirEntite call runs the sub-rule's AffecterValeurs on the indexed
                // dictionaries and then returns that sub-rule's Entite.
                result[0].InformationClientFiscales = _migrationInformationClientFiscalesRules.ObtenirEntite(dictionnairesDico);
                // This property stays null when there was no fiscal year, because the legal rules
                // were never created.
                result[0].InformationClientJuridiques = _migrationInformationClientJuridiquesRules?.ObtenirEntite(dictionnairesDico);
                result[0].ListeInformationClientAssocies = _migrationInformationClientAssociesRules.ObtenirEntite(dictionnairesDico);
            }

            // The result always holds exactly one entity.
            return result;
        }

        /// <summary>
        /// Convertit un informationClientAMigrer en InformationClientV1
        /// </summary>
        /// <param name="informationClientAMigrer">informationClientAMigrer</param>
        /// <param name="dossier">Dossier</param>
        /// <returns>InformationClientV1</returns>
        public static InformationClientV1 ConvertirInformationClientAMigrer(InformationClientAMigrer informationClientAMigrer, Dossier dossier)
        {
            if (informationClientAMigrer == null)
            {
                // The parameter name is passed as the exception message, not as the paramName
                // argument.
                throw new System.ArgumentException(nameof(informationClientAMigrer));
            }

            // The client is identified by the dossier's Id. Each part goes through its own
            // MigrationsHelper converter.
            return new InformationClientV1
            {
                IdClient = dossier.Id,
                InformationClientFiscales = MigrationsHelper.ConvertirInformationClientFiscales(informationClientAMigrer.InformationClientFiscales),
                InformationClientJuridiques = MigrationsHelper.ConvertirInformationClientJuridiques(informationClientAMigrer.InformationClientJuridiques),
                ListeInformationClientAssocies = MigrationsHelper.ConvertirListeInformationClientAssocies(informationClientAMigrer.ListeInformationClientAssocies)
            };
        }
        #endregion
    }
}
