using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Data;

using Lanlavik.Windows.Controls ;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun ;


namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Logique d'interaction pour ComposantSaisieFormule.xaml
    /// </summary>
    public partial class ComposantSaisieFormule : UIControl
    {
        #region Propriétés de dépendance

        /// <summary>
        /// Propriété de dépendance de <see cref="DonneeFormule"/>
        /// </summary>
        public static readonly DependencyProperty DonneeFormuleProperty =
            DependencyProperty.Register(nameof(DonneeFormule), typeof(DonneeFormuleView), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte <see cref="DonneeFormuleView"/>
        /// </summary>
        public DonneeFormuleView DonneeFormule
        {
            get { return (DonneeFormuleView)GetValue(DonneeFormuleProperty); }
            set { SetValue(DonneeFormuleProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="TypeDonneeDefinition"/>
        /// </summary>
        public static readonly DependencyProperty TypeDonneeDefinitionProperty =
            DependencyProperty.Register(nameof(TypeDonneeDefinition), typeof(EnumTypeDonnee?), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte <see cref="EnumTypeDonnee"/>
        /// </summary>
        public EnumTypeDonnee? TypeDonneeDefinition
        {
            get { return (EnumTypeDonnee?)GetValue(TypeDonneeDefinitionProperty); }
            set { SetValue(TypeDonneeDefinitionProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="VerifierReferenceCirculaire"/>
        /// </summary>
        public static readonly DependencyProperty VerifierReferenceCirculaireProperty =
            DependencyProperty.Register(nameof(VerifierReferenceCirculaire), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(false));
        /// <summary>
        /// Renvoie ou affecte Vrai si on doit vérifier les références circulaires
        /// </summary>
        public bool VerifierReferenceCirculaire
        {
            get { return (bool)GetValue(VerifierReferenceCirculaireProperty); }
            set { SetValue(VerifierReferenceCirculaireProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="ClasseMetierId"/>
        /// </summary>
        public static readonly DependencyProperty ClasseMetierIdProperty =
            DependencyProperty.Register(nameof(ClasseMetierId), typeof(Guid?), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte <see cref="ClasseMetierId"/>
        /// </summary>
        public Guid? ClasseMetierId
        {
            get { return (Guid?)GetValue(ClasseMetierIdProperty); }
            set { SetValue(ClasseMetierIdProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="DonneeDefinitionId"/>
        /// </summary>
        public static readonly DependencyProperty DonneeDefinitionIdProperty =
            DependencyProperty.Register(nameof(DonneeDefinitionId), typeof(Guid?), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte <see cref="DonneeDefinitionId"/>
        /// </summary>
        public Guid? DonneeDefinitionId
        {
            get { return (Guid?)GetValue(DonneeDefinitionIdProperty); }
            set { SetValue(DonneeDefinitionIdProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="VersionId"/>
        /// </summary>
        public static readonly DependencyProperty VersionIdProperty =
            DependencyProperty.Register(nameof(VersionId), typeof(Guid?), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte <see cref="VersionId"/>
        /// </summary>
        public Guid? VersionId
        {
            get { return (Guid?)GetValue(VersionIdProperty); }
            set { SetValue(VersionIdProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="UtiliserParametrageEnCours"/>
        /// </summary>
        public static readonly DependencyProperty UtiliserParametrageEnCoursProperty =
            DependencyProperty.Register(nameof(UtiliserParametrageEnCours), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(true));
        /// <summary>
        /// Renvoie ou affecte Vrai si on doit utiliser la version du paramétrage en cours
        /// </summary>
        public bool UtiliserParametrageEnCours
        {
            get { return (bool)GetValue(UtiliserParametrageEnCoursProperty); }
            set { SetValue(UtiliserParametrageEnCoursProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="UtiliserVersionTest"/>
        /// </summary>
        public static readonly DependencyProperty UtiliserVersionTestProperty =
            DependencyProperty.Register(nameof(UtiliserVersionTest), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(false));
        /// <summary>
        /// Renvoie ou affecte Vrai si on doit utiliser la version de test
        /// </summary>
        public bool UtiliserVersionTest
        {
            get { return (bool)GetValue(UtiliserVersionTestProperty); }
            set { SetValue(UtiliserVersionTestProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="AutoriserMotClefThis"/>
        /// </summary>
        public static readonly DependencyProperty AutoriserMotClefThisProperty =
            DependencyProperty.Register(nameof(AutoriserMotClefThis), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(false));
        /// <summary>
        /// Renvoie ou affecte Vrai si on autorise le mot clef THIS
        /// </summary>
        public bool AutoriserMotClefThis
        {
            get { return (bool)GetValue(AutoriserMotClefThisProperty); }
            set { SetValue(AutoriserMotClefThisProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="BoutonSaisieFormuleCommand"/>
        /// </summary>
        public static readonly DependencyProperty BoutonSaisieFormuleCommandProperty =
            DependencyProperty.Register(nameof(BoutonSaisieFormuleCommand), typeof(System.Windows.Input.ICommand), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte la commande utilisée pour l'ouverture de l'assistant de saisie de la formule
        /// </summary>
        public System.Windows.Input.ICommand BoutonSaisieFormuleCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(BoutonSaisieFormuleCommandProperty); }
            set { SetValue(BoutonSaisieFormuleCommandProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="BoutonSaisieFormuleCommandParameter"/>
        /// </summary>
        public static readonly DependencyProperty BoutonSaisieFormuleCommandParameterProperty =
            DependencyProperty.Register(nameof(BoutonSaisieFormuleCommandParameter), typeof(object), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte le paramètre de la commande de saisie de la formule
        /// </summary>
        public object BoutonSaisieFormuleCommandParameter
        {
            get { return GetValue(BoutonSaisieFormuleCommandParameterProperty); }
            set { SetValue(BoutonSaisieFormuleCommandParameterProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="MethodeVerification"/>
        /// </summary>
        public static readonly DependencyProperty MethodeVerificationProperty =
            DependencyProperty.Register(nameof(MethodeVerification), typeof(Func<Noeud, BusinessResult>), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte la méthode de vérification de la formule
        /// </summary>
        public Func<Noeud, BusinessResult> MethodeVerification
        {
            get { return (Func<Noeud, BusinessResult>)GetValue(MethodeVerificationProperty); }
            set { SetValue(MethodeVerificationProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="MethodeSiCompilationReussie"/>
        /// </summary>
        public static readonly DependencyProperty MethodeSiCompilationReussieProperty =
            DependencyProperty.Register(nameof(MethodeSiCompilationReussie), typeof(Action<DonneeFormule>), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null));
        /// <summary>
        /// Renvoie ou affecte la méthode à appelée si la compilation s'est bien passée
        /// </summary>
        public Action<DonneeFormule> MethodeSiCompilationReussie
        {
            get { return (Action<DonneeFormule>)GetValue(MethodeSiCompilationReussieProperty); }
            set { SetValue(MethodeSiCompilationReussieProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="EstEnConsultation"/>
        /// </summary>
        public static readonly DependencyProperty EstEnConsultationProperty =
            DependencyProperty.Register(nameof(EstEnConsultation), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(false));
        /// <summary>
        /// Renvoie ou affecte Vrai si on gère en consultation
        /// </summary>
        public bool EstEnConsultation
        {
            get { return (bool)GetValue(EstEnConsultationProperty); }
            set { SetValue(EstEnConsultationProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="AutoriserSaisieSurFenetreModaleEnConsultation"/>
        /// </summary>
        public static readonly DependencyProperty AutoriserSaisieSurFenetreModaleEnConsultationProperty =
            DependencyProperty.Register(nameof(AutoriserSaisieSurFenetreModaleEnConsultation), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(false));
        /// <summary>
        /// Renvoie ou affecte "Vrai" si la fenêtre modale d'aide à la saisie de la formule doit être accessible en consultation.
        /// </summary>
        /// <remarks> Principalement à utiliser lorsque <see cref="EstEnConsultation"/> est "True" pour permettre au moins d'accèder à la fenêtre d'aide en consultation</remarks>
        public bool AutoriserSaisieSurFenetreModaleEnConsultation
        {
            get { return (bool)GetValue(AutoriserSaisieSurFenetreModaleEnConsultationProperty); }
            set { SetValue(AutoriserSaisieSurFenetreModaleEnConsultationProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="EstBoutonFormuleVisible"/>
        /// </summary>
        public static readonly DependencyProperty EstBoutonFormuleVisibleProperty =
            DependencyProperty.Register(nameof(EstBoutonFormuleVisible), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(true));
        /// <summary>
        /// Renvoie ou affecte Vrai si on affiche le bouton Formule
        /// </summary>
        public bool EstBoutonFormuleVisible
        {
            get { return (bool)GetValue(EstBoutonFormuleVisibleProperty); }
            set { SetValue(EstBoutonFormuleVisibleProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="ShowLineNumbers"/>
        /// </summary>
        public static readonly DependencyProperty ShowLineNumbersProperty =
            DependencyProperty.Register(nameof(ShowLineNumbers), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(true));
        /// <summary>
        /// Renvoie ou affecte Vrai si on affiche les numéros de lignes
        /// </summary>
        public bool ShowLineNumbers
        {
            get { return (bool)GetValue(ShowLineNumbersProperty); }
            set { SetValue(ShowLineNumbersProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="EstBoutonControlerFormuleVisible"/>
        /// </summary>
        public static readonly DependencyProperty EstBoutonControlerFormuleVisibleProperty =
            DependencyProperty.Register(nameof(EstBoutonControlerFormuleVisible), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(false));
        /// <summary>
        /// Renvoie ou affecte Vrai si on affiche le bouton Controler
        /// </summary>
        public bool EstBoutonControlerFormuleVisible
        {
            get { return (bool)GetValue(EstBoutonControlerFormuleVisibleProperty); }
            set { SetValue(EstBoutonControlerFormuleVisibleProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="WordWrap"/>
        /// </summary>
        public static readonly DependencyProperty WordWrapProperty =
            DependencyProperty.Register(nameof(WordWrap), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(true));
        /// <summary>
        /// Renvoie ou affecte Vrai si le saut de ligne est autorisé dans l'éditeur de formule
        /// </summary>
        public bool WordWrap
        {
            get { return (bool)GetValue(WordWrapProperty); }
            set { SetValue(WordWrapProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="AlignementBoutonsHorizontal"/>
        /// </summary>
        public static readonly DependencyProperty AlignementBoutonsHorizontalProperty =
            DependencyProperty.Register(nameof(AlignementBoutonsHorizontal), typeof(bool), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(true, AlignementBoutonsHorizontalChanged));
        /// <summary>
        /// Renvoie ou affecte Vrai si les boutons sont alignés horizontalement
        /// </summary>
        public bool AlignementBoutonsHorizontal
        {
            get { return (bool)GetValue(AlignementBoutonsHorizontalProperty); }
            set { SetValue(AlignementBoutonsHorizontalProperty, value); }
        }

        /// <summary>
        /// This callback fires only when the value changes. The XAML places xBtnControler in row 0,
        /// column 2, which matches the default of true, so no call is needed at start-up.
        /// </summary>
        private static void AlignementBoutonsHorizontalChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ComposantSaisieFormule u = sender as ComposantSaisieFormule;
            if (u != null)
            {
                if (u.AlignementBoutonsHorizontal)
                {
                    Grid.SetRow(u.xBtnControler, 0);
                    Grid.SetColumn(u.xBtnControler, 2);
                }
                else
                {
                    // In vertical layout the check button goes under the assistant button in
                    // column 1. Column 2 then stays empty and takes no width.
                    Grid.SetRow(u.xBtnControler, 1);
                    Grid.SetColumn(u.xBtnControler, 1);
                }
            }
        }

        /// <summary>
        /// Propriété de dépendance de <see cref="ContextMenuFormule"/>
        /// </summary>
        public static readonly DependencyProperty ContextMenuFormuleProperty =
            DependencyProperty.Register(nameof(ContextMenuFormule), typeof(ContextMenu), typeof(ComposantSaisieFormule),
                                        new UIPropertyMetadata(null, ContextMenuFormuleChanged));
        /// <summary>
        /// Renvoie ou affecte le menu contextuel de l'éditeur de formule. Le DataContext du menu est mis à jour pour se propager correctement à ses enfants.
        /// </summary>
        /// <remarks>Les bindings de commande des menus éventuellement définis sur chaque MenuItem sont conservés.</remarks>
        public ContextMenu ContextMenuFormule
        {
            get { return (ContextMenu)GetValue(ContextMenuFormuleProperty); }
            set { SetValue(ContextMenuFormuleProperty, value); }
        }

        private static void ContextMenuFormuleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ComposantSaisieFormule c = sender as ComposantSaisieFormule;
            // A null menu is ignored. The binding placed on a previous menu is left where it was.
            if (c != null && c.ContextMenuFormule != null)
            {
                // A ContextMenu lives outside the visual tree and does not inherit DataContext.
                // Binding it to the component's DataContext lets its items resolve the same
                // bindings as the screen. Setting only DataContext leaves each MenuItem's own
                // command bindings untouched.
                c.ContextMenuFormule.SetBinding(FrameworkElement.DataContextProperty, new Binding("DataContext") { Source = c });
            }
        }
        #endregion Propriétés de dépendance

        #region attributs

        private DelegateCommand _assistantSaisieFormuleCommand;

        private DelegateCommand _controlerFormuleCommand;

        #endregion attributs

        #region constructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public ComposantSaisieFormule()
        {
            InitializeComponent();

            //le DataContext est le ComposantFormule
            xCode.DataContext = this;
        }
        #endregion constructeurs

        #region Commandes

        /// <summary>
        /// Renvoie la commande liée au simple clic du bouton assistant de saisie de la formule
        /// </summary>
        public DelegateCommand AssistantSaisieFormuleCommand
        {
            get
            {
                // The command is created once on first access. The binding in the XAML and later
                // calls therefore always receive the same instance.
                if (_assistantSaisieFormuleCommand == null)
                {
                    _assistantSaisieFormuleCommand = new DelegateCommand(nameof(AssistantSaisieFormuleCommand), typeof(ComposantSaisieFormule), AssistantSaisieFormuleCommand_Execute);
                }

                return _assistantSaisieFormuleCommand;
            }
        }

        /// <summary>
        /// Méthode appelée lors du clic sur le bouton assistant de saisie de la formule
        /// </summary>
        /// <param name="parameter">Le paramètre passé directement par l'UIControl</param>
        private void AssistantSaisieFormuleCommand_Execute(object parameter)
        {
            this.AfficherAssistantSaisieFormule();
        }


        /// <summary>
        /// Renvoie la commande liée au simple clic du bouton Controler du sous composant CodeEditor
        /// </summary>
        public DelegateCommand ControlerFormuleCommand
        {
            get
            {
                if (_controlerFormuleCommand == null)
                {
                    // Same lazy single instance as the assistant command. The button and F9 both
                    // end up in VerifierFormule.
                    _controlerFormuleCommand = new DelegateCommand(nameof(ControlerFormuleCommand), typeof(ComposantSaisieFormule), controlerFormuleCommand_Execute);
                }

                return _controlerFormuleCommand;
            }
        }

        /// <summary>
        /// Méthode appelée lors du clic sur le bouton Controler du sous composant CodeEditor
        /// </summary>
        /// <param name="parameter">Le paramètre passé directement par l'UIControl</param>
        private void controlerFormuleCommand_Execute(object parameter)
        {
            this.VerifierFormule();
        }
        #endregion

        #region methodes

        private void AfficherAssistantSaisieFormule()
        {
            // Without a DonneeFormule bound, neither the button, F12 nor the host command does
            // anything.
            if (this.DonneeFormule!=null)
            {
                // A command supplied by the host replaces the built-in assistant entirely. None of
                // the consultation or verification settings below are passed to it.
                if (BoutonSaisieFormuleCommand!=null)
                {
                    // The explicit parameter takes precedence, otherwise the formula itself is
                    // passed. The same value goes to CanExecute and Execute so that the two calls
                    // agree.
                    if (this.BoutonSaisieFormuleCommand.CanExecute(BoutonSaisieFormuleCommandParameter??this.DonneeFormule))
                    {
                        this.BoutonSaisieFormuleCommand.Execute(BoutonSaisieFormuleCommandParameter ?? this.DonneeFormule);
                    }
                }
                else
                {
                    // When AutoriserSaisieSurFenetreModaleEnConsultation is true and the component
                    // is not in consultation, the assistant is opened with consultation set to
                    // true. Otherwise EstEnConsultation is passed unchanged.
                    bool enConsultation = EstEnConsultation;
                    if (AutoriserSaisieSurFenetreModaleEnConsultation && !enConsultation)
                    {
                        enConsultation = true;
                    }
                    // The assistant receives the same verification and success callbacks as the
                    // inline check, so both paths apply the same business rule.
                    AssistantSaisieFormuleProxyManager.OuvrirSaisieFormule(this.DonneeFormule, TypeDonneeDefinition, ClasseMetierId
                                                                         , AutoriserMotClefThis, enConsultation, MethodeVerification, MethodeSiCompilationReussie);

                }
            }
        }

        /// <summary>
        /// Vérifie la formule saisie dans le composant
        /// </summary>
        public void VerifierFormule()
        {
            // Markers from the previous check are cleared first, so that only the errors of this
            // run stay highlighted in the editor.
            xCode.InitialiserErreur();

            bool erreurTrouvee = false;

            // Value starts as an empty ResultatCompilation rather than null. brCompil.Value can
            // then be read further down even when the parser was never called.
            BusinessResult<ResultatCompilation> brCompil = new BusinessResult<ResultatCompilation>() { Value = new ResultatCompilation() };
            BusinessResult<ErreurParseur> brAffichage = new BusinessResult<ErreurParseur>();

            // The parser service is called only when the expression has visible text. For a blank
            // formula, brCompil keeps the placeholder built above, whose ExpressionCompilee is
            // null. That skips the business check, hands a null compiled expression to
            // MethodeSiCompilationReussie, and ends on the success message.
            if (!String.IsNullOrWhiteSpace(DonneeFormule.ExpressionMetier))
            {
                // vérification syntaxe par le parseur
                brCompil = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(DonneeFormule.UpdatingEntity, TypeDonneeDefinition, VerifierReferenceCirculaire,
                                                              ClasseMetierId, DonneeDefinitionId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                              UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, VersionId, UtiliserParametrageEnCours, UtiliserVersionTest);
                // The messages and success state of the compilation are merged before the error
                // value is copied. TraiterErreur then judges both together.
                brAffichage.Merge(brCompil);

                // The service may return no value at all. In that case only the merged messages
                // decide whether an error is reported.
                if (brCompil.Value != null)
                {
                    brAffichage.Value = brCompil.Value.Erreur;
                }

                erreurTrouvee = TraiterErreur(brAffichage);
            }

            // vérification syntaxe par le métier
            if (!erreurTrouvee && this.MethodeVerification != null && brCompil.Value != null && brCompil.Value.ExpressionCompilee != null)
            {
                // The result is merged into the same brAffichage. Any messages kept from the
                // parser step are shown again together with the business ones.
                brAffichage.Merge((BusinessResult)MethodeVerification(brCompil.Value.ExpressionCompilee));
                erreurTrouvee = TraiterErreur(brAffichage);
            }

            // Le rappel ne reçoit l'entité et son expression compilée que si ni le parseur ni le
            // métier n'ont trouvé d'erreur et que le service a rendu un résultat.
            if (!erreurTrouvee && this.MethodeSiCompilationReussie != null && brCompil.Value != null)
            {
                DonneeFormule.UpdatingEntity.ExpressionCompilee = brCompil.Value.ExpressionCompilee;
                MethodeSiCompilationReussie(DonneeFormule.UpdatingEntity);
            }

            // The confirmation appears only when neither the parser nor the business rule found an
            // error.
            if (!erreurTrouvee)
            {
                DialogBox.ShowMessage("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FinVerificationFormule",
                                     MessageBoxButton.OK);
            }
        }

        private bool TraiterErreur(BusinessResult<ErreurParseur> br)
        {
            // "No error" means no result at all, or a success that carries no ErreurParseur. A
            // success that does carry an ErreurParseur is still treated as an error and marked in
            // the editor.
            if (br == null || (br.IsSuccess && br.Value == null))
            {
                return false;
            }
            else
            {
                // The violation dialog is shown only for a failed result. A successful result
                // carrying an error value is marked in the editor without a dialog.
                if (!br.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(br, false);
                }

                // The editor receives both the error position value and the whole result, so it
                // can mark the text even when br.Value is null on a failed result.
                xCode.AppliquerErreur(br.Value, br);

                return true;
            }
        }

        #endregion

        /// <summary>
        /// Permet de mettre en place les raccourcis claviers
        /// </summary>
        /// <param name="sender"> Correspond au composant sur lequel l'evenement a été déclenchée </param>
        /// <param name="e"> Argument contenant d'autres informations</param>
        private void xComposantFormule_KeyDown(object sender, KeyEventArgs e)
        {
            //affecter une action à un raccourci 
            if ((e.Key == Key.H) && (e.KeyboardDevice.Modifiers == ModifierKeys.Control))
            {
                // Help is shown as a modal dialog with only an OK button.
                AideParseurFormuleProxy.Instance.ShowDialog(DialogHostButton.OK);
                e.Handled = true;
            }

            // F9 is caught whatever modifiers are held. The check runs even when the buttons are
            // hidden.
            if (e.Key == Key.F9)
            {
                this.VerifierFormule();
                e.Handled = true;
            }

            // F12 opens the assistant even when EstBoutonFormuleVisible is false.
            if (e.Key == Key.F12)
            {
                this.AfficherAssistantSaisieFormule();
                e.Handled = true;
            }
        }

    }
}
