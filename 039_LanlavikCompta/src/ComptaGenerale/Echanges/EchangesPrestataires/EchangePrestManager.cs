using System;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.Echanges;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Shared entry point for provider exchanges: it prepares the work directories and hands
    /// control to the assistant forms, which pick the format-specific flow.
    /// </summary>
    public class EchangePrestManager : EchangeManagerBase
    {
        #region Constructeur

        /// <summary>
        /// Constructeur EchangePrestManager.
        /// </summary>
        /// <param name="identifiantRapport">Identifiant du rapport.</param>
        /// <param name="appelant">Appelant de l'utilisation de l'échange.</param>
        public EchangePrestManager(Guid identifiantRapport, TypeAppelantEchange appelant)
            : base(identifiantRapport, appelant)
        {
        }
        #endregion // Constructeur

        #region Méthodes publiques

        /// <summary>
        /// Lance l'intégration d'un fichier d'échange (ECR, COFTW).
        /// </summary>
        /// <param name="optionReception">Option de réception.</param>
        /// <param name="fichier">Fichier sur lequel lancer l'intégration.</param>
        /// <returns>Le résultat de l'intégration.</returns>
        public BusinessResult<ModeIntegrationEchangePrest> LancerIntegrationUnFichierEchangePrest(OptionReceptionEchange optionReception, FichierEchangesPrest fichier)
        {
            // Two separate directories, each named with a new Guid: the assistant keeps the local
            // copy of the imported file, and the exchange component works in its own directory.
            var ergonomiePrest = new ReceptionEchangePrestUIRules();
            var result = new BusinessResult<ModeIntegrationEchangePrest>() { Value = ModeIntegrationEchangePrest.NonAppliquee };

            //stockage local du fichier à importer
            DirectoryInfo repertoireTravailAssistant = EchangePrestUIRulesBase.CreerRepertoireTravailAssistant(Guid.NewGuid());
            //repertoire de la brique d'échange
            DirectoryInfo repertoireTravailBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());

            // fabrication du fichier de travail
            BusinessResult resCreerFichier = ReceptionEchangePrestUIRules.CreerFichierDeTravail(repertoireTravailAssistant, fichier.CheminFichier);
            // A failure to copy the file is recorded, but the format check still runs on the
            // assistant directory.
            result.Merge(resCreerFichier);

            // contrôler format fichier importé
            BusinessResult<TypeFichierEchangeImporte> resultControle = ergonomiePrest.ControlerFormatFichierImporte(repertoireTravailAssistant);
            // The check result is merged only on failure, so a successful check adds none of its
            // messages to the result.
            if (!resultControle.IsSuccess)
            {
                result.Merge(resultControle);
            }

            // The assistant is skipped if either the copy or the format check failed; the result
            // then stays NonAppliquee.
            if (result.IsSuccess)
            {
                // Si le fichier est au format WWZ nous allons généré le fichier d'échange au formatIFS.
                // Cette génération est lancée maintenant car on fait appel à l'IP. En 12x ce traitement sera intégré directement dans le rule du gestionnaire
                // Mais pour l'instant nous n'avons pas la solution à intégrer dans la version.

                // Si importation d'un ECR générer le fichier IFS sinon retourner l'identifiant pour les piloter
                var resultForcageAssistant = UIFormProxy<AssistantReceptionEchangePrestFormProxy>.Instance.LancerReceptionEchangePrestSuivantFichier(repertoireTravailAssistant,
                                                                                                    repertoireTravailBrique,
                                                                                                    IdentifiantRapport,
                                                                                                    resultControle.Value,
                                                                                                    fichier.CheminFichier,
                                                                                                    Appelant,
                                                                                                    optionReception.AfficherBrControleCOFTW,
                                                                                                    optionReception.ReceptionWWZAutomatique);

                // The mode returned by the assistant replaces the initial NonAppliquee.
                result.Merge(resultForcageAssistant);
                result.Value = resultForcageAssistant.Value;

                // The report is shown here only when the assistant applied no integration mode;
                // otherwise, showing the report is left to the flow that was run.
                if (result.IsSuccess && resultForcageAssistant.Value == ModeIntegrationEchangePrest.NonAppliquee)
                {
                    result.Merge(AfficherRapport(optionReception.TypeRapportAffiche));
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de générer des BRI à partir des données du catalogue de prestation.
        /// </summary>
        /// <param name="definition">Objet contenant les paramètres de génération.</param>
        /// <param name="cheminFichierDestination">Chemin du fichier généré.</param>
        public BusinessResult<bool> LancerGenerationEchangePrestWWZAutomatique(DefinitionFormatV13EchangePrest definition, string cheminFichierDestination)
        {
            //Fabrication des repertoires de travail
            DirectoryInfo repertoireTravailAssistant = EchangePrestUIRulesBase.CreerRepertoireTravailAssistant(Guid.NewGuid());
            // These directories are created here but never deleted in this method.
            DirectoryInfo repertoireTravailBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());

            // On lance l'assistant
            return UIFormProxy<AssistantEnvoiEchangePrestFormProxy>.Instance.LancerGenerationEchangePrestWWZAutomatique(repertoireTravailAssistant,
                                                                                                                        repertoireTravailBrique,
                                                                                                                        IdentifiantRapport,
                                                                                                                        Appelant,
                                                                                                                        definition,
                                                                                                                        cheminFichierDestination);         
            
        }
        #endregion
    }
}
