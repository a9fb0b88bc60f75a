using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Fournit les méthodes pour les objets de type <see cref="BusinessViolation"/>.
    /// </summary>
    public static class BusinessViolationExtensions
    {
        /// <summary>
        /// Permet de spécifier la manière dont le violation sera affiché.
        /// </summary>
        public static void SetUIViolationRender(this BusinessViolation businessViolation, ShowTypes showType)
        {
            ((IBusinessViolation)businessViolation).SetUIViolationRender(showType);
        }
    }
}
