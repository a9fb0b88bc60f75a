/*
 * Adds a user-facing path to the bank statement integration step. Silent runs keep the base
 * import, while other runs import and then show the resulting treatment report in a dialog. The
 * static method can also be called on its own with a report identifier.
 */
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
  public class TraitementIntegrationFichiersBancairesUI : TraitementIntegrationFichiersBancaires
  {
    public TraitementIntegrationFichiersBancairesUI(DefinitionTraitementOrdonneApresChoixDossier definition,
      NotifiableTraitementsOrdonnes notifiable,
      TypeComportementEnErreur comportementEnCasErreur,
      DonneesPartageesEntreTraitementsOrdonnes donneesPartagees,
      string searchPattern,
      bool avecRepertoireDossier,
      string libelleMessage)
      : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, searchPattern, avecRepertoireDossier, libelleMessage)
    {
    }

    /// <summary>
    /// Chooses between the base import and the report-displaying import according to the
    /// definition's silent flag.
    /// </summary>
    protected override void ExecuteImportReleveBancaire(Dossier dossier, List<string> fichiersATraiter)
    {
      // Si traitement silencieux,
      // on appelle la classe de la compta qui fait l'import des fichiers de relevés bancaires
      if (Definition.EstTraitementSilencieux)
      {
        base.ExecuteImportReleveBancaire(dossier, fichiersATraiter);
      }
      else
      {
        // No report identifier is available in this path, so null is passed.
        ImporterReleveBancaireAvecAffichageRapport(dossier, fichiersATraiter, null);
      }
    }

    /// <summary>
    /// Imports the statements through ImporterReleveBancaire, then opens a modal treatment detail
    /// dialog on the returned report. When the import returns no report, no dialog is shown.
    /// </summary>
    public static void ImporterReleveBancaireAvecAffichageRapport(Dossier dossier,
      List<string> fichierATraiter, string idRapport)
    {
      var report = ImporterReleveBancaire(dossier, fichierATraiter, idRapport);
      // A null report means there is nothing to display.
      if (report != null)
      {
        var parameters = new TreatmentDetailParameters { TreatmentReport = report };
        TreatmentDetailForm.ShowDialog(parameters);
      }
    }
  }
}
