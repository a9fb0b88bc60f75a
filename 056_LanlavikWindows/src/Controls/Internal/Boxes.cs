namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Valeurs booléennes déjà encapsulées, partagées par les métadonnées des propriétés.
    /// </summary>
    internal static class Boxes
    {
        /// <summary>
        /// Valeur vrai encapsulée.
        /// </summary>
        internal static readonly object True = true;
    }
}
