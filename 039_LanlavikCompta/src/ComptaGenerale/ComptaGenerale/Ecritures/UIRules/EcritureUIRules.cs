using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
	public class EcritureUIRules
	{
		private MouvementUIRules _mouvementUIRules;

		protected virtual MouvementUIRules MouvementUIRules
		{
			get
			{
				// The movement rules are built once per instance, on first use, so subclasses can
				// supply their own type through DonnerInstanceMouvementUIRules.
				if (_mouvementUIRules != null) return _mouvementUIRules;
				_mouvementUIRules = DonnerInstanceMouvementUIRules();
				return _mouvementUIRules;
			}
		}

		/// <summary>
		/// Donne l'instance de la classes des règles pour les mouvements
		/// </summary>
		protected virtual MouvementUIRules DonnerInstanceMouvementUIRules()
		{
			return new MouvementUIRules();
		}

        static private Guid RecupCompteTVA(List<TVAExo> liste, Guid exerciceId)
        {
            // Guid.Empty is returned when the list is null or has no line for the exercise; the
            // caller reads it as "no VAT account".
            Guid compteTVA = Guid.Empty;
            if (liste != null)
            {
                compteTVA = (from t in liste
                                     where t.ExerciceId.IsEqual(exerciceId)
                                     select t.CompteId).FirstOrDefault();
            }
            return compteTVA;
        }

        /// <summary>
        /// Méthode pour créer un mouvement de TVA d'un mouvement HT si cela est possible
        /// </summary>
        /// <param name="mouvementUI">L'UI Mouvement service sur lequel on travaille</param>
        /// <param name="rulesManager">La classe des rulesManager</param>
        /// <param name="ecriture">L'écriture en cours</param>
        /// <param name="fournisseurDonnees">Le fournisseur de données de l'écriture</param>
        /// <param name="estEcritureEnModification">Indique si l'écriture est en modification</param>
        public virtual BusinessResult<Mouvement> CreerMouvementTVA(MouvementUI mouvementUI, EcritureRulesManager rulesManager, Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, bool estEcritureEnModification)
        {
            BusinessResult<Mouvement> resultat = new BusinessResult<Mouvement>();
            if (EstMouvementTvaACreer(mouvementUI))
            {
                // VAT linked to reverse charge never produces a VAT movement here. Value is read
                // only once IsSuccess is true.
                BusinessResult<bool> estTvaRattacheAutoliquidation = EcritureRules.EstTVARatacheAutoLiquidation(ecriture.DossierId, mouvementUI.TVAId.Value, fournisseurDonnees);
                resultat.Merge(estTvaRattacheAutoliquidation);

                if (resultat.IsSuccess && !estTvaRattacheAutoliquidation.Value)
                {
                    /// le tva id est rempli, il faut créer le mvt tva
                    BusinessResult<Guid> compteTvaId = ObtenirCompteTvaId(ecriture, mouvementUI, fournisseurDonnees);
                    resultat.Merge(compteTvaId);
                
                    // A missing VAT account for the exercise ends the process quietly, with a
                    // successful result that holds no movement.
                    if (resultat.IsSuccess && !compteTvaId.Value.IsNullOrEmpty())
                    {
                        BusinessResult<Mouvement> mvtTvaResult = InitialiserMouvementTva(ecriture, mouvementUI, compteTvaId.Value, estEcritureEnModification, fournisseurDonnees, rulesManager);
                        resultat.Merge(mvtTvaResult);
                        // The value is copied even when the merge failed, so callers must check
                        // IsSuccess before using it.
                        resultat.Value = mvtTvaResult.Value;

                        if (resultat.IsSuccess && resultat.Value != null)
                        {
                            /// Gestion des infos TVA sur le mouvement
                            Mouvement mouvement = resultat.Value;
                            mouvement.MvtInfosTVA.TVAId = mouvementUI.TVAId;
                            mouvement.MvtInfosTVA.TauxTVA = mouvementUI.TauxTVA;
                            // The movement is marked as a recalculation made from the screen, so
                            // it can be told apart from imported VAT lines.
                            mouvement.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.ReCalculTauxTvaDepuisEcran;
                            mouvement.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.SaisieTVA;
                            resultat.Merge(ReprendreLibelleMvtTVA(mouvementUI, ecriture, fournisseurDonnees, compteTvaId.Value, mouvement));
                        }
                    }
                }
            }
            return resultat;
        }

        private static BusinessResult<Mouvement> InitialiserMouvementTva(Ecriture ecriture, MouvementUI mouvementUI, Guid compteTvaId, bool estEcritureEnModification, IFournisseurDonneesSaisieEcriture fournisseurDonnees, EcritureRulesManager rulesManager)
        {
            // A credit amount takes priority over a debit amount. EstMouvementTvaACreer ensures at
            // least one of them has a value, so the debit Value is read only when the credit is
            // null.
            decimal montant = mouvementUI.MontantTVACredit.HasValue ? mouvementUI.MontantTVACredit.Value : mouvementUI.MontantTVADebit.Value;
            SensMontant sensMontant = mouvementUI.MontantTVACredit.HasValue ? SensMontant.Credit : SensMontant.Debit;
            BusinessResult<Mouvement> mvtTvaResult = rulesManager.InitialiserMouvement(ecriture, fournisseurDonnees, compteTvaId, montant, sensMontant, estEcritureEnModification);
            return mvtTvaResult;
        }

        private static BusinessResult<Guid> ObtenirCompteTvaId(Ecriture ecriture, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            BusinessResult<Guid> resultat = new BusinessResult<Guid>();
            /// récupération du Compte TVA correspondant au TVA Id
            BusinessResult<TVA> lstTVA = fournisseurDonnees.DonnerTVA(ecriture.DossierId, mouvementUI.TVAId.Value);
            resultat.Merge(lstTVA);
            if (resultat.IsSuccess && lstTVA.Value != null)
            {
                // The VAT account depends on the exercise: the TVAExo line whose ExerciceId
                // matches the entry's exercise is used.
                resultat.Value = EcritureUIRules.RecupCompteTVA(lstTVA.Value.ListeTvaExo, ecriture.EcritureInfosBase.ExerciceId);
            }
            return resultat;
        }


        private static bool EstMouvementTvaACreer(MouvementUI mouvementUI)
        {
            // A VAT movement needs both a VAT id and an amount on either side; a VAT id with no
            // amount creates nothing.
            if (!mouvementUI.TVAId.IsNullOrEmpty())
            {
                return mouvementUI.MontantTVACredit.HasValue || mouvementUI.MontantTVADebit.HasValue;
            }
            else return false;
        }

        private static BusinessResult ReprendreLibelleMvtTVA(MouvementUI mouvementUI, Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, Guid compteTVA, Mouvement mvt)
        {
            BusinessResult resultat = new BusinessResult();
            BusinessResult<string> libelleTVA;
            libelleTVA = EcritureRules.ReprendreLibelleMvtTVA(mouvementUI.Libelle, ecriture, fournisseurDonnees, compteTVA);
            resultat.Merge(libelleTVA);
            // The label is set only on success; on failure the movement keeps the label it got
            // from initialisation.
            if (libelleTVA.IsSuccess)
            {
                mvt.MvtInfosSaisie.Libelle = libelleTVA.Value;
            }
            return resultat;
        }

        /// <summary>
        /// Méthode pour récupérer l'état d'une écriture
        /// </summary>
        /// <param name="ecriture">L'écriture</param>
        /// <returns>l'état d'une écriture</returns>
		public virtual EtatEcriture DonnerEtatEcriture(UpdatableObjectBase ecriture)
		{
			// Both IsAdding and IsAdded mean a new entry; every other state counts as a
			// modification.
			if (ecriture.IsAdding || ecriture.IsAdded)
			{
				return EtatEcriture.EnAjout;
			}				
            return EtatEcriture.EnModification;
		}

        public static void ValoriserMontantContrepartie(TypeMontant typeMontant,EcritureUIView ecriture, EcritureUIView ecritureModele) 
        {
            switch (typeMontant) 
            {
                case TypeMontant.Debit:
                    // A null or zero amount on the model side takes the opposite side instead. For
                    // example, model debit 0 and credit 150 give a debit of 150.
                    if (ecritureModele.MontantDebit.GetValueOrDefault() == 0)
                    {
                        ecriture.MontantDebit = ecritureModele.MontantCredit;
                    }
                    else ecriture.MontantDebit = ecritureModele.MontantDebit;

                    break;
                case TypeMontant.Credit:
                    // Same for credit: model credit 0 and debit 80 give a credit of 80. Other
                    // TypeMontant values leave the entry unchanged.
                    if (ecritureModele.MontantCredit.GetValueOrDefault() == 0)
                    {
                        ecriture.MontantCredit = ecritureModele.MontantDebit;
                    }
                    else
                        ecriture.MontantCredit = ecritureModele.MontantCredit;
                    break;
            }
        }
        /// <summary>
        /// The step is 1 for zero or negative decimals; otherwise it is 10 to the power of minus
        /// the number of decimals, so 2 decimals give 0.01.
        /// </summary>
        public static double AjusterPasIncrementation(int nbDecimale)
        {
            double pas = 1;
            if (nbDecimale > 0)
            {
                pas = 1 / System.Math.Pow(10, nbDecimale);
            }
            return pas;
        }

        /// <summary>
        /// Méthode pour déterminer s'il faut afficher le récap TVA ou pas en fonction des paramètres du dossier
        /// </summary>
        /// <param name="dossierId">Le dossierId de l'écriture</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données de l'écriture</param>
        public virtual BusinessResult<bool> EstRecapTvaAAfficherSelonParametres(Guid dossierId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            // The base rules never show the VAT recap; subclasses override this to show it.
            return new BusinessResult<bool> { Value = false };
        }

        /// <summary>
        /// Méthode pour déterminer s'il faut afficher le récap TVA ou pas selon le THT de l'écriture
        /// </summary>
        /// <param name="ecritureUI">Les données de l'écriture</param>
        /// <param name="estEcriEnModif">Détermine si l'écriture est en modification ou pas</param>
        /// <param name="masque">Les paramètres du masque de saisie</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données de l'écriture</param>
        public virtual BusinessResult<bool> EstRecapTvaAAfficherSelonEcriture(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture? masque, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            return new BusinessResult<bool> { Value = false };
        }

        /// <summary>
        /// Méthode pour que le récap TVA soit affiché même dans le cas où il est en mode soldé par défaut
        /// </summary>
        /// <param name="ecritureUI">Les données de l'écriture</param>
        /// <param name="estEcriEnModif">Détermine si l'écriture est en modification ou pas</param>
        /// <param name="masque">Les paramètres du masque de saisie</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données de l'écriture</param>
        public virtual BusinessResult<bool> EstRecapTvaAAfficherCasSoldeAuto(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture? masque, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            return new BusinessResult<bool> { Value = false };
        }

        /// <summary>
        /// Méthode pour mettre à jour les montants du récap TVA
        /// </summary>
        /// <param name="ecritureUI">Les données de l'écriture</param>
        /// <param name="ligneRecap">La ligne de récap TVA à mettre à jour</param>
        /// <param name="montant">La valeur du montant</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur des données de l'écriture</param>
        public virtual BusinessResult MettreAJourMontantsRecapTVA(EcritureUI ecritureUI, EcritureRecapTVA ligneRecap, decimal? montant, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            return new BusinessResult();
        }
    }
}
