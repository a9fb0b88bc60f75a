/*
 * Shows a modal dialog for one period visa. AfficherModale wraps the given VisaPeriodeUI in a
 * ContexteSaisieVisaPeriode, and the module makes that parameter its current entity. When the visa
 * is already set, the general visa checkbox is enabled only if the user holds the visa-removal
 * right. The dialog result is returned, and the module's current entity is handed back as the out
 * value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.SaisieVisaPeriode;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
  //**** Form
  public partial class SaisieVisaPeriodeForm
  {
    #region Membres
    #endregion

    #region Constructeur
    public SaisieVisaPeriodeForm()
    {
      InitializeComponent();
      InitializeModule();
    }
    #endregion

    #region Proprietes
    public new SaisieVisaPeriodeModule Module
    {
      get { return (SaisieVisaPeriodeModule)InternalModule; }
      set { InternalModule = value; }
    }
    #endregion

    #region Methodes
    public new Windows.DialogResult AfficherModale(VisaPeriodeUI visaPeriode, out VisaPeriodeUI visaModifie)
    {
      ContexteSaisieVisaPeriode contexte = new ContexteSaisieVisaPeriode(visaPeriode);

      // Must run before ShowDialog, so the dialog opens on the passed visa rather than on an empty
      // item.
      Module.InitialiserContexte(contexte);

      // When the period is not yet visaed, the checkbox keeps whatever enabled state the XAML gave
      // it.
      if (contexte.Parametre.EstVise)
      {
        iExtendedCheckBox_VisaGeneral.IsEnabled = Transverses.Droits.ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Revision.RevisionRetraitVisaExercice);
      }

      Windows.DialogResult resultat = base.ShowDialog(contexte);
      // Assigned on every result, Cancel included, so the caller must check the returned
      // DialogResult before using it.
      visaModifie = Module.CurrentItem.Entity;
      return resultat;
    }
    #endregion

    #region Evenements

    #endregion

    private void InitializeModule()
    {
      InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieVisaPeriodeModule>();
    }
  }

  //**** Module
  public class SaisieVisaPeriodeModule : UIItemModule<VisaPeriodeUI, SaisieVisaPeriode.VisaPeriodeUIView>, IContexteInitialiseur<ContexteSaisieVisaPeriode>
  {
    public void InitialiserContexte(ContexteSaisieVisaPeriode contexte)
    {
      // The context parameter becomes the module's current entity directly, with no defaults
      // handler or Manager.Add involved.
      CurrentEntity = contexte.Parametre;
    }
  }
}
