/*
 * Dialog host for entering a VAT down payment: it creates its module and adds OK and Cancel
 * buttons. On OK it runs the module manager's save and keeps the click marked handled when that
 * save fails.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
  public partial class SaisieAcompteTVAForm : Lanlavik.Compta.Common.Contextes.ContexteFormBase
  {
    private void InitializeModule()
    {
      // The module comes from the factory, and the Module property casts InternalModule back to
      // SaisieAcompteTVAModule.
      this.InternalModule = UIModuleFactory.CreateModule<SaisieAcompteTVAModule>();
    }

    public SaisieAcompteTVAModule Module
    {
      get { return (SaisieAcompteTVAModule)this.InternalModule; }
      set { this.InternalModule = value; }
    }

    public SaisieAcompteTVAForm()
    {
      // The order here is components, then the module, then the buttons, then the click handler.
      InitializeComponent();
      InitializeModule();
      CreationSpecificButtons();
      DialogButtonClick += new DialogHostButtonClickEventHandler(SaisieAcompteTVAForm_DialogButtonClick);
    }

    private void CreationSpecificButtons()
    {
      this.SpecificButtonDescriptions.Add(new DialogButtonDescription { Button = DialogHostFlags.OK });
      this.SpecificButtonDescriptions.Add(new DialogButtonDescription { Button = DialogHostFlags.Cancel });
    }

    private void SaisieAcompteTVAForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
    {
      switch (e.Action)
      {
        // Only OK is handled; Cancel and other actions fall through the switch unchanged.
        case DialogHostFlags.OK:
          if (!this.Module.Manager.SaveExecutedDefault(this.Module))
            e.Handled = true;
          break;
      }
    }
  }
}
