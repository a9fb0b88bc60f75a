/*
 * Holds the code-behind of a form that loads its XAML and then attaches a DefusionDossierGCModule
 * from UIModuleFactory as its InternalModule. The Module property gives typed access to that
 * module.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Lanlavik.Compta.Common;

using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.Windows;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion
{
    /// <summary>
    /// Fiche de défusion de dossier GC
    /// </summary>
    public partial class DefusionDossierGCForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<DefusionDossierGCModule>();
        }

        /// <summary>
        /// Accès au module de la fiche
        /// </summary>
        public DefusionDossierGCModule Module
        {
            get
            {
                // This is a direct cast, so it throws InvalidCastException if InternalModule has
                // been replaced by another module type.
                return (DefusionDossierGCModule)InternalModule;
            }
        }

        #region Construction fiche
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public DefusionDossierGCForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the XAML fields exist before the module is
            // created.
            InitializeModule();
        }
        #endregion
    }
}
