using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Etat
{
    /// <summary>
    /// Orchestre la modification de l'état d'un exercice.
    /// </summary>
    public class PiloteModificationEtatExercice
    {
        #region Champs

        private readonly IValidateurModificationEtatExercice _validateur;
        private readonly IGestionnaireModificationEtatExercice _gestionnaire;

        #endregion Champs

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteModificationEtatExercice"/>.
        /// </summary>
        /// <param name="parametrages">Paramétrages du pilote permettant la modification de l'état d'un exercice.</param>
        /// <exception cref="Lanlavik.FrameworkArgumentNullException">
        /// parametrages;
        /// parametrages.Validateur;
        /// parametrages.Gestionnaire
        /// </exception>
        public PiloteModificationEtatExercice(ParametragesModificationEtatExercice parametrages)
        {
            Requires.NotNull(parametrages, nameof(parametrages));
            Requires.NotNull(parametrages.Validateur, nameof(parametrages.Validateur));
            Requires.NotNull(parametrages.Gestionnaire, nameof(parametrages.Gestionnaire));

            _validateur = parametrages.Validateur;
            _gestionnaire = parametrages.Gestionnaire;
        }

        #endregion Constructeurs

        #region Méthodes publiques

        /// <summary>
        /// Modifie l'état de l'exercice.
        /// </summary>
        /// <param name="idDossier">L'identifiant du dossier.</param>
        /// <param name="idExercice">L'identifiant de l'exercice.</param>
        /// <param name="etat">L'état de l'exercice.</param>
        /// <returns>Le résultat métier de l'opération (succès, message d'erreur...).</returns>
        public BusinessResult ModifierEtatExercice(Guid idDossier, Guid idExercice, EtatExercice etat)
        {
            // Stops at the first load that fails or returns null.
            BusinessResult businessResult = new BusinessResult();

            BusinessResult<Dossier> resultatDossier = _gestionnaire.ChargerDossier(idDossier);
            businessResult.Merge(resultatDossier);

            if (!resultatDossier.IsSuccessAndNotNull)
            {
                return businessResult;
            }

            BusinessResult<Exercice> resultatExercice = _gestionnaire.ChargerExercice(idDossier, idExercice);
            businessResult.Merge(resultatExercice);

            if (!resultatExercice.IsSuccessAndNotNull)
            {
                return businessResult;
            }

            BusinessResult<bool> resultatControle = _validateur.ControlerModificationEtatExercice(resultatDossier.Value, resultatExercice.Value);
            businessResult.Merge(resultatControle);

            // Stops when the control fails or returns false. A false result alone may add no
            // error, so the returned result can look successful while no change was made.
            if (!resultatControle.IsSuccess || !resultatControle.Value)
            {
                return businessResult;
            }

            businessResult.Merge(_gestionnaire.ModifierEtatExercice(idDossier, idExercice, etat));

            // The default year is updated only after the state has been changed successfully, so
            // the lookup of the most recent open year sees the new state.
            if (businessResult.IsSuccess)
            {
                businessResult.Merge(MettreAJourExerciceParDefaut(resultatDossier.Value, resultatExercice.Value));
            }

            return businessResult;
        }

        #endregion Méthodes publiques

        #region Méthodes privées

        /// <summary>
        /// Met à jour l'exercice par défaut du dossier si l'exercice mis à jour est défini comme tel.
        /// </summary>
        /// <param name="dossier">Le dossier.</param>
        /// <param name="exercice">L'exercice.</param>
        /// <returns>Le résultat métier de l'opération (succès, message d'erreur...).</returns>
        private BusinessResult MettreAJourExerciceParDefaut(Dossier dossier, Exercice exercice)
        {
            // Called after the state changes: if this year is the file's default, the default
            // moves to the most recent open year. If none is found, the default is left unchanged
            // and no error is added.
            BusinessResult businessResult = new BusinessResult();

            if (EstDefiniCommeExerciceParDefaut(dossier, exercice))
            {
                BusinessResult<Exercice> resultatExerciceOuvert = _gestionnaire.ObtenirExerciceOuvertLePlusRecent(dossier.Id);
                businessResult.Merge(resultatExerciceOuvert);

                if (resultatExerciceOuvert.IsSuccessAndNotNull)
                {
                    businessResult.Merge(_gestionnaire.MettreAJourExerciceParDefaut(dossier.Id, resultatExerciceOuvert.Value));
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Détermine si l'exercice est défini comme exercice par défaut.
        /// </summary>
        /// <param name="dossier">Le dossier.</param>
        /// <param name="exercice">L'exercice.</param>
        /// <returns><c>true</c> si l'exercice est l'exercice par défaut, sinon <c>false</c>.</returns>
        private static bool EstDefiniCommeExerciceParDefaut(Dossier dossier, Exercice exercice)
        {
            return GuidHelper.IsEqual(dossier.ExoDefaultSaisieId, exercice.Id);
        }

        #endregion Méthodes privées
    }
}
