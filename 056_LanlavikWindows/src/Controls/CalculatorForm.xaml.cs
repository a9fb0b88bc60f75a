namespace Lanlavik.Windows.Controls
{
    using System.Globalization;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Host;

    /// <summary>
    /// Fenêtre de la calculatrice ouverte depuis une zone de saisie (<see cref="CalculatorManager"/>) :
    /// l'équation saisie est évaluée à chaque caractère, validée par Entrée dans l'historique.
    /// </summary>
    internal partial class CalculatorForm : UIFormBase
    {
        /// <summary>
        /// Empêche le traitement d'un changement de texte provoqué par la correction de la formule.
        /// </summary>
        private bool _isUpdatingFormula;

        /// <summary>
        /// Constructeur de la fenêtre
        /// </summary>
        public CalculatorForm()
        {
            InitializeComponent();
            InternalModule = UIModuleFactory.CreateModule<CalculatorModule>();
            PrepareParamChanged += CalculatorForm_PrepareParamChanged;
            DialogButtonClick += CalculatorForm_DialogButtonClick;
        }

        /// <summary>
        /// Module de la calculatrice
        /// </summary>
        public CalculatorModule Module
        {
            get { return (CalculatorModule)InternalModule; }
        }

        /// <summary>
        /// Format du résultat
        /// </summary>
        public string FormatText
        {
            get { return Module.FormatText; }
            set { Module.FormatText = value; }
        }

        /// <summary>
        /// Zone de saisie qui a ouvert la calculatrice
        /// </summary>
        public ExtendedTextBox OwnerTextBox
        {
            get { return Module.OwnerTextBox; }
            set
            {
                Module.OwnerTextBox = value;
                Module.TextBoxTextType = value != null ? value.TextType : default(TextType?);
            }
        }

        /// <summary>
        /// Résultat du calcul dans la culture courante, null sans résultat
        /// </summary>
        public string Result
        {
            get { return Module.Result.HasValue ? Module.Result.Value.ToString(CultureInfo.CurrentCulture) : null; }
        }

        /// <summary>
        /// Opération complète effectuée, suivie de son résultat
        /// </summary>
        public string Equation
        {
            get { return Module.FinalEquation; }
        }

        /// <summary>
        /// Le paramètre est l'équation initiale de la zone de saisie.
        /// </summary>
        private void CalculatorForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.InitialText = e.Param as string;
            Module.Reset();
            if (!string.IsNullOrEmpty(Module.Formula))
            {
                Module.EvaluateFormula();
            }
        }

        /// <summary>
        /// OK valide la formule en cours avant que le résultat ne soit lu.
        /// </summary>
        private void CalculatorForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.DialogResult == DialogResult.OK && !string.IsNullOrEmpty(Module.Formula))
            {
                Module.ValidateFormula();
            }
        }

        /// <summary>
        /// Corrige la formule selon le caractère ajouté en fin de saisie, puis l'évalue.
        /// </summary>
        private void FormulaTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_isUpdatingFormula)
            {
                return;
            }

            var textBox = (TextBox)sender;
            var previousFormula = Module.Formula ?? string.Empty;
            var text = textBox.Text ?? string.Empty;
            _isUpdatingFormula = true;
            try
            {
                Module.Formula = text;
                if (text.Length == previousFormula.Length + 1 && text.StartsWith(previousFormula, System.StringComparison.Ordinal))
                {
                    var character = text[text.Length - 1];
                    if (character == '(')
                    {
                        Module.ManageOpeningBracket(character);
                    }
                    else if (character == ')')
                    {
                        Module.ManageClosingBracket();
                    }
                    else if (character == '-')
                    {
                        Module.ManageSubstraction();
                    }
                    else if (CalculatorManager.IsOperator(character))
                    {
                        Module.ManageOperatorExceptSubstraction();
                    }
                    else if (CalculatorManager.IsComma(character))
                    {
                        Module.ManageComma();
                    }
                }

                if (!string.IsNullOrEmpty(Module.Formula))
                {
                    Module.EvaluateFormula();
                }

                if (textBox.Text != Module.Formula)
                {
                    textBox.Text = Module.Formula;
                }
                textBox.CaretIndex = textBox.Text.Length;
            }
            finally
            {
                _isUpdatingFormula = false;
            }
        }

        /// <summary>
        /// Entrée valide la formule en cours dans l'historique.
        /// </summary>
        private void FormulaTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && !string.IsNullOrEmpty(Module.Formula))
            {
                _isUpdatingFormula = true;
                try
                {
                    Module.ValidateFormula();
                }
                finally
                {
                    _isUpdatingFormula = false;
                }
                e.Handled = true;
            }
        }
    }
}
