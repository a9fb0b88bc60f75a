using System;
using System.Collections.Generic;

using Lanlavik.Data;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Validation and deletion rules for a safe, built like the register rules.
    /// </summary>
    public class CoffreRules : ICoffreRules
    {
        #region Implementation ICoffreRules
        /// <summary>
        /// Contrôle de cohérence avant action enregistrement coffre.
        /// </summary>
        /// <param name="coffre">Coffre a insérer.</param>
        /// <param name="coffreId">Id du coffre.</param>
        /// <param name="coffreEnBase">Coffre en base.</param>
        /// <returns>Résultat d'exécution du contrôle.</returns>
        public BusinessResult CtrlCoherenceEnregistrerCoffre(Coffre coffre, Guid coffreId, Coffre coffreEnBase)
        {
            // Existence comes first, then id consistency, then the shared CaisseBase rules; the
            // first failure is returned alone.
            var resultat = ControleExistanceCoffreModif(coffreEnBase != null);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            resultat = ControleCoherenceId(coffre, coffreId);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            resultat = CaisseBaseRules.CtrlCoherenceCaisseBase(coffre);
            return resultat;
        }

        /// <summary>
        /// Contrôle de cohérence avant action ajout coffre.
        /// </summary>
        /// <param name="coffreBaseExiste">Coffre existe ?</param>
        /// <param name="coffre">Coffre a enregistrer.</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult CtrlCoherenceAjouterCoffre(Boolean coffreBaseExiste, Coffre coffre)
        {
            var resultat = new BusinessResult();
            // Unlike the register, the existence error here uses DonneeIncorrecte and returns at
            // once.
            if (coffreBaseExiste)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.EntiteExiste");
                return resultat;
            }
            resultat = CaisseBaseRules.CtrlCoherenceCaisseBase(coffre);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            // A new safe may not have the contribution, expense or withdrawal entry flags set;
            // this is only checked on add.
            if ((coffre.DoitSaisirApport) || (coffre.DoitSaisirDepense) ||
                (coffre.DoitSaisirSortie))
            {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                        "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.ErreurCoffreDepenseApportSortie");
            }
            return resultat;
        }


        /// <summary>
        /// Contrôle l'existance du coffre a modifier.
        /// </summary>
        /// <param name="caisseBaseExiste">Coffre existe.</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult ControleExistanceCoffreModif(bool caisseBaseExiste)
        {
            var resultat = new BusinessResult();

            if (!caisseBaseExiste)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.EntiteManquante");
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle l'id CoffreEditee et coffre sélectionné.
        /// </summary>
        /// <param name="coffre">Coffre editée.</param>
        /// <param name="coffreId">Id du coffre sélectionné.</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult ControleCoherenceId(Coffre coffre, System.Guid coffreId)
        {
            var resultat = new BusinessResult();

            if (!Lanlavik.GuidHelper.IsEqual(coffre.CoffreId, coffreId))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.CoherenceId" );
            }

            return resultat;
        }
        #endregion
        #region Implementation ICoffreRules

        /// <summary>
        /// Contrôle la suppression d'un coffre (Relevés associés à contrôler).
        /// </summary>
        /// <param name="listeReleve">Liste relevé caisse associés</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult ControlerReleveCaisseAssocie(IEnumerable<ReleveCaisse> listeReleve)
        {
            var resultat = new BusinessResult();

            // Any statement linked to the safe blocks deletion; a null or empty list allows it.
            if (!listeReleve.IsNullOrEmpty())
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.SuppressionCoffreImpossible");
            }

            return resultat;
        }
        /// <summary>
        /// Retourne vrai si le coffre est supprimable.
        /// </summary>
        /// <param name="listeReleveCaisse">Relevés déjà présent sur ce coffre</param>
        /// <returns>Vrai si le coffre est supprimable.</returns>
        public bool EstCoffreSupprimable(IEnumerable<ReleveCaisse> listeReleveCaisse)
        {
            // Returns the answer instead of setting a property on the entity, unlike
            // EstCaisseSupprimable.
            var resultat = ControlerReleveCaisseAssocie(listeReleveCaisse);
            return resultat.IsSuccess;
        }
        /// <summary>
        /// Vérifie le mode de règlement par défaut d'une caisse.
        /// </summary>
        /// <param name="estModeReglementCaisseEspeceDefautActif">Vrai si le mode de règlement par défaut espèce est actif.</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult CtrlModeReglementCaisse(bool estModeReglementCaisseEspeceDefautActif)
        {
            var resultat = new BusinessResult();
            
            // Fails when the default cash payment method is not active, and reuses the safe's
            // contribution/expense/withdrawal message key.
            if (!estModeReglementCaisseEspeceDefautActif)
            {
                resultat.AddError(COBusinessErrorKinds.UniciteCode, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.ErreurCoffreDepenseApportSortie");
            }

            return resultat;
        }
        #endregion
    }
}
