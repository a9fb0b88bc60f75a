/*
 * Static helpers for the online document retrieval. One wraps the dossiers and document types into
 * a loading filter. The other builds the local folder path for a dossier's documents from the end
 * date of its default entry exercise.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public static class LanceurRecuperationDocumentEnLigneRules
    {
        public static FiltreChargementMigrationDocument CreerFiltreChargementMigration(List<Dossier> listeDossier, List<TypeDocumentMigrationGEF> listeTypeEmplacement)
        {
            return new FiltreChargementMigrationDocument() { ListeDossier = listeDossier, CritereChargement = new CritereChargementDocument() { ListeTypeDocument = listeTypeEmplacement } };
        }
        
        public static BusinessResult<string> CreerCheminEmplacementDocument(IFournisseurDonneesExercice fournisseurExercice, Dossier dossier)
        {
            BusinessResult<string> retour = new BusinessResult<string>();
            // If ExoDefaultSaisieId has no value, the default value of its type is passed as the
            // exercise id.
            BusinessResult<Exercice> exercice = fournisseurExercice.ChargerExerciceParId(dossier.Id, dossier.ExoDefaultSaisieId.GetValueOrDefault());
            retour.Merge(exercice);
            // A missing exercise leaves Value null without adding an error, so callers must check
            // Value as well as IsSuccess.
            if (retour.IsSuccess && exercice.Value != null)
            {
                // DtFin is formatted as a four-digit year followed by a two-digit month, for
                // example 202403.
                string idExercice = exercice.Value.DtFin.ToString("yyyyMM", CultureInfo.CurrentCulture);
                var result = new StringBuilder().AppendFormat(@"GED\{0}\{1}\COMPTA", dossier.Code, idExercice);
                // The relative path GED\code\yyyyMM\COMPTA uses hard-coded backslashes and is
                // combined with the process's current directory at the time of the call, so a
                // change of working directory changes the result.
                retour.Value = Path.Combine(Environment.CurrentDirectory, result.ToString());
            }
            return retour;
        }
    }
}
