using System;
using System.Collections.Generic;

using Lanlavik.Data;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Validation, deletion and duplication rules for a cash register; each check returns a
    /// BusinessResult, and callers read IsSuccess rather than catching exceptions.
    /// </summary>
    public class CaisseRules : ICaisseRules
    {
        #region Implementation ICaisseRules

        /// <summary>
        /// Contrôle de cohérence avant action enregistrement caisse.
        /// </summary>
        /// <param name="caisse">Caisse a insérer.</param>
        /// <param name="caisseId">Identifiant de la caisse.</param>
        /// <param name="enregistrerCaisse">Caisse en base.</param>
        /// <returns>Résultat d'exécution du contrôle.</returns>
        public BusinessResult CtrlCoherenceEnregistrerCaisse(Caisse caisse, Guid caisseId, Caisse enregistrerCaisse)
        {
            // Order matters: existence comes first so that a missing stored register is reported
            // before the id comparison, and the shared CaisseBase rules run last.
            var resultat = ControleExistanceCaisseModif(enregistrerCaisse != null);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            // The edited register must carry the same id as the selected one, so an edit cannot be
            // saved over another register.
            resultat = ControleCoherenceId(caisse, caisseId);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            resultat = CaisseBaseRules.CtrlCoherenceCaisseBase(caisse);
            return resultat;
        }
        /// <summary>
        /// Contrôle de cohérence avant action ajout caisse.
        /// </summary>
        /// <param name="ajouterCaisse">Caisse existe ?</param>
        /// <param name="caisse">Caisse a enregistrer.</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult CtrlCoherenceAjouterCaisse(Boolean ajouterCaisse, Caisse caisse)
        {
            // A true flag means the register already exists and blocks the add with a uniqueness
            // error before any field is checked.
            var resultat = ControleExistanceCaisseAjout(ajouterCaisse);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            resultat = CaisseBaseRules.CtrlCoherenceCaisseBase(caisse);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            // A new register may not have the contribution, expense or withdrawal entry flags set;
            // this is only checked on add, not on save.
            if ((caisse.DoitSaisirApport) || (caisse.DoitSaisirDepense) ||
                (caisse.DoitSaisirSortie))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.ErreurCaisseDepenseApportSortie");
            }
            return resultat;
        }

        /// <summary>
        /// Contrôle l'existance de la caisse a modifier.
        /// </summary>
        /// <param name="caisseBaseExiste">Caisse existe.</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult ControleExistanceCaisseModif(bool caisseBaseExiste)
        {
            var resultat = new BusinessResult();

            if (!caisseBaseExiste)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.EntiteManquante");
            }

            return resultat;
        }
        /// <summary>
        /// Contrôle l'id caisseEditee et caisse sélectionnée.
        /// </summary>
        /// <param name="caisse">Caisse editée.</param>
        /// <param name="caisseId">Id de la caisse sélectionnée.</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult ControleCoherenceId(Caisse caisse, System.Guid caisseId)
        {
            var resultat = new BusinessResult();

            if (!Lanlavik.GuidHelper.IsEqual(caisse.CaisseId, caisseId))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.CoherenceId" );
            }

            return resultat;
        }
        /// <summary>
        /// Contrôle l'existance de la caisseBase à créer.
        /// </summary>
        /// <param name="caisseBaseExiste">Caisse Existe</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult ControleExistanceCaisseAjout(bool caisseBaseExiste)
        {
            var resultat = new BusinessResult();

            if (caisseBaseExiste)
            {
                resultat.AddError(COBusinessErrorKinds.UniciteCode, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.EntiteExiste");
            }

            return resultat;
        }
        #endregion
        #region Implementation ICaisseRules

        /// <summary>
        /// Contrôle la suppression d'une caisse (Relevés associés à contrôler).
        /// </summary>
        /// <param name="listeReleve">Liste relevé caisse associés</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult ControlerReleveCaisseAssocie(IEnumerable<ReleveCaisse> listeReleve)
        {
            var resultat = new BusinessResult();

            // Any statement linked to the register blocks deletion; a null or empty list allows
            // it.
            if (!listeReleve.IsNullOrEmpty())
            {
                resultat.AddError(COBusinessErrorKinds.UniciteCode, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.SuppressionCaisseImpossible");
            }

            return resultat;

        }
        /// <summary>
        /// Writes the result onto the entity instead of returning it; EstSupprimable is true only
        /// when no statement exists.
        /// </summary>
        public void EstCaisseSupprimable(IEnumerable<ReleveCaisse> listeReleveCaisse,Caisse caisse)
        {
            var resultat = ControlerReleveCaisseAssocie(listeReleveCaisse);
            caisse.EstSupprimable = resultat.IsSuccess;
        }
        /// <summary>
        /// Vérifie le mode de règlement par défaut d'une caisse.
        /// </summary>
        /// <param name="estModeReglementCaisseEspeceDefautActif">Vrai si le mode de règlement par défaut espèce est actif.</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult CtrlModeReglementCaisse(bool estModeReglementCaisseEspeceDefautActif)
        {
            var resultat = new BusinessResult();
            
            // Fails when the default cash payment method is not active, and reuses the
            // contribution/expense/withdrawal message key.
            if (!estModeReglementCaisseEspeceDefautActif)
            {
                resultat.AddError(COBusinessErrorKinds.UniciteCode, "Collaboratif.SaisieCaisse.Parametrages.CaisseCoffre.ErreurCaisseDepenseApportSortie");
            }

            return resultat;
        }
        /// <summary>
        /// Duplique les informations d'après une caisse source
        /// </summary>
        /// <param name="caisseSource">Caisse source</param>
        /// <param name="caisseCibleId">Identifiant de la caisse cible</param>
        /// <param name="dossierCibleId">Identifiant du dossier cible</param>
        /// <param name="domaineCible">Domaine cible</param>
        /// <param name="compteId">Identifiant du compte cible</param>
        /// <param name="journalId">Identifiant du journal cible</param>
        public Caisse DupliquerCaisse(CaisseBase caisseSource, Guid caisseCibleId, Guid dossierCibleId, Int32 domaineCible, Guid compteId, Guid journalId)
        {
            // Builds a new register in the target file: ids, account and journal come from the
            // target, everything else is copied from the source.
            var caisse = new Caisse();
            caisse.DomaineId = domaineCible;
            caisse.DossierId = dossierCibleId;
            caisse.CaisseId = caisseCibleId;
            // The associated safe is cleared, since the source safe id would not point to a safe
            // in the target file.
            caisse.CoffreAssocieId = null;
            caisse.CptTransitoireId = compteId;
            caisse.JnlAssocieId = journalId;
            caisse.DoitSaisirApport = caisseSource.DoitSaisirApport;
            caisse.DoitSaisirDepense = caisseSource.DoitSaisirDepense;
            caisse.DoitSaisirSortie = caisseSource.DoitSaisirSortie;
            caisse.Libelle = caisseSource.Libelle;
            caisse.Ordre = caisseSource.Ordre;
            caisse.EstActif= caisseSource.EstActif;
            // EstSupprimable is copied as is; it is not recomputed against statements in the
            // target file.
            caisse.EstSupprimable = caisseSource.EstSupprimable;
            caisse.EstOuvertLundi= caisseSource.EstOuvertLundi;
            caisse.EstOuvertMardi = caisseSource.EstOuvertMardi;
            caisse.EstOuvertMercredi = caisseSource.EstOuvertMercredi;
            caisse.EstOuvertJeudi = caisseSource.EstOuvertJeudi;
            caisse.EstOuvertVendredi = caisseSource.EstOuvertVendredi;
            caisse.EstOuvertSamedi= caisseSource.EstOuvertSamedi;
            caisse.EstOuvertDimanche = caisseSource.EstOuvertDimanche;
            return caisse;
        }
        #endregion
    }
}
