using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Méthodes métier relatives aux paramètres de saisie d'affectations
    /// </summary>
    public static class ParamSaisieAffectationRules
    {
        #region CreationParDefaut
        /// <summary>
        /// crée un paramétrage de saisie d'affectations
        /// </summary>
        /// <param name="axe">Axe</param>
        /// <param name="entiteId">Identifiant de l'entité parente</param>
        /// <returns>Retourne un paramétrage de saisie d'affectations</returns>
        public static ParamSaisieAffectation CreationParDefaut(Axe axe, Guid entiteId)
        {
            // The dossier and exercice come from the axe itself, so the new setting always belongs
            // to the axe's own fiscal year.
            return CreationParDefaut(axe.DossierId, axe.ExerciceId, axe.Id, entiteId);
        }

        /// <summary>
        /// crée un paramétrage de saisie d'affectations
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <param name="entiteId">Identifiant de l'entité parente</param>
        /// <returns>Retourne un paramétrage de saisie d'affectations</returns>
        public static ParamSaisieAffectation CreationParDefaut(Guid dossierId, Guid exerciceId, Guid axeId, Guid entiteId)
        {
            // The defaults are: allocation not required at entry, entry zone stop enabled, zone
            // visible, and an empty allocation list. The Est* helpers below fall back on these
            // same values when an account has no setting for an axe.
            return ConstruireParamSaisieAffectation(dossierId, exerciceId, axeId, entiteId, false, true, true, new List<LigneAffectationAnalytique>());
        }
        #endregion

        #region ConstruireParamSaisieAffectation
        /// <summary>
        /// Procédure de construction de ParamSaisieAffectation
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <param name="entiteId">Identifiant de l'entité parente</param>
        /// <param name="estAffectObligEnSaisie">en cas de saisie d'écriture qui s'interface sur ce compte en analytique, true alors le signe de l'affectation doit être respecté, l'affectation doit valoriser les totaux prévus, l'addition des affectations doit être égale au montant de la ligne. ( > partage de la ligne de compte en analytique</param>
        /// <param name="estArretZoneSaisie">true affectation entièrement libre en plus ou en moins, i'utilisateur peut ajouter ou non des lignes d'affectation concordant au montant de la ligne comptable, false l'analytique ne sera plus saisissable en saisie.</param>
        /// <param name="estZoneVisible">Permet d'afficher ou non la zone d'affectation lors de l'exécution d'un traitement d'affectation automatique</param>
        /// <param name="listeAffectation">liste de LigneAffectationAnalytique</param>
        /// <returns>retourne une affectation</returns>
        public static ParamSaisieAffectation ConstruireParamSaisieAffectation(Guid dossierId, Guid exerciceId, Guid axeId, Guid entiteId, bool estAffectObligEnSaisie, bool estArretZoneSaisie, bool estZoneVisible, List<LigneAffectationAnalytique> listeAffectation)
        {
            return new ParamSaisieAffectation()
            {
                DossierId = dossierId,
                ExerciceId = exerciceId,
                AxeId = axeId,
                EntiteId = entiteId,
                EstAffectObligEnSaisie = estAffectObligEnSaisie,
                EstArretZoneSaisie = estArretZoneSaisie,
                EstZoneVisible = estZoneVisible,
                ListeLigneAffectationAnalytique = listeAffectation,
            };
        }
        #endregion

        #region Dupliquer
        /// <summary>
        /// Procédure de duplication de ParamSaisieAffectation
        /// </summary>
        /// <param name="ParamSaisieAffectationSource">Objet à dupliquer</param>
        /// <param name="dossierCibleId">Identifiant de dossier cible</param>
        /// <param name="exerciceCibleId">Identifiant de l'exercice cible</param>
        /// <param name="axeCibleId">Identifiant de l'axe cible</param>
        /// <param name="entiteCibleId">Identifiant de l'entité cible</param>
        /// <param name="listeLigneAffectationAnalytiqueCible">Liste des lignes d'affectation de la cible</param>
        /// <returns>retourne une ParamSaisieAffectation</returns>
        public static ParamSaisieAffectation Dupliquer(ParamSaisieAffectation ParamSaisieAffectationSource, Guid dossierCibleId, Guid exerciceCibleId, Guid axeCibleId, Guid entiteCibleId, List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueCible)
        {
            // The three flags are copied from the source, but the ids and the line list come from
            // the caller, so the copy shares no allocation lines with the source unless the caller
            // passes the same list.
            return new ParamSaisieAffectation()
            {
                EntiteId = entiteCibleId,
                DossierId = dossierCibleId,
                ExerciceId = exerciceCibleId,
                AxeId = axeCibleId,
                EstAffectObligEnSaisie = ParamSaisieAffectationSource.EstAffectObligEnSaisie,
                EstArretZoneSaisie = ParamSaisieAffectationSource.EstArretZoneSaisie,
                EstZoneVisible = ParamSaisieAffectationSource.EstZoneVisible,
                ListeLigneAffectationAnalytique = listeLigneAffectationAnalytiqueCible
            };
        }
        #endregion

        #region EstAffectionsAnalytiquesRenseigneesSurAuMoinsUnAxe
        /// <summary>
        /// Retourne true si les affectations analytiques sont renseignées sur au moins un axe
        /// </summary>
        /// <param name="listeParamSaisieAffetation">Liste des affectations</param>
        /// <returns>true si les affectations analytiques sont renseignées sur au moins un axe</returns>
        public static bool EstAffectionsAnalytiquesRenseigneesSurAuMoinsUnAxe(List<ParamSaisieAffectation> listeParamSaisieAffetation)
        {
            // The method returns true as soon as one setting has at least one allocation line; an
            // empty input list gives false.
            foreach (var paramsSaisiesAffectation in listeParamSaisieAffetation)
            {
                if (!EnumerableHelper.IsNullOrEmpty(paramsSaisiesAffectation.ListeLigneAffectationAnalytique))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region EstAxeVisibleSurCompte
        /// <summary>
        /// Retourne true si l'axe sur le compte est marqué comme visible.
        /// </summary>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <param name="compte">Compte</param>
        /// <returns>Retourne true si l'axe sur le compte est marqué comme visible.</returns>
        public static bool EstAxeVisibleSurCompte(Guid axeId, Compte compte)
        {
            Requires.NotNull(compte, nameof(compte));

            // If the account has no setting for this axe, including when its list is null, the
            // default setting is used, so the result is true.
            ParamSaisieAffectation paramSaisieAffect = null;
            if (compte.ListeParamSaisieAffectation != null)
                paramSaisieAffect = compte.ListeParamSaisieAffectation.FirstOrDefault(p => GuidHelper.IsEqual(p.AxeId, axeId));
            if (paramSaisieAffect == null)
                paramSaisieAffect = ParamSaisieAffectationRules.CreationParDefaut(compte.DossierId, compte.ExerciceId, axeId, compte.Id);

            return paramSaisieAffect.EstZoneVisible;
        }
        #endregion

        #region EstAffectObligEnSaisie
        /// <summary>
        /// Retourne true si l'affectation est obligatoire en saisie.
        /// </summary>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <param name="compte">Compte</param>
        /// <returns>Retourne true si l'affectation est obligatoire en saisie.</returns>
        public static bool EstAffectObligEnSaisie(Guid axeId, Compte compte)
        {
            Requires.NotNull(compte, nameof(compte));

            // If no setting exists for this axe, the default setting applies, so allocation is not
            // required at entry (false).
            ParamSaisieAffectation paramSaisieAffect = null;
            if (compte.ListeParamSaisieAffectation != null)
                paramSaisieAffect = compte.ListeParamSaisieAffectation.FirstOrDefault(p => GuidHelper.IsEqual(p.AxeId, axeId));
            if (paramSaisieAffect == null)
                paramSaisieAffect = ParamSaisieAffectationRules.CreationParDefaut(compte.DossierId, compte.ExerciceId, axeId, compte.Id);

            return paramSaisieAffect.EstAffectObligEnSaisie;
        }
        #endregion

        #region EstArretZoneSaisie
        /// <summary>
        /// Retourne true si l'arret de zone de saisie est activé.
        /// </summary>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <param name="compte">Compte</param>
        /// <returns>Retourne true si l'arret de zone de saisie est activé.</returns>
        public static bool EstArretZoneSaisie(Guid axeId, Compte compte)
        {
            Requires.NotNull(compte, nameof(compte));

            // If no setting exists for this axe, the default setting applies, so the entry zone
            // stop is enabled (true).
            ParamSaisieAffectation paramSaisieAffect = null;
            if (compte.ListeParamSaisieAffectation != null)
                paramSaisieAffect = compte.ListeParamSaisieAffectation.FirstOrDefault(p => GuidHelper.IsEqual(p.AxeId, axeId));
            if (paramSaisieAffect == null)
                paramSaisieAffect = ParamSaisieAffectationRules.CreationParDefaut(compte.DossierId, compte.ExerciceId, axeId, compte.Id);

            return paramSaisieAffect.EstArretZoneSaisie;
        }
        #endregion
    }
}
