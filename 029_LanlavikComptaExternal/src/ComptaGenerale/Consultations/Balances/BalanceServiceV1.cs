/*
 * Answers account balance queries for an external caller: the balance of one account, the balances
 * of a coded account range, a single balance total, and a full balance consultation with lines,
 * company result and monthly figures. Each public entry point copies the external context into
 * ServiceContext, loads the dossier or its parameters, then passes a calculation parameter object
 * to a balance service. Rows are read through LecteurCalculBalanceRules until LireLigneBalance
 * returns null. Failures are merged into a business result, and each later step runs only while
 * that result is still successful. In the consultation path one ParamCalculBalance object is
 * shared and changed by successive steps, so the order of those steps matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Services sur la balance
    /// </summary>
    public class BalanceServiceV1 : ServiceBase, IBalanceServiceV1
    {
        #region Methodes publiques
        /// <summary>
        /// Récupérer le solde d'un compte
        /// </summary>
        /// <param name="context">Contexte</param>
        /// <param name="entrepriseId"> Id de l'entreprise concernée</param>
        /// <param name="numeroCompte"> Numero de compte concernée par le calcul</param>
        /// <param name="dtFin">Date de fin du calcul de balance</param>
        /// <param name="modeCalcul">Méthode de calcul des soldes : fiscal ou budgétaire</param>
        /// <returns>Renvoie un objet solde</returns>
        public SimpleBusinessResultV2<SoldeCompteV1> DonnerSoldeCompte(ExternalContextV1 context, Guid entrepriseId, string numeroCompte, DateTime dtFin, ModeCalculSoldeV1 modeCalcul)
        {
            #region Initialisation
            // Copie du contexte
            ServiceContext.Current.CopyFromExternalContext(context);
            // Initialisation résultat
            SimpleBusinessResultV2<SoldeCompteV1> resultat = new SimpleBusinessResultV2<SoldeCompteV1>();
            #endregion

            #region Chargement du dossier
            // The dossier is looked up from the enterprise id. Its Id is needed for the fiscal
            // year, the account and the calculation, so nothing further runs unless it loads with
            // a value.
            DossierService dossierService = new DossierService();
            BusinessResult<Dossier> lectureDossier = dossierService.ChargerDossierParEntrepriseId(entrepriseId, NiveauContenuDossier.Minimal);
            // Each lookup's errors are merged into the returned result, so a failure at any stage
            // reaches the caller while Value stays null.
            resultat.Merge(lectureDossier, COSimpleBusinessResultV2.Erreur);
            // le chargement du dossier est obligatoire
            if (lectureDossier.IsSuccess && (lectureDossier.Value != null))
            {
                // Only an amount is wanted here, so quantities are switched off. The calculation
                // runs up to dtFin within the fiscal year found below.
                BalanceService _balance = new BalanceService();
                ParamCalculCptBalance paramCalcul = new ParamCalculCptBalance();
                paramCalcul.CalculerQte = false;
                paramCalcul.DateFin = dtFin;
                paramCalcul.DossierId = lectureDossier.Value.Id;

                ExerciceService serviceExercice = new ExerciceService();
                // The fiscal year is the one that contains dtFin. A null or empty id ends the
                // method with no balance; only messages merged from this call reach the caller.
                BusinessResult<Guid?> lectureExercice = serviceExercice.DonnerExerciceIdDepuisDate(lectureDossier.Value.Id, dtFin);
                resultat.Merge(lectureExercice, COSimpleBusinessResultV2.Erreur);
                if (lectureExercice.IsSuccess && !(GuidHelper.IsNullOrEmpty(lectureExercice.Value)))
                {
                    // Unwrapping .Value relies on the guard above having rejected null and empty
                    // ids.
                    paramCalcul.ExerciceId = lectureExercice.Value.Value;
                    // Each external mode maps one to one onto the internal enum. A value outside
                    // the three cases leaves ModeCalcul as ParamCalculCptBalance initialised it.
                    switch (modeCalcul)
                    {
                        case ModeCalculSoldeV1.Fiscal:
                            paramCalcul.ModeCalcul = ModeCalculCptBalance.Fiscal;
                            break;
                        case ModeCalculSoldeV1.Gestion:
                            paramCalcul.ModeCalcul = ModeCalculCptBalance.Gestion;
                            break;
                        case ModeCalculSoldeV1.FiscalGestion:
                            paramCalcul.ModeCalcul = ModeCalculCptBalance.FiscalGestion;
                            break;
                    }

                    CompteService serviceCompte = new CompteService();
                    // The account number is resolved within this dossier and the fiscal year just
                    // found, because the calculation takes account ids, not numbers.
                    BusinessResult<Compte> lectureCompte = serviceCompte.ChargerCompteParNumero(lectureDossier.Value.Id, paramCalcul.ExerciceId, numeroCompte, NiveauContenuCompte.Base);
                    resultat.Merge(lectureCompte, COSimpleBusinessResultV2.Erreur);
                    if (lectureCompte.IsSuccess && (lectureCompte.Value != null))
                    {
                        // Exactly one id goes into the list, so the first row of the result read
                        // below belongs to this account.
                        paramCalcul.ListeCompteId.Add(lectureCompte.Value.Id);
                        BusinessResult<List<ResultatCalculCptBalance>> lectureResultat = _balance.CalculSoldeCptBalance(paramCalcul, null);
                        resultat.Merge(lectureResultat, COSimpleBusinessResultV2.Erreur);
                        // If the calculation succeeds but returns no rows, Value stays null. The
                        // caller then sees success with no balance object.
                        if (lectureResultat.IsSuccess && lectureResultat.Value != null && lectureResultat.Value.Count > 0)
                        {
                            // The returned object echoes the requested number as given, not a
                            // number read back from the account.
                            resultat.Value = new SoldeCompteV1();
                            resultat.Value.Compte = numeroCompte;
                            // The amount is copied as returned. Its direction is carried
                            // separately by TypeSolde, not by the sign of Solde.
                            resultat.Value.Solde = lectureResultat.Value[0].SoldeMontant;
                            // Only Debiteur and Crediteur are translated. Any other
                            // TypeSoldeMontant leaves TypeSolde at its default.
                            switch (lectureResultat.Value[0].TypeSoldeMontant)
                            {
                                case TypeSoldeAttendu.Debiteur:
                                    resultat.Value.TypeSolde = TypeSoldeV1.Debiteur;
                                    break;
                                case TypeSoldeAttendu.Crediteur:
                                    resultat.Value.TypeSolde = TypeSoldeV1.Crediteur;
                                    break;
                            } 
                        }
                    }
                }
            }
            #endregion

            // Returned on every path. Value is filled only when the dossier, fiscal year, account
            // and calculation all succeed.
            return resultat;
        }
        
        /// <summary>
        /// Récupérer les soldes d'un intervalle de compte
        /// </summary>
        /// <param name="context">Contexte</param>
        /// <param name="entrepriseId"> Id de l'entreprise concernée</param>
        /// <param name="codeIntervalle"> Intervalle  des comptes à calculer</param>
        /// <param name="dtFin">Date de fin du calcul de balance</param>
        /// <param name="modeCalcul">Méthode de calcul des soldes : fiscal ou budgétaire</param>
        /// <returns>Renvoie un objet solde</returns>
        public SimpleBusinessResultV2<List<SoldeCompteV1>> DonnerSoldeComptes(ExternalContextV1 context, Guid entrepriseId, short codeIntervalle, DateTime dtFin, ModeCalculSoldeV1 modeCalcul)
        {
            // These services are created before the context is copied. Their constructors are
            // called here and their methods are used only after the copy.
            ExerciceService expService = new ExerciceService();
            BalanceStreamingService serviceBalance = new BalanceStreamingService();
            IntervalleService intervalleService = new IntervalleService();
            DossierService dossierService = new DossierService();
            CompteService compteService = new CompteService();
            #region Initialisation
            // Copie du contexte
            ServiceContext.Current.CopyFromExternalContext(context);
            // Initialisation résultat
            SimpleBusinessResultV2<List<SoldeCompteV1>> resultat = new SimpleBusinessResultV2<List<SoldeCompteV1>>();
            // The list exists before any lookup, so every early exit still returns an empty,
            // non-null list.
            resultat.Value = new List<SoldeCompteV1>();

            #endregion
            #region Chargement du dossier
            // Unlike DonnerSoldeCompte, errors here collect in lectureDossier. They are copied
            // into resultat only once, at the end of the method.
            BusinessResult<Dossier> lectureDossier = dossierService.ChargerDossierParEntrepriseId(entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal);
            if (lectureDossier.IsSuccess && (lectureDossier.Value != null))
            {
                #region Exercice
                // Récupération de l'exercice
                BusinessResult<Guid?> lectureExercice = expService.DonnerExerciceIdDepuisDate(lectureDossier.Value.Id, dtFin);
                // Merging into lectureDossier makes its IsSuccess cover both the dossier and the
                // fiscal-year lookups, which is what the next guard tests.
                lectureDossier.Merge(lectureExercice);
                // le chargement du dossier est obligatoire
                if (lectureDossier.IsSuccess)
                {
                    // When no fiscal year contains dtFin, the method ends with an empty list and
                    // adds no error of its own.
                    if (lectureExercice.Value.HasValue)
                    {
                        // The full fiscal year is loaded because its start date DtDeb becomes the
                        // start of the calculation period below.
                        BusinessResult<Exercice> lectureExerciceCharge = expService.DonnerExerciceParId(lectureDossier.Value.Id, lectureExercice.Value.Value);
                        lectureDossier.Merge(lectureExerciceCharge);
                        if (lectureDossier.IsSuccess && lectureExerciceCharge.Value != null)
                        {
                            #endregion
                            #region Intervalle
                            // The code names a stored set of account ranges in this dossier. A
                            // missing interval also yields an empty list without an added error.
                            BusinessResult<IntervalleCompte> lectureInterv = intervalleService.ChargerIntervalleCompteParCode(lectureDossier.Value.Id, codeIntervalle);
                            lectureDossier.Merge(lectureInterv);
                            if (lectureDossier.IsSuccess && lectureInterv.Value != null)
                            {
                                #endregion
                                #region Param Balance
                                // The filter is built from scratch, so only the accounts, dossier,
                                // period and fiscal/management mode set below constrain the
                                // calculation.
                                ParamCalculBalance parametreCalcul = new ParamCalculBalance();
                                parametreCalcul.Filtres = new FiltreBalance();
                                FiltreIntervalleCompteBalance filtreCompte = new FiltreIntervalleCompteBalance();
                                filtreCompte.ListeCompte = new List<IntervalleCompteBalance>();
                                // Each stored range becomes one included range of the filter. For
                                // example, an interval with three ranges yields three
                                // IntervalleCompteBalance entries, and accounts from all three are
                                // calculated.
                                foreach (IntervalleDetail detailI in lectureInterv.Value.ListeIntervalle)
                                {
                                    filtreCompte.ListeCompte.Add(new IntervalleCompteBalance() { CompteDebut = detailI.CompteDebut, CompteFin = detailI.CompteFin, EstInclusDansIntervalle = true });
                                }

                                parametreCalcul.Filtres.Comptes = filtreCompte;
                                parametreCalcul.Filtres.DossierId = lectureDossier.Value.Id;
                                // The period runs from the fiscal year's first day up to dtFin, so
                                // the balance covers the year to date rather than a single month.
                                PeriodeIntervalleDateBalance periode = new PeriodeIntervalleDateBalance();
                                periode.DateDebut = lectureExerciceCharge.Value.DtDeb;
                                periode.DateFin = dtFin;
                                parametreCalcul.Filtres.PeriodeP = periode;
                                // Only Gestion selects management mode. Both Fiscal and
                                // FiscalGestion are sent as fiscal mode here, whereas
                                // DonnerSoldeCompte passes FiscalGestion through unchanged.
                                if (modeCalcul == ModeCalculSoldeV1.Gestion)
                                {
                                    parametreCalcul.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Gestion;
                                }
                                else
                                {
                                    parametreCalcul.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Fiscal;
                                }
                                #endregion
                                #region Calcul RBalance
                                // The calculation result is disposable, so every row must be read,
                                // and the account load done, inside this using block before it is
                                // released.
                                using (ResultatCalculBalance lecteurResultatBalance = serviceBalance.CalculerBalance(parametreCalcul))
                                {
                                    // Si l'appel outil de calcul de balance est correct
                                    lectureDossier.Merge(lecteurResultatBalance.Br);
                                    // Br from the calculation has just been merged, so a failed
                                    // calculation skips reading and the error is returned through
                                    // lectureDossier.
                                    if (lectureDossier.IsSuccess)
                                    {
                                        using (LecteurCalculBalanceRules lectureResultat = new LecteurCalculBalanceRules(lecteurResultatBalance))
                                        {
                                            // Rows are read one by one until LireLigneBalance
                                            // returns null. The account ids are kept so a single
                                            // bulk account load can follow the loop.
                                            TraducteurLigneCalculBalanceRules ligneResultat = lectureResultat.LireLigneBalance();
                                            List<Guid> listeCompteId = new List<Guid>();
                                            while (ligneResultat != null)
                                            {
                                                // The balance is total credits (carried forward plus
                                                // other entries) minus total debits, with missing
                                                // amounts counted as zero. Example: AN credit 100,
                                                // other credit 50, AN debit 0 and other debit 200
                                                // give 150 - 200 = -50.
                                                decimal montant = (((ligneResultat.MontantANCredit(PeriodeCalculBalance.P) ?? 0) + (ligneResultat.MontantHorsANCredit(PeriodeCalculBalance.P) ?? 0)) -
                                                                ((ligneResultat.MontantANDebit(PeriodeCalculBalance.P) ?? 0) + (ligneResultat.MontantHorsANDebit(PeriodeCalculBalance.P) ?? 0)));
                                                // A negative result is a debit balance, so the -50
                                                // above becomes Debiteur with Solde 50 after
                                                // Math.Abs. A zero result counts as Crediteur.
                                                TypeSoldeV1 typeSolde = (montant < 0) ? TypeSoldeV1.Debiteur : TypeSoldeV1.Crediteur;
                                                // For now Compte holds the account id as a string.
                                                // The loop after reading replaces it with the
                                                // account number when the account is found.
                                                SoldeCompteV1 soldeV1 = new SoldeCompteV1() { Compte = ligneResultat.CompteId.ToString(), TypeSolde = typeSolde, Solde = System.Math.Abs(montant) };
                                                resultat.Value.Add(soldeV1);
                                                listeCompteId.Add(ligneResultat.CompteId);
                                                ligneResultat = lectureResultat.LireLigneBalance();
                                            }
                                            //Chargement des comptes
                                            BusinessResult<List<Compte>> lectureComptes = compteService.ChargerListeCompteParId(lectureDossier.Value.Id, lectureExercice.Value.Value, listeCompteId, NiveauContenuCompte.Base);
                                            //Modification des numero de comptes pour appliquer le resultat de la méthode GetFormateCompte via la lecture des comptes.
                                            foreach (SoldeCompteV1 soldeV1 in resultat.Value)
                                            {
                                                // Compte still holds the id string written during
                                                // reading, so new Guid turns it back into the id for
                                                // matching. A balance whose account is not in the
                                                // loaded list keeps that id string.
                                                Compte cpt = lectureComptes.Value.Where(x => x.Id == new Guid(soldeV1.Compte)).FirstOrDefault();
                                                if (cpt != null)
                                                {
                                                    // The number is taken from CompteInfosBase, so the
                                                    // caller receives account numbers rather than ids.
                                                    soldeV1.Compte = cpt.CompteInfosBase.Compte;
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }

                    }
                }
            }
            #endregion

            // All errors gathered in lectureDossier reach the caller here, whichever step stopped
            // the chain; the list holds whatever was read before that point.
            resultat.Merge(lectureDossier, COSimpleBusinessResultV2.Erreur);
            return resultat;
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Récupère le nbMaxLigneBalancePref
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        private static BusinessResult<int?> RecupererNbMaxLigneBalancePref(Guid dossierId)
        {
            // Reads the dossier's collaborative preferences to get the maximum number of lines
            // allowed in a balance consultation.
            BusinessResult<int?> resultat = new BusinessResult<int?>();
            PrefComptaCollaboratifService preComptaCollaboratifService = new PrefComptaCollaboratifService();

            BusinessResult<CO_PrefComptaCollaboratif> lectureMandatObligatoire = preComptaCollaboratifService.ChargerSynthesePreferenceValeur(dossierId);
            resultat.Merge(lectureMandatObligatoire);
            // Value stays null when the preferences cannot be read or come back null.
            // ValorisationLignesBalance treats a null value as no limit.
            if (resultat.IsSuccess && lectureMandatObligatoire.Value != null)
            {
                resultat.Value = lectureMandatObligatoire.Value.NbMaxLigneConsultationBalance;
            }

            return resultat;
        }

        /// <summary>
        /// Convertir les paramètres de filtre ConsultationBalance en paramètres du service de calcul de balance.
        /// </summary>
        /// <param name="domaineId">The domain identifier.</param>
        /// <param name="paramFiltreConsultBalance">Données du filtre ConsultationBalance.</param>
        /// <param name="tailleCompte">OPTIONNEL. Taille du numéro de compte du dossier.</param>
        /// <returns>
        /// Le résutat du calcul de balance.
        /// </returns>
        private static BusinessResult<ParamCalculBalance> ConvertirFiltreBalanceEnParamCalculBalance(Int32 domaineId, ParamFiltreConsultationBalanceV1 paramFiltreConsultBalance, Int32 tailleCompte)
        {
            // Builds a fresh ParamCalculBalance from the consultation filter. The result holds it
            // from the start, so later merges only add messages.
            BusinessResult<ParamCalculBalance> resultat = new BusinessResult<ParamCalculBalance>();

            ParamCalculBalance parametreCalculBalance = new ParamCalculBalance();
            resultat.Value = parametreCalculBalance;

            // Filtres demande.
            parametreCalculBalance.Filtres = new FiltreBalance();
            // The category/rubric filter and the requested-data object are created empty, so the
            // assignments below never hit a null.
            parametreCalculBalance.Filtres.RubriqueEtCategorie = new FiltreRubriqueCategorieBalance();
            parametreCalculBalance.DonneesDemandees = new DetailDonneesBalance();
            // DossierId.Value throws InvalidOperationException when the filter has no dossier id,
            // so every caller must supply one.
            parametreCalculBalance.Filtres.DossierId = paramFiltreConsultBalance.DossierId.Value;
            // Category and rubric are optional and are stored as strings. When absent, the
            // calculation is not narrowed on them.
            if (paramFiltreConsultBalance.CategorieId.HasValue)
            {
                parametreCalculBalance.Filtres.RubriqueEtCategorie.CategorieId = paramFiltreConsultBalance.CategorieId.ToString();
            }

            if (paramFiltreConsultBalance.RubriqueId.HasValue)
            {
                parametreCalculBalance.Filtres.RubriqueEtCategorie.RubriqueId = paramFiltreConsultBalance.RubriqueId.ToString();
            }

            // Category and rubric ids are requested so that
            // ConvertirResultatCalculBalanceEnLigneBalanceV1 can copy them onto each line.
            parametreCalculBalance.DonneesDemandees.InclureCategorieRubrique = true;

            // Taille du compte.
            parametreCalculBalance.TailleNumeroCompte = tailleCompte;

            // Filtre période.
            PeriodeIntervalleDateBalance periodeP = new PeriodeIntervalleDateBalance();
            // Period P is taken directly from the filter, so Periode must be set.
            periodeP.DateDebut = paramFiltreConsultBalance.Periode.DateDebut;
            periodeP.DateFin = paramFiltreConsultBalance.Periode.DateFin;

            parametreCalculBalance.Filtres.PeriodeP = periodeP;
            // This flag is set to true on every conversion.
            // ExploiterResultatEntrepriseEnConsultationBalance later overwrites it from
            // EstPeriodePrecSelectionnee, while DonneSoldeBalance leaves it true.
            parametreCalculBalance.DonneesDemandees.InclureResultatPPMoins1 = true;

            // The previous period is derived by BalanceService from P's dates. It is set only when
            // that lookup succeeds with a value; otherwise PeriodePMoins1 stays unset and the P-1
            // columns are skipped later.
            if (paramFiltreConsultBalance.EstPeriodePrecSelectionnee)
            {
                // Recuperation de la periode P -1.
                BusinessResult<IntervalleDate> resultatUCBalance = BalanceService.ObtenirPeriodeAnneePrecedente(domaineId, paramFiltreConsultBalance.DossierId.Value, paramFiltreConsultBalance.Periode.DateDebut, paramFiltreConsultBalance.Periode.DateFin);
                resultat.Merge(resultatUCBalance);
                if (resultat.IsSuccess && resultatUCBalance.Value != null)
                {
                    parametreCalculBalance.Filtres.PeriodePMoins1 = new PeriodeIntervalleDateBalance() { DateDebut = resultatUCBalance.Value.DateDebut, DateFin = resultatUCBalance.Value.DateFin };
                }
            }

            // Account info, movement counts and debit/credit balances are requested for the
            // consultation. DonneSoldeBalance switches these three off again because it only needs
            // a total.
            parametreCalculBalance.DonneesDemandees.InclureInfosCompte = true;
            parametreCalculBalance.DonneesDemandees.InclureNbMouvements = true;
            parametreCalculBalance.DonneesDemandees.InclureSoldeDebitCredit = true;

            // Filtres des comptes.
            parametreCalculBalance.Filtres.Comptes = new FiltreIntervalleCompteBalance()
            {
                ListeCompte = new List<IntervalleCompteBalance>() { DonneIntervalleCompteBalanceDepuisClasseCompte(paramFiltreConsultBalance.ClasseCompte, tailleCompte) }
            };

            // A single account range is passed: one class when ClasseCompte is set, otherwise
            // classes 1 to 7. The only messages come from the previous-period lookup.
            return resultat;
        }

        /// <summary>
        /// Convertir le résultat du calcul de balance en liste de lignes de balances ConsultationBalance.
        /// </summary>
        /// <param name="resultatCalculBalance">Lecteur de calcul de balance.</param>
        /// <param name="parametreCalcul">The parametre calcul.</param>
        /// <returns>
        /// Liste de <see cref="LigneBalanceV1" />.
        /// </returns>
        private static List<LigneBalanceV1> ConvertirResultatCalculBalanceEnLigneBalanceV1(
            ResultatCalculBalance resultatCalculBalance,
            ParamCalculBalance parametreCalcul)
        {
            // Turns each calculation row into one LigneBalanceV1, in the order the reader yields
            // them.
            List<LigneBalanceV1> resultat = new List<LigneBalanceV1>();

            // valorisation des lignes de balance avec les données du lecteur
            using (LecteurCalculBalanceRules lecteurCalcul = new LecteurCalculBalanceRules(resultatCalculBalance))
            {
                // Same reading pattern as elsewhere: read one row first, then read the next at the
                // end of each pass until null.
                TraducteurLigneCalculBalanceRules traducteurLigneBalance = lecteurCalcul.LireLigneBalance();
                while (traducteurLigneBalance != null)
                {
                    LigneBalanceV1 ligneBalanceV1 = new LigneBalanceV1();
                    ligneBalanceV1.CompteId = traducteurLigneBalance.CompteId;
                    // Category and rubric are copied only when requested and only when the row
                    // carries a non-empty id. Lines outside any category keep their defaults.
                    if (parametreCalcul.DonneesDemandees.InclureCategorieRubrique)
                    {
                        if (GuidHelper.IsNullOrEmpty(traducteurLigneBalance.CategorieId) == false)
                        {
                            ligneBalanceV1.CategorieId = traducteurLigneBalance.CategorieId;
                        }

                        if (GuidHelper.IsNullOrEmpty(traducteurLigneBalance.RubriqueId) == false)
                        {
                            ligneBalanceV1.RubriqueId = traducteurLigneBalance.RubriqueId;
                        }
                    }

                    // A line counts as moved in P when it has at least one movement, carried
                    // forward or not. For example, 0 AN movements and 3 other movements give true.
                    ligneBalanceV1.EstMouvementP = traducteurLigneBalance.NbMouvementsAN(PeriodeCalculBalance.P) + traducteurLigneBalance.NbMouvementsHorsAN(PeriodeCalculBalance.P) > 0;
                    ligneBalanceV1.LibelleCompte = traducteurLigneBalance.Libelle;
                    // A null or unrecognised expected-balance type maps to Debiteur, as
                    // DonneTypeSoldeAttenduV1DepuisTypeSoldeAttendu shows.
                    ligneBalanceV1.SoldeAttendu = DonneTypeSoldeAttenduV1DepuisTypeSoldeAttendu(traducteurLigneBalance.TypeSoldeAttenduId);

                    #region sold N
                    // periode standard
                    decimal montantHorsANCredit = traducteurLigneBalance.MontantHorsANCredit(PeriodeCalculBalance.P) ?? decimal.Zero;
                    decimal montantHorsANDebit = traducteurLigneBalance.MontantHorsANDebit(PeriodeCalculBalance.P) ?? decimal.Zero;

                    decimal montantANCredit = traducteurLigneBalance.MontantANCredit(PeriodeCalculBalance.P) ?? decimal.Zero;
                    decimal montantANDebit = traducteurLigneBalance.MontantANDebit(PeriodeCalculBalance.P) ?? decimal.Zero;
                    // Each side goes through BalanceRulesV1 with the period amount, the
                    // carried-forward amount and the filter's EstSoldeANouveauExclus flag, and
                    // comes back as a nullable amount.
                    decimal? montantCredit = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(montantHorsANCredit, montantANCredit, parametreCalcul.Filtres.EstSoldeANouveauExclus));
                    decimal? montantDebit = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(montantHorsANDebit, montantANDebit, parametreCalcul.Filtres.EstSoldeANouveauExclus));
                    // SoldeP is written only when at least one side has a value; otherwise it
                    // keeps its default. The sign is debit minus credit, so debit 200 and credit
                    // 150 give 50, positive for a debit balance. DonnerSoldeComptes uses credit
                    // minus debit instead.
                    if (montantCredit.HasValue || montantDebit.HasValue)
                    {
                        ligneBalanceV1.SoldeP = (montantDebit ?? decimal.Zero) - (montantCredit ?? decimal.Zero);
                    }
                    #endregion

                    #region sold N-1
                    // The P-1 figures are filled only when requested and when a P-1 period exists
                    // in the parameters. Otherwise SoldePMoinsUn and EstMouvementPMoinsUn keep
                    // their defaults.
                    if (parametreCalcul.DonneesDemandees.InclureResultatPPMoins1 && ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PMoins1, parametreCalcul))
                    {
                        // montantDebitAvecAN is built from the credit amounts and
                        // montantCreditAvecAN from the debit amounts. The subtraction below
                        // therefore still gives debit minus credit, matching SoldeP: debit 80 and
                        // credit 30 give 50.
                        decimal? montantDebitAvecAN = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(traducteurLigneBalance.MontantHorsANCredit(PeriodeCalculBalance.PMoins1) ?? decimal.Zero, traducteurLigneBalance.MontantANCredit(PeriodeCalculBalance.PMoins1) ?? decimal.Zero, parametreCalcul.Filtres.EstSoldeANouveauExclus));
                        decimal? montantCreditAvecAN = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(traducteurLigneBalance.MontantHorsANDebit(PeriodeCalculBalance.PMoins1) ?? decimal.Zero, traducteurLigneBalance.MontantANDebit(PeriodeCalculBalance.PMoins1) ?? decimal.Zero, parametreCalcul.Filtres.EstSoldeANouveauExclus));
                        if (montantDebitAvecAN.HasValue || montantCreditAvecAN.HasValue)
                        {
                            ligneBalanceV1.SoldePMoinsUn = (montantCreditAvecAN ?? decimal.Zero) - (montantDebitAvecAN ?? decimal.Zero);
                        }

                        // The same movement rule as for P, applied to P-1 counts.
                        ligneBalanceV1.EstMouvementPMoinsUn = traducteurLigneBalance.NbMouvementsAN(PeriodeCalculBalance.PMoins1) + traducteurLigneBalance.NbMouvementsHorsAN(PeriodeCalculBalance.PMoins1) > 0;
                    }
                    #endregion

                    // Variation and its percentage are always computed, from SoldeP, SoldePMoinsUn
                    // and the expected-balance type, even when P-1 was not filled.
                    ligneBalanceV1.Variation = ConsultationBalanceRules.CalculerValeurVariationEntre2Periodes(ligneBalanceV1.SoldeP, ligneBalanceV1.SoldePMoinsUn, traducteurLigneBalance.TypeSoldeAttenduId);
                    ligneBalanceV1.VariationPourcentage = ConsultationBalanceRules.CalculerPourcentageVariationEntre2Periodes(ligneBalanceV1.SoldeP, ligneBalanceV1.SoldePMoinsUn, traducteurLigneBalance.TypeSoldeAttenduId);

                    resultat.Add(ligneBalanceV1);
                    // Reading the next row at the end of the loop keeps the null test at the top
                    // as the only exit.
                    traducteurLigneBalance = lecteurCalcul.LireLigneBalance();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donnes the intervalle compte balance depuis classe compte.
        /// </summary>
        /// <param name="classeCompteV1">The classe compte v1.</param>
        /// <param name="tailleCpt">The taille CPT.</param>
        /// <returns></returns>
        private static IntervalleCompteBalance DonneIntervalleCompteBalanceDepuisClasseCompte(ClasseCompteV1? classeCompteV1, int tailleCpt)
        {
            // Builds one account range covering a whole class. CompteRules.CompleterCompte extends
            // the class digit to tailleCpt characters, with CaractereCompletionCompte0 for the
            // start and CaractereCompletionCompte9 for the end.
            IntervalleCompteBalance intervalle = new IntervalleCompteBalance();
            if (classeCompteV1.HasValue)
            {
                // Only classes 1 to 7 are handled. Any other enum value leaves both bounds unset
                // on the returned range.
                switch (classeCompteV1)
                {
                    case ClasseCompteV1.Classe1Compte:
                        intervalle.CompteDebut = CompteRules.CompleterCompte("1", CompteRules.CaractereCompletionCompte0, tailleCpt);
                        intervalle.CompteFin = CompteRules.CompleterCompte("1", CompteRules.CaractereCompletionCompte9, tailleCpt);
                        break;
                    case ClasseCompteV1.Classe2Compte:
                        intervalle.CompteDebut = CompteRules.CompleterCompte("2", CompteRules.CaractereCompletionCompte0, tailleCpt);
                        intervalle.CompteFin = CompteRules.CompleterCompte("2", CompteRules.CaractereCompletionCompte9, tailleCpt);
                        break;
                    case ClasseCompteV1.Classe3Compte:
                        intervalle.CompteDebut = CompteRules.CompleterCompte("3", CompteRules.CaractereCompletionCompte0, tailleCpt);
                        intervalle.CompteFin = CompteRules.CompleterCompte("3", CompteRules.CaractereCompletionCompte9, tailleCpt);
                        break;
                    case ClasseCompteV1.Classe4Compte:
                        intervalle.CompteDebut = CompteRules.CompleterCompte("4", CompteRules.CaractereCompletionCompte0, tailleCpt);
                        intervalle.CompteFin = CompteRules.CompleterCompte("4", CompteRules.CaractereCompletionCompte9, tailleCpt);
                        break;
                    case ClasseCompteV1.Classe5Compte:
                        intervalle.CompteDebut = CompteRules.CompleterCompte("5", CompteRules.CaractereCompletionCompte0, tailleCpt);
                        intervalle.CompteFin = CompteRules.CompleterCompte("5", CompteRules.CaractereCompletionCompte9, tailleCpt);
                        break;
                    case ClasseCompteV1.Classe6Compte:
                        intervalle.CompteDebut = CompteRules.CompleterCompte("6", CompteRules.CaractereCompletionCompte0, tailleCpt);
                        intervalle.CompteFin = CompteRules.CompleterCompte("6", CompteRules.CaractereCompletionCompte9, tailleCpt);
                        break;
                    case ClasseCompteV1.Classe7Compte:
                        intervalle.CompteDebut = CompteRules.CompleterCompte("7", CompteRules.CaractereCompletionCompte0, tailleCpt);
                        intervalle.CompteFin = CompteRules.CompleterCompte("7", CompteRules.CaractereCompletionCompte9, tailleCpt);
                        break;
                }
            }
            else
            {
                // With no class, one range runs from the class 1 start bound to the class 7 end
                // bound, covering all seven classes at once.
                intervalle.CompteDebut = CompteRules.CompleterCompte("1", CompteRules.CaractereCompletionCompte0, tailleCpt);
                intervalle.CompteFin = CompteRules.CompleterCompte("7", CompteRules.CaractereCompletionCompte9, tailleCpt);
            }
            return intervalle;
        }

        /// <summary>
        /// Donnes le type de solde attendu v1 depuis type solde attendu.
        /// </summary>
        /// <param name="typeSoldeAttendu">Le type de solde attendu.</param>
        /// <returns>
        /// <see cref="TypeSoldeAttenduV1" />.
        /// </returns>
        private static TypeSoldeAttenduV1 DonneTypeSoldeAttenduV1DepuisTypeSoldeAttendu(TypeSoldeAttendu? typeSoldeAttendu)
        {
            // Only an explicit Crediteur gives Crediteur; null and every other value give
            // Debiteur.
            if (typeSoldeAttendu.HasValue)
            {
                if (typeSoldeAttendu.Value.Equals(TypeSoldeAttendu.Crediteur))
                {
                    return TypeSoldeAttenduV1.Crediteur;
                }
            }

            return TypeSoldeAttenduV1.Debiteur;
        }
        #endregion

        #region Méthodes statiques publiques

        /// <summary>
        /// Donne le solde de la balance.
        /// </summary>
        /// <param name="domaineId">Le domaine id</param>
        /// <param name="paramFiltre">Le filtre</param>
        /// <returns>Le solde.</returns>
        public static BusinessResult<decimal> DonneSoldeBalance(Int32 domaineId, ParamFiltreConsultationBalanceV1 paramFiltre)
        {
            // Computes a single figure: the sum of SoldeP over all balance lines matching the
            // filter, using the same parameter building and line valuation as the consultation.
            BusinessResult<decimal> resultat = new BusinessResult<decimal>();

            // Passage des paramètres de consultation balance vers les paramètres de calcul de balance.
            BusinessResult<ParamCalculBalance> lectureParametres = RecupererParamCalculBalance(domaineId, paramFiltre);
            // The conversion reads DossierId.Value, so this entry point also requires a dossier id
            // on the filter.
            resultat.Merge(lectureParametres);

            if (resultat.IsSuccess && lectureParametres.Value != null)
            {
                // Dans les détails à inclure, il ne faut pas inclure les ligne.
                // En effet le sold comptable n'a pas besoin d'avoir des détails de lignes.
                if (lectureParametres.Value.DonneesDemandees == null)
                {
                    lectureParametres.Value.DonneesDemandees = new DetailDonneesBalance();
                }

                // Account info, movement counts and debit/credit detail are not needed for a
                // total, so they are switched off on the parameters just built.
                lectureParametres.Value.DonneesDemandees.InclureInfosCompte = false;
                lectureParametres.Value.DonneesDemandees.InclureNbMouvements = false;
                lectureParametres.Value.DonneesDemandees.InclureSoldeDebitCredit = false;

                // This consultation object exists only to receive lines from
                // ValorisationLignesBalance and is not returned.
                ConsultationBalanceV1 consultationBalance = new ConsultationBalanceV1();
                consultationBalance.ListeLigneBalance = new List<LigneBalanceV1>();

                // Valorisation des lignes balance.
                BusinessResult valorisationLignesBalance = ValorisationLignesBalance(paramFiltre, lectureParametres.Value, consultationBalance);
                // If the filter enables the preference line limit and the limit is exceeded, the
                // merged error stops the sum and no lines are added.
                resultat.Merge(valorisationLignesBalance);

                // Calcul du solde.
                if (resultat.IsSuccess && consultationBalance.ListeLigneBalance.Count > 0)
                {
                    // For example, lines with SoldeP 50, -20 and 0 sum to 30. With no lines, Value
                    // is not assigned here.
                    resultat.Value = consultationBalance.ListeLigneBalance.Sum(a => a.SoldeP);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Récupérer les paramètres du calcul de la consultation balance.
        /// </summary>
        /// <param name="domaineId">The domain identifier.</param>
        /// <param name="paramFiltreConsultation">donnes du filtre de consultation.</param>
        /// <returns>
        /// Les paramètres du calcul de la consultation balance.
        /// </returns>
        private static BusinessResult<ParamCalculBalance> RecupererParamCalculBalance(Int32 domaineId, ParamFiltreConsultationBalanceV1 paramFiltreConsultation)
        {
            // The dossier's account length is loaded first, because the conversion needs it for
            // the parameters and for the class range.
            BusinessResult<ParamCalculBalance> resultat = new BusinessResult<ParamCalculBalance>();
            // DossierId.Value requires the filter's dossier id to be set.
            BusinessResult<Int32> retourLgCompte = DossierService.DonnerLongueurCompteDossier(paramFiltreConsultation.DossierId.Value);
            resultat.Merge(retourLgCompte);
            if (resultat.IsSuccess && retourLgCompte != null)
            {
                // The conversion's result replaces resultat, so the returned object is the one
                // built by ConvertirFiltreBalanceEnParamCalculBalance.
                resultat = ConvertirFiltreBalanceEnParamCalculBalance(domaineId, paramFiltreConsultation, retourLgCompte.Value);
            }
            return resultat;
        }

        /// <summary>
        /// Exploiter le résultat entreprise en consultation balance.
        /// </summary>
        /// <param name="paramFiltreConsultation">données du filtre consultation.</param>
        /// <param name="paramCalculBalanceACompleter">Parametre calcul balance à completer.</param>
        /// <param name="resultatConsultationBalanceACompleter">Résultat consultation balance à completer.</param>
        /// <returns>
        /// Un résultat métier.
        /// </returns>
        private static BusinessResult ExploiterResultatEntrepriseEnConsultationBalance(
            ParamFiltreConsultationBalanceV1 paramFiltreConsultation,
            ParamCalculBalance paramCalculBalanceACompleter,
            ConsultationBalanceV1 resultatConsultationBalanceACompleter)
        {
            // Fills the consultation's company result figures and decides whether the P-1 columns
            // are requested. It writes into the shared parameters that the line step reuses
            // afterwards.
            BusinessResult resultat = new BusinessResult();

            // Appel de l'outil de calcul de balance.
            BalanceStreamingService serviceBalance = new BalanceStreamingService();
            // The company result is calculated on the same parameters as the lines. Its Br carries
            // any failure.
            BalanceResultatEntrepriseStreaming resultatEntreprise = serviceBalance.CalculerResultatEntreprise(paramCalculBalanceACompleter);
            resultat.Merge(resultatEntreprise.Br);

            if (resultat.IsSuccess)
            {
                // valorisation des données concernant la ligne Resultat Entreprise de la balance.
                if (resultatEntreprise.ResultatEntreprise != null)
                {
                    // SoldeBalanceP takes the fiscal result for P whenever a company result was
                    // returned.
                    resultatConsultationBalanceACompleter.SoldeBalanceP = resultatEntreprise.ResultatEntreprise.ResultatFiscalP;
                }

                // With the previous period selected, P-1 is both filled and requested. Otherwise
                // InclureResultatPPMoins1 is turned off, so the line conversion skips the P-1
                // columns. On failure the flag keeps its earlier value.
                if (paramFiltreConsultation.EstPeriodePrecSelectionnee && resultatEntreprise.ResultatEntreprise != null)
                {
                    resultatConsultationBalanceACompleter.SoldeBalancePMoins1 = resultatEntreprise.ResultatEntreprise.ResultatFiscalPMoins1;
                    paramCalculBalanceACompleter.DonneesDemandees.InclureResultatPPMoins1 = true;
                    return resultat;
                }
                else
                {
                    paramCalculBalanceACompleter.DonneesDemandees.InclureResultatPPMoins1 = false;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Valoriser les lignes de la consultation de balance.
        /// </summary>
        /// <param name="paramFiltreConsultation">données du filtre consultation.</param>
        /// <param name="paramCalculBalance">Parametre du calcul de balance.</param>
        /// <param name="resultatConsultationBalanceACompleter">Résultat de la consultation balance à completer.</param>
        /// <returns>
        /// Un résultat métier.
        /// </returns>
        private static BusinessResult ValorisationLignesBalance(
            ParamFiltreConsultationBalanceV1 paramFiltreConsultation,
            ParamCalculBalance paramCalculBalance,
            ConsultationBalanceV1 resultatConsultationBalanceACompleter)
        {
            // Runs the balance calculation and adds its lines to the consultation, enforcing the
            // dossier's maximum line count when the filter asks for it.
            BusinessResult resultat = new BusinessResult();

            // Appel de l'outil de calcul de balance.
            BalanceStreamingService serviceBalance = new BalanceStreamingService();
            // Conversion happens inside the using block because the reader depends on this
            // disposable result.
            using (ResultatCalculBalance lecteurResultatBalance = serviceBalance.CalculerBalance(paramCalculBalance))
            {
                // Si l'appel outil de calcul de balance est correct
                resultat.Merge(lecteurResultatBalance.Br);

                if (resultat.IsSuccess)
                {
                    List<LigneBalanceV1> listeLignesBalance = ConvertirResultatCalculBalanceEnLigneBalanceV1(lecteurResultatBalance, paramCalculBalance);
                    // With the preference check on, a failed preference read or an empty line list
                    // returns before anything is added.
                    if (paramFiltreConsultation.EstControlePreferenceLigneMax)
                    {
                        // Récuperer nbMaxLigneConsultationBalance
                        BusinessResult<int?> resultatValeurMax = RecupererNbMaxLigneBalancePref(paramFiltreConsultation.DossierId.Value);
                        resultat.Merge(resultatValeurMax);
                        if (!resultat.IsSuccess || listeLignesBalance.IsNullOrEmpty())
                        {
                            return resultat;
                        }

                        // Example: a limit of 500 with 620 lines adds an error and no lines. With
                        // 500 lines or fewer, or no limit, all lines are added.
                        if (resultatValeurMax.Value.HasValue)
                        {
                            if (resultatValeurMax.Value.HasValue && resultatValeurMax.Value.Value < listeLignesBalance.Count)
                            {
                                // on previens l'utilisateur que le nombre de lignes trouvées est supérieur à celui indiquer dans ses préférences
                                resultat.AddError(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceWeb.ErreurNbLigne");
                                return resultat;
                            }
                        }

                        // on affiche les erreurs si on les a, sinon on insert les lignes balances
                        resultatConsultationBalanceACompleter.ListeLigneBalance.AddRange(listeLignesBalance);
                    }
                    else if (!listeLignesBalance.IsNullOrEmpty())
                    {
                        // Without the check, lines are added whenever there are any, with no count
                        // limit.
                        resultatConsultationBalanceACompleter.ListeLigneBalance.AddRange(listeLignesBalance);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Valorisation des données de balance par mois
        /// </summary>
        /// <param name="paramFiltreConsultation">Filtre de consultation de données de balance</param>
        /// <param name="paramCalculBalance">Parametre du calcul de balance</param>
        /// <param name="resultatConsultationBalanceACompleter">Résultat de la consultation balance à completer.</param>
        /// <returns>Un résultat métier</returns>
        private static BusinessResult ValorisationDataMoisBalance(
            ParamFiltreConsultationBalanceV1 paramFiltreConsultation,
            ParamCalculBalance paramCalculBalance,
            ConsultationBalanceV1 resultatConsultationBalanceACompleter)
        {
            // Computes the monthly breakdown and stores it in ListeMoisBalance of the
            // consultation.
            BusinessResult resultat = new BusinessResult();
            // S'occuper paramFiltreConsultation.EstPeriodePrecSelectionnee en l'enlevant
            ParamCalculBalance paramCalculBalMois;
            // If the previous period is not selected but the parameters still hold one, a deep
            // copy without PeriodePMoins1 is used. The shared parameters stay unchanged and the
            // months get no P-1 data. Otherwise the parameters are used as they are.
            if (!paramFiltreConsultation.EstPeriodePrecSelectionnee && paramCalculBalance.Filtres.PeriodePMoins1 != null)
            {
                paramCalculBalMois = CloneableManager.DeepCopy(paramCalculBalance);
                paramCalculBalMois.Filtres.PeriodePMoins1 = null;
            }
            else
            {
                paramCalculBalMois = paramCalculBalance;
            }

            BusinessResult<List<MoisBalanceV1>> listeMoisBalance = CalculerBalanceParMois(paramCalculBalMois);
            resultat.Merge(listeMoisBalance);
            if (resultat.IsSuccess && listeMoisBalance.Value != null)
            {
                // ListeMoisBalance is replaced only when the calculation succeeds with a value.
                resultatConsultationBalanceACompleter.ListeMoisBalance = listeMoisBalance.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Récupérer les données de consultation balance.
        /// </summary>
        /// <param name="contexte">contexte d'appel</param>
        /// <param name="paramFiltre">paramètres de filtre de recherche</param>
        /// <returns>
        /// Le résultat de la consultation de balance.
        /// </returns>
        public SimpleBusinessResultV2<ConsultationBalanceV1> ChargerConsultationBalance(ExternalContextV1 contexte, ParamFiltreConsultationBalanceV1 paramFiltre)
        {
            // The external context is copied into ServiceContext before any service call, as in
            // the other entry points.
            ServiceContext.Current.CopyFromExternalContext(contexte);
            SimpleBusinessResultV2<ConsultationBalanceV1> resultat = new SimpleBusinessResultV2<ConsultationBalanceV1>();
            // Value and its line list exist from the start, so every path returns a usable,
            // possibly empty, consultation.
            resultat.Value = new ConsultationBalanceV1();
            resultat.Value.ListeLigneBalance = new List<LigneBalanceV1>();
            // Without a dossier id nothing is computed, and an empty consultation is returned
            // without error.
            if (!GuidHelper.IsNullOrEmpty(paramFiltre.DossierId))
            {
                // One ParamCalculBalance is built here and passed to the three steps below, which
                // read it and may change it.
                BusinessResult<ParamCalculBalance> lectureParametres = RecupererParamCalculBalance(contexte.DomainId, paramFiltre);
                resultat.Merge(lectureParametres, COSimpleBusinessResultV2.Erreur);
                // Order matters: the company result step sets InclureResultatPPMoins1, which the
                // line step then reads. Each step runs only if all earlier ones succeeded.
                if (resultat.IsSuccess)
                {
                    // Récupérer les données résultat entreprise
                    resultat.Merge(ExploiterResultatEntrepriseEnConsultationBalance(paramFiltre, lectureParametres.Value, resultat.Value), COSimpleBusinessResultV2.Erreur);
                }

                if (resultat.IsSuccess)
                {
                    // Récupérer les données lignes de balances.
                    resultat.Merge(ValorisationLignesBalance(paramFiltre, lectureParametres.Value, resultat.Value), COSimpleBusinessResultV2.Erreur);
                }

                // The monthly step comes last and receives the same parameters, possibly with the
                // P-1 flag changed by the first step.
                if (resultat.IsSuccess)
                {
                    // Récupérer les données de balances par mois
                    resultat.Merge(ValorisationDataMoisBalance(paramFiltre, lectureParametres.Value, resultat.Value), COSimpleBusinessResultV2.Erreur);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Calcule la balance par mois sur la période indiquée
        /// </summary>
        /// <param name="parametreCalculBalance">Paramètre de calcul de la balance</param>
        /// <returns>Retourne résultat</returns>
        public static BusinessResult<List<MoisBalanceV1>> CalculerBalanceParMois(ParamCalculBalance parametreCalculBalance)
        {
            // Value starts as an empty list, so a failed calculation still returns a list
            // alongside its errors.
            BusinessResult<List<MoisBalanceV1>> resultat = new BusinessResult<List<MoisBalanceV1>>();
            resultat.Value = new List<MoisBalanceV1>();
            BalanceStreamingService service = new BalanceStreamingService();
            // The monthly calculation result is disposable, so conversion reads it inside the
            // using block.
            using (ResultatCalculBalance resultatParMois = service.CalculerBalanceParMois(parametreCalculBalance))
            {
                resultat.Merge(resultatParMois.Br);
                if (resultat.IsSuccess)
                {
                    resultat.Value = ConvertirResultatCalculBalanceEnListeMoisBalanceV1(resultatParMois, parametreCalculBalance);
                }
            }

            return resultat;
        }

        /// <summary>
        ///  Converti le résultat du calcul de balance en liste de mois de balance.
        /// </summary>
        /// <param name="resultatParMois">résultatParMois</param>
        /// <param name="parametreCalculBalance">parametreCalculBalance</param>
        /// <returns>resultat</returns>
        private static List<MoisBalanceV1> ConvertirResultatCalculBalanceEnListeMoisBalanceV1(ResultatCalculBalance resultatParMois, ParamCalculBalance parametreCalculBalance)
        {
            // Months are built only when PeriodeP is a date interval. Any other kind of period
            // yields an empty list.
            BusinessResult<Dictionary<DateTime, MoisBalanceV1>> resultatIntialisation;
            if (parametreCalculBalance.Filtres.PeriodeP is PeriodeIntervalleDateBalance periode)
            {
                // A slot is created for every month between the period's start and end dates,
                // keyed by the month's end date. The calculation rows are then added into those
                // slots.
                resultatIntialisation = InitialiserListeMoisBalanceV1(parametreCalculBalance, periode.DateDebut, periode.DateFin);
                // If initialisation fails or yields no months, rows are not read and whatever the
                // dictionary holds is returned.
                if (resultatIntialisation.IsSuccess && resultatIntialisation.Value.IsNotNullOrEmpty())
                {
                    #region valorisation des lignes de balances
                    using (LecteurCalculBalanceRules lecteurCalcul = new LecteurCalculBalanceRules(resultatParMois))
                    {
                        TraducteurLigneCalculBalanceRules traducteurLigne = lecteurCalcul.LireLigneBalance();
                        while (traducteurLigne != null)
                        {
                            ValoriserDicoMoisBalance(traducteurLigne, resultatIntialisation.Value, parametreCalculBalance);
                            traducteurLigne = lecteurCalcul.LireLigneBalance();
                        }
                    }
                    #endregion
                }
            }
            else
            {
                resultatIntialisation = new BusinessResult<Dictionary<DateTime, MoisBalanceV1>>();
                resultatIntialisation.Value = new Dictionary<DateTime, MoisBalanceV1>();
            }

            // Months without matching rows keep zero totals, because every slot was created with
            // zeros.
            return resultatIntialisation.Value.Values.ToList();
        }

        /// <summary>
        /// Valorisation des données du dictionnaire de mois et balance
        /// </summary>
        /// <param name="ligne">ligne</param>
        /// <param name="dicoMoisBalance">dicoMoisBalance</param>
        /// <param name="parametreCalculBalance">parametreCalculBalance</param>
        private static void ValoriserDicoMoisBalance(TraducteurLigneCalculBalanceRules ligne, Dictionary<DateTime, MoisBalanceV1> dicoMoisBalance, ParamCalculBalance parametreCalculBalance)
        {
            // Rows with no month end date, or whose date is not one of the prepared months, are
            // ignored.
            if (ligne.DateFinMois.HasValue)
            {
                if (dicoMoisBalance.ContainsKey(ligne.DateFinMois.Value))
                {
                    // Several rows, one per account, can fall in the same month, so both helpers
                    // add to that month's totals rather than overwrite them.
                    ValoriserDicoMoisBalanceP(ligne, dicoMoisBalance, parametreCalculBalance);
                    ValoriserDicoMoisBalancePMoins1(ligne, dicoMoisBalance, parametreCalculBalance);
                }
            }
        }

        /// <summary>
        /// Valorisation des données du dictionnaire de mois et balance sur période -1
        /// </summary>
        /// <param name="ligne">ligne</param>
        /// <param name="dicoMoisBalance">dicoMoisBalance</param>
        /// <param name="parametreCalculBalance">parametreCalculBalance</param>
        private static void ValoriserDicoMoisBalancePMoins1(TraducteurLigneCalculBalanceRules ligne, Dictionary<DateTime, MoisBalanceV1> dicoMoisBalance, ParamCalculBalance parametreCalculBalance)
        {
            // DataPMoins1 exists only when the parameters held a P-1 period at initialisation.
            // Without it, the row's P-1 amounts are dropped.
            if (dicoMoisBalance[ligne.DateFinMois.Value].DataPMoins1 != null)
            {
                decimal? montantCredit;
                decimal? montantDebit;
                // Same debit-minus-credit rule as the P side, applied to the P-1 amounts with the
                // same EstSoldeANouveauExclus flag.
                montantCredit = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(ligne.MontantHorsANCredit(PeriodeCalculBalance.PMoins1) ?? decimal.Zero, ligne.MontantANCredit(PeriodeCalculBalance.PMoins1) ?? decimal.Zero, parametreCalculBalance.Filtres.EstSoldeANouveauExclus));
                montantDebit = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(ligne.MontantHorsANDebit(PeriodeCalculBalance.PMoins1) ?? decimal.Zero, ligne.MontantANDebit(PeriodeCalculBalance.PMoins1) ?? decimal.Zero, parametreCalculBalance.Filtres.EstSoldeANouveauExclus));
                if (montantCredit.HasValue || montantDebit.HasValue)
                {
                    // Example: two accounts in the same month, one with debit 100 and credit 40
                    // and the other with credit 30 only, leave Solde at 60 - 30 = 30.
                    dicoMoisBalance[ligne.DateFinMois.Value].DataPMoins1.Solde += (montantDebit ?? decimal.Zero) - (montantCredit ?? decimal.Zero);
                }

                // Quantities are added only when requested; a missing quantity counts as zero.
                if (parametreCalculBalance.DonneesDemandees.InclureQuantite)
                {
                    dicoMoisBalance[ligne.DateFinMois.Value].DataPMoins1.Quantite1 += ligne.Quantite1PMoins1 ?? decimal.Zero;
                    dicoMoisBalance[ligne.DateFinMois.Value].DataPMoins1.Quantite2 += ligne.Quantite2PMoins1 ?? decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Valorisation des données du dictionnaire de mois et balance sur période courante
        /// </summary>
        /// <param name="ligne">ligne</param>
        /// <param name="dicoMoisBalance">dicoMoisBalance</param>
        /// <param name="parametreCalculBalance">parametreCalculBalance</param>
        private static void ValoriserDicoMoisBalanceP(TraducteurLigneCalculBalanceRules ligne, Dictionary<DateTime, MoisBalanceV1> dicoMoisBalance, ParamCalculBalance parametreCalculBalance)
        {
            // Adds one row's period P figures into its month. It runs for every matched row,
            // because DataP is always created.
            decimal montantHorsANCredit;
            decimal montantANCredit;
            decimal montantHorsANDebit;
            decimal montantANDebit;
            decimal? montantCredit;
            decimal? montantDebit;
            montantHorsANCredit = ligne.MontantHorsANCredit(PeriodeCalculBalance.P) ?? decimal.Zero;
            montantHorsANDebit = ligne.MontantHorsANDebit(PeriodeCalculBalance.P) ?? decimal.Zero;
            montantANCredit = ligne.MontantANCredit(PeriodeCalculBalance.P) ?? decimal.Zero;
            montantANDebit = ligne.MontantANDebit(PeriodeCalculBalance.P) ?? decimal.Zero;
            // Same BalanceRulesV1 combination as the line conversion, so monthly and line balances
            // share one sign convention.
            montantCredit = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(montantHorsANCredit, montantANCredit, parametreCalculBalance.Filtres.EstSoldeANouveauExclus));
            montantDebit = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(montantHorsANDebit, montantANDebit, parametreCalculBalance.Filtres.EstSoldeANouveauExclus));
            if (montantCredit.HasValue || montantDebit.HasValue)
            {
                // Indexing by DateFinMois.Value relies on ValoriserDicoMoisBalance having already
                // checked that the key exists.
                dicoMoisBalance[ligne.DateFinMois.Value].DataP.Solde += (montantDebit ?? decimal.Zero) - (montantCredit ?? decimal.Zero);
            }

            if (parametreCalculBalance.DonneesDemandees.InclureQuantite)
            {
                dicoMoisBalance[ligne.DateFinMois.Value].DataP.Quantite1 += ligne.Quantite1P ?? decimal.Zero;
                dicoMoisBalance[ligne.DateFinMois.Value].DataP.Quantite2 += ligne.Quantite2P ?? decimal.Zero;
            }
        }

        /// <summary>
        /// Initialiser la liste des mois de balance avec des valeurs par défaut
        /// </summary>
        /// <param name="parametreCalculBalance">parametreCalculBalance</param>
        /// <param name="dateDebut">date de début de calcul</param>
        /// <param name="dateFin">date de fin de calcul</param>
        /// <returns>Retourne résultat</returns>
        private static BusinessResult<Dictionary<DateTime, MoisBalanceV1>> InitialiserListeMoisBalanceV1(ParamCalculBalance parametreCalculBalance, DateTime dateDebut, DateTime dateFin)
        {
            // Builds one zeroed month entry for each month that
            // ConsultationMvtRules.ObtenirListeMois returns for the date range.
            BusinessResult<Dictionary<DateTime, MoisBalanceV1>> resultat = new BusinessResult<Dictionary<DateTime, MoisBalanceV1>>();
            resultat.Value = new Dictionary<DateTime, MoisBalanceV1>();
            BusinessResult<List<IntervalleDate>> moisBalance = ConsultationMvtRules.ObtenirListeMois(dateDebut, dateFin);

            resultat.Merge(moisBalance);
            if (resultat.IsSuccess && moisBalance.Value.IsNotNullOrEmpty())
            {
                // Checked once for all months, so either every month has a P-1 slot or none does.
                bool estAvecPeriodePMoins1 = ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PMoins1, parametreCalculBalance);
                foreach (IntervalleDate moisBalanceBoucle in moisBalance.Value)
                {
                    // DateMois is the month's start date, while the dictionary key is its end
                    // date, which is what rows are matched on.
                    MoisBalanceV1 newMois = new MoisBalanceV1()
                    {
                        DateMois = moisBalanceBoucle.DateDebut,
                        DataP = new DataMoisBalanceV1() { Quantite1 = decimal.Zero, Quantite2 = decimal.Zero, Solde = decimal.Zero },
                        DataPMoins1 = estAvecPeriodePMoins1 ? new DataMoisBalanceV1() { Quantite1 = decimal.Zero, Quantite2 = decimal.Zero, Solde = decimal.Zero } : null
                    };

                    // Dictionary.Add throws ArgumentException if two months share an end date.
                    resultat.Value.Add(moisBalanceBoucle.DateFin, newMois);
                }
            }

            return resultat;
        }
        #endregion
    }
}
