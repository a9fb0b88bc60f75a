using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;

namespace Lanlavik.Windows.Host
{
	#region public partial class MessageForm

	/// <summary>
	/// Description résumée pour MessageForm.
	/// </summary>
    public partial class MessageForm : Lanlavik.Windows.UIFormBase, IClipboardContentProducer
	{
        /// <summary>
        /// The form binds to itself, so the Msg binding in the XAML reads this instance.
        /// </summary>
        public MessageForm()
		{
			InitializeComponent();
            this.DataContext = this;
        }

        #region Dependancy Properties


        /// <summary>
        /// Identifies the <see cref="Msg"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MsgProperty = DependencyProperty.Register("Msg", typeof(string), typeof(MessageForm), new UIPropertyMetadata(string.Empty));


        /// <summary>
        /// Identifies the <see cref="Icone"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IconeProperty = DependencyProperty.Register("Icone", typeof(string), typeof(MessageForm), new UIPropertyMetadata(string.Empty, OnIconePropertyChanged));


        #region Msg

        /// <summary>
        /// Gets or sets the <see cref="Msg"/> value.
        /// </summary>
        public string Msg
        {
            get { return (string)GetValue(MsgProperty); }
            // The setter stores the resolved resource text, not the key, so reading Msg back gives
            // the resolved text.
            set { SetValue(MsgProperty, FrameworkResources.Instance.GetString(value)); }
        }

        #endregion

        #region Icone

        /// <summary>
        /// Gets or sets the <see cref="Icone"/> value.
        /// </summary>
        public string Icone
        {
            get { return (string)GetValue(IconeProperty); }
            set { SetValue(IconeProperty, value); }
        }

        /// <summary>
        /// Called when <see cref="IconeProperty"/> value changed.
        /// </summary>
        private static void OnIconePropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            MessageForm form = (MessageForm)depObj;

            // Every change to Icone updates the image, including a reset to an empty value.
            form.UpdateIcone((string)e.NewValue);
        }

        #endregion
        #endregion

        #region DefaultResultButton

        public DialogHostFlags DefaultResultButton
        {
            // A different name for the base DefaultResult, so code built for message boxes can set
            // the default button.
            get => base.DefaultResult;
            set => base.DefaultResult = value;
        }

        #endregion

        internal void UpdateIcone(string iconeReference)
        {
            if(!string.IsNullOrEmpty(iconeReference))
            {
                // A resource reference tracks the resource, so the image follows when the resource
                // dictionary changes.
                xImgMsg.SetResourceReference(System.Windows.Controls.Image.SourceProperty, iconeReference);
                xImgMsg.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden keeps the 32x32 space reserved, so the text column does not shift.
                xImgMsg.Visibility = Visibility.Hidden;
            }
        }
        #region IClipboardContentProducer Members

        /// <summary>
        /// Gets the clipboard content.
        /// </summary>
        /// <value>The clipboard content.</value>
        public string ClipboardContent { get { return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", Title, Environment.NewLine, Msg); } }
        #endregion
    }

	#endregion
}
