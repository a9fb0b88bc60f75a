using System;
using System.Collections.Generic;
using System.Globalization;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Rights;

using Lanlavik.Progiciel.Data.Licence;

using Lanlavik.Compta.Common.Strategies;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    /// <summary>
    /// Strategy for bank statement entry: it routes rights, amount and VAT updates, checks and
    /// journal entry generation to the bank statement rule classes, supplying the entry data
    /// provider held by the base strategy.
    /// </summary>
    public class ReleveBancaireEcriStrategie : EcritureStrategieBase
    {
        #region Description

        /// <summary>
        /// One shared description per strategy type, created once when the type is first used and
        /// exposed read-only.
        /// </summary>
        private static StrategieDescription<ReleveBancaireEcriStrategie> _strategieDescription
            = new StrategieDescription<ReleveBancaireEcriStrategie>();

        public static StrategieDescription<ReleveBancaireEcriStrategie> StrategieDescription
        {
            get
            {
                return _strategieDescription;
            }
        }

        #endregion

        #region DonnerInstanceSaisieEcrituresRulesBase

        /// <summary>
        /// Factory override: the base strategy stores this instance, and
        /// ReleveBancaireEcritureRules reads it back through SaisieEcrituresRulesBase.
        /// </summary>
        protected override SaisieEcrituresRulesBase DonnerInstanceSaisieEcrituresRulesBase()
        {
            return new ReleveBancaireEcritureRules();
        }

        #endregion DonnerInstanceSaisieEcrituresRulesBase

        #region DonnerInstanceSaisieEcrituresUIRulesBase

        protected override SaisieEcrituresUIRulesBase DonnerInstanceSaisieEcrituresUIRulesBase()
        {
            return new ReleveBancaireEcritureUIRules();
        }

        #endregion DonnerInstanceSaisieEcrituresUIRulesBase

        #region ReleveBancaireEcritureRules

        /// <summary>
        /// Returns null if the base rules instance is not a ReleveBancaireEcritureRules, because
        /// the cast uses "as".
        /// </summary>
        public ReleveBancaireEcritureRules ReleveBancaireEcritureRules
        {
            get
            {
                return this.SaisieEcrituresRulesBase as ReleveBancaireEcritureRules;
            }
        }

        #endregion ReleveBancaireEcritureRules

        #region ReleveBancaireEcritureUIRules

        /// <summary>
        /// Returns null if the base UI rules instance is not a ReleveBancaireEcritureUIRules,
        /// because the cast uses "as".
        /// </summary>
        public ReleveBancaireEcritureUIRules ReleveBancaireEcritureUIRules
        {
            get
            {
                return this.SaisieEcrituresUIRulesBase as ReleveBancaireEcritureUIRules;
            }
        }

        #endregion ReleveBancaireEcritureUIRules

        #region 

        /// <summary>
        /// A null credit amount means the value goes to the debit side; any non-null credit, zero
        /// included, selects the credit side.
        /// </summary>
        public static void MajMtTVAChangementMt(MouvementUI mouvementUI, decimal? montantCredit ,decimal? valeurAAffecter)
        {
            ReleveBancaireEcritureUIRules.MajMontantTVA(valeurAAffecter, DonnerTypeMontantARemplir(montantCredit), mouvementUI);
        }

        #endregion

        #region MajChangementMt /12288/

        /// <summary>
        /// The amount is written on the movement first, so the debit/credit update that follows
        /// works from the new value.
        /// </summary>
        public BusinessResult MajChangementMt(EtatEcriture etat, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, decimal? montantCredit, decimal? valeurAAffecter, short nombreDecimalesArrondi)
        {
            ReleveBancaireEcritureUIRules.MajMontant(valeurAAffecter, DonnerTypeMontantARemplir(montantCredit), mouvementUI);
            SaisieEcrituresMvtRulesBase saisieEcrituresMvtRulesBase = this.MouvementStrategie.SaisieEcrituresMvtRulesBase;
            return SaisieEcrituresUIRulesBase.MajChangementMtDebitCredit(etat, estColonneSupprimee, ecritureUI, mouvementUI, FournisseurDonneesEcriture, DonnerTypeMontantARemplir(montantCredit), nombreDecimalesArrondi, false, saisieEcrituresMvtRulesBase);
        }

        #endregion MajChangementMt /12288/

        #region DonnerAutorisationAffichageListeOperation /12344/

        ///<summary>
        ///Permet de déterminer le droit d'affichage de la fiche détail opération
        ///
        ///</summary>
        ///<pour principe="technique" type="code">
        ///</pour>
        public BusinessResult<RightType> DonnerAutorisationAffichageListeOperation(Guid dossierId, Guid exerciceId,
            Guid? compteComptableId, Guid? journalId)
        {
            return ReleveBancaireEcritureUIRules.DonnerAutorisationAffichageListeOperation(dossierId, exerciceId, compteComptableId, journalId, FournisseurDonneesEcriture);
        }

        #endregion DonnerAutorisationAffichageListeOperation /12344/

        #region ControlerDates /12729/

        /// <summary>
        /// controle cohérence des dates en paramètre
        /// </summary>
        /// <returns>un businessresult sans contenu si tout est ok sinon la liste des erreurs.</returns>
        public BusinessResult<Exercice> ControlerDates(Guid dossierId, DateTime? dateDebut, DateTime? dateFin)
        {
            // Both dates are read with .Value, so a null start or end date throws
            // InvalidOperationException before any check runs.
            return ReleveBancaireEcritureUIRules.ControlerDates(dossierId, dateDebut.Value, dateFin.Value, FournisseurDonneesEcriture);
        }

        #endregion ControlerDates

        #region DonnerDroitAffichageDateValeur /41489/

        ///<summary>
        ///Permet de récupérer le droit d'affichage de la date de valeur dans le Rbco
        ///</summary>
        public virtual BusinessResult<RightType> DonnerDroitAffichageDateValeur()
        {
            // The data provider is cast directly, so a provider that does not implement
            // IFournisseurDonneesReleveBancaire throws InvalidCastException here. The same holds
            // for the other right getters below.
            return ReleveBancaireEcritureRules.DonnerDroitAffichageDateValeur((IFournisseurDonneesReleveBancaire)this.FournisseurDonneesEcriture);
        }

        #endregion DonnerDroitAffichageDateValeur

        #region method DonnerDroitAffichageCodeOperation

        /// <summary>
        /// Gestion des droits sur le champ code opération (Affichage), voir si on doit découper pour les opérations
        /// </summary>
        /// <returns></returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageCodeOperation()
        {
            return ReleveBancaireEcritureRules.DonnerDroitAffichageCodeOperation((IFournisseurDonneesReleveBancaire)this.FournisseurDonneesEcriture);
        }

        #endregion method DonnerDroitAffichageCodeOperation

        #region method DonnerDroitAffichageNumeroPiece

        /// <summary>
        /// Gestion des droits sur le champ numéro de pièce (Affichage)
        /// </summary>
        /// <returns></returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageNumeroPiece()
        {
            return ReleveBancaireEcritureRules.DonnerDroitAffichageNumeroPiece((IFournisseurDonneesReleveBancaire)this.FournisseurDonneesEcriture);
        }

        #endregion method DonnerDroitAffichageNumeroPiece

        #region DonnerDroitSaisirLibellePiece

        ///<summary>
        ///Permet de savoir si on doit gérer le droit de saisir le libellé de la pièce pour la présentation ReleveBancaire
        ///</summary>
        public virtual BusinessResult<RightType> DonnerDroitSaisirLibellePiece()
        {
            return ReleveBancaireEcritureRules.DonnerDroitSaisirLibellePiece((IFournisseurDonneesReleveBancaire)this.FournisseurDonneesEcriture);
        }

        #endregion DonnerDroitSaisirLibellePiece

        #region method DonnerDroitAffichageDateFacture
        /// <summary>
        /// Gestion des droits sur le champ date facture (Affichage), voir si on doit découper pour les opérations
        /// </summary>
        /// <returns></returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageDateFacture()
        {
            return ReleveBancaireEcritureRules.DonnerDroitAffichageDateFacture((IFournisseurDonneesReleveBancaire)this.FournisseurDonneesEcriture);
        }
        #endregion method DonnerDroitAffichageDateFacture

        #region DonneDroitGestionTVANiveauReleveBancaire /CCT-Jalon3-6-0/

        /// <summary>
        /// Cette méthode permet de récupérer le droit sur le champ TVA, lors d'une saisie sur relevé bancaire
        /// </summary>
        /// <returns>le droit de gestion de la TVA</returns>
        public virtual BusinessResult<RightType> DonneDroitGestionTVANiveauReleveBancaire()
        {
            return ReleveBancaireEcritureRules.DonneDroitGestionTVANiveauReleveBancaire((IFournisseurDonneesReleveBancaire)this.FournisseurDonneesEcriture);
        }

        public BusinessResult<RightType> DonneDroitGestionTVANiveauReleveBancaire(List<EcritureUI> listeEcritureUI)
        {
            return ReleveBancaireEcritureUIRules.DonneDroitGestionTVANiveauReleveBancaire(listeEcritureUI, this.FournisseurDonneesEcriture);
        }

        #endregion

        #region DonnerDroitAffichageMontantTVA /39736/

        ///<summary>
        ///Permet de savoir si on doit gérer le droit des montants de TVA pour la présentation ReleveBancaire
        ///</summary>
        public virtual BusinessResult<RightType> DonnerDroitAffichageMontantTVA()
        {
            return ReleveBancaireEcritureRules.DonnerDroitAffichageMontantTVA((IFournisseurDonneesReleveBancaire)this.FournisseurDonneesEcriture);
        }

        #endregion DonnerDroitAffichageMontantTVA

        #region DonnerOrdreAffichageMontantsDebitCredit

        ///<summary>
        ///Permet de savoir comment doit être affiché le montant débit et crédit dans la présentation ReleveBancaire
        ///</summary>
        public virtual BusinessResult<PresentationMontantsDebitCredit> DonnerOrdreAffichageMontantsDebitCredit()
        {
            return ReleveBancaireEcritureRules.DonnerOrdreAffichageMontantsDebitCredit((IFournisseurDonneesReleveBancaire)this.FournisseurDonneesEcriture);
        }

        #endregion

        #region DonneDroitModifierOperation

        ///<summary>
        ///Permet de savoir si on opé est modifiable ou non
        ///</summary>
        ///<param name="ecritureUI">L'écriture</param>
        ///<param name="compteBancaireCompteJournal">Le LienCompteCompteBancaire</param>
        ///<param name="estValide">Si l'écriture est validée</param>
        public virtual BusinessResult<RightType> DonneDroitModifierOperation(EcritureUI ecritureUI, LienCompteCompteBancaire compteBancaireCompteJournal, bool estValide)
        {
            // The shared representation is filled from this entry before the rule reads it; the
            // methods below reuse the same shared representation, so each one initialises it
            // first.
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return ReleveBancaireEcritureRules.DonneDroitModifierOperation(RepresentationEcritureUI, (IFournisseurDonneesEcriture)this.FournisseurDonneesEcriture, compteBancaireCompteJournal, estValide);
        }

        #endregion DonneDroitModifierOperation

        #region DonneDroitDernierNumeroPiece

        /// <summary>
        /// Permet de savoir si on doit empecher la saisie/modif du dernier n° de pieces du rba/cb
        /// </summary>
        /// <param name="ecritureUI">le relevé bancaire</param>
        /// <param name="compteBancaireCompteJournal">assoc_compte_banque_journal</param>
        /// <returns>le droit sur le dernier numéro de pièce</returns>
        public virtual BusinessResult<RightType> DonneDroitDernierNumeroPiece(EcritureUI ecritureUI, LienCompteCompteBancaire compteBancaireCompteJournal)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return ReleveBancaireEcritureRules.DonneDroitDernierNumeroPiece(RepresentationEcritureUI, (IFournisseurDonneesEcriture)FournisseurDonneesEcriture, compteBancaireCompteJournal);
        }

        #endregion DonneDroitDernierNumeroPiece

        #region EstPresentationBanque

        /// <summary>
        /// Retourne si la présentation actuelle du compte banque doit être de style ReleveBancaireEcritureVue ou de PresentationBanqueEcritureVue
        /// </summary>
        /// <returns>True si il s'agit de la présentation PresentationRba</returns>
        public virtual BusinessResult<bool> EstPresentationBanque()
        {
            return ReleveBancaireEcritureUIRules.EstPresentationBanque(this.FournisseurDonneesEcriture);
        }

        #endregion EstPresentationBanque

        #region DonneDernierNumeroPieceJournalAssoCptBanque

        /// <summary>
        /// Méthode de donner du dernier numero de pièce saisie sur le journal bancaire pour un relevé
        /// </summary>
        /// <param name="ecritureUI">le relevé bancaire</param>
        /// <param name="compteBancaireCompteJournal">assoc_compte_banque_journal</param>
        /// <returns>la dernière pièce saisie</returns>
        public virtual BusinessResult<string> DonneDernierNumeroPieceJournalAssoCptBanque(EcritureUI ecritureUI, LienCompteCompteBancaire compteBancaireCompteJournal)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return ReleveBancaireEcritureRules.DonneDernierNumeroPieceJournalAssoCptBanque(
                RepresentationEcritureUI, (IFournisseurDonneesEcriture)FournisseurDonneesEcriture, compteBancaireCompteJournal);
        }

        #endregion

        #region EstGenerationEcriturePossible

        /// <summary>
        /// Retourne si il est possible de lancer la génération d'écriture
        /// </summary>
        /// <returns>VRAI si le bouton génération d'opération doit être actif</returns>
        public virtual bool EstGenerationEcriturePossible(List<EcritureUI> listeFiltree)
        {
            return ReleveBancaireEcritureUIRules.EstGenerationEcriturePossible(listeFiltree);
        }

        /// <summary>
        /// Permet de générer les écritures en fonction des opérations relevé bancaire
        /// </summary>
        /// <param name="listeOperation">Liste de EcritureUI contenant tout les informations d'une écriture (entête + mvts)</param>
        /// <param name="compteBanqueId">Identifiant de l'assoc_compte_banque</param>
        /// <returns>Une liste d'écriture correspondant au relevé bancaire</returns>
        public virtual BusinessResult<List<Ecriture>> GenererListeEcritureDepuisReleve(List<EcritureUI> listeOperation, Guid compteBanqueId, string codeColla,int nombreDecimalesArrondi, Dictionary<Guid, Guid> dicoOpIdEcriId)
        {
            return ReleveBancaireEcritureUIRules.GenererListeEcritureDepuisReleve(listeOperation, compteBanqueId, codeColla, nombreDecimalesArrondi, dicoOpIdEcriId, this.FournisseurDonneesEcriture);
        }

        #endregion EstGenerationEcriturePossible

        #region ControlerOperationAvantGenerationEcriture

        /// <summary>
        /// Controle sur les opérations avant de lancer la génération des écritures
        /// </summary>
        /// <returns>Erreurs détectées</returns>
        public virtual BusinessResult ControlerOperationAvantGenerationEcriture(Guid dossierId, Guid exerciceId, Guid journalId, List<EcritureUI> listeFiltree)
        {
            BusinessResult retour = new BusinessResult();
            // When any identifier is empty or the list is null or empty, nothing is checked and an
            // empty, successful result is returned.
            if (!GuidHelper.IsNullOrEmpty(dossierId) && !GuidHelper.IsNullOrEmpty(exerciceId) && !GuidHelper.IsNullOrEmpty(journalId) && !EnumerableHelper.IsNullOrEmpty(listeFiltree))
            {
                string prefixeMessageErreur = ApplicationResources.Instance.GetStringByLanguage(
                    "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.PrefixeMessageErreur",
                        CultureInfo.CurrentUICulture);
                foreach (EcritureUI ecritureUI in listeFiltree)
                {
                    // The shared representations are refilled for each operation and each
                    // movement, so the error prefix added after the inner loop relates to the
                    // current operation.
                    RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                    BusinessResult controlerEcritureResult = new BusinessResult();

                    foreach (MouvementUI mvt in ecritureUI.ListeMouvement)
                    {
                        RepresentationMvtUI.InitialiserRepresentationMvtUI(mvt);

                        controlerEcritureResult.Merge(((EcritureRules)SaisieEcrituresRulesBase).ControlerAnalytiqueMouvement(this.FournisseurDonneesEcriture, RepresentationEcritureUI, RepresentationMvtUI));
                        controlerEcritureResult.Merge(MouvementStrategie.ControlerMouvementAnalytique(mvt));
                    }

                    // Errors are gathered per operation and given the prefix before merging, so
                    // each message points to its own operation.
                    ReleveBancaireEcritureRules.AjouterPrefixeMessageErreur(controlerEcritureResult, prefixeMessageErreur, RepresentationEcritureUI);
                    retour.Merge(controlerEcritureResult);
                }

                // The closing-date check runs once over the whole list, after the per-operation
                // checks.
                retour.Merge(ReleveBancaireEcritureUIRules.EstDateAnterieureOuEgaleADateCloture(dossierId, exerciceId, journalId, listeFiltree, this.FournisseurDonneesEcriture));
            }
            return retour;
        }
        #endregion ControlerOperationAvantGenerationEcriture

        #region DoitPasserEnModeVentilee

        /// <summary>
        /// Determine le type de ventillation a affiche en fonction de la saisie
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <returns></returns>
        public bool DoitPasserEnModeVentilee(EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            // Only the first movement is considered, so an operation with no movements throws
            // ArgumentOutOfRangeException here.
            RepresentationMvtUI.InitialiserRepresentationMvtUI(ecritureUI.ListeMouvement[0]);
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules.ReleveBancaireEcritureUIRules.DoitPasserEnModeVentilee(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture);
        }

        #endregion

        #region method PassageOperationSuivanteAutorisee

        /// <summary>
        /// Determine si le passage sur l'operation suivante est autorisee ou non
        /// </summary>
        /// <param name="ecritureUI">Operation en cours de saisie</param>
        /// <returns>True si le passage est autorise, false dans le cas contraire</returns>
        public bool PassageOperationSuivanteAutorisee(EcritureUI ecritureUI)
        {
            // An operation with no movements never blocks moving to the next one, and the check
            // also avoids indexing an empty list.
            if(0 == ecritureUI.ListeMouvement.Count)
                return true;

            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(ecritureUI.ListeMouvement[0]);
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules.ReleveBancaireEcritureUIRules.PassageOperationSuivanteAutorisee(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture);
        }

        #endregion method PassageOperationSuivanteAutorisee

        #region method EstOperationEquilibree

        /// <summary>
        /// Retourne si l'écriture est équilibrée
        /// </summary>
        /// <param name="ecritureUI">Operation en cours</param>
        /// <returns>True si l'opération est équilibrée</returns>
        public bool EstOperationEquilibree(EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            // Throws if the operation has no movements, even though the balance rule only receives
            // the entry representation.
            RepresentationMvtUI.InitialiserRepresentationMvtUI(ecritureUI.ListeMouvement[0]);
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ReleveBancaireEcritureRules.EstOperationEquilibree(RepresentationEcritureUI);
        }

        #endregion method EstoperationEquilibree

        #region method MettreAJourMontantHTMouvement

        public bool MettreAJourMontantHTMouvement(EcritureUI ecritureUI, MouvementUI mouvementUI, RightType gestionTVA)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ReleveBancaireEcritureRules.MettreAJourMontantHTMouvement(RepresentationEcritureUI, RepresentationMvtUI, gestionTVA);
        }

        #endregion

        #region method OperationVentileeValide

        /// <summary>
        /// Controle que l'opération ventilée est bien validée
        /// </summary>
        /// <param name="ecritureUI">operation a controler</param>
        /// <param name="ecritureEnModification">Si l'écriture est en modification</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <returns></returns>
        public BusinessResult OperationVentileeValide(EcritureUI ecritureUI, bool ecritureEnModification, Guid journalId)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(ecritureUI.ListeMouvement[0]);

            // New rule instances are built for this call instead of the strategy's own ones; the
            // conversion and the zero VAT step use them.
            EcritureRules ecritureRules = new EcritureRules(); 
            EcritureUIRules ecritureUIRules = new EcritureUIRules();
            EcritureMetierRules ecritureMetierRules = new EcritureMetierRules(ecritureRules);
            CumulateurEcritureTVA cumulateurEcriturePourTVA = new CumulateurEcritureTVA();

            BusinessResult businessResult = new BusinessResult();

            BusinessResult<Ecriture> businessResultEcriture = EcritureUITransformation.EcritureUIVersEcriture(ecritureUI, FournisseurDonneesEcriture, ecritureUIRules, ecritureRules, ecritureEnModification);
            businessResult.Merge(businessResultEcriture);

            // A successful conversion replaces the whole result, so conversion warnings merged
            // just before are dropped from what is returned.
            if (businessResultEcriture.IsSuccess && businessResultEcriture.Value != null)
            {
                businessResult = ReleveBancaireEcritureRules.OperationVentileeValide(RepresentationEcritureUI, RepresentationMvtUI, businessResultEcriture.Value, FournisseurDonneesEcriture, ModuleAppelant.ReleveBancaire);
            }

			// 155177 : dans le cas du code opération multi-lignes à ventiler avec comptes immo de type AAD (acquisition autoliquidation en dehors de l'UE), si on a un ou plusieurs mouvements HT
			// sur le compte immo et que le code de ventilation ne nécessite aucune ligne de TVA, on doit rajouter dans la liste des mouvements de l'écriture, les lignes de TVA de montant zéro.
			if (businessResultEcriture.IsSuccess)
            { 
                BusinessResult resultMouvementsTVAZero = ecritureMetierRules.CreerOuMAJMouvementsTVAZero(businessResultEcriture.Value, cumulateurEcriturePourTVA, FournisseurDonneesEcriture, ecritureEnModification);
                // Errors from the zero VAT step and from converting movements are merged into
                // businessResultEcriture and into the returned result, so the caller sees them.
                businessResultEcriture.Merge(resultMouvementsTVAZero);
                businessResult.Merge(resultMouvementsTVAZero);
                // Only converted entries that hold more movements than the UI operation got zero
                // VAT lines, which must be copied back to the operation.
                if (businessResultEcriture.IsSuccess && businessResultEcriture.Value.ListeMouvement != null && businessResultEcriture.Value.ListeMouvement.Count > ecritureUI.ListeMouvement.Count)
                {
					// On passe le provenance = Operation et le mode affichage = ventilée pour le lancement du calcul d'affichage des infos supplémentaires sur les mouvements et l'écriture.
					string deviseIdDefaut = string.Empty;
					if (businessResultEcriture.Value != null && businessResultEcriture.Value.EcritureInfosComplementaire != null)
						deviseIdDefaut = businessResultEcriture.Value.EcritureInfosComplementaire.DeviseId;

					foreach (Mouvement mvt in businessResultEcriture.Value.ListeMouvement)
                    {
                        // Movements are matched by Id; any converted movement not already in the
                        // UI list is treated as a new zero VAT line.
                        if (!ecritureUI.ListeMouvement.Exists(mouvement => GuidHelper.IsEqual(mouvement.Id, mvt.Id)))
                        {
                            BusinessResult<MouvementUI> resultMouvementUI = 
								MouvementUITransformation.MouvementVersMouvementUI(mvt, FournisseurDonneesEcriture, ecritureRules, ProvenanceEcriture.GestionOperations, journalId, ModeAffichageSaisieEcriture.Ventilee, deviseIdDefaut);
                            businessResultEcriture.Merge(resultMouvementUI);
                            businessResult.Merge(resultMouvementUI);

                            if (resultMouvementUI.IsSuccess && resultMouvementUI.Value != null)
                            { 
                                // On rajoute le mvt zéro sur TVA à la liste des mouvements de l'ecritureUI
                                ecritureUI.ListeMouvement.Add(resultMouvementUI.Value);
                            }
                        }
                    }
                }
            }

            return businessResult;
        }

        #endregion method OperationVentileeValide

        #region DonnerTypeMontantARemplir

        /// <summary>
        /// Permet de donner le type du montant à remplir
        /// </summary>
        /// <param name="montantCredit">Le montant du credit</param>
        /// <returns>Le type du montant</returns>
        private static TypeMontant DonnerTypeMontantARemplir(decimal? montantCredit)
        {
            // Example: null gives Debit; 0 or 150.00 gives Credit.
            TypeMontant typeMontant = montantCredit == null ? TypeMontant.Debit : TypeMontant.Credit;
            return typeMontant;
        }

        #endregion DonnerTypeMontantARemplir

        #region MajSuiteChangementMontantTva
        /// <summary>
        /// Permet de récupérer le montant TVA
        /// </summary>
        public BusinessResult MajSuiteChangementMontantTva(MouvementUI mouvementUi)
        {
            return ReleveBancaireEcritureUIRules.MajSuiteChangementMontantTva(mouvementUi);
        }
        #endregion

        #region Calcul

        /// <summary>
        /// Retourne le montant d'une écriture
        /// </summary>
        /// <returns></returns>
        internal decimal DonnerMontantSoldeOperation(EcritureUI ecriture)
        {
            return ReleveBancaireEcritureUIRules.DonnerMontantSoldeOperation(ecriture);
        }

        #endregion Calcul Total

        #region redefinition

        /// <summary>
        /// A movement with no account is sent straight to the rules layer with the last argument
        /// set to false; once an account is set, the base handling is used.
        /// </summary>
        public override BusinessResult MajChangementCompteMvtId(Guid tvaId, EtatEcriture etat, bool estMvtModifie, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, short nombreDecimalesArrondi, bool estLibelleMouvementExistantDejaRenseigne, Guid? tvaIdInitial, decimal? tauxTVAInitial)
        {
            BusinessResult businessResult;
            if (GuidHelper.IsNullOrEmpty(mouvementUI.CompteId))
            {
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

                businessResult = this.SaisieEcrituresRulesBase.MajChangementCompteMvtId(tvaId, RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture, false);
            }
            else
            {
                businessResult = base.MajChangementCompteMvtId(tvaId, etat,
                        estMvtModifie, estColonneSupprimee, ecritureUI, mouvementUI,
                        nombreDecimalesArrondi, estLibelleMouvementExistantDejaRenseigne, tvaIdInitial, tauxTVAInitial) ;
            }

            return businessResult;
        }

        public override BusinessResult CalculerMontantTVA(EtatEcriture etat, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, short nombreDecimalesArrondi)
        {
            // Debit is used in preference to credit; if neither is set, a null amount is passed to
            // the VAT calculation.
            decimal? montantMvt = null;
            if (ecritureUI.MontantDebit.HasValue)
            {
                montantMvt = ecritureUI.MontantDebit;
            }
            else if (ecritureUI.MontantCredit.HasValue)
            {
                montantMvt = ecritureUI.MontantCredit;
            }

            return SaisieEcrituresUIRulesBase.CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, this.FournisseurDonneesEcriture,
                                                                                           nombreDecimalesArrondi, montantMvt);
        }

        /// <summary>
        /// Deleting a movement is never blocked in bank statement entry: this always returns an
        /// empty result.
        /// </summary>
        public override BusinessResult ControlerSuppressionMvt(EcritureUI ecritureUI, MouvementUI mouvementUI, MouvementUI mouvementSuivant, EtatEcriture etatEcriture, EtatEcriture etatMouvement)
        {
            return new BusinessResult();
        }

        public override decimal? EvaluationComplementaireTotalCredit(decimal? totalCredit, EcritureUI operation)
        {
            // The base total is computed first, and the bank statement rule then adjusts it.
            decimal? newTotalCredit = base.EvaluationComplementaireTotalCredit(totalCredit, operation);
            return ReleveBancaireEcritureUIRules.EvaluationComplementaireTotalCredit(newTotalCredit, operation);
        }

        public override decimal? EvaluationComplementaireTotalDebit(decimal? totalDebit, EcritureUI operation)
        {
            decimal? newTotalDebit = base.EvaluationComplementaireTotalDebit(totalDebit, operation);
            return ReleveBancaireEcritureUIRules.EvaluationComplementaireTotalDebit(newTotalDebit, operation);
        }
        #endregion 

        #region EstDossierCollaboratifSaisie
        /// <summary>
        /// Permet de savoir si le dossier  est_collaboratif_saisie
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="modules"></param>
        internal BusinessResult<bool> EstDossierCollaboratifSaisie(int domaineId, Guid dossierId, ModuleCollection modules)
        {
            // The null-conditional chain gives null when the current file has no company or no
            // description, and that null is passed on to the rule.
            Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables produitsComptables = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise?.Description?.InformationsComptables;
            return ReleveBancaireEcritureRules.EstDossierCollaboratifSaisie(domaineId, dossierId, modules, this.FournisseurDonneesEcriture, produitsComptables);
        }
        #endregion

        #region ExisteOperationMiseADispoCollab
        /// <summary>
        /// Permet de savoir s'il existe des opérations mises à disposition en collaboratif
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="modules"></param>
        /// <param name="filtre"></param>
        /// <returns></returns>
        internal BusinessResult<bool> ExisteOperationMiseADispoCollab(int domaineId, Guid dossierId, ModuleCollection modules, OperationReleveBancaireFiltre filtre)
        {
            Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosComptables produitsComptables = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise?.Description?.InformationsComptables;
            return ReleveBancaireEcritureRules.ExisteOperationMiseADispoCollab(domaineId, dossierId, modules, this.FournisseurDonneesEcriture, filtre, produitsComptables);
        }
        #endregion
    }
}
