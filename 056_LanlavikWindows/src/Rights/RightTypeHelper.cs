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

        /// <summary>
        /// Le plus restrictif des deux droits (l'ordre de <see cref="RightType"/> va du plus restrictif au plus large).
        /// </summary>
        /// <param name="rightType1">Premier droit.</param>
        /// <param name="rightType2">Second droit.</param>
        public static RightType GetMoreRestritive(RightType rightType1, RightType rightType2)
        {
            return rightType1 < rightType2 ? rightType1 : rightType2;
        }
    }
}
