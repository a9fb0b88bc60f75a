using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules
{
    /// <summary>
    /// Rules for fiscal year screens, covering year creation, access to the closing buttons and the
    /// validation of changes.
    /// </summary>
    public static class ExerciceUIRules
    {
        private const string RESX = "ComptaGenerale.Periodes.Exercices.Erreurs";

        #region Static Methods

        /// <summary>
        /// Initialiser exercice UI
        /// </summary>
        /// <param name="creationExerciceUI"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceN"></param>
        /// <param name="exerciceSuivantGI"></param>
        public static void InitialiserCreationExerciceUI(CreationExerciceUI creationExerciceUI, Guid dossierId, Exercice exerciceN, Exercice exerciceSuivantGI)
        {
            creationExerciceUI.ExerciceN = exerciceN;
            creationExerciceUI.ExerciceN1 = ExerciceRules.InitialiserExerciceN1(dossierId, exerciceN, exerciceSuivantGI);
        }

        /// <summary>
        /// Est ce qu'on peut cliquer sur le bouton cloture
        /// </summary>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public static RightType ClotureEstAccessible(Exercice exercice)
        {
            // The general close button is writable as soon as a fiscal year is selected, whatever
            // its state.
            if (exercice != null)
            {
                return RightType.Update;
            }
            return RightType.ReadOnly;
        }

        /// <summary>
        /// Est ce qu'on peut cliquer sur le bouton cloture immobilisations et amortissements
        /// </summary>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public static RightType ClotureImmobilisationsEstAccessible(Exercice exercice)
        {
            // The close button for this sub-ledger is read-only only while its state is OUVERT.
            // With no fiscal year, it is writable.
            if (exercice != null)
            {
                if (exercice.EtatImmoId.Equals(EtatExercice.Ouvert))
                {
                    return RightType.ReadOnly;
                }
            }
            return RightType.Update;
        }

        /// <summary>
        /// Est ce qu'on peut cliquer sur le bouton cloture emprunts et contrats
        /// </summary>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public static RightType ClotureEmpruntsContratsEstAccessible(Exercice exercice)
        {
            if (exercice != null)
            {
                if (exercice.EtatEmpruntId.Equals(EtatExercice.Ouvert))
                {
                    return RightType.ReadOnly;
                }
            }
            return RightType.Update;
        }

        /// <summary>
        /// Est ce qu'on peut cliquer sur le bouton cloture stocks
        /// </summary>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public static RightType ClotureStocksEstAccessible(Exercice exercice)
        {
            if (exercice != null)
            {
                if (exercice.EtatStockId.Equals(EtatExercice.Ouvert))
                {
                    return RightType.ReadOnly;
                }
            }
            return RightType.Update;
        }

        /// <summary>
        ///  Vérifier si les changements apportés pour un exercice sont valides
        /// </summary>
        /// <param name="exerciceSansModification"></param>
        /// <param name="exerciceAvecModification"></param>
        /// <param name="nbEcritureExerciceModifie"></param>
        /// <param name="listeExercice"></param>
        public static BusinessResult EstExerciceModifieValide(Exercice exerciceSansModification, Exercice exerciceAvecModification, int nbEcritureExerciceModifie,
            List<Exercice> listeExercice)
        {
            var resultValidation = new BusinessResult();
            // Changing both dates at once is refused when the fiscal year already holds entries.
            // With no entries, both dates may change.
            if (ExerciceRules.SontDeuxDatesModifiees(exerciceSansModification, exerciceAvecModification) && nbEcritureExerciceModifie > 0)
            {
                resultValidation.AddError(() => exerciceAvecModification.DtFin, COBusinessErrorKinds.DonneeObligatoire, $"{RESX}.ModificationSimultaneeDatesImpossible");
            }

            // The shared rules run only when the check above passed, so at most this one error is
            // reported first.
            if (resultValidation.IsSuccess)
            {
                resultValidation.Merge(ExerciceRules.EstExerciceModifieValide(
                    exerciceSansModification, exerciceAvecModification, listeExercice));
            }

            return resultValidation;
        }

        /// <summary>
        /// Initialiser le paramètre du service de vérification pour le verrouillage des mouvements et validation des écritures
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="listeExercices"></param>
        /// <returns></returns>
        public static ParametreVerrouillageMouvementsEtValidationEcritures InitialiserVerrouillageMouvementsOuValidationEcritures(Guid dossierId, Guid exerciceId, List<Exercice> listeExercices)
        {
            var param = new ParametreVerrouillageMouvementsEtValidationEcritures()
            {
                DossierId = dossierId
            };
            // When the id is not in the list, ExerciceId is left unset.
            var exercice = listeExercices.FirstOrDefault(exo => exo.Id.IsEqual(exerciceId));
            if (exercice != null)
            {
                // A fiscal year that is not open is replaced by the first open one, and when there
                // is none, ExerciceId stays unset.
                if (exercice.EtatExerciceId != EtatExercice.Ouvert)
                {
                    var premierExerciceOuvert = ExerciceRules.ObtenirPremierExerciceOuvert(listeExercices);
                    if (premierExerciceOuvert != null)
                        param.ExerciceId = premierExerciceOuvert.Id;
                }
                else
                {
                    param.ExerciceId = exercice.Id;
                }
            }
            return param;
        }

        #endregion
    }
}
