using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Règles pour le module Echange
    /// </summary>
    public static class EchangeModuleRules
    {
        /// <summary>
        /// Vérifie l'existance du fichier d'échange
        /// </summary>
        /// <param name="path"></param>
        /// <param name="br"></param>
        public static void VerifierFichierEchange(string path, BusinessResult br)
        {
            // CheckPath
            if (!File.Exists(path))
            {
                // The violation is appended to the caller's result rather than a new one, so
                // several checks can be accumulated into one report.
                br.Violations.Add(BusinessErrorKindsCompta.Common.EchangeFichierEchangeInexistant, BusinessViolationLevel.Error, EchangeCodes.FichierEchangeInexistant, path);
            }
        }

        /// <summary>
        /// Vérifie que la version du fichier d'échange est acceptée
        /// </summary>
        /// <param name="versionFichierEchange"></param>
        /// <param name="numeroVersionFichierEchange"></param>
        /// <param name="versionTraitementEchange"></param>
        /// <param name="numeroVersionTraitementEchange"></param>
        /// <param name="br"></param>
        public static void VerifierVersionEchange(string versionFichierEchange, int numeroVersionFichierEchange, string versionTraitementEchange, int numeroVersionTraitementEchange, BusinessResult br)
        {
            // The version strings are compared ordinally, character by character. Only a file
            // version ranked above the processing version is rejected; equal or lower versions
            // pass. The numeric versions are used only in the message.
            if (string.Compare(versionFichierEchange, versionTraitementEchange, StringComparison.Ordinal) > 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.EchangeVersionFichierEchangeSuperieur, BusinessViolationLevel.Error, EchangeCodes.VersionFichierEchangeSuperieur, numeroVersionFichierEchange, numeroVersionTraitementEchange);
            }
        }
        
        /// <summary>
        /// Corrige si nécessaire les exercices id externes (utilitaire interne validare)
        /// </summary>
        /// <param name="exercices">Les exercices</param>
        /// <param name="exerciceId1">Exercice id de l'exercice 1</param>
        /// <param name="exerciceId2">Exercice id de l'exercice 2</param>
        /// <returns></returns>
        public static Tuple<Guid, Guid?> CorrigerSiNecessaireExercicesId(IEnumerable<Exercice> exercices, Guid exerciceId1, Guid? exerciceId2)
        {
            Guid exerciceId1Interne = exerciceId1;
            Guid? exerciceId2Interne = exerciceId2;

            if (!exerciceId2Interne.HasValue)
            {
                // exercice 1 en cours
                var exercice1 = exercices.FirstOrDefault(ex => ex.Id == exerciceId1Interne);
                // With a single fiscal year, a year that is not open is replaced by the first open
                // one.
                if (exercice1.EtatExerciceId != EtatExercice.Ouvert)
                {
                    // passer à l'exercice ouvert
                    exerciceId1Interne = ExerciceRules.ObtenirPremierExerciceOuvert(exercices).Id;
                }
            }
            else
            {
                // 2 exercices
                var exercice1 = exercices.FirstOrDefault(ex => ex.Id == exerciceId1Interne);
                // With two fiscal years, when the first is not open, the second takes its place if
                // it is open, else the first open year does; the second slot is cleared.
                if (exercice1.EtatExerciceId != EtatExercice.Ouvert)
                {
                    // exercice 1 hors exercices ouverts :
                    if (exercices.Any(ex => ex.Id == exerciceId2Interne.Value && ex.EtatExerciceId == EtatExercice.Ouvert))
                    {
                        // tester exercice 2, si ouvert passer dessus
                        exerciceId1Interne = exerciceId2Interne.Value;

                        // mise à l'exercice 0 car on écrase l'exercice 1
                        exerciceId2Interne = null;
                    }
                    else
                    {
                        // exercice 2 non ouvert
                        exerciceId1Interne = ExerciceRules.ObtenirPremierExerciceOuvert(exercices).Id;

                        // mise à l'exercice 0 car on écrase l'exercice 1
                        exerciceId2Interne = null;
                    }
                }
            }

            if (!exerciceId2Interne.HasValue)
            {
                // Item2 is never returned as null: an absent second fiscal year is replaced by the
                // Guid built here, so callers test that value instead of HasValue.
                exerciceId2Interne = new Guid("00000000-0000-0000-0000-000000000000");
            }

            return new Tuple<Guid, Guid?>(exerciceId1Interne, exerciceId2Interne);
        }      
    }
}
