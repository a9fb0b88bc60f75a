namespace Lanlavik.Compta.Common.Menus
{
    /// <summary>
    /// Static access to menu preferences; the instance must be given through SetInstance before any
    /// screen is opened.
    /// </summary>
    public static class MenuParametreManager
    {
        /// <summary>
        /// Instance héritant de <see cref="IMenuParametreManager"/>
        /// </summary>
        private static IMenuParametreManager _instance;


        /// <summary>
        /// Définit l'instance à utiliser
        /// </summary>
        /// <param name="instance">Instance à utiliser</param>
        public static void SetInstance(IMenuParametreManager instance)
        {
            // Replaces any previous instance; nothing else in this class sets it.
            _instance = instance;
        }


        public static void OuvrirEcranPreferenceEtalon()
        {
            // Throws NullReferenceException if SetInstance has not been called first.
            _instance.OuvrirEcranPreferenceEtalon();
        }
    }
}
