/*
 * Sets up a dialog that shows an exception's text. On construction it wires the text box, caps the
 * window height, decides whether the chat bot control appears and sets a localized title. The chat
 * bot switches are static and shared by every instance, and they are read only inside the
 * constructor, so they must be set before a form is created to affect it.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using Xceed.Wpf.Toolkit;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rights;
using Lanlavik.Rights;

namespace Lanlavik.Windows.Host
{
    /// <summary>
    /// Interaction logic for ExceptionMessageForm.xaml
    /// </summary>
    public partial class ExceptionMessageForm : UIFormBase
    {
        public ExceptionMessageForm()
        {
            InitializeComponent();

            // Each text change selects the whole text, so a message set after construction appears
            // selected.
            txtbx.TextChanged += Txtbx_ExceptionMessageChanged;

            // Caps the height at 80% of the work area; for example, 1000 px of work area gives
            // 800.
            this.MaxHeight = SystemParameters.WorkArea.Height * .8;
            this.IsScrollable = false;

            // The control is visible only when all four hold: the flag is on, the command and
            // function are both set, and the function's right is Update.
            if (CanChatBotButtonVisible && ChatBotCommand != null && ChatBotFuntion != null && ChatBotFuntion.RightType == RightType.Update)
            {
                FunctionManager.SetOverrideVisibility(xWithChatBot, Visibility.Visible);
            }
            else
            {
                FunctionManager.SetOverrideVisibility(xWithChatBot, Visibility.Collapsed);
            }


            // Set the Title dynamically
            try
            {
                // Any exception from the formatted lookup falls back to the title that takes no
                // product name.
                this.Title = LocalizedResourceManager.GetString("Main.CriticalErrorTitle", ApplicationBase.Current.ApplicationProductName);
            }
            catch
            {
                this.Title = LocalizedResourceManager.GetString("Main.CriticalErrorTitleByDefault");
            }
        }

        private void Txtbx_ExceptionMessageChanged(object sender, TextChangedEventArgs e)
        {
            txtbx.SelectAll();
        }

        private static bool _canChatBotButtonVisible = true;
       
        public string DisplayedMessage { get; set; }

        public static bool CanChatBotButtonVisible
        {
            get { return _canChatBotButtonVisible; }
            set { _canChatBotButtonVisible = value; }
        }

        public static DelegateCommand ChatBotCommand { get; internal set; }

        public static Function ChatBotFuntion { get; internal set; }
    }
}
