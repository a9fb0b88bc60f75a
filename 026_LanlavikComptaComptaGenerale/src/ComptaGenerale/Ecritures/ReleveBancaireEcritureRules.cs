using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using EnumerableHelper = Lanlavik.Data.EnumerableHelper;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Rights;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Règles métier des écritures de relevé bancaire
    /// </summary>
    public class ReleveBancaireEcritureRules : SaisieEcrituresRulesBase
    {
        public static readonly int NBOPERATIONMAXTORTALIA = 3000;
        public static readonly int NBOPERATIONMAXCOLLA = 1000;

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ReleveBancaireEcritureRules()
        {
        }

        #region SaisieEcrituresRulesBase

        /// <summary>
        /// Retourne une nouvelle instance d'un objet de type MouvementRules
        /// </summary>
        /// <returns>une instance du type MouvementRules</returns>
        public override MouvementRules DonnerInstanceMouvementRules()
        {
            return new ReleveBancaireMouvementRules();
        }

        /// <summary>
        /// Contrôle d'un entête d'écriture
        /// </summary>
        /// <param name="representationEcriture">représentation d'écriture à contrôler</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <param name="estEcritureEnAjout">L'écriture est en Ajout=True, ou en modification=False</param>
        /// <param name="tailleNoCompte">Nombre de caractères du No de compte</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="estSynchro">Import en mode web synchro</param>
        /// <returns>BusinessResult</returns>
        protected override BusinessResult ControlerEnteteEcriture(IRepresentationEcriture representationEcriture,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, bool estEcritureEnAjout, short tailleNoCompte,
            ModuleAppelant appelant, bool estSynchro = false)
        {
            var br = new BusinessResult();

            // Controle de la cohérence de la date et de l'exercice
            br.Merge(ControlerDatePiece(representationEcriture, estEcritureEnAjout, fournisseurDonneesEcriture, appelant));

            // The balance is checked only if the date and the exercise are consistent.
            if (br.IsSuccess)
            {
                // Si aucun mouvement, on contrôle les montants d'entête
                var mouvement = representationEcriture.DonnerMouvement(0);
                // The balance of the header amounts is checked only when the first row has an
                // account and at least one amount. An operation that is still empty passes.
                if (mouvement != null 
                    && mouvement.DonnerMvtInfosBase() != null 
                    && !mouvement.DonnerMvtInfosBase().CompteId.IsNullOrEmpty())
                {
                    if (mouvement.DonnerMvtInfosBase().MontantDebit.HasValue || mouvement.DonnerMvtInfosBase().MontantCredit.HasValue)
                    {
                        if (!EstOperationEquilibree(representationEcriture))
                        {
                            br.AddError(BusinessErrorKindsCompta.Ecriture.SommeMontantErreur, BusinessErrorResCompta.ReleveBancaire.SommeMontantErreur);
                        }
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Màj du libellé suite à un changement de date de pièce
        /// </summary>
        /// <param name="representationEcriture">représentation d'écriture à traiter</param>
        /// <param name="fournisseurDonnees">Données</param>
        /// <param name="contexteLibelleAuto">Contexte d'application des libellés automatiques</param>
        /// <returns>BusinessResult avec les messages de réussite ou erreur</returns>
        public override BusinessResult MajChangementLibellePiece(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, ContexteLibelleAuto contexteLibelleAuto)
        {
            var result = new BusinessResult();

            var mouvements = representationEcriture.DonnerListeMouvement();
            var dossierId = representationEcriture.DonnerEcriture().DossierId;

            // The automatic label is applied only while the operation still has a single row with
            // no account. After that, the user's entry is kept.
            if (mouvements != null
                && mouvements.HasOnlyOneElement() && (mouvements.First().DonnerMvtInfosBase().CompteId.IsNullOrEmpty()))
            {
                var leResultRlbq = fournisseurDonnees.RechercherSuivantLibelle(dossierId, representationEcriture.DonnerEcritureInfosBase().Libelle, contexteLibelleAuto);
                result.Merge(leResultRlbq);
                if (leResultRlbq.IsSuccess && leResultRlbq.Value != null)
                {
                    var leMouvement = representationEcriture.DonnerMouvement(0);
                    BusinessResult<Compte> leResultatCompte = null;

                    var modeTenueComptabilite =
                        fournisseurDonnees.DonnerModeTenueComptabilite(dossierId);
                    // Only the Normale and Budgetaire bookkeeping modes choose an account. In any
                    // other mode leResultatCompte stays null and nothing is changed.
                    switch (modeTenueComptabilite)
                    {
                        case ModeTenueComptabilite.Tresorerie:
                            leResultatCompte = fournisseurDonnees.DonnerCompteParNumero(dossierId,
                                representationEcriture.DonnerEcritureInfosBase().ExerciceId,
                                leResultRlbq.Value.CodeCptTresorerie,
                                NiveauContenuCompte.Aucun);
                            result.Merge(leResultatCompte);
                            break;

                        case ModeTenueComptabilite.Engagement:
                            leResultatCompte = fournisseurDonnees.DonnerCompteParNumero(dossierId,
                                representationEcriture.DonnerEcritureInfosBase().ExerciceId,
                                leResultRlbq.Value.CodeCompteEngagement,
                                NiveauContenuCompte.Aucun);
                            result.Merge(leResultatCompte);
                            break;
                    }

                    if (leResultatCompte != null && leResultatCompte.IsSuccess && leResultatCompte.Value != null)
                    {
                        leMouvement.DonnerMvtInfosBase().CompteId = leResultatCompte.Value.Id;

                        if (string.IsNullOrEmpty(leMouvement.DonnerMvtInfosSaisie().Libelle))
                        {
                            leMouvement.DonnerMvtInfosSaisie().Libelle = leResultRlbq.Value.LibelleMouvement;
                        }

                        if (string.IsNullOrEmpty(leMouvement.DonnerMvtInfosSaisie().Numero))
                        {
                            leMouvement.DonnerMvtInfosSaisie().Numero = leResultRlbq.Value.NumeroMouvement;
                        }

                        // The label and number are saved because MajChangementCompteMvtId may
                        // overwrite them from the account. They are put back afterwards, but only
                        // if they are not blank.
                        var libelleOrigine = leMouvement.DonnerMvtInfosSaisie().Libelle;
                        var reference = leMouvement.DonnerMvtInfosSaisie().Numero;

                        // Guid.Empty means no VAT is given to the account change.
                        result.Merge(MajChangementCompteMvtId(Guid.Empty, representationEcriture, leMouvement, fournisseurDonnees, !string.IsNullOrWhiteSpace(leMouvement.DonnerMvtInfosSaisie().Libelle)));

                        if (!string.IsNullOrWhiteSpace(reference))
                        {
                            leMouvement.DonnerMvtInfosSaisie().Numero = reference;
                        }
                        if (!string.IsNullOrWhiteSpace(libelleOrigine))
                        {
                            leMouvement.DonnerMvtInfosSaisie().Libelle = libelleOrigine;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Clears the account's extra data (quantities and dates) after an account change, but only
        /// the ones that are set. Each result is merged and none of them stops the others.
        /// </summary>
        public override BusinessResult EffacerDonneesExtraComptaSuiteChangementCpt(IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var br = new BusinessResult();

            if (representationMvt.DonnerMvtInfosSaisie().Quantite1.HasValue)
            {
                var br3 = EffacerDonneesExtraCompta(
                    representationMvt,
                    TypeAutreDonneeCpt.Quantite1,
                    fournisseur);

                br.Merge(br3);
            }

            if (representationMvt.DonnerMvtInfosSaisie().Quantite2.HasValue)
            {
                var br3 = EffacerDonneesExtraCompta(
                    representationMvt,
                    TypeAutreDonneeCpt.Quantite2,
                    fournisseur);

                br.Merge(br3);
            }

            if (representationMvt.DonnerMvtInfosSaisie().Date1.HasValue)
            {
                var br3 = EffacerDonneesExtraCompta(
                    representationMvt,
                    TypeAutreDonneeCpt.Date1,
                    fournisseur);

                br.Merge(br3);
            }

            if (representationMvt.DonnerMvtInfosSaisie().Date2.HasValue)
            {
                var br3 = EffacerDonneesExtraCompta(
                    representationMvt,
                    TypeAutreDonneeCpt.Date2,
                    fournisseur);

                br.Merge(br3);
            }

            return br;
        }

        /// <summary>
        /// Màj du compte suite à un changement de Id
        /// </summary>
        /// <param name="tvaId">Id de la TVA</param>
        /// <param name="representationEcriture">représentation d'écriture à traiter</param>
        /// <param name="representationMouvement">représentation du mouvement à traiter</param>
        /// <param name="fournisseur">Données</param>
        /// <param name="estLibelleRenseigne">Est ce que le libellé du mouvement a été renseigné avant l'appel à cette methode</param>
        /// <returns>BusinessResult avec les messages de réussite ou erreur</returns>
        public override BusinessResult MajChangementCompteMvtId(Guid tvaId, IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur,
            bool estLibelleRenseigne)
        {
            var br = new BusinessResult();

            IMvtInfosBase mouvementInfos = representationMouvement.DonnerMvtInfosBase();
            if (!mouvementInfos.CompteId.IsNullOrEmpty())
            {
                // When an account is set, the base rule recomputes the row, and its result
                // replaces the local one.
                br = base.MajChangementCompteMvtId(tvaId, representationEcriture, representationMouvement, fournisseur, estLibelleRenseigne);
            }
            else
            {
                // With no account, the amounts and VAT data of the row are cleared, so no amount
                // stays without an account.
                mouvementInfos.MontantCredit = null;
                mouvementInfos.MontantDebit = null;

                IMvtInfosTVA mouvementInfosTVA = representationMouvement.DonnerMvtInfosTVA();
                mouvementInfosTVA.MontantHT = null;
                mouvementInfosTVA.TVAId = null;
                mouvementInfosTVA.TauxTVA = null;

                IMvtInfosReleveBancaire mouvementInfosReleveBancaire = representationMouvement.DonnerMvtInfosReleveBancaire();
                mouvementInfosReleveBancaire.MontantHT = null;
                mouvementInfosReleveBancaire.MontantTVA = null;
            }
            return br;
        }

        /// <summary>
        /// Donner l'Id du compte associé à un ligne de détail d'écriture
        /// </summary>
        /// <param name="representationMouvement">Ligne du détail d'écriture</param>
        /// <param name="representationEcriture">Données d'écriture</param>
        /// <param name="fournisseur">Accès aux données</param>
        /// <param name="tailleNoCompte">Taille des numéros de comptes</param>
        /// <param name="controleIntervalle">Paramètre inutilisé dans ce cas : il n'y a jamais d'intervalle de code tva dans un relevé bancaire. Ce paramètre n'est utilisé que lors des écritures d'un module prorata.</param>
        /// <returns>Id du compte associé ou Guid.Empty s'il ne se pas appliquer</returns>
        public override BusinessResult<Guid?> DonnerCompteAssocieId(IRepresentationMouvement representationMouvement, 
            IRepresentationEcriture representationEcriture, 
            IFournisseurDonneesSaisieEcriture fournisseur, short tailleNoCompte, bool controleIntervalle)
        {
            var resultat = new BusinessResult<Guid?>();
            // Le calcul des comptes associés se fait si l'on a des lignes de détail intégrées par opération libre mais pas par opération suggérée
            if (representationEcriture != null && representationEcriture.DonnerEcriInfosReleveBancaire() != null && representationEcriture.DonnerEcriInfosReleveBancaire().EstVentilee 
                || representationMouvement != null && representationMouvement.DonnerMvtInfosBase() != null && representationMouvement.DonnerMvtInfosBase().NoOrdre > 1)
            {
                resultat = base.DonnerCompteAssocieId(representationMouvement, representationEcriture, fournisseur, tailleNoCompte, controleIntervalle);
            }
            return resultat;
        }

        /// <summary>
        /// Indique si l'affectation au règlement est accessible
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="compteId">Id du compte associé au mouvement</param>
        /// <param name="deviseIdEcriture">Identifiant de la devise de l'écriture</param>
        /// <param name="masqueSaisieEcri">Masque de saisie de l'écriture</param>
        /// <param name="fournisseur">Accès aux données</param>
        /// <returns>Vrai si l'affectation au règlement est accessible</returns>
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification = "Respect de  la norme d'lanlavik.")]
        public override BusinessResult<bool> EstAffectationRgltAccessible(Guid dossierId, Guid exerciceId, Guid journalId, Guid compteId, string deviseIdEcriture,
            MasqueSaisieEcriture masqueSaisieEcri, IFournisseurDonneesEcriture fournisseur)
        {
            // Settlement assignment is never offered for a bank statement.
            return new BusinessResult<bool> { Value = false };
        }

        #endregion

        /// <summary>
        /// Valider le chargement de la liste des opérations, en fonction du contexte.
        /// </summary>
        /// <param name="nombreOperation">nombre d'opération avant le chargement</param>
        /// <param name="typeChargementOperation">Type de chargement (Tortalia ou Collaboratif)</param>
        /// <returns>Le résultat du Rule avec le résultat de la validation</returns>
        public static BusinessResult ValiderChargementListeOperation(int nombreOperation, TypeChargementOperation typeChargementOperation)
        {
            return ValiderNombreOperationChargees(nombreOperation, typeChargementOperation);
        }

        /// <summary>
        /// Valider le nombre d'opération chargées, en fonction du contexte.
        /// </summary>
        /// <param name="nombreOperation">nombre d'opérations</param>
        /// <param name="typeChargementOperation">Type de chargement (Tortalia ou Collaboratif)</param>
        /// <returns>Le résultat du Rule avec le résultat de la validation</returns>
        public static BusinessResult ValiderNombreOperationChargees(int nombreOperation, TypeChargementOperation typeChargementOperation)
        {
            var result = new BusinessResult();
            // Collaboratif_Magasin and any other value have no limit.
            switch (typeChargementOperation)
            {
                case TypeChargementOperation.TortaLia:
                    result.Merge(ControlerNombreOperation(nombreOperation, NBOPERATIONMAXTORTALIA));
                    break;
                case TypeChargementOperation.Collaboratif:
                    result.Merge(ControlerNombreOperation(nombreOperation, NBOPERATIONMAXCOLLA));
                    break;
                case TypeChargementOperation.Collaboratif_Magasin:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Contrôle du nombre d'opérations
        /// </summary>
        /// <param name="nombreOperation">Nombre d'opérations</param>
        /// <param name="nombreMax">Nombre maximum d'opérations</param>
        /// <returns>Le résultat du Rule avec le résultat du contrôle</returns>
        private static BusinessResult ControlerNombreOperation(int nombreOperation, int nombreMax)
        {
            var result = new BusinessResult();
            // The limit itself is allowed: 3000 operations pass in TortaLia mode, 3001 fail.
            if (nombreOperation > nombreMax)
            {
                result.AddError(BusinessErrorKindsCompta.Ecriture.NombreOperationTropEleve, BusinessErrorResCompta.ReleveBancaire.NombreOperationTropEleve);
            }

            return result;
        }

        /// <summary>
        /// Vérifie si une opération ventilée est valide
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <param name="representationMouvement">Représentation du mouvement</param>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <param name="appelant">Module appelant</param>
        /// <returns>Les messages d'avertissement ou de succès lors du contrôle</returns>
        public static BusinessResult OperationVentileeValide(IRepresentationEcriture representationEcriture, 
            IRepresentationMouvement representationMouvement, 
            Ecriture ecriture,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, ModuleAppelant appelant)
        {
            var br = new BusinessResult();

            // Controle que la somme mvt de la ligne du détail(MvtsTemp) correspond à l'opération  du relevé
            var ecritureRules = new EcritureRules();
            var mvtRules = new MouvementRules();
            var ecritureMetierRules = new EcritureMetierRules(ecritureRules);
            var cumulateurTva = new CumulateurEcritureTVA();

            // Contrôle de l'équilibre de l'opération
            if (!EstOperationEquilibree(representationEcriture))
            {
                br.AddError(BusinessErrorKindsCompta.Ecriture.SommeMontantErreur, BusinessErrorResCompta.ReleveBancaire.SommeMontantErreur);
            }

            // The steps run in order and each one replaces br. A later step runs only if the
            // previous one succeeded, so only the errors of the first failing step are returned.
            if (br.IsSuccess)
            {
                br = mvtRules.ControlerTVADansDate(representationMouvement, representationEcriture.DonnerEcritureInfosBase().DatePiece,
                    fournisseurDonneesEcriture);
            }

            if (br.IsSuccess)
            {
                br = ecritureRules.ControlerCodeTVAPresentDansMvts(representationMouvement,
                    EcritureRules.DonnerListeIdTVAPresents(representationEcriture), fournisseurDonneesEcriture, appelant);
            }

            if (br.IsSuccess && ecriture.ListeMouvement != null)
            {
                foreach (Mouvement mouvement in ecriture.ListeMouvement)
                {
                    br.Merge(cumulateurTva.AjouterMouvement(mouvement, fournisseurDonneesEcriture));
                }
            }

            if (br.IsSuccess)
            {
                // cumulateurTva holds the rows of the entry before the VAT totals and
                // consistency checks.
                br = ecritureRules.ControlerTotalTVA(
                    ecriture.DossierId,
                    cumulateurTva,
                    fournisseurDonneesEcriture,
                    appelant);
            }

            if (br.IsSuccess)
            {
                br = ecritureMetierRules.VerifierCoherenceTvaHt(
                    ecriture,
                    cumulateurTva,
                    fournisseurDonneesEcriture,
                    appelant);
            }

            return br;
        }

        /// <summary>
        /// indique si l'opération est équilibrée
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <returns>Vrai si équilibre</returns>
        public static bool EstOperationEquilibree(IRepresentationEcriture representationEcriture)
        {
            var soldeMvts = new EcritureRules().CalculerSoldeEcriture(representationEcriture);
            var soldeEntete = CalculerSoldeEntete(representationEcriture);

            // The lines' balance and the header's balance (debit minus credit) must cancel out
            // exactly. For example, a header debit of 100 needs lines whose own balance is -100.
            return (soldeMvts + soldeEntete) == 0;
        }
        
        /// <summary>
        /// Calcul de l'écart Débit / Crédit sur un relevé bancaire
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture à analyser</param>
        /// <returns>L'écart Débit - Crédit</returns>
        private static decimal CalculerSoldeEntete(IRepresentationEcriture representationEcriture)
        {
            // Montant Débit - Montant Crédit = Ecart
            return representationEcriture.DonnerEcritureInfosBase().MontantDebit
                .Subtract(representationEcriture.DonnerEcritureInfosBase().MontantCredit).GetValueOrDefault();
        }

        /// <summary>
        /// Numéro de pièce suivant lorsque l'incrément automatique est sur Aucun
        /// </summary>
        /// <param name="sessionIdentique">True = l'écriture précédente est bien celle ci-dessus</param>
        /// <param name="numeroPieceEcriPrecedente">Numéro de pièce de l'écriture précédente</param>
        /// <returns>RIEN</returns>
        public override string DonnerNumeroPieceIncrementAucun(bool sessionIdentique, string numeroPieceEcriPrecedente)
        {
            // With no automatic increment, no document number is proposed.
            return string.Empty;
        }

        /// <summary>
        /// Met à jour le montant hors taxe du mouvement 1 si l'écriture respecte les conditions suivantes :
        /// il y a un mouvement 1 avec un compte associé, l'écriture porte sur une opération complète 
        /// et le montant n'est pas une tva.
        /// </summary>
        /// <param name="representationEcriture">Représentation de l'écriture</param>
        /// <param name="representationMouvement">Représentation de mouvement</param>
        /// <param name="gestionTVA">Droit de gestion de la Tva</param>
        /// <returns>Indique si le montant hors taxe du mouvement du relevé a été mis à jour</returns>
        public static bool MettreAJourMontantHTMouvement(IRepresentationEcriture representationEcriture,
                                                    IRepresentationMouvement representationMouvement,
                                                    RightType gestionTVA)
        {
            var montantHTAMaj = false;
            // A null representation leaves everything unchanged and returns false.
            if (representationEcriture == null 
                || representationMouvement == null)
            {
                return montantHTAMaj;
            }

            IMvtInfosBase mvtReleveInfosBase = representationMouvement.DonnerMvtInfosBase();
            IMvtInfosTVA mvtReleveInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            IMvtInfosTVAMontant mvtReleveInfosTVAMontant = representationMouvement.DonnerMvtInfosTVAMontant();
            IMvtInfosReleveBancaire mouvementInfosReleveBancaire = representationMouvement.DonnerMvtInfosReleveBancaire();

            // Si l'écriture a un unique mouvement avec un compte, qu'elle porte sur une opération complète 
            // et si le montant n'est pas une tva
            if (mvtReleveInfosBase != null 
                && mvtReleveInfosBase.NoOrdre == 1 
                && !mvtReleveInfosBase.CompteId.IsNullOrEmpty()
                && mvtReleveInfosTVA != null
                && mouvementInfosReleveBancaire != null)
            {
                decimal montantOperation = 0;
                IEcritureInfosBase operationInfosBase = representationEcriture.DonnerEcritureInfosBase();
                if (operationInfosBase != null)
                {
                    // When both are present the debit wins, and the counterpart goes on the
                    // opposite side. For example, a header debit of 120 gives the row a credit of
                    // 120.
                    if (operationInfosBase.MontantDebit.HasValue)
                    {
                        montantOperation = operationInfosBase.MontantDebit.Value;
                    }
                    else if (operationInfosBase.MontantCredit.HasValue)
                    {
                        montantOperation = operationInfosBase.MontantCredit.Value;
                    }

                    // Si montant en ttc alors montant ht = ttc
                    if (mvtReleveInfosTVA.TVAId.IsNullOrEmpty()
                        || !mvtReleveInfosTVA.TauxTVA.HasValue
                        || gestionTVA == RightType.Hidden)
                    {
                        mouvementInfosReleveBancaire.MontantHT = montantOperation;
                        montantHTAMaj = true;

                        // Contrepartie
                        // Débit
                        if (operationInfosBase.MontantDebit.HasValue)
                        {
                            mvtReleveInfosBase.MontantCredit = montantOperation;
                        }
                        else if (operationInfosBase.MontantCredit.HasValue)
                        {
                            mvtReleveInfosBase.MontantDebit = montantOperation;
                        }
                    }

                    // pour les mouvements avec tva, la tva est deduite du montant
                    // si montant ttc < montant ht alors la tva restante est considérée comme étant le montant HT
                    if (mvtReleveInfosTVAMontant != null)
                    {
                        // When a VAT is set but its rate is missing or zero, the VAT amount is the
                        // rest: TTC 120 minus HT 100 gives 20, posted on the side opposite the
                        // header. This needs HT to be no more than TTC.
                        if (mouvementInfosReleveBancaire.MontantHT.HasValue 
                            && montantOperation >= mouvementInfosReleveBancaire.MontantHT.Value 
                            && !mvtReleveInfosTVA.TVAId.IsNullOrEmpty())
                        {
                            if (!mvtReleveInfosTVA.TauxTVA.HasValue || mvtReleveInfosTVA.TauxTVA.Value == 0)
                            {
                                if (gestionTVA != RightType.Hidden)
                                {
                                    mouvementInfosReleveBancaire.MontantTVA = montantOperation - mouvementInfosReleveBancaire.MontantHT;
                                    if (operationInfosBase.MontantDebit.HasValue)
                                    {
                                        mvtReleveInfosTVAMontant.MontantTVACredit = mouvementInfosReleveBancaire.MontantTVA;
                                    }
                                    else if (operationInfosBase.MontantCredit.HasValue)
                                    {
                                        mvtReleveInfosTVAMontant.MontantTVADebit = mouvementInfosReleveBancaire.MontantTVA;
                                    }
                                    montantHTAMaj = true;
                                }
                            }
                        }

                    }
                }
            }

            return montantHTAMaj;
        }

        /// <summary>
        /// Ajouter le préfixe aux messages d'erreurs - Requis par CO pour indiquer les écritures en erreurs
        /// </summary>
        /// <param name="br">BusinessResult</param>
        /// <param name="prefixe">Préfixe</param>
        /// <param name="representationEcriture">Représentation d'écriture</param>
        public static void AjouterPrefixeMessageErreur(BusinessResult br, string prefixe, IRepresentationEcriture representationEcriture)
        {
            // The prefix is a composite format string: {0} receives the document date and {1} the
            // amount with 2 decimals. An empty value is passed when one of them is missing.
            if (br != null && !string.IsNullOrWhiteSpace(prefixe) && representationEcriture != null)
            {
                var datePiece = string.Empty;
                var montant = string.Empty;

                var infosEcriture = representationEcriture.DonnerEcritureInfosBase();
                if (infosEcriture != null)
                {
                    if (infosEcriture.DatePiece.HasValue)
                    {
                        datePiece = infosEcriture.DatePiece.Value.ToShortDateString();
                    }

                    if (infosEcriture.MontantDebit.HasValue || infosEcriture.MontantCredit.HasValue)
                    {
                        montant = infosEcriture.MontantDebit.HasValue ?
                            infosEcriture.MontantDebit.Value.ToStringMontantFormate(2) :
                            infosEcriture.MontantCredit.Value.ToStringMontantFormate(2);
                    }

                    // Nothing is added when the entry has no base information.
                    br.CompleteMessage(
                        string.Format(
                        CultureInfo.CurrentUICulture,
                        prefixe,
                        datePiece,
                        montant));
                }
            }
        }

        /// <summary>
        /// Indique si dossier est un dossier configuré pour un usage collaboratif
        /// et soumis a gèrer des champs avec des affectations analytiques
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier de comptabilité</param>
        /// <param name="modules">Liste des modules licenciés</param>
        /// <param name="fournisseurDonneesSaisieEcriture">Fournisseur de données</param>
        /// <param name="infosComptables">Description comptable du tiers</param>
        /// <returns>true-> c'est un dossier collaboratif</returns>
        public static BusinessResult<bool> EstDossierCollaboratifSaisie(int domaineId, Guid dossierId, ModuleCollection modules, IFournisseurDonneesSaisieEcriture fournisseurDonneesSaisieEcriture, EntrepriseDescriptionInfosComptables infosComptables)
        {
            var result = new BusinessResult<bool> { Value = false };
            // Only collaborative client types with the bank statement module bit set can qualify.
            // For the Isabase type, the base must also be a service-provider base on a
            // collaborative installation.
            if (infosComptables != null
                && (infosComptables.TypeComptaClientId == TypeComptaClient.TortaliaCollaboratif
                    || infosComptables.TypeComptaClientId == TypeComptaClient.IsabaseCollaboratif))
            {
                // Bit test: the bank statement module may be combined with other module flags.
                if (infosComptables.ListeParametreComptaCollaboratif.Any(t =>
                    (t.TypeModuleComptaCollaboratifId & TypeModuleComptaCollaboratif.QualiBanq)
                    == TypeModuleComptaCollaboratif.QualiBanq))
                {
                    if (infosComptables.TypeComptaClientId == TypeComptaClient.IsabaseCollaboratif)
                    {
                        var resultBasePrestaCollab = EstBasePrestataireSurInstallCollaborative(domaineId, modules, fournisseurDonneesSaisieEcriture);
                        result.Merge(resultBasePrestaCollab);
                        result.Value = resultBasePrestaCollab.Value;
                    }
                    else
                    {
                        result.Value = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle S'il existe une opération mise à dispo en collaboratif
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier de comptabilité</param>
        /// <param name="modules">Liste des modules licenciés</param>
        /// <param name="fournisseurDonneesSaisieEcriture">Fournisseur de données</param>
        /// <param name="operationReleveBancaireFiltre">Filtre sur les opérations à renvoyer (Statut, signe de l'opération</param>
        /// <param name="infosComptables">Description comptable du tiers</param>
        /// <returns>Vrai, si il y a au moins 1 opération mise à dispo en collaboratif</returns>
        public static BusinessResult<bool> ExisteOperationMiseADispoCollab(int domaineId, Guid dossierId, ModuleCollection modules, IFournisseurDonneesSaisieEcriture fournisseurDonneesSaisieEcriture, OperationReleveBancaireFiltre operationReleveBancaireFiltre, EntrepriseDescriptionInfosComptables infosComptables)
        {
            var result = new BusinessResult<bool> { Value = false };
            if (infosComptables != null
                && infosComptables.TypeComptaClientId == TypeComptaClient.IsabaseCollaboratif)
            {
                if (infosComptables.ListeParametreComptaCollaboratif.Any(t =>
                    (t.TypeModuleComptaCollaboratifId & TypeModuleComptaCollaboratif.QualiBanq)
                    == TypeModuleComptaCollaboratif.QualiBanq))
                {
                    var boolResult = fournisseurDonneesSaisieEcriture.ExisteOperationMiseADispoCollaboratif(dossierId, operationReleveBancaireFiltre);
                    result.Merge(boolResult);
                    result.Value = boolResult.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifie si la base est un prestataire et que l'installation est collaborative
        /// permet de récupérer des opérations mises à dispo en collaboratif
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="modules">Liste des modules licenciés</param>
        /// <param name="fournisseurDonneesSaisieEcriture">Fournisseur de données</param>
        /// <returns>Vrai</returns>
        private static BusinessResult<bool> EstBasePrestataireSurInstallCollaborative(int domaineId, ModuleCollection modules, IFournisseurDonneesSaisieEcriture fournisseurDonneesSaisieEcriture)
        {
            var result = new BusinessResult<bool> { Value = false };
            // Only a base that is not itself collaborative counts as a service provider. If the
            // query fails, the value is false.
            if (EchangesCollaboratifRules.EstTypeInstallationBaseCollaborative(modules))
            {
                var boolResult = fournisseurDonneesSaisieEcriture.EstBaseCollaborative(domaineId);
                result.Merge(boolResult);
                result.Value = result.IsSuccess && !boolResult.Value;
            }

            return result;
        }
        
        /// <summary>
        /// Transformation préférence écriture utilisateur --> Préférence saisie
        /// </summary>
        /// <param name="prefRBUtil">Préférence relevé bancaire utilisateur</param>
        /// <param name="prefSEDossier">Préférence dossier</param>
        /// <param name="paramSaisieRB">Paramètre saisie relevé bancaire</param>
        public virtual void TransformerPrefReleveBancaireVersParamSaisie(CO_PrefReleveBancaire prefRBUtil, 
            CO_PrefEcritureDossier prefSEDossier, ParamSaisieReleveBancaire paramSaisieRB)
        {
            // The general entry preferences are applied first and then partly overwritten. The
            // four due-date options are always off for a bank statement.
            TransformerPrefEcritureVersParamSaisie(prefSEDossier, paramSaisieRB);

            // En RB, paramètre spécifique à la saisie d'écritures
            paramSaisieRB.DatesEcheances = false;
            paramSaisieRB.EcheancesClients = false;
            paramSaisieRB.EcheancesFournisseurs = false;
            paramSaisieRB.SaisieEcheancesEntete = false;

            // Le reste des paramètres
            paramSaisieRB.AffichageDateValeur = prefRBUtil.AffichageDateValeur.HasValue ? prefRBUtil.AffichageDateValeur.Value : false;
            paramSaisieRB.AffichageCodeOperation = prefRBUtil.AffichageCodeOperation.HasValue ? prefRBUtil.AffichageCodeOperation.Value : false;
            paramSaisieRB.SaisieNumeroPiece = prefRBUtil.SaisieNumeroPiece.HasValue ? prefRBUtil.SaisieNumeroPiece.Value : false;
            paramSaisieRB.AffichageSaisieDateFacture = prefRBUtil.SaisieDateFacture.HasValue ? prefRBUtil.SaisieDateFacture.Value : false;
            paramSaisieRB.SaisieLibelleMouvement = true;

            // A stored display value of 0 gives the Debit/Credit layout; any other or missing
            // value gives a single amount.
            if (prefRBUtil.AffichageMontants.HasValue && prefRBUtil.AffichageMontants.Value == 0)
                paramSaisieRB.AffichageMontants = PresentationMontantsDebitCredit.DebitCredit;
            else
                paramSaisieRB.AffichageMontants = PresentationMontantsDebitCredit.Montant;
            // Without a preference, the auto-increment type keeps the value set by the general
            // transformation.
            if (prefRBUtil.IncrementAutoNumeroPiece.HasValue)
            {
                paramSaisieRB.TypeIncrementAutoNoPiece = prefRBUtil.IncrementAutoNumeroPiece.Value;
            }
            paramSaisieRB.EstSaisieAssisteActive = prefRBUtil.SaisieAssistee.HasValue ? prefRBUtil.SaisieAssistee.Value : false;
            paramSaisieRB.AfficherLibelleCompte = prefRBUtil.AffichageLibelleCompte.HasValue ? prefRBUtil.AffichageLibelleCompte.Value : false;
            paramSaisieRB.AffichageMontantsTVA = prefRBUtil.SaisieMontantsTVA.HasValue ? prefRBUtil.SaisieMontantsTVA.Value : false;
            paramSaisieRB.CalculAutoTVA = prefRBUtil.CalculAutomatiqueTVA.HasValue ? prefRBUtil.CalculAutomatiqueTVA.Value : false;

            // Autres paramètres 
            paramSaisieRB.UtilisationComptesAssocies = prefRBUtil.UtilisationComptesAssocies.HasValue ? prefRBUtil.UtilisationComptesAssocies.Value : false;
            paramSaisieRB.RepriseLibellePlanComptable = prefRBUtil.RepriseLibellePlanComptable.HasValue ? prefRBUtil.RepriseLibellePlanComptable.Value : false;
            paramSaisieRB.LibelleContrepartieAutogeneree = prefRBUtil.LibelleContrepartieAutogeneree.HasValue ? prefRBUtil.LibelleContrepartieAutogeneree.Value : ModeAlimentationLibelleSaisie.AucunLibelle;
            paramSaisieRB.NumeroContrepartieAutogeneree = prefRBUtil.NumeroContrepartieAutogeneree.HasValue ? prefRBUtil.NumeroContrepartieAutogeneree.Value : ModeAlimentationLibelleSaisie.AucunLibelle;
            paramSaisieRB.ModeAlimentationLibelleRepriseTVA = prefRBUtil.LibelleTVAAutogeneree.HasValue ? prefRBUtil.LibelleTVAAutogeneree.Value : ModeAlimentationLibelleSaisie.AucunLibelle;
            paramSaisieRB.CompteReprisLibelle = prefRBUtil.ComptesAuLibelleRepris;
            paramSaisieRB.TypeLibelleRecoAuto = prefRBUtil.TypeLibelleRecoAutoId.HasValue ? prefRBUtil.TypeLibelleRecoAutoId.Value : TypeLibelleRecoAuto.LibelleComplementaire;
            paramSaisieRB.ControlerCreationSousCompte = true;
            paramSaisieRB.LimitationListeComptesMvt = prefRBUtil.LimitationListeComptesMvt.HasValue ? prefRBUtil.LimitationListeComptesMvt.Value : false;
        }

        /// <summary>
        /// liste les droits possibles pour l'affichage d'une date valeur
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>les droits possibles pour l'affichage d'une date valeur</returns>
        public static BusinessResult<RightType> DonnerDroitAffichageDateValeur(IFournisseurDonneesReleveBancaire fournisseur)
        {
            var result = new BusinessResult<RightType>();
            var resultat = fournisseur.DonnerParamReleveBancaire();
            result.Merge(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                // In each rights method below, a missing or false setting gives Unauthorized. If
                // the read fails, the value is left at its default.
                result.Value = (resultat.Value.AffichageDateValeur == true) ? RightType.ReadOnly : RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// liste les droits possibles pour l'affichage du code opération
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>les droits possibles pour l'affichage du code opération</returns>
        public static BusinessResult<RightType> DonnerDroitAffichageCodeOperation(IFournisseurDonneesReleveBancaire fournisseur)
        {
            var result = new BusinessResult<RightType>();
            var resultat = fournisseur.DonnerParamReleveBancaire();
            result.Merge(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                result.Value = (resultat.Value.AffichageCodeOperation == true) ? RightType.ReadOnly : RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// liste les droits possibles de l'affichage du numero de piece
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>les droits possibles de l'affichage du numero de piece</returns>
        public static BusinessResult<RightType> DonnerDroitAffichageNumeroPiece(IFournisseurDonneesReleveBancaire fournisseur)
        {
            var result = new BusinessResult<RightType>();
            var resultat = fournisseur.DonnerParamReleveBancaire();
            result.Merge(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                result.Value = (resultat.Value.SaisieNumeroPiece == true) ? RightType.Update : RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// Liste les droits possibles sur le libellé de pièce
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>les droits possibles sur le libellé de pièce</returns>
        public static BusinessResult<RightType> DonnerDroitSaisirLibellePiece(IFournisseurDonneesReleveBancaire fournisseur)
        {
            var result = new BusinessResult<RightType>();
            var resultat = fournisseur.DonnerParamReleveBancaire();
            result.Merge(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                result.Value = (resultat.Value.SaisieLibellePiece == true) ? RightType.Update : RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// liste les droits possibles pour l'affichage de la saisie d'une date de facture
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>les droits possibles pour l'affichage de la saisie d'une date de facture</returns>
        public static BusinessResult<RightType> DonnerDroitAffichageDateFacture(IFournisseurDonneesReleveBancaire fournisseur)
        {
            var result = new BusinessResult<RightType>();
            var resultat = fournisseur.DonnerParamReleveBancaire();
            result.Merge(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                result.Value = (resultat.Value.AffichageSaisieDateFacture == true) ? RightType.Update : RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// Liste les droits possibles pour l'affichage du montant des tva
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>les droits possibles pour l'affichage du montant des tva</returns>
        public static BusinessResult<RightType> DonnerDroitAffichageMontantTVA(IFournisseurDonneesReleveBancaire fournisseur)
        {
            var result = new BusinessResult<RightType>();
            // Unlike the other rights, this one starts as Unauthorized, so a failed read still
            // gives a usable value.
            result.Value = RightType.Hidden;
            var resultat = fournisseur.DonnerParamReleveBancaire();
            result.Merge(resultat);
            if (resultat.IsSuccess && resultat.Value != null && resultat.Value.AffichageMontantsTVA == true)
            {
                result.Value = RightType.Update;
            }

            return result;
        }

        /// <summary>
        /// Liste les droits sur l'ordre d'affichage débit / crédit dans les opérations
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>L'ordre d'affichage du débit et du crédit</returns>
        public static BusinessResult<PresentationMontantsDebitCredit> DonnerOrdreAffichageMontantsDebitCredit(IFournisseurDonneesReleveBancaire fournisseur)
        {
            var result = new BusinessResult<PresentationMontantsDebitCredit>();
            var resultat = fournisseur.DonnerParamReleveBancaire();
            result.Merge(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                result.Value = resultat.Value.AffichageMontants;
            }

            return result;
        }

        /// <summary>
        /// Donner le droit GestionTVANiveauReleveBancaire
        /// </summary>
        /// <param name="fournisseur">Ressource de la page contenant les methodes d'accès aux données</param>
        /// <returns>Le droit</returns>
        public static BusinessResult<RightType> DonneDroitGestionTVANiveauReleveBancaire(IFournisseurDonneesReleveBancaire fournisseur)
        {
            var result = new BusinessResult<RightType>();
            var resultat = fournisseur.DonnerParamReleveBancaire();
            result.Merge(resultat);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                result.Value = (resultat.Value.GestionTVANiveauReleveBancaire == true) ? RightType.Update : RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// Donner le droit ModifierOperation
        /// </summary>
        /// <param name="representationEcriture">Représentation d'écriture</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="compteBancaireCompteJournal">Association compte bancaire/compte/journal</param>
        /// <param name="estValide">Vrai si écriture validée</param>
        /// <returns>Le droit</returns>
        public static BusinessResult<RightType> DonneDroitModifierOperation(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseur, LienCompteCompteBancaire compteBancaireCompteJournal, bool estValide)
        {
            var result = new BusinessResult<RightType> { Value = RightType.Update };
            IEcriture entete = representationEcriture.DonnerEcriture();
            IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();

            // With no journal linked to the bank account, the operation cannot be selected for
            // editing.
            if (compteBancaireCompteJournal.JournalId.IsNullOrEmpty())
            {
                result.Value = RightType.ReadOnly;
            }
            else
            {
                var resultat = fournisseur.DonnerJournal(entete.DossierId, infosBase.ExerciceId, compteBancaireCompteJournal.JournalId.Value);
                result.Merge(resultat);
                // A document date on or before the journal's closing date (compared by day), or an
                // entry that is already validated, blocks any change.
                if ((resultat.IsSuccess && resultat.Value != null && infosBase.DatePiece.HasValue && infosBase.DatePiece.IsLessThanOrEqualTo(resultat.Value.DateCloture, DateComparisonType.DateOnly))
                    || estValide)
                {
                    result.Value = RightType.Hidden;
                }
            }

            return result;
        }

        /// <summary>
        /// Donner le droit DernierNoPiece
        /// </summary>
        /// <param name="representationEcriture">Représentation d'écriture</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="compteBancaireCompteJournal">Association compte bancaire/compte/journal</param>
        /// <returns>Le droit</returns>
        public static BusinessResult<RightType> DonneDroitDernierNumeroPiece(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseur, LienCompteCompteBancaire compteBancaireCompteJournal)
        {
            var result = new BusinessResult<RightType> { Value = RightType.ReadOnly };
            var resultat = DonneDernierNumeroPieceJournalAssoCptBanque(representationEcriture, fournisseur, compteBancaireCompteJournal);
            result.Merge(resultat);
            // An empty last document number, or no journal at all, gives Unauthorized. A failed
            // read leaves NotSelectable.
            if (resultat.IsSuccess && string.IsNullOrEmpty(resultat.Value))
            {
                result.Value = RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// Donner avec le journal associé au compte bancaire le dernier No de pièce
        /// </summary>
        /// <param name="representationEcriture">Représentation d'écriture</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="compteBancaireCompteJournal">Association compte bancaire/compte/journal</param>
        /// <returns>Le dernier No de pièce</returns>
        public static BusinessResult<string> DonneDernierNumeroPieceJournalAssoCptBanque(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseur, LienCompteCompteBancaire compteBancaireCompteJournal)
        {
            var result = new BusinessResult<string>();
            IEcriture entete = representationEcriture.DonnerEcriture();
            IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();
            if (!compteBancaireCompteJournal.JournalId.IsNullOrEmpty())
            {
                var resultat = fournisseur.DonnerJournal(entete.DossierId, infosBase.ExerciceId, compteBancaireCompteJournal.JournalId.Value);
                result.Merge(resultat);
                if (resultat.IsSuccess && resultat.Value != null)
                {
                    result.Value = resultat.Value.DernierNoPiece;
                }
            }

            return result;
        }

        /// <summary>
        /// Génèrer les mouvements de récap de la TVA
        /// </summary>
        /// <param name="operation">Opération du relevé</param>
        /// <param name="recapTVA">Lignes du récap de la TVA</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <returns>résultat des contrôles</returns>
        public static BusinessResult GenererMouvementsRecapTVA(OperationReleveBancaire operation,
            List<LigneRecapTVAOperationV1> recapTVA,
            Guid exerciceId,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var br = new BusinessResult();

            var nbNombreDecimale = fournisseurDonneesEcriture.DonnerNbDecimalMontant(operation.DeviseId);
            br.Merge(nbNombreDecimale);
            if (nbNombreDecimale.IsSuccess)
            {
                // Récupération du compte associé à chaque TVA
                foreach (var ligne in recapTVA)
                {
                    var mouvementReleveResult = LigneRecapV1VersMouvementReleve(operation, exerciceId, ligne, fournisseurDonneesEcriture, nbNombreDecimale.Value);
                    br.Merge(mouvementReleveResult);
                    if (!mouvementReleveResult.IsSuccess)
                    {
                        // The loop stops at the first row that fails; a row that returns nothing
                        // is skipped. Rows already added stay in the operation, so on failure the
                        // operation can be left partly filled.
                        break;
                    }

                    if (mouvementReleveResult.Value == null)
                    {
                        continue;
                    }

                    operation.ListeMouvement.Add(mouvementReleveResult.Value);
                }
            }

            return br;
        }
        /// <summary>
        /// Convertir une ligne de récap TVA en mouvement de relevé
        /// </summary>
        /// <param name="operation">Opération du relevé</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="ligne">Ligne de récap TVA</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <param name="nbNombreDecimale">Nombre de décimal à afficher dans les montants</param>
        /// <returns>BusinessResult avec MouvementReleve</returns>
        private static BusinessResult<MouvementReleve> LigneRecapV1VersMouvementReleve(OperationReleveBancaire operation, Guid exerciceId, LigneRecapTVAOperationV1 ligne, IFournisseurDonneesEcriture fournisseurDonneesEcriture, int nbNombreDecimale)
        {
            var result = new BusinessResult<MouvementReleve>();
            if (operation != null && ligne != null)
            {
                var tvaResult = fournisseurDonneesEcriture.DonnerTVA(ligne.DossierId, ligne.TVAId);
                result.Merge(tvaResult);

                // The rows are generated only when the VAT has at least one per-exercise setting
                // and is neither reverse charge nor one that needs a reverse-charge code.
                // Otherwise the result has no value, and the loop in GenererMouvementsRecapTVA
                // skips that row.
                if (tvaResult.IsSuccess
                    && tvaResult.Value != null
                    && !tvaResult.Value.ListeTvaExo.IsNullOrEmpty()
                    && !tvaResult.Value.TypeOperationTVA.EstTvaAutoLiquidation
                    && !tvaResult.Value.TypeOperationTVA.NecessiteCodeAutoLiquidation)
                {
                    var tvaExo = tvaResult.Value.ListeTvaExo.FirstOrDefault(t => exerciceId.IsEqual(t.ExerciceId));
                    if (tvaExo != null)
                    {
                        var mouvementReleve = new MouvementReleve
                        {
                            CompteId = tvaExo.CompteId,
                            DossierId = ligne.DossierId,
                            Id = Guid.NewGuid(),
                            OperationReleveId = ligne.OperationId,
                            ListeAffectationAnalytique = new List<LigneAffectationAnalytique>(),
                            NoOrdre = operation.ListeMouvement.Count + 1,
                            TvaId = ligne.TVAId,
                            TauxTva = ligne.Taux,
                            MontantTvaCredit = ligne.MontantCredit,
                            MontantTvaDebit = ligne.MontantDebit,
                        };

                        if (mouvementReleve.MontantTvaCredit.HasValue)
                        {
                            // The recap line carries only the VAT amount, so the base is rebuilt
                            // as TVA / taux; for example 20 of VAT at rate 0.2 gives a base of
                            // 100, rounded to the currency's decimals. A zero TauxTva would throw
                            // a DivideByZeroException, so the recap line must carry a non-zero
                            // rate.
                            mouvementReleve.MontantCredit = (mouvementReleve.MontantTvaCredit.Value / mouvementReleve.TauxTva).ArrondirMontant(nbNombreDecimale);
                        }
                        if (mouvementReleve.MontantTvaDebit.HasValue)
                        {
                            mouvementReleve.MontantDebit = (mouvementReleve.MontantTvaDebit.Value / mouvementReleve.TauxTva).ArrondirMontant(nbNombreDecimale);
                        }

                        result.Value = mouvementReleve;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Controler les données que l'opération du relevé avant de la récupérer
        /// </summary>
        /// <param name="representationOperation">Representation de l'opération en cours dans l'UI du relevé</param>
        /// <param name="representationOperationEnBase">représentation de l'operation en base (en modification)</param>
        /// <param name="operation">Opération du relevé</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <returns>résultat des contrôles</returns>
        public BusinessResult ControlerOperationReleveBancaire(
            IRepresentationEcriture representationOperation,
            IRepresentationEcriture representationOperationEnBase, 
            OperationReleveBancaire operation,
            ModuleAppelant appelant,
            Guid exerciceId,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var br = new BusinessResult();

            // Contrôle du compte sur la première ligne de détail
            IEnumerable<IRepresentationMouvement> mouvements = representationOperation.DonnerListeMouvement();
            // First() throws on an empty list, so the operation must always hold at least one row.
            // When the first row has no account, no check runs and the result is a success.
            if (!mouvements.First().DonnerMvtInfosBase().CompteId.IsNullOrEmpty())
            {
                if (!EstOperationEquilibree(representationOperation))
                {
                    br.AddError(BusinessErrorKindsCompta.Ecriture.SommeMontantErreur, BusinessErrorResCompta.ReleveBancaire.SommeMontantErreur);
                }

                var datePiece = representationOperation.DonnerEcritureInfosBase().DatePiece;

                var idTvasMouvement = EcritureRules.DonnerListeIdTVAPresents(representationOperation);
                foreach (var mouvementReleve in mouvements)
                {
                    //Controle que la date piece soit supérieure ou égale à la date valide des TVA au niveau du mouvement
                    br.Merge(this.MouvementRules.ControlerTVADansDate(mouvementReleve, datePiece, fournisseurDonneesEcriture));

                    // Contrôle la présence du code TVA au niveau du compte
                    br.Merge(this.MouvementRules.ControlerPresenceTVACompte(mouvementReleve, representationOperationEnBase,
                        appelant, fournisseurDonneesEcriture));

                    //Controle si le code TVA est renseigné que le code TVA est bien présent dans la liste des mouvements
                    br.Merge(this.ControlerCodeTVAPresentDansMvts(mouvementReleve, idTvasMouvement, fournisseurDonneesEcriture, appelant));

                    //Contrôle la cohérence Tva et Compte

                    var mouvementTva = mouvementReleve.DonnerMvtInfosTVA();
                    var mouvementInfosBase = mouvementReleve.DonnerMvtInfosBase();
                    var mouvement = mouvementReleve.DonnerMouvement();

                    br.Merge(SaisieEcrituresMvtRulesBase.ControlerCompteMvtCompteTVA(fournisseurDonneesEcriture, mouvementTva.TVAId, mouvement, mouvementInfosBase, mouvementTva, appelant == ModuleAppelant.Import));
                }

                // Retour les données de l'opération au format du moteur d'écriture pour le contrôle :
                // En passant par l'ecritureMetierRules pour les autres contrôles
                var ecritureBr = OperationReleveBancaireVersEcriture(operation, exerciceId, (representationOperationEnBase != null),
                    fournisseurDonneesEcriture);
                br.Merge(ecritureBr);

                if (ecritureBr.IsSuccess && ecritureBr.Value != null)
                {
                    var cumulateurTva = new CumulateurEcritureTVA();
                    foreach (Mouvement mouvement in ecritureBr.Value.ListeMouvement)
                    {
                        br.Merge(cumulateurTva.AjouterMouvement(mouvement, fournisseurDonneesEcriture));
                    }

                    br.Merge(ControlerTotalTVA(representationOperation.DonnerEcriture().DossierId, cumulateurTva, fournisseurDonneesEcriture, appelant));

                    var ecritureMetierRules = new EcritureMetierRules(this);
                    br.Merge(ecritureMetierRules.VerifierCoherenceTvaHt(ecritureBr.Value,
                        cumulateurTva,
                        fournisseurDonneesEcriture,
                        appelant));
                }
            }

            return br;
        }
        /// <summary>
        /// Convertir l'opération du relevé en représentation d'écriture
        /// </summary>
        /// <param name="operation">Opération du relevé</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="estOperationExistante">Opération existante ou nouvelle ?</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <returns>BusinessResult avec l'écriture</returns>
        private static BusinessResult<Ecriture> OperationReleveBancaireVersEcriture(OperationReleveBancaire operation, Guid exerciceId, bool estOperationExistante, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var result = new BusinessResult<Ecriture>();
            var ecriture = new Ecriture
            {
                EcritureCommentaire = new EcritureCommentaire(),
                EcritureInfosComplementaire = new EcritureInfosComplementaire(),
                EcritureInfosBase = new EcritureInfosBase(),
                EcritureInfosSaisie = new EcritureInfosSaisie(),
                EcritureInfosReleveBancaire = new EcriInfosReleveBancaire
                {
                    ElementsReconnus = new EcriInfosReconnaissanceReleveBancaire(),
                    LibellesComplementaires = new List<LibelleReleveBancaire>()
                },
                ListeMouvement = new List<Mouvement>()
            };

            ecriture.Id = operation.Id;
            ecriture.DossierId = operation.DossierId;

            ecriture.EcritureInfosBase.ExerciceId = exerciceId;
            ecriture.EcritureInfosBase.DatePiece = operation.DateOperation;
            ecriture.EcritureInfosBase.NoPiece = operation.NumeroPiece;
            ecriture.EcritureInfosBase.Libelle = operation.LibelleEntete;
            ecriture.EcritureInfosBase.MontantDebit = operation.MontantDebit;
            ecriture.EcritureInfosBase.MontantCredit = operation.MontantCredit;

            ecriture.EcritureInfosSaisie.DateFacture = operation.DateFacture;

            ecriture.EcritureInfosComplementaire.EstModifiable = true;

            ecriture.EcritureInfosReleveBancaire.TypeOperationBancaireCode =
                operation.TypeOperationBancaireCode;
            ecriture.EcritureInfosReleveBancaire.EstReconnuAuto = operation.EstReconnueAuto;
            ecriture.EcritureInfosReleveBancaire.LibellesComplementaires.AddRange(operation.ListeLibelle);
            ecriture.EcritureInfosReleveBancaire.LibelleCategorieId = operation.LibelleCategorieId;
            // This assignment overwrites the EstReconnueAuto value set a few lines above, so
            // RecoAuto1 is the value that stays.
            ecriture.EcritureInfosReleveBancaire.EstReconnuAuto = operation.RecoAuto1;
            if (operation.OperationReleveBancaireCommentaire != null)
            {
                ecriture.EcritureCommentaire.Commentaire = operation.OperationReleveBancaireCommentaire.Commentaire;
            }

            // Mouvements
            if (!operation.ListeMouvement.IsNullOrEmpty())
            {
                var listeMvtResult = ListeMouvementReleveVersListeMouvement(ecriture, operation.ListeMouvement, exerciceId, estOperationExistante,
                    fournisseurDonneesEcriture);
                result.Merge(listeMvtResult);
                if (listeMvtResult.IsSuccess && !listeMvtResult.Value.IsNullOrEmpty())
                {
                    ecriture.ListeMouvement = listeMvtResult.Value;
                }
            }

            if (result.IsSuccess)
            {
                result.Value = ecriture;
            }

            return result;
        }

        /// <summary>
        /// Convertir une liste de Mouvements de relevé en liste de mouvement
        /// </summary>
        /// <param name="ecriture">Ecriture pour récupérer des infos utiles</param>
        /// <param name="listeMouvementReleve">Liste de mouvement du relevé</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="estEcriEnModification">Est ce qu'on est en modif</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <returns>BusinessResult avec les mouvements</returns>
        private static BusinessResult<List<Mouvement>> ListeMouvementReleveVersListeMouvement(Ecriture ecriture, List<MouvementReleve> listeMouvementReleve, Guid exerciceId, bool estEcriEnModification, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var result = new BusinessResult<List<Mouvement>>();
            var listeMouvementResult = new List<Mouvement>();
            foreach (MouvementReleve mvtReleve in listeMouvementReleve)
            {
                var mvt = MouvementReleveVersMouvement(mvtReleve, exerciceId, fournisseurDonneesEcriture);
                result.Merge(mvt);
                if (!mvt.IsSuccess || mvt.Value == null)
                {
                    break;
                }
                listeMouvementResult.Add(mvt.Value);
            }

            if (result.IsSuccess)
            {
                // Génération des mouvements TVA        
                var listeNouvTVA = new List<Mouvement>();
                var ecritureRulesManager = new EcritureRulesManager();
                foreach (Mouvement mvt in listeMouvementResult)
                {
                    var mouvementTVAResult = GenererMouvementTVA(ecriture, estEcriEnModification, mvt,
                        fournisseurDonneesEcriture, ecritureRulesManager);
                    result.Merge(mouvementTVAResult);
                    if (mouvementTVAResult.IsSuccess && mouvementTVAResult.Value != null)
                    {
                        listeNouvTVA.Add(mouvementTVAResult.Value);
                    }
                }

                // Nothing is added if any VAT generation failed, even when other VAT rows
                // succeeded.
                if (result.IsSuccess && listeNouvTVA.HasElement())
                {
                    listeMouvementResult.AddRange(listeNouvTVA);
                }
            }

            if (result.IsSuccess)
            {
                result.Value = listeMouvementResult;
            }

            return result;
        }

        /// <summary>
        /// Génération du mouvement TVA
        /// </summary>
        /// <param name="ecriture">Ecriture qui sera modifiée</param>
        /// <param name="estEcriEnModification">Modif ou ajout d'écriture</param>
        /// <param name="mvt">mouvement de base détail d'écriture</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <param name="ecritureRulesManager">Manager des règles</param>
        /// <returns>BusinessResult avec le mouvement de tva</returns>
        private static BusinessResult<Mouvement> GenererMouvementTVA(Ecriture ecriture, bool estEcriEnModification, Mouvement mvt, IFournisseurDonneesEcriture fournisseurDonneesEcriture, EcritureRulesManager ecritureRulesManager)
        {
            var result = new BusinessResult<Mouvement>();
            if (ecriture != null
                && mvt != null)
            {
                decimal? montantTva = null;
                // Debit is the default direction. When both a debit and a credit VAT amount are
                // present, the debit wins.
                var natureMvt = SensMontant.Debit;
                if (mvt.MvtInfosTVAMontant.MontantTVADebit != null)
                {
                    montantTva = mvt.MvtInfosTVAMontant.MontantTVADebit;
                }
                else if (mvt.MvtInfosTVAMontant.MontantTVACredit != null)
                {
                    montantTva = mvt.MvtInfosTVAMontant.MontantTVACredit;
                    natureMvt = SensMontant.Credit;
                }

                if (montantTva != null 
                    && !mvt.MvtInfosTVA.TVAId.IsNullOrEmpty())
                {
                    var tva = fournisseurDonneesEcriture.DonnerTVA(ecriture.DossierId, mvt.MvtInfosTVA.TVAId.Value);
                    result.Merge(tva);
                    if (tva.IsSuccess 
                        && tva.Value != null 
                        && !tva.Value.ListeTvaExo.IsNullOrEmpty())
                    {
                        var tvaExo = tva.Value.ListeTvaExo.FirstOrDefault(t => 
                            ecriture.EcritureInfosBase.ExerciceId.IsEqual(t.ExerciceId));
                        if (tvaExo != null)
                        {
                            var nouvMvtTva = ecritureRulesManager.InitialiserMouvement(ecriture, fournisseurDonneesEcriture,
                                tvaExo.CompteId, montantTva.Value, natureMvt, estEcriEnModification);
                            result.Merge(nouvMvtTva);
                            if (nouvMvtTva.IsSuccess && nouvMvtTva.Value != null)
                            {
                                CompleterMouvementTVA(ecriture, nouvMvtTva.Value, mvt);
                                result.Value = nouvMvtTva.Value;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Compléter le mouvement TVA (à envoyer au moteur d'écriture)
        /// </summary>
        /// <param name="ecriture">ecriture</param>
        /// <param name="mvtACompleter">Mvt à compléter</param>
        /// <param name="mvtInitial">Mvt d'origine</param>
        private static void CompleterMouvementTVA(Ecriture ecriture, Mouvement mvtACompleter, Mouvement mvtInitial)
        {
            // The VAT row reuses the Id of the row it comes from, which links the two; two rows in
            // the entry therefore share that Id.
            mvtACompleter.MvtInfosBase.Id = mvtInitial.Id;
            mvtACompleter.MvtInfosBase.DatePiece = ecriture.EcritureInfosBase.DatePiece;
            mvtACompleter.MvtInfosBase.NoPiece = ecriture.EcritureInfosBase.NoPiece;
            mvtACompleter.MvtInfosComplementaire.Id = mvtInitial.Id;
            mvtACompleter.MvtInfosSaisie.Id = mvtInitial.Id;
            mvtACompleter.MvtInfosTVA.Id = mvtInitial.Id;
            mvtACompleter.MvtInfosTVA.TauxTVA = mvtInitial.MvtInfosTVA.TauxTVA;
            mvtACompleter.MvtInfosTVA.TVAId = mvtInitial.MvtInfosTVA.TVAId;
            // The generated row is always marked as deductible VAT coming from the bank statement,
            // whatever the type of the original row.
            mvtACompleter.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.FournisseurReleveBancaire;
            mvtACompleter.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.IeDeductible;
        }
        
        /// <summary>
        /// Convertir un mouvement de relevé en détail d'écriture
        /// </summary>
        /// <param name="mvtReleve">Mouvement de relevé</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="fournisseurDonneesEcriture">Données</param>
        /// <returns>BusinessResult avec un mouvement</returns>
        private static BusinessResult<Mouvement> MouvementReleveVersMouvement(MouvementReleve mvtReleve, Guid exerciceId, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var result = new BusinessResult<Mouvement>();
            var mvt = new Mouvement
            {
                MvtInfosBase = new MvtInfosBase(),
                MvtInfosComplementaire = new MvtInfosComplementaire(),
                MvtInfosSaisie = new MvtInfosSaisie(),
                MvtInfosTVA = new MvtInfosTVA(),
                MvtInfosTVAMontant = new MvtInfosTVAMontant()
            };
            mvt.Id = mvtReleve.Id;
            mvt.DossierId = mvtReleve.DossierId;
            mvt.MvtInfosBase.CompteId = mvtReleve.CompteId;
            mvt.MvtInfosBase.MontantDebit = mvtReleve.MontantDebit;
            mvt.MvtInfosBase.MontantCredit = mvtReleve.MontantCredit;
            mvt.MvtInfosBase.NoOrdre = mvtReleve.NoOrdre;
            mvt.MvtInfosBase.EcritureId = mvtReleve.OperationReleveId;
            mvt.MvtInfosBase.ExerciceId = exerciceId;
            mvt.MvtInfosSaisie.Date1 = mvtReleve.Date1;
            mvt.MvtInfosSaisie.Date2 = mvtReleve.Date2;
            mvt.MvtInfosSaisie.Libelle = mvtReleve.Libelle;
            mvt.MvtInfosSaisie.Numero = mvtReleve.Numero;
            mvt.MvtInfosSaisie.Quantite1 = mvtReleve.Quantite1;
            mvt.MvtInfosSaisie.Quantite2 = mvtReleve.Quantite2;
            mvt.MvtInfosTVA.TauxTVA = mvtReleve.TauxTva;
            mvt.MvtInfosTVA.TVAId = mvtReleve.TvaId;
            mvt.MvtInfosTVAMontant.MontantTVADebit = mvtReleve.MontantTvaDebit;
            mvt.MvtInfosTVAMontant.MontantTVACredit = mvtReleve.MontantTvaCredit;

            // The VAT movement type is set from the data provider. If that fails, the result has
            // no value and the calling loop stops.
            result.Merge(MouvementRules.MettreAJourTypeMouvementTva(mvt, fournisseurDonneesEcriture));

            if (!mvtReleve.ListeAffectationAnalytique.IsNullOrEmpty())
            {
                // The analytic lines are copied field by field into new objects, so the movement
                // does not share line instances with the bank statement row.
                mvt.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
                foreach (LigneAffectationAnalytique ligne in mvtReleve.ListeAffectationAnalytique)
                {
                    var ligneAff = new LigneAffectationAnalytique
                    {
                        ActiviteId = ligne.ActiviteId,
                        AxeAnalytiqueId = ligne.AxeAnalytiqueId,
                        DonneeAffectation = ligne.DonneeAffectation,
                        EstRepartitionProrata = ligne.EstRepartitionProrata,
                        Ordre = ligne.Ordre,
                        Pourcentage = ligne.Pourcentage,
                        QteAnalytiqueId = ligne.QteAnalytiqueId,
                        RadicalCodeActivite = ligne.RadicalCodeActivite
                    };
                    mvt.ListeAffectationAnalytique.Add(ligneAff);
                }
            }

            if (result.IsSuccess)
            {
                result.Value = mvt;
            }

            return result;
        }
    }
}
