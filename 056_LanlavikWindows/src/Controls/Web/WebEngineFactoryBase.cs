using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics;
using System;
using System.IO;
using System.Reflection;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Une fabrique de Web Engines.
    /// </summary>
    internal abstract class WebEngineFactoryBase
    {
        #region Attributes
        /// <summary>
        /// Le nom de la dll des web engines.
        /// </summary>
        private string _dllOfWebEngines = "ZALNETRO.Windows.Web.Interop.dll";


        /// <summary>
        /// Type name passed to CreateInstanceFrom. It is set from the constructor argument.
        /// </summary>
        private string _browserWebEngine;

        /// <summary>
        /// Indique si le fichier de l'assembly est bien présent
        /// </summary>
        private bool? _isWebEnginesAssemblyFileExist = null;

        /// <summary>
        /// Le chemin du fichier d'assembly contenant la classe de web engine choisit
        /// </summary>
        private string _webEnginesAssemblyFilePath;
        #endregion

        #region Properties

        /// <summary>
        /// Retourne ou modifie la dll des web engines.
        /// </summary>
        internal string DllOfWebEngines
        {
            get { return _dllOfWebEngines; }
            // Changing this after the path has been read has no effect, because the path is cached
            // on first use.
            set { _dllOfWebEngines = value; }
        }

        /// <summary>
        /// Web engine utilisé.
        /// </summary>
        /// <value>Nom du type du web engine.</value>
        internal string BrowserWebEngines
        {
            get
            {
                return _browserWebEngine;
            }
            set
            {
                _browserWebEngine = value;
            }
        }

        /// <summary>
        /// Retourne le chemin du fichier d'assembly contenant la classe de web engine choisit
        /// </summary>
        private string WebEnginesAssemblyFilePath
        {
            get
            {
                if (_webEnginesAssemblyFilePath == null)
                {
                    // The file name is resolved against the application base directory, for
                    // example <base>\ZALNETRO.Windows.Web.Interop.dll, and kept.
                    _webEnginesAssemblyFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DllOfWebEngines);
                }
                return _webEnginesAssemblyFilePath;
            }
        }

        /// <summary>
        /// Retourne true si le fichier d'assembly contenant la classe de web engine choisit existe
        /// </summary>
        internal bool IsWebEnginesAssemblyFileExist
        {
            get
            {
                if (_isWebEnginesAssemblyFileExist == null)
                {
                    // File.Exists runs once per factory. A file added or removed later is not
                    // noticed by this instance.
                    _isWebEnginesAssemblyFileExist = File.Exists(WebEnginesAssemblyFilePath);
                }
                return _isWebEnginesAssemblyFileExist.Value;
            }
        }
        #endregion

        #region Initialisation et constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="WebEngineFactoryBase"/> avec la dll du web engine spécifiée.
        /// </summary>
        /// <param name="dllOfWebEngine">Nom de la dll contenant le web engine à utiliser.</param>
        protected WebEngineFactoryBase(string dllOfWebEngine)
        {
            _browserWebEngine = dllOfWebEngine;
            // Registered when the factory is built, so CefSharp assemblies can be resolved from
            // the architecture folder before the first engine is created.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }
        #endregion     

        #region Methods

        /// <summary>
        /// Build le webEngine fourni par la dll spécifié <see cref="DllOfWebEngines"/>.
        /// </summary>
        /// <returns>Instance de l'interface <see cref="IWebEngine" /> dans <see cref="BusinessResult{T}" />.</returns>
        internal virtual BusinessResult<IWebEngine> MakeWebEngine(IWebEngineParameters webEngineParameters = null)
        {
            // Null parameters fall back to the defaults, which disable the PDF extension.
            IWebEngineParameters internalWebEngineParameters = webEngineParameters ?? new DefaultWebEnginParameters();
            BusinessResult<IWebEngine> result = new BusinessResult<IWebEngine>();
            if (this.IsWebEnginesAssemblyFileExist)
            {
                // Only TypeLoadException becomes a business error. Any other failure in loading,
                // casting or InitializeCefSharp reaches the caller.
                try
                {
                    //Chargement d'une instance de l'objet depuis le fichier spécifié et le nom du type spécifié, en appelant le constructeur par défaut de l'objet
                    result.Value = (IWebEngine)System.Activator.CreateInstanceFrom(WebEnginesAssemblyFilePath, _browserWebEngine).Unwrap();
                    // CefSharp is initialised on each newly created engine before it is returned.
                    result.Value.InitializeCefSharp(internalWebEngineParameters);
                }
                catch (TypeLoadException ex)
                {
                    Trace.Write(ex);
                    // This error names the type that failed to load, whereas the missing-file
                    // error names the path.
                    result.AddError(BusinessErrorKinds.WebApiHostRef.FileNotFound, ResourceTypes.Framework, "Host.WebInterop.FileNotFound", _browserWebEngine);
                }
            }
            else
            {
                result.AddError(BusinessErrorKinds.WebApiHostRef.FileNotFound, ResourceTypes.Framework, "Host.WebInterop.FileNotFound", WebEnginesAssemblyFilePath);
            }
            return result;
        }

        /// <summary>
        /// Méthode CurrentDomain_AssemblyResolve.
        /// </summary>
        /// <param name="sender">Objet issue de l'évènement.</param>
        /// <param name="args">Arguments supplémentaires de l'évènement.</param>
        /// <returns>Assembly.</returns>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Requests for assemblies other than CefSharp return null and are left to other
            // resolvers.
            if (args.Name.StartsWith("CefSharp", StringComparison.OrdinalIgnoreCase))
            {
                // Keeps only the simple name, for example "CefSharp.Core, Version=...,
                // Culture=neutral" gives "CefSharp.Core.dll".
                string assemblyName = args.Name.Split(new[] { ',' }, 2)[0] + ".dll";
                // In a 64-bit process this gives <appbase>\cefsharp\x64\CefSharp.Core.dll. A
                // 32-bit process uses the x86 folder.
                string archSpecificPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "cefsharp", Environment.Is64BitProcess ? "x64" : "x86", assemblyName);
                // A missing file returns null, so resolution fails as if this handler were absent.
                return File.Exists(archSpecificPath) ? Assembly.LoadFile(archSpecificPath) : null;
            }

            return null;
        }
        #endregion
    }
}
