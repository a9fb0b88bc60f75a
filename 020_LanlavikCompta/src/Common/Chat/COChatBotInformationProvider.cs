using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.Chat
{
    /// <summary>
    /// implémentation de IChatBotInformationProvider  pour les composants de Common
    /// </summary>
    public sealed class COChatBotInformationProvider : IChatBotInformationProvider
    {
        /// <summary>
        /// Méthode indiquant les compétences que propose l'application pour l'utilisateur courant
        /// </summary>
        /// <returns>Liste de compétences. Les compétences sont identifier par un code unique.</returns>
        public BusinessResult<IEnumerable<string>> GetCompetences()
        {
            var businessResult = new BusinessResult<IEnumerable<string>>();
            var competences = new List<string>();
            string competence;

            const string sageComptaEssentiel = "TORTALIALIVE";
            const string comptaleadIndivComptableMatiere = "TORTALIA_INDIV_MATIERE";
            const string comptaleadCabinetComptableMatiere = "TORTALIA_PREST_MATIERE";

            // The individual and firm (Prestataire) modes each map to one skill code; any other mode gives no skill.
            switch (ApplicationHelper.ModeFonctionnement)
            {
                case ModeFonctionnementApplication.Individuel:
                    // In individual mode the skill depends on whether the installation is the Live
                    // edition.
                    competence = ApplicationHelper.EstTortaliaLive() ? sageComptaEssentiel : comptaleadIndivComptableMatiere;
                    break;
                case ModeFonctionnementApplication.Prestataire:
                    competence = comptaleadCabinetComptableMatiere;
                    break;
                default:
                    // Null here makes the list empty instead of holding a null entry.
                    competence = null;
                    break;
            }
            // The whitespace check means the caller gets an empty list, never a null or blank
            // code, when no mode matches.
            if (!string.IsNullOrWhiteSpace(competence))
            {
                competences.Add(competence);
            }
            businessResult.Value = competences;
            return businessResult;
        }

        /// <summary>
        /// Méthode indiquant le contexte applicatif pour l'utilisateur courant
        /// </summary>
        /// <returns>Liste de paire identifiant/valeur, vide.</returns>
        public BusinessResult<IEnumerable<KeyValuePair<string, string>>> GetContext()
        {
            // The context is always an empty list, never null.
            var businessResult = new BusinessResult<IEnumerable<KeyValuePair<string, string>>>();
            var context = new List<KeyValuePair<string, string>>();
            businessResult.Value = context;
            return businessResult;
        }
    }
}
