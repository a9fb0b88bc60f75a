namespace Lanlavik.Windows.Rights
{
    using Lanlavik.Rights;

    /// <summary>
    /// Conversions d'états d'écran (lecture seule, visibilité) en droits applicables par le <see cref="FunctionManager"/>.
    /// </summary>
    public static class RightTypeHelper
    {
        /// <summary>
        /// Lecture seule : <see cref="RightType.ReadOnly"/> ; sinon <see cref="RightType.Update"/>.
        /// </summary>
        /// <param name="readOnly">Indique si l'élément est en lecture seule.</param>
        public static RightType ReadOnlyToRightType(this bool readOnly)
        {
            return readOnly ? RightType.ReadOnly : RightType.Update;
        }

        /// <summary>
        /// Visible : <see cref="RightType.Update"/> ; sinon <see cref="RightType.Hidden"/>.
        /// </summary>
        /// <param name="visible">Indique si l'élément est visible.</param>
        public static RightType VisibilityToRightType(this bool visible)
        {
            return visible ? RightType.Update : RightType.Hidden;
        }
    }
}
