using System;
using System.Diagnostics;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Classe abstraite des supprimeurs d'exercice de module.
    /// </summary>
    public abstract class SupprimeurExerciceModuleBase : ServiceBase, ISupprimeurExerciceModule
    {
        #region Champs & Constructeurs

        private readonly IGestionnaireRapportTraitement _gestionnaireRapport;
        private readonly ISupprimeurDocumentsModule _supprimeurDocuments;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SupprimeurExerciceModuleBase"/>.
        /// </summary>
        /// <param name="gestionnaireRapport">Composant de gestion des rapports de traitement.</param>
        /// <param name="supprimeurDocuments">Supprimeur des documents (classes comptables, feuilles de travail,...).</param>
        protected SupprimeurExerciceModuleBase(IGestionnaireRapportTraitement gestionnaireRapport, ISupprimeurDocumentsModule supprimeurDocuments = null)
        {
            Requires.NotNull(gestionnaireRapport, nameof(gestionnaireRapport));
            _gestionnaireRapport = gestionnaireRapport;
            // May be null. In that case document deletion is skipped and counts as a success.
            _supprimeurDocuments = supprimeurDocuments;
        }

        #endregion Champs & Constructeurs

        #region Propriétés

        /// <summary>
        /// Obtient le nom du module.
        /// </summary>
        protected abstract string NomModule
        {
            get;
        }

        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Supprime les documents associés.
        /// </summary>
        /// <returns>Le résulat métier de l'opération.</returns>
        private BusinessResult SupprimerDocuments()
        {
            if (_supprimeurDocuments == null)
            {
                return new BusinessResult();
            }
            return _supprimeurDocuments.SupprimerDocuments();
        }

        /// <summary>
        /// Supprime l'exercice.
        /// </summary>
        /// <param name="exercice">L'exercice à supprimer.</param>
        /// <returns>Le résulat métier de l'opération.</returns>
        /// <exception cref="Lanlavik.FrameworkArgumentNullException">exercice</exception>
        public BusinessResult SupprimerExercice(Exercice exercice)
        {
            Requires.NotNull(exercice, nameof(exercice));

            BusinessResult businessResult = new BusinessResult();
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                businessResult.Merge(SupprimerDocuments());
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(SupprimerExerciceInterne(exercice));
                    // Elapsed time since the start is recorded with the module's result under its
                    // module name.
                    businessResult.Merge(_gestionnaireRapport.AjouterInformationRapport(NomModule, businessResult, stopwatch?.Elapsed.ToString()));
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged with the elapsed time and converted into a
                // SuppressionImpossible error.
                businessResult.Merge(_gestionnaireRapport.AjouterInformationRapport(NomModule, exception, stopwatch?.Elapsed.ToString()));
                businessResult.AddError(COBusinessErrorKinds.SuppressionImpossible, "ComptaGenerale.Periodes.Exercices.Erreurs.SuppressionExerciceEchec");
            }
            finally
            {
                stopwatch.Stop();
                // Saves the report on every path, including after an exception.
                businessResult.Merge(_gestionnaireRapport.EnregistrerRapportTraitement());
            }

            return businessResult;
        }

        /// <summary>
        /// Supprime l'exercice.
        /// </summary>
        /// <param name="exercice">L'exercice à supprimer.</param>
        /// <returns>Le résulat métier de l'opération.</returns>
        protected abstract BusinessResult SupprimerExerciceInterne(Exercice exercice);

        #endregion Méthodes
    }
}
