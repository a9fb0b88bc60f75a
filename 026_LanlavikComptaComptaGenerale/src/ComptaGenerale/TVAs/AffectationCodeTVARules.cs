using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Définit l'ensemble des règles nécessaire à l'affectation des codes TVA sur des écritures
    /// </summary>
    public class AffectationCodeTVARules
    {
        #region Members

        /// <summary>
        /// Liste des écritures à traiter
        /// </summary>
        private readonly List<Ecriture> _listeEcrituresATraiter;

        /// <summary>
        /// Fournisseur de données
        /// </summary>
        private readonly IFournisseurDonneesEcriture _fournisseurDonneesEcriture;

        /// <summary>
        /// Gère les écritures
        /// </summary>
        private readonly EcritureRulesManager _ecritureRulesManager;

        /// <summary>
        /// Nombre de décimales correspondant aux arrondis monétaires
        /// </summary>
        private short _nbDecimalesArrondisMontant;

        /// <summary>
        /// Longueur de compte général du dossier en cours
        /// </summary>
        private readonly short _tailleCompte;

        /// <summary>
        /// Détail des traitements pour le calcul d'affectation du code TVA sur une écriture
        /// </summary>
        private List<StructRacineAffCodeTVA> _listeStructRacineAffCodeTVA;

        /// <summary>
        /// Ecriture en cours de traitement
        /// </summary>
        private Ecriture _ecritureEnCours;

        /// <summary>
        /// Mouvements ajoutes de l'écriture courante traitée
        /// </summary>
        private List<Mouvement> _listeMvtsAjoutesEcriEnCours;

        /// <summary>
        /// Mouvements modifies de l'écriture courante traitée
        /// </summary>
        private List<Mouvement> _listeMvtsModifiesEcriEnCours;

        /// <summary>
        /// Mouvements supprimes de l'écriture courante traitée
        /// </summary>
        private List<Mouvement> _listeMvtsSupprimesEcriEnCours;

        /// <summary>
        /// Liste des tva auto liquidées ayant été sélectionnées suite à la recherche des TVA liées à un compte 
        /// Key : compte 
        /// Value : TVA d'auto liquidation
        /// </summary>
        private Dictionary<Guid, TVA> _tvaDAutoLiquidation;

        /// <summary>
        /// Structure racine en cours de traitement
        /// </summary>
        private StructRacineAffCodeTVA _structRacineEnCours;

        /// <summary>
        /// Données structurées pour un rapport également disponible pour l'appelant
        /// </summary>
        private readonly ResultatAffectationCodeTVA _resultat;

        /// <summary>
        /// Taux par défaut
        /// </summary>
        private readonly decimal? _tauxParDefaut;

        /// <summary>
        /// Liste des écritures modifiées
        /// </summary>
        private readonly List<Ecriture> _listeEcrituresModifiees;

        /// <summary>
        /// Liste des codes TVA sans taux
        /// </summary>
        private readonly List<string> _listeTVASansTx;

        /// <summary>
        /// Liste des mouvements ajoutés
        /// </summary>
        private readonly List<Mouvement> _listeMouvementAjoutes;

        /// <summary>
        /// Liste des mouvements modifiés
        /// </summary>
        private readonly List<Mouvement> _listeMouvementModifies;

        /// <summary>
        /// Liste des mouvements supprimés
        /// </summary>
        private readonly List<Mouvement> _listeMouvementSupprimes;

        #endregion Members

        #region Accesseurs

        /// <summary>
        /// Obtenir la liste des écritures modifiées
        /// </summary>
        public List<Ecriture> ListeEcrituresModifiees
        {
            get
            {
                return _listeEcrituresModifiees;
            }
        }

        /// <summary>
        /// Obtenir la liste des mouvements ajoutés
        /// </summary>
        public List<Mouvement> ListeMouvementAjoutes
        {
            get
            {
                return _listeMouvementAjoutes;
            }
        }

        /// <summary>
        /// Obtenir la liste des mouvements modifiés
        /// </summary>
        public List<Mouvement> ListeMouvementModifies
        {
            get
            {
                return _listeMouvementModifies;
            }
        }

        /// <summary>
        /// Obtenir la liste des mouvements supprimés
        /// </summary>
        public List<Mouvement> ListeMouvementSupprimes
        {
            get
            {
                return _listeMouvementSupprimes;
            }
        }

        #endregion Accesseurs

        #region Méthodes Publiques

        /// <summary>
        /// Méthode permettant de calculer l'affectation du code TVA sur les différents mouvements d'une liste d'écritures
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        public BusinessResult<ResultatAffectationCodeTVA> CalculerAffectation()
        {
            var br = new BusinessResult<ResultatAffectationCodeTVA>();

            foreach (Ecriture ecriture in this._listeEcrituresATraiter)
            {
                var subResult = new BusinessResult();

                //Initialisation
                this._ecritureEnCours = ecriture;
                this._listeMvtsAjoutesEcriEnCours = new List<Mouvement>();
                this._listeMvtsModifiesEcriEnCours = new List<Mouvement>();
                this._listeMvtsSupprimesEcriEnCours = new List<Mouvement>();
                this._listeStructRacineAffCodeTVA = new List<StructRacineAffCodeTVA>();
                this._tvaDAutoLiquidation = new Dictionary<Guid, TVA>();

                /// Phase 1 : Contrôle au niveau de l'écriture

                BusinessResult<bool> resControlesPreliminairesEcriture = VerifierSiPossibleTraiterEcriture();

                subResult.Merge(resControlesPreliminairesEcriture);

                if (subResult.IsSuccess && resControlesPreliminairesEcriture.Value)
                {
                    //Phase 2 : Alimenter le détail du traitement

                    /// Filtrer les mouvements de l'écriture d'origine sur le compte de HT et bien sûr le montant différent de 0
                    /// Insertion ds la structureCompteAffCodeTVA de tous les mouvements HT à traiter 

                    var resultatNbDecimalesPourArrondisMontant = new BusinessResult<short>();
                    resultatNbDecimalesPourArrondisMontant.Value = 2;
                    this._nbDecimalesArrondisMontant = resultatNbDecimalesPourArrondisMontant.Value;
                    if (this._ecritureEnCours.EcritureInfosComplementaire != null)
                    {
                        // On récupère la devise dans les saisies  
                        resultatNbDecimalesPourArrondisMontant = this._fournisseurDonneesEcriture.DonnerNbDecimalMontant(this._ecritureEnCours.EcritureInfosComplementaire.DeviseId);
                        br.Merge(resultatNbDecimalesPourArrondisMontant);

                        if (resultatNbDecimalesPourArrondisMontant.IsSuccess)
                        {
                            this._nbDecimalesArrondisMontant = resultatNbDecimalesPourArrondisMontant.Value;
                        }
                        else
                        {
                            throw new ArgumentException(resultatNbDecimalesPourArrondisMontant.GetAllViolationMessages());
                        }
                    }

                    subResult.Merge(InitialiserStructureTravailPourEcriture());

                    if (subResult.IsSuccess && VerifierSiPossibleTraiterStructureTravail())
                    {
                        /// Faire les calculs

                        /// /!\ - Procéder racine compte par racine compte
                        /// Calcul prorata 
                        /// Loop 1 sur tva (départ à trouver + condition pas de MontantTva à reprendre + Cumul prorata)
                        /// Identifier identifier si prorata est nécessaire
                        /// Si on ne fait pas de prorata de racine, on fait un prorata sur compte.
                        /// Loop 2 sur TVA
                        /// Calcul des montants

                        CalculerStructureAffCodeTVAPourEcriture();

                        /// Phase 3 : Le traitement étant effectué => Faire les mises à jour sur les mouvements impactés ajout/modifie/suppression

                        subResult.Merge(MettreAJourEcriture());
                    }
                }

                br.Merge(subResult);
            }

            this._resultat.NbEcrituresModifiees = this.ListeEcrituresModifiees.Count;

            br.Merge(TraiterMessagesRapport());
            br.Value = this._resultat;

            return br;
        }

        #endregion Méthodes Publiques

        #region Méthodes Privées

        /// <summary>
        /// Ajouter au résultat le message listant les codes TVA sans taux
        /// </summary>
        private BusinessResult TraiterMessagesRapport()
        {
            var br = new BusinessResult();

            if (!this._listeTVASansTx.IsNullOrEmpty())
            {
                var listeCodes = new StringBuilder();
                foreach (string codeTVA in this._listeTVASansTx)
                {
                    listeCodes.AppendLine(codeTVA);
                }

                br.AddError(BusinessErrorKindsCompta.Ecriture.EcritureErreur, "ComptaGenerale.Ecritures.EcrituresErrors.TVASansTxNiTypeTx", this._listeTVASansTx.Count.ToString(CultureInfo.CurrentCulture), listeCodes.ToString());
            }

            return br;
        }

        #region Récupération d'informations

        /// <summary>
        /// Vérifier si le mouvement passé en paramètre compte un code TVA
        /// </summary>
        /// <param name="mouvement">Mouvement à traiter</param>
        /// <returns>True si le mouvement possède un code TVA, false sinon</returns>
        private static bool PossedeMouvementCodeTVA(Mouvement mouvement)
        {
            return mouvement.MvtInfosTVA != null && !GuidHelper.IsNullOrEmpty(mouvement.MvtInfosTVA.TVAId);
        }

        /// <summary>
        /// Affecter le mouvement de TVA à la structure Racine et compte afin d'obtenir leur compilation 
        /// </summary>
        /// <param name="mouvementTVA">Mouvement portant la TVA à affecter </param>
        /// <param name="compte">Compte du mouvement de TVA</param>
        private StructCompteAffCodeTVA AffecterMouvementTVAAffTVA(Mouvement mouvementTVA, Compte compte)
        {
            var racineCompte = ObtenirRacineCompte(compte);
            // Roots are matched by exact, case-sensitive string comparison. Accounts are then
            // matched by their full number within the root.
            StructRacineAffCodeTVA rootStruct = this._listeStructRacineAffCodeTVA.FirstOrDefault(x => string.Equals(x.RacineCompte, racineCompte));
            if (rootStruct == null)
            {
                rootStruct = InitialiserStructRacineAffCodeTVA(racineCompte);
                this._listeStructRacineAffCodeTVA.Add(rootStruct);
            }

            StructCompteAffCodeTVA cptStruct = rootStruct.ListeCompteAffCodeTVA.FirstOrDefault(x => string.Equals(x.Compte.CompteInfosBase.Compte, compte.CompteInfosBase.Compte));
            if (cptStruct == null)
            {
                cptStruct = InitialiserStructCompteAffCodeTVA(compte);
                rootStruct.ListeCompteAffCodeTVA.Add(cptStruct);
            }

            // A null line only makes sure the root and account structures exist. HT lines use this
            // to attach to their VAT account before any VAT line for that account has been read.
            if (mouvementTVA != null)
            {
                cptStruct.ListeMouvementTVA.Add(mouvementTVA);
            }

            return cptStruct;
        }

        private static StructRacineAffCodeTVA InitialiserStructRacineAffCodeTVA(string racineCompte)
        {
            return new StructRacineAffCodeTVA { RacineCompte = racineCompte, EstProratiseParRacine = false, ListeCompteAffCodeTVA = new List<StructCompteAffCodeTVA>() };
        }

        private static StructCompteAffCodeTVA InitialiserStructCompteAffCodeTVA(Compte compte)
        {
            return new StructCompteAffCodeTVA
            {
                Compte = compte,
                ListeCodeTauxAffCodeTVA = new List<StructCodeTauxAffCodeTVA>(),
                ListeMouvementTVA = new List<Mouvement>()
            };
        }

        /// <summary>
        /// Obtenir la racine du compte passé en paramètre
        /// </summary>
        /// <param name="compte">Compte</param>
        /// <returns>Code du compte</returns>
        private static string ObtenirRacineCompte(Compte compte)
        {
            // The root is the first four characters of the account number. An account number
            // shorter than four characters throws.
            return compte.CompteInfosBase.Compte.Substring(0, 4);
        }

        #endregion Récupération d'informations

        #region Initialisation des données

        /// <summary>
        /// Fusionner en un seul mouvement les mouvements de l'écriture en cours portant sur un même compte
        /// </summary>
        private void FusionnerMouvementsEcritureEnCours()
        {
            this._ecritureEnCours.ListeMouvement
                .GroupBy(m => m.MvtInfosBase.CompteId)
                .Where(g => g.Count() > 1)
                .ForEach(groupe =>
                {
                    List<Mouvement> mouvementsAFusionner = groupe.ToList();
                    Mouvement premierMvt = mouvementsAFusionner.First();
                    // Balance is credit minus debit over all merged lines. Example: credits 100
                    // and 30 with a debit of 50 give 80, so the merged line is a credit of 80; a
                    // result of zero also lands on the credit side.
                    decimal solde = mouvementsAFusionner.Sum(m => m.MvtInfosBase.MontantCredit.GetValueOrDefault()) - mouvementsAFusionner.Sum(m => m.MvtInfosBase.MontantDebit.GetValueOrDefault());

                    decimal? montantDebit = null;
                    decimal? montantCredit = null;
                    if (solde >= 0)
                    {
                        montantCredit = solde;
                    }
                    else
                    {
                        montantDebit = System.Math.Abs(solde);
                    }

                    SensMontant sens = EcritureRules.DonnerSensMouvement(montantDebit, montantCredit);
                    // The merged line carries the absolute balance and takes its side from the
                    // sign. If the line cannot be built, the group is left as it was and nothing
                    // is removed.
                    var resultatMvtFusionne = this._ecritureRulesManager.InitialiserMouvement(this._ecritureEnCours, this._fournisseurDonneesEcriture, premierMvt.MvtInfosBase.CompteId, System.Math.Abs(solde), sens, true);
                    if (!resultatMvtFusionne.IsSuccess || resultatMvtFusionne.Value == null)
                    {
                        return;
                    }

                    Mouvement mvtFusionne = resultatMvtFusionne.Value;
                    mvtFusionne.MvtInfosBase.DatePiece = premierMvt.MvtInfosBase.DatePiece;
                    mvtFusionne.MvtInfosBase.NoPiece = premierMvt.MvtInfosBase.NoPiece;
                    mvtFusionne.MvtInfosBase.ExerciceId = premierMvt.MvtInfosBase.ExerciceId;

                    if (mouvementsAFusionner.Any(m => m.MvtInfosComplementaire != null))
                    {
                        if (mvtFusionne.MvtInfosComplementaire == null)
                        {
                            mvtFusionne.MvtInfosComplementaire = new MvtInfosComplementaire();
                        }

                        // This reads the extra info of the first line of the group that carries
                        // it.
                        mvtFusionne.MvtInfosComplementaire.EstModifiable = mouvementsAFusionner.First(m => m.MvtInfosComplementaire != null).MvtInfosComplementaire.EstModifiable;
                    }

                    mvtFusionne.MvtInfosSaisie.Libelle = premierMvt.MvtInfosSaisie.Libelle;
                    mvtFusionne.MvtInfosBase.CompteContrepartieId = premierMvt.MvtInfosBase.CompteContrepartieId;

                    // The source lines go to the deleted list and the merged line to the added
                    // list. The two lists must stay in step, because AjusterMtMouvements later
                    // compares their totals.
                    this._listeMvtsSupprimesEcriEnCours.AddRange(mouvementsAFusionner);
                    this._listeMvtsAjoutesEcriEnCours.Add(mvtFusionne);
                    // Lines are removed by Id, so the merged line, which has its own Id, stays in
                    // ListeMouvement.
                    this._ecritureEnCours.ListeMouvement.RemoveAll(m => mouvementsAFusionner.Select(t => t.Id).Contains(m.Id));
                    // An entry is added once for each merged group, so the same entry can appear
                    // here more than once.
                    this._resultat.EcrituresAvecMouvementsFusionnes.Add(this._ecritureEnCours);
                });
        }

        /// <summary>
        /// Initialiser la structure de travail pour l'écriture traitée
        /// </summary>
        private BusinessResult InitialiserStructureTravailPourEcriture()
        {
            BusinessResult br = new BusinessResult();

            // Merging has to run before the structure is built, so that each account is read once,
            // with its net amount.
            FusionnerMouvementsEcritureEnCours();

            foreach (Mouvement mvt in this._ecritureEnCours.ListeMouvement)
            {
                /// si le mouvement porte un code TVA, on ne l'insère pas dans la structure
                /// car il est considéré comme un mouvement TVA calcule et non HT pour raisonner
                if (PossedeMouvementCodeTVA(mvt))
                {
                    continue;
                }

                /// Chercher le compte du mouvement 
                BusinessResult<Compte> resultatCompte = this._fournisseurDonneesEcriture.DonnerCompte(this._ecritureEnCours.DossierId, this._ecritureEnCours.EcritureInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, NiveauContenuCompte.ComplExercice);
                br.Merge(resultatCompte);

                // An account that is not found, or a failed lookup, skips the line. Because br
                // accumulates, one failure makes every later line skip as well.
                if (br.IsSuccess && resultatCompte.Value != null)
                {
                    /// Déterminer son type
                    br.Merge(InitialiserStructureAffCodeTVA(mvt, resultatCompte.Value));
                    if (!br.IsSuccess)
                    {
                        //Si erreur lors de la récupération des infos TVA, on casse la boucle
                        break;
                    }
                }
            }

            /// Mettre les taux TVA d'un même compte dans l'ordre décroissant
            foreach (StructRacineAffCodeTVA structRacine in this._listeStructRacineAffCodeTVA)
            {
                foreach (StructCompteAffCodeTVA cptStruc in structRacine.ListeCompteAffCodeTVA)
                {
                    // Rates are sorted from highest to lowest, with a null rate last.
                    // ControlerCumulTVAAffCode puts any rounding difference on the last code and
                    // rate, so that difference lands on the lowest rate.
                    cptStruc.ListeCodeTauxAffCodeTVA = cptStruc.ListeCodeTauxAffCodeTVA.OrderByDescending(x => x.Taux).ToList();
                }
            }

            return br;
        }

        /// <summary>
        /// Calculer la structure d'affectation de code TVA pour l'écriture en cours
        /// </summary>
        private void CalculerStructureAffCodeTVAPourEcriture()
        {
            ControlerProratisationAffCodeTVA();

            CalculerCumulRacineCompteAffCodeTVA();

            foreach (StructRacineAffCodeTVA structRacine in this._listeStructRacineAffCodeTVA)
            {
                this._structRacineEnCours = structRacine;
                CalculerTVAPourStructCompteAffCodeTVA();
            }
        }

        /// <summary>
        /// Initialiser la structure d'affectation de code TVA pour le mouvement passé en paramètre
        /// </summary>
        /// <param name="mouvement">Mouvement a traiter</param>
        /// <param name="compte">Compte du mouvement</param>
        private BusinessResult InitialiserStructureAffCodeTVA(Mouvement mouvement, Compte compte)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<bool> resultatEstTVA = EstCompteTVAPourAffCodeTVA(compte);
            br.Merge(resultatEstTVA);
            if (br.IsSuccess)
            {
                if (resultatEstTVA.Value)
                {
                    AffecterMouvementTVAAffTVA(mouvement, compte);
                }
                else
                {
                    br.Merge(AffecterMouvementHTAffTVA(mouvement, compte));
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode permettant de vérifier si le compte passé en paramètre est un compte TVA
        /// </summary>
        /// <param name="compteMouvement">Compte </param>
        /// <returns>True si le compte est un compte TVA, false sinon</returns>
        private BusinessResult<bool> EstCompteTVAPourAffCodeTVA(Compte compteMouvement)
        {
            var br = new BusinessResult<bool>
            {
                Value = false
            };

            var resultatTVA = this._fournisseurDonneesEcriture.DonnerListeTVA(compteMouvement.DossierId);
            br.Merge(resultatTVA);

            if (br.IsSuccess && resultatTVA.Value != null)
            {
                // Rechercher la TVA liée au compte dans la liste precedemment remplie des TVA d'exercice  
                var tva = resultatTVA.Value.FirstOrDefault(tva => tva.ListeTvaExo.Exists(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, compteMouvement.ExerciceId) && GuidHelper.IsEqual(tvaExo.CompteId, compteMouvement.Id)));
                br.Value = tva != null;
                // Reverse-charge VAT is recorded once per account. If no HT line refers to it
                // later, it simply goes unassigned.
                if (br.Value && EstTvaAutoliquidation(tva) && !this._tvaDAutoLiquidation.ContainsKey(compteMouvement.Id))
                {
                    //Mettre de côté les TVA d auto liquidation, dans le cas où il n'y aurait pas de mouvement HT, pas d'affectation
                    this._tvaDAutoLiquidation.Add(compteMouvement.Id, tva);
                }

                // Only when no VAT points at the account is the VAT account interval checked as a
                // fallback.
                if (!br.Value)
                {
                    //Récupérer les intervalles liés au TVA
                    var resultatIntervalleCpttesComptesTVA = this._fournisseurDonneesEcriture.DonnerIntervalle(compteMouvement.DossierId, IntervalleRules.CodeInterv_24_CptesComptesTVA);
                    br.Merge(resultatIntervalleCpttesComptesTVA);
                    if (br.IsSuccess && resultatIntervalleCpttesComptesTVA.Value != null)
                    {
                        br.Value = IntervalleRules.EstDansIntervalle(compteMouvement.CompteInfosBase.Compte, resultatIntervalleCpttesComptesTVA.Value);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode permettant d'affecter le mouvemnt HT au bon code TVA 
        /// </summary>
        /// <param name="mouvementHT">Mouvement HT </param>
        /// <param name="compte">Compte du mouvement</param>
        private BusinessResult AffecterMouvementHTAffTVA(Mouvement mouvementHT, Compte compte)
        {
            var br = new BusinessResult();

            // If the account has no default VAT, an empty Guid is passed. What the provider
            // returns for it decides whether the line is skipped.
            var tvaDefautRecupere = this._fournisseurDonneesEcriture.DonnerTVA(compte.DossierId, compte.CompteParamSaisie.TVADefautId.GetValueOrDefault());
            br.Merge(tvaDefautRecupere);

            if (br.IsSuccess && tvaDefautRecupere.Value != null)
            {
                var tvaDefautDossier = tvaDefautRecupere.Value;

                var tvaExo = tvaDefautDossier.ListeTvaExo.FirstOrDefault(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, compte.ExerciceId));
                // If the default VAT has no year row for this financial year, one is created from
                // the template before the VAT account is looked up.
                if (tvaExo == null)
                {
                    tvaDefautRecupere = this._fournisseurDonneesEcriture.CreerTVAExoPourAffectationDepuisEtalon(compte.DossierId, compte.ExerciceId, tvaDefautDossier.Code, this._tailleCompte);
                    br.Merge(tvaDefautRecupere);
                }

                if (br.IsSuccess && tvaDefautRecupere.Value != null)
                {
                    tvaExo = tvaDefautRecupere.Value.ListeTvaExo.FirstOrDefault(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, compte.ExerciceId));
                    if (tvaExo != null)
                    {
                        var compteTVA = this._fournisseurDonneesEcriture.DonnerCompte(mouvementHT.DossierId, compte.ExerciceId, tvaExo.CompteId, NiveauContenuCompte.ComplExercice);
                        br.Merge(compteTVA);

                        if (br.IsSuccess && compteTVA.Value != null)
                        {
                            AffecterMouvementHTAffTVAInternal(mouvementHT, tvaDefautRecupere.Value, compteTVA.Value);
                        }
                    }
                }
            }

            return br;
        }

        private void AffecterMouvementHTAffTVAInternal(Mouvement mouvementHT, TVA tva, Compte compteTVA)
        {
            var estTvaAutoLiquidation = EstTvaAutoliquidation(tva);
            var estTva0 = EstTvaZero(tva);
            var tauxTVA = DefinirTauxMvt(mouvementHT.MvtInfosBase.ExerciceId, tva, estTva0);

            // A code is reported as rateless only once. This happens when it has no rate, no rate
            // type, and is neither a zero rate nor reverse charge.
            if (tauxTVA == null && (tva.TypeTauxTVA == null || tva.TypeTauxTVA.Code.IsNullOrEmpty()) && !estTva0 && !estTvaAutoLiquidation && !this._listeTVASansTx.Exists(x => string.Equals(x, tva.Code)))
            {
                this._listeTVASansTx.Add(tva.Code);
            }

            var strRoot = this._listeStructRacineAffCodeTVA.FirstOrDefault(strrac => string.Equals(strrac.RacineCompte, ObtenirRacineCompte(compteTVA)));
            StructCompteAffCodeTVA strCpt = null;
            if (strRoot != null)
            {
                strCpt = strRoot.ListeCompteAffCodeTVA.FirstOrDefault(strcpt => string.Equals(strcpt.Compte.CompteInfosBase.Compte, compteTVA.CompteInfosBase.Compte));
            }
            if (strRoot == null || strCpt == null)
            {
                strCpt = AffecterMouvementTVAAffTVA(null, compteTVA);
            }
            // HT lines are grouped by VAT code and rate. The same code at two rates gives two
            // entries.
            var strCodeTaux = strCpt.ListeCodeTauxAffCodeTVA.FirstOrDefault(strcodtx => string.Equals(strcodtx.TVA.Code, tva.Code) && strcodtx.Taux == tauxTVA);
            if (strCodeTaux == null)
            {
                strCodeTaux = InitialiserStructCodeTauxAffCodeTVA(tauxTVA, tva);
                strCpt.ListeCodeTauxAffCodeTVA.Add(strCodeTaux);
            }

            strCodeTaux.ListeMouvementsHT.Add(mouvementHT);
            CumulerStrutCodeTauxAffCodeTVA(mouvementHT, strCodeTaux);
        }

        private decimal? DefinirTauxMvt(Guid exerciceId, TVA tva, bool estTVA0)
        {
            decimal? taux;

            if (estTVA0)
            {
                taux = 0;
            }
            else
            {
                // The invoice date sets the rate. If it is missing, the document date is used, and
                // if that is missing too, DateTime.MinValue.
                var dateFacture = this._ecritureEnCours.EcritureInfosSaisie.DateFacture ?? this._ecritureEnCours.EcritureInfosBase.DatePiece.GetValueOrDefault();
                taux = TVARules.ObtenirTauxTVA(tva, exerciceId, dateFacture);
            }

            return taux;
        }

        private static void CumulerStrutCodeTauxAffCodeTVA(Mouvement mouvementHT, StructCodeTauxAffCodeTVA strCodeTaux)
        {
            // Debit and credit HT are added up separately. The theoretical VAT is recomputed from
            // the running total, not summed line by line, so rounding happens once per total.
            strCodeTaux.CumulHTDebit = strCodeTaux.CumulHTDebit.GetValueOrDefault() + mouvementHT.MvtInfosBase.MontantDebit.GetValueOrDefault();
            strCodeTaux.CumulHTCredit = strCodeTaux.CumulHTCredit.GetValueOrDefault() + mouvementHT.MvtInfosBase.MontantCredit.GetValueOrDefault();
            strCodeTaux.CumulTVATheoriqueDebit = CalculTVARules.CalculerMontantTVA(strCodeTaux.CumulHTDebit, strCodeTaux.Taux.GetValueOrDefault());
            strCodeTaux.CumulTVATheoriqueCredit = CalculTVARules.CalculerMontantTVA(strCodeTaux.CumulHTCredit, strCodeTaux.Taux.GetValueOrDefault());
        }

        private static StructCodeTauxAffCodeTVA InitialiserStructCodeTauxAffCodeTVA(decimal? taux, TVA tvaLiee)
        {
            return new StructCodeTauxAffCodeTVA { ListeMouvementsHT = new List<Mouvement>(), Taux = taux, TVA = tvaLiee };
        }

        /// <summary>
        /// Méthode permettant de calculer le montant TVA pour la structure Compte d'affectation
        /// </summary>
        private void CalculerTVAPourStructCompteAffCodeTVA()
        {
            bool repriseMtTheoriqueTVA = false;
            bool premierCptRacine = true;

            foreach (StructCompteAffCodeTVA structCompte in this._structRacineEnCours!.ListeCompteAffCodeTVA)
            {
                // The theoretical amount is taken at face value when all VAT lines for the account
                // lie on one side but the HT lines have both debits and credits. The check is true
                // when there are no VAT lines.
                repriseMtTheoriqueTVA = (structCompte.ListeMouvementTVA.All(mvt => mvt.MvtInfosBase.MontantCredit != null) || structCompte.ListeMouvementTVA.All(mvt => mvt.MvtInfosBase.MontantDebit != null))
                                        && structCompte.ListeCodeTauxAffCodeTVA.Any(aff => aff.ListeMouvementsHT.Any(mvt => mvt.MvtInfosBase.MontantCredit != null))
                                        && structCompte.ListeCodeTauxAffCodeTVA.Any(aff => aff.ListeMouvementsHT.Any(mvt => mvt.MvtInfosBase.MontantDebit != null));
                // premierCptRacine stays true only if no account in the root triggered that
                // face-value case. Only then is the rounding difference spread back to the root
                // total.
                if (repriseMtTheoriqueTVA && premierCptRacine)
                {
                    premierCptRacine = false;
                }

                foreach (StructCodeTauxAffCodeTVA structCodeTaux in structCompte.ListeCodeTauxAffCodeTVA)
                {
                    // Reverse-charge and zero-rate codes get no calculated amount and keep
                    // TVACredit and TVADebit null.
                    if (!EstTvaAutoliquidationOuZero(structCodeTaux.TVA))
                    {
                        if (structCodeTaux.Taux.HasValue && structCodeTaux.Taux.Value != 0)
                        {
                            CalculerTVAAvecTauxRenseigne(structCompte, structCodeTaux, repriseMtTheoriqueTVA);
                        }
                        else
                        {
                            CalculerTVASansTauxRenseigne(structCompte, structCodeTaux);
                        }
                    }
                }
            }

            // Runs after every account in the root has been calculated, so the sums it compares
            // are complete.
            if (premierCptRacine)
            {
                ControlerCumulTVAAffCode();
            }
        }

        #endregion

        #region Pré-calcul
        
        /// <summary>
        /// Méthode permettant de calculer les cumuls par racine d'une structure d'affectation de code TVA
        /// </summary>
        private void CalculerCumulRacineCompteAffCodeTVA()
        {
            foreach (StructRacineAffCodeTVA structRacine in this._listeStructRacineAffCodeTVA)
            {
                foreach (StructCompteAffCodeTVA structCompte in structRacine.ListeCompteAffCodeTVA)
                {
                    CumulerStructCompteAffCodeTVA(structCompte);
                }

                CumulerStructRacineAffCodeTVA(structRacine);
            }
        }
        
        private static void CumulerStructCompteAffCodeTVA(StructCompteAffCodeTVA structCompte)
        {
            decimal? cumulMtTVACpt = 0;
            decimal? cumulMtTVADebitCpt = 0;
            
            // An account holding any reverse-charge or zero-rate code gets no totals at all. Its
            // cumulative fields stay null and count as 0 in the root sums.
            if (structCompte.ListeCodeTauxAffCodeTVA.All(t => !EstTvaAutoliquidationOuZero(t.TVA)))
            {
                foreach (Mouvement mvtTVA in structCompte.ListeMouvementTVA)
                {
                    cumulMtTVACpt = cumulMtTVACpt.GetValueOrDefault() + mvtTVA.MvtInfosBase.MontantCredit.GetValueOrDefault();
                    cumulMtTVADebitCpt = cumulMtTVADebitCpt.GetValueOrDefault() + mvtTVA.MvtInfosBase.MontantDebit.GetValueOrDefault();
                }

                structCompte.CumulTVACredit = cumulMtTVACpt;
                structCompte.CumulTVADebit = cumulMtTVADebitCpt;

                decimal? cumulTVATheoCredit = 0;
                decimal? cumulTVATheoDebit = 0;
                decimal? cumulHTSansTauxCredit = 0;
                decimal? cumulHTSansTauxDebit = 0;

                foreach (StructCodeTauxAffCodeTVA strCodtx in structCompte.ListeCodeTauxAffCodeTVA)
                {
                    cumulTVATheoCredit = cumulTVATheoCredit.GetValueOrDefault() + strCodtx.CumulTVATheoriqueCredit.GetValueOrDefault();
                    cumulTVATheoDebit = cumulTVATheoDebit.GetValueOrDefault() + strCodtx.CumulTVATheoriqueDebit.GetValueOrDefault();
                    if (!strCodtx.Taux.HasValue || strCodtx.Taux.Value == 0)
                    {
                        cumulHTSansTauxCredit = cumulHTSansTauxCredit.GetValueOrDefault() + strCodtx.CumulHTCredit.GetValueOrDefault();
                        cumulHTSansTauxDebit = cumulHTSansTauxDebit.GetValueOrDefault() + strCodtx.CumulHTDebit.GetValueOrDefault();
                    }
                }

                structCompte.CumulTVATheoriqueCredit = cumulTVATheoCredit;
                structCompte.CumulTVATheoriqueDebit = cumulTVATheoDebit;
                structCompte.CumulHTCreditSansTaux = cumulHTSansTauxCredit;
                structCompte.CumulHTDebitSansTaux = cumulHTSansTauxDebit;

                // The part left for codes without a rate is the booked VAT minus the theoretical
                // VAT. Example: booked 250 and theoretical 200 leave 50. It is set only when
                // rateless HT is non-zero.
                if (structCompte.CumulHTCreditSansTaux != null)
                {
                    if (structCompte.CumulHTCreditSansTaux != 0)
                    {
                        structCompte.CumulTVACreditSansTauxRestant = structCompte.CumulTVACredit - structCompte.CumulTVATheoriqueCredit;
                    }
                }

                if (structCompte.CumulHTDebitSansTaux != null)
                {
                    if (structCompte.CumulHTDebitSansTaux != 0)
                    {
                        structCompte.CumulTVADebitSansTauxRestant = structCompte.CumulTVADebit - structCompte.CumulTVATheoriqueDebit; 
                    }
                }
            }
        }

        private static void CumulerStructRacineAffCodeTVA(StructRacineAffCodeTVA structRacine)
        {
            // Root totals are reset first, because this can run again on the same structure. The
            // root's remaining-without-rate amounts are not reset.
            structRacine.CumulTVATheoriqueCredit = 0;
            structRacine.CumulTVATheoriqueDebit = 0;
            structRacine.CumulHTCreditSansTaux = 0;
            structRacine.CumulHTDebitSansTaux = 0;
            structRacine.CumulTVACredit = 0;
            structRacine.CumulTVADebit = 0;

            foreach (StructCompteAffCodeTVA structCompte in structRacine.ListeCompteAffCodeTVA)
            {
                decimal cumulTVATheoriqueCredit = structRacine.CumulTVATheoriqueCredit.GetValueOrDefault() + structCompte.CumulTVATheoriqueCredit.GetValueOrDefault();
                decimal cumulTVATheoriqueDebit = structRacine.CumulTVATheoriqueDebit.GetValueOrDefault() + structCompte.CumulTVATheoriqueDebit.GetValueOrDefault();
                decimal cumulHTCreditSansTaux = structRacine.CumulHTCreditSansTaux.GetValueOrDefault() + structCompte.CumulHTCreditSansTaux.GetValueOrDefault();
                decimal cumulHTDebitSansTaux = structRacine.CumulHTDebitSansTaux.GetValueOrDefault() + structCompte.CumulHTDebitSansTaux.GetValueOrDefault();
                decimal cumulTVACredit = structRacine.CumulTVACredit.GetValueOrDefault() + structCompte.CumulTVACredit.GetValueOrDefault();
                decimal cumulTVADebit = structRacine.CumulTVADebit.GetValueOrDefault() + structCompte.CumulTVADebit.GetValueOrDefault();
                
                structRacine.CumulTVATheoriqueCredit = cumulTVATheoriqueCredit;
                structRacine.CumulTVATheoriqueDebit = cumulTVATheoriqueDebit;
                structRacine.CumulHTCreditSansTaux = cumulHTCreditSansTaux;
                structRacine.CumulHTDebitSansTaux = cumulHTDebitSansTaux;
                structRacine.CumulTVACredit = cumulTVACredit;
                structRacine.CumulTVADebit = cumulTVADebit;
            }

            if (structRacine.CumulHTCreditSansTaux != null)
            {
                if (structRacine.CumulHTCreditSansTaux != 0)
                {
                    structRacine.CumulTVACreditSansTauxRestant = structRacine.CumulTVACredit - structRacine.CumulTVATheoriqueCredit;
                }
            }

            if (structRacine.CumulHTDebitSansTaux != null)
            {
                if (structRacine.CumulHTDebitSansTaux != 0)
                {
                    structRacine.CumulTVADebitSansTauxRestant = structRacine.CumulTVADebit - structRacine.CumulTVATheoriqueDebit;
                }
            }
        }

        #endregion Pré-calcul

        #region Calcul

        /// <summary>
        /// Méthode permettant de calculer les montants TVA correspondant à un HT à taux renseigné certain
        /// </summary>
        /// <param name="structCompte">Structure compte d'affectation de code TVA en cours de traitement</param>
        /// <param name="structCodeTaux">Structure code taux d'affectation de code TVA en cour de traitement</param>
        /// <param name="repriseMtTheorique">True si le montant de TVA du compte doit être repris a 100%, false sinon</param>
        private void CalculerTVAAvecTauxRenseigne(StructCompteAffCodeTVA structCompte, StructCodeTauxAffCodeTVA structCodeTaux, bool repriseMtTheorique)
        {
            if (repriseMtTheorique)
            {
                if (structCodeTaux.ListeMouvementsHT.Any(mvt => mvt.MvtInfosBase.MontantCredit != null))
                {
                    structCodeTaux.TVACredit = structCodeTaux.CumulTVATheoriqueCredit.GetValueOrDefault().ArrondirMontant(this._nbDecimalesArrondisMontant);
                }

                if (structCodeTaux.ListeMouvementsHT.Any(mvt => mvt.MvtInfosBase.MontantDebit != null))
                {
                    structCodeTaux.TVADebit = structCodeTaux.CumulTVATheoriqueDebit.GetValueOrDefault().ArrondirMontant(this._nbDecimalesArrondisMontant);
                }
            }
            else
            {
                if (!EstTVADebitOuCreditNonCorrespondante(structCompte, structCodeTaux))
                {
                    // If any account in the root has a code with no rate or a zero rate, every
                    // rated code takes its own rounded theoretical amount, so the remainder can go
                    // to the rateless codes.
                    if (this._structRacineEnCours.ListeCompteAffCodeTVA.Exists(cpt => cpt.ListeCodeTauxAffCodeTVA.Any(codeTx => !codeTx.Taux.HasValue || codeTx.Taux.Value == 0)))
                    {
                        /// Il existe 1 compte avec des compte à taux renseigné, 
                        /// mais également au taux 0 ou sans taux
                        /// => On détermine les montantTVA proportionnellement à l'encours de l'exercice pour tous les taux
                        CalculerTVAAvecTauxRenseigneAvecTauxNonRenseigneExistant(structCodeTaux);
                    }
                    else
                    {
                        /// Idem que pour la condition EnleverTVASansTaux mais on ne tient pas compte des montants déjà affectés MTTVACdt & MTTVADebit par mesure de simplification du traitement
                        CalculerTVAAvecTauxRenseigneSansTauxNonRenseigneExistant(structCompte, structCodeTaux);
                    }
                }
                else
                {
                    if (EstTVADebitACalculerPourTauxRenseigne(structCompte, structCodeTaux))
                    {
                        CalculerTVADebitAvecCumulTheoriqueCredit(structCompte, structCodeTaux);
                    }
                    else
                    {
                        CalculerTVACreditAvecCumulTheoriqueDebit(structCompte, structCodeTaux);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant de calculer les montants TVA correspondant à un HT à taux non renseigné 
        /// </summary>
        /// <param name="structCompte">Structure compte d'affectation de code TVA en cours de traitement</param>
        /// <param name="structCodeTaux">Structure code taux d'affectation de code TVA en cour de traitement</param>
        private void CalculerTVASansTauxRenseigne(StructCompteAffCodeTVA structCompte, StructCodeTauxAffCodeTVA structCodeTaux)
        {
            if (structCompte.ListeCodeTauxAffCodeTVA.Count(x => !x.Taux.HasValue || x.Taux.Value == 0) == 1)
            {
                CalculerTVASansTauxTauxRenseigneUnique(structCodeTaux);
            }
            else
            {
                CalculerTVASansTauxRenseigneMultiple(structCompte, structCodeTaux);
            }
        }

        private void CalculerTVAAvecTauxRenseigneAvecTauxNonRenseigneExistant(StructCodeTauxAffCodeTVA structCodeTaux)
        {
            structCodeTaux.TVACredit = structCodeTaux.CumulTVATheoriqueCredit.ArrondirMontant(this._nbDecimalesArrondisMontant);
            structCodeTaux.TVADebit = structCodeTaux.CumulTVATheoriqueDebit.ArrondirMontant(this._nbDecimalesArrondisMontant);
        }

        private decimal? RecupererCumulTVADebitSelonProrata(StructCompteAffCodeTVA structCompte)
        {
            return this._structRacineEnCours!.EstProratiseParRacine ? this._structRacineEnCours!.CumulTVADebit : structCompte.CumulTVADebit;
        }

        private decimal? RecupererCumulTVACreditSelonProrata(StructCompteAffCodeTVA structCompte)
        {
            return this._structRacineEnCours!.EstProratiseParRacine ? this._structRacineEnCours!.CumulTVACredit : structCompte.CumulTVACredit;
        }

        private decimal? RecupererCumulTVATheoriqueDebitSelonProrata(StructCompteAffCodeTVA structCompte)
        {
            return this._structRacineEnCours!.EstProratiseParRacine ? this._structRacineEnCours!.CumulTVATheoriqueDebit : structCompte.CumulTVATheoriqueDebit;
        }

        private decimal? RecupererCumulTVATheoriqueCreditSelonProrata(StructCompteAffCodeTVA structCompte)
        {
            return this._structRacineEnCours!.EstProratiseParRacine ? this._structRacineEnCours!.CumulTVATheoriqueCredit : structCompte.CumulTVATheoriqueCredit;
        }

        private decimal? RecupererCumulTVADebitSansTauxRestantSelonProrata(StructCompteAffCodeTVA structCompte)
        {
            return this._structRacineEnCours!.EstProratiseParRacine ? this._structRacineEnCours!.CumulTVADebitSansTauxRestant : structCompte.CumulTVADebitSansTauxRestant;
        }

        private decimal? RecupererCumulTVACreditSansTauxRestantSelonProrata(StructCompteAffCodeTVA structCompte)
        {
            return this._structRacineEnCours!.EstProratiseParRacine ? this._structRacineEnCours!.CumulTVACreditSansTauxRestant : structCompte.CumulTVACreditSansTauxRestant;
        }

        private decimal? RecupererCumulHTDebitSansTauxSelonProrata(StructCompteAffCodeTVA structCompte)
        {
            return this._structRacineEnCours!.EstProratiseParRacine ? this._structRacineEnCours!.CumulHTDebitSansTaux : structCompte.CumulHTDebitSansTaux;
        }

        private decimal? RecupererCumulHTCreditSansTauxSelonProrata(StructCompteAffCodeTVA structCompte)
        {
            return this._structRacineEnCours!.EstProratiseParRacine ? this._structRacineEnCours!.CumulHTCreditSansTaux : structCompte.CumulHTCreditSansTaux;
        }

        private void CalculerTVAAvecTauxRenseigneSansTauxNonRenseigneExistant(StructCompteAffCodeTVA structCompte, StructCodeTauxAffCodeTVA structCodeTaux)
        {
            var cumulMTTVACreditCpt = RecupererCumulTVACreditSelonProrata(structCompte);
            var cumulMTTVADebitCpt = RecupererCumulTVADebitSelonProrata(structCompte);
            var cumulTVATheoCreditCpt = RecupererCumulTVATheoriqueCreditSelonProrata(structCompte);
            var cumulTVATheoDebitCpt = RecupererCumulTVATheoriqueDebitSelonProrata(structCompte);

            if (cumulTVATheoCreditCpt.HasValue && cumulTVATheoCreditCpt.Value != 0)
            {
                // Prorata: booked VAT times this code's share of the theoretical total. Example:
                // booked 250, code theoretical 150, total theoretical 200 gives 187.50. A zero
                // denominator leaves the amount unset.
                structCodeTaux.TVACredit = ((cumulMTTVACreditCpt * structCodeTaux.CumulTVATheoriqueCredit) / cumulTVATheoCreditCpt).ArrondirMontant(this._nbDecimalesArrondisMontant);
            }

            if (cumulTVATheoDebitCpt.HasValue && cumulTVATheoDebitCpt.Value != 0)
            {
                structCodeTaux.TVADebit = ((cumulMTTVADebitCpt * structCodeTaux.CumulTVATheoriqueDebit) / cumulTVATheoDebitCpt).ArrondirMontant(this._nbDecimalesArrondisMontant);                
            }
        }

        private bool EstTVADebitOuCreditNonCorrespondante(StructCompteAffCodeTVA structCompte, StructCodeTauxAffCodeTVA structCodeTaux)
        {
            var cumulMTTVACreditCpt = RecupererCumulTVACreditSelonProrata(structCompte);
            var cumulMTTVADebitCpt = RecupererCumulTVADebitSelonProrata(structCompte);
            
            // True when this code's theory sits on one side only and the booked VAT on that side
            // is zero. The amount is then taken from the opposite side.
            return (structCodeTaux.CumulTVATheoriqueCredit.GetValueOrDefault() == 0 && structCodeTaux.CumulTVATheoriqueDebit.GetValueOrDefault() != 0 && cumulMTTVADebitCpt.GetValueOrDefault() == 0) 
                   || (structCodeTaux.CumulTVATheoriqueDebit.GetValueOrDefault() == 0 && structCodeTaux.CumulTVATheoriqueCredit.GetValueOrDefault() != 0 && cumulMTTVACreditCpt.GetValueOrDefault() == 0);
        }

        private bool EstTVADebitACalculerPourTauxRenseigne(StructCompteAffCodeTVA structCompte, StructCodeTauxAffCodeTVA structCodeTaux)
        {
            return RecupererCumulTVADebitSelonProrata(structCompte).GetValueOrDefault() != 0 && structCodeTaux.CumulTVATheoriqueDebit.GetValueOrDefault() == 0 && structCodeTaux.CumulTVATheoriqueCredit.GetValueOrDefault() != 0;
        }

        private void CalculerTVADebitAvecCumulTheoriqueCredit(StructCompteAffCodeTVA structCompte, StructCodeTauxAffCodeTVA structCodeTaux)
        {
            var cumulMTTVADebitCpt = RecupererCumulTVADebitSelonProrata(structCompte);
            var cumulTVATheoCreditCpt = RecupererCumulTVATheoriqueCreditSelonProrata(structCompte);

            if (cumulTVATheoCreditCpt.HasValue && cumulTVATheoCreditCpt.Value != 0)
            {
                // The booked VAT on the debit side is spread in proportion to credit-side theory,
                // because the code has no debit theory.
                structCodeTaux.TVADebit = ((cumulMTTVADebitCpt * structCodeTaux.CumulTVATheoriqueCredit) / cumulTVATheoCreditCpt).ArrondirMontant(this._nbDecimalesArrondisMontant);
            }
        }

        private void CalculerTVACreditAvecCumulTheoriqueDebit(StructCompteAffCodeTVA structCompte, StructCodeTauxAffCodeTVA structCodeTaux)
        {
            var cumulMTTVACreditCpt = RecupererCumulTVACreditSelonProrata(structCompte);
            var cumulTVATheoDebitCpt = RecupererCumulTVATheoriqueDebitSelonProrata(structCompte);

            if (cumulTVATheoDebitCpt.HasValue && cumulTVATheoDebitCpt.Value != 0)
            {
                structCodeTaux.TVACredit = ((cumulMTTVACreditCpt * structCodeTaux.CumulTVATheoriqueDebit) / cumulTVATheoDebitCpt).ArrondirMontant(this._nbDecimalesArrondisMontant);
            }
        }

        private void CalculerTVASansTauxTauxRenseigneUnique(StructCodeTauxAffCodeTVA structCodeTaux)
        {
            // When a single code in the account has no rate, it uses the default rate on its own
            // HT. With no default rate, the amount is 0.
            structCodeTaux.TVACredit = CalculTVARules.CalculerMontantTVA(structCodeTaux.CumulHTCredit, this._tauxParDefaut.GetValueOrDefault());
            structCodeTaux.TVADebit = CalculTVARules.CalculerMontantTVA(structCodeTaux.CumulHTDebit, this._tauxParDefaut.GetValueOrDefault());
        }

        private void CalculerTVASansTauxRenseigneMultiple(StructCompteAffCodeTVA structCompte, StructCodeTauxAffCodeTVA structCodeTaux)
        {
            decimal? cumulHTDebitSansTaux = RecupererCumulHTDebitSansTauxSelonProrata(structCompte);
            decimal? cumulHTCreditSansTaux = RecupererCumulHTCreditSansTauxSelonProrata(structCompte);

            if (cumulHTCreditSansTaux.HasValue && cumulHTCreditSansTaux.Value != 0)
            {
                structCodeTaux.TVACredit = CalculTVARules.CalculerMontantTVA(structCodeTaux.CumulHTCredit, this._tauxParDefaut.GetValueOrDefault());
            }

            if (cumulHTDebitSansTaux.HasValue && cumulHTDebitSansTaux.Value != 0)
            {
                structCodeTaux.TVADebit = CalculTVARules.CalculerMontantTVA(structCodeTaux.CumulHTDebit, this._tauxParDefaut.GetValueOrDefault());
            }
        }

        #endregion Calcul

        #region Contrôle

        private static bool EstTvaAutoliquidationOuZero(TVA tva)
        {
            return EstTvaAutoliquidation(tva) || EstTvaZero(tva);
        }

        private static bool EstTvaAutoliquidation(TVA tva)
        {
            return tva.TypeOperationTVA != null && tva.TypeOperationTVA.EstTvaAutoLiquidation || tva.TVAAutoLiquidationId.HasValue;
        }

        private static bool EstTvaZero(TVA tva)
        {
            return tva.TypeOperationTVA != null && tva.TypeOperationTVA.EstTVA0;
        }

        /// <summary>
        /// Déterminer pour chaque racine si la proratisation des montants TVA se fait par racine
        /// </summary>
        private void ControlerProratisationAffCodeTVA()
        {
            foreach (StructRacineAffCodeTVA structRacine in this._listeStructRacineAffCodeTVA)
            {
                // Proration is done at root level when an account in the root has no VAT lines, or
                // has no code-rate entries. Accounts with reverse-charge or zero-rate codes are
                // ignored. The Count >= 0 test is always true.
                structRacine.EstProratiseParRacine = structRacine.ListeCompteAffCodeTVA.Exists(x => (x.ListeMouvementTVA.Count == 0 || ((x.ListeMouvementTVA.Count >= 0) && (x.ListeCodeTauxAffCodeTVA.Count == 0))) && x.ListeCodeTauxAffCodeTVA.All(t => !EstTvaAutoliquidationOuZero(t.TVA)));
            }
        }

        /// <summary>
        /// Méthode permettant de contrôler le cumul TVA affecté par rapport au montant du cumul TVA
        /// </summary>
        private void ControlerCumulTVAAffCode()
        {
            decimal cumulTVACreditAffCode = 0;
            decimal cumulTVADebitAffCode = 0;

            foreach (StructCompteAffCodeTVA structCompte in this._structRacineEnCours!.ListeCompteAffCodeTVA)
            {
                cumulTVACreditAffCode += structCompte.ListeCodeTauxAffCodeTVA.Sum(x => x.TVACredit.GetValueOrDefault());
                cumulTVADebitAffCode += structCompte.ListeCodeTauxAffCodeTVA.Sum(x => x.TVADebit.GetValueOrDefault());
            }

            if (!this._structRacineEnCours!.ListeCompteAffCodeTVA.IsNullOrEmpty() && !this._structRacineEnCours!.ListeCompteAffCodeTVA.Last().ListeCodeTauxAffCodeTVA.IsNullOrEmpty())
            {
                StructCodeTauxAffCodeTVA structCodeTaux = this._structRacineEnCours!.ListeCompteAffCodeTVA.Last().ListeCodeTauxAffCodeTVA.Last();
                // The gap between the booked total and the assigned total goes onto the last code
                // of the last account. If that code has a null amount, the addition stays null.
                if (cumulTVACreditAffCode != this._structRacineEnCours!.CumulTVACredit.GetValueOrDefault())
                {
                    structCodeTaux.TVACredit = structCodeTaux.TVACredit + this._structRacineEnCours!.CumulTVACredit - cumulTVACreditAffCode;
                }
                if (cumulTVADebitAffCode != this._structRacineEnCours!.CumulTVADebit.GetValueOrDefault())
                {
                    structCodeTaux.TVADebit = structCodeTaux.TVADebit + this._structRacineEnCours!.CumulTVADebit - cumulTVADebitAffCode;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de vérifier si un écriture est traitable ou non 
        /// </summary>
        /// <returns>True si l'écriture est traitable, false sinon</returns>
        private BusinessResult<bool> VerifierSiPossibleTraiterEcriture()
        {
            var br = new BusinessResult<bool>();
            br.Value = true;

            var resultatIntervalle = this._fournisseurDonneesEcriture.DonnerIntervalle(this._ecritureEnCours.DossierId, IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA);
            br.Merge(resultatIntervalle);

            if (br.IsSuccess && resultatIntervalle.Value != null)
            {
                //Vérifier que l'une des lignes avec un compte compris dans l'intervalle (compte admettant colonne de TVA) est avec colonne TVA renseigné sinon arrêter le traitement
                foreach (Mouvement mvt in this._ecritureEnCours.ListeMouvement)
                {
                    // si le mouvement porte un code TVA, on ne l'insère pas dans la structure
                    // car il est considéré comme un mouvement TVA calcule et non HT pour raisonner
                    if (PossedeMouvementCodeTVA(mvt))
                    {
                        continue;
                    }

                    var resultatCompte = this._fournisseurDonneesEcriture.DonnerCompte(this._ecritureEnCours.DossierId, this._ecritureEnCours.EcritureInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, NiveauContenuCompte.ComplExercice);
                    br.Merge(resultatCompte);
                    if (!br.IsSuccess)
                    {
                        break;
                    }

                    // Only accounts in interval 14 are checked. An account without a default VAT
                    // and with the stop flag set blocks the entry and is reported once in the
                    // error list.
                    if (IntervalleRules.EstDansIntervalle(resultatCompte.Value, resultatIntervalle.Value))
                    {
                        //Vérifier que la colonne de TVA est renseigné
                        if (resultatCompte.Value.CompteParamSaisie.TVADefautId == null)
                        {
                            if (resultatCompte.Value.CompteParamSaisie.EstArretColonneTVA)
                            {
                                //On tombe sur la première ligne dont le compte admettant colonne de TVA (cf:intervalle) ; si la colonne TVA n'est pas renseigné on quitte pour signaler qu'il y a un problème sinon on poursuit le traitement
                                br.Value = false;

                                string numCompte = resultatCompte.Value.CompteInfosBase.Compte;
                                if (!this._resultat.ListeComptesErreur.Exists(x => string.Equals(x, numCompte)))
                                {
                                    //Intégrer le compte dans la liste d'erreur car la colonne TVA n'est pas renseigné
                                    this._resultat.ListeComptesErreur.Add(numCompte);
                                }
                            }
                        }
                    }
                }
            }

            // An entry that was blocked adds one to the error count, however many of its accounts
            // failed.
            if (!br.Value)
            {
                //Nombre d'écritures erreur dans le cas d'un arrêt de la colonne TVA non renseignée
                this._resultat.NbEcrituresErreur++;
            }

            return br;
        }

        /// <summary>
        /// Vérifier si la structure de travail contient bien des opérations HT et des opérations TVA
        /// </summary>
        /// <returns>True si la structure de travail est traitable, false sinon</returns>
        private bool VerifierSiPossibleTraiterStructureTravail()
        {
            var nbCptHT = 0;
            var nbOccTVA = 0;
            var presenceAutoliquidation = false;

            foreach (StructRacineAffCodeTVA structRacine in this._listeStructRacineAffCodeTVA)
            {
                var listCodesTVASansCompteStruct = new List<string>();

                foreach (StructCompteAffCodeTVA structCompte in structRacine.ListeCompteAffCodeTVA)
                {
                    nbCptHT += structCompte.ListeCodeTauxAffCodeTVA.Sum(x => x.ListeMouvementsHT.Count);
                    nbOccTVA += structCompte.ListeMouvementTVA.Count;
                    
                    presenceAutoliquidation = presenceAutoliquidation || structCompte.ListeCodeTauxAffCodeTVA.Any(tva => EstTvaAutoliquidation(tva.TVA));
                    // A reverse-charge or zero-rate account counts as one more VAT line as long as
                    // VAT lines still number fewer than HT lines. Such HT lines have no VAT line
                    // to pair with.
                    if (structCompte.ListeCodeTauxAffCodeTVA.Any(tva => EstTvaAutoliquidationOuZero(tva.TVA)) && nbOccTVA < nbCptHT)
                    {
                        ++nbOccTVA;
                    }

                    listCodesTVASansCompteStruct.AddRange(structCompte.ListeCodeTauxAffCodeTVA.Select(x => x.TVA.Code).ToList());
                }

                if (!this._listeTVASansTx.IsNullOrEmpty())
                {
                    //Afin de traiter les TVA sans compte:
                    //Si présence de plusieurs code TVA dans la racine structure, on supprime ceux présent dans la racine structure de la liste des TVA sans taux
                    //Sinon on supprime un des TVA du compte structure de la liste des TVA sans taux.
                    List<IGrouping<string, string>> groupeTVASansCptRacine = listCodesTVASansCompteStruct.GroupBy(x => x).ToList();

                    // If the root holds several distinct codes and one of them has no rate, the
                    // whole entry is rejected.
                    if (groupeTVASansCptRacine.Count > 1)
                    {
                        if (groupeTVASansCptRacine.Any(code => this._listeTVASansTx.FirstOrDefault(x => string.Equals(x, code.Key)) != null))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!listCodesTVASansCompteStruct.IsNullOrEmpty())
                        {
                            // With a single code, one occurrence of it is taken off the rateless
                            // report, because the booked VAT can absorb it.
                            this._listeTVASansTx.Remove(listCodesTVASansCompteStruct[0]);
                        }
                    }
                }

                // The loop stops at the first root that leaves either count at zero. Later roots
                // are not counted.
                if (nbCptHT == 0)
                {
                    break;
                }

                if (nbOccTVA == 0)
                {
                    break;
                }
            }

            // The entry can be processed when it has both HT and VAT lines, and no more VAT lines
            // than HT lines, unless reverse charge explains the extra ones.
            bool possibleTraitementStructTravail = nbOccTVA > 0 && nbCptHT > 0 && (nbCptHT >= nbOccTVA || (presenceAutoliquidation && (nbOccTVA > nbCptHT)));
            if (!possibleTraitementStructTravail && nbOccTVA > nbCptHT && !presenceAutoliquidation)
            {
                this._resultat.EcrituresAvecPlusDeTVAQueDeHT.Add(this._ecritureEnCours);
            }

            return possibleTraitementStructTravail;
        }

        private static bool VerifierMtHTUniquementCredit(StructCompteAffCodeTVA structCompte)
        {
            return structCompte.ListeCodeTauxAffCodeTVA.All(aff => aff.ListeMouvementsHT.All(mvt => mvt.MvtInfosBase.MontantCredit != null));
        }
        
        private static bool VerifierMtHTUniquementDebit(StructCompteAffCodeTVA structCompte)
        {
            return structCompte.ListeCodeTauxAffCodeTVA.All(aff => aff.ListeMouvementsHT.All(mvt => mvt.MvtInfosBase.MontantDebit != null));
        }

        private static bool VerifierMtTVADebitETCredit(StructCompteAffCodeTVA structCompte)
        {
            return structCompte.ListeMouvementTVA.Any(mvt => mvt.MvtInfosBase.MontantCredit != null) && structCompte.ListeMouvementTVA.Any(mvt => mvt.MvtInfosBase.MontantDebit != null);
        }

        #endregion Contrôle

        #region Mise à jour des données

        /// <summary>
        /// Méthode permettant de mettre à jour les données
        /// </summary>
        private BusinessResult MettreAJourEcriture()
        {
            var br = new BusinessResult();

            /// Mise à jour de l'écriture :
            /// Suppression des mouvements traité si mouvement avec code TVA zéro
            /// Recalcul des mouvements correspondant à des codes TVA montant certain
            /// Suppression des mouvements TVA si le cumul TVA encours est déjà atteint 
            /// Création des mouvements par compte racine par code taux
            Ecriture ecritureACompleter = Lanlavik.Data.CloneableManager.DeepCopy(this._ecritureEnCours);

            // Roots, accounts and codes are sorted so that added lines come in a fixed order. The
            // last one absorbs the rounding in AjusterMtMouvements.
            foreach (StructRacineAffCodeTVA structRacine in this._listeStructRacineAffCodeTVA.OrderBy(s => s.RacineCompte))
            {
                foreach (StructCompteAffCodeTVA strCpt in structRacine.ListeCompteAffCodeTVA.OrderBy(s => s.Compte.CompteInfosBase.Compte))
                {
                    // Old VAT lines are removed before new ones are added, so that lookups by Id
                    // only see lines that came from the original entry.
                    DefinirListeMouvementSupprimesCompte(ecritureACompleter, structRacine, strCpt);

                    if (strCpt.ListeCodeTauxAffCodeTVA.IsNotNullOrEmpty())
                    {
                        foreach (StructCodeTauxAffCodeTVA structCodeTaux in strCpt.ListeCodeTauxAffCodeTVA.OrderBy(s => s.TVA.Code).ThenBy(s => s.Taux.GetValueOrDefault()))
                        {
                            DefinirListeMouvementModifiesCompte(ecritureACompleter, structRacine, strCpt, structCodeTaux);
                            DefinirListeMouvementAjoutesCompte(ecritureACompleter, structRacine, strCpt, structCodeTaux, br);
                        }
                    }
                    else
                    {
                        DefinirListeMouvementModifiesCompte(ecritureACompleter, structRacine, strCpt, null); //Cas présence toutes ligne avec TVA 0
                    }
                }
            }

            // This must run before ControlerEtMAJEcriture, so that the entry balances once the
            // rounding is absorbed.
            AjusterMtMouvements();

            if (br.IsSuccess)
            {
                br.Merge(this._ecritureRulesManager.ControlerEtMAJEcriture(ecritureACompleter, this._fournisseurDonneesEcriture, this._tailleCompte, true, ModuleAppelant.MOTEUR_COMPTABLE));
            }

            if (br.IsSuccess)
            {
                br.Merge(TraiterAjoutMouvementTVAZeroEtAutoliquidation(ecritureACompleter));
            }

            if (br.IsSuccess && this._listeMvtsSupprimesEcriEnCours.Count > 0)
            {
                // Numbering runs only when lines were removed. It leaves no gaps and marks
                // renumbered lines that were already there as modified.
                RenumeroterMouvementsEcritureEnCours(ecritureACompleter);
            }

            if (br.IsSuccess)
            {
                // Results are published only on success. A failed entry adds nothing to the shared
                // lists and is reported by journal, date and number.
                this.ListeEcrituresModifiees.Add(ecritureACompleter);
                this.ListeMouvementAjoutes.AddRange(this._listeMvtsAjoutesEcriEnCours);
                this.ListeMouvementModifies.AddRange(this._listeMvtsModifiesEcriEnCours);
                this.ListeMouvementSupprimes.AddRange(this._listeMvtsSupprimesEcriEnCours);
            }
            else
            {
                var resultatJournal = this._fournisseurDonneesEcriture.DonnerJournal(ecritureACompleter.DossierId, ecritureACompleter.EcritureInfosBase.ExerciceId, ecritureACompleter.EcritureInfosBase.JournalId);
                br.Merge(resultatJournal);
                var code = resultatJournal.IsSuccess && resultatJournal.Value != null ? resultatJournal.Value.Code : "";
                br.AddError(BusinessErrorKindsCompta.Ecriture.EcritureErreur, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureEnErreur", code, ecritureACompleter.EcritureInfosBase.DatePiece == null ? "" : ecritureACompleter.EcritureInfosBase.DatePiece.ToShortDateString(), ecritureACompleter.EcritureInfosBase.NoPiece);
            }

            return br;
        }

        private void RenumeroterMouvementsEcritureEnCours(Ecriture ecriture)
        {
            int noOrdre = 1;
            foreach (Mouvement mvt in ecriture.ListeMouvement)
            {
                int ancienOrdre = mvt.MvtInfosBase.NoOrdre;
                mvt.MvtInfosBase.NoOrdre = noOrdre;

                if (ancienOrdre != mvt.MvtInfosBase.NoOrdre && this._listeMvtsAjoutesEcriEnCours.Find(m => Equals(m.Id, mvt.Id)) == null && this._listeMvtsModifiesEcriEnCours.Find(m => Equals(m.Id, mvt.Id)) == null)
                {
                    this._listeMvtsModifiesEcriEnCours.Add(mvt);
                }

                ++noOrdre;
            }
        }

        /// <summary>
        /// Méthode pour ajuster les montants des mouvements de TVA affectés pour tenir compte des arrondis lors des calculs
        /// </summary>
        private void AjusterMtMouvements()
        {
            if (!this._listeMvtsAjoutesEcriEnCours.IsNullOrEmpty())
            {
                Mouvement lastMvt = this._listeMvtsAjoutesEcriEnCours.Last();
                decimal ecartEnTropTotalAjoute;
                decimal ecartEnTropTotalSupprime;

                if (lastMvt.MvtInfosBase.MontantCredit != null)
                {
                    // The last added line absorbs the difference between the net removed and the
                    // net added amounts. Example: 100.00 removed and 99.99 added move the last
                    // credit up by 0.01.
                    ecartEnTropTotalAjoute = this._listeMvtsAjoutesEcriEnCours.Sum(mvt => (mvt.MvtInfosBase.MontantCredit.GetValueOrDefault() - (mvt.MvtInfosBase.MontantDebit.GetValueOrDefault())));
                    ecartEnTropTotalSupprime = this._listeMvtsSupprimesEcriEnCours.Sum(mvt => (mvt.MvtInfosBase.MontantCredit.GetValueOrDefault() - mvt.MvtInfosBase.MontantDebit.GetValueOrDefault()));
                    lastMvt.MvtInfosBase.MontantCredit = lastMvt.MvtInfosBase.MontantCredit + (ecartEnTropTotalSupprime - ecartEnTropTotalAjoute);
                }
                else
                {
                    ecartEnTropTotalAjoute = this._listeMvtsAjoutesEcriEnCours.Sum(mvt => (mvt.MvtInfosBase.MontantDebit.GetValueOrDefault() - mvt.MvtInfosBase.MontantCredit.GetValueOrDefault()));
                    ecartEnTropTotalSupprime = this._listeMvtsSupprimesEcriEnCours.Sum(mvt => (mvt.MvtInfosBase.MontantDebit.GetValueOrDefault() - mvt.MvtInfosBase.MontantCredit.GetValueOrDefault()));

                    if (ecartEnTropTotalAjoute != ecartEnTropTotalSupprime)
                    {
                        lastMvt.MvtInfosBase.MontantDebit = lastMvt.MvtInfosBase.MontantDebit + (ecartEnTropTotalSupprime - ecartEnTropTotalAjoute);
                    }
                }

                // Reads MvtInfosComplementaire without a null check, so added lines are expected
                // to carry it.
                if (lastMvt.MvtInfosComplementaire.MontantCreditDevise != null || lastMvt.MvtInfosComplementaire.MontantDebitDevise != null)
                {
                    AjusterMtDevises(lastMvt);
                }
            }
        }

        private void AjusterMtDevises(Mouvement mvtBase)
        {
            decimal ecartEnTropTotalAjoute;
            decimal ecartEnTropTotalSupprime;

            if (mvtBase.MvtInfosComplementaire.MontantCreditDevise != null)
            {
                ecartEnTropTotalAjoute = this._listeMvtsAjoutesEcriEnCours.Sum(mvt => (mvt.MvtInfosComplementaire.MontantCreditDevise.GetValueOrDefault() - mvt.MvtInfosComplementaire.MontantDebitDevise.GetValueOrDefault()));
                ecartEnTropTotalSupprime = this._listeMvtsSupprimesEcriEnCours.Sum(mvt => (mvt.MvtInfosComplementaire.MontantCreditDevise.GetValueOrDefault() - mvt.MvtInfosComplementaire.MontantDebitDevise.GetValueOrDefault()));
                mvtBase.MvtInfosComplementaire.MontantCreditDevise = mvtBase.MvtInfosComplementaire.MontantCreditDevise + (ecartEnTropTotalSupprime - ecartEnTropTotalAjoute);
            }
            else
            {
                ecartEnTropTotalAjoute = this._listeMvtsAjoutesEcriEnCours.Sum(mvt => (mvt.MvtInfosComplementaire.MontantDebitDevise.GetValueOrDefault() - mvt.MvtInfosComplementaire.MontantCreditDevise.GetValueOrDefault()));
                ecartEnTropTotalSupprime = this._listeMvtsSupprimesEcriEnCours.Sum(mvt => (mvt.MvtInfosComplementaire.MontantDebitDevise.GetValueOrDefault() - mvt.MvtInfosComplementaire.MontantCreditDevise.GetValueOrDefault()));

                if (ecartEnTropTotalAjoute != ecartEnTropTotalSupprime)
                {
                    mvtBase.MvtInfosComplementaire.MontantDebitDevise = mvtBase.MvtInfosComplementaire.MontantDebitDevise + (ecartEnTropTotalSupprime - ecartEnTropTotalAjoute);
                }
            }
        }

        /// <summary>
        /// Méthode permettant de traiter les mouvements TVA de TVA auto liquidée et TVA à 0 
        /// </summary>
        /// <param name="ecriture">L'écriture en cours de traitement</param>
        private BusinessResult TraiterAjoutMouvementTVAZeroEtAutoliquidation(Ecriture ecriture)
        {
            BusinessResult br = new BusinessResult();

            foreach (Mouvement mvtTVA in ecriture.ListeMouvement.Where(mvt => mvt.MvtInfosTVA != null && mvt.MvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.TvaLiquidee))
            {
                var tva = this._fournisseurDonneesEcriture.DonnerTVA(ecriture.DossierId, mvtTVA.MvtInfosTVA.TVAId.GetValueOrDefault());
                br.Merge(tva);
                // A reverse-charge or zero-rate VAT line counts as added only when its account
                // does not occur in the entry as it was before the update.
                if (br.IsSuccess && tva.Value != null && (EstTvaAutoliquidationOuZero(tva.Value)) && this._ecritureEnCours.ListeMouvement.FirstOrDefault(mvt => mvt.MvtInfosBase.CompteId.Equals(mvtTVA.MvtInfosBase.CompteId)) == null)
                {
                    //Ajout du mouvement portant l'info TVA 
                    this._listeMvtsAjoutesEcriEnCours.Add(mvtTVA);
                }
            }

            return br;
        }

        /// <summary>
        /// Actualiser les mouvements affectés pour qu'ils obtiennent le codeTVA correspondant au compte de TVA nécessaire 
        /// </summary>
        /// <param name="ecriture">Ecriture portant les mouvements à compléter</param>
        /// <param name="structRacine">Racine structure portant les informations d'affectation des codes TVA</param>
        /// <param name="structCpt">Compte structure portant les informations d'affectation des codes TVA</param>
        /// <param name="structCodeTaux">Code taux structure portant les informations d'affectation des codes TVA</param>
        private void DefinirListeMouvementModifiesCompte(Ecriture ecriture, StructRacineAffCodeTVA structRacine, StructCompteAffCodeTVA structCpt, StructCodeTauxAffCodeTVA structCodeTaux)
        {
            List<Mouvement> listeMouvementCandidats = new List<Mouvement>();
            Guid tvaId = Guid.Empty;
            decimal? tauxTVA = null;

            if (structCodeTaux != null)
            {
                DefinirMouvementTVACalculHT(structRacine, structCpt, structCodeTaux, listeMouvementCandidats);
                tvaId = structCodeTaux.TVA.Id;
                tauxTVA = structCodeTaux.Taux;
            }
            else
            {
                DefinirMouvementAssiette(structCpt, listeMouvementCandidats, ref tvaId, ref tauxTVA);
            }

            Mouvement mvt = null;
            foreach (Mouvement mvtCandidat in listeMouvementCandidats)
            {
                mvt = ecriture.ListeMouvement.Find(m => GuidHelper.IsEqual(mvtCandidat.Id, m.Id));
                // Lines already holding the target code and rate are skipped, so that they are not
                // marked modified twice.
                if (mvt == null || (GuidHelper.IsEqual(mvt.MvtInfosTVA.TVAId, tvaId) && mvt.MvtInfosTVA.TauxTVA == tauxTVA))
                {
                    continue;
                }

                mvt.MvtInfosTVA.TVAId = tvaId;
                mvt.MvtInfosTVA.TauxTVA = tauxTVA;

                //Modifier la TVA du mouvement HT s'il a été ajouté pour cette affectation de code
                Mouvement mvtAjoute = this._listeMvtsAjoutesEcriEnCours.Find(m => Equals(m.Id, mvt.Id));
                if (mvtAjoute != null)
                {
                    // A line that was already added is replaced in the added list, not reported as
                    // modified, so the caller sees it once.
                    this._listeMvtsAjoutesEcriEnCours.Replace(mvtAjoute, mvt);
                }
                else
                {
                    this._listeMvtsModifiesEcriEnCours.Add(mvt);
                }
            }
        }

        private void DefinirMouvementTVACalculHT(StructRacineAffCodeTVA structRacine, StructCompteAffCodeTVA structCpt, StructCodeTauxAffCodeTVA structCodeTaux, List<Mouvement> listeMouvementCandidat)
        {
            listeMouvementCandidat.AddRange(structCodeTaux.ListeMouvementsHT);
            // VAT lines take the code only when the account has a single code-rate entry. In a
            // root with two accounts, this also requires a reverse-charge pair linked to each
            // other.
            if (structCpt.ListeCodeTauxAffCodeTVA.Count == 1)
            {
                if (structRacine.ListeCompteAffCodeTVA.Count == 1)
                {
                    //Gestion des cas prorata compte :
                    //ajouter les mouvements de la TVA qui est propres au compte que s'il n'existe qu'un seul 
                    //code taux sinon on insère que le mouvement du HT ayant donnée lieu à la prorata compte.
                    listeMouvementCandidat.AddRange(structCpt.ListeMouvementTVA);
                }
                else
                {
                    //Gestion des cas d'auto liquidation :
                    if (structRacine.ListeCompteAffCodeTVA.Count == 2)
                    {
                        TVA tvaAutoliquidationLiee = null;
                        if (this._tvaDAutoLiquidation.TryGetValue(structCpt.Compte.Id, out tvaAutoliquidationLiee))
                        {
                            if (tvaAutoliquidationLiee.TVAAutoLiquidationId.HasValue)
                            {
                                //L'affectation concerne un mouvement ayant une TVA liée ;
                                StructCompteAffCodeTVA strCptFilsTVAAutoLiquidation = structRacine.ListeCompteAffCodeTVA.FirstOrDefault(cpt => !GuidHelper.IsEqual(cpt.Compte.Id, structCpt.Compte.Id));
                                TVA tvaLiee;
                                if (strCptFilsTVAAutoLiquidation.ListeCodeTauxAffCodeTVA.IsNullOrEmpty() && this._tvaDAutoLiquidation.TryGetValue(strCptFilsTVAAutoLiquidation.Compte.Id, out tvaLiee))
                                {
                                    //Le compte ayant les mouvements lies a la TVA sui possedet la TVALiee n'admettant pas le HT et possède sur un mouvement une Tva auto liquidation
                                    if (tvaLiee.TypeOperationTVA.EstTvaAutoLiquidation && GuidHelper.IsEqual(tvaAutoliquidationLiee.TVAAutoLiquidationId, tvaLiee.Id))
                                    {
                                        listeMouvementCandidat.AddRange(structCpt.ListeMouvementTVA);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void DefinirMouvementAssiette(StructCompteAffCodeTVA structCpt, List<Mouvement> listeMouvementCandidat, ref Guid tvaId, ref decimal? tauxTVA)
        {
            //Par défaut lié la TVA a un compte racine TVA
            TVA tvaAutoliquidationLiee;
            // A VAT account with no HT line takes the reverse-charge code only when another
            // reverse-charge VAT in the entry points to it.
            if (this._tvaDAutoLiquidation.TryGetValue(structCpt.Compte.Id, out tvaAutoliquidationLiee) && this._tvaDAutoLiquidation.Any(kvp => GuidHelper.IsEqual(kvp.Value.TVAAutoLiquidationId, tvaAutoliquidationLiee.Id)))
            {
                listeMouvementCandidat.AddRange(structCpt.ListeMouvementTVA);
                tvaId = tvaAutoliquidationLiee.Id;
                tauxTVA = DefinirTauxMvt(structCpt.Compte.ExerciceId, tvaAutoliquidationLiee, false);
            }
        }

        /// <summary>
        /// Méthode permettant d'obtenir les mouvements supprimés en fonction des informations disponibles dans la structure d'affectation de code TVA.
        /// </summary>
        /// <param name="ecriture">Ecriture d'origine portant les mouvements dans lesquels chercher les correspondances de mouvement</param>
        /// <param name="structRacine">Racine struct d'affectation de code TVA</param>
        /// <param name="structCpt">Compte struct d'affectation de code TVA</param>
        private void DefinirListeMouvementSupprimesCompte(Ecriture ecriture, StructRacineAffCodeTVA structRacine, StructCompteAffCodeTVA structCpt)
        {
            List<Mouvement> listeMouvementCandidat = new List<Mouvement>();
            // Existing VAT lines are replaced only when the root has several accounts or the
            // account has several codes. Otherwise the single VAT line is kept and just given its
            // code.
            if (structCpt.ListeCodeTauxAffCodeTVA.Count > 1 || structRacine.ListeCompteAffCodeTVA.Count > 1)
            {
                listeMouvementCandidat.AddRange(structCpt.ListeMouvementTVA);
            }

            bool htUniquementDebit = VerifierMtHTUniquementDebit(structCpt);
            bool htUniquementCredit = VerifierMtHTUniquementCredit(structCpt);
            Mouvement mouvement = null;
            foreach (Mouvement mvtCandidat in listeMouvementCandidat)
            {
                mouvement = ecriture.ListeMouvement.Find(m => GuidHelper.IsEqual(mvtCandidat.Id, m.Id));
                if (mouvement == null)
                {
                    continue;
                }

                if (VerifierMtTVADebitETCredit(structCpt))
                {
                    // When the VAT lines have both sides and the HT lines only one, VAT lines on
                    // the other side are kept.
                    if (!(mouvement.MvtInfosBase.MontantCredit.HasValue && htUniquementCredit) && !(mouvement.MvtInfosBase.MontantDebit.HasValue && htUniquementDebit) && (htUniquementCredit || htUniquementDebit))
                    {
                        //Ne pas supprimer le mouvement TVA dont le sens ne correspond pas au sens unique des mouvements HT
                        continue;
                    }
                }

                // Si le mouvement de TVA est un mouvement ajouté dans l'écriture en cours de traitement, le retirer de la liste des mvts ajoutés pour l'écriture
                Mouvement mvtAjoute = this._listeMvtsAjoutesEcriEnCours.Find(m => Equals(m.Id, mouvement.Id));
                if (mvtAjoute != null)
                {
                    this._listeMvtsAjoutesEcriEnCours.Remove(mvtAjoute);
                }

                // A line that was in the added list is still taken out of it even when its
                // reverse-charge line is kept.
                if (this._tvaDAutoLiquidation.ContainsKey(mouvement.MvtInfosBase.CompteId))
                {
                    //Ne pas supprimer les mouvements lies aux TVA autoliquidé
                    continue;
                }

                ecriture.ListeMouvement.Remove(mouvement);
                if (mvtAjoute == null)
                {
                    this._listeMvtsSupprimesEcriEnCours.Add(mouvement);
                }
            }
        }

        private void DefinirListeMouvementAjoutesCompte(Ecriture ecriture, StructRacineAffCodeTVA structRacine, StructCompteAffCodeTVA structCpt, StructCodeTauxAffCodeTVA structCodeTaux, BusinessResult br)
        {
            if (structCpt.ListeCodeTauxAffCodeTVA.Count > 1 || structRacine.ListeCompteAffCodeTVA.Count > 1)
            {
                if (structCodeTaux.TVADebit.GetValueOrDefault() != 0)
                {
                    br.Merge(AjouterMouvement(ecriture, structCpt.Compte.Id, structCodeTaux, structCodeTaux.TVADebit.GetValueOrDefault(), SensMontant.Debit));
                }

                if (structCodeTaux.TVACredit.GetValueOrDefault() != 0)
                {
                    br.Merge(AjouterMouvement(ecriture, structCpt.Compte.Id, structCodeTaux, structCodeTaux.TVACredit.GetValueOrDefault(), SensMontant.Credit));
                }
            }
        }

        private BusinessResult AjouterMouvement(Ecriture ecriture, Guid cptId, StructCodeTauxAffCodeTVA structCodeTaux, decimal montant, SensMontant sensMontant)
        {
            var br = new BusinessResult();
            // Rounds to the currency's decimals. That is 2 when the entry has no extra info and
            // the value set for the entry's currency otherwise.
            montant = montant.ArrondirMontant(this._nbDecimalesArrondisMontant);

            var mvtNouveauResultat = this._ecritureRulesManager.InitialiserMouvement(ecriture, this._fournisseurDonneesEcriture, cptId, montant, sensMontant, true);
            br.Merge(mvtNouveauResultat);

            if (br.IsSuccess && mvtNouveauResultat.Value != null)
            {
                var compte = this._fournisseurDonneesEcriture.DonnerCompte(this._ecritureEnCours.DossierId, this._ecritureEnCours.EcritureInfosBase.ExerciceId, cptId, NiveauContenuCompte.Exercice);
                br.Merge(compte);

                if (br.IsSuccess && compte.Value != null && compte.Value.CompteInfosExercice != null)
                {
                    mvtNouveauResultat.Value.MvtInfosSaisie.Libelle = compte.Value.CompteInfosExercice.Libelle;
                }

                if (mvtNouveauResultat.Value.MvtInfosSaisie.Libelle.IsNullOrEmpty())
                {
                    mvtNouveauResultat.Value.MvtInfosSaisie.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.EcrituresLibelle.LibMvtAffectationCodeTVA");
                }

                mvtNouveauResultat.Value.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.AffectationCodeTVA;
                mvtNouveauResultat.Value.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.TvaLiquidee;
                mvtNouveauResultat.Value.MvtInfosTVA.TVAId = structCodeTaux.TVA.Id;
                mvtNouveauResultat.Value.MvtInfosTVA.TauxTVA = structCodeTaux.Taux;
                this._listeMvtsAjoutesEcriEnCours.Add(mvtNouveauResultat.Value);
            }

            return br;
        }

        #endregion Mise à jour des données

        #endregion Méthodes Privées
    }
}
