/*
 * Windows form for the screen that saves parametrage settings. It builds its controls, creates a
 * SauvegardeParametrageModule through UIModuleFactory to serve as its data module, and moves that
 * module's manager to the first item. The Module property is a typed view over the inherited
 * InternalModule, so every screen action runs through the module.
 */
using System.Data.SqlClient;
using System.Windows;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Lanlavik.CFGIP.Common;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Windows;
using Ionic.Zip;
using Lanlavik.Progiciel.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
  public partial class SauvegardeParametrageForm : Lanlavik.Progiciel.Windows.UIForm
  {

    private void InitializeModule()
    {
      // The factory creates the module, and the module's constructor attaches the handlers for the
      // manager's first-move and refresh events.
      this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SauvegardeParametrageModule>();
    }

    public SauvegardeParametrageModule Module
    {
      // The cast throws if InternalModule holds another module type. Setting Module replaces the
      // instance that InitializeModule created.
      get { return (SauvegardeParametrageModule)this.InternalModule; }
      set { this.InternalModule = value; }
    }

    public SauvegardeParametrageForm()
    {
      InitializeComponent();
      InitializeModule();
      // This call must come after InitializeModule, because Module reads InternalModule and the
      // manager belongs to that module.
      Module.Manager.MoveCurrentToFirst();
    }
  }
}
