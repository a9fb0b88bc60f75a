/*
 * Receives commands from the native side by name and answers them for a dossier. The answers are
 * balance cumuls, entry and movement counts, balance listings and sub-total settings, and each one
 * goes back through the event arguments. CallFromNativeWorld matches the command text without
 * regard to case and routes it to one handler. Each handler deserializes its SOAP-formatted
 * argument string, builds a ParamCalculBalance or a service query, calls a balance or movement
 * service, and merges every service outcome into one BusinessResult. All handlers read the
 * dossier, its account length and the data providers from one ObjectContext, which is created
 * lazily on first use and kept for the life of the instance. Listings at or above a configured
 * size are written to numbered text files plus an index file, and only a serialized container
 * pointing to the index is returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance
{
	/// <summary>
	/// Receveur interop Comparateur d'écritures
	/// </summary>
	public class CalculBalanceInteropServiceReceiver : CONativeObjectBase
	{
		#region Constantes
	    /// <summary>
	    /// Lazily created context shared by every handler of this instance; read it through
	    /// ObjetContexte rather than directly, since this field stays null until that property is
	    /// first used.
	    /// </summary>
	    private ObjectContext _objetContexte;

        /// <summary>
        /// Command names are compared in CallFromNativeWorld with OrdinalIgnoreCase, so the native
        /// caller may send them in any letter case, but the characters themselves must match
        /// exactly.
        /// </summary>
        private const string _commandeRecupCumulCpteTypJnx = "RecupCumulCpteTypJnx";
        private const string _commandeRecupCumulCpteClasseJnx = "RecupCumulCpteClasseJnx";
        private const string _commandeRecupCumulCpteAvClo = "RecupCumulCpteAvClo";
        private const string _commandeRecupCumulCpteMois = "RecupCumulCpteMois";
        private const string _commandeRecupNbMvts = "RecupNbMvts";
        private const string _commandeRecupNbEcr = "RecupNbEcr";
        private const string _commandeCalculerBalanceEdition = "CalculerBalanceEdition";
        private const string _commandeCalculerBalance = "CalculerBalance";
        private const string _commandeChargerParamSousTotal = "ChargerParamSousTotal";
        /// <summary>
        /// File-name prefix for the chunk files written when a listing is split: a chunk file is
        /// this prefix, then the chunk number, then .txt, and the index file uses the same text
        /// with .txt and no number.
        /// </summary>
        private const string _fichierBalanceEditionFluxXml = "BalanceEditionFluxXml";

        /// <summary>
        /// Contexte objet
        /// </summary>
        private ObjectContext ObjetContexte
        {
            get
            {
                // Created once on first access with a null argument, then reused, so every data
                // provider and the dossier context are resolved from the same ObjectContext.
                if (this._objetContexte == null)
                {
                    this._objetContexte = new ObjectContext(null);
                }
                return this._objetContexte;
            }
        }

        /// <summary>
        /// Fournisseur de donnée pour les intervalles
        /// </summary>
        private IntervallesDataProvider IntervalleDataProvider
        {
            get
            {
                // Resolved from the shared context on each access rather than stored in a field of
                // this class.
                return this.ObjetContexte.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description);
            }
        }

        /// <summary>
        /// ContextDossierCourant
        /// </summary>
        private ContextDossierCourant ContextDossierCourant
        {
            get
            {
                // Supplies the current dossier, its Id, its type and its account number length;
                // the handlers use these to scope and size their queries.
                return this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }

        #endregion Constantes

        /// <summary>
        /// Exécute la commande correspondant aux arguments de l'événement.
        /// </summary>
        /// <param name="sender">L'objet qui a appelé la méthode.</param>
        /// <param name="e">Les paramètres de la commande.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Each branch stores the business result first, so errors reach the caller even when
            // no value is produced, and e.Result is set only on success. A command that matches
            // none of the names leaves both untouched.
            if (e.Command.Equals(_commandeRecupNbMvts, StringComparison.OrdinalIgnoreCase))
            {
                // Entry and movement counts come back wrapped in NbEcriMvtInterop and are
                // SOAP-serialized for the native side.
                BusinessResult<NbEcriMvtInterop> result = RecupererNbMvts(e.Arguments);
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = SoapFormater.Serialize(result.Value);
                }
            }
            else if (e.Command.Equals(_commandeRecupNbEcr, StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult<NbEcriMvtInterop> result = RecupererNbEcri(e.Arguments);
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = SoapFormater.Serialize(result.Value);
                }
            }
            else if (e.Command.Equals(_commandeRecupCumulCpteTypJnx, StringComparison.OrdinalIgnoreCase))
            {
                // The journal-type cumul uses the movement service rather than the balance engine
                // used by the other cumul commands.
                BusinessResult<IntervInterop> result = RecupererCumulCpteTypJnx(e.Arguments);
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = SoapFormater.Serialize(result.Value);
                }
            }
            else if (e.Command.Equals(_commandeRecupCumulCpteClasseJnx, StringComparison.OrdinalIgnoreCase))
            {
                // RecupCumulCpteClasseJnx and RecupCumulCpteMois share the handler
                // RecupererCumulBalance, so they differ only in what the caller puts into the
                // serialized arguments.
                BusinessResult<IntervInterop> result = RecupererCumulBalance(e.Arguments);
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = SoapFormater.Serialize(result.Value);
                }
            }
            else if (e.Command.Equals(_commandeRecupCumulCpteAvClo, StringComparison.OrdinalIgnoreCase))
            {
                // Unlike the two cumul commands that share RecupererCumulBalance, this one may
                // move the end date back one day when it falls on the last day of an exercise.
                BusinessResult<IntervInterop> result = RecupererCumulBalanceAvantCloture(e.Arguments);
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = SoapFormater.Serialize(result.Value);
                }
            }
            else if (e.Command.Equals(_commandeRecupCumulCpteMois, StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult<IntervInterop> result = RecupererCumulBalance(e.Arguments);
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = SoapFormater.Serialize(result.Value);
                }
            }
            else if (e.Command.Equals(_commandeCalculerBalanceEdition, StringComparison.OrdinalIgnoreCase))
            {
                // Both balance handlers already return serialized text, either an inline listing
                // or an index-file container, so the value is passed through without another SOAP
                // serialization.
                BusinessResult<string> result = CalculerBalanceEdition(e.Arguments);
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = result.Value;
                }
            }
            else if (e.Command.Equals(_commandeCalculerBalance, StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult<string> result = CalculerBalance(e.Arguments);
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = result.Value;
                }
            }
            else if (e.Command.Equals(_commandeChargerParamSousTotal, StringComparison.OrdinalIgnoreCase))
            {
                // Takes no arguments; the sub-total list depends only on the current dossier and
                // its type.
                BusinessResult<CodeLibelleInteropCollectionContainer> result = ChargerParamSousTotal();
                e.BusinessResult = result;
                if (result.IsSuccess)
                {
                    e.Result = SoapFormater.Serialize(result.Value);
                }
            }
        }

        #region Méthodes privées

        /// <summary>
        /// Computes account cumuls for one account range and period like RecupererCumulBalance, but
        /// first loads the exercise containing the requested end date; if that date is the
        /// exercise's last day, it is moved back one day before the balance runs. The result starts
        /// as an empty IntervInterop and is replaced only when the balance and its conversion both
        /// succeed.
        /// </summary>
        private BusinessResult<IntervInterop> RecupererCumulBalanceAvantCloture(string arguments)
        {
            CalculBalanceParamsInterop calculBalanceParams = arguments.DeserializeSoap<CalculBalanceParamsInterop>();
            // The current dossier Id scopes both the exercise lookup and the balance parameters.
            Guid dossierId = this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            BusinessResult<IntervInterop> resultat = new BusinessResult<IntervInterop>();
            // Empty default value returned to the caller whenever any later step fails.
            resultat.Value = new IntervInterop();

            /* On recupère l'exercice création pour faire un cumul batard */
            BusinessResult<Exercice> resultatExercice =
                this.ObjetContexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(new FiltreExercice { DossierId = dossierId }, calculBalanceParams.DtFin);

            // Merging a failed exercise lookup marks the result as failed; the balance is still
            // computed below, but its value is then never copied into the result.
            resultat.Merge(resultatExercice);

            if (resultat.IsSuccess)
            {
                // Example: a request whose end date is the exercise's closing day runs up to the
                // day before, so movements dated on the closing day are left out of this cumul.
                if (resultatExercice.Value.DtFin.Equals(calculBalanceParams.DtFin))
                {
                    calculBalanceParams.DtFin = calculBalanceParams.DtFin.AddDays(-1);
                }
            }

            // Default parameters for the dossier; the filters set below narrow them to one account
            // range and period P only.
            ParamCalculBalance param = ParamCalculBalanceRules.CreerParametrage(dossierId);
            FiltreIntervalleCompteBalance filtreIntervCompteEditionCpt = new FiltreIntervalleCompteBalance();
            filtreIntervCompteEditionCpt.ListeCompte = new List<IntervalleCompteBalance>();
            // Single range built from the caller's bounds. A numeric start is completed and cut to
            // the dossier account length by AdapterCompteDebut, and the end is completed by
            // AdapterCompteFin.
            filtreIntervCompteEditionCpt.ListeCompte.Add(new IntervalleCompteBalance()
            {
                CompteDebut = AdapterCompteDebut(calculBalanceParams.CptDeb),
                CompteFin = AdapterCompteFin(calculBalanceParams.CptFin),
                EstInclusDansIntervalle = false
            });
            // EstInclusDansIntervalle is false for this range, as in every other handler that
            // builds ranges explicitly.
            param.Filtres.Comptes = filtreIntervCompteEditionCpt;
            PeriodeIntervalleDateBalance periodePCpt = new PeriodeIntervalleDateBalance();
            periodePCpt.DateDebut = calculBalanceParams.DtDeb;
            periodePCpt.DateFin = calculBalanceParams.DtFin;
            param.Filtres.PeriodeP = periodePCpt;
            // TypeEcri fi or fy selects fiscal mode, and any other value, including null, selects
            // gestion; unlike RecupererCumulBalance, ly is not treated as fiscal here.
            param.Filtres.ModeFiscalGestion = (string.Equals(calculBalanceParams.TypeEcri, "fi", StringComparison.Ordinal) || string.Equals(calculBalanceParams.TypeEcri, "fy", StringComparison.Ordinal) ? ModeCalculFiscalGestion.Fiscal : ModeCalculFiscalGestion.Gestion);
            param.Filtres.EstInclusExtraComptable = CalculBalanceInteropServiceUIRules.ConvertirEstInclusExtraComptableEdition(calculBalanceParams.TypeEcri);
            // Comments, the P-1 result and visas are not requested; quantities and their
            // debit/credit split both follow the caller's CalculQte flag.
            param.DonneesDemandees = new DetailDonneesBalance();
            param.DonneesDemandees.InclureCommentaire = false;
            param.DonneesDemandees.InclureResultatPPMoins1 = false;
            param.DonneesDemandees.InclureVisa = false;
            param.DonneesDemandees.InclureQuantite = calculBalanceParams.CalculQte;
            param.DonneesDemandees.InclureQteDebitCredit = calculBalanceParams.CalculQte;
            // Centralising accounts are not included by default in this cumul, whereas the edition
            // listing and CalculerBalance include them.
            param.Filtres.EstInclusCentralisateurParDefaut = false;
            // The account length is cast from the context so the balance service works at the
            // dossier's account number length.
            param.TailleNumeroCompte = (Int32)this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;


            // The balance result is disposed at the end of this block, so the conversion to the
            // interop cumul must happen inside it.
            using (ResultatCalculBalance resultatCalculBalance = ServiceProviderHelper<IBalanceStreamingService>.Instance.CalculerBalance(param))
            {
                resultat.Merge(resultatCalculBalance.Br);
                if (resultatCalculBalance.Br.IsSuccess)
                {
                    var resultatConversion = ConsultationBalanceAdaptateur.ConvertirResultatCalculBalanceVersionCumulEditionInterop(resultatCalculBalance, param);
                    resultat.Merge(resultatConversion);
                    // The value is replaced only when every merged step succeeded and the
                    // conversion produced something; otherwise the empty IntervInterop created at
                    // the start is returned.
                    if (resultat.IsSuccess && resultatConversion.Value != null)
                    {
                        resultat.Value = resultatConversion.Value;
                    }
                }
            }
            return resultat;
        }



        /// <summary>
        /// Builds the printed balance listing for the current dossier. Accounts come from two
        /// stored interval definitions and up to three periods come from the filter. The result is
        /// either the serialized listing or, when the line count reaches the split threshold, the
        /// serialized container naming an index of chunk files. Each step runs only if every result
        /// merged so far has succeeded; on failure the value stays null.
        /// </summary>
        private BusinessResult<string> CalculerBalanceEdition(string parametres)
        {
            BalanceEditionFiltre filtreInterop;
            // The filter arrives as SOAP-serialized text and is read through an out parameter.
            SoapFormater.DeserializeString<BalanceEditionFiltre>(parametres, out filtreInterop);

            ParamCalculBalance param;

            BusinessResult<string> resultat = new BusinessResult<string>();
            var listeBalanceEditionInteropCalcule = new ListeBalanceEditionInterop();
            listeBalanceEditionInteropCalcule.Items = new List<BalanceEditionInterop>();

            // Default parameters for the current dossier; periods, accounts and requested details
            // are overwritten below.
            param = ParamCalculBalanceRules.CreerParametrage(this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
            // Asks the balance service to place visas on centralising accounts, as CalculerBalance
            // also does.
            param.EstPoseVisaCptCentraDemande = true;
            /********  On recupère des comptes ***********/
            BusinessResult<IntervalleCompte> resultatIntervalle = IntervalleDataProvider.CodeVersIntervalle(this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene);
            // The interval stored under CodeInterv_1_CptesDebutEtFinCptaGene supplies the first
            // account ranges; a failed lookup ends the method with its errors and a null value.
            resultat.Merge(resultatIntervalle);
            if (resultat.IsSuccess)
            {
                FiltreIntervalleCompteBalance filtreIntervCompteEditionCpt = new FiltreIntervalleCompteBalance();
                filtreIntervCompteEditionCpt.ListeCompte = new List<IntervalleCompteBalance>();
                // A missing interval or an empty interval list adds no ranges from this source but
                // is not treated as an error.
                if (resultatIntervalle.Value != null && resultatIntervalle.Value.ListeIntervalle != null)
                {
                    foreach (IntervalleDetail intervalle in resultatIntervalle.Value.ListeIntervalle)
                    {
                        // Each stored bound is brought to the dossier account length by
                        // MettreAJourLongueurCompte; EstInclusDansIntervalle is left at its
                        // default for these ranges.
                        filtreIntervCompteEditionCpt.ListeCompte.Add(new IntervalleCompteBalance()
                        {
                            CompteDebut = CompteRules.MettreAJourLongueurCompte(intervalle.CompteDebut, (int)this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
                            CompteFin = CompteRules.MettreAJourLongueurCompte(intervalle.CompteFin, (int)this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte)
                        });
                    }
                }

                /***** traitement des classe 8 ******/
                resultatIntervalle = IntervalleDataProvider.CodeVersIntervalle(this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, IntervalleRules.CodeInterv_9_ComptesDeClasse8);/// comptages classe 8 uniquement
                // Ranges from the CodeInterv_9_ComptesDeClasse8 interval are appended to the same
                // list, so the balance covers the union of both sets of ranges.
                resultat.Merge(resultatIntervalle);
                if (resultat.IsSuccess)
                {
                    // As with the first interval, no stored ranges here simply means nothing is
                    // added.
                    if (resultatIntervalle.Value != null && resultatIntervalle.Value.ListeIntervalle != null)
                    {
                        foreach (IntervalleDetail intervalle in resultatIntervalle.Value.ListeIntervalle)
                        {
                            filtreIntervCompteEditionCpt.ListeCompte.Add(new IntervalleCompteBalance()
                            {
                                CompteDebut = CompteRules.MettreAJourLongueurCompte(intervalle.CompteDebut, (int)this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
                                CompteFin = CompteRules.MettreAJourLongueurCompte(intervalle.CompteFin, (int)this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte)
                            });
                        }
                    }

                    /**********/
                    param.Filtres.Comptes = filtreIntervCompteEditionCpt;


                    //initialisation des 3 périodes pour calcul de la balance
                    PeriodeIntervalleDateBalance periodePCpt;
                    // Split parts of the current date pair, reused on each pass of the loop.
                    string[] dates;
                    // Each item is a pair of yyyyMMdd dates separated by a semicolon. Item 0 sets
                    // period P, item 1 sets P-1 and item 2 sets P-2; any further item is parsed
                    // but ignored. A missing semicolon, a date shorter than eight characters or
                    // non-digit text throws instead of returning a failed result.
                    for (Int32 i = 0; i < filtreInterop.ListeDtDebutFin.Items.Count; i++)
                    {
                        periodePCpt = new PeriodeIntervalleDateBalance();
                        dates = filtreInterop.ListeDtDebutFin.Items[i].Item.Split(';');
                        // Year comes from characters 0 to 3, month from 4 and 5, and day from 6
                        // and 7, all parsed with the invariant culture so the caller's locale has
                        // no effect.
                        periodePCpt.DateDebut = new DateTime(Convert.ToInt32(dates[0].Substring(0, 4), CultureInfo.InvariantCulture), Convert.ToInt32(dates[0].Substring(4, 2), CultureInfo.InvariantCulture), Convert.ToInt32(dates[0].Substring(6, 2), CultureInfo.InvariantCulture));
                        periodePCpt.DateFin = new DateTime(Convert.ToInt32(dates[1].Substring(0, 4), CultureInfo.InvariantCulture), Convert.ToInt32(dates[1].Substring(4, 2), CultureInfo.InvariantCulture), Convert.ToInt32(dates[1].Substring(6, 2), CultureInfo.InvariantCulture));
                        // Period slots are chosen by position in the list, so the caller must send
                        // P first, then P-1, then P-2.
                        switch (i)
                        {
                            case 0:
                                param.Filtres.PeriodeP = periodePCpt;
                                break;
                            case 1:
                                param.Filtres.PeriodePMoins1 = periodePCpt;
                                break;
                            case 2:
                                param.Filtres.PeriodePMoins2 = periodePCpt;
                                break;
                        }
                    }
                    // A non-empty situation Id replaces the date range just set for the same
                    // period, so situations take precedence over dates.
                    if (!GuidHelper.IsNullOrEmpty(filtreInterop.IdSituationP))
                    {
                        PeriodeDeSituationBalance periodeSituation = new PeriodeDeSituationBalance() { PeriodeId = filtreInterop.IdSituationP };
                        param.Filtres.PeriodeP = periodeSituation;
                    }
                    if (!GuidHelper.IsNullOrEmpty(filtreInterop.IdSituationPMoins1))
                    {
                        PeriodeDeSituationBalance periodeSituation = new PeriodeDeSituationBalance() { PeriodeId = filtreInterop.IdSituationPMoins1 };
                        param.Filtres.PeriodePMoins1 = periodeSituation;
                    }
                    if (!GuidHelper.IsNullOrEmpty(filtreInterop.IdSituationPMoins2))
                    {
                        PeriodeDeSituationBalance periodeSituation = new PeriodeDeSituationBalance() { PeriodeId = filtreInterop.IdSituationPMoins2 };
                        param.Filtres.PeriodePMoins2 = periodeSituation;
                    }
                    // Same fi/fy rule as RecupererCumulBalanceAvantCloture for choosing fiscal or
                    // gestion mode.
                    param.Filtres.EstInclusExtraComptable = CalculBalanceInteropServiceUIRules.ConvertirEstInclusExtraComptableEdition(filtreInterop.TypeEcri);
                    param.Filtres.ModeFiscalGestion = (string.Equals(filtreInterop.TypeEcri, "fi", StringComparison.Ordinal) || string.Equals(filtreInterop.TypeEcri, "fy", StringComparison.Ordinal) ? ModeCalculFiscalGestion.Fiscal : ModeCalculFiscalGestion.Gestion);
                    // Keeps the DetailDonneesBalance supplied by CreerParametrage when there is
                    // one and creates it only otherwise.
                    if (param.DonneesDemandees == null) { param.DonneesDemandees = new DetailDonneesBalance(); }
                    // The listing needs account detail, quantities with their debit/credit split
                    // and movement counts, and excludes the expected solde type.
                    param.DonneesDemandees.ExclureTypeSoldeAttendu = true;
                    param.DonneesDemandees.InclureCptInfoDetail = true;
                    param.DonneesDemandees.InclureCommentaire = false;
                    param.DonneesDemandees.InclureResultatPPMoins1 = false;
                    param.DonneesDemandees.InclureVisa = false;
                    param.DonneesDemandees.InclureQuantite = true;
                    param.DonneesDemandees.InclureQteDebitCredit = true;
                    param.DonneesDemandees.InclureNbMouvements = true;
                    // Unlike the cumul handlers, centralising accounts are included by default in
                    // the listing.
                    param.Filtres.EstInclusCentralisateurParDefaut = true;
                    // Balance is computed at the current dossier's account number length.
                    param.TailleNumeroCompte = (Int32)this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

                    // Conversion and serialization happen inside this block because the balance
                    // result is disposed at its end.
                    using (ResultatCalculBalance resultatCalculBalance = ServiceProviderHelper<IBalanceStreamingService>.Instance.CalculerBalance(param))
                    {
                        resultat.Merge(resultatCalculBalance.Br);
                        if (resultat.IsSuccess)
                        {
                            // Conversion to edition lines also receives the object context, unlike
                            // the cumul conversion.
                            var resultatConversion = ConsultationBalanceAdaptateur.ConvertirResultatCalculBalanceVersBalanceEditionInterop(resultatCalculBalance, param, this.ObjetContexte);
                            resultat.Merge(resultatConversion);
                            if (resultat.IsSuccess && resultatConversion.Value != null)
                            {
                                // Example: with a threshold of 500, 499 lines are returned inline,
                                // while 500 or more lines go to chunk files.
                                Int32 nbCptDecoupageBalanceEdition = ParametresBalance.Default.Interop.NbCptDecoupageBalanceEdition.Value;
                                if (resultatConversion.Value.Count < nbCptDecoupageBalanceEdition)
                                {
                                    listeBalanceEditionInteropCalcule.Items.AddRange(resultatConversion.Value);
                                    // Inline form: the lines are wrapped in a
                                    // ListeBalanceEditionInterop and serialized, leaving
                                    // FichierFluxXml unset.
                                    resultat.Value = listeBalanceEditionInteropCalcule.Serialize();
                                }
                                else//cas d'une liste contenant beaucoup de ligne
                                {
                                    // The listing is written to disk in chunks, and only the
                                    // container naming the index file is serialized back.
                                    resultat.Value = GenererFichierFluxXmlBalanceEdition(filtreInterop, resultatConversion.Value);

                                }
                            }
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Splits the listing into chunks of NbCptDecoupageBalanceEdition lines and writes each
        /// chunk, serialized, to its own numbered file in RepertoireFichierFluxXml. It then writes
        /// an index file listing those paths one per line. The returned text is the serialized
        /// container whose FichierFluxXml points to the index. The directory is concatenated
        /// without a separator, so it must already end with one.
        /// </summary>
        private static string GenererFichierFluxXmlBalanceEdition(BalanceEditionFiltre filtreInterop, List<BalanceEditionInterop> listeBalanceEditionCalcule)
        {
            Int32 compteurListeDepart = 0;
            // Read here and again on every pass, because it advances as a running end index.
            Int32 nbCptDecoupageBalanceEdition = ParametresBalance.Default.Interop.NbCptDecoupageBalanceEdition.Value;
            Int32 noFichier = 0;
            List<String> listeFichiers = new List<String>();
            ListeBalanceEditionInterop listeBalanceEditionInterop = new ListeBalanceEditionInterop();
            listeBalanceEditionInterop.Items = new List<BalanceEditionInterop>();
            // Each pass of the outer loop produces one chunk file; an empty input writes no chunk
            // file but still writes an empty index.
            while (compteurListeDepart < listeBalanceEditionCalcule.Count)
            {
                // The bound is a running end index, not a chunk size. With a threshold of 100 and
                // 250 lines, the passes take indices 0 to 99, then 100 to 199, then 200 to 249,
                // stopping at the end of the list, giving files 0, 1 and 2.
                for (int compteurListeFin = compteurListeDepart; compteurListeFin < nbCptDecoupageBalanceEdition; compteurListeFin++)
                {
                    if (compteurListeFin == listeBalanceEditionCalcule.Count)
                    {
                        break;
                    }
                    listeBalanceEditionInterop.Items.Add(listeBalanceEditionCalcule[compteurListeFin]);
                    compteurListeDepart++;
                }
                // Each chunk is serialized in the same container type as the inline listing.
                String fluxXmlBalanceEdition = listeBalanceEditionInterop.Serialize();
                // Chunk path is the directory, the prefix, the chunk number and .txt, for example
                // BalanceEditionFluxXml0.txt for the first chunk.
                String fichier = filtreInterop.RepertoireFichierFluxXml + _fichierBalanceEditionFluxXml + noFichier.ToString() + ".txt";
                listeFichiers.Add(fichier);
                // A file with the same name is deleted before being written again.
                if (File.Exists(fichier))
                {
                    File.Delete(fichier);
                }
                File.WriteAllText(fichier, fluxXmlBalanceEdition);
                // A fresh list per chunk keeps each file limited to its own lines; the end index
                // then moves forward by one chunk size for the next pass.
                listeBalanceEditionInterop.Items = new List<BalanceEditionInterop>();
                nbCptDecoupageBalanceEdition = nbCptDecoupageBalanceEdition + ParametresBalance.Default.Interop.NbCptDecoupageBalanceEdition.Value;
                noFichier++;
            }
            // The index file name is fixed, so each call replaces the previous index in that
            // directory.
            listeBalanceEditionInterop.FichierFluxXml = filtreInterop.RepertoireFichierFluxXml + "BalanceEditionFluxXml.txt";
            if (File.Exists(listeBalanceEditionInterop.FichierFluxXml))
            {
                File.Delete(listeBalanceEditionInterop.FichierFluxXml);
            }

            // One chunk path per line, in chunk order.
            using (StreamWriter writer = new StreamWriter(listeBalanceEditionInterop.FichierFluxXml))
            {
                foreach (String fichierFluxXml in listeFichiers)
                {
                    writer.WriteLine(fichierFluxXml);
                }
            }
            // Items is empty at this point because it was reset after the last chunk, so only
            // FichierFluxXml carries information.
            return listeBalanceEditionInterop.Serialize();
        }

        /// <summary>
        /// Same chunking and index scheme as GenererFichierFluxXmlBalanceEdition, applied to
        /// CalculBalanceCompteInterop items, with the directory taken from the balance parameters.
        /// The file names are identical, so both methods use the same names when given the same
        /// directory.
        /// </summary>
        private static string GenererFichierFluxXmlCalculerBalance(List<CalculBalanceCompteInterop> listeCalculBalanceCompteInteropCalcule, CalculBalanceCompteParamInterop param)
        {
            Int32 compteurListeDepart = 0;
            Int32 nbCptDecoupageBalanceEdition = ParametresBalance.Default.Interop.NbCptDecoupageBalanceEdition.Value;
            Int32 noFichier = 0;
            List<String> listeFichiers = new List<String>();
            CalculBalanceCompteInteropContainer listeCalculBalanceCompteInterop = new CalculBalanceCompteInteropContainer();
            listeCalculBalanceCompteInterop.Items = new List<CalculBalanceCompteInterop>();
            // Example: with a chunk size of 1000 and 1000 items, one pass takes indices 0 to 999
            // and writes file 0, and the loop ends because the start counter has reached the
            // count.
            while (compteurListeDepart < listeCalculBalanceCompteInteropCalcule.Count)
            {
                for (int compteurListeFin = compteurListeDepart; compteurListeFin < nbCptDecoupageBalanceEdition; compteurListeFin++)
                {
                    if (compteurListeFin == listeCalculBalanceCompteInteropCalcule.Count)
                    {
                        break;
                    }
                    listeCalculBalanceCompteInterop.Items.Add(listeCalculBalanceCompteInteropCalcule[compteurListeFin]);
                    compteurListeDepart++;
                }
                String fluxXmlBalanceEdition = listeCalculBalanceCompteInterop.Serialize();
                // The directory is concatenated without a separator, so it must already end with
                // one.
                String fichier = param.RepertoireFichierFluxXml + _fichierBalanceEditionFluxXml + noFichier.ToString() + ".txt";
                listeFichiers.Add(fichier);
                if (File.Exists(fichier))
                {
                    File.Delete(fichier);
                }
                File.WriteAllText(fichier, fluxXmlBalanceEdition);
                listeCalculBalanceCompteInterop.Items = new List<CalculBalanceCompteInterop>();
                nbCptDecoupageBalanceEdition = nbCptDecoupageBalanceEdition + ParametresBalance.Default.Interop.NbCptDecoupageBalanceEdition.Value;
                noFichier++;
            }
            // The returned container carries only this index path, with an empty item list.
            listeCalculBalanceCompteInterop.FichierFluxXml = param.RepertoireFichierFluxXml + "BalanceEditionFluxXml.txt";
            if (File.Exists(listeCalculBalanceCompteInterop.FichierFluxXml))
            {
                File.Delete(listeCalculBalanceCompteInterop.FichierFluxXml);
            }

            using (StreamWriter writer = new StreamWriter(listeCalculBalanceCompteInterop.FichierFluxXml))
            {
                foreach (String fichierFluxXml in listeFichiers)
                {
                    writer.WriteLine(fichierFluxXml);
                }
            }
            return listeCalculBalanceCompteInterop.Serialize();
        }

        /// <summary>
        ///     Adapter le compte pour la balance
        /// </summary>
        /// <param name="compte">compte</param>
        /// <returns>compte complété pour la balance</returns>
        private String AdapterCompteDebut(String compte)
        {
            // Numeric start accounts are completed with the Zero completion character to the
            // dossier account length and then truncated to that length, so a longer input is cut
            // back; alphanumeric accounts pass through unchanged.
            if (!CompteRules.EstCompteAlpha(compte))
            {
                return CompteRules.CompleterCompte(compte, CaractereCompletionCompte.Zero, (int)this.ContextDossierCourant.TailleNumeroCompte).Tronquer((int)this.ContextDossierCourant.TailleNumeroCompte);
            }
            else
            {
                return compte;
            }
        }

        /// <summary>
        ///     Adapter le compte pour la balance
        /// </summary>
        /// <param name="compte">compte</param>
        /// <returns>compte complété pour la balance</returns>
        private String AdapterCompteFin(String compte)
        {
            // Unlike AdapterCompteDebut, there is no alphanumeric check and no truncation; every
            // end bound is completed with the Z completion character to the dossier account
            // length.
            return CompteRules.CompleterCompte(compte, CaractereCompletionCompte.Z, (int)this.ContextDossierCourant.TailleNumeroCompte);
        }

        /// <summary>
        /// Récupère la balance complète fournecence à CDC pour récuperer le compte des cumuls des comptes ectf regroupées dans la ligne d'écart
        /// </summary>
        /// <param name="arguments">arguments pour le calcul de la balance</param>
        public BusinessResult<IntervInterop> RecupererCumulBalance(string arguments)
        {
            // Deserializes the cumul request, computes the balance of one account range over
            // period P for the current dossier and converts it into an IntervInterop. The empty
            // IntervInterop set just below is what the caller gets when any step fails.
            CalculBalanceParamsInterop calculBalanceParams = arguments.DeserializeSoap<CalculBalanceParamsInterop>();
            Guid dossierId = this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            BusinessResult<IntervInterop> resultat = new BusinessResult<IntervInterop>();
            resultat.Value = new IntervInterop();
            ParamCalculBalance param = ParamCalculBalanceRules.CreerParametrage(dossierId);
            FiltreIntervalleCompteBalance filtreIntervCompteEditionCpt = new FiltreIntervalleCompteBalance();
            filtreIntervCompteEditionCpt.ListeCompte = new List<IntervalleCompteBalance>();
            // Start and end bounds are adapted to the dossier account length by AdapterCompteDebut
            // and AdapterCompteFin.
            filtreIntervCompteEditionCpt.ListeCompte.Add(new IntervalleCompteBalance()
            {
                CompteDebut = AdapterCompteDebut(calculBalanceParams.CptDeb),
                CompteFin = AdapterCompteFin(calculBalanceParams.CptFin),
                EstInclusDansIntervalle = false
            });
            param.Filtres.Comptes = filtreIntervCompteEditionCpt;
            PeriodeIntervalleDateBalance periodePCpt = new PeriodeIntervalleDateBalance();
            periodePCpt.DateDebut = calculBalanceParams.DtDeb;
            periodePCpt.DateFin = calculBalanceParams.DtFin;
            param.Filtres.PeriodeP = periodePCpt;
            // TypeEcri fi, fy or ly selects fiscal mode here, and any other value selects gestion.
            param.Filtres.ModeFiscalGestion = (string.Equals(calculBalanceParams.TypeEcri, "fi", StringComparison.Ordinal) || string.Equals(calculBalanceParams.TypeEcri, "fy", StringComparison.Ordinal) || string.Equals(calculBalanceParams.TypeEcri, "ly", StringComparison.Ordinal) ? ModeCalculFiscalGestion.Fiscal : ModeCalculFiscalGestion.Gestion);
            param.Filtres.EstInclusExtraComptable = CalculBalanceInteropServiceUIRules.ConvertirEstInclusExtraComptableEdition(calculBalanceParams.TypeEcri);
            // Whether mixed entries are excluded is derived from the journal class; no other
            // handler in this class sets this filter.
            param.Filtres.EstExclusEcritureMixte = CalculBalanceInteropServiceUIRules.ConvertirEstExclusEcritureMixte(calculBalanceParams.ClasseJnl);
            param.DonneesDemandees = new DetailDonneesBalance();
            param.DonneesDemandees.ExclureTypeSoldeAttendu = true;
            param.DonneesDemandees.InclureCommentaire = false;
            param.DonneesDemandees.InclureResultatPPMoins1 = false;
            param.DonneesDemandees.InclureVisa = false;
            param.DonneesDemandees.InclureQuantite = calculBalanceParams.CalculQte;
            param.DonneesDemandees.InclureQteDebitCredit = calculBalanceParams.CalculQte;
            // Analytic-only information is requested only when TypeEcri is ly.
            param.DonneesDemandees.InclureInfoAnlytiqueSeul = string.Equals(calculBalanceParams.TypeEcri, "ly", StringComparison.Ordinal) ? true : false;
            param.Filtres.EstInclusCentralisateurParDefaut = false;
            // A non-empty situation Id is passed on as IdSituationPourMois; a null or empty one
            // leaves that filter at its default.
            if (!GuidHelper.IsNullOrEmpty(calculBalanceParams.SituationId))
            {
                param.Filtres.IdSituationPourMois = calculBalanceParams.SituationId;
            }
            param.TailleNumeroCompte = (Int32)this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

            // Conversion happens inside this block because the balance result is disposed at its
            // end.
            using (ResultatCalculBalance resultatCalculBalance = ServiceProviderHelper<IBalanceStreamingService>.Instance.CalculerBalance(param))
            {
                resultat.Merge(resultatCalculBalance.Br);
                // Conversion is attempted only when the balance itself succeeded.
                if (resultatCalculBalance.Br.IsSuccess)
                {
                    var resultatConversion = ConsultationBalanceAdaptateur.ConvertirResultatCalculBalanceVersionCumulEditionInterop(resultatCalculBalance, param);
                    resultat.Merge(resultatConversion);
                    if (resultat.IsSuccess && resultatConversion.Value != null)
                    {
                        resultat.Value = resultatConversion.Value;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Récupère les cumuls de balance par compte, type de journal et classe
        /// </summary>
        /// <param name="arguments">arguments pour le calcul de la balance</param>
        public BusinessResult<IntervInterop> RecupererCumulCpteTypJnx(string arguments)
        {
            // Asks the movement service, instead of the balance engine, for debit, credit,
            // quantity and solde cumuls over one account range, one period and one journal type.
            BusinessResult<IntervInterop> resultat = new BusinessResult<IntervInterop>();
            resultat.Value = new IntervInterop();
            CalculBalanceParamsInterop calculBalanceParams = arguments.DeserializeSoap<CalculBalanceParamsInterop>();
            Guid dossierId = this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            IntervalleDeCompte intervalle = new IntervalleDeCompte();
            // Bounds are adapted to the dossier account length the same way as in the
            // balance-based cumuls.
            intervalle.CompteDebut = AdapterCompteDebut(calculBalanceParams.CptDeb);
            intervalle.CompteFin = AdapterCompteFin(calculBalanceParams.CptFin);

            IntervalDate intervalDate = new IntervalDate();
            intervalDate.DateDebut = calculBalanceParams.DtDeb;
            intervalDate.DateFin = calculBalanceParams.DtFin;
            // The native journal type code is mapped to a TypeJournal; an unmapped code gives
            // null, and the method then returns success with an empty IntervInterop and no error.
            TypeJournal? typeJnl = JournalRules.DonnerCorrespondanceTypeJournalDelphi(calculBalanceParams.TypeJnl);

            if (typeJnl != null)
            {
                // Entry class, extra-accounting inclusion and solde type are all converted from
                // native codes by CalculBalanceInteropServiceUIRules before the call.
                BusinessResult<CumulMvtEdition> resultatCumulMvt = ServiceProviderHelper<IConsultationMvtService>.Instance.CumulerCpteTypJnxEdition(dossierId, intervalle, intervalDate,
                    CalculBalanceInteropServiceUIRules.ConvertirClasseEcritureEdition(calculBalanceParams.TypeEcri), CalculBalanceInteropServiceUIRules.ConvertirEstInclusExtraComptableEdition(calculBalanceParams.TypeEcri),
                    typeJnl.Value, CalculBalanceInteropServiceUIRules.ConvertirTypeSoldeEdition(calculBalanceParams.TypeSolde), calculBalanceParams.SituationId);
                resultat.Merge(resultatCumulMvt);
                if (resultatCumulMvt.IsSuccess && resultatCumulMvt.Value != null)
                {
                    // Every figure is copied field by field, and nothing is recomputed here.
                    resultat.Value.CumulDebit = resultatCumulMvt.Value.CumulDebit;
                    resultat.Value.CumulCredit = resultatCumulMvt.Value.CumulCredit;

                    resultat.Value.CumulQte1 = resultatCumulMvt.Value.CumulQte1;
                    resultat.Value.CumulQte1Debit = resultatCumulMvt.Value.CumulQte1Debit;
                    resultat.Value.CumulQte1Credit = resultatCumulMvt.Value.CumulQte1Credit;

                    resultat.Value.CumulQte2 = resultatCumulMvt.Value.CumulQte2;
                    resultat.Value.CumulQte2Debit = resultatCumulMvt.Value.CumulQte2Debit;
                    resultat.Value.CumulQte2Credit = resultatCumulMvt.Value.CumulQte2Credit;

                    resultat.Value.SoldeDebit = resultatCumulMvt.Value.SoldeDebit;
                    resultat.Value.SoldeCredit = resultatCumulMvt.Value.SoldeCredit;
                }
            }

            return resultat;
        }

        /// <summary>
        ///     Renvoie le nb d'écr corrspondant aux paramètres fournis
        /// </summary>
        /// <param name="arguments">Les paramètres</param>
        private BusinessResult<NbEcriMvtInterop> RecupererNbEcri(String arguments)
        {
            // Counts entries over one date range and two account ranges, each with its own solde
            // type. The account bounds are passed as received, without padding, and the dossier
            // account length is sent to the service instead.
            BusinessResult<NbEcriMvtInterop> resultat = new BusinessResult<NbEcriMvtInterop>();
            CalculBalanceParamsInterop calculBalanceParams = arguments.DeserializeSoap<CalculBalanceParamsInterop>();
            Guid dossierId = this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            IntervalDate intervalDate = new IntervalDate();
            intervalDate.DateDebut = calculBalanceParams.DtDeb;
            intervalDate.DateFin = calculBalanceParams.DtFin;
            IntervalleDeCompte intervalle = new IntervalleDeCompte();
            intervalle.CompteDebut = calculBalanceParams.CptDeb;
            intervalle.CompteFin = calculBalanceParams.CptFin;
            IntervalleDeCompte intervalle2 = new IntervalleDeCompte();
            intervalle2.CompteDebut = calculBalanceParams.CptDeb2;
            intervalle2.CompteFin = calculBalanceParams.CptFin2;
            // TypeSolde and TypeSolde2 are converted separately, one for each account range.
            BusinessResult<int> nbEcr = ServiceProviderHelper<IConsultationMvtService>.Instance.CumulerNbEcriEdition(dossierId, intervalDate, intervalle, CalculBalanceInteropServiceUIRules.ConvertirTypeSoldeEdition(calculBalanceParams.TypeSolde), intervalle2,
                                                                                                                                    CalculBalanceInteropServiceUIRules.ConvertirTypeSoldeEdition(calculBalanceParams.TypeSolde2), CalculBalanceInteropServiceUIRules.ConvertirClasseEcritureEdition(calculBalanceParams.TypeEcri),
                                                                                                                                    CalculBalanceInteropServiceUIRules.ConvertirEstInclusExtraComptableEdition(calculBalanceParams.TypeEcri), (int)ContextDossierCourant.TailleNumeroCompte);
            resultat.Merge(nbEcr);
            // The value is set whatever the merged outcome; CallFromNativeWorld serializes it only
            // when the result succeeded.
            resultat.Value = new NbEcriMvtInterop() { Nb = nbEcr.Value };
            return resultat;
        }

        /// <summary>
        ///     Renvoie le nb de mouvements corrspondant aux paramètres fournis
        /// </summary>
        /// <param name="arguments">Les paramètres</param>
        private BusinessResult<NbEcriMvtInterop> RecupererNbMvts(String arguments)
        {
            // Works like RecupererNbEcri, but counts movements over a single account range with a
            // single solde type.
            BusinessResult<NbEcriMvtInterop> resultat = new BusinessResult<NbEcriMvtInterop>();
            CalculBalanceParamsInterop calculBalanceParams = arguments.DeserializeSoap<CalculBalanceParamsInterop>();
            Guid dossierId = this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            IntervalleDeCompte intervalle = new IntervalleDeCompte();
            intervalle.CompteDebut = calculBalanceParams.CptDeb;
            intervalle.CompteFin = calculBalanceParams.CptFin;
            IntervalDate intervalDate = new IntervalDate();
            intervalDate.DateDebut = calculBalanceParams.DtDeb;
            intervalDate.DateFin = calculBalanceParams.DtFin;
            // Account bounds are not padded here either; the account length is passed to the
            // service instead.
            BusinessResult<int> nbEcr = ServiceProviderHelper<IConsultationMvtService>.Instance.CumulerNbMvtEdition(dossierId, intervalle, intervalDate, CalculBalanceInteropServiceUIRules.ConvertirTypeSoldeEdition(calculBalanceParams.TypeSolde),
                                                                                                                                   CalculBalanceInteropServiceUIRules.ConvertirClasseEcritureEdition(calculBalanceParams.TypeEcri), CalculBalanceInteropServiceUIRules.ConvertirEstInclusExtraComptableEdition(calculBalanceParams.TypeEcri), (int)ContextDossierCourant.TailleNumeroCompte);
            resultat.Merge(nbEcr);
            resultat.Value = new NbEcriMvtInterop() { Nb = nbEcr.Value };
            return resultat;
        }

        /// <summary>
        ///     Calcul de balance
        /// </summary>
        /// <param name="arguments">Argument serializés</param>
        public BusinessResult<string> CalculerBalance(string arguments)
        {
            // Computes a balance for a list of account ranges and one period on the dossier named
            // in the arguments, not the current one. Each edition line is converted to a
            // CalculBalanceCompteInterop. The result is the serialized list or, at or above the
            // split threshold, the serialized index container.
            BusinessResult<string> resultat = new BusinessResult<string>();
            var listeCalculBalanceCompteInteropCalcule = new CalculBalanceCompteInteropContainer();
            listeCalculBalanceCompteInteropCalcule.Items = new List<CalculBalanceCompteInterop>();
            var param = arguments.DeserializeSoap<CalculBalanceCompteParamInterop>();
            // new Guid throws FormatException when DossierId is not a valid Guid string, before
            // any service is called.
            Guid dossierId = new Guid(param.DossierId);

            if (resultat.IsSuccess)
            {
                ParamCalculBalance paramCalculBalance = ParamCalculBalanceRules.CreerParametrage(dossierId);
                paramCalculBalance.EstPoseVisaCptCentraDemande = true;
                FiltreIntervalleCompteBalance filtreIntervCompteEditionCpt = new FiltreIntervalleCompteBalance();
                filtreIntervCompteEditionCpt.ListeCompte = new List<IntervalleCompteBalance>();
                // Ranges are used as received, without padding to the dossier account length.
                foreach (IntervCompteDebutFin compteDebutFin in param.Items)
                {
                    filtreIntervCompteEditionCpt.ListeCompte.Add(new IntervalleCompteBalance()
                    {
                        CompteDebut = compteDebutFin.CompteDebut,
                        CompteFin = compteDebutFin.CompteFin,
                        EstInclusDansIntervalle = false
                    });
                }
                paramCalculBalance.Filtres.Comptes = filtreIntervCompteEditionCpt;
                paramCalculBalance.Filtres.EstInclusCentralisateurParDefaut = true;
                // The fiscal or gestion choice goes through ConvertirModeFiscalGestion here
                // instead of comparing codes directly.
                if (CalculBalanceInteropServiceUIRules.ConvertirModeFiscalGestion(param.ClasseEcriture) == ModeFiscalGestion.Fiscal)
                {
                    paramCalculBalance.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Fiscal;
                }
                else
                {
                    paramCalculBalance.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Gestion;
                }
                // Extra-accounting inclusion is derived from the same ClasseEcriture code.
                paramCalculBalance.Filtres.EstInclusExtraComptable = CalculBalanceInteropServiceUIRules.ConvertirEstInclusExtraComptableEdition(param.ClasseEcriture);

                PeriodeIntervalleDateBalance periodePCpt = new PeriodeIntervalleDateBalance();
                periodePCpt.DateDebut = param.DateDebut;
                periodePCpt.DateFin = param.DateFin;
                paramCalculBalance.Filtres.PeriodeP = periodePCpt;

                paramCalculBalance.DonneesDemandees = new DetailDonneesBalance();
                paramCalculBalance.DonneesDemandees.ExclureTypeSoldeAttendu = true;
                paramCalculBalance.DonneesDemandees.InclureQuantite = param.InclureInfoQuantite;
                paramCalculBalance.DonneesDemandees.InclureQteDebitCredit = param.InclureInfoQuantite;
                paramCalculBalance.DonneesDemandees.InclureNbMouvements = true;
                // Movement counts are always requested, while InclureCptInfoDetail follows the
                // caller's InclureInfoNbMvt flag.
                paramCalculBalance.DonneesDemandees.InclureCptInfoDetail = param.InclureInfoNbMvt;

                // The caller's EstANouveauFictifNonGenere flag is passed through unchanged.
                paramCalculBalance.Filtres.EstANouveauFictifNonGenere = param.EstANouveauFictifNonGenere;

                if (!GuidHelper.IsNullOrEmpty(param.SituationId))
                {
                    paramCalculBalance.Filtres.IdSituationPourMois = param.SituationId;
                }

                // The account length still comes from the current dossier context, even though the
                // dossier Id comes from the arguments.
                paramCalculBalance.TailleNumeroCompte = (Int32)this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

                using (ResultatCalculBalance resultatCalculBalance = ServiceProviderHelper<IBalanceStreamingService>.Instance.CalculerBalance(paramCalculBalance))
                {
                    resultat.Merge(resultatCalculBalance.Br);
                    // Conversion runs after the balance outcome is merged, whether or not it
                    // succeeded; only the combined success checked below decides whether a value
                    // is produced.
                    var resultatConversion = ConsultationBalanceAdaptateur.ConvertirResultatCalculBalanceVersBalanceEditionInterop(resultatCalculBalance, paramCalculBalance, this.ObjetContexte);
                    resultat.Merge(resultatConversion);
                    if (resultat.IsSuccess && resultatConversion.Value != null)
                    {
                        Int32 nbCptDecoupageBalanceEdition = ParametresBalance.Default.Interop.NbCptDecoupageBalanceEdition.Value;

                        // Edition lines are reshaped before their count is compared with the
                        // threshold, so the threshold applies to the converted accounts.
                        listeCalculBalanceCompteInteropCalcule.Items = ConvertirListeBalanceEditionInteropVersListeCalculBalanceCompteInterop(resultatConversion.Value, param);
                        if (listeCalculBalanceCompteInteropCalcule.Items.Count < nbCptDecoupageBalanceEdition)
                        {
                            resultat.Value = listeCalculBalanceCompteInteropCalcule.Serialize();
                        }
                        else
                        {
                            // Large results go to chunk files in param.RepertoireFichierFluxXml,
                            // and only the index container is returned.
                            resultat.Value = GenererFichierFluxXmlCalculerBalance(listeCalculBalanceCompteInteropCalcule.Items, param);

                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        ///     Convertie une liste de BalanceEditionInterop en une liste de CalculBalanceCompteInterop
        /// </summary>
        /// <param name="listeBalanceEditionInterop">Liste de BalanceEditionInterop</param>
        /// <param name="param">Paramètres du calcul de balance</param>
        private static List<CalculBalanceCompteInterop> ConvertirListeBalanceEditionInteropVersListeCalculBalanceCompteInterop(List<BalanceEditionInterop> listeBalanceEditionInterop, CalculBalanceCompteParamInterop param)
        {
            // Builds one CalculBalanceCompteInterop per edition line, in the same order, copying
            // account number, label, type, the period P cumuls and the ANP cumuls.
            List<CalculBalanceCompteInterop> resultat = new List<CalculBalanceCompteInterop>();
            CalculBalanceCompteInterop calcul;
            foreach (BalanceEditionInterop corresp in listeBalanceEditionInterop)
            {
                calcul = new CalculBalanceCompteInterop();
                calcul.Compte = corresp.Cpt;
                calcul.LibelleCompte = corresp.LibelleCpt;
                calcul.TypeCompte = corresp.TypeCompte;
                calcul.CumulCredit = corresp.P.CumulCredit;
                calcul.CumulDebit = corresp.P.CumulDebit;
                calcul.CumulDebitAN = corresp.ANP.CumulDebit;
                calcul.CumulCreditAN = corresp.ANP.CumulCredit;
                // Quantities are copied only when requested; otherwise they keep their defaults.
                if (param.InclureInfoQuantite)
                {
                    calcul.CumulQt1Debit = corresp.P.Qte1Debit;
                    calcul.CumulQt1Credit = corresp.P.Qte1Credit;
                    calcul.CumulQt2Debit = corresp.P.Qte2Debit;
                    calcul.CumulQt2Credit = corresp.P.Qte2Credit;
                }
                if (param.InclureInfoNbMvt)
                {
                    // NbMvt counts both P and ANP movements, while NbMvtAN keeps only ANP: with 5
                    // and 2, NbMvt is 7 and NbMvtAN is 2.
                    calcul.NbMvt = corresp.P.NbMvt + corresp.ANP.NbMvt;
                    calcul.NbMvtAN = corresp.ANP.NbMvt;
                }
                resultat.Add(calcul);
            }

            return resultat;
        }

        /// <summary>
        /// Récupère la liste des paramètres sous-total
        /// </summary>
        private BusinessResult<CodeLibelleInteropCollectionContainer> ChargerParamSousTotal()
        {
            // Loads the visual balance sub-total settings for the current dossier and its type,
            // and maps each one to a code and label pair.
            BusinessResult<CodeLibelleInteropCollectionContainer> resultat = new BusinessResult<CodeLibelleInteropCollectionContainer>();
            resultat.Value = new CodeLibelleInteropCollectionContainer();
            resultat.Value.Items = new List<CodeLibelleInterop>();

            BusinessResult<List<ParamSousTotalBalance>> resultatListe = ServiceProviderHelper<IBalanceService>.Instance.ChargerParamVisuelBalance(this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier);
            resultat.Merge(resultatListe);
            // On failure or a null list, the container is returned empty and the errors are
            // carried in the result.
            if (resultat.IsSuccess && resultatListe.Value != null)
            {
                foreach (ParamSousTotalBalance paramSousTotalBalance in resultatListe.Value)
                {
                    // RadicalDebut becomes the code and Libelle the label; no other field of the
                    // setting is passed on.
                    resultat.Value.Items.Add(new CodeLibelleInterop() { Code = paramSousTotalBalance.RadicalDebut, Libelle = paramSousTotalBalance.Libelle });
                }
            }
            return resultat;
        }
        #endregion

    }
}
