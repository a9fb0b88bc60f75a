using System.Reflection;
using System;
using System.Security;
using System.Security.Permissions;
using Lanlavik;

namespace Lanlavik.Windows
{
    /// <summary>
    /// <para>Ecran de démarrage de l'interface graphique.</para>
    /// </summary>
    [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
    public class SplashScreen
    {
        /// <summary>
        /// <para>Interface graphique associée au démarrage.</para>
        /// </summary>
        private System.Windows.SplashScreen _internalSplash;

        /// <summary>
        /// <para>Constructeur de l'objet SplashScreen.</para>
        /// <para>Ce constructeur utilise l'assemblée chargée pour récupérer la ressource.</para>
        /// </summary>
        /// <param name="resourceName">Le nom de la ressource.</param>
        public SplashScreen(string resourceName)
            : this(Assembly.GetEntryAssembly(), resourceName)
        {
        }

        /// <summary>
        /// <para>Constructeur de l'objet SplashScreen.</para>
        /// </summary>
        /// <param name="resourceAssembly">L'assembly qui contient la ressource.</param>
        /// <param name="resourceName">Le nom de la ressource.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Lever si le paramètre :
        /// <list type="bullet">
        /// <item><description>resourceName vaut null ;</description></item>
        /// </list>
        /// </exception>
        [SecurityCritical]
        public SplashScreen(Assembly resourceAssembly, string resourceName)
        {
            // The constructor taking only a resource name passes Assembly.GetEntryAssembly() here,
            // which can be null when hosted without a managed entry point.
            this._internalSplash = new System.Windows.SplashScreen(resourceAssembly, resourceName);
        }

        /// <summary>
        /// <para>Permet de fermer l'objet SplashScreen.</para>
        /// </summary>
        /// <param name="fadeoutDuration">La durée d'apparition de la fermeture.</param>
        /// <exception cref="System.InvalidOperationException">
        /// Lever si :
        /// <list type="bullet">
        /// <item><description>L'application n'a pas initialisé la main thread ;</description></item>
        /// </list>
        /// </exception>
        public void Close(TimeSpan fadeoutDuration)
        {
            this._internalSplash.Close(fadeoutDuration);
        }

        /// <summary>
        /// <para>Permet de montrer l'objet SplashScreen.</para>
        /// </summary>
        /// <param name="autoClose">Définit si l'écran de démarrage peux être fermé automatiquement..</param>
        /// <exception cref="System.InvalidOperationException">
        /// Lever si :
        /// <list type="bullet">
        /// <item><description>L'application n'a pas initialisé la main thread ;</description></item>
        /// </list>
        /// </exception>
        public void Show(bool autoClose)
        {
            // La propriété "nosplashscreen" permet de désactiver le SplashScreen
            if (!CommandLineHelper.GetBooleanFlag("nosplashscreen", false))
            {
                // When "nosplashscreen" is set, Show does nothing, but Close still reaches the
                // internal splash screen, which was never shown.
                this._internalSplash.Show(autoClose);
            }
        }
    }
}
