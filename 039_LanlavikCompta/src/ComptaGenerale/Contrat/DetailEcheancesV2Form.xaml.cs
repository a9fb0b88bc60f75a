using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
  /// <summary>
  /// Logique d'interaction pour DetailEcheancesV2Form.xaml
  /// </summary>
  public partial class DetailEcheancesV2Form : Lanlavik.Progiciel.Windows.UIForm
  {
    /// <see cref="Module"/>
    private void InitializeModule()
    {
      this.Module = new DetailEcheancesV2Module();
    }

    /// <summary>
    /// Fonctionnement
    /// </summary>
    public DetailEcheancesV2Module Module
    {
      get { return (DetailEcheancesV2Module)this.InternalModule; }
      set { this.InternalModule = value; }
    }

    /// <summary>
    /// Constructeur
    /// </summary>
    public DetailEcheancesV2Form()
    {
      InitializeComponent();
      // Module is set after the XAML is built; the Module getter casts InternalModule and needs
      // this assignment.
      InitializeModule();
    }

    /// <summary>
    /// Affichage de la fenêtre en mode modal
    /// </summary>
    /// <param name="ligneCloture">Le détail de la ventilation</param>
    /// <returns>Le résultat de la saisie</returns>
    public Lanlavik.Windows.DialogResult ShowModal(
      LigneClotureConsultationContratVisuel ligneCloture)
    {
      // Rows are appended to the current list, so one ShowModal call per form instance keeps the
      // grid free of duplicates.
      this.Module.CurrentItems.AddRangeEntity(ligneCloture.DetailsCloture);

      //correction de BF 16487
      //On force l'insitalisation du flag d'édition pour déclencher le chargement de la grille
      this.Module.EndEdit();
      // Closing and then reopening the edit state, in this order, sets the edit flag whatever its
      // earlier state was.
      this.Module.BeginEdit();

      // Afficher la boite de dialogue.
      this.ShowDialog(DialogHostButton.Cancel);

      // Retourner DialogResult.OK après dans le flows la validation automatique
      return Lanlavik.Windows.DialogResult.OK;
    }
  }
}
