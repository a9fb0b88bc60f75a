/*
 * Reads the nonpublic Expander property of a WPF GroupItem through reflection.
 */
using System.Reflection;

namespace Lanlavik.Windows.Data
{
    public static class GroupItemHelper
    {
        /// <summary>
        /// Permet d'obtenir l'expander correspondant à un GroupItem
        /// </summary>
        /// <returns>null ou l'expander correspondant</returns>
        public static System.Windows.Controls.Expander GetExpander(System.Windows.Controls.GroupItem groupItem)
        {
            // The PropertyInfo is looked up once and cached in a static field for later calls.
            if (_piExpander == null)
                _piExpander = typeof(System.Windows.Controls.GroupItem).GetProperty("Expander", BindingFlags.NonPublic | BindingFlags.Instance);

            // The result is null when the property holds no Expander.
            return _piExpander.GetValue(groupItem) as System.Windows.Controls.Expander;
        }

        private static PropertyInfo _piExpander;
    }
}
