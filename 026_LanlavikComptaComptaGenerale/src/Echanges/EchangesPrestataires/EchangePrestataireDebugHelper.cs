using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    #region EchangePrestataireDebugHelper
    /// <summary>
    /// All settings are static and settable, so a change affects every caller in the process.
    /// </summary>
    public static class EchangePrestataireDebugHelper
    {
        #region Déclaration de variables et de propriétés

        /// <summary>
        /// Mode tracé si à true
        /// </summary>
        public static bool ModeTraceActif { get; set; } = false;


        /// <summary>
        /// Répertoire des traces
        /// </summary>
        public static string TraceRepertoireGenerationMaster { get; set; } = @"E:\_TFS\Lanlavik.CO\V13.83\Jalrovia\DotNet\Sources\CO.ComptaGenerale.Contracts.Test\Echanges\EchangesPrestataires\Masters";

        /// <summary>
        /// Nom du fichier des paramètres d'envoi
        /// </summary>
        public static string TraceNomDefinitionEnvoi { get; set; } = "DefinitionEnvoiSC1.xml";

        /// <summary>
        /// Nom du fichier des paramètres de réception
        /// </summary>
        public static string TraceNomDefinitionReception { get; set; } = "DefinitionReceptionSC1.xml";

        /// <summary>
        /// Nom du fichier d'échange d'envoi
        /// </summary>
        public static string TraceNomFichierEnchangeEnvoi { get; set; } = "MasterFichierEnvoiSC1";

        /// <summary>
        /// Nom du fichier d'échange de réception
        /// </summary>
        public static string TraceNomFichierEnchangeReception { get; set; } = "FichierReceptionSC1";

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Trace la définition d'envoi passé en paramètre
        /// </summary>
        public static void TracerDefinitionEnvoi<T>(T definition)
        {
            // The envoi and réception definitions go to separate file names in the same folder.
            // Changing either name property redirects later traces and reloads.
            TracerDefinition(definition, TraceNomDefinitionEnvoi);
        }

        /// <summary>
        /// Trace la définition de réception passée en paramètre
        /// </summary>
        public static void TracerDefinitionReception<T>(T definition)
        {
            TracerDefinition(definition, TraceNomDefinitionReception);
        }

        /// <summary>
        /// Charge la définition passée en paramètre
        /// </summary>
        public static T ChargerDefinition<T>(string nomFichierParametresACharger)
        {
            // Returns default(T) when the file does not exist: null for reference types, a
            // zero-initialised value for value types. Callers cannot tell a missing file from a
            // saved default.
            T definition = default(T);

            if (File.Exists(nomFichierParametresACharger))
            {
                string xmlDefinition = File.ReadAllText(nomFichierParametresACharger);
                definition = DataContractSerializerHelper.Deserialize<T>(xmlDefinition);
            }

            return definition;
        }

        /// <summary>
        /// Trace le fichier d'échange passé en paramètre, cas envoi
        /// </summary>
        public static void TracerFichierEchangeEnvoi(string cheminRepertoire, TypeFichierEchangeImporte typeFichierEchangeImporte)
        {
            TracerFichierEchange(cheminRepertoire, typeFichierEchangeImporte, TraceNomFichierEnchangeEnvoi);
        }

        /// <summary>
        /// Trace le fichier d'échange passé en paramètre, cas réception
        /// </summary>
        public static void TracerFichierEchangeReception(string cheminRepertoire, TypeFichierEchangeImporte typeFichierEchangeImporte)
        {
            TracerFichierEchange(cheminRepertoire, typeFichierEchangeImporte, TraceNomFichierEnchangeReception);
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Crée le répertoire pour générer les traces
        /// </summary>
        private static string CreeRepertoireDeTraces()
        {
            // This check runs on every trace, so a trace folder deleted between calls is
            // recreated. CreateDirectory also builds any missing parent folders.
            if (!Directory.Exists(TraceRepertoireGenerationMaster))
            {
                Directory.CreateDirectory(TraceRepertoireGenerationMaster);
            }
            return TraceRepertoireGenerationMaster;
        }

        /// <summary>
        /// Trace le fichier d'échange passé en paramètre
        /// </summary>
        private static void TracerFichierEchange(string cheminRepertoire, TypeFichierEchangeImporte typeFichierEchangeImporte, string nomFichierEchange)
        {
            string nomFichier;
            // Only IFS gets the .ifs names. Every other TypeFichierEchangeImporte value falls
            // through to the COFTW.BELLATRO source and the .BELLATRO extension.
            if (typeFichierEchangeImporte == TypeFichierEchangeImporte.IFS)
            {
                nomFichier = "DataTransfer.ifs";
                // The extension is appended to the configured base name. For example,
                // "MasterFichierEnvoiSC1" becomes "MasterFichierEnvoiSC1.ifs".
                nomFichierEchange = nomFichierEchange + ".ifs";
            }
            else
            {
                nomFichier = "COFTW.BELLATRO";
                nomFichierEchange = nomFichierEchange + ".BELLATRO";
            }

            string cheminFichierEchange = Path.Combine(cheminRepertoire, nomFichier);

            if (File.Exists(cheminFichierEchange))
            {
                // The copy overwrites any earlier trace of the same name, so only the latest
                // exchange file is kept. If the source file is absent, nothing is copied and no
                // error is raised.
                File.Copy(cheminFichierEchange, Path.Combine(CreeRepertoireDeTraces(), nomFichierEchange), true);
            }
        }

        /// <summary>
        /// Trace la définition passée en paramètre
        /// </summary>
        private static void TracerDefinition<T>(T definition, string nomDefinition)
        {
            string xmlDefinition = DataContractSerializerHelper.SerializeObject(definition);

            // WriteAllText replaces any existing file, so each trace keeps only the latest
            // definition for that name.
            File.WriteAllText(Path.Combine(CreeRepertoireDeTraces(), nomDefinition), xmlDefinition);
        }
        #endregion
    }
    #endregion
}
