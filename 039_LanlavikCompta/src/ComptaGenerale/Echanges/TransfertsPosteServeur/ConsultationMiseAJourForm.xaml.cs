/*
 * Code-behind that builds the form's XAML content and then attaches a ConsultationMiseAJourModule
 * created by UIModuleFactory, which the Module property exposes with its concrete type.
 * InitializeModule must run before Module is read, because the property only casts InternalModule.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public partial class ConsultationMiseAJourForm
    {

        private void InitializeModule()
        {
            // The factory result is stored through the IUIModule-typed InternalModule. The Module
            // property casts it back to ConsultationMiseAJourModule.
            InternalModule = (IUIModule) UIModuleFactory.CreateModule<ConsultationMiseAJourModule>();
        }

        public ConsultationMiseAJourModule Module
        {
            // The cast relies on InitializeModule having stored a ConsultationMiseAJourModule. The
            // constructor guarantees this for instances built through it.
            get { return (ConsultationMiseAJourModule) InternalModule; }
        }

        public ConsultationMiseAJourForm()
        {
            InitializeComponent();
            InitializeModule();
        }
    }
}
