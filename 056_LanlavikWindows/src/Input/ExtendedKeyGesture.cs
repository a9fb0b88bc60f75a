namespace Lanlavik.Windows.Input
{
    using System.Windows.Input;

    /// <summary>
    /// Raccourci clavier d'une commande étendue.
    /// </summary>
    public class ExtendedKeyGesture : KeyGesture, IExtendedInputGesture
    {
        /// <summary>
        /// Initialise un raccourci sur une touche seule.
        /// </summary>
        /// <param name="key">La touche.</param>
        public ExtendedKeyGesture(Key key)
            : base(key)
        {
        }

        /// <summary>
        /// Initialise un raccourci sur une touche et des modificateurs.
        /// </summary>
        /// <param name="key">La touche.</param>
        /// <param name="modifiers">Les modificateurs.</param>
        public ExtendedKeyGesture(Key key, ModifierKeys modifiers)
            : base(key, modifiers)
        {
        }

        /// <summary>
        /// Initialise un raccourci sur une touche et des modificateurs, avec le texte affiché dans les menus.
        /// </summary>
        /// <param name="key">La touche.</param>
        /// <param name="modifiers">Les modificateurs.</param>
        /// <param name="displayString">Texte du raccourci affiché dans les menus.</param>
        public ExtendedKeyGesture(Key key, ModifierKeys modifiers, string displayString)
            : base(key, modifiers, displayString)
        {
        }
    }
}
