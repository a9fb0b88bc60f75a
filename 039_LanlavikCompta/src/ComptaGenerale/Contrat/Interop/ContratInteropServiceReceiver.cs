/*
 * Answers string-named commands from the native side of the accounting application. Each command
 * carries SOAP-serialized arguments and gets back a SOAP-serialized string, plus a BusinessResult
 * describing any errors. CallFromNativeWorld routes each recognised command to one private
 * handler. The handlers deserialize the criteria, read the current dossier and exercise through
 * the lazily created ObjectContext, and call the contract calculation or account services. They
 * then map the domain objects back into interop entities. The two edition handlers run their
 * per-line work between ManagerPreferenceContrat.AllouerFonctions and DesallouerFonctions, with
 * the release in a finally block. Most handlers answer with an empty string when there is nothing
 * to return, and several of them throw on missing arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.Interop.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// The only state kept between calls is the ObjectContext below. Every handler called on one
    /// instance therefore draws its providers from the same context.
    /// </summary>
    public class ContratInteropServiceReceiver : CONativeObjectBase
    {
        #region Methode d'appels

        private Lanlavik.ComponentModel.ObjectContext _context;

        /// <summary>
        /// Creates the context on first access and returns the same instance on every later access.
        /// No lock is taken around the creation.
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext Context
        {
            get
            {
                if (_context == null)
                    _context = new Lanlavik.ComponentModel.ObjectContext();

                return _context;
            }
        }

        /// <summary>
        /// The native caller must send these string values exactly, not the constant names, because
        /// the comparison is ordinal and case-sensitive. For example, the command for
        /// AppelInteropObtenirLibellesEnumeresContrat is "ObtenirLibelleEnumeresContrat".
        /// </summary>
        private const string AppelInteropObtenirListeCptContrat = "ObtenirListeCptContrat";
        private const string AppelInteropObtenirLibellesEnumeresContrat = "ObtenirLibelleEnumeresContrat";
        private const string AppelInteropPourEditionsContrat = "ObtenirDonneesCalculeesPourEditionContrat";
        private const string AppelInteropOuvrirListeCptContrat = "OuvrirListeCptContrat";
        private const string AppelInteropOuvrirListeMultiCptContrat = "OuvrirListeMultiCptContrat";
        private const string AppelInteropPourEditionsContratCloture = "ObtenirDonneesPourEditionsClotureContrat";
        private const string AppelInteropPourPlafondAmmortissement = "ObtenirPlafondAmortissement";
        /// <summary>
        /// Gives the length of each per-exercise simulation array created in
        /// InitialiseEditionContratSimulationInterop. It is also the bound that
        /// ObtenirInfoSimulationInterop compares column numbers against.
        /// </summary>
        private const int NombreExercices = 13;

        /// <summary>
        /// Dispatches on e.Command through a chain of exact string comparisons; only the first
        /// matching branch runs. Each handler hands back its BusinessResult through an out
        /// parameter, and that result is copied onto the event so the native caller receives the
        /// errors alongside the returned string.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            // Preset so that an unrecognised command answers with an empty string. Such a command
            // also leaves e.BusinessResult as it arrived.
            e.Result = string.Empty;
            if (string.Equals(e.Command, AppelInteropObtenirListeCptContrat))
            {
                BusinessResult br;
                e.Result = ObtenirListeCptContrat(e.Arguments, out br);
                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, AppelInteropObtenirLibellesEnumeresContrat))
            {
                // This is the only branch that does not set e.BusinessResult, because building the
                // enumeration labels involves no data access that could fail.
                e.Result = ObtenirLibellesEnumeresContrats();
            }
            else if (string.Equals(e.Command, AppelInteropPourEditionsContrat))
            {
                BusinessResult br;
                e.Result = ObtenirInfoContratPourEditions(e.Arguments, out br);
                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, AppelInteropOuvrirListeCptContrat))
            {
                BusinessResult br;
                e.Result = OuvrirListeCptContrat(e.Arguments, out br);
                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, AppelInteropOuvrirListeMultiCptContrat))
            {
                BusinessResult br;
                e.Result = OuvrirListeMultiCptContrat(e.Arguments, out br);
                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, AppelInteropPourEditionsContratCloture))
            {
                BusinessResult br;
                e.Result = ObtenirDonneesClotureContratPourEditions(e.Arguments, out br);
                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, AppelInteropPourPlafondAmmortissement))
            {
                BusinessResult br;
                e.Result = ObtenirDonneesPlafondAmortissement(e.Arguments, out br);
                e.BusinessResult = br;
            }
        }

        /// <summary>
        /// Maps a lowercase two-character vehicle category code to EnumCategorieVehicule. Matching
        /// is exact and case-sensitive, so an uppercase code or a null code falls through every
        /// case and reaches the throw below.
        /// </summary>
        private static Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule codeCategorieVersEnum(string categorieVehicule)
        {
            switch (categorieVehicule)
            {
                case "av":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.AutresVehicules;
                case "cm":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.Camion;
                case "tc":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.TransportEnCommun;
                case "tm":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.TransportDeMarchandises;
                case "tp":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.TransportDuPublic;
                case "vp":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.VehiculesParticuliers;
                case "vr":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.VehiculesRemorques;
                case "vu":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.VehiculesUtilitaires;
                case "m1":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.VehiculesM1;
                case "m2":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.VehiculesM2;
                case "n1":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.VehiculesN1;
                case "n2":
                    return Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule.VehiculesN2;
            }

            throw new InvalidOperationException("codeCategorieVersEnum : code categorie vehicule");
        }

        /// <summary>
        /// Computes the depreciation ceiling for one vehicle from its criteria. A successful result
        /// is returned as a serialized PlafondAmortissementInterop, and a failure returns an empty
        /// string.
        /// </summary>
        private static string ObtenirDonneesPlafondAmortissement(string arguments, out BusinessResult br)
        {
            br = new BusinessResult();
            if (string.IsNullOrEmpty(arguments))
            {
                // An empty string is rejected in the same way as null, with ArgumentNullException
                // in both cases. The exception leaves the handler instead of being reported
                // through br.
                throw new ArgumentNullException("arguments");
            }

            CriteresDeterminationPlafondAmortInterop criteres;
            SoapFormater.DeserializeString(arguments, out criteres);

            if (criteres == null)
            {
                throw new InvalidOperationException("ObtenirDonneesClotureContratPourEditions : criteres = null");
            }

            // The code is converted before the rule is called. An unknown category code therefore
            // throws InvalidOperationException out of this handler, rather than being added to br
            // as a violation.
            Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule categorie = codeCategorieVersEnum(criteres.CategorieVehicule);

            // The rule receives br by ref, so any violation it records ends up in the result
            // handed back to the native caller. It may succeed and still return no amount.
            decimal? amortissement = Lanlavik.Compta.ComptaGenerale.Contrat.ContratRules.CalculerPlafondAmortissementRetenuVP(criteres.DateMiseCirculation, criteres.DateAcquisition, criteres.EmissionCO2, categorie, ref br);

            if (br.IsSuccess)
            {
                PlafondAmortissementInterop passerelle = new PlafondAmortissementInterop();
                // A successful call that returns no amount is sent as Montant = 0. The native side
                // therefore always receives a number when br is successful.
                if (amortissement.HasValue)
                {
                    passerelle.Montant = amortissement.Value;
                }
                else
                {
                    passerelle.Montant = decimal.Zero;
                }

                return SoapFormater.Serialize(passerelle);
            }

            // On failure the caller receives an empty string and must read the reason from br.
            return string.Empty;
        }

        /// <summary>
        /// Appel du service pour obtenir les données de clôture des contrats pour les éditions
        /// </summary>
        private string ObtenirDonneesClotureContratPourEditions(string arguments, out BusinessResult br)
        {
            // brTemp receives the calculation service's own result, which is merged into br. br
            // accumulates every step, so a failure at any point stops the later steps that test
            // br.IsSuccess.
            BusinessResult brTemp = new BusinessResult();
            br = new BusinessResult();
            if (string.IsNullOrEmpty(arguments))
            {
                throw new ArgumentNullException("arguments");
            }

            CriteresEditionContratInteropCollectionContainer criteres;
            SoapFormater.DeserializeString(arguments, out criteres);

            if (criteres == null)
            {
                throw new InvalidOperationException("ObtenirDonneesClotureContratPourEditions : criteres = null");
            }

            FiltreExercice filtreExercice = new FiltreExercice();
            // Here the dossier id comes from the default UI context. The preference load, the
            // service call and the account lookups further down read the dossier from
            // ContextDossierCourant instead.
            filtreExercice.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            // Loads the exercise found for DateFinExercice. Its start date becomes the lower bound
            // of the consultation period, and its id and end date are passed to the service.
            BusinessResult<Exercice> resExercice = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, criteres.DateFinExercice);

            br.Merge(resExercice);
            // A missing exercise produces an empty string even when br reports success, so the
            // caller can receive no data together with no error.
            if (!br.IsSuccess || resExercice.Value == null)
            {
                return string.Empty;
            }

            // The period runs from the exercise start to the requested end date, which may fall
            // before the exercise's own end. For example, an exercise from month 1 to month 12
            // with DateFinExercice in month 6 gives DateDebut in month 1, DateFin in month 6 and
            // DateFinExerciceReference in month 12.
            FiltresConsultationContrat filtreConsultationContratN = new FiltresConsultationContrat();
            filtreConsultationContratN.DateDebut = resExercice.Value.DtDeb;
            filtreConsultationContratN.DateFin = criteres.DateFinExercice;
            filtreConsultationContratN.Simulation = criteres.Simulation;
            filtreConsultationContratN.DateFinExerciceReference = resExercice.Value.DtFin;

            // Each checked asset-type flag adds one EnumTypeBienContrat value to the filter list.
            // TypVeh maps to VU and TypVehPart maps to VP. When no flag is checked, the list is
            // left exactly as the filter's constructor set it.
            if (criteres.TypAutrImCorp)
            {
                filtreConsultationContratN.TypesDeBienDesContrats.Add(EnumTypeBienContrat.AutresImmosCorporelles);
            }
            if (criteres.TypConstr)
            {
                filtreConsultationContratN.TypesDeBienDesContrats.Add(EnumTypeBienContrat.Constructions);
            }
            if (criteres.TypImInCorp)
            {
                filtreConsultationContratN.TypesDeBienDesContrats.Add(EnumTypeBienContrat.ImmobilisationsIncorporelles);
            }
            if (criteres.TypInstMat)
            {
                filtreConsultationContratN.TypesDeBienDesContrats.Add(EnumTypeBienContrat.InstallationsMateriels);
            }
            if (criteres.TypTerrain)
            {
                filtreConsultationContratN.TypesDeBienDesContrats.Add(EnumTypeBienContrat.Terrains);
            }
            if (criteres.TypVeh)
            {
                filtreConsultationContratN.TypesDeBienDesContrats.Add(EnumTypeBienContrat.VU);
            }
            if (criteres.TypVehPart)
            {
                filtreConsultationContratN.TypesDeBienDesContrats.Add(EnumTypeBienContrat.VP);
            }

            filtreConsultationContratN.CompteDebut = criteres.CompteDebut;
            filtreConsultationContratN.CompteFin = criteres.CompteFin;
            // The cast works by numeric value, so the integer sent by the native side has to match
            // the numbering of EnumEtatContrat.
            filtreConsultationContratN.EtatContrat = (EnumEtatContrat)criteres.EtatContrat;
            ContextDossierCourant contexteDossier = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            // The contract preferences of the dossier are passed to the calculation service. If
            // they fail to load, the whole computation is skipped and the method returns an empty
            // string.
            BusinessResult<Preferences.CO_PrefContrat> resPreference = Context.InstanceFor<ContratPrefDataProvider>(ContratPrefDataProvider.Description).ChargerSynthese(contexteDossier.DossierCourant.Id);
            br.Merge(resPreference);
            if (br.IsSuccess)
            {
                List<Contrat> listeContrat;
                // The service returns the closing lines and also fills listeContrat with the
                // contracts behind them. Each line is later tied back to its contract through
                // ContratId, both for the criteria check and for the echeance labels.
                List<LigneClotureContrat> listeResultats = Lanlavik.ServiceModel.ServiceProviderHelper<IContratCalculChargesService>.Instance.ObtenirDonneeCloturePourEdition(contexteDossier.DossierCourant.Id,
                                                                                                                                                                            resExercice.Value.Id,
                                                                                                                                                                            ContratRules.ObtenirDomaineEtalonEmpruntContratId(contexteDossier.DossierCourant.ListeLienDossierEtalon),
                                                                                                                                                                            ContratRules.ObtenirEtalonEmpruntContratId(contexteDossier.DossierCourant.ListeLienDossierEtalon),
                                                                                                                                                                            contexteDossier.TypeDossier,
                                                                                                                                                                            contexteDossier.GereTVA,
                                                                                                                                                                            (int)contexteDossier.NombreDecimalesArrondiMontant,
                                                                                                                                                                            (int)contexteDossier.TailleNumeroCompte,
                                                                                                                                                                            resPreference.Value,
                                                                                                                                                                            filtreConsultationContratN,
                                                                                                                                                                            out listeContrat,
                                                                                                                                                                            out brTemp);

                // Merged before the Count test below, so a service failure also prevents any line
                // from being built.
                br.Merge(brTemp);


                // Items starts empty and holds at most one entry per account number, because lines
                // for an account already present are summed into that entry. The data provider
                // created here is used only to load account labels.
                EditionContratClotureInteropCollectionContainer lignesCloture = new EditionContratClotureInteropCollectionContainer();
                lignesCloture.Items = new List<EditionContratClotureInterop>();
                ContratInteropServiceDataProvider contratDataProvider = new ContratInteropServiceDataProvider();
                if (br.IsSuccess && listeResultats.Count > 0)
                {
                    // The allocation covers the loop and the final serialization, because
                    // ListeRadicauxExclus below reads ManagerPreferenceContrat.Instance. The
                    // finally block releases it even when an exception escapes.
                    ManagerPreferenceContrat.AllouerFonctions();
                    try
                    {
                        foreach (LigneClotureContrat ligneCloture in listeResultats)
                        {
                            // Lines whose contract fails the realisation date, number or
                            // periodicity criteria are dropped before any grouping takes place, so
                            // they add nothing to any account.
                            bool isValidCritere = ContratCompatibleCritere(listeContrat.FirstOrDefault(c => c.Id == ligneCloture.ContratId), criteres);
                            if (isValidCritere)
                            {
                                // Lines are grouped by exact, case-sensitive account number. The
                                // first line of an account creates the entry, and later lines add
                                // their amounts and details to it. For example, two lines on the
                                // same account with MontantCAP 100 and 50 give MtCAPFinExo 150.
                                EditionContratClotureInterop ligneInterop = lignesCloture.Items.Find(e => string.Equals(e.CompteComptable, ligneCloture.Compte));
                                // ajout d'une nouvelle ligne
                                if (ligneInterop == null)
                                {
                                    // Missing amounts count as 0. TypeChargeId keeps the charge
                                    // type of the first line only, because later lines for the
                                    // same account never change it.
                                    ligneInterop = new EditionContratClotureInterop
                                    {
                                        CompteComptable = ligneCloture.Compte,
                                        MtCAPDebutExo = ligneCloture.MontantChgeAPDebut.GetValueOrDefault(),
                                        MtCAPFinExo = ligneCloture.MontantCAP.GetValueOrDefault(),
                                        MtCCADebutExo = ligneCloture.MontantChgeCADebut.GetValueOrDefault(),
                                        MtCCAFinExo = ligneCloture.MontantCCA.GetValueOrDefault(),
                                        MtChargeComptabilite = ligneCloture.MontantChargesComptabilite.GetValueOrDefault(),
                                        MtChargeNette = ligneCloture.MontantChargesNettes.GetValueOrDefault(),
                                        MtChargePeriode = ligneCloture.MontantLoyersPeriode.GetValueOrDefault(),
                                        MtEcart = ligneCloture.MontantEcart.GetValueOrDefault(),
                                        TypeChargeId = (int)ligneCloture.TypeCharge
                                    };

                                    // Loads the account in the dossier's default exercise to get
                                    // its label. The entry is kept only when the account is found
                                    // and br is still successful. If the account is not found, no
                                    // entry is stored, and the next line on that account tries
                                    // again. After any failure has been merged into br, no new
                                    // account is added, but the loop still runs to the end.
                                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> resCpt = contratDataProvider.CompteDataProvider.ChargerCompteParNumero(contexteDossier.DossierCourant.Id, contexteDossier.ExerciceParDefaut.Id, ligneCloture.Compte);
                                    br.Merge(resCpt);
                                    if (br.IsSuccess && resCpt.Value != null)
                                    {
                                        ligneInterop.LibelleCompte = resCpt.Value.CompteInfosExercice.Libelle;

                                        ObtenirDetailEcheancesCloture(ligneCloture, ligneInterop, listeContrat);

                                        lignesCloture.Items.Add(ligneInterop);
                                    }
                                }
                                else
                                {
                                    // Each field is accumulated here in the same way it was first
                                    // assigned above. Any new amount field has to be handled in
                                    // both places for the totals to stay consistent.
                                    ligneInterop.MtCAPDebutExo += ligneCloture.MontantChgeAPDebut.GetValueOrDefault();
                                    ligneInterop.MtCAPFinExo += ligneCloture.MontantCAP.GetValueOrDefault();
                                    ligneInterop.MtCCADebutExo += ligneCloture.MontantChgeCADebut.GetValueOrDefault();
                                    ligneInterop.MtCCAFinExo += ligneCloture.MontantCCA.GetValueOrDefault();
                                    ligneInterop.MtChargeComptabilite += ligneCloture.MontantChargesComptabilite.GetValueOrDefault();
                                    ligneInterop.MtChargeNette += ligneCloture.MontantChargesNettes.GetValueOrDefault();
                                    ligneInterop.MtChargePeriode += ligneCloture.MontantLoyersPeriode.GetValueOrDefault();
                                    ligneInterop.MtEcart += ligneCloture.MontantEcart.GetValueOrDefault();
                                    ObtenirDetailEcheancesCloture(ligneCloture, ligneInterop, listeContrat);
                                }
                            }
                        }


                        // Sets the cumulation parameters sent with the edition. They use the same
                        // period as the consultation, exclude the opening and analytic journal
                        // types, and contain a single account interval with empty bounds.
                        // GestionCumulCreditANouveau is set to false.
                        lignesCloture.Parametrage = new ParamCumulMouvement();
                        lignesCloture.Parametrage.DateDebut = resExercice.Value.DtDeb;
                        lignesCloture.Parametrage.DateFin = criteres.DateFinExercice;
                        lignesCloture.Parametrage.GestionCumulCreditANouveau = false;
                        lignesCloture.Parametrage.TypeJournauxExclus = new ListeTypeJournauxExclus();
                        lignesCloture.Parametrage.TypeJournauxExclus.Items = new List<string>() { TypesJournaux.ANouveau, TypesJournaux.Analytique };
                        lignesCloture.Parametrage.IntervallesComptes = new ListeIntervallesComptes();
                        lignesCloture.Parametrage.IntervallesComptes.Items = new List<IntervalleComptes>() { new IntervalleComptes() { CompteDebut = "", CompteFin = "" } };
                        lignesCloture.ListeRadicauxExclus = ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle;

                        // Tri sur le compte
                        lignesCloture.Items.Sort(delegate (EditionContratClotureInterop a, EditionContratClotureInterop b) { return a.CompteComptable.CompareTo(b.CompteComptable, StringComparison.CurrentCultureIgnoreCase); });
                        // Serialized inside the try block, while the preference functions are
                        // still allocated. The result is returned even when br holds a failure
                        // merged from an account lookup.
                        return SoapFormater.Serialize(lignesCloture);
                    }
                    finally
                    {
                        ManagerPreferenceContrat.DesallouerFonctions();
                    }
                }
            }

            // Reached when the preferences or the service fail, or when the service returns no
            // closing line at all.
            return string.Empty;
        }

        /// <summary>
        /// Vérifie que le contrat est compatible avec les critères de l'édition
        /// Nouvelles règles :
        /// - Date de réalisation entre date début et date fin
        /// - Numéro entre le numéro de début et le numéro de fin (numero d'enregistrement)
        /// - Périodicité égale à l'une de celles cochées par l'utilisateur
        /// </summary>
        /// <param name="contrat">Contrat à tester</param>
        /// <param name="criteres">Critères à respecter</param>
        /// <returns>true si le critère est respecté, sinon false</returns>
        private static bool ContratCompatibleCritere(Contrat contrat, CriteresEditionContratInteropCollectionContainer criteres)
        {
            // The realisation date is tested first, comparing dates only and ignoring the time of
            // day. A contract outside the realisation range is rejected before its number and
            // periodicity are examined.
            if (!contrat.Description.DateRealisation.IsBetween(criteres.DateDebutRealisation, criteres.DateFinRealisation, DateComparisonType.DateOnly))
            {
                return false;
            }

            // On prend uniquement le contrat entre le numéro contrat De et Numéro contrat à défaut de Numero 
            if (!string.IsNullOrEmpty(criteres.NumeroDebut) || !string.IsNullOrEmpty(criteres.NumeroFin))
            {
                // Each bound applies on its own when it is given, using an ordinal comparison that
                // ignores case. For example, with NumeroDebut "B" and no NumeroFin, the number
                // "a1" is rejected and "b1" is kept. Numbers are compared as text, so "10" sorts
                // before "9".
                if (!string.IsNullOrEmpty(criteres.NumeroDebut) && contrat.Description.Numero.CompareTo(criteres.NumeroDebut, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(criteres.NumeroFin) && contrat.Description.Numero.CompareTo(criteres.NumeroFin, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    return false;
                }
            }

            // on limite au rythme des contrats
            if ((criteres.bPerAnn && contrat.CriteresCalculEcheancier.CriteresSimples.PeriodiciteContrat == EnumPeriodiciteContrat.Annuel)
               || (criteres.bPerMen && contrat.CriteresCalculEcheancier.CriteresSimples.PeriodiciteContrat == EnumPeriodiciteContrat.Mensuel)
               || (criteres.bPerSem && contrat.CriteresCalculEcheancier.CriteresSimples.PeriodiciteContrat == EnumPeriodiciteContrat.Semestriel)
               || (criteres.bPerTri && contrat.CriteresCalculEcheancier.CriteresSimples.PeriodiciteContrat == EnumPeriodiciteContrat.Trimestriel))
            {
                // A contract passes only when its periodicity matches one of the checked flags. If
                // no periodicity flag is checked, every contract is rejected at this point.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Construction des informations détaillées de clôture (double clique sur ligne de clôture)
        /// </summary>
        /// <param name="ligneCloture">Données de clôture sur l'exercice N</param>
        /// <param name="ligneInterop">Echeancier clôture pour l'interopérabilité</param>
        /// <param name="listeContrats">Données des contrats</param>
        private static void ObtenirDetailEcheancesCloture(LigneClotureContrat ligneCloture, EditionContratClotureInterop ligneInterop, List<Contrat> listeContrats)
        {
            // Appends one echeance per detail line to the account's entry. An account fed by
            // several contracts therefore lists the echeances of all of them, each labelled with
            // its own contract's Libelle. Lines without any detail add nothing.
            if (ligneCloture.Detail.Any())
            {
                // The list is created only when a first detail arrives, so an account whose lines
                // carry no detail keeps Echeances null.
                if (ligneInterop.Echeances == null)
                {
                    ligneInterop.Echeances = new List<EditionContratClotureEcheanceInterop>();
                }

                foreach (LigneDetailClotureContrat ligneDetail in ligneCloture.Detail)
                {
                    // The contract label is looked up by ContratId for every detail line. The
                    // contract therefore has to be present in listeContrats, because Description
                    // is read directly on the result of Find.
                    EditionContratClotureEcheanceInterop bd = new EditionContratClotureEcheanceInterop
                    {
                        DateFacture = ligneDetail.DateFacture,
                        Indicateur = ligneDetail.Indicateur,
                        MtCAP = ligneDetail.MontantCAP.GetValueOrDefault(),
                        MtCCA = ligneDetail.MontantCCA.GetValueOrDefault(),
                        MtEcheance = ligneDetail.Montant.GetValueOrDefault(),
                        EcheanceDebutExo = ligneDetail.DateDebut,
                        EcheanceFinExo = ligneDetail.DateFin,
                        MtTVASurCAP = ligneDetail.MontantTVAsurCAP.GetValueOrDefault(),
                        NbJoursPeriode = ligneDetail.NbJoursPeriode,
                        NbJoursTotal = ligneDetail.NbJoursTotal,
                        Libelle = listeContrats.Find(e => e.Id == ligneCloture.ContratId).Description.Libelle
                    };
                    ligneInterop.Echeances.Add(bd);
                }
            }
        }

        /// <summary>
        /// Sélectionne une liste de comptes contrats depuis le lookup de sélection, et la passe au format SOAP
        /// </summary>
        /// <param name="arguments">Liste comptes de la sélection</param>
        /// <returns>Liste de comptes renseigné</returns>
        private string OuvrirListeMultiCptContrat(string arguments, out BusinessResult br)
        {
            // br stays null unless the account service is actually called. A cancelled or empty
            // selection therefore returns an empty string together with a null result.
            br = null;
            ComptesContratInteropEntity comptes;
            // The incoming Comptes list supplies the preselected ids. The same deserialized object
            // is then reused as the output container.
            SoapFormater.DeserializeString(arguments, out comptes);
            List<Guid> listComptesId = new List<Guid>();

            foreach (CompteContratInteropEntity cpt in comptes.Comptes)
                listComptesId.Add(cpt.Id);

            Lanlavik.Windows.Controls.LookupHelper lookupHelper = Lanlavik.Windows.Controls.LookupHelper.CreateHelper(Context);
            lookupHelper.KindId = "Contrats.CompteContratLookupModal";
            lookupHelper.IsMultiSelection = true;
            lookupHelper.SelectedKeys = listComptesId;
            // Show opens the modal lookup and returns the chosen ids, which are read here as a
            // List<Guid>.
            IList<Guid> result = lookupHelper.Show() as List<Guid>;

            // A non-empty selection replaces the entire incoming list with one entry per account
            // returned by the service. Each entry carries only Id and Cpt.
            if (result.Count > 0)
            {
                comptes.Comptes.Clear();
                var tempListeCompteContrat = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteContratService>.Instance.ChargerListeComptesContrats(EnumCriteresEtendueCompteContrat.Base, result.ToList(), UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);

                // On a violation the handler answers with an empty string, and the service's br
                // reaches the caller through the event.
                if (BusinessResultHelperCompta.HasViolations(br))
                    return string.Empty;

                foreach (CompteContrat compteContrat in tempListeCompteContrat)
                {
                    CompteContratInteropEntity cpt = new CompteContratInteropEntity();
                    cpt.Id = compteContrat.Id;
                    cpt.Cpt = compteContrat.CaracteristiqueCompteContrat.Compte;
                    comptes.Comptes.Add(cpt);
                }

                return SoapFormater.Serialize(comptes);
            }

            return string.Empty;
        }

        /// <summary>
        /// Sélectionne un compte contrat depuis le lookup de sélection, et la passe au format SOAP
        /// </summary>
        /// <param name="arguments">compte selectionné</param>
        /// <returns>compte renseigné</returns>
        private string OuvrirListeCptContrat(string arguments, out BusinessResult br)
        {

            br = null;
            CompteContratInteropEntity comptes;
            SoapFormater.DeserializeString(arguments, out comptes);
            List<Guid> listComptesId = new List<Guid>();
            // Guid.Empty stands for no current account, in which case nothing is preselected in
            // the lookup.
            if (!comptes.Id.Equals(Guid.Empty))
                listComptesId.Add(comptes.Id);

            Lanlavik.Windows.Controls.LookupHelper lookupHelper = Lanlavik.Windows.Controls.LookupHelper.CreateHelper(Context);
            lookupHelper.KindId = "Contrats.CompteContratLookupModal";
            // Multi-selection is enabled here, but only the first chosen id is used below.
            lookupHelper.IsMultiSelection = true;
            lookupHelper.SelectedKeys = listComptesId;
            IList<Guid> result = lookupHelper.Show() as List<Guid>;

            // Returns an empty string when nothing is chosen or when the first choice is the
            // account already held. For example, if the user confirms the preselected account
            // unchanged, the native side receives an empty string.
            if (result.Count > 0 && !result[0].Equals(comptes.Id))
            {
                CompteContrat compteContrat = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteContratService>.Instance.ChargerCompteContrat(EnumCriteresEtendueCompteContrat.Base, result[0], UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);

                // If the account cannot be loaded, the answer is an empty string together with the
                // service's br.
                if (compteContrat != null)
                {
                    comptes.Id = result[0];
                    comptes.Cpt = compteContrat.CaracteristiqueCompteContrat.Compte;
                    return SoapFormater.Serialize(comptes);
                }

            }

            return string.Empty;
        }

        /// <summary>
        /// Appel du service pour obtenir les données calculées des contrats pour les éditions
        /// </summary>
        private string ObtenirInfoContratPourEditions(string arguments, out BusinessResult br)
        {
            // Builds one edition line per requested contract from a single calculation run. The
            // multi-exercise simulation block is added to each line when criteres.Simulation is
            // set.
            br = new BusinessResult();
            if (string.IsNullOrEmpty(arguments))
            {
                throw new ArgumentNullException("arguments");
            }

            CriteresEditionContratInteropCollectionContainer criteres;
            SoapFormater.DeserializeString(arguments, out criteres);

            if (criteres == null)
            {
                throw new InvalidOperationException("ObtenirInfoContratPourEditions : criteres = null");
            }

            // At least one contract id is required. The output holds one line per requested id, in
            // the order of the request.
            if (criteres.ListeIdContrat == null || criteres.ListeIdContrat.Count == 0)
            {
                throw new InvalidOperationException("criteres.ListeIdContrat : null");
            }

            // Unlike the closing edition, this handler takes the dossier id for the exercise
            // lookup from ContextDossierCourant.
            ContextDossierCourant contextDossierCourant = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            FiltreExercice filtreExercice = new FiltreExercice();
            filtreExercice.DossierId = contextDossierCourant.DossierCourant.Id;
            BusinessResult<Exercice> resExercice = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, criteres.DateFinExercice);

            br.Merge(resExercice);
            if (!br.IsSuccess || resExercice.Value == null)
            {
                return string.Empty;
            }

            FiltresConsultationContrat filtreConsultationContratN = new FiltresConsultationContrat();
            filtreConsultationContratN.DateDebut = resExercice.Value.DtDeb;
            filtreConsultationContratN.DateFin = criteres.DateFinExercice;
            filtreConsultationContratN.DateFinExerciceReference = resExercice.Value.DtFin;
            // The calculation always runs in simulation mode on contracts in progress, whatever
            // criteres.Simulation says. That flag only decides whether the multi-exercise
            // simulation block is computed and attached to each line.
            filtreConsultationContratN.Simulation = true;
            filtreConsultationContratN.EtatContrat = EnumEtatContrat.EnCours;
            List<CalculContrat> listeCalculContrat;
            List<InfoClotureContrat> listeInfoClotureContrat;
            List<Contrat> listeContrats;

            // These lists are filled by ObtenirInfoSimulation only when simulation is requested;
            // otherwise they stay empty and are never read.
            List<DateTime> datesExercices = new List<DateTime>();
            List<DateTime> datesExercicesAnterieures = new List<DateTime>();

            EditionContratInteropCollectionContainer lignes = new EditionContratInteropCollectionContainer();
            lignes.Items = new List<EditionContratInterop>(criteres.ListeIdContrat.Count);
            BusinessResult<Preferences.CO_PrefContrat> resPreference = Context.InstanceFor<ContratPrefDataProvider>(ContratPrefDataProvider.Description).ChargerSynthese(contextDossierCourant.DossierCourant.Id);
            br.Merge(resPreference);
            // If the preferences fail to load, the method still returns the serialized but empty
            // container rather than an empty string. br carries the failure.
            if (br.IsSuccess)
            {
                BusinessResult tmpBr;

                // One service call produces the contracts, their calculations and their closing
                // information. Each loop pass below looks up its contract's entry in all three
                // lists by contract id.
                Lanlavik.ServiceModel.ServiceProviderHelper<IContratCalculChargesService>.Instance.CalculerChargesEdition(contextDossierCourant.DossierCourant.Id,
                                                                                                                                            resExercice.Value.Id,
                                                                                                                                            ContratRules.ObtenirDomaineEtalonEmpruntContratId(contextDossierCourant.DossierCourant.ListeLienDossierEtalon),
                                                                                                                                            ContratRules.ObtenirEtalonEmpruntContratId(contextDossierCourant.DossierCourant.ListeLienDossierEtalon),
                                                                                                                                            contextDossierCourant.TypeDossier,
                                                                                                                                            contextDossierCourant.GereTVA,
                                                                                                                                            (int)contextDossierCourant.NombreDecimalesArrondiMontant,
                                                                                                                                            (int)contextDossierCourant.TailleNumeroCompte,
                                                                                                                                            resPreference.Value,
                                                                                                                                            filtreConsultationContratN,
                                                                                                                                            out listeContrats,
                                                                                                                                            out listeCalculContrat,
                                                                                                                                            out listeInfoClotureContrat,
                                                                                                                                            out tmpBr);
                br.Merge(tmpBr);

                List<EditionContratSimulation> listeInfoSimulation = null;

                // Allocated before the simulation and the line building, and released in the
                // finally block even on an early return or an exception.
                ManagerPreferenceContrat.AllouerFonctions();
                try
                {
                    if (criteres.Simulation)
                    {
                        // Computed once for all contracts before the loop. The date lists it
                        // returns fix the column positions that ObtenirInfoSimulationInterop uses
                        // for each contract.
                        listeInfoSimulation = ObtenirInfoSimulation(resExercice.Value, out datesExercices, out datesExercicesAnterieures, listeContrats, out tmpBr);
                        br.Merge(tmpBr);
                        if (!BusinessResultHelperCompta.IsSuccess(br))
                        {
                            return string.Empty;
                        }
                    }

                    foreach (CritereEditionContratInterop critereContrat in criteres.ListeIdContrat)
                    {
                        // Each requested id is expected to appear in all three lists, because
                        // ObtenirEditionContratInterop reads the contract, the calculation and the
                        // closing info directly.
                        Contrat contratInfo = listeContrats.Find(c => c.Id == critereContrat.IdContrat);
                        CalculContrat calcContratInfo = listeCalculContrat.Find(c => c.IdContrat == critereContrat.IdContrat);
                        InfoClotureContrat infoContratInfo = listeInfoClotureContrat.Find(c => c.ContratId == critereContrat.IdContrat);

                        EditionContratInterop ligne = ObtenirEditionContratInterop(contratInfo, calcContratInfo, infoContratInfo, criteres.DateFinExercice, out tmpBr);
                        br.Merge(tmpBr);
                        // The first contract that fails aborts the whole edition with an empty
                        // string, and any lines already built are discarded.
                        if (!BusinessResultHelperCompta.IsSuccess(br))
                        {
                            return string.Empty;
                        }
                        if (criteres.Simulation)
                        {
                            ligne.InfoSimulation = ObtenirInfoSimulationInterop(critereContrat.IdContrat, listeInfoSimulation, resExercice.Value.DtDeb, datesExercices, datesExercicesAnterieures);
                        }
                        else
                        {
                            ligne.InfoSimulation = null;
                        }
                        lignes.Items.Add(ligne);
                    }
                }
                finally
                {
                    ManagerPreferenceContrat.DesallouerFonctions();
                }
            }

            return SoapFormater.Serialize(lignes);
        }

        /// <summary>
        /// Spreads one contract's simulated amounts over the column arrays, matching each amount to
        /// a column by its exercise start date. It also sums the amounts of earlier exercises into
        /// the MtChgeNetteAnt totals. It returns null when no simulation was computed or when the
        /// contract has no simulation entry.
        /// </summary>
        private static EditionContratSimulationInterop ObtenirInfoSimulationInterop(Guid idContrat, List<EditionContratSimulation> listeEditionContratSimulation, DateTime dateDebutExerciceN, List<DateTime> dates, List<DateTime> datesAnterieures)
        {
            if (listeEditionContratSimulation == null)
            {
                return null;
            }

            EditionContratSimulationInterop resInfoSimulation = InitialiseEditionContratSimulationInterop();

            EditionContratSimulation editionContratSimulation = listeEditionContratSimulation.Find(m => m.IdContrat.Equals(idContrat));
            if (editionContratSimulation == null)
            {
                return null;
            }

            // Example with dates [a, b, c, N, e], where N is the start of exercise N. The dates a,
            // b and c fall before N and keep columns 0, 1 and 2. N itself is skipped. The date e,
            // at index 4, is not before N and goes to column 3, so no column holds exercise N.
            for (int index = 0; index < dates.Count; index++)
            {
                if (dates[index].Equals(dateDebutExerciceN))
                {
                    continue;
                }

                int numeroColonne = dates[index].IsLessThan(dateDebutExerciceN, DateComparisonType.DateOnly) ? index : index - 1;
                if (numeroColonne > NombreExercices)
                {
                    continue;
                }

                // When several amounts share the same start date, each one overwrites the previous
                // one in the column and the last one wins. For indexes 0 to 2, however, every one
                // of them is added to the earlier-charges totals.
                foreach (EditionContratMontantsSimulationParExercice montants in editionContratSimulation.MontantsSimulation.Where(c => c.DateDebutExercice.IsEqualTo(dates[index], DateComparisonType.DateOnly)))
                {
                    resInfoSimulation.MtChgeLoyerNMoins3ANPlus10[numeroColonne] = montants.MtChgeLoyer;
                    resInfoSimulation.MtChgeAssNMoins3ANPlus10[numeroColonne] = montants.MtChgeAss;
                    resInfoSimulation.MtChgePrestNMoins3ANPlus10[numeroColonne] = montants.MtChgePrest;
                    resInfoSimulation.MtEchLoyerNMoins3ANPlus10[numeroColonne] = montants.MtEchLoyer;
                    resInfoSimulation.MtEchAssNMoins3ANPlus10[numeroColonne] = montants.MtEchAss;
                    resInfoSimulation.MtEchPrestNMoins3ANPlus10[numeroColonne] = montants.MtEchPrest;
                    resInfoSimulation.MtEchTVANMoins3ANPlus10[numeroColonne] = montants.MtEchTVA;
                    // Amounts found at the first three indexes are also added to the
                    // earlier-charges totals. For example, loyer charges of 100, 200 and 300 at
                    // indexes 0, 1 and 2 give MtChgeNetteAntLoyer = 600 before the loop below adds
                    // anything.
                    if (index == 0 || index == 1 || index == 2)
                    {
                        resInfoSimulation.MtChgeNetteAntLoyer += montants.MtChgeLoyer;
                        resInfoSimulation.MtChgeNetteAntAss += montants.MtChgeAss;
                        resInfoSimulation.MtChgeNetteAntPrest += montants.MtChgePrest;
                    }
                }
            }

            // Adds the charges of the older exercises listed in datesAnterieures to the same
            // totals. Every entry except the last one is included.
            for (int index = 0; index < datesAnterieures.Count - 1; index++)
            {
                foreach (EditionContratMontantsSimulationParExercice montants in editionContratSimulation.MontantsSimulation.Where(c => c.DateDebutExercice.IsEqualTo(datesAnterieures[index], DateComparisonType.DateOnly)))
                {
                    resInfoSimulation.MtChgeNetteAntLoyer += montants.MtChgeLoyer;
                    resInfoSimulation.MtChgeNetteAntAss += montants.MtChgeAss;
                    resInfoSimulation.MtChgeNetteAntPrest += montants.MtChgePrest;
                }
            }

            return resInfoSimulation;
        }

        /// <summary>
        /// Fetches the exercise start dates for the multi-exercise columns. For contracts realised
        /// on or before the first of those dates, it also gathers the start dates of older
        /// exercises. It then asks the calculation service for per-contract simulated amounts. On
        /// any failure it returns null, with the reason in br.
        /// </summary>
        private List<EditionContratSimulation> ObtenirInfoSimulation(Exercice exerciceN,
                                                                                out List<DateTime> dates,
                                                                                out List<DateTime> datesAnterieures,
                                                                                List<Contrat> contrats,
                                                                                out BusinessResult br)
        {
            br = new BusinessResult();
            List<EditionContratSimulation> resultat = null;

            ContextDossierCourant contextDossier = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            datesAnterieures = new List<DateTime>();
            // When the dossier has a situation date, that date replaces the exercise end as the
            // last date used to build the column dates.
            DateTime dateFinExerciceN = exerciceN.DtFin;
            if (contextDossier.DateSituation.HasValue)
            {
                dateFinExerciceN = contextDossier.DateSituation.Value;
            }
            BusinessResult<List<DateTime>> brDates = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirDatesDebutExercicesNMoins3ANPlus10EnListe(contextDossier.DossierCourant.Id, exerciceN, dateFinExerciceN);
            br.Merge(brDates);
            // dates is assigned even on failure, to whatever value the provider returned.
            dates = brDates.Value;

            if (br.IsSuccess)
            {
                // Only contracts realised on or before the first column date take part. Each of
                // them feeds the same datesAnterieures list, built from its realisation date, and
                // the loop stops at the first failure.
                foreach (var contrat in contrats.Where(c => c.Description.DateRealisation.IsLessThanOrEqualTo(brDates.Value[0], DateComparisonType.DateOnly)))
                {
                    BusinessResult brCalcul = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ConstruireListeDatesDebutExercicesAnterieurs(contextDossier.DossierCourant.Id, brDates.Value[0], contrat.Description.DateRealisation, datesAnterieures);
                    br.Merge(brCalcul);
                    if (!br.IsSuccess)
                    {
                        break;
                    }
                }
                if (br.IsSuccess)
                {
                    BusinessResult<Preferences.CO_PrefContrat> resPreference = Context.InstanceFor<ContratPrefDataProvider>(ContratPrefDataProvider.Description).ChargerSynthese(contextDossier.DossierCourant.Id);
                    br.Merge(resPreference);
                    if (br.IsSuccess)
                    {
                        // Reversed only after all contracts have contributed. The reversed list is
                        // the one passed to the service and handed back to the caller.
                        datesAnterieures.Reverse();
                        BusinessResult brCalculSimu;
                        var listeInfoSimuLoyer = Lanlavik.ServiceModel.ServiceProviderHelper<IContratCalculChargesService>.Instance.CalculerChargesEditionSimulation(contextDossier.DossierCourant.Id,
                                                                                                                                                                       exerciceN.Id,
                                                                                                                                                                       ContratRules.ObtenirDomaineEtalonEmpruntContratId(contextDossier.DossierCourant.ListeLienDossierEtalon),
                                                                                                                                                                       ContratRules.ObtenirEtalonEmpruntContratId(contextDossier.DossierCourant.ListeLienDossierEtalon),
                                                                                                                                                                       contextDossier.TypeDossier,
                                                                                                                                                                       contextDossier.GereTVA,
                                                                                                                                                                       (int)contextDossier.NombreDecimalesArrondiMontant,
                                                                                                                                                                       (int)contextDossier.TailleNumeroCompte,
                                                                                                                                                                       resPreference.Value,
                                                                                                                                                                       dates,
                                                                                                                                                                       datesAnterieures,
                                                                                                                                                                       out brCalculSimu);
                        br.Merge(brCalculSimu);
                        if (br.IsSuccess)
                        {
                            resultat = listeInfoSimuLoyer;
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Every column array gets NombreExercices entries initialised to 0, so a column with no
        /// simulated amount stays at 0.
        /// </summary>
        private static EditionContratSimulationInterop InitialiseEditionContratSimulationInterop()
        {
            return new EditionContratSimulationInterop()
            {
                MtChgeLoyerNMoins3ANPlus10 = new decimal[NombreExercices],
                MtChgeAssNMoins3ANPlus10 = new decimal[NombreExercices],
                MtChgePrestNMoins3ANPlus10 = new decimal[NombreExercices],
                MtEchTVANMoins3ANPlus10 = new decimal[NombreExercices],
                MtEchLoyerNMoins3ANPlus10 = new decimal[NombreExercices],
                MtEchAssNMoins3ANPlus10 = new decimal[NombreExercices],
                MtEchPrestNMoins3ANPlus10 = new decimal[NombreExercices]
            };
        }

        /// <summary>
        /// Builds the edition line for one contract from the service's calculation and closing
        /// info, together with exercises N and N+1 loaded here.
        /// </summary>
        private EditionContratInterop ObtenirEditionContratInterop(Contrat contrat, CalculContrat calculContrat, InfoClotureContrat infoClotureContrat, DateTime dateFinExercice, out BusinessResult br)
        {
            br = new BusinessResult();

            FiltreExercice filtreExercice = new FiltreExercice();
            filtreExercice.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

            // Exercise N is the one found for the end date. N+1 is the one found for the following
            // day, so an end date on the last day of an exercise selects the next exercise.
            BusinessResult<Exercice> resExerciceN = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, dateFinExercice);
            br.Merge(resExerciceN);
            // A failure returns null. The caller checks br before using the returned line.
            if (!br.IsSuccess)
            {
                return null;
            }

            BusinessResult<Exercice> resExerciceNPlus1 = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, dateFinExercice.AddDays(1));
            br.Merge(resExerciceNPlus1);
            if (!br.IsSuccess)
            {
                return null;
            }

            // Dates missing from the calculation are sent as new DateTime(1900, 1, 1), so the
            // native side always receives a date. Missing amounts become 0. The echeance counts
            // for N and N+1 are taken from the contract's schedule over each exercise. MtCCALoyer
            // adds two closing amounts, for example CA loyer 120 plus CA pre-loyer 30 gives 150.
            EditionContratInterop res = new EditionContratInterop()
            {
                IdContrat = contrat.Id,
                DtDerniereEch = calculContrat.DateFactureMaximum ?? new DateTime(1900, 1, 1),
                DtPremiereEch = calculContrat.DateFactureMinimum ?? new DateTime(1900, 1, 1),
                DtPremiereEchSuivantFinExoN = EditionContratRules.ObtenirDtPremiereEchSuivantUneDate(contrat, dateFinExercice) ?? new DateTime(1900, 1, 1),
                DtFinDernierePeriode = calculContrat.DateFinContrat ?? new DateTime(1900, 1, 1),
                DtPremiereEchPrevuePosterieureDtFinExo = calculContrat.EchSuivanteDateFacture ?? new DateTime(1900, 1, 1),

                NbEchExoN = EditionContratRules.ObtenirNombreEcheancesSurExercice(contrat.Echeancier, resExerciceN.Value),
                NbEchExoNPlus1 = EditionContratRules.ObtenirNombreEcheancesSurExercice(contrat.Echeancier, resExerciceNPlus1.Value),

                MtLoyerExoN = calculContrat.MontantLoyersExercice.GetValueOrDefault(),
                MtAssExoN = calculContrat.MontantAssurances.GetValueOrDefault(),
                MtPrestExoN = calculContrat.MontantPrestAnnexes.GetValueOrDefault(),
                MtTvaExoN = calculContrat.MontantTVA.GetValueOrDefault(),

                MtEchLoyerComptabiliseesN = EditionContratRules.ObtenirMontantEcheancesLoyerComptabiliseesSurN(contrat.Echeancier, resExerciceN.Value),
                MtEchAssComptabiliseesN = EditionContratRules.ObtenirMontantEcheancesAssurancesComptabiliseesSurN(contrat.Echeancier, resExerciceN.Value),
                MtEchPrestComptabiliseesN = EditionContratRules.ObtenirMontantEcheancesPrestationsComptabiliseesSurN(contrat.Echeancier, resExerciceN.Value),
                MtEchTvaComptabiliseesN = EditionContratRules.ObtenirMontantEcheancesTvaComptabiliseesSurN(contrat, resExerciceN.Value),
                MtEchAntLoyer = calculContrat.MontantLoyersAnterieurs.GetValueOrDefault(),
                MtEchAntAss = calculContrat.MontantAssurancesAnterieurs.GetValueOrDefault(),
                MtEchAntprest = calculContrat.MontantPrestationsAnnexesAnterieurs.GetValueOrDefault(),
                MtEchAntTva = calculContrat.MontantTVAAnterieurs.GetValueOrDefault(),

                MtTotalLoyer = calculContrat.MontantTotalLoyer.GetValueOrDefault(),
                MtTotalAss = calculContrat.MontantTotalAssurance.GetValueOrDefault(),
                MtTotalPrest = calculContrat.MontantTotalPrestationsAnnexes.GetValueOrDefault(),
                MtTotalTVA = calculContrat.MontantTotalTVA.GetValueOrDefault(),

                MtCCADebutExoLoyer = infoClotureContrat.MontantChgeCADebutLoyer.GetValueOrDefault(),
                MtCAPDebutExoLoyer = infoClotureContrat.MontantChgeAPDebutLoyer.GetValueOrDefault(),
                MtCCALoyer = infoClotureContrat.MontantChgeCALoyer.GetValueOrDefault() + infoClotureContrat.MontantChgeCAPreLoyer.GetValueOrDefault(),
                MtCAPLoyer = infoClotureContrat.MontantChgeAPLoyer.GetValueOrDefault(),
                MtTvaCAPLoyer = infoClotureContrat.MontantTVAChgeAPLoyer.GetValueOrDefault(),
                MtChgeNetteLoyer = infoClotureContrat.MontantChgeNetteLoyer.GetValueOrDefault(),
                MtChgeComptaLoyer = infoClotureContrat.MontantChgeComptableLoyer.GetValueOrDefault(),

                MtCCADebutExoAss = infoClotureContrat.MontantChgeCADebutAss.GetValueOrDefault(),
                MtCAPDebutExoAss = infoClotureContrat.MontantChgeAPDebutAss.GetValueOrDefault(),
                MtCCAAss = infoClotureContrat.MontantChgeCAAss.GetValueOrDefault(),
                MtCAPAss = infoClotureContrat.MontantChgeAPAss.GetValueOrDefault(),
                MtCAPTvaAss = infoClotureContrat.MontantTVAChgeAPAss.GetValueOrDefault(),
                MtChgeNetteAss = infoClotureContrat.MontantChgeNetteAss.GetValueOrDefault(),
                MtChgeComptaAss = infoClotureContrat.MontantChgeComptableAss.GetValueOrDefault(),

                MtCCADebutExoPrest = infoClotureContrat.MontantChgeCADebutPrest.GetValueOrDefault(),
                MtCAPDebutExoPrest = infoClotureContrat.MontantChgeAPDebutPrest.GetValueOrDefault(),
                MtCCAPrest = infoClotureContrat.MontantChgeCAPrest.GetValueOrDefault(),
                MtCAPPrest = infoClotureContrat.MontantChgeAPPrest.GetValueOrDefault(),
                MtTVACAPPrest = infoClotureContrat.MontantTVAChgeAPPrest.GetValueOrDefault(),
                MtChgeNettePrest = infoClotureContrat.MontantChgeNettePrest.GetValueOrDefault(),
                MtChgeComptaPrest = infoClotureContrat.MontantChgeComptablePrest.GetValueOrDefault(),

                MtRedevanceLoyerMoins1An = calculContrat.CumulLoyersMoins1An.GetValueOrDefault(),
                MtTvaRedevanceLoyerMoins1An = calculContrat.CumulTVALoyersMoins1An.GetValueOrDefault(),
                MtRedevanceAssMoins1An = calculContrat.CumulAssurancesMoins1An.GetValueOrDefault(),
                MtRedevancePrestMoins1An = calculContrat.CumulPrestationsAnnexesMoins1An.GetValueOrDefault(),
                MtTvaRedevancePrestMoins1An = calculContrat.CumulTVAPrestationsAnnexesMoins1An.GetValueOrDefault(),
                MtRedevanceLoyer1A5ans = calculContrat.CumulLoyers1A5Ans.GetValueOrDefault(),
                MtTvaRedevanceLoyer1A5Ans = calculContrat.CumulTVALoyers1A5Ans.GetValueOrDefault(),
                MtRedevanceAss1A5Ans = calculContrat.CumulAssurances1A5Ans.GetValueOrDefault(),
                MtRedevancePrest1A5Ans = calculContrat.CumulPrestationsAnnexes1A5Ans.GetValueOrDefault(),
                MtTvaRedevancePrest1A5Ans = calculContrat.CumulTVAPrestationsAnnexes1A5Ans.GetValueOrDefault(),
                MtRedevanceLoyerPlus5Ans = calculContrat.CumulLoyersPlus5Ans.GetValueOrDefault(),
                MtTvaRedevanceLoyerPlus5Ans = calculContrat.CumulTVALoyersPlus5Ans.GetValueOrDefault(),
                MtRedevanceAssPlus5Ans = calculContrat.CumulAssurancesPlus5Ans.GetValueOrDefault(),
                MtRedevancePrestPlus5Ans = calculContrat.CumulPrestationsAnnexesPlus5Ans.GetValueOrDefault(),
                MtTvaRedevancePrestPlus5Ans = calculContrat.CumulTVAPrestationsAnnexesPlus5Ans.GetValueOrDefault(),

                MtResteAPLoyerHT = calculContrat.CumulLoyersRestantAPayer.GetValueOrDefault(),
                MtTVAResteAPLoyerHT = calculContrat.MontantTVALoyersRestantAPayer.GetValueOrDefault(),
                MtResteAPAssHT = calculContrat.CumulAssurancesRestantAPayer.GetValueOrDefault(),
                MtResteAPPrestHT = calculContrat.CumulPrestationsAnnexesRestantAPayer.GetValueOrDefault(),
                MtTVAResteAPPrestHT = calculContrat.MontantTVAPrestationsAnnexesRestantAPayer.GetValueOrDefault()
            };

            return res;
        }

        /// <summary>
        /// Serializes the labels of eight enumerations in one entity. Each list carries labels
        /// only, with no numeric value, so an item is identified solely by its position in its
        /// list.
        /// </summary>
        private static string ObtenirLibellesEnumeresContrats()
        {
            return SoapFormater.Serialize(
                new EnumeresContratInteropEntity
                {
                    ModeAmortissement = ObtenirLibelleEnumere<Lanlavik.Compta.MoteurComptable.Immobilisation.EnumModeAmortImmo>(),
                    Periodicite = ObtenirLibelleEnumere<EnumPeriodiciteContrat>(),
                    Provenance = ObtenirLibelleEnumere<EnumProvenanceContrat>(),
                    StatutEcheance = ObtenirLibelleEnumere<EnumStatutEcheanceContrat>(),
                    TypeBien = ObtenirLibelleEnumere<EnumTypeBienContrat>(),
                    TypeContrat = ObtenirLibelleEnumere<EnumTypeContrat>(),
                    SourceEnergie = ObtenirLibelleEnumere<EnumSourceEnergieVehicule>(),
                    TypeCharge = ObtenirLibelleEnumere<EnumTypeChargeContrat>()
                }
            );
        }

        /// <summary>
        /// Wraps each label returned by EnumerationHelper in an item that has only Libelle set,
        /// keeping the helper's order. The struct constraint on its own does not restrict TEnum to
        /// enumerations.
        /// </summary>
        private static List<EnumeresItemInteropEntity> ObtenirLibelleEnumere<TEnum>() where TEnum : struct
        {
            List<EnumeresItemInteropEntity> res = new List<EnumeresItemInteropEntity>();

            EnumeresItemInteropEntity enumBd;
            foreach (string libEnumere in Lanlavik.EnumerationHelper.ObtenirLibellesEnumere<TEnum>())
            {
                enumBd = new EnumeresItemInteropEntity();
                enumBd.Libelle = libEnumere;
                res.Add(enumBd);
            }

            return res;
        }

        /// <summary>
        /// Appel du service pour obtenir la liste de compte contrat
        /// </summary>
        private string ObtenirListeCptContrat(string arguments, out BusinessResult br)
        {
            // br is not assigned before these throws, so missing or undeserializable arguments
            // leave the handler as exceptions.
            if (string.IsNullOrEmpty(arguments))
            {
                throw new ArgumentNullException("arguments");
            }

            ComptesContratInteropEntity criteres;
            SoapFormater.DeserializeString(arguments, out criteres);

            if (criteres == null)
            {
                throw new InvalidOperationException("ObtenirListeCptContrat : arguments = null");
            }

            List<CompteContrat> resListeCptContrat = new List<CompteContrat>();

            List<RadicalContrat> listeRadicalDossier;
            List<RadicalContratEtalon> listeRadicalEtalon;
            List<RadicalContratStandard> listeRadicalStandard;

            ContextDossierCourant contextDossierCourant = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            // Loads every contract account of the dossier with full detail. The same call also
            // returns the dossier, étalon and standard radical lists used later to find each
            // account's radical.
            List<CompteContrat> listeCompteContrat = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteContratService>.Instance.ChargerListeCompteContratCompletAvecRetourRadicaux(EnumCriteresEtendueCompteContrat.Complete,
                                                                                                                                                                        contextDossierCourant.DossierCourant.Id,
                                                                                                                                                                        ContratRules.ObtenirDomaineEtalonEmpruntContratId(contextDossierCourant.DossierCourant.ListeLienDossierEtalon),
                                                                                                                                                                        ContratRules.ObtenirEtalonEmpruntContratId(contextDossierCourant.DossierCourant.ListeLienDossierEtalon),
                                                                                                                                                                        contextDossierCourant.TypeDossier,
                                                                                                                                                                        (int)contextDossierCourant.TailleNumeroCompte,
                                                                                                                                                                        out listeRadicalDossier,
                                                                                                                                                                        out listeRadicalEtalon,
                                                                                                                                                                        out listeRadicalStandard,
                                                                                                                                                                        out br);

            // A violation returns null rather than an empty string. A null account list without
            // any violation returns an empty string.
            if (BusinessResultHelperCompta.HasViolations(br))
                return null;
            if (listeCompteContrat == null)
                return string.Empty;

            // ModeSelection 0 means a range: Comptes[0] and Comptes[1] give inclusive bounds,
            // compared with the current culture ignoring case. At least two entries are therefore
            // required. For example, bounds "6120" and "6139" keep "6125" and drop "614", which
            // sorts after "6139" as text.
            if (criteres.ModeSelection == 0)
            {
                if (listeCompteContrat != null)
                {
                    string cpt1 = criteres.Comptes[0].Cpt;
                    string cpt2 = criteres.Comptes[1].Cpt;
                    foreach (CompteContrat cptContrat in listeCompteContrat)
                    {
                        if (!(string.Compare(cptContrat.CaracteristiqueCompteContrat.Compte, cpt1, StringComparison.CurrentCultureIgnoreCase) < 0 ||
                            string.Compare(cptContrat.CaracteristiqueCompteContrat.Compte, cpt2, StringComparison.CurrentCultureIgnoreCase) > 0))
                            resListeCptContrat.Add(cptContrat);
                    }
                }
            }
            else
            {
                // Any other mode picks the accounts by id, following the order of the incoming
                // list.
                foreach (CompteContratInteropEntity compte in criteres.Comptes)
                {
                    resListeCptContrat.Add(listeCompteContrat.Find(c => c.Id == compte.Id));
                }
            }

            // The criteria object is reused as the response, so its incoming accounts are cleared
            // before the converted accounts are added.
            criteres.Comptes.Clear();

            Dictionary<String, Guid> dicoRadicauxDossier = null;
            if (listeRadicalDossier != null)
            {
                // Each dictionary maps radical text to id. A radical repeated within one list
                // makes ToDictionary throw ArgumentException. A null list leaves its dictionary
                // null.
                dicoRadicauxDossier = listeRadicalDossier.ToDictionary(r => r.CaracteristiqueRadicalContrat.Radical,
                                                                        r => r.Id);
            }
            Dictionary<String, Guid> dicoRadicauxEtalon = null;
            if (listeRadicalEtalon != null)
            {
                dicoRadicauxEtalon = listeRadicalEtalon.ToDictionary(r => r.CaracteristiqueRadicalContratEtalon.Radical,
                                                                        r => r.Id);
            }
            Dictionary<string, Guid> dicoRadicauxStandard = null;
            if (listeRadicalStandard != null)
            {
                dicoRadicauxStandard = listeRadicalStandard.ToDictionary(r => r.Radical,
                                                                        r => r.Id);
            }

            // Conversion stops at the first account that yields a violation, and the handler then
            // answers null.
            foreach (CompteContrat compteContrat in resListeCptContrat)
            {
                CompteContratInteropEntity compte = ObtenirCompteContratInterop(compteContrat,
                                                                                dicoRadicauxDossier,
                                                                                dicoRadicauxEtalon,
                                                                                dicoRadicauxStandard,
                                                                                listeRadicalDossier,
                                                                                listeRadicalEtalon,
                                                                                listeRadicalStandard,
                                                                                Context,
                                                                                out br);
                if (BusinessResultHelperCompta.HasViolations(br)) return null;
                criteres.Comptes.Add(compte);
            }

            return SoapFormater.Serialize(criteres);
        }

        /// <summary>
        /// Converti un compte contrat au format interopérable
        /// </summary>
        private static CompteContratInteropEntity ObtenirCompteContratInterop(CompteContrat compteContrat,
                                                                              Dictionary<String, Guid> dicoRadicauxDossier,
                                                                              Dictionary<String, Guid> dicoRadicauxEtalon,
                                                                              Dictionary<string, Guid> dicoRadicauxStandard,
                                                                              List<RadicalContrat> listeRadicalDossier,
                                                                              List<RadicalContratEtalon> listeRadicalEtalon,
                                                                              List<RadicalContratStandard> listeRadicalStandard,
                                                                              IObjectProvider contexte,
                                                                              out BusinessResult br)
        {
            // Copies the account number, its label and the contract's accounting accounts, then
            // fills the TVA codes, the repartition flag and the nearest radical. It returns null
            // when a TVA load or the radical search reports a violation.
            br = new BusinessResult();
            CompteContratInteropEntity res = new CompteContratInteropEntity()
            {
                Id = compteContrat.Id,
                Cpt = compteContrat.CaracteristiqueCompteContrat.Compte,
                Libelle = compteContrat.CaracteristiqueCompteContrat.Libelle,
                CptComptaGeneContrat = compteContrat.CompteContratComptable,
                CptChgeAPLoyer = compteContrat.CompteChgeAPLoyer,
                CptChgeCALoyer = compteContrat.CompteChgeCALoyer,
                CptChgeAPAss = compteContrat.CompteChgeAPAssurance,
                CptChgeCAAss = compteContrat.CompteChgeCAAssurance,
                CptChgeAss = compteContrat.CompteChgeAssurance,
                CptChgeAPPrest = compteContrat.CompteChgeAPPrestationAnnexe,
                CptChgeCAPrest = compteContrat.CompteChgeCAPrestationAnnexe,
                CptChgePrest = compteContrat.CompteChgePrestationAnnexe,
                CptFr = compteContrat.CompteFournisseur
            };

            // NRepart is 1 when at least one analytic entry has affectation lines, and 0
            // otherwise, including when there are no analytic entries at all.
            if (!compteContrat.AnalytiqueCompteContrat.IsNullOrEmpty() && compteContrat.AnalytiqueCompteContrat.Where(a => !a.ListeLigneAffectationAnalytique.IsNullOrEmpty()).Any())
                res.NRepart = 1;
            else
                res.NRepart = 0;

            if (compteContrat.CaracteristiqueCompteContrat != null)
            {
                TVADataProvider tvaDataProvider = contexte.InstanceFor<TVADataProvider>(TVADataProvider.Description);
                // Each TVA id present is resolved to its code. A TVA that is not found leaves the
                // code unset without adding an error.
                if (compteContrat.CaracteristiqueCompteContrat.IdTva.HasValue)
                {
                    BusinessResult<TVA> resTva = tvaDataProvider.ChargerTVA(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, compteContrat.CaracteristiqueCompteContrat.IdTva.Value);
                    br.Merge(resTva);
                    if (br.IsSuccess && resTva.Value != null)
                    {
                        res.CodeTVA = resTva.Value.Code;
                    }
                }

                if (compteContrat.CaracteristiqueCompteContrat.IdTvaARegulariser.HasValue)
                {
                    BusinessResult<TVA> resTvaRegul = tvaDataProvider.ChargerTVA(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, compteContrat.CaracteristiqueCompteContrat.IdTvaARegulariser.Value);
                    br.Merge(resTvaRegul);
                    if (br.IsSuccess && resTvaRegul.Value != null)
                    {
                        res.CodeTVAaRegulariser = resTvaRegul.Value.Code;
                    }
                }

                // Missing values become false or 0 through GetValueOrDefault before the
                // enum-to-int casts.
                res.TVANonRecuperable = compteContrat.CaracteristiqueCompteContrat.TvaNonRecuperable.GetValueOrDefault();
                res.TypeBien = (int)compteContrat.CaracteristiqueCompteContrat.TypeBien.GetValueOrDefault();
                res.TypeContrat = (int)compteContrat.CaracteristiqueCompteContrat.TypeContrat.GetValueOrDefault();
            }

            // Stops before the radical search if either TVA load recorded a violation.
            if (BusinessResultHelperCompta.HasViolations(br)) return null;

            EnumRadicalOrigine originRadical;
            // Searches the three dictionaries for the radical nearest to the account number, using
            // the dossier's account number length, and reports which list it came from. br is
            // replaced by the search's own result at this point.
            KeyValuePair<String, Guid>? infoRadical = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(res.Cpt, (int)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                                                                               dicoRadicauxDossier,
                                                                                               dicoRadicauxEtalon,
                                                                                               dicoRadicauxStandard,
                                                                                               out originRadical,
                                                                                               out br);

            if (BusinessResultHelperCompta.HasViolations(br)) return null;

            // The origin selects which list holds the full radical, which is looked up by id. For
            // a dossier radical, Radical takes CompteContratComptable. For étalon and standard
            // radicals, Radical takes their radical text.
            switch (originRadical)
            {
                case EnumRadicalOrigine.DOSSIER:
                    {
                        RadicalContrat radicalChoisit = listeRadicalDossier.Find(c => c.Id == infoRadical.Value.Value);
                        res.Radical = radicalChoisit.CompteContratComptable;
                        res.LibelleRadical = radicalChoisit.CaracteristiqueRadicalContrat.Libelle;
                    }
                    break;

                case EnumRadicalOrigine.ETALON:
                    {
                        RadicalContratEtalon radicalChoisit = listeRadicalEtalon.Find(c => c.Id == infoRadical.Value.Value);
                        res.Radical = radicalChoisit.CaracteristiqueRadicalContratEtalon.Radical;
                        res.LibelleRadical = radicalChoisit.CaracteristiqueRadicalContratEtalon.Libelle;
                    }
                    break;

                case EnumRadicalOrigine.STANDARD:
                    {
                        RadicalContratStandard radicalChoisit = listeRadicalStandard.Find(c => c.Id == infoRadical.Value.Value);
                        res.Radical = radicalChoisit.Radical;
                        res.LibelleRadical = radicalChoisit.Libelle;
                    }
                    break;

                default:
                    // Any origin other than the three handled above throws
                    // InvalidOperationException.
                    throw new InvalidOperationException("ObtenirCompteContratInterop : EnumRadicalOrigine");
            }

            return res;
        }

        #endregion
    }
}
