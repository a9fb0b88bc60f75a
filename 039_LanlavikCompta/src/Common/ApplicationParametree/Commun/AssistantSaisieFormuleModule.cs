/*
 * Drives the formula entry assistant. Initialiser stores the opening parameters, builds the header
 * labels and loads the function list into a new UIAssistantSaisieFormule. Formula checks compile
 * the business expression through the parser service and then an optional caller validation. The
 * parameters object is shared state, read by the consultation, class and keyword properties and by
 * every check. A save succeeds only when VerifierFormule reports no problem, after which the
 * formula is passed back through ActionRetour; the same check also runs from the verify command
 * and the form's F9 key.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Prototype;
using System;
using System.Windows;
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module de l'écran UIAssistantSaisieFormuleForm
    /// </summary>
    public class AssistantSaisieFormuleModule : UIItemModule<UIAssistantSaisieFormule, UIAssistantSaisieFormuleView>
    {
        /// <summary>
        /// One static object provider is shared by every module instance for perimeter lookups.
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext();
        /// <summary>
        /// Starts with default parameters so the read-only properties can be used before
        /// Initialiser runs.
        /// </summary>
        private ParamAssistantSaisieFormuleForm _parametres = new ParamAssistantSaisieFormuleForm();

        #region Properties       

        public bool EstEnConsultation => _parametres.EstEnConsultation;

        public Guid? ClasseMetierId => _parametres.ClasseMetierId;

        public bool AutoriserMotClefThis => _parametres.AutoriserMotClefThis;
        #endregion

        public AssistantSaisieFormuleModule()
        {
            // Every save goes through Manager_SaveExecuted, which sets success from the formula
            // check.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
        }

        #region Initialisation
        public void Initialiser(ParamAssistantSaisieFormuleForm parametres)
        {
            // A null parameter is accepted only in UI proxy test mode, where defaults are used;
            // otherwise it throws.
            if (parametres == null)
            {
                if (TestUiFormProxy)
                {
                    parametres = new ParamAssistantSaisieFormuleForm();
                }
                else
                {
                    throw new ArgumentNullException(nameof(parametres), $"Le paramètre d'initialisation de la fenêtre est obligatoire");
                }
            }

            _parametres = parametres;
            if (!_parametres.MasquerInformationDonnee)
            {
                InitialiserLibelle();
            }
            var resultGetIFonctions = InstanceFor<FonctionDataProvider>(FonctionDataProvider.DataProviderDescription).ObtenirListeFonction();

            // When the function list cannot be obtained, CurrentEntity is not replaced, so the
            // editor gets no new formula or function list.
            if (CheckBusinessResult(resultGetIFonctions))
            {
                CurrentEntity = new UIAssistantSaisieFormule
                {
                    DonneeFormule = _parametres.DonneeFormule,
                    ListeFonction = resultGetIFonctions.Value
                };
            }
        }

        private void InitialiserLibelle()
        {
            LibelleCodeMetier = _parametres.CodeMetierComplet;

            if (!string.IsNullOrWhiteSpace(_parametres.LibelleDonneeDefinition))
            {
                // The leading separator is part of the stored value. A blank definition label
                // leaves the property unset.
                LibelleDonneeDefinition = " - " + _parametres.LibelleDonneeDefinition;
            }

            if (_parametres.PerimetreFormuleId.HasValue)
            {
                var result = UIVuePerimetreRules.ObtenirPerimetre(_parametres.PerimetreFormuleId.Value, _objectProvider);
                if (CheckBusinessResult(result))
                {
                    // Trim removes the trailing space when ObtenirChainePlanComptable returns
                    // null: a perimeter string "P1" with no plan gives "P1 ", trimmed to "P1".
                    string str = $"{VuePerimetresRules.ObtenirPerimetreEnChaine(result.Value)} {ObtenirChainePlanComptable(_parametres.EstPlanComptableAgricole)}".Trim();
                    LibellePerimetre = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.LibellePerimetre", str);
                }
            }

            LibellePeriode = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.LibellePeriode", _parametres.PeriodeParametrage);
        }

        /// <summary>
        /// Maps the nullable flag to a chart-of-accounts label. False gives the general chart text,
        /// true gives the agricultural one, and null gives null.
        /// </summary>
        public static string ObtenirChainePlanComptable(bool? estPlanComptableAgricole)
        {
            if (estPlanComptableAgricole.HasValue)
            {
                if (!estPlanComptableAgricole.Value)
                {
                    return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionParametrageHorsDossierForm.LibellePlanComptableGeneral");
                }

                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionParametrageHorsDossierForm.LibellePlanComptableAgricole");
            }

            return null;
        }
        #endregion

        #region Vérification formule

        /// <summary>
        /// VerifierFormule returns true when a problem was reported, so the save succeeds only when
        /// it returns false. ActionRetour then receives the checked DonneeFormule.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            e.Success = !VerifierFormule(false);
            if (e.Success && _parametres.ActionRetour != null)
            {
                _parametres.ActionRetour(CurrentItem.Entity.DonneeFormule);
            }
        }

        public Action<ErreurParseur, BusinessResult> AppliquerErreur { get; set; }

        /// <summary>
        /// Returns true when a problem was found and displayed, and false when none was. A blank
        /// expression skips the compiler and keeps the empty ResultatCompilation created above.
        /// </summary>
        public bool VerifierFormule(bool afficherMessageFin)
        {
            var erreurResult = new BusinessResult<ErreurParseur>();
            var formultOk = false;

            var resultatCompilationResult = new BusinessResult<ResultatCompilation> { Value = new ResultatCompilation() };
            if (!string.IsNullOrWhiteSpace(CurrentItem.DonneeFormule.ExpressionMetier))
            {
                resultatCompilationResult = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(
                        CurrentItem.DonneeFormule.UpdatingEntity,
                        _parametres.TypeDonnee,
                        _parametres.VerifierReferenceCirculaireSurDonneeFormule,
                        _parametres.ClasseMetierId,
                        _parametres.DonneeDefinitionId,
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                        null,
                        true,
                        false
                        );

                // The compiler's messages and its parser error are gathered into one result so
                // that TraiterErreur sees both.
                erreurResult.Merge(resultatCompilationResult);

                if (resultatCompilationResult.Value != null)
                {
                    erreurResult.Value = resultatCompilationResult.Value.Erreur;
                }

                formultOk = TraiterErreur(erreurResult);
            }

            // The caller's validation runs only when compilation reported nothing and produced an
            // expression. Its result is merged into the same result, which is then evaluated
            // again.
            if (!formultOk && _parametres.MethodeValidation != null && resultatCompilationResult.Value?.ExpressionCompilee != null)
            {
                erreurResult.Merge(_parametres.MethodeValidation(resultatCompilationResult.Value.ExpressionCompilee));
                formultOk = TraiterErreur(erreurResult);
            }

            if (!formultOk)
            {
                // Only a formula with no reported problem gets its compiled expression stored on
                // the entity. The end message is shown only for explicit checks, not on save.
                CurrentItem.DonneeFormule.Entity.ExpressionCompilee = resultatCompilationResult.Value.ExpressionCompilee;
                if (afficherMessageFin)
                {
                    DialogBox.ShowMessage("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FinVerificationFormule", MessageBoxButton.OK);
                }
            }

            return formultOk;
        }

        private bool TraiterErreur(BusinessResult<ErreurParseur> br)
        {
            // Returns false for a missing result or for a success with no parser error; anything
            // else counts as a problem. Violations are listed only on failure. The error delegate
            // is called in both problem cases, with a null ErreurParseur when the failure carries
            // none.
            if (br == null || (br.IsSuccess && br.Value == null))
            {
                return false;
            }
            if (!br.IsSuccess)
            {
                UIBusinessResultHelper.ShowViolations(br, false);
            }

            AppliquerErreur(br.Value, br);
            return true;
        }


        #region Propriétés
        /// <summary>
        /// Each label below is stored in a view value property registered under the property's own
        /// name and read and written through GetValue and SetValue.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewValueProperty<AssistantSaisieFormuleModule, string> LibelleCodeMetierProperty = new ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewValueProperty<AssistantSaisieFormuleModule, string>(nameof(LibelleCodeMetier));

        public string LibelleCodeMetier
        {
            get { return GetValue(LibelleCodeMetierProperty); }
            set { SetValue(LibelleCodeMetierProperty, value); }
        }

        public static readonly ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewValueProperty<AssistantSaisieFormuleModule, string> LibelleDonneeDefinitionProperty = new ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewValueProperty<AssistantSaisieFormuleModule, string>(nameof(LibelleDonneeDefinition));

        public string LibelleDonneeDefinition
        {
            get { return GetValue(LibelleDonneeDefinitionProperty); }
            set { SetValue(LibelleDonneeDefinitionProperty, value); }
        }

        public static readonly ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewValueProperty<AssistantSaisieFormuleModule, string> LibellePerimetreProperty = new ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewValueProperty<AssistantSaisieFormuleModule, string>(nameof(LibellePerimetre));

        public string LibellePerimetre
        {
            get { return GetValue(LibellePerimetreProperty); }
            set { SetValue(LibellePerimetreProperty, value); }
        }

        public static readonly ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewValueProperty<AssistantSaisieFormuleModule, string> LibellePeriodeProperty = new ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewValueProperty<AssistantSaisieFormuleModule, string>(nameof(LibellePeriode));

        public string LibellePeriode
        {
            get { return GetValue(LibellePeriodeProperty); }
            set { SetValue(LibellePeriodeProperty, value); }
        }


        public static readonly ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewCommandProperty<AssistantSaisieFormuleModule> VerifierFormuleCommandProperty = new ViewBase<ItemOfEntity<UIAssistantSaisieFormule>>.ViewCommandProperty<AssistantSaisieFormuleModule>(nameof(VerifierFormuleCommand), VerifierFormuleCommandProperty_Execute, VerifierFormuleCommandProperty_CanExecute);

        public ViewCommand VerifierFormuleCommand
        {
            get { return GetValue(VerifierFormuleCommandProperty); }
        }

        private static void VerifierFormuleCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AssistantSaisieFormuleModule> e)
        {
            // Checking is disabled in consultation mode, as with the F9 key in the form.
            e.CanExecute = !e.EntityView.EstEnConsultation;
        }

        private static void VerifierFormuleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantSaisieFormuleModule> e)
        {
            // The command always shows the end message when no problem is found.
            e.EntityView.VerifierFormule(true);
        }
        #endregion
        #region Propriétés pour les tests UI

        /// <summary>
        /// Set by the UI form proxy test opener, so that Initialiser can run without parameters.
        /// </summary>
        private bool _testUiFormProxy;
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }
        #endregion
        #endregion
    }
}
