/*
 * Receives named commands from a native caller through CallFromNativeWorld and dispatches each
 * one, matched on the command name without regard to case, to a handler. Each handler reads
 * e.Arguments, which holds either a SOAP-serialized object or a plain integer exercise code, and
 * writes back a BusinessResult and, for some commands, a SOAP-serialized e.Result. Handlers load
 * exercises and periods through data providers resolved from a lazily created ObjectContext, then
 * call exercise, period and entry services to read, create, sign off, update or delete exercises.
 * Most handlers merge each step into one running BusinessResult and run the next step only while
 * it is still successful, so the first failure stops the chain and is what the caller sees.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.Liste;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
    /// <summary>
    /// Objet métier de la machine VBS des lancements d'opétion des exercices depuis le I-scroll et l'explorateur.
    /// </summary>
    public class ExercicesInteropServiceReceiver :
        CONativeObjectBase
    {
        #region Constants
        /// <summary>
        /// These values are what the native caller sends in e.Command. They are compared ignoring
        /// case, so changing one breaks that command for the caller even when the constant name
        /// stays the same.
        /// </summary>
        private const string commandObtenirExercice = "ObtenirExercice";
        private const string commandObtenirPeriodeIdHorsSituation = "ObtenirPeriodeIdHorsSituation";
        private const string commandCreerExerciceAnterieurClosArchive = "CreerExerciceAntClosArch";
        private const string _commandeViserPeriode = "ViserPeriode";
        private const string commandCreerExerciceParDemandeTravaux = "CreerExerciceParDemandeTravaux";
        private const string commandeSupprimerExercice = "SupprimerExercice";
        private const string commandeModifierImmoClosExercice = "ModifierImmoClosExercice";
        private const string commandeRecupererNbEcriEtMvtPourExo = "RecupererNbEcriEtMvtPourExo";
        private const string commandeVerifierEgaliteDatesExercicesRsvg = "VerifierEgaliteDatesExercicesRsvg";
        #endregion

        #region Membres privés
        /// <summary>Le contexte de l'objet</summary>
        private ObjectContext _context;
        #endregion

        #region Propriétés
        /// <summary>
        /// Retourne une instance du provider de données de l'entité <see cref="Exercice"/>
        /// </summary>
        private ExerciceDataProvider ExerciceDataProvider
        {
            // The provider is requested from Context on every access rather than kept in a field;
            // both providers share the one context.
            get { return this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Retourne une instance du provider de données de l'entité <see cref="Periode"/>
        /// </summary>
        private PeriodeDataProvider PeriodeDataProvider
        {
            get { return this.Context.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
        }
        /// <summary>
        /// Created on first access with a null argument and then reused for the receiver's
        /// lifetime. CreerExerciceN1 passes the _context field directly, relying on its earlier
        /// ExerciceDataProvider access having already created it.
        /// </summary>
        private ObjectContext Context
        {
            get
            {
                if (this._context == null)
                {
                    this._context = new ObjectContext(null);
                }
                return this._context;
            }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur de <see cref="ExercicesInteropServiceReceiver"/>
        /// </summary>
        public ExercicesInteropServiceReceiver()
        {
        }
        #endregion

        #region Méthodes protégées
        /// <summary>
        /// Méthode permettant de traiter les évènements
        /// </summary>
        /// <param name="sender">L'expéditeur généré par le gestionnaire d'évènement</param>
        /// <param name="e">Les données de l'évènement.</param>
        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            // Fills in the N+1 exercise details for the caller. The arguments are deserialized
            // into the same object that is returned. When deserialization yields null, neither
            // e.Result nor e.BusinessResult is set.
            if (string.Equals(e.Command, commandObtenirExercice, StringComparison.OrdinalIgnoreCase))
            {
                var businessResult = new BusinessResult();
                ExerciceInteropCreationExercice exercice;
                SoapFormater.DeserializeString(e.Arguments, out exercice);
                if (exercice != null)
                {

                    // The lookup uses the dossier and the N+1 code that the caller sent. On
                    // success, result.Value is read without a null check.
                    var result = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParCodeExcept(exercice.DossierId, exercice.CodeExerciceN1);
                    businessResult.Merge(result);

                    if (businessResult.IsSuccess)
                    {
                        exercice.CodeAlphaExerciceN1 = result.Value.CodeAlpha;
                        exercice.DateDebutExerciceN1 = result.Value.DtDeb;
                        exercice.DateFinExerciceN1 = result.Value.DtFin;
                        // The whole input object is serialized back, so every field the caller
                        // sent is echoed together with the three fields filled here.
                        e.Result = SoapFormater.Serialize(exercice);
                    }
                    e.BusinessResult = businessResult;
                }

            }
            else if (string.Equals(e.Command, commandObtenirPeriodeIdHorsSituation, StringComparison.OrdinalIgnoreCase))
            {
                // The whole event args object is passed because this handler may set both
                // e.BusinessResult and e.Result.
                this.ObtenirPeriodeIdHorsSituation(e);
            }
            else if (string.Equals(e.Command, commandCreerExerciceAnterieurClosArchive, StringComparison.OrdinalIgnoreCase))
            {
                ExerciceInterop exercice = null;
                SoapFormater.DeserializeString(e.Arguments, out exercice);
                e.BusinessResult = CreerExerciceAnterieurClosArchive(exercice);
            }
            else if (e.Command.Equals(_commandeViserPeriode, StringComparison.OrdinalIgnoreCase))
            {
                // The arguments are the exercise code as a plain integer string; no e.Result is
                // produced.
                BusinessResult businessResult = this.ViserPeriode(e.Arguments);
                e.BusinessResult = businessResult;
            }
            else if (e.Command.Equals(commandCreerExerciceParDemandeTravaux, StringComparison.OrdinalIgnoreCase))
            {
                ExerciceInteropCreationExercice exercice;
                SoapFormater.DeserializeString(e.Arguments, out exercice);
                e.BusinessResult = CreerExerciceN1(exercice);
            }
            else if (e.Command.Equals(commandeSupprimerExercice, StringComparison.OrdinalIgnoreCase))
            {
                e.BusinessResult = this.SupprimerExercice(e);
            }
            else if (e.Command.Equals(commandeModifierImmoClosExercice, StringComparison.OrdinalIgnoreCase))
            {
                var businessResult = this.IndiquerImmoClosExercice(e.Arguments);
                e.BusinessResult = businessResult;
            }
            else if (e.Command.Equals(commandeRecupererNbEcriEtMvtPourExo, StringComparison.OrdinalIgnoreCase))
            {
                // e.Result is set only when both counts were obtained; otherwise the caller gets
                // only the BusinessResult.
                var businessResult = this.ObtenirNbEcriEtMvtExercice(e.Arguments);
                e.BusinessResult = businessResult;
                if (businessResult.Value != null)
                {
                    e.Result = SoapFormater.Serialize(businessResult.Value);
                }
            }
            else if (e.Command.Equals(commandeVerifierEgaliteDatesExercicesRsvg, StringComparison.OrdinalIgnoreCase))
            {
                // A blank argument returns a new, empty BusinessResult without any comparison.
                if (string.IsNullOrWhiteSpace(e.Arguments))
                {
                    e.BusinessResult = new BusinessResult();
                    return;
                }
                // The argument holds two exercise values separated by ';'. For example, "x;y"
                // gives two parts and is compared. "x" or "x;y;z" gives one or three parts, so
                // e.BusinessResult is left unset.
                string[] exercices = e.Arguments.Split(new char[] { ';' });
                if (exercices.Length == 2)
                {
                    e.BusinessResult = ComparateurDatesExercicesHelper.ComparerDatesPourRSvg(exercices[0], exercices[1]);
                }
            }
        }

        /// <summary>
        /// Parses the argument as an exercise code and loads that exercise in the default UI
        /// context's dossier. It then asks the entry service for counts by the exercise's Id. The
        /// first element of the returned list becomes NombreEcri and the second becomes NombreMvt.
        /// Value stays null unless every step succeeds and the list has elements.
        /// </summary>
        private BusinessResult<ExerciceInteropNbEcriEtMvt> ObtenirNbEcriEtMvtExercice(string arguments)
        {
            BusinessResult<ExerciceInteropNbEcriEtMvt> result = new BusinessResult<ExerciceInteropNbEcriEtMvt>();
            int exerciceId;
            // A null, empty or non-numeric argument returns an empty result with a null Value, so
            // the dispatcher sets no e.Result.
            if (!string.IsNullOrEmpty(arguments) && int.TryParse(arguments, out exerciceId))
            {
                var resultChargerExercice = this.ExerciceDataProvider.ChargerExerciceParCode(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exerciceId);
                result.Merge(resultChargerExercice);
                if (resultChargerExercice.IsSuccess &&
                    resultChargerExercice.Value != null)
                {
                    var resultNbEcriEtMvt = ServiceProviderHelper<IEcritureService>.Instance.DonnerNombreEcritureEtMouvementExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, resultChargerExercice.Value.Id);
                    result.Merge(resultNbEcriEtMvt);
                    if (resultNbEcriEtMvt.IsSuccess &&
                        resultNbEcriEtMvt.Value.HasElement())
                    {
                        result.Value = new ExerciceInteropNbEcriEtMvt();
                        result.Value.NombreEcri = resultNbEcriEtMvt.Value[0];
                        result.Value.NombreMvt = resultNbEcriEtMvt.Value[1];

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de modifier l'immobilisation close de l'exercice
        /// <param name="arguments">Le parametre modifier immobilisations close de l'exercice sous la forme code Exercice</param>
        /// </summary>
        public BusinessResult IndiquerImmoClosExercice(string arguments)
        {
            // Uses the current dossier, and a null dossier returns an empty result.
            // Convert.ToInt32 throws on a non-numeric argument instead of returning a failed
            // result.
            BusinessResult result = new BusinessResult();
            if (!StringHelper.IsNullOrEmpty(arguments))
            {
                string args = arguments;
                if (!StringHelper.IsNullOrEmpty(args))
                {
                    Dossier dossier = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
                    {
                        if (dossier != null)
                        {
                            var busResult = this.ExerciceDataProvider.ChargerExerciceParCode(dossier.Id, Convert.ToInt32(args, CultureInfo.CurrentCulture));

                            result.Merge(busResult);

                            // An exercise code that is not found gives a null Value and leaves the
                            // result as merged from the load, so nothing is updated.
                            if (result.IsSuccess && busResult.Value != null)
                            {
                                // The state written is always Clos; this handler cannot set any
                                // other fixed-asset state.
                                result.Merge(ServiceProviderHelper<IExerciceService>.Instance.MettreAJourEtatExerciceImmos(dossier.Id, busResult.Value.Id, Enumerations.EtatExercice.Clos));
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de viser une période
        /// <param name="arguments">Le parametre viser une période sous la forme code Exercice</param>
        /// </summary>
        public BusinessResult ViserPeriode(string arguments)
        {
            // Loads the exercise by code in the current dossier, then the period of that exercise
            // that lies outside any situation. It signs that period off with the current
            // collaborator's code and saves the visa together with the period's existing comment.
            BusinessResult result = new BusinessResult();
            if (!StringHelper.IsNullOrEmpty(arguments))
            {
                string args = arguments;
                if (!StringHelper.IsNullOrEmpty(args))
                {
                    Dossier dossier = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
                    {
                        if (dossier != null)
                        {
                            var busResultExercice = ExerciceDataProvider.ChargerExerciceParCode(dossier.Id, Convert.ToInt32(args, CultureInfo.CurrentCulture));
                            result.Merge(busResultExercice);
                            if (result.IsSuccess && busResultExercice.Value != null)
                            {
                                var busResultPeriode = this.PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(dossier.Id, busResultExercice.Value.Id);
                                result.Merge(busResultPeriode);
                                if (result.IsSuccess
                                    && busResultPeriode.Value != null
                                    && !PeriodeRules.EstPeriodeVise(busResultPeriode.Value))
                                {
                                    if (busResultPeriode.Value.PerioVisa == null)
                                    {
                                        // When the period has no visa record yet, one is created
                                        // and tied to this dossier and period before the rules
                                        // decide what to save.
                                        busResultPeriode.Value.PerioVisa = new PerioVisa() { DossierId = dossier.Id, PeriodeId = busResultPeriode.Value.Id };
                                    }
                                    var perioVisa = PeriodeRules.VisaAEnregistrer(busResultPeriode.Value.PerioVisa,
                                                                                  true,
                                                                                  UIContextBase<EntreeComptaUIContext>.GetContext(Context).CodeCollaborateur);
                                    // The rules may return null, in which case nothing is saved
                                    // and the result stays successful.
                                    if (perioVisa != null)
                                    {
                                        result.Merge(ServiceProviderHelper<IPeriodeService>.Instance.EnregistrerVisaEtCommentairePeriode(perioVisa, busResultPeriode.Value.Commentaire));
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Looks the exercise code up under the default UI context's IdEntreprise, which is not the
        /// DossierId that the other handlers use. It creates the archived closed exercise only when
        /// no exercise with that code exists. An existing code produces no creation and no error.
        /// </summary>
        private static BusinessResult CreerExerciceAnterieurClosArchive(ExerciceInterop exercice)
        {
            BusinessResult result = new BusinessResult();
            var resultEx = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParCode(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, exercice.CodeExercice);
            result.Merge(resultEx);
            Guid? exerciceId = null;
            if (resultEx.IsSuccess &&
                resultEx.Value != null)
            {
                exerciceId = resultEx.Value.Id;
            }
            // A failed lookup also prevents creation, because result already holds its violations.
            if (result.IsSuccess &&
                GuidHelper.IsNullOrEmpty(exerciceId))
            {
                var busResult = ServiceProviderHelper<IExerciceService>.Instance.CreerExerciceAnterieurClosArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise,
                                                                                                                exercice.DateDebut,
                                                                                                                exercice.DateFin,
                                                                                                                exercice.CodeAlpha,
                                                                                                                exercice.CodeExercice);
                result.Merge(busResult);
            }

            return result;
        }

        /// <summary>
        /// Deserializes a dossier and a search date, then loads the period outside situation that
        /// contains that date. Violations go to e.BusinessResult and a found period's Id goes to
        /// e.Result as a GuidInterop. Both may be set, or neither when the load succeeds without
        /// finding a period. A blank argument sets nothing.
        /// </summary>
        private void ObtenirPeriodeIdHorsSituation(Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Arguments))
            {
                RecherchePeriodeInterop recherchePeriodeInterop;
                SoapFormater.DeserializeString(e.Arguments, out recherchePeriodeInterop);

                var busResult = this.Context.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeExerciceHorsSituationParDate(
                    recherchePeriodeInterop.DossierId, recherchePeriodeInterop.DtRecherche);

                // Without violations, e.BusinessResult is not assigned here at all.
                if (busResult.HasViolations())
                {
                    var businesResult = new BusinessResult();
                    businesResult.Merge(busResult);
                    e.BusinessResult = businesResult;
                }

                if (busResult.Value != null)
                {
                    var result = new GuidInterop();
                    result.Valeur = busResult.Value.Id;
                    e.Result = SoapFormater.Serialize(result);
                }
            }
        }

        /// <summary>
        /// Permet de créer un exercice N1 par rapport à l'exercice N
        /// </summary>
        /// <param name="exerciceInterop">les paramètres nécessaire pour créer l'exercice</param>
        /// <returns>Le résultat d'opération</returns>
        private BusinessResult CreerExerciceN1(ExerciceInteropCreationExercice exerciceInterop)
        {
            // Creates exercise N+1 from exercise N in four guarded steps. It checks that a new
            // exercise is allowed, loads N by its code, computes N+1 from the end date of N, and
            // creates N+1 carrying over every report value type. Any failure stops the remaining
            // steps.
            BusinessResult businessResult = new BusinessResult();

            //Verifier si il est possible de créer de nouveau exercice ?
            var exeBusResult = ExerciceDataProvider.ChargerListeExercice(exerciceInterop.DossierId);
            businessResult.Merge(exeBusResult);

            if (businessResult.IsSuccess &&
                exeBusResult.Value != null)
            {
                // The rule receives the full exercise list. A successful load that returns a null
                // list skips this check.
                businessResult.Merge(ExerciceRules.EstNouvelExercicePossible(exeBusResult.Value));
            }
            if (businessResult.IsSuccess)
            {
                //Charger l'exercice N, pour que on crée a partir de l'exercice N l'exercice N+1
                BusinessResult<Exercice> exoBusResult = ExerciceDataProvider.ChargerExerciceParCode(exerciceInterop.DossierId, exerciceInterop.CodeExerciceN);
                businessResult.Merge(exoBusResult);
                if (businessResult.IsSuccess && exoBusResult.Value != null)
                {
                    //Déterminer la date de l'exercice N+1
                    var resultExerciceSuivant = ExerciceServiceManager.DonnerExerciceSuivantGI(exerciceInterop.DossierId, exoBusResult.Value.DtFin);
                    businessResult.Merge(resultExerciceSuivant);
                    if (businessResult.IsSuccess)
                    {
                        //Initialiser l'exercice N+1 a partir de l'exerocice N
                        var newExercice = ExerciceRules.InitialiserExerciceN1(exerciceInterop.DossierId, exoBusResult.Value, resultExerciceSuivant.Value);
                        //Appel au service pour créer l'exercice N+1
                        BusinessResult<Exercice> creationExerciceBusResult = ExerciceServiceManager.CreerExercice(exerciceInterop.DossierId, exoBusResult.Value, newExercice, ExerciceRules.DonnerTousTypeReportValeur());
                        businessResult.Merge(creationExerciceBusResult);
                        if (businessResult.IsSuccess)
                        {
                            
                            // The created exercise is passed to ModifierExerciceParDefaut. The
                            // provider cache is cleared afterwards even when that call fails,
                            // because the merge result is not checked first.
                            businessResult.Merge(ExerciceServiceManager.ModifierExerciceParDefaut(this._context, exerciceInterop.DossierId, creationExerciceBusResult.Value, true));
                            ExerciceDataProvider.InvaliderCache();

                        }
                    }
                }
            }

            return businessResult;
        }
        /// <summary>
        /// Supprimer un exercice.
        /// </summary>
        /// <param name="e">Les arguments de transmission</param>
        /// <returns>Résultat de l'opération.</returns>
        private BusinessResult SupprimerExercice(Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            // Deletes the last active exercise, identified by its integer code in the current
            // dossier, under a deletion report that is opened before the deletion and closed after
            // it.
            var businessResult = new BusinessResult();
            int exerciceCode = 0;

            if (!string.IsNullOrEmpty(e.Arguments) && int.TryParse(e.Arguments, out exerciceCode))
            {
                Dossier dossier = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
                // A code of 0, a code that cannot be parsed, or a null dossier returns an empty
                // result without deleting anything.
                if (dossier != null && exerciceCode != 0)
                {
                    var exerciceBusResult = ExerciceDataProvider.ChargerExerciceParCode(dossier.Id, exerciceCode);
                    businessResult.Merge(exerciceBusResult);

                    if (businessResult.IsSuccess && exerciceBusResult.Value != null)
                    {
                        var gestionnaire = new GestionnaireRapportSuppressionDernierExerciceActif();

                        // Lancement du moniteur de suppresion.
                        var rapportResult = gestionnaire.InitialiserRapport(exerciceBusResult.Value);
                        businessResult.Merge(rapportResult);

                        if (businessResult.IsSuccess)
                        {
                            try
                            {
                                businessResult.Merge(ExerciceServiceManager.SupprimerDernierExerciceActif(exerciceBusResult.Value, rapportResult.Value));
                            }
                            finally
                            {
                                // The finally block ensures the report is closed even when the
                                // deletion throws. In that case it receives the result merged so
                                // far, without the deletion's outcome.
                                gestionnaire.FinaliserRapport(businessResult);
                            }
                        }
                    }
                }
            }
            // The returned result combines the load, the report initialization and the deletion,
            // in that order.
            return businessResult;
        }
        #endregion
    }
}
