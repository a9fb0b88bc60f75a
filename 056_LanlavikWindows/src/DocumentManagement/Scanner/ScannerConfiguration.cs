using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System;

namespace Lanlavik.Windows.DocumentManagement.Scanner
{
    /// <summary>
    /// Configuration du scanner (contexte utilisateur) : qualité, source, paramètres TWAIN et sortie. Le scan lit
    /// toujours le contexte par défaut ; <see cref="Execute"/> en applique un autre le temps d'un appel.
    /// </summary>
    public class ScannerConfiguration : UIContextBase<ScannerConfiguration>
    {
        #region Constructor

        /// <summary>
        /// Constructeur par défaut : toutes les valeurs par défaut
        /// </summary>
        public ScannerConfiguration()
        {
            Quality = new ScannerQuality();
            Source = new ScannerSource();
            TWAIN = new ScannerTWAIN();
            Output = new ScannerOutput();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Qualité du scan
        /// </summary>
        public ScannerQuality Quality { get; private set; }

        /// <summary>
        /// Source du scan (pilote et fenêtres affichées)
        /// </summary>
        public ScannerSource Source { get; private set; }

        /// <summary>
        /// Paramètres propres au pilote TWAIN
        /// </summary>
        public ScannerTWAIN TWAIN { get; private set; }

        /// <summary>
        /// Sortie du scan
        /// </summary>
        public ScannerOutput Output { get; private set; }
        #endregion

        #region Methods

        /// <summary>
        /// Copie modifiable de la configuration par défaut
        /// </summary>
        public static ScannerConfiguration CloneDefault()
        {
            return DefaultContext.Clone();
        }

        /// <summary>
        /// Exécute l'action avec la configuration donnée comme configuration par défaut, puis remet la précédente
        /// </summary>
        /// <param name="action">Action à exécuter</param>
        /// <param name="configuration">Configuration à appliquer le temps de l'action</param>
        public static BusinessResult Execute(Func<BusinessResult> action, ScannerConfiguration configuration)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            BusinessResult result = new BusinessResult();
            ExecuteInternal(() => result.Merge(action()), result, configuration);
            return result;
        }

        /// <summary>
        /// Exécute l'action avec la configuration donnée comme configuration par défaut, puis remet la précédente
        /// </summary>
        /// <typeparam name="T">Type de la valeur rendue par l'action</typeparam>
        /// <param name="action">Action à exécuter</param>
        /// <param name="configuration">Configuration à appliquer le temps de l'action</param>
        public static BusinessResult<T> Execute<T>(Func<BusinessResult<T>> action, ScannerConfiguration configuration)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            BusinessResult<T> result = new BusinessResult<T>();
            ExecuteInternal(() =>
            {
                BusinessResult<T> resultAction = action();
                result.Merge(resultAction);
                result.Value = resultAction.Value;
            }, result, configuration);
            return result;
        }

        /// <summary>
        /// Applique la configuration, exécute l'action et remet la configuration précédente, même en cas d'exception ;
        /// une configuration refusée ajoute une erreur et l'action n'est pas exécutée.
        /// </summary>
        private static void ExecuteInternal(Action action, BusinessResult result, ScannerConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }
            ScannerConfiguration previous = DefaultContext;
            if (!TryChange(configuration))
            {
                result.AddError(BusinessErrorKinds.DocumentManagementRef.OnGoingChanges, ResourceTypes.Framework, "DocumentManagement.Scanner.OnGoingChangesError");
                return;
            }
            try
            {
                action();
            }
            finally
            {
                Change(previous);
            }
        }

        /// <summary>
        /// Reprend les valeurs de la source dans des copies propres à cette configuration
        /// </summary>
        /// <param name="source">Configuration source</param>
        protected override void Assign(ScannerConfiguration source)
        {
            base.Assign(source);
            Quality = source.Quality.Clone();
            Source = source.Source.Clone();
            TWAIN = source.TWAIN.Clone();
            Output = source.Output.Clone();
        }

        /// <summary>
        /// Une configuration figée fige aussi ses parties
        /// </summary>
        protected override bool BeforeRaisePropertyChanged(string propertyName)
        {
            if (propertyName == "IsFrozen" && IsFrozen)
            {
                Quality.Freeze();
                Source.Freeze();
                TWAIN.Freeze();
                Output.Freeze();
            }
            return base.BeforeRaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Retourne une représentation de la configuration dans une chaîne de caractères
        /// </summary>
        public override string ToString()
        {
            return string.Concat(Quality, Source, TWAIN, Output);
        }
        #endregion
    }
}
