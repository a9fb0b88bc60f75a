/*
 * Maps known task ids to their ProcessBusinessType and gives the name of the console task
 * executable. The static constructor fills the lookup table once from the fixed Guid fields, and
 * after that it is only read. GetProcessBusinessType returns null for any id outside the table.
 * EstTacheUI runs that lookup but does not use its result.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using System;
using System.Collections.Generic;


namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    public static class TaskRules
    {
        #region common


        /// <summary>
        /// lookup d'id de tache vers l'enum de ProcessBusinessType
        /// </summary>
        private static readonly Dictionary<Guid, ProcessBusinessType> _mappintgTaskIdProcessBusinessType;

        #region identifiant de taches 

        // attention , toujours synchroniser avec les valeurs saisies par l'administrateur
        // soyez attentif aux tirets, d'où la présence des double quotes
        private static readonly Guid TACHE_IMPORTERRELEVEBANCAIRELOCAL = new Guid("db2305e8-2704-4a6b-a487-a4953430a665");
        private static readonly Guid TACHE_IMPORTERRELEVEBANCAIRECEDRICOM = new Guid("8e7fa9eb-aea0-4a21-84d8-89c472ec8404");
        private static readonly Guid TACHE_IMPORTRELEVEBANCAIRESYCOMORERELEVES = new Guid("b7bb4ac0-e7ab-4059-8723-22ceaa9575f4");
        private static readonly Guid TACHE_IMPORTERRELEVEBANCAIREJEDECLARE = new Guid("a29ff6a6-41aa-4840-9260-f3409809f289");
        private static readonly Guid TACHE_IMPORTERRELEVEBANCAIREPLATEFORME = new Guid("a40918f3-9aa9-4362-87a2-9d21c46f100b");
        private static readonly Guid TACHE_DEMANDERELEVESBANCAIRESDOSSIER = new Guid("35d42bf0-cc45-4df0-aebf-6699a2bea784");
        private static readonly Guid TACHE_RECONNAISSANCEAUTOMATIQUE2 = new Guid("07101802-341f-46b2-89fc-c979e901d194");
        /// <summary>
        /// The Guid string constructor ignores letter case, so the upper-case values here parse the
        /// same way as the lower-case ones; a malformed string would throw a FormatException while
        /// the type is initialised.
        /// </summary>
        private static readonly Guid TACHE_PUBLICATIONFICHIERSPLATEFORME = new Guid("1B17AF11-B986-4B71-AF06-24F40D944074");
        private static readonly Guid TACHE_SYNCHROCOLLABORATIF = new Guid("fdbb6ccd-64bb-4110-aa1e-3d0bc2fbf9d4");
        private static readonly Guid TACHE_PUBLICATIONPARAMETRAGEELRENEX = new Guid("15f7386a-58ca-41b9-89a9-3b485933789f");
        private static readonly Guid TACHE_MIGRATIONGEF = new Guid("66ddd506-014e-47b1-8cea-3fb6b3927c6b");
        private static readonly Guid TACHE_INTEGRATIONPARAMETRAGES = new Guid("49B20BC7-20B1-4C6B-A2B6-C21EF0DDAA4B");
        private static readonly Guid TACHE_TRANSFERTFACTURESVERSELRENEX = new Guid("a918bf7c-3ecb-43fd-94c1-1481e636dd71");
        private static readonly Guid TACHE_SUPPRESSIONEXERCICESCLOS = new Guid("a8fe2249-8f32-46d1-9346-56fc589a69eb");

        /// <summary>
        /// Static field initialisers run before this body, so every Guid above is already set when
        /// it is added. Dictionary.Add throws on a repeated key, so two equal ids would make the
        /// type initialiser fail, and every later use of TaskRules would then throw
        /// TypeInitializationException.
        /// </summary>
        static TaskRules()
        {
            _mappintgTaskIdProcessBusinessType = new Dictionary<Guid, ProcessBusinessType>();

            // Fourteen entries are added, and no target value is used twice, so each mapped
            // ProcessBusinessType comes from exactly one id.
            _mappintgTaskIdProcessBusinessType.Add(TACHE_IMPORTERRELEVEBANCAIRELOCAL, ProcessBusinessType.ImportRelevesBancairesLocal);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_IMPORTERRELEVEBANCAIRECEDRICOM, ProcessBusinessType.ImportRelevesBancairesSycomore);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_IMPORTRELEVEBANCAIRESYCOMORERELEVES, ProcessBusinessType.ImportRelevesBancairesSycomoreReleves);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_IMPORTERRELEVEBANCAIREJEDECLARE, ProcessBusinessType.ImportRelevesBancairesJeDeclare);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_IMPORTERRELEVEBANCAIREPLATEFORME, ProcessBusinessType.ImportRelevesBancairesPlateforme);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_DEMANDERELEVESBANCAIRESDOSSIER, ProcessBusinessType.DemandeRelevesBancairesDossier);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_RECONNAISSANCEAUTOMATIQUE2, ProcessBusinessType.ReconnaissanceAutomatique2);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_PUBLICATIONFICHIERSPLATEFORME, ProcessBusinessType.PublicationFichiers);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_SYNCHROCOLLABORATIF, ProcessBusinessType.SynchroCollaboratif);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_PUBLICATIONPARAMETRAGEELRENEX, ProcessBusinessType.PublicationParametrageVersElreNex);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_MIGRATIONGEF, ProcessBusinessType.MigrationGEF);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_INTEGRATIONPARAMETRAGES, ProcessBusinessType.IntegrationParametrages);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_TRANSFERTFACTURESVERSELRENEX, ProcessBusinessType.TransfertDossiersVersElreNex);
            _mappintgTaskIdProcessBusinessType.Add(TACHE_SUPPRESSIONEXERCICESCLOS, ProcessBusinessType.SuppresionExercicesClos);
        }
        #endregion

        /// <summary>
        /// determine si id Tache est de type UI, taskUI ou autre
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static bool EstTacheUI(Guid taskId)
        {
            // récupération du ProcessBusinessType d'une tache
            GetProcessBusinessType(taskId);
            // The answer is false for every id, whether the table knows it or not.
            return false;
        }

        /// <summary>
        /// retourne le ProcessBusinessType d'une tache, null s'il ne trouve pas
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public static ProcessBusinessType? GetProcessBusinessType(Guid taskId)
        {
            // Starts as null so that an unknown id returns null rather than the enum's default
            // value.
            ProcessBusinessType? EngineValue = null;

            ProcessBusinessType pbt;
            // TryGetValue avoids the KeyNotFoundException the indexer would throw; for example,
            // the TACHE_MIGRATIONGEF id yields MigrationGEF, while an id absent from the table
            // leaves EngineValue null.
            if (_mappintgTaskIdProcessBusinessType.TryGetValue(taskId, out pbt))
            {
                EngineValue = pbt;
            }

            return EngineValue;
        }
        #endregion

        /// <summary>
        /// A bare file name with no directory, returned unchanged on every call.
        /// </summary>
        public static string LigneCommandeTacheConsole
        {
            get { return "CO.Application.Task.Console.exe"; }
        }

    }
}
