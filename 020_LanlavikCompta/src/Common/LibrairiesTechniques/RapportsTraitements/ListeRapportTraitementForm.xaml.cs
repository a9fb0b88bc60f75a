namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements
{
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;
  using System.Windows.Documents;

  using Lanlavik.Progiciel.Data.Treatment;
  using Lanlavik.Progiciel.Windows;
  using Lanlavik.Windows.Host;

  /// <summary>
  /// Classe permettant de faire afficher la liste des rapports de traitements
  /// </summary>
  public partial class ListeRapportTraitementForm : UIForm
  {
    /// <summary>
    /// Build a new instance of <see cref="ListeRapportTraitementForm"/>.
    /// </summary>
    public ListeRapportTraitementForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Affiche de la liste des rapports
    /// </summary>
    /// <param name="titreFenetre">Titre de l'écran</param>
    /// <param name="listeRapports">Liste des rapports / Comptes rendus</param>
    public void AfficherListeRapports(string titreFenetre, List<TreatmentReport> listeRapports)
    {
      this.Title = titreFenetre;
      // The document is rebuilt on each call, so a second call replaces the earlier reports
      // instead of appending to them.
      xTexte.Document.Blocks.Clear();
      foreach (TreatmentReport rapport in listeRapports)
      {
        // Any state other than Error or Warning is shown in green.
        SolidColorBrush couleur = Brushes.Green;
        switch (rapport.TreatmentState)
        {
          case TreatmentState.Error:
            couleur = Brushes.Red;
            break;

          case TreatmentState.Warning:
            couleur = Brushes.Orange;
            break;

          default:
            couleur = Brushes.Green;
            break;
        }

        string titreRapport = rapport.Title;
        if (!string.IsNullOrEmpty(rapport.Grouping))
        {
          titreRapport = Lanlavik.ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.RapportsTraitements.ListeRapportTraitementForm.TitreRapportAvecDossier", rapport.Grouping, rapport.Title);
        }

        string commentaire = "\t" + RapportTraitementHelper.DonnerCommentaireRapport(rapport);
        // Indents every following line of the comment to match the leading tab.
        commentaire = commentaire.Replace(System.Environment.NewLine, System.Environment.NewLine + "\t");
        // Each line break got a tab after it, so when the comment ends with a line break a lone
        // tab trails it; removing from the last tab drops it. If the comment has no line break,
        // the last tab is the leading one and the whole comment is emptied.
        commentaire = commentaire.Remove(commentaire.LastIndexOf("\t", System.StringComparison.OrdinalIgnoreCase));

        Paragraph rapportParagraph = new Paragraph();

        rapportParagraph.Inlines.Add(new Run(titreRapport)
        {
          Foreground = couleur,
          FontWeight = FontWeights.Bold
        });
        rapportParagraph.Inlines.Add(new Run(System.Environment.NewLine));
        rapportParagraph.Inlines.Add(new Run(commentaire));
        xTexte.Document.Blocks.Add(rapportParagraph);
      }

      // The copy handler is attached only while the modal dialog is shown and detached once it
      // closes, so repeated calls never stack handlers.
      DataObject.AddCopyingHandler(xTexte, OnCopy);
      this.ShowDialog(DialogHostButton.Cancel);
      DataObject.RemoveCopyingHandler(xTexte, OnCopy);
    }

    /// <summary>
    /// Copie dans le presse papier
    /// </summary>
    /// <param name="sender">...</param>
    /// <param name="e">...</param>
    private void OnCopy(object sender, DataObjectCopyingEventArgs e)
    {
      // Copie le contenu de la sélection
      Clipboard.SetText(xTexte.Selection.Text);

      // Annule la copie originale afin de ne pas effacer le contenu présent dans le presse-papier
      e.Handled = true;
      // Cancelling the command stops the default copy, which would overwrite the clipboard with
      // the rich-text format carrying the colours and bold titles.
      e.CancelCommand();
    }
  }
}
