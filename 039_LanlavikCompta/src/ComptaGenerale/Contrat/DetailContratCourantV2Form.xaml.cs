using System;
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
  /// Logique d'interaction pour DetailContratCourantV2Form.xaml
  /// </summary>
  public partial class DetailContratCourantV2Form : Lanlavik.Progiciel.Windows.UIForm
  {
    /// <see cref="Module"/>
    private void InitializeModule()
    {
      // Created only after InitializeComponent has run, so the XAML is built before the module
      // that its bindings use is set.
      this.Module = new DetailContratCourantV2Module();
    }

    /// <summary>
    /// Fonctionnement
    /// </summary>
    public DetailContratCourantV2Module Module
    {
      // Casts the base InternalModule, so it only works once InitializeModule has stored a
      // DetailContratCourantV2Module.
      get { return (DetailContratCourantV2Module)this.InternalModule; }
      set { this.InternalModule = value; }
    }

    /// <summary>
    /// Constructeur
    /// </summary>
    public DetailContratCourantV2Form()
    {
      InitializeComponent();
      InitializeModule();
    }

    /// <summary>
    /// Affichage de la fenêtre en mode modal
    /// </summary>
    /// <param name="ligneContrat">Le détail de la consultation de contrat</param>
    /// <param name="dateDebut">la date de début de période consultée</param>
    /// <param name="dateFin">la date de fin de période consultée</param>
    /// <returns>Le résultat de la saisie</returns>
    public Lanlavik.Windows.DialogResult ShowModal(
      ContratConsultationContratVisuel ligneContrat, DateTime dateDebut, DateTime dateFin)
    {
      // Mise à jour des dates
      this.Module.DateDebut = dateDebut;
      // Both dates are set before the rows are loaded because TitreVentilation formats them into
      // the window title.
      this.Module.DateFin = dateFin;

      // AddRangeEntity appends to the current list, so each form instance is filled by a single
      // ShowModal call.
      this.Module.CurrentItems.AddRangeEntity(ligneContrat.DetailsSynthese);

      //correction de BF 16487
      //On force l'insitalisation du flag d'édition pour déclencher le chargement de la grille
      this.Module.EndEdit();
      // EndEdit must come before BeginEdit: together they close and reopen the edit state, even if
      // no edit was open.
      this.Module.BeginEdit();

      // Afficher la boite de dialogue.
      this.ShowDialog(DialogHostButton.Cancel);

      // Retourner DialogResult.OK après dans le flows la validation automatique
      return Lanlavik.Windows.DialogResult.OK;
    }
  }
}
