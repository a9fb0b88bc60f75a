using Lanlavik.Data;
using Lanlavik.Data.DocumentManagement.Scanner;
using Lanlavik.Data.Internal;
using Lanlavik.Data.IO;
using System.Collections.Generic;
using System.IO;

namespace Lanlavik.Windows.DocumentManagement.Scanner
{
    /// <summary>
    /// Classe d'acquisition avec les Scanners
    /// </summary>
    public abstract class InternalScannerBase : IScannerService
    {
        #region Properties

        /// <summary>
        /// Renvoi le chemin complet du fichier à produire
        /// </summary>
        protected string FullFileName
        {
            get;
            private set;
        }

        /// <summary>
        /// Indique si l'acquisition est en cours
        /// </summary>
        private bool InAcquiring
        {
            // Plain flag with no locking. It rejects a second Scan call on the same instance while
            // one is running, but gives no protection across threads.
            get;
            set;
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        protected InternalScannerBase()
        {
        }
        #endregion

        #region Methodes Privées

        /// <summary>
        /// Vérifier la configuration et essayer de l'appliquer
        /// </summary>
        private BusinessResult CheckConfiguration(bool showVisual = false)
        {
            // Each unsupported setting adds a warning, not an error. Only the auto-split check
            // below adds an error.
            BusinessResult result = new BusinessResult();

            if (!SetEnableDuplex(ScannerConfiguration.DefaultContext.Quality.EnableDuplex))
            {
                result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.Quality_EnableDuplexUnavailable");
            }
            if (!SetPixelType(ScannerConfiguration.DefaultContext.Quality.PixelType))
            {
                result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.Quality_PixelTypeUnavailable");
            }
            if (!SetResolution(ScannerConfiguration.DefaultContext.Quality.Resolution))
            {
                result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.Quality_ResolutionUnavailable");
            }
            if (!SetShowAdvancedProperties(ScannerConfiguration.DefaultContext.Source.ShowAdvancedProperties))
            {
                result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.Source_ShowAdvancedPropertiesUnavailable");
            }
            if (!SetShowGauge(ScannerConfiguration.DefaultContext.Source.ShowGauge))
            {
                result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.Source_ShowGaugeUnavailable");
            }

            // The driver decides which extra settings are applied. Any driver other than Twain or
            // WIA throws.
            switch (ScannerConfiguration.DefaultContext.Source.Driver)
            {
                case ScannerDriver.Twain:
                    // Seul le driver TWAIN autorise l'application des paramètres ci-dessous (ImageProcessing)
                    if (!SetAutoBrightness(ScannerConfiguration.DefaultContext.TWAIN.AutoBrightness))
                    {
                        result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.TWAIN_AutoBrightnessUnavailable");
                    }
                    if (!SetAutoDeskew(ScannerConfiguration.DefaultContext.TWAIN.AutoDeskew))
                    {
                        result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.TWAIN_AutoDeskewUnavailable");
                    }
                    if (!SetAutoDiscardBlankPages(ScannerConfiguration.DefaultContext.TWAIN.AutoDiscardBlankPages))
                    {
                        result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.TWAIN_AutoDiscardBlankPagesUnavailable");
                    }

                    if (!SetAutoFeed(ScannerConfiguration.DefaultContext.TWAIN.AutoFeed))
                    {
                        result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.TWAIN_AutoFeedUnavailable");
                    }
                    if (!SetAutoScan(ScannerConfiguration.DefaultContext.TWAIN.AutoScan))
                    {
                        result.AddWarning(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.TWAIN_AutoScanUnavailable");
                    }

                    // Auto-split is an error when it is requested together with
                    // ShowAdvancedProperties, or when AutoFeed and AutoScan cannot both be forced
                    // on. Forcing them overrides the values applied just above. Because of
                    // short-circuiting, SetAutoSplitPages runs only when none of those conditions
                    // hold, and a false return is an error only when splitting is requested.
                    if ((ScannerConfiguration.DefaultContext.TWAIN.AutoSplitPages && (ScannerConfiguration.DefaultContext.Source.ShowAdvancedProperties || !(SetAutoFeed(true) && SetAutoScan(true)))) || (!SetAutoSplitPages(ScannerConfiguration.DefaultContext.TWAIN.AutoSplitPages) && ScannerConfiguration.DefaultContext.TWAIN.AutoSplitPages))
                    {
                        result.AddError(BusinessErrorKinds.DocumentManagementRef.ScannerAutoSplitPagesUnavailable, ResourceTypes.Framework, "DocumentManagement.Scanner.TWAIN_AutoSplitPagesUnavailable");
                    }
                    break;

                case ScannerDriver.WIA:
                    // Le 'more use' est parfois obligatoire
                    if (showVisual && ScannerConfiguration.DefaultContext.Source.ShowAdvancedProperties)
                    {
                        BusinessResult resultShow = ShowAdvancedProperties();
                        result.Merge(resultShow);
                    }
                    break;

                default: throw new ScannerUnmanagedDriverException(ScannerConfiguration.DefaultContext.Source.Driver);
            }
            return result;
        }
        
        /// <summary>
        /// Ouvre le scanner et applique la configuration
        /// </summary>
        private BusinessResult OpenSourceAndCheckConfiguration(bool autoClose = true, bool showSelectSource = true, bool showVisual = false)
        {
            BusinessResult result = new BusinessResult();
            // showSelectSource is passed as OpenSource's showVisual argument.
            BusinessResult resultOpen = OpenSource(showSelectSource);
            result.Merge(resultOpen);
            if (resultOpen.IsSuccess)
            {
                try
                {
                    BusinessResult resultCheck = CheckConfiguration(showVisual);
                    // When the source is kept open for scanning, unavailable-property warnings are
                    // dropped from the scan result. The interface check, which closes the source,
                    // keeps them.
                    if (!autoClose)
                    {
                        resultCheck.Clear(BusinessErrorKinds.DocumentManagementRef.ScannerPropertyUnavailable);
                    }
                    result.Merge(resultCheck);
                }
                finally
                {
                    // The source stays open only when autoClose is false and everything succeeded.
                    // In every other case it is closed here, including when an exception is
                    // thrown.
                    if (autoClose || !result.IsSuccess)
                    {
                        CloseSource();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de scanner
        /// </summary>
        private BusinessResult<IEnumerable<string>> Scan()
        {
            BusinessResult<IEnumerable<string>> result = new BusinessResult<IEnumerable<string>>();
            // This returns before the flag is touched, so the running scan's finally block alone
            // resets it.
            if (InAcquiring)
            {
                result.AddError(BusinessErrorKinds.DocumentManagementRef.ScannerAlreadyInUse, ResourceTypes.Framework, "DocumentManagement.Scanner.ScannerAlreadyInUse");
                return result;
            }
            List<string> allFileNames = new List<string>();
            InAcquiring = true;
            try
            {
                BusinessResult<string> resultEvaluate = ScannerConfiguration.DefaultContext.Output.EvaluateFullFileName();
                result.Merge(resultEvaluate);
                if (resultEvaluate.IsSuccess)
                {
                    FullFileName = resultEvaluate.Value;
                    // The first opening shows source selection and advanced properties and keeps
                    // the source open for the first pass.
                    BusinessResult resultOpenAndCheckConfiguration = OpenSourceAndCheckConfiguration(false, true, true);
                    result.Merge(resultOpenAndCheckConfiguration);
                    if (resultOpenAndCheckConfiguration.IsSuccess)
                    {
                        bool resume = false;
                        bool isPageAcquired = false;
                        // Captured once from the first evaluated name, so every indexed name below
                        // is derived from the same base file.
                        FileInfo fileInfo = new FileInfo(FullFileName);
                        do
                        {
                            // From the second pass on, the source closed at the end of the
                            // previous pass is reopened without source selection or advanced
                            // properties.
                            if (isPageAcquired)
                            {
                                BusinessResult resultOpenAndCheckConfigurationAgain = OpenSourceAndCheckConfiguration(false, false, false);
                                result.Merge(resultOpenAndCheckConfigurationAgain);
                            }
                            // In split mode each pass writes to a new indexed file. Otherwise the
                            // loop runs once.
                            resume = CheckAutoSplitPagesActive();
                            if (resume)
                            {
                                BusinessResult<FileInfo> resultIndexedFileName = FileInfoHelper.GetNewIndexedFileName(fileInfo);
                                FullFileName = resultIndexedFileName.Value.FullName;
                            }
                            try
                            {
                                BusinessResult resultSelectFeeder = SelectFeeder();
                                result.Merge(resultSelectFeeder);
                                if (resultSelectFeeder.IsSuccess)
                                {
                                    BusinessResult<string> resultScanPages = ScanPages();
                                    result.Merge(resultScanPages);
                                    // A null value means this pass produced no file. Only non-null
                                    // names are collected.
                                    if (resultScanPages.Value != null)
                                    {
                                        allFileNames.Add(resultScanPages.Value);
                                    }
                                }
                                if (resume)
                                {
                                    // In split mode an empty feeder ends the loop normally. For
                                    // example, if three passes produce files and the fourth finds
                                    // the feeder empty, the result is a success with three names.
                                    // ScannerNoDocumentGenerated replaces the cleared error only
                                    // when no pass produced a file.
                                    if (result.HasViolations(BusinessErrorKinds.DocumentManagementRef.ScannerNoPaperInFeeder))
                                    {
                                        // Pas de page dans le chargeur + il y a des documents générés => on purge l'erreur "pas de document dans le chargeur" Et on désactive la boucle (resume = false)
                                        result.Clear(BusinessErrorKinds.DocumentManagementRef.ScannerNoPaperInFeeder);
                                        if (allFileNames.Count == 0)
                                        {
                                            result.AddError(BusinessErrorKinds.DocumentManagementRef.ScannerNoDocumentGenerated, ResourceTypes.Framework, "DocumentManagement.Scanner.NoDocumentGenerated");
                                        }
                                        resume = false;
                                    }
                                    else if (result.HasViolations(BusinessErrorKinds.DocumentManagementRef.ScannerNoDocumentGenerated))
                                    {
                                        // Quand on est pas dans la boucle, si on scan plusieurs pages dans un fichier, l'algo renvoi la page vierge finale qui créé l'erreur "aucun document généré" => Dans ce cas là, on ignore l'erreur
                                        result.Clear(BusinessErrorKinds.DocumentManagementRef.ScannerNoDocumentGenerated);
                                    }
                                }
                            }
                            finally
                            {
                                // The source is closed after every pass, even when an exception is
                                // thrown. isPageAcquired makes the next pass reopen it.
                                CloseSource();
                                isPageAcquired = true;
                            }
                        }
                        while (resume && result.IsSuccess);
                    }
                }
            }
            finally
            {
                // Cleared whether or not the scan failed, so FullFileName is set only during an
                // acquisition.
                FullFileName = null;
                InAcquiring = false;
            }
            if (result.IsSuccess)
            {
                // En mode autosplitPages, on ne peut pas renvoyer une erreur "aucun document généré" puisqu'il peut y avoir une page vierge dans le flux
                if (allFileNames.Count > 0)
                {
                    // Value is assigned only on success with at least one file. It is never
                    // assigned an empty list.
                    result.Value = allFileNames;
                }
            }
            return result;
        }

        #endregion

        #region Méthodes abstraites

        /// <summary>
        /// Vérifie si l'on est dans le mode splitter
        /// </summary>
        protected abstract bool CheckAutoSplitPagesActive();
        
        /// <summary>
        /// Ferme le scanner
        /// </summary>
        protected abstract void CloseSource();

        /// <summary>
        /// Ouvre le scanner
        /// </summary>
        /// <param name="showVisual"></param>
        protected abstract BusinessResult OpenSource(bool showVisual = false);

        /// <summary>
        /// Scanne les pages
        /// </summary>
        protected abstract BusinessResult<string> ScanPages();

        /// <summary>
        /// Sélection du feeder
        /// </summary>
        protected abstract BusinessResult SelectFeeder();

        /// <summary>
        /// Affiche les propriétés avancées
        /// </summary>
        protected abstract BusinessResult ShowAdvancedProperties();

        #endregion

        #region Méthodes virtuelles

        /// <summary>
        /// Permet de modifier la activation du DUplex 
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetEnableDuplex(bool value)
        {
            // Default for every setter below: the property is reported unavailable. A subclass
            // overrides only the settings its device supports, and any setter it does not override
            // produces a warning in CheckConfiguration.
            return false;
        }

        /// <summary>
        /// Permet de modifier la PixelType
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetPixelType(ScannerPixelType value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier la Resolution
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetResolution(int value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier le mode AvancedProperties
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetShowAdvancedProperties(bool value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier le mode ShowGauge
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetShowGauge(bool value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier la propriété AutoBrightness
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetAutoBrightness(bool value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier la propriété AutoDeskew
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetAutoDeskew(bool value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier la propriété AutoDiscardBlankPages
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetAutoDiscardBlankPages(bool value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier la propriété AutoFeed
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetAutoFeed(bool value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier la propriété AutoScan
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetAutoScan(bool value)
        {
            return false;
        }

        /// <summary>
        /// Permet de modifier la propriété AutoSplitPages
        /// </summary>
        /// <param name="value"></param>
        /// <returns>True si la propriété est disponible</returns>
        protected virtual bool SetAutoSplitPages(bool value)
        {
            return false;
        }
        #endregion

        #region Interface IScanner

        /// <summary>
        /// Vérifier la configuration et essayer de l'appliquer (permet de notifier quand un paramètre n'est pas applicable)
        /// </summary>
        BusinessResult IScannerService.CheckConfiguration()
        {
            // Uses the defaults: source selection shown, advanced properties not shown, and the
            // source always closed afterward, with unavailable-property warnings kept.
            return OpenSourceAndCheckConfiguration();
        }

        /// <summary>
        /// Permet de scanner
        /// </summary>
        BusinessResult<IEnumerable<string>> IScannerService.Scan()
        {
            return Scan();
        }

        #endregion

    }
}
