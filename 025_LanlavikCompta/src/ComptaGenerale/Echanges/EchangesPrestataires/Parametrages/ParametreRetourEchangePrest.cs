using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Description résumée de ParametreRetourEchangePrest.
  /// </summary>
  public class ParametreRetourEchangePrest
  {
    /// <summary>
    /// Paramètre de clôture, évite de récupérer l'uniquet "session officielle" en base de données
    /// Evite ainsi d'avoir 2 sessions officielles au début de l'import des mouvements
    /// </summary>
    public ClotureParam ParametreCloture { get; set; }

    /// <summary>
    /// Liste des fichiers écritures transmis
    /// </summary>
    public string ListeFichierEcriture { get; set; }

    /// <summary>
    /// Chemin du fichier de rejet transmis
    /// </summary>
    public string CheminFichierRejet { get; set; }

    /// <summary>
    /// Id des contrats transmis
    /// </summary>
    public List<Guid> ContratsId { get; set; }

    /// <summary>
    /// Id des emprunts transmis
    /// </summary>
    public List<Guid> EmpruntsId { get; set; }

    /// <summary>
    /// Liste des exercices a répercuter dans le dossier.
    /// </summary>
    public List<Exercice> ListeExerciceAModifier { get; set; }

    /// <summary>
    /// Liste des exercices à créer dans le dossier
    /// les exercices de ce tableau sont déjà dans ListeExerciceAModifier, 
    /// cette liste est nécessaire pour savoir s'il on doit appeler 
    /// la méthode CreerExercice ou SetExercice
    /// </summary>
    public List<Exercice> ListeExerciceACreer { get; set; }

    /// <summary>
    /// Liste des exercices dont la date de fin a été modifiée
    /// (date de fin à répercuter sur les exercices de ListeExerciceAModifier).
    /// </summary>
    public List<Exercice> ListeExerciceDateFinModifier { get; set; }

    // Gestion des Documents associés - Liste des fichiers receptionnés
    public List<Document> ListeDocumentAssocieRecu { get; set; }
  }
}
