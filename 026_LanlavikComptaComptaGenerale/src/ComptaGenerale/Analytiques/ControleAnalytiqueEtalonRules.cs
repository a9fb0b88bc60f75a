using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Rules de control de l'étalon analytique
    /// </summary>
    public static class ControleAnalytiqueEtalonRules
    {
        /// <summary>
        /// Controle les quantités et ratios de l'étalon analytique
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="lignesAffectation">Les lignes d'affectation de la répartition analytique à controler</param>
        /// <param name="quantite1">La quantité 1 à controler ou null si non saisie</param>
        /// <param name="quantite2">La quantité 2 à controler ou null si non saisie</param>
        /// <param name="montant">Le montant HT à controler ou null si non saisie</param>
        /// <returns>L'objet avec le résultat du controle</returns>
        public static BusinessResult Controler(IFournisseurDonneesControleAnalytiqueEtalon fournisseur,
            Guid dossierId,
            Guid compteId,
            Guid exerciceId,
            ILigneAffectationAnalytique[] lignesAffectation,
            decimal? quantite1,
            decimal? quantite2,
            decimal? montant)
        {
            BusinessResult br = new BusinessResult();

            // The whole control depends on a per-dossier switch. When it is off, a successful
            // empty result is returned.
            BusinessResult<bool> brControleDoitEtreLance = DoitControleEtreLance(fournisseur, dossierId);
            br.Merge(brControleDoitEtreLance);

            if (br.IsSuccess && brControleDoitEtreLance.Value)
            {
                // Lines are checked one after another, and the first blocking error returns at
                // once. Warnings add up and the loop goes on.
                foreach (ILigneAffectationAnalytique ligneAffAnalytique in lignesAffectation)
                {

                    #region Controle QTE liées à Activite
                    BusinessResult<LigneCtrlCptAnaActi> brLigneControleActivite = ObtenirLigneParametrage(fournisseur, dossierId, compteId, exerciceId, ligneAffAnalytique.RadicalCodeActivite);
                    br.Merge(brLigneControleActivite);
                    if (!br.IsSuccess)
                    {
                        return br;
                    }
                    LigneCtrlCptAnaActi ligneControleActiviteAControler = brLigneControleActivite.Value;
                    // Activities without a matching parameter line are not restricted: no
                    // authorisation or ratio check applies to them.
                    if (ligneControleActiviteAControler != null)
                    {
                        br.Merge(ControlerAutorisationActivite(fournisseur, dossierId, compteId, exerciceId, ligneAffAnalytique, ligneControleActiviteAControler));
                        if (!br.IsSuccess)
                        {
                            return br;
                        }

                        /*********
                         * On contrôle le ratio Qte2/qte1
                         *********/
                        br.Merge(InterneControlerRatioQuantite2Quantite1(fournisseur, dossierId, compteId, exerciceId, ligneAffAnalytique, quantite1, quantite2, ligneControleActiviteAControler));
                        if (!br.IsSuccess)
                        {
                            return br;
                        }
                        /******
                         * Fin du controle du ratio QTe2/qte1
                         ******/

                        /*********
                         * On contrôle le ratio montant HT/quantite 1  *
                         *********/
                        br.Merge(InterneControlerRatioMontantHTQuantite(fournisseur, dossierId, compteId, exerciceId, ligneAffAnalytique, montant, quantite1, 1, ligneControleActiviteAControler));
                        if (!br.IsSuccess)
                        {
                            return br;
                        }
                        /******
                         * Fin du controle du ratio montant HT/quantite 1  *
                         ******/

                        /*********
                         * On contrôle le ratio montant HT/quantite2  *
                         *********/
                        br.Merge(InterneControlerRatioMontantHTQuantite(fournisseur, dossierId, compteId, exerciceId, ligneAffAnalytique, montant, quantite2, 2, ligneControleActiviteAControler));
                        if (!br.IsSuccess)
                        {
                            return br;
                        }
                        /******
                         * Fin du controle du ratio montant HT/quantite2  *
                         ******/

                    }
                    #endregion
                }

                /***********
                * Controle des quantites et autorisations
                ***********/
                br.Merge(ControlerAutorisationQuantite1(fournisseur, dossierId, compteId, exerciceId, lignesAffectation, quantite1));
                // Quantity 2 is checked only if quantity 1 raised no error, so at most one of
                // these errors is reported.
                if (br.IsSuccess)
                {
                    br.Merge(ControlerAutorisationQuantite2(fournisseur, dossierId, compteId, exerciceId, lignesAffectation, quantite2));
                }
                /***************
                * Fin du controle des quantites et autorisations
                ***********/
            }

            return br;
        }

        /// <summary>
        /// Controle l'autorisation des activités de répartition
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="lignesAffectation">Les lignes d'affectation de la répartition analytique à controler</param>
        /// <returns>L'objet avec le résultat du controle</returns>
        public static BusinessResult ControlerAutorisationListeActivite(IFournisseurDonneesControleAnalytiqueEtalon fournisseur,
            Guid dossierId,
            Guid compteId,
            Guid exerciceId,
            ILigneAffectationAnalytique[] lignesAffectation)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<bool> brControleDoitEtreLance = DoitControleEtreLance(fournisseur, dossierId);
            br.Merge(brControleDoitEtreLance);

            if (br.IsSuccess && brControleDoitEtreLance.Value)
            {
                foreach (ILigneAffectationAnalytique ligneAffAnalytique in lignesAffectation)
                {

                    #region Controle QTE liées à Activite
                   
                        // A null parameter line makes ControlerAutorisationActivite look up the
                        // setting itself for each line.
                        br.Merge(ControlerAutorisationActivite(fournisseur, dossierId, compteId, exerciceId, ligneAffAnalytique, null));
                        if (!br.IsSuccess)
                        {
                            return br;
                        }

                    #endregion
                }
            }

            return br;
        }

        /// <summary>
        /// Controle les autorisations de la QT1
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="quantite">la quantité à controler</param>
        /// <param name="lignesAffectation">Les lignes d'affectation de la répartition analytique à controler</param>
        /// <returns>L'objet avec le résultat du controle</returns>
        private static BusinessResult ControlerAutorisationQuantite1(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId, Guid compteId,
            Guid exerciceId, ILigneAffectationAnalytique[] lignesAffectation, decimal? quantite)
        {
            return InterneControlerAutorisationQuantite(fournisseur, dossierId, compteId, exerciceId, lignesAffectation, quantite, 1);
        }

        /// <summary>
        /// Controle les autorisations de la QT2
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="quantite">la quantité à controler</param>
        /// <param name="lignesAffectation">Les lignes d'affectation de la répartition analytique à controler</param>
        /// <returns>L'objet avec le résultat du controle</returns>
        private static BusinessResult ControlerAutorisationQuantite2(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId, Guid compteId,
            Guid exerciceId, ILigneAffectationAnalytique[] lignesAffectation, decimal? quantite)
        {
            return InterneControlerAutorisationQuantite(fournisseur, dossierId, compteId, exerciceId, lignesAffectation, quantite, 2);
        }

        /// <summary>
        /// Controle l'autorisation de l'activité dans la table de paramétage de l'étalon 
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="ligneAffectationAControler">La ligne d'affectation à controler</param>
        /// <param name="controleEtalon">Le controle de l'étalon d'affectation</param>
        /// <returns>L'objet avec le résultat du controle</returns>
        private static BusinessResult ControlerAutorisationActivite(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId, Guid compteId,
            Guid exerciceId, ILigneAffectationAnalytique ligneAffectationAControler, LigneCtrlCptAnaActi controleEtalon)
        {
            BusinessResult br = new BusinessResult();

            // Pro-rata lines and masked codes are never controlled. Every per-line check skips
            // them the same way.
            if (RepartitionAnalytiqueRules.EstLigneAuProrata(ligneAffectationAControler) ||
                CodeActiviteRules.EstCodeMasque(ligneAffectationAControler.RadicalCodeActivite))
            {
                return br;
            }

            LigneCtrlCptAnaActi ligneControleActiviteAControler = controleEtalon;

            // Callers that already hold the parameter line pass it to save a second lookup. Null
            // means fetch it here.
            if (ligneControleActiviteAControler == null)
            {
                BusinessResult<LigneCtrlCptAnaActi> brLigneControleActivite = ObtenirLigneParametrage(fournisseur, dossierId, compteId, exerciceId, ligneAffectationAControler.RadicalCodeActivite);
                br.Merge(brLigneControleActivite);
                if (brLigneControleActivite.IsSuccess)
                {
                    ligneControleActiviteAControler = brLigneControleActivite.Value;
                } 
            }

            // An activity is refused only when a parameter line exists and EstAutorisee is false.
            // No parameter line means allowed.
            if (br.IsSuccess && ligneControleActiviteAControler != null && !ligneControleActiviteAControler.EstAutorisee)
            {
                BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
                br.Merge(brNumCompte);
                if (br.IsSuccess)
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurActiviteInterdite",
                        CodeActiviteRules.AssemblerCodeActivite(ligneAffectationAControler.RadicalCodeActivite), brNumCompte.Value);
                }
            }

            return br;
        }

        /// <summary>
        /// Controle les quantités/autorisations à zéro de l'étalon analytique
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="lignesAffectation">Les lignes d'affectation de la répartition analytique à controler</param>
        /// <param name="quantite">La quantité à controler ou null si non saisie</param>
        /// <param name="numeroQuantite">Le numero de la qte à controler à savoir 1 ou 2</param>
        /// <returns>L'objet avec le résultat du controle</returns>
        private static BusinessResult InterneControlerAutorisationQuantite(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId,
            Guid compteId,  Guid exerciceId, ILigneAffectationAnalytique[] lignesAffectation, decimal? quantite, int numeroQuantite)
        {
            BusinessResult br = new BusinessResult();

            // Only quantity numbers 1 and 2 are known. Any other value returns an empty successful
            // result with no check.
            if ((numeroQuantite < 1) || (numeroQuantite > 2))
            {
                return br;
            }

            List<ILigneAffectationAnalytique> listeAffAvecQte = new List<ILigneAffectationAnalytique>();
            BusinessResult<LigneCtrlCptAnaActi> brParametrageCompte = null;
            SaisieObligatoireQte saisieObligatoireQT = SaisieObligatoireQte.Interdite;
            int nbControle = 0;
            int nbLignesControlables = 0;

            // The account number is read once, before the loop, because both error messages below
            // use it.
            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);

            if (br.IsSuccess)
            {

                foreach (ILigneAffectationAnalytique ligneAffAnalytique in lignesAffectation)
                {
                    if (!RepartitionAnalytiqueRules.EstLigneAuProrata(ligneAffAnalytique) &&
                        !CodeActiviteRules.EstCodeMasque(ligneAffAnalytique.RadicalCodeActivite))
                    {
                        // Only lines that are neither pro-rata nor masked count toward the total
                        // compared after the loop.
                        nbLignesControlables++;
                        brParametrageCompte = ObtenirLigneParametrage(fournisseur, dossierId, compteId, exerciceId, ligneAffAnalytique.RadicalCodeActivite);
                        br.Merge(brParametrageCompte);
                        if (br.IsSuccess && brParametrageCompte.Value != null)
                        {
                            if (numeroQuantite == 1)
                            {
                                saisieObligatoireQT = brParametrageCompte.Value.SaisieObligatoireQte1;
                            }
                            else
                            {
                                saisieObligatoireQT = brParametrageCompte.Value.SaisieObligatoireQte2;
                            }
                            switch (saisieObligatoireQT)
                            {
                                case SaisieObligatoireQte.Autorisee:

                                    break;
                                case SaisieObligatoireQte.Obligatoire:
                                    // A required quantity counts as missing when it is null or
                                    // zero. The first line that needs it stops the check.
                                    if (!quantite.HasValue || quantite.Value == 0)
                                    {
                                        br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurQuantiteObligatoire",
                                            numeroQuantite, brNumCompte.Value, CodeActiviteRules.AssemblerCodeActivite(ligneAffAnalytique.RadicalCodeActivite));
                                        return br;
                                    }
                                    break;
                                // Under the Interdite setting, a quantity that was entered counts
                                // as a hit. The error comes only if every controllable line is
                                // Interdite with a quantity.
                                case SaisieObligatoireQte.Interdite:
                                    if (quantite.HasValue && quantite.Value != 0)
                                    {
                                        nbControle++;
                                        listeAffAvecQte.Add(ligneAffAnalytique);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // A controllable line with no parameter line, or a failed lookup, ends
                            // the check at once. The lines after it are not checked and the error
                            // below is not raised.
                            return br;
                        }
                    }
                }
            }

            // nbControle != 0 stops this error when there are no controllable lines. Example: 3
            // controllable lines all Interdite with quantity 5 gives 3 == 3, so the error is
            // raised; if one line is Autorisee it gives 2 != 3, and there is no error.
            if (nbControle != 0 && nbControle == nbLignesControlables)
            {
                //Si les quantites sont saisies sur toutes les lignes alors que l'étalon precise que DEPENSE doit etre zero ou null
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurQuantiteInterdite",
                    numeroQuantite, brNumCompte.Value, ObtenirConcatenationActivites(listeAffAvecQte.ToArray()));
            }

            return br;
        }

        /// <summary>
        /// Controle le ratio qte2/qte1
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="ligneAffectation">La ligne d'affectation de la répartition analytique à controler</param>
        /// <param name="quantite1">La quantité 1 à controler ou null si non saisie</param>
        /// <param name="quantite2">La quantité 2 à controler ou null si non saisie</param>
        /// <param name="controleEtalon">Le controle de l'étalon analytique</param>
        /// <returns>L'objet avec le résultat du controle</returns>
        private static BusinessResult InterneControlerRatioQuantite2Quantite1(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId, Guid compteId,
            Guid exerciceId, ILigneAffectationAnalytique ligneAffectation, decimal? quantite1, decimal? quantite2, LigneCtrlCptAnaActi controleEtalon)
        {
            BusinessResult br = new BusinessResult();

            if (RepartitionAnalytiqueRules.EstLigneAuProrata(ligneAffectation) || 
                CodeActiviteRules.EstCodeMasque(ligneAffectation.RadicalCodeActivite))
            {
                return br;
            }

            LigneCtrlCptAnaActi ligneControleActiviteAControler = controleEtalon;

            if (ligneControleActiviteAControler == null)
            {
                BusinessResult<LigneCtrlCptAnaActi> brLigneControleActivite = ObtenirLigneParametrage(fournisseur, dossierId, compteId, exerciceId, ligneAffectation.RadicalCodeActivite);
                br.Merge(brLigneControleActivite);
                if (brLigneControleActivite.IsSuccess)
                {
                    ligneControleActiviteAControler = brLigneControleActivite.Value;
                }
            }

            if (br.IsSuccess && ligneControleActiviteAControler != null)
            {
                decimal qte1 = 0;
                decimal qte2 = 0;
                if (quantite1.HasValue)
                {
                    qte1 = quantite1.Value;
                }

                if (quantite2.HasValue)
                {
                    qte2 = quantite2.Value;
                }

                // A missing quantity 1 counts as zero. Dividing would fail, so a configured ratio
                // reports a dedicated "division by zero" breach instead.
                if (qte1 == 0)
                {
                    if (ligneControleActiviteAControler.RatioMiniQte1Qte2.HasValue || ligneControleActiviteAControler.RatioMaxiQte1Qte2.HasValue)
                    {
                        br.Merge(RemonterControleKORatioQt2Qt1AvecQt1Nulle(fournisseur, dossierId, compteId, exerciceId,
                            ligneControleActiviteAControler.EstBloquantQte1Qte2, ligneAffectation.RadicalCodeActivite));
                    }
                }
                else
                {
                    // Example: qte1 = 4 and qte2 = 10 give a ratio of 2.5. With bounds 2 to 3 this
                    // passes; with a maximum of 2 it is reported.
                    decimal ratio = qte2 / qte1;
                    // Both bounds set gives a single "out of range" message. Only one bound set
                    // gives a message naming just that bound. The bounds themselves are included.
                    if (ligneControleActiviteAControler.RatioMiniQte1Qte2.HasValue && ligneControleActiviteAControler.RatioMaxiQte1Qte2.HasValue)
                    {
                        if (ratio < ligneControleActiviteAControler.RatioMiniQte1Qte2.Value ||
                            ratio > ligneControleActiviteAControler.RatioMaxiQte1Qte2.Value)
                        {
                            br.Merge(RemonterControleKORatioQt2Qt1AvecRatioHorsBorne(fournisseur, dossierId, compteId, exerciceId,
                                ligneControleActiviteAControler, ligneAffectation.RadicalCodeActivite));
                        }
                    }
                    else if (ligneControleActiviteAControler.RatioMiniQte1Qte2.HasValue)
                    {
                        if (ratio < ligneControleActiviteAControler.RatioMiniQte1Qte2.Value)
                        {
                            br.Merge(RemonterControleKORatioQt2Qt1AvecRatioMinHorsBorne(fournisseur, dossierId, compteId, exerciceId,
                                ligneControleActiviteAControler, ligneAffectation.RadicalCodeActivite));
                        }
                    }
                    else if (ligneControleActiviteAControler.RatioMaxiQte1Qte2.HasValue)
                    {
                        if (ratio > ligneControleActiviteAControler.RatioMaxiQte1Qte2.Value)
                        {
                            br.Merge(RemonterControleKORatioQt2Qt1AvecRatioMaxHorsBorne(fournisseur, dossierId, compteId, exerciceId,
                                ligneControleActiviteAControler, ligneAffectation.RadicalCodeActivite));
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Controle le ratio montant HT/quantite
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="ligneAffectation">La ligne d'affectation de la répartition analytique à controler</param>
        /// <param name="montant">Le montant HT à controler ou null si non saisie</param>
        /// <param name="quantite">La quantite ou null si non saisie</param>
        /// <param name="numeroQuantite">le numero de controle à appliquer à la quantité 1 ou 2</param>
        /// <param name="controleEtalon">Le controle de l'étalon analytique</param>
        /// <returns>L'objet avec le résultat du controle</returns>
        private static BusinessResult InterneControlerRatioMontantHTQuantite(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId,
            Guid compteId, Guid exerciceId, ILigneAffectationAnalytique ligneAffectation, decimal? montant, decimal? quantite, int numeroQuantite, LigneCtrlCptAnaActi controleEtalon)
        {
            BusinessResult br = new BusinessResult();

            if ( numeroQuantite < 1 ||  numeroQuantite > 2) { return br; }

            if (RepartitionAnalytiqueRules.EstLigneAuProrata(ligneAffectation) ||
                CodeActiviteRules.EstCodeMasque(ligneAffectation.RadicalCodeActivite))
            {
                return br;
            }

            LigneCtrlCptAnaActi ligneControleActiviteAControler = controleEtalon;
            
            if (ligneControleActiviteAControler == null)
            {
                BusinessResult<LigneCtrlCptAnaActi> brLigneControleActivite = ObtenirLigneParametrage(fournisseur, dossierId, compteId, exerciceId, ligneAffectation.RadicalCodeActivite);
                br.Merge(brLigneControleActivite);
                if (brLigneControleActivite.IsSuccess)
                {
                    ligneControleActiviteAControler = brLigneControleActivite.Value;
                } 
            }

            if (br.IsSuccess && ligneControleActiviteAControler != null)
            {
                decimal quantiteControle = 0;
                decimal montantHTControle = 0;
                if (quantite.HasValue)
                {
                    quantiteControle = quantite.Value;
                }

                if (montant.HasValue)
                {
                    montantHTControle = montant.Value;
                }
                decimal? ratioMiniQteHt = null;
                decimal? ratioMaxiQteHt = null;
                bool estControleBloquant = false;
                if (numeroQuantite == 1)
                {
                    ratioMiniQteHt = ligneControleActiviteAControler.RatioMiniHTQte1;
                    ratioMaxiQteHt = ligneControleActiviteAControler.RatioMaxiHTQte1;
                    estControleBloquant = ligneControleActiviteAControler.EstBloquantHTQte1;
                }
                else
                {
                    ratioMiniQteHt = ligneControleActiviteAControler.RatioMiniHTQte2;
                    ratioMaxiQteHt = ligneControleActiviteAControler.RatioMaxiHTQte2;
                    estControleBloquant = ligneControleActiviteAControler.EstBloquantHTQte2;
                }

                // A missing quantity counts as zero, so a configured HT ratio with no quantity is
                // reported using the blocking flag of that quantity.
                if (quantiteControle == 0)
                {
                    if (ratioMiniQteHt.HasValue || ratioMaxiQteHt.HasValue)
                    {
                        br.Merge(RemonterControleKORatioHTQtAvecQtNulle(fournisseur, dossierId, compteId, exerciceId, numeroQuantite, estControleBloquant, ligneAffectation.RadicalCodeActivite));
                    }
                }
                else
                {
                    // A missing amount counts as 0, which gives a ratio of 0 and can break only a
                    // minimum bound. Example: 120 HT for quantity 4 gives 30.
                    decimal ratioHTQt = montantHTControle / quantiteControle;
                    if (ratioMiniQteHt.HasValue && ratioMaxiQteHt.HasValue)
                    {
                        if (ratioHTQt < ratioMiniQteHt.Value || ratioHTQt > ratioMaxiQteHt.Value)
                        {
                            br.Merge(RemonterControleKORatioHTQtAvecRatioHorsBorne(fournisseur,dossierId, compteId, exerciceId, numeroQuantite, estControleBloquant, 
                                ratioMiniQteHt.Value, ratioMaxiQteHt.Value, ligneAffectation.RadicalCodeActivite));
                        }
                    }
                    else if (ratioMiniQteHt.HasValue)
                    {
                        if (ratioHTQt < ratioMiniQteHt.Value)
                        {
                            br.Merge(RemonterControleKORatioHTQtAvecRatioMinHorsBorne(fournisseur,dossierId, compteId, exerciceId, numeroQuantite, estControleBloquant,
                                ratioMiniQteHt.Value, ligneAffectation.RadicalCodeActivite));
                        }
                    }
                    else if (ratioMaxiQteHt.HasValue)
                    {
                        if (ratioHTQt > ratioMaxiQteHt.Value)
                        {
                            br.Merge(RemonterControleKORatioHTQtAvecRatioMaxHorsBorne(fournisseur,dossierId, compteId, exerciceId, numeroQuantite, estControleBloquant,
                                ratioMaxiQteHt.Value, ligneAffectation.RadicalCodeActivite));
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Obtient la ligne de parametrage du compte liée à une activité
        /// </summary>
        /// <param name="fournisseur">La fourniture de donnée contenant les accesseurs</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte à controler à sa lors d'une validation dans le temporaire de la saisie des écritures
        /// ou null si controle effectué sur les ecritures déjà enregistrées</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>L'objet avec le résultat de l'opération avec la ligne de parametrage associée ou null si non trouvée(pas d'erreur dans ce cas)</returns>
        private static BusinessResult<LigneCtrlCptAnaActi> ObtenirLigneParametrage(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId, Guid compteId, Guid exerciceId,
                CodeActivite activiteAControler)
        {
            BusinessResult<LigneCtrlCptAnaActi> br = new BusinessResult<LigneCtrlCptAnaActi>();
            // A masked activity code is never looked up, so it gets no parameter line and no
            // control.
            if (!CodeActiviteRules.EstCodeMasque(activiteAControler))
            {
                BusinessResult<List<LigneCtrlCptAnaActi>> brListeParametrageCompte = fournisseur.ObtenirParametrageCompte(dossierId, compteId, exerciceId);
                br.Merge(brListeParametrageCompte);
                // An account with no parameter lines gives a successful result with a null value.
                // Callers treat that as "no control", not as an error.
                if (br.IsSuccess && !brListeParametrageCompte.Value.IsNullOrEmpty())
                {
                    // Le compte est paramétré, on le recherche si l'activité exacte est paramétrée
                    br.Value = ObtenirLigneControleCorrespondantActiviteExacte(brListeParametrageCompte.Value, activiteAControler);

                    //Sinon on continue les recherches à partir du radical
                    if (br.Value == null)
                    {
                        br.Value = ObtenirLigneControleCorrespondantARadicalActiviteLePlusProche(brListeParametrageCompte.Value,
                            activiteAControler);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Retourne true si le controle doit être lancé
        /// </summary>
        /// <param name="fournisseur">L'objet d'accès aux données </param>
        /// <param name="dossierId">Le dossier</param>
        /// <returns> resultat du controle (true/false) si pas d'erreur </returns>
        private static BusinessResult<bool> DoitControleEtreLance(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            // The default is false, so any failure of the provider leaves the control switched
            // off. The error is still merged for the caller.
            br.Value = false;
            BusinessResult<bool> brEtatControle = fournisseur.ObtenirEtatActivationControle(dossierId);
            br.Merge(brEtatControle);
            if (br.IsSuccess && brEtatControle.Value)
            {
                br.Value = true;
            }

            return br;
        }

        /// <summary>
        /// Ajoute une valeur correspondant à une non conformité de la SEM, soit une erreur soit un warning
        /// </summary>
        /// <param name="brACompleter">le résultat métier</param>
        /// <param name="estControleBloquant">true si le controle est bloquant, false sinon</param>
        /// <param name="errorKind">le type d'erreur/warning</param>
        /// <param name="messageId">le code du message</param>
        /// <param name="messageArgs">les éventuels paramètres du message</param>
        static private void AjouterViolation(BusinessResult brACompleter, bool estControleBloquant, int errorKind, string messageId, params object[] messageArgs)
        {
            // The parameter's blocking flag decides whether a breach becomes an error, which stops
            // the caller's loop, or a warning, which lets checking go on.
            if (estControleBloquant)
            {
                brACompleter.AddError(errorKind, messageId, messageArgs);
            }
            else
            {
                brACompleter.AddWarning(errorKind, messageId, messageArgs);
            }
        }

        /// <summary>
        /// Construit un résultat métier en erreur, relative à la non verification du ratio
        /// quantité 2/quantité 1  lorsque celui-ci est paramétré dans l'étalon mais que la quantité 1 est à zéro
        /// </summary>
        /// <param name="fournisseur">le fournisseur des accesseurs en données</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le compte</param>
        /// <param name="exerciceId">l'exercice</param>
        /// <param name="estControleBloquant">le controle associé est-il bloquant</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>Le résultat métier correspondant</returns>
        private static BusinessResult RemonterControleKORatioQt2Qt1AvecQt1Nulle(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId, Guid compteId, Guid exerciceId, bool estControleBloquant, CodeActivite activiteAControler)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);
            // A null or empty account number adds no breach at all, not even a warning. Any lookup
            // error is still merged.
            if (brNumCompte.IsSuccess && !brNumCompte.Value.IsNullOrEmpty())
            {
                AjouterViolation(br, estControleBloquant,
                    COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurRatioQuantite2Quantite1Div0",
                    brNumCompte.Value, CodeActiviteRules.AssemblerCodeActivite(activiteAControler));
            }

            return br;
        }

        /// <summary>
        /// Construit un résultat métier en erreur, relative à la non vérification
        /// du ratio quantité 2/quantité 1  lorsque celui-ci fait partie d'intervalle théorique
        /// </summary>
        /// <param name="fournisseur">le fournisseur des accesseurs en données</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le compte</param>
        /// <param name="exerciceId">l'exercice</param>
        /// <param name="controle">Le controle associé au compte généra</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>Le résultat métier correspondant</returns>
        private static BusinessResult RemonterControleKORatioQt2Qt1AvecRatioHorsBorne(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId,
            Guid compteId, Guid exerciceId, LigneCtrlCptAnaActi controle, CodeActivite activiteAControler)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);
            if (brNumCompte.IsSuccess && !brNumCompte.Value.IsNullOrEmpty())
            {
                AjouterViolation(br, controle.EstBloquantQte1Qte2,
                    COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurRatioMinMaxQuantite2Quantite1",
                    controle.RatioMiniQte1Qte2, controle.RatioMaxiQte1Qte2.Value, brNumCompte.Value,
                    CodeActiviteRules.AssemblerCodeActivite(activiteAControler));
            }

            return br;
        }

        /// <summary>
        /// Construit un résultat métier en erreur, relative à la non vérification
        /// du ratio quantité 2/quantité 1 lorsque borne basse du ratio est atteinte 
        /// </summary>
        /// <param name="fournisseur">le fournisseur des accesseurs en données</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le compte</param>
        /// <param name="exerciceId">l'exercice</param>
        /// <param name="controle">Le controle associé au compte généra</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>Le résultat métier correspondant</returns>
        private static BusinessResult RemonterControleKORatioQt2Qt1AvecRatioMinHorsBorne(IFournisseurDonneesControleAnalytiqueEtalon fournisseur,
            Guid dossierId, Guid compteId, Guid exerciceId, LigneCtrlCptAnaActi controle, CodeActivite activiteAControler)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);
            if (brNumCompte.IsSuccess && !brNumCompte.Value.IsNullOrEmpty())
            {
                AjouterViolation(br, controle.EstBloquantQte1Qte2,
                    COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurRatioMinQuantite2Quantite1",
                    controle.RatioMiniQte1Qte2.Value, brNumCompte.Value, CodeActiviteRules.AssemblerCodeActivite(activiteAControler));
            }

            return br;
        }

        /// <summary>
        /// Construit un résultat métier en erreur, relative à la non vérification du ratio
        /// quantité 2/quantité 1 lorsque borne haute du ratio est atteinte 
        /// </summary>
        /// <param name="fournisseur">le fournisseur des accesseurs en données</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le compte</param>
        /// <param name="exerciceId">l'exercice</param>
        /// <param name="controle">Le controle associé au compte généra</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>Le résultat métier correspondant</returns>
        private static BusinessResult RemonterControleKORatioQt2Qt1AvecRatioMaxHorsBorne(IFournisseurDonneesControleAnalytiqueEtalon fournisseur,
            Guid dossierId, Guid compteId, Guid exerciceId, LigneCtrlCptAnaActi controle, CodeActivite activiteAControler)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);
            if (brNumCompte.IsSuccess && !brNumCompte.Value.IsNullOrEmpty())
            {
                AjouterViolation(br, controle.EstBloquantQte1Qte2,
                   COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurRatioMaxQuantite2Quantite1",
                    controle.RatioMaxiQte1Qte2.Value, brNumCompte.Value, CodeActiviteRules.AssemblerCodeActivite(activiteAControler));
            }

            return br;
        }

        /// <summary>
        /// Construit un résultat métier en erreur, relative à la non verification du ratio
        /// montant HT/quantité lorsque la quantité est à zéro mais que le ratio est paramétré dans l'étalon analytique
        /// </summary>
        /// <param name="fournisseur">le fournisseur des accesseurs en données</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le compte</param>
        /// <param name="exerciceId">l'exercice</param>
        /// <param name="numeroQuantite">le numero de controle à appliquer à la quantité 1 ou 2</param>
        /// <param name="estControleBloquant">le controle associé est-il bloquant</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>Le résultat métier correspondant</returns>
        private static BusinessResult RemonterControleKORatioHTQtAvecQtNulle(IFournisseurDonneesControleAnalytiqueEtalon fournisseur, Guid dossierId,
            Guid compteId, Guid exerciceId, int numeroQuantite, bool estControleBloquant, CodeActivite activiteAControler)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);
            if (brNumCompte.IsSuccess && !brNumCompte.Value.IsNullOrEmpty())
            {
                AjouterViolation(br, estControleBloquant,
                   COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurRatioHTQuantiteDiv0",
                   numeroQuantite, brNumCompte.Value, CodeActiviteRules.AssemblerCodeActivite(activiteAControler));
            }

            return br;
        }

        /// <summary>
        /// Construit un résultat métier en erreur, relative à la non vérification du ratio
        /// montant HT/quantité lorsque celui-ci fait partie de l'intervalle théorique
        /// </summary>
        /// <param name="fournisseur">le fournisseur des accesseurs en données</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le compte</param>
        /// <param name="exerciceId">l'exercice</param>
        /// <param name="numeroQuantite">le numero de controle à appliquer à la quantité 1 ou 2</param>
        /// <param name="estControleBloquant">le controle associé est-il bloquant</param>
        /// <param name="ratioTheoriqueMinimum">valeur du ratio théorique minimum</param>
        /// <param name="rationTheoriqueMaximum">valeur du ratio théorique maximum</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>Le résultat métier correspondant</returns>
        private static BusinessResult RemonterControleKORatioHTQtAvecRatioHorsBorne(IFournisseurDonneesControleAnalytiqueEtalon fournisseur,
            Guid dossierId, Guid compteId, Guid exerciceId, int numeroQuantite, bool estControleBloquant, decimal ratioTheoriqueMinimum,
            decimal rationTheoriqueMaximum, CodeActivite activiteAControler)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);
            if (brNumCompte.IsSuccess && !brNumCompte.Value.IsNullOrEmpty())
            {
                AjouterViolation(br, estControleBloquant,
                    COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurRatioMinMaxHTQuantite",
                    numeroQuantite, ratioTheoriqueMinimum, rationTheoriqueMaximum, brNumCompte.Value,
                    CodeActiviteRules.AssemblerCodeActivite(activiteAControler));
            }

            return br;
        }

        /// <summary>
        /// Construit un résultat métier en erreur, relative à la non verification du ratio
        /// montant HT/quantité lorsque la borne théorique basse est atteinte 
        /// </summary>
        /// <param name="fournisseur">le fournisseur des accesseurs en données</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le compte</param>
        /// <param name="exerciceId">l'exercice</param>
        /// <param name="numeroQuantite">le numero de controle à appliquer à la quantité 1 ou 2</param>
        /// <param name="estControleBloquant">le controle associé est-il bloquant</param>
        /// <param name="ratioTheoriqueMinimum">valeur du ratio théorique minimum</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>Le résultat métier correspondant</returns>
        private static BusinessResult RemonterControleKORatioHTQtAvecRatioMinHorsBorne(IFournisseurDonneesControleAnalytiqueEtalon fournisseur,
            Guid dossierId, Guid compteId, Guid exerciceId, int numeroQuantite, bool estControleBloquant, decimal ratioTheoriqueMinimum, CodeActivite activiteAControler)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);
            if (brNumCompte.IsSuccess && !brNumCompte.Value.IsNullOrEmpty())
            {
                AjouterViolation(br, estControleBloquant,
                    COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurRatioMinHtQuantite",
                    numeroQuantite, ratioTheoriqueMinimum, brNumCompte.Value, CodeActiviteRules.AssemblerCodeActivite(activiteAControler));
            }

            return br;
        }

        /// <summary>
        /// Construit un résultat métier en erreur, relative à la non verification du ratio
        /// montant HT/quantité lorsque la borne théorique haute est atteinte 
        /// </summary>
        /// <param name="fournisseur">le fournisseur des accesseurs en données</param>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le compte</param>
        /// <param name="exerciceId">l'exercice</param>
        /// <param name="numeroQuantite">le numero de controle à appliquer à la quantité 1 ou 2</param>
        /// <param name="estControleBloquant">le controle associé est-il bloquant</param>
        /// <param name="ratioTheoriqueMaximum">valeur du ratio théorique maximum</param>
        /// <param name="activiteAControler">l'activité à controler</param>
        /// <returns>Le résultat métier correspondant</returns>
        private static BusinessResult RemonterControleKORatioHTQtAvecRatioMaxHorsBorne(IFournisseurDonneesControleAnalytiqueEtalon fournisseur,
            Guid dossierId, Guid compteId, Guid exerciceId, int numeroQuantite, bool estControleBloquant, decimal ratioTheoriqueMaximum, CodeActivite activiteAControler)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brNumCompte = fournisseur.ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            br.Merge(brNumCompte);
            if (brNumCompte.IsSuccess && !brNumCompte.Value.IsNullOrEmpty())
            {
                AjouterViolation(br, estControleBloquant,
                    COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurRatioMaxHTQuantite",
                    numeroQuantite, ratioTheoriqueMaximum, brNumCompte.Value, CodeActiviteRules.AssemblerCodeActivite(activiteAControler));
            }

            return br;
        }

        /// <summary>
        /// Obtient la liste des activités (CodeActivite + découpe) sous forme d'un chaine à partir dela liste des lignes d'affectation
        /// </summary>
        /// <param name="listeAffectation">La liste des affectations analytiques</param>
        /// <returns>la chaine formatée</returns>
        private static string ObtenirConcatenationActivites(ILigneAffectationAnalytique[] listeAffectation)
        {
            string chaineConcatenee = null;
            // A single activity is returned on its own. Several are joined with " - ", for example
            // "A1 - B2".
            if (listeAffectation.HasOnlyOneElement())
            {
                chaineConcatenee = CodeActiviteRules.AssemblerCodeActivite(listeAffectation[0].RadicalCodeActivite);
            }
            else
            {
                foreach (ILigneAffectationAnalytique ligneAff in listeAffectation)
                {
                    // chaineConcatenee starts null, so the separator is skipped before the first
                    // element.
                    if (!chaineConcatenee.IsNullOrEmpty())
                    {
                        chaineConcatenee += " - ";
                    }
                    chaineConcatenee += CodeActiviteRules.AssemblerCodeActivite(ligneAff.RadicalCodeActivite);
                }
            }
            return chaineConcatenee;
        }

        /// <summary>
        /// Obtient la liste des paramétrages à même radical d'activité à partir d'une liste source de paramétrages
        /// </summary>
        /// <param name="listeLigneControleSource">Liste des parametrages</param>
        /// <param name="codeActivite">L'activité cible</param>
        /// <returns>La liste à même radical</returns>
        private static List<LigneCtrlCptAnaActi> ObtenirListeLigneRadicalActivite(List<LigneCtrlCptAnaActi> listeLigneControleSource, CodeActivite codeActivite)
        {
            List<LigneCtrlCptAnaActi> listeLigneRadicalTrouve = new List<LigneCtrlCptAnaActi>();
            // A target with a découpe compares découpes as radicals. A target without one accepts
            // only parameter lines with no découpe or a découpe of exactly "*".
            bool sensRadicalActiviteParcours = CodeActiviteRules.PossedeDecoupe(codeActivite);
            bool estRadicalCodeActivite;
            foreach (LigneCtrlCptAnaActi ligneControleCptAnaActi in listeLigneControleSource)
            {
                estRadicalCodeActivite = true;
                if (sensRadicalActiviteParcours)
                {
                    if (!EstRadicalActiviteOuDecoupe(ligneControleCptAnaActi.CodeActivite.Decoupe, codeActivite.Decoupe))
                    {
                        estRadicalCodeActivite = false;
                    }
                }
                else if (CodeActiviteRules.PossedeDecoupe(ligneControleCptAnaActi.CodeActivite) &&
                         !ligneControleCptAnaActi.CodeActivite.Decoupe.Equals("*", StringComparison.OrdinalIgnoreCase))
                {
                    estRadicalCodeActivite = false;
                }

                // The code part must always match as a radical, whatever the découpe test gave.
                if (estRadicalCodeActivite && !EstRadicalActiviteOuDecoupe(ligneControleCptAnaActi.CodeActivite.Code, codeActivite.Code))
                {
                    estRadicalCodeActivite = false;
                }

                if (estRadicalCodeActivite)
                {
                    listeLigneRadicalTrouve.Add(ligneControleCptAnaActi);
                }
            }
            return listeLigneRadicalTrouve;
        }

        /// <summary>
        /// Retourne true si l'élément d'activité à analyser est un radical de l'élement d'activité cible
        /// Exemple: 
        /// Radical = AB*, chaine cible = ABC => retourne true
        /// Radical = AC, chaine cible = ABC => retourne false
        /// Radical = AB, chaine cible = BAD => retourne false
        /// </summary>
        /// <param name="elementActiviteOuDecoupeAAnalyser">L'élément à analyser</param>
        /// <param name="elementActiviteOuDecoupeCible">L'élément cible / chaine de référence</param>
        /// <returns>si true, est radical, si false alors non</returns>
        private static bool EstRadicalActiviteOuDecoupe(string elementActiviteOuDecoupeAAnalyser, string elementActiviteOuDecoupeCible)
        {
            // An empty pattern matches any target, so a parameter line with no découpe is a
            // radical of every découpe.
            bool estUnRadical = true;
            if (elementActiviteOuDecoupeAAnalyser.IsNullOrEmpty())
            {
                return true;
            }

            // With an empty target, only an empty pattern or a bare "*" counts as a radical; any
            // other pattern needs characters that are not there.
            if (elementActiviteOuDecoupeCible.IsNullOrEmpty())
            {
                return (elementActiviteOuDecoupeAAnalyser.IsNullOrEmpty() ||
                        elementActiviteOuDecoupeAAnalyser.Equals("*", StringComparison.OrdinalIgnoreCase));
            }
            int longueurChaineAAnalyser = elementActiviteOuDecoupeAAnalyser.Length;
            int longueurChaineCible = elementActiviteOuDecoupeCible.Length;

            // Wildcards are allowed only at the end: one trailing "*", or a trailing run of "?".
            // "A*B" or "?AB" never match anything.
            if (ContientCaractereEtoileEnPositionIntermediaire(elementActiviteOuDecoupeAAnalyser) ||
                ContientCaracterePointInterrogationEnPositionIntermediaire(elementActiviteOuDecoupeAAnalyser))
            {
                return false;
            }

            // A pattern may be longer than its target by exactly one character, and only when that
            // character is the trailing "*". Example: "ABC*" against "ABC" passes this test,
            // "ABCD" against "ABC" fails.
            if (longueurChaineAAnalyser > longueurChaineCible)
            {
                if (longueurChaineAAnalyser - longueurChaineCible != 1 ||
                    elementActiviteOuDecoupeAAnalyser.LastIndexOf('*') == -1)
                {
                    return false;
                }
            }

            int positionCaractereSpecialEtoile = elementActiviteOuDecoupeAAnalyser.IndexOf('*');
            int positionCaractereSpecialPointInterrogation = elementActiviteOuDecoupeAAnalyser.IndexOf('?');
            // With no wildcard, the pattern has to be a case-insensitive prefix of the target.
            // Example: "AB" matches "ABC", "AC" does not.
            if (positionCaractereSpecialEtoile == -1 && positionCaractereSpecialPointInterrogation == -1)
            {
                if (!elementActiviteOuDecoupeAAnalyser.Equals(elementActiviteOuDecoupeCible.Substring(0, longueurChaineAAnalyser), StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            else
            {
                // A "?" stands for exactly one character, so a pattern with "?" must be as long as
                // its target. Example: "AB?" matches "ABC" but not "ABCD".
                if (positionCaractereSpecialPointInterrogation != -1 && elementActiviteOuDecoupeAAnalyser.Length != elementActiviteOuDecoupeCible.Length)
                {
                    return false;
                }

                // Each call compares the part before its wildcard with the target. A position of
                // -1 gives true, so a pattern holding only one wildcard kind is judged on that
                // kind alone.
                if (!EstRadicalHorsCaracteresSpeciaux(elementActiviteOuDecoupeAAnalyser, elementActiviteOuDecoupeCible, positionCaractereSpecialEtoile)
                    || !EstRadicalHorsCaracteresSpeciaux(elementActiviteOuDecoupeAAnalyser, elementActiviteOuDecoupeCible, positionCaractereSpecialPointInterrogation))
                {
                    return false;
                }
            }

            return estUnRadical;
        }

        /// <summary>
        /// Retourne true est la chaine de caractère à analyser contient le caractère étoile en position intermediaire (ni nul ni au dernier indice)
        /// Exemple: 
        /// Chaine "AB*" retourne false
        /// Chaine "AB" retourne false
        /// Chaine "AB*C" retourne true
        /// Chaine "*AB" retourne true
        /// </summary>
        /// <param name="chaineAAnalyser">la chaine à analyser</param>
        /// <returns>si true, la chaine contient le caractère étoile en position intermediaire, si false alors non</returns>
        private static bool ContientCaractereEtoileEnPositionIntermediaire(string chaineAAnalyser)
        {
            bool contientEtoileEnPositionIntermediaire = false;
            if (!chaineAAnalyser.IsNullOrEmpty())
            {
                int positionCaractereSpecialEtoile = chaineAAnalyser.IndexOf('*');
                // A "*" is flagged when its first occurrence is not the last character, so "*AB"
                // and "AB*C" are both flagged.
                if (positionCaractereSpecialEtoile != -1 && positionCaractereSpecialEtoile != chaineAAnalyser.Length - 1)
                {
                    contientEtoileEnPositionIntermediaire = true;
                }
            }
            return contientEtoileEnPositionIntermediaire;
        }

        /// <summary>
        /// Retourne true est la chaine de caractère à analyser contient le point d'interrogation en position intermediaire (ni nul ni au dernier indice)
        /// Exemple: 
        /// Chaine "AB" retourne false
        /// Chaine "AB?" retourne false
        /// Chaine "A?C" retourne true
        /// Chaine "?AB" retourne true
        /// Chaine "AB??" retourne false
        /// Chaine "A??C" retourne true
        /// </summary>
        /// <param name="chaineAAnalyser">la chaine à analyser</param>
        /// <returns>si true, la chaine contient le caractère point d'interrogation en position intermediaire, si false alors non</returns>
        private static bool ContientCaracterePointInterrogationEnPositionIntermediaire(string chaineAAnalyser)
        {
            bool contientPointInterrogationEnPositionIntermediaire = false;
            if (!chaineAAnalyser.IsNullOrEmpty())
            {
                int longueurChaineAAnalyser = chaineAAnalyser.Length;
                int positionCaractereSpecialPointInterrogation = chaineAAnalyser.IndexOf('?');
                if (positionCaractereSpecialPointInterrogation != -1 && positionCaractereSpecialPointInterrogation != longueurChaineAAnalyser - 1)
                {
                    // Any "?" that is not at the end is allowed only if every character from the
                    // first "?" to the end is also "?". Example: "AB??" passes, "A??C" is
                    // rejected.
                    string chaineEnSigneInterogation = new string('?', longueurChaineAAnalyser - positionCaractereSpecialPointInterrogation);
                    if (!chaineAAnalyser.Substring(positionCaractereSpecialPointInterrogation).Equals(chaineEnSigneInterogation, StringComparison.OrdinalIgnoreCase))
                    {
                        contientPointInterrogationEnPositionIntermediaire = true;
                    }
                }
            }
            return contientPointInterrogationEnPositionIntermediaire;
        }

        /// <summary>
        /// Retourne true si la chaine à analyser en  positions intermediaires est bien le radical de la chaine cible
        /// Exemple: 
        /// Chaine "AB*", cible "ABC", position du caractère spécial 2 retourne true
        /// Chaine "AB?", cible "ABC", position du caractère spécial 2 retourne true
        /// Chaine "AB*", cible "BCD", position du caractère spécial 2 retourne false
        /// Chaine "AB?", cible "BCD", position du caractère spécial 2 retourne false
        ///ATTENTION à l'appel car retour vrai est aussi généré par nullité des chaines cibles/caractère
        /// </summary>
        /// <param name="chaineAAnalyser">La chaine à analyser</param>
        /// <param name="chaineCible">la chaine cible</param>
        /// <param name="positionCaractereSpecial">La position du caractère spécial (étoile ou point d'interrogation)</param>
        /// <returns>si true est un radical ou pas de caractère spécial, si false alors non</returns>
        private static bool EstRadicalHorsCaracteresSpeciaux(string chaineAAnalyser, string chaineCible, int positionCaractereSpecial)
        {
            bool estUnRadical = true;
            // A position of -1 means this wildcard is absent. The method returns true then, so
            // callers can pass both positions without checking them first.
            if (positionCaractereSpecial != -1 && !chaineAAnalyser.IsNullOrEmpty())
            {
                // The prefix is taken up to the wildcard. Example: "AB*" at position 2 gives "AB",
                // which is then compared with the first two characters of the target.
                string chaineAComparer = chaineAAnalyser.Substring(0, positionCaractereSpecial);
                if (chaineCible.IsNullOrEmpty())
                {
                    estUnRadical = chaineAComparer.IsNullOrEmpty();
                }
                else if (!chaineAComparer.IsNullOrEmpty() && !chaineAComparer.Equals(chaineCible.Substring(0, chaineAComparer.Length), StringComparison.OrdinalIgnoreCase))
                {
                    estUnRadical = false;
                }
            }
            return estUnRadical;
        }

        /// <summary>
        /// Obtient la ligne de paramétrage qui possède les caractéristiques exactes
        /// passées dans l'activité à controler
        /// </summary>
        /// <param name="listeLigneControleCompte">liste des lignes de paramétrages du compte en cours</param>
        /// <param name="codeActivite">contient les caractéristiques de recherche de paramétrage comptableachages</param>
        /// <returns>la ligne de paramétrage des compteachages trouvée ou null si non trouvée</returns>
        private static LigneCtrlCptAnaActi ObtenirLigneControleCorrespondantActiviteExacte(List<LigneCtrlCptAnaActi> listeLigneControleCompte, CodeActivite codeActivite)
        {
            LigneCtrlCptAnaActi ligneTrouvee = null;
            // The exact match uses CodeActiviteRules.AreEquals, so code and découpe are compared
            // together.
            List<LigneCtrlCptAnaActi> listeLigneExacteActivite = listeLigneControleCompte.FindAll(delegate(LigneCtrlCptAnaActi x)
            {
                return CodeActiviteRules.AreEquals(x.CodeActivite, codeActivite);
            });
            if (!listeLigneExacteActivite.IsNullOrEmpty())
            {
                if (listeLigneExacteActivite.HasOnlyOneElement())
                {
                    ligneTrouvee = listeLigneExacteActivite[0];
                }
                else
                {
                    // Several exact lines for one activity are allowed; the one with the lowest
                    // Ordre wins. On equal Ordre, OrderBy keeps list order, so the first listed of
                    // them is taken.
                    ligneTrouvee = listeLigneExacteActivite.OrderBy(delegate (LigneCtrlCptAnaActi x) { return x.Ordre; }).First();
                }
            }
            return ligneTrouvee;
        }

        
        /// <summary>
        /// Retourne la ligne qui correspond le mieux au radical d'activité à controler passé en paramètre 
        /// Exemple: 
        /// cible = ABC, Chaines d'origines AB*, AB??, ACD, BCDE, BDCE retourne ligne AB??
        /// L'algorithme est le suivant
        /// 1ère étape) regroupe les chaines paramétrées radical (exemple: AB*, ACD) ou radical en liaison avec un découpage ( Exemple: AB?*, BCD?)
        /// 2ème étape)= définit la position de parcours , si du plus long vers le plus court ou sens inverse
        /// 3ème étape) regroupe finalement les chaines qui emboîtent toujours plus le radical dans l'ordre de parcours
        ///         s'il ne reste qu'une valeurs « possible » : exemple « AB* » car « AB?2 » ou « ACD » ne sont pas des activités potentielles.
        ///         s’il reste 2 valeurs « emboîtantes » : renvoyer la + profonde, exemple :"ab?2" ou "ab4?"(???)
        /// </summary>
        /// <param name="listeLigneControleCompte">La liste des paramètres du compte à parcourir</param>
        /// <param name="codeActivite">COntient le code activité et la découpe à controler</param>
        /// <returns>L'objet recherché ou null si non trouvé</returns>
        private static LigneCtrlCptAnaActi ObtenirLigneControleCorrespondantARadicalActiviteLePlusProche(List<LigneCtrlCptAnaActi> listeLigneControleCompte, CodeActivite codeActivite)
        {
            LigneCtrlCptAnaActi ligneTrouvee = null;
            // Regroupe les chaines paramétrées radical (exemple: AB*, ACD) 
            // ou radical en liaison avec un découpage ( Exemple: AB?*, BCD?)
            List<LigneCtrlCptAnaActi> listeLigneRadicalActivite = ObtenirListeLigneRadicalActivite(listeLigneControleCompte,
                codeActivite);
            if (!listeLigneRadicalActivite.IsNullOrEmpty())
            {
                // Parcous de type POSSIBLE depuis radical jusqu'au profondeur du code activité initial
                string radicalMax;
                // First pass keeps only the lines with the longest fixed code prefix before any
                // wildcard. radicalMax receives that prefix cut from the target code.
                List<LigneCtrlCptAnaActi> listeLigneRadicalTrouveCodeActivite = ObtenirListeLigneControleAvecRadicalLePlusLong(listeLigneRadicalActivite, codeActivite.Code, true, out radicalMax);

                if (!listeLigneRadicalTrouveCodeActivite.IsNullOrEmpty())
                {
                    if (listeLigneRadicalTrouveCodeActivite.HasOnlyOneElement())
                    {
                        ligneTrouvee = listeLigneRadicalTrouveCodeActivite[0];
                    }
                    else
                    {
                        List<LigneCtrlCptAnaActi> listeLigneRadicalTrouveRadicalDecoupe = null;
                        // The découpe is used only to break ties between lines left with the same
                        // longest code radical.
                        if (CodeActiviteRules.PossedeDecoupe(codeActivite))
                        {
                            listeLigneRadicalTrouveRadicalDecoupe = ObtenirListeLigneControleAvecRadicalLePlusLong(listeLigneRadicalTrouveCodeActivite,
                               codeActivite.Decoupe, false, out radicalMax);
                            if (!listeLigneRadicalTrouveRadicalDecoupe.IsNullOrEmpty())
                            {
                                if (listeLigneRadicalTrouveRadicalDecoupe.HasOnlyOneElement())
                                {
                                    ligneTrouvee = listeLigneRadicalTrouveRadicalDecoupe[0];
                                }
                                else
                                {
                                    // Several lines still tie on the découpe too, so the narrower
                                    // list replaces the working list for the next steps.
                                    listeLigneRadicalTrouveCodeActivite = listeLigneRadicalTrouveRadicalDecoupe;
                                }
                            }
                        }

                        if (ligneTrouvee == null)
                        {
                            // On tient compte du découpage si la liste contient des points d'interogation.
                            listeLigneRadicalTrouveRadicalDecoupe = listeLigneRadicalTrouveCodeActivite.FindAll(
                                delegate(LigneCtrlCptAnaActi x)
                                {
                                    return x.CodeActivite.Code.IndexOf('?') != -1;
                                });

                            if (listeLigneRadicalTrouveRadicalDecoupe.IsNullOrEmpty())
                            {
                                // With no "?" line, a line whose code equals the common radical
                                // exactly (no wildcard) is preferred over one ending in "*".
                                listeLigneRadicalTrouveRadicalDecoupe = listeLigneRadicalTrouveCodeActivite.FindAll(
                                 delegate (LigneCtrlCptAnaActi x)
                                 {
                                     return x.CodeActivite.Code.Equals(radicalMax, StringComparison.OrdinalIgnoreCase);
                                 });
                            }

                            if (listeLigneRadicalTrouveRadicalDecoupe.IsNullOrEmpty())
                            {
                                // If neither filter keeps anything, all tied lines stay
                                // candidates.
                                listeLigneRadicalTrouveRadicalDecoupe = listeLigneRadicalTrouveCodeActivite;
                            }

                            if (listeLigneRadicalTrouveRadicalDecoupe.HasOnlyOneElement())
                            {
                                ligneTrouvee = listeLigneRadicalTrouveRadicalDecoupe[0];
                            }
                            else if (CodeActiviteRules.PossedeDecoupe(codeActivite))
                            {
                                // A second découpe pass is tried on the remaining candidates. A
                                // result is taken only when it holds a single line; otherwise the
                                // Ordre fallback below applies.
                                listeLigneRadicalTrouveCodeActivite = ObtenirListeLigneControleAvecRadicalLePlusLong(listeLigneRadicalTrouveRadicalDecoupe,
                                        codeActivite.Decoupe, false, out radicalMax);
                                if (!listeLigneRadicalTrouveCodeActivite.IsNullOrEmpty() && listeLigneRadicalTrouveCodeActivite.HasOnlyOneElement())
                                {
                                    ligneTrouvee = listeLigneRadicalTrouveCodeActivite[0];
                                }
                            }
                        }

                        //Sinon on prend celui ayant l'ordre le plus bas et on sort
                        if (ligneTrouvee == null)
                        {
                            // Last tie-break is the lowest Ordre. This list is never null here:
                            // the block above always assigns it when no line was found yet.
                            ligneTrouvee = listeLigneRadicalTrouveRadicalDecoupe.OrderBy(x => x.Ordre).FirstOrDefault();
                        }
                    }
                }
            }

            return ligneTrouvee;
        }

        /// <summary>
        /// Obtient la liste des paramètres comptableachages dont le radical est le plus proche et le plus long de l'activité à controler
        /// NB: partie de l'algo pour la découverte de l'activité à controler à sa recherche dans les paramètres comptableachage du compte généraux
        /// </summary>
        /// <param name="listeLigneControleRadical">liste préparée contenant d'une part les activités virginales (AB*) ou avec découpages mis en relief avec ? (Exemple: AB?*, BCD?)</param>
        /// <param name="codeActiviteOuDecoupe">ligne d'activité ou découpe associée à l'affectation analytique à controler</param>
        /// <param name="testerCodeActivite">si true teste le code activité, si false alors le test s'effectue sur la découpe</param>
        /// <param name="radicalMax">Correspond au radical le plus long dans le sens de la découverte des caractéristiques de l'activité (code activite et/ou découpe associée)</param>
        /// <returns>liste des paramètres comptableachages vérifiant le meilleur emboitement du radical</returns>
        private static List<LigneCtrlCptAnaActi> ObtenirListeLigneControleAvecRadicalLePlusLong(List<LigneCtrlCptAnaActi> listeLigneControleRadical,
                                                                                                string codeActiviteOuDecoupe, bool testerCodeActivite, out string radicalMax)
        {
            List<LigneCtrlCptAnaActi> listeLigneRadicalTrouveCodeActivite = new List<LigneCtrlCptAnaActi>();
            radicalMax = null;
            // The longest radical starts at 0. When every candidate has an empty string or a
            // leading wildcard, nothing is returned and radicalMax stays null.
            int radicalLePlusLong = 0;
            int longueurRadical;
            int positionCaractereSpecial = -1;
            string chaineEvaluerLongueurRadical;

            foreach (LigneCtrlCptAnaActi ligneControleCpt in listeLigneControleRadical)
            {
                if (testerCodeActivite)
                {
                    chaineEvaluerLongueurRadical = ligneControleCpt.CodeActivite.Code;
                }
                else
                {
                    chaineEvaluerLongueurRadical = ligneControleCpt.CodeActivite.Decoupe;
                }

                if (chaineEvaluerLongueurRadical.IsNullOrEmpty())
                {
                    longueurRadical = 0;
                }
                else
                {
                    // Les "*" ou "?" en position intermédiaire sont interdits
                    // La recherche est donc efffectué avec la chaine de gauche à partir du premier caractère spécial
                    positionCaractereSpecial = chaineEvaluerLongueurRadical.IndexOf('*');
                    if (positionCaractereSpecial == -1)
                    {
                        positionCaractereSpecial = chaineEvaluerLongueurRadical.IndexOf('?');
                    }
                    if (positionCaractereSpecial == -1)
                    {
                        longueurRadical = chaineEvaluerLongueurRadical.Length;
                    }
                    else
                    {
                        //0 si image est nulle
                        longueurRadical = chaineEvaluerLongueurRadical.Substring(0, positionCaractereSpecial).Length;
                    }
                }

                if (longueurRadical > radicalLePlusLong)
                {
                    radicalLePlusLong = longueurRadical;
                }
            }

            /*
             * Deuxième parcours pour obtenir la liste des lignes de paramétrages avec le meilleur ratio
             * Exemple: activité cible=aabb dans une liste de radicaux, a*,a?b*,a?bc,aa,aab partra des radical le plus long vers le plus court
             * ainsi le premier seul variant ayant aa comme radical  sera renvoyé dans la listeLigneRadicalTrouveCodeActivite (aab est exclu aussi)
             * ce qui permettra de tester 1 nouvelle fois la longueur de la liste ou d'emprunter le chemin radical sur Decoupe
             */
            if (radicalLePlusLong > 0)
            {
                // radicalMax is cut from the target, not from a parameter line. Example: target
                // "AABB" with a longest radical of 2 gives "AA". The target must be at least that
                // long, which the radical filter run before this ensures for codes.
                radicalMax = codeActiviteOuDecoupe.Substring(0, radicalLePlusLong);
                string radical = radicalMax;
                if (testerCodeActivite)
                {
                    listeLigneRadicalTrouveCodeActivite.AddRange(listeLigneControleRadical.FindAll(
                    delegate (LigneCtrlCptAnaActi x)
                    {
                        // Contains is case-sensitive and matches anywhere in the code, unlike the
                        // case-insensitive prefix checks above. Lines whose radical is shorter
                        // than radicalMax drop out here because they cannot contain it.
                        return !x.CodeActivite.Code.IsNullOrEmpty() && x.CodeActivite.Code.Contains(radical);
                    }));
                }
                else
                {
                    listeLigneRadicalTrouveCodeActivite.AddRange(listeLigneControleRadical.FindAll(
                        delegate (LigneCtrlCptAnaActi x)
                        {
                            return !x.CodeActivite.Decoupe.IsNullOrEmpty() && x.CodeActivite.Decoupe.Contains(radical);
                        }));
                }
            }

            return listeLigneRadicalTrouveCodeActivite;
        }
    }
}
