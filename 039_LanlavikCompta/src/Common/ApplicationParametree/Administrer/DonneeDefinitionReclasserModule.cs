/*
 * Lists the data definitions tied to one business class or one nuple and lets the user reassign
 * them, either all to a single class or nuple chosen on the module, or row by row in the grid.
 * Initialiser builds a definition filter from its parameter, fills the nuple and class lists later
 * handed to the lookup pickers, and calls ChargerListeDonnee, which loads the grid rows and keeps
 * the full definitions in _listeDonneeDefinition. Saving raises Manager_SaveExecuted, which runs
 * the coherence checks matching TypeReclassement. Those checks look each grid row up in
 * _listeDonneeDefinition, so they rely on Initialiser having loaded the list first. When the
 * checks pass, the class links, nuple links and unclassified ids go to the caller's ActionRetour,
 * and a parameter-change notification is sent.
 */
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary> Réclassement de données définitions</summary>
    public class DonneeDefinitionReclasserModule : UIListModule<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView>
    {
        /// <summary>
        /// Kept from Initialiser so the save handler can reach ActionRetour; stays null until
        /// Initialiser has run.
        /// </summary>
        private ParamDonneeDefinitionReclasserForm _parametres;
        /// <summary>
        /// Nuple ids given to every nuple lookup as its filter: the nuples valued for the active
        /// perimeter, plus NupleSupprimeeId when Initialiser takes the nuple path.
        /// </summary>
        private List<Guid> _listeNupleFiltre;
        /// <summary>
        /// Same list object as the filter's ListeClasseMetierId, set only on the class path of
        /// Initialiser; null otherwise, and the class lookups then receive null.
        /// </summary>
        private List<Guid> _listeClasseMetierFiltre;
        /// <summary>
        /// Full definitions behind the grid rows; the coherence checks fetch each row's CodeMetier,
        /// formulas and flags from here by Id.
        /// </summary>
        private List<DonneeDefinition> _listeDonneeDefinition;

        #region Déclaration des propriétés (EventHandler si nécessaire)

        #region Définition des ViewProperties
        /// <summary>
        /// Déclare une propriété de vue, nommée comme la propriété que l'expression désigne.
        /// </summary>
        /// <typeparam name="TView">Type de la vue.</typeparam>
        /// <typeparam name="TValue">Type de la valeur de la propriété.</typeparam>
        /// <param name="propriete">Expression désignant la propriété (x => x.Propriete).</param>
        /// <returns>La description de la propriété.</returns>
        private static ViewValueProperty<TView, TValue> RegisterViewProperty<TView, TValue>(System.Linq.Expressions.Expression<Func<TView, TValue>> propriete)
            where TView : Lanlavik.Windows.Data.Internal.ViewBase<ListOfEntities<UIDonneeDefinitionReclassement>>
        {
            // The cast requires the lambda body to be a plain member access, so the property is
            // named after that member; x => x.TypeReclassement gives "TypeReclassement", while any
            // other expression form throws InvalidCastException.
            return new ViewValueProperty<TView, TValue>(((System.Linq.Expressions.MemberExpression)propriete.Body).Member.Name);
        }

        /// <summary>
        /// Déclare une propriété de vue avec ses options, nommée comme la propriété que l'expression désigne.
        /// </summary>
        /// <typeparam name="TView">Type de la vue.</typeparam>
        /// <typeparam name="TValue">Type de la valeur de la propriété.</typeparam>
        /// <param name="propriete">Expression désignant la propriété (x => x.Propriete).</param>
        /// <param name="options">Options de la propriété dans la vue.</param>
        /// <returns>La description de la propriété.</returns>
        private static ViewValueProperty<TView, TValue> RegisterViewProperty<TView, TValue>(System.Linq.Expressions.Expression<Func<TView, TValue>> propriete, ViewPropertyOptions options)
            where TView : Lanlavik.Windows.Data.Internal.ViewBase<ListOfEntities<UIDonneeDefinitionReclassement>>
        {
            return new ViewValueProperty<TView, TValue>(((System.Linq.Expressions.MemberExpression)propriete.Body).Member.Name, options);
        }

        /// <summary>
        /// Static initializers run in textual order, but each one only calls a static method, so
        /// the order of these declarations does not matter.
        /// </summary>
        public static readonly ViewValueProperty<DonneeDefinitionReclasserModule, EnumTypeReclassement> TypeReclassementProperty
            = RegisterViewProperty<DonneeDefinitionReclasserModule, EnumTypeReclassement>
                (x => x.TypeReclassement, ViewPropertyOptions.None);

        public static readonly ViewValueProperty<DonneeDefinitionReclasserModule, Guid?> ClasseMetierIdProperty =
            RegisterViewProperty<DonneeDefinitionReclasserModule, Guid?>(x => x.ClasseMetierId);

        public static readonly ViewValueProperty<DonneeDefinitionReclasserModule, Guid?> NupleIdProperty =
            RegisterViewProperty<DonneeDefinitionReclasserModule, Guid?>(x => x.NupleId);

        public static readonly ViewValueProperty<DonneeDefinitionReclasserModule, string> LibelleClasseListeProperty =
            RegisterViewProperty<DonneeDefinitionReclasserModule, string>(x => x.LibelleClasseListe);

        #endregion

        /// <summary>Type de réclassement</summary>
        public EnumTypeReclassement TypeReclassement
        {
            get => GetValue(TypeReclassementProperty);
            set => SetValue(TypeReclassementProperty, value);
        }

        /// <summary>Classe métier ou libellé de la classe métier des données</summary>
        public Guid? ClasseMetierId
        {
            get => GetValue(ClasseMetierIdProperty);
            set => SetValue(ClasseMetierIdProperty, value);
        }

        /// <summary>Nuplée ou libellé du nuplée des données</summary>
        public Guid? NupleId
        {
            get => GetValue(NupleIdProperty);
            set => SetValue(NupleIdProperty, value);
        }

        /// <summary>Données provenant de la liste des données</summary>
        public string LibelleClasseListe
        {
            get => GetValue(LibelleClasseListeProperty);
            set => SetValue(LibelleClasseListeProperty, value);
        }
        #endregion

        public DonneeDefinitionReclasserModule()
        {
            // The pickers are wired both on the grid columns (view properties) and on the
            // module-level fields. Their handlers read the filter fields when a lookup opens, not
            // now, so the lists that Initialiser builds after construction are still seen.
            ClasseMetierLookupModule.LookupEvents[UIDonneeDefinitionReclassementView.ClasseMetierIdProperty].Initialize += ClasseMetierDonneeDefinitionLookupModule_Initialize;
            // The grid column and the module field share one nuple handler, so both offer the same
            // perimeter and nuple filter.
            NupleLookupModule.LookupEvents[UIDonneeDefinitionReclassementView.NupleIdProperty].Initialize += NupleLookupModule_Initialize;
            NupleLookupModule.LookupEvents[NupleIdProperty].Initialize += NupleLookupModule_Initialize;
            ClasseMetierLookupModule.LookupEvents[ClasseMetierIdProperty].Initialize += ClasseMetierLookupModule_Initialize;

            // All reclassification work happens when the manager saves; there is no other path
            // that hands results back to the caller.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// When true, Initialiser accepts a null parameter and falls back to a default
        /// ParamDonneeDefinitionReclasserForm instead of throwing.
        /// </summary>
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }
        private bool _testUiFormProxy;

        /// <summary>Initialisation</summary>
        public void Initialiser(ParamDonneeDefinitionReclasserForm parametres)
        {
            // A null parameter is tolerated only in TestUiFormProxy mode; otherwise the method
            // stops here before any state is set.
            if (parametres == null)
            {
                if (TestUiFormProxy)
                {
                    parametres = new ParamDonneeDefinitionReclasserForm();
                }
                else
                {
                    throw new ArgumentNullException(nameof(parametres), "Le parametre d'initialisation ne peut être null");
                }
            }
            _parametres = parametres;

            _listeNupleFiltre = new List<Guid>();
            var parametrerConfigurationsService = ServiceProviderHelper<IParametrerDonneesService>.Instance;
            {
                // The nuples already valued for the active perimeter become the starting nuple
                // filter. A failed or empty result simply leaves the filter empty; it does not
                // abort initialisation.
                var businessResult = parametrerConfigurationsService.ObtenirListeNupleValoriseId(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                if (CheckBusinessResult(businessResult) && !businessResult.Value.IsNullOrEmpty())
                {
                    _listeNupleFiltre.AddRange(businessResult.Value);
                }
            }

            // Every load is restricted to the active perimeter; the class or nuple criterion is
            // added below.
            var filtre = new FiltreDonneeDefinition
            {
                ListePerimetreId = new List<Guid>
                {
                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
                }
            };

            // Préparation du filtre
            if (parametres.ClasseMetierSupprimeeId != null)
            {
                // ClasseMetierSupprimeeId is tested first, so when both ids are set the nuple id
                // is ignored.
                var classeMetierDataProvider = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription);

                // The class and its processus are fetched only to build the header label. If
                // either call fails, LibelleClasseListe stays unset, but the class filter is still
                // applied.
                var businessResult = classeMetierDataProvider.ObtenirClasseMetier(parametres.ClasseMetierSupprimeeId.Value, null);
                if (CheckBusinessResult(businessResult))
                {
                    var processusDataProvider = InstanceFor<ProcessusDataProvider>(ProcessusDataProvider.DataProviderDescription);
                    var processusResult = processusDataProvider.ObtenirProcessus(businessResult.Value.ProcessusId);
                    if (CheckBusinessResult(processusResult))
                    {
                        LibelleClasseListe = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionReclasserForm.LibelleClasse", businessResult.Value.Libelle, processusResult.Value.Libelle);
                    }
                }
                // This list also becomes _listeClasseMetierFiltre, so the class lookups are
                // filtered by this same single id.
                filtre.ListeClasseMetierId = new List<Guid>
                {
                    parametres.ClasseMetierSupprimeeId.Value
                };
                _listeClasseMetierFiltre = filtre.ListeClasseMetierId;
            }
            else if (parametres.NupleSupprimeeId != null)
            {
                var nupleDataProvider = InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription);

                // As on the class path, a failed fetch only leaves the label empty; the nuple
                // filter below is applied regardless.
                var businessResult = nupleDataProvider.ObtenirNuple(parametres.NupleSupprimeeId.Value);
                if (CheckBusinessResult(businessResult))
                {
                    LibelleClasseListe = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionReclasserForm.LibelleListe", businessResult.Value.Libelle);

                }
                filtre.ListeNupleId = new List<Guid>
                {
                    parametres.NupleSupprimeeId.Value
                };
                // The target nuple id is appended to the perimeter nuples already in the filter,
                // so both kinds end up in the nuple lookup filter.
                _listeNupleFiltre.AddRange(filtre.ListeNupleId);
            }
            else
            {
                // With neither id set, nothing is loaded: the grid stays as it was and
                // _listeDonneeDefinition is not assigned.
                return;
            }
            ChargerListeDonnee(filtre);
        }

        /// <summary>
        /// Runs the checks for the current reclassement mode, then builds three lists: class links,
        /// nuple links and ids left unclassified. It hands them to ActionRetour and notifies.
        /// Setting e.Success to false tells the manager the save did not go through.
        /// </summary>
        private void Manager_SaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            var resultatVerification = new BusinessResult();

            // The Classe and Nuple modes validate every row against the single target chosen on
            // the module. Manual mode validates each row against the class and/or nuple typed on
            // that row.
            if (TypeReclassement == EnumTypeReclassement.Classe)
            {
                resultatVerification.Merge(VerifierCoherencePourClasseMetierId());
            }
            else if (TypeReclassement == EnumTypeReclassement.Nuple)
            {
                resultatVerification.Merge(VerifierCoherencePourNupleId());
            }
            else if (TypeReclassement == EnumTypeReclassement.ManuellementParDonneesDeLaListe)
            {
                // Both manual checks run and their results are merged, so a row can collect nuple
                // and class errors in the same pass.
                resultatVerification.Merge(VerifierCoherencePourDonneeReclasseeDansNuple());
                resultatVerification.Merge(VerifierCoherencePourDonneeReclasseeDansClasseMetier());
                // Rows with neither target would end up unclassified, so the user must confirm.
                // Cancelling sets e.Success to false, and nothing is returned to the caller.
                if (resultatVerification.IsSuccess &&
                    CurrentItems.Any(dd => dd.NupleId.IsNullOrEmpty() && dd.ClasseMetierId.IsNullOrEmpty()))
                {
                    e.Success = DialogBox.Confirm("ApplicationParametree.Administrer.DonneeDefinitionReclasserForm.QuestionDonneeNonClassee") == MessageBoxResult.OK;
                }
            }

            // e.Success keeps the manager's value unless the confirmation above changed it; both
            // it and the merged checks must pass before any list is built.
            if (e.Success && CheckBusinessResult(resultatVerification))
            {
                var listeDonneeId = new List<Guid>();
                var listeClasseMetier = new List<ClasseMetierDonneeDefinition>();
                var listeNuple = new List<NupleDonneeDefinition>();
                // With no mode chosen the save is refused outright, so ActionRetour is never
                // called.
                if (TypeReclassement == EnumTypeReclassement.Aucun)
                {
                    e.Success = false;
                    return;
                }

                if (TypeReclassement == EnumTypeReclassement.Aucun)
                {
                    listeDonneeId.AddRange(CurrentItems.Select(dd => dd.Id));
                }
                else if (TypeReclassement == EnumTypeReclassement.Classe)
                {
                    // ClasseMetierId.Value is reached only after
                    // VerifierCoherencePourClasseMetierId has rejected a null or empty id. Every
                    // grid row is linked to that one class.
                    listeClasseMetier.AddRange(CurrentItems.Select(dd => new ClasseMetierDonneeDefinition
                    {
                        DonneeDefinitionId = dd.Id,
                        ClasseMetierId = ClasseMetierId.Value
                    }));
                }
                else if (TypeReclassement == EnumTypeReclassement.Nuple)
                {
                    // Same as the class branch: NupleId was checked first, and each row keeps its
                    // own PerimetreId in the link.
                    listeNuple.AddRange(CurrentItems.Select(dd => new NupleDonneeDefinition
                    {
                        DonneeDefinitionId = dd.Id,
                        NupleId = NupleId.Value,
                        PerimetreId = dd.PerimetreId,
                        OrdreColonne = -2
                    }));
                }
                else if (TypeReclassement == EnumTypeReclassement.ManuellementParDonneesDeLaListe)
                {
                    // Rows are split by what the user filled in. A row with neither id goes to
                    // listeDonneeId, and a row with both ids appears in both link lists. For
                    // example, rows A (class only), B (nuple only) and C (none) give one class
                    // link, one nuple link and the id of C.
                    listeDonneeId.AddRange(CurrentItems.Where(dd => dd.NupleId.IsNullOrEmpty() && dd.ClasseMetierId.IsNullOrEmpty()).Select(dd => dd.Id));
                    listeClasseMetier.AddRange(CurrentItems.Where(dd => !dd.ClasseMetierId.IsNullOrEmpty()).Select(dd => new ClasseMetierDonneeDefinition
                    {
                        DonneeDefinitionId = dd.Id,
                        ClasseMetierId = dd.ClasseMetierId.Value
                    }));
                    listeNuple.AddRange(CurrentItems.Where(dd => !dd.NupleId.IsNullOrEmpty()).Select(dd => new NupleDonneeDefinition
                    {
                        DonneeDefinitionId = dd.Id,
                        NupleId = dd.NupleId.Value,
                        PerimetreId = dd.PerimetreId,
                        OrdreColonne = -2
                    }));
                }

                // ActionRetour is optional; without it the checks still run and the notification
                // is still sent.
                if (_parametres.ActionRetour != null)
                {
                    _parametres.ActionRetour.Invoke(listeClasseMetier, listeNuple, listeDonneeId);
                }
                // The message is queued, then sent, on the same lazily created NotificationManager
                // instance.
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                NotificationManager.EnvoyerMessages();
            }
        }

        /// <summary>
        /// Checks, in manual mode, every row that has a nuple. It does not stop at the first
        /// failure, so errors collect on each offending row; the lambda attaches them to that row's
        /// NupleId cell.
        /// </summary>
        private BusinessResult VerifierCoherencePourDonneeReclasseeDansNuple()
        {
            var businessResult = new BusinessResult();
            foreach (var donneeReclassementView in CurrentItems.Where(dd => !dd.NupleId.IsNullOrEmpty()))
            {
                businessResult.Merge(VerifierCoherencePourReclassementNuple(donneeReclassementView, donneeReclassementView.NupleId.Value, () => donneeReclassementView.NupleId,
                    "LibelleLa"));
            }
            return businessResult;
        }

        /// <summary>
        /// Manual-mode counterpart for classes. It checks every row with a class, collects all
        /// errors, and attaches each one to that row's ClasseMetierId cell.
        /// </summary>
        private BusinessResult VerifierCoherencePourDonneeReclasseeDansClasseMetier()
        {
            var businessResult = new BusinessResult();
            foreach (var donneeReclassementView in CurrentItems.Where(dd => !dd.ClasseMetierId.IsNullOrEmpty()))
            {
                businessResult.Merge(VerifierCoherencePourDonneeReclasseeDansClasseMetier(donneeReclassementView, donneeReclassementView.ClasseMetierId.Value, () => donneeReclassementView.ClasseMetierId));
            }
            return businessResult;
        }

        /// <summary>
        /// Validates moving one definition into a class in two stages. First comes a duplicate
        /// check against the target class. Only if that passes, every formula of the definition is
        /// recompiled against the target class. expressionError decides which field shows the
        /// errors.
        /// </summary>
        public BusinessResult VerifierCoherencePourDonneeReclasseeDansClasseMetier(UIDonneeDefinitionReclassementView donneeReclassementView, Guid classeMetierId, System.Linq.Expressions.Expression<Func<Guid?>> expressionError)
        {
            var businessResult = new BusinessResult();

            // First throws if the row is not among the loaded definitions; this holds as long as
            // the grid rows all came from ChargerListeDonnee.
            var donneeDefinitionComplete = _listeDonneeDefinition.First(dd => dd.Id.IsEqual(donneeReclassementView.Id));
            // The class is passed and the nuple left null, so the duplicate check targets the
            // class. The mirror call in the nuple check does the reverse.
            var resultatVerificationDoublon = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierDonneeDefinitionDoublon(donneeDefinitionComplete.Id, classeMetierId, null, donneeDefinitionComplete.CodeMetier, donneeDefinitionComplete.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
            businessResult.Merge(resultatVerificationDoublon);
            // A service failure is already merged, so Value is read only on success; true means
            // the definition's CodeMetier already exists in the target class.
            if (businessResult.IsSuccess && resultatVerificationDoublon.Value)
            {
                businessResult.AddError(expressionError, BusinessErrorKindsApplicationParametree.NupleNonRattachable,
                    "ApplicationParametree.Administrer.DonneeDefinitionReclasserForm.LibelleDonneeExisteDansClasseMetier");
            }

            if (businessResult.IsSuccess)
            {
                // Formulas are collected from the calculated settings (one each) and from the
                // input settings (initialisation and reprise). Either list may be null and is then
                // skipped.
                var listeDonneeVerificationFormule = new List<DonneeFormule>();
                if (donneeDefinitionComplete.ListeDonneeCalculeeParametrage != null)
                {
                    listeDonneeVerificationFormule.AddRange(donneeDefinitionComplete.ListeDonneeCalculeeParametrage.Select(d => d.DonneeFormule));
                }

                if (donneeDefinitionComplete.ListeDonneeSaisieParametrage != null)
                {
                    listeDonneeVerificationFormule.AddRange(donneeDefinitionComplete.ListeDonneeSaisieParametrage.Select(d => d.DonneeFormuleInitialisation));
                    listeDonneeVerificationFormule.AddRange(donneeDefinitionComplete.ListeDonneeSaisieParametrage.Select(d => d.DonneeFormuleReprise));
                }

                foreach (DonneeFormule donneeFormule in listeDonneeVerificationFormule)
                {
                    // Each formula is compiled in the context of the target class and this
                    // definition, over the authorised perimeters and the active one.
                    var resultatVerificationCoherenceFormule = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(donneeFormule, donneeDefinitionComplete.TypeDonnee, true, classeMetierId, donneeDefinitionComplete.Id,
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false);
                    businessResult.Merge(resultatVerificationCoherenceFormule);
                    // The first formula whose compilation fails stops the loop, so later formulas
                    // are not compiled and their errors are not reported.
                    if (!businessResult.IsSuccess)
                    {
                        break;
                    }
                    else
                    {
                        // On success, each violation is re-added against expressionError so it
                        // appears on the edited field. Warnings stay warnings, any other level is
                        // added as an error, and only the first resource id is kept.
                        foreach (var violation in resultatVerificationCoherenceFormule.AllViolations())
                        {
                            if (violation.Level == BusinessViolationLevel.Warning)
                            {
                                businessResult.AddWarning(expressionError, violation.ErrorKind, violation.IdResource.First(), violation.Arguments);
                            }
                            else
                            {
                                businessResult.AddError(expressionError, violation.ErrorKind, violation.IdResource.First(), violation.Arguments);
                            }
                        }
                    }
                }
            }

            CheckBusinessResult(businessResult);

            return businessResult;
        }

        /// <summary>
        /// Requires a nuple chosen on the module, then checks each grid row against it. It stops at
        /// the first failing row, so only that row's error is reported. An empty grid passes as
        /// soon as a nuple is set.
        /// </summary>
        private BusinessResult VerifierCoherencePourNupleId()
        {
            var businessResult = new BusinessResult();
            if (NupleId.IsNullOrEmpty())
            {
                businessResult.AddError(() => NupleId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (CurrentItems.Count > 0)
            {
                foreach (var donneeReclassementView in CurrentItems)
                {
                    businessResult.Merge(VerifierCoherencePourReclassementNuple(donneeReclassementView, NupleId.Value, () => NupleId, "LibelleUne"));
                    if (!businessResult.IsSuccess)
                    {
                        break;
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Class-mode counterpart: a class is required, and rows are checked one by one until the
        /// first failure.
        /// </summary>
        private BusinessResult VerifierCoherencePourClasseMetierId()
        {
            var businessResult = new BusinessResult();
            if (ClasseMetierId.IsNullOrEmpty())
            {
                businessResult.AddError(() => ClasseMetierId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (CurrentItems.Count > 0)
            {
                foreach (var donneeReclassementView in CurrentItems)
                {
                    businessResult.Merge(VerifierCoherencePourDonneeReclasseeDansClasseMetier(donneeReclassementView, ClasseMetierId.Value, () => ClasseMetierId));
                    if (!businessResult.IsSuccess)
                    {
                        break;
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Validates moving one definition into a nuple in three ordered stages, each run only if
        /// the previous ones passed. Calculated data is refused, then duplicates are checked, then
        /// the EstSurchargeablePlanComptable flag is compared with data already in the nuple.
        /// </summary>
        private BusinessResult VerifierCoherencePourReclassementNuple(UIDonneeDefinitionReclassementView
            donneeReclassementView, Guid nupleId, System.Linq.Expressions.Expression<Func<Guid?>> expressionError, string messageId)
        {
            var businessResult = new BusinessResult();

            var donneeDefinitionComplete = _listeDonneeDefinition.First(dd => dd.Id.IsEqual(donneeReclassementView.Id));
            if (donneeDefinitionComplete.EstCalculee)
            {
                // The message is built from the caller's prefix resource (messageId) followed by
                // the calculated-data text, so one check serves both wording variants.
                var messageErreur = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionReclasserForm." + messageId) + ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionReclasserForm.LibelleDonneeCalculeeSurNuple");
                businessResult.AddError(expressionError, BusinessErrorKindsApplicationParametree.NupleNonRattachable,
                    messageErreur);
            }

            if (businessResult.IsSuccess)
            {
                //Vérifier que la donnée n'existe pas déjà dans le nuplée cible
                var resultatVerificationDoublon = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierDonneeDefinitionDoublon(donneeDefinitionComplete.Id, null, nupleId, donneeDefinitionComplete.CodeMetier, donneeDefinitionComplete.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                businessResult.Merge(resultatVerificationDoublon);
                if (businessResult.IsSuccess && resultatVerificationDoublon.Value)
                {
                    businessResult.AddError(expressionError, BusinessErrorKindsApplicationParametree.NupleNonRattachable,
                        "ApplicationParametree.Administrer.DonneeDefinitionReclasserForm.LibelleDonneeExisteDansNuple");
                }
            }

            if (businessResult.IsSuccess)
            {
                //Vérifier que les données dans la nuple ont toutes le même attribut EstSurchargeablePlanComptable
                var businessResultObtenirListeDonneeDansNuple = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeDefinitionParPage(new FiltreDonneeDefinition { ListeNupleId = new List<Guid> { nupleId } }, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, null, 2, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                businessResult.Merge(businessResultObtenirListeDonneeDansNuple);
                if (businessResult.IsSuccess)
                {
                    if (businessResultObtenirListeDonneeDansNuple.Value.Count > 0)
                    {
                        // The definition being moved is skipped, so it is never compared with
                        // itself. If the nuple is empty or holds only this definition, no
                        // comparison is made.
                        var premiereDonneeDansListe = businessResultObtenirListeDonneeDansNuple.Value.FirstOrDefault(d => !d.Id.IsEqual(donneeDefinitionComplete.Id));
                        if (premiereDonneeDansListe != null
                            && premiereDonneeDansListe.EstSurchargeablePlanComptable != donneeDefinitionComplete.EstSurchargeablePlanComptable)
                        {
                            businessResult.AddError(expressionError, BusinessErrorKindsApplicationParametree.NupleNonRattachable,
                                ObtenirMessageErreur(premiereDonneeDansListe, donneeDefinitionComplete));
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Builds a multi-line message: a common line, a plan comptable line only when the two
        /// flags differ, and a closing line. Its only caller invokes it when the flags differ, so
        /// all three lines appear there.
        /// </summary>
        private static string ObtenirMessageErreur(DonneeDefinition donneeDansNuple, DonneeDefinition donneeAjout)
        {
            var message = new StringBuilder();
            message.AppendLine(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.NupleNonRattachableCommun"));
            if (donneeDansNuple.EstSurchargeablePlanComptable != donneeAjout.EstSurchargeablePlanComptable)
            {
                message.AppendLine(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.NupleNonRattachablePlanComptable"));
            }

            message.AppendLine(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.NupleNonRattachableModifierSaisie"));

            return message.ToString();
        }

        /// <summary>
        /// Passes the class filter to the grid column's class lookup. It is null unless Initialiser
        /// took the class path.
        /// </summary>
        private void ClasseMetierDonneeDefinitionLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            e.Params.ListeFiltreClasseMetierId = _listeClasseMetierFiltre;
        }

        /// <summary>
        /// Limits nuple lookups to the active perimeter and to the nuple list built by Initialiser.
        /// The list reference is passed as is, not copied.
        /// </summary>
        private void NupleLookupModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<ParamLookupNuple> e)
        {
            e.Params.ListePerimetreId = new List<Guid>
            {
                ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
            };
            e.Params.ListeFiltreNupleId = _listeNupleFiltre;
        }

        /// <summary>
        /// Same filter as the grid column handler, but for the module-level class picker.
        /// </summary>
        private void ClasseMetierLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            e.Params.ListeFiltreClasseMetierId = _listeClasseMetierFiltre;

        }

        /// <summary>
        /// Replaces the grid contents with the definitions matching the filter and keeps the full
        /// definitions for the coherence checks. The busy status is always cleared in the finally
        /// block, even if a call throws.
        /// </summary>
        private void ChargerListeDonnee(FiltreDonneeDefinition filtre)
        {
            Wait.EnableWaitStatus();
            try
            {
                // The grid is emptied first, so a failed or empty result leaves an empty grid
                // rather than stale rows.
                CurrentEntities.LoadFrom(new List<UIDonneeDefinitionReclassement>());

                var businessResult = DonneeDefinitionDataProvider.ObtenirListeDonneeDefinition(filtre);

                if (CheckBusinessResult(businessResult) && businessResult.Value != null && businessResult.Value.Count > 0)
                {
                    var wait = new Wait();
                    wait.Start(WaitDialogMode.Jauge, WaitOptions.None, 1,
                        ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementEnCours"),
                        ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementGrille"));
                    try
                    {
                        // Assigned only when rows are found; with an empty result the previous
                        // value (null on first load) remains, but the grid is empty so no check
                        // reads it.
                        _listeDonneeDefinition = businessResult.Value;
                        // Only identity and display fields are copied. The rows' NupleId and
                        // ClasseMetierId are not set here, so in manual mode they hold only what
                        // the user enters.
                        CurrentEntities.LoadFrom(businessResult.Value.Select(dd => new UIDonneeDefinitionReclassement
                        {
                            Id = dd.Id,
                            PerimetreId = dd.PerimetreId,
                            CodeMetier = dd.CodeMetier,
                            Libelle = dd.Libelle,
                        }).ToList());

                        // Selects the first row so the grid has a current item right after
                        // loading.
                        CurrentItems.MoveCurrentToFirst();
                    }
                    finally
                    {
                        wait.Stop();
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Gestionnaire permettant d'envoyer des messages de notification
        /// </summary>
        public NotificationManager NotificationManager
        {
            // Created on first access and then reused, so every message goes through the same
            // instance.
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }

                return _notificationManager;
            }
        }

        private NotificationManager _notificationManager;
    }
}
