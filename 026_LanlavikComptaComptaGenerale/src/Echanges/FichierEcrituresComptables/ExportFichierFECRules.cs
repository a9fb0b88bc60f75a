/*
 * Business checks for the FEC export: ControlerExport validates a requested period against an
 * accounting exercise, and LireRepertoireExportFEC fetches the export folder through the manager
 * and turns an empty answer into a required-data error.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.Constantes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public static class ExportFichierFECRules
    {
        public static BusinessResult ControlerExport(DateTime dateDebut, DateTime dateFin, Exercice exercice)
        {
            var resultat = new BusinessResult();            
            // The checks form one else-if chain, so at most one error is added, the first that
            // fails; a null exercise is caught here, which keeps the later branches from
            // dereferencing it.
            if (exercice == null || dateDebut.CompareTo(exercice.DtDeb) < 0 || dateFin.CompareTo(exercice.DtFin) > 0)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                    $"{ExportFichierFECMessage.ERREURSEXPORTFECRESX}.ExerciceDifferent");
            }
            // On controle que les dates du perimetre sont englobées dans l'exercice selectionné.
            else if (dateDebut.CompareTo(exercice.DtDeb) != 0)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    $"{ExportFichierFECMessage.ERREURSEXPORTFECRESX}.DateDebutExercice");
            }
            else if (ExerciceRules.EstExerciceClos(exercice) && dateFin.CompareTo(exercice.DtFin) != 0)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    $"{ExportFichierFECMessage.ERREURSEXPORTFECRESX}.DateFinExerciceClos");
            }
            else if (exercice.EtatExerciceId != EtatExercice.Clos && exercice.EtatExerciceId != EtatExercice.Ouvert)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                    $"{ExportFichierFECMessage.ERREURSEXPORTFECRESX}.ExerciceClosOuActif");
            }
            return resultat;
        }
        
        public static BusinessResult<string> LireRepertoireExportFEC(IManagerExportFEC managerExportFEC)
        {
            Requires.NotNull(managerExportFEC, nameof(managerExportFEC));
            var resultatFournisseurRepertoire = managerExportFEC.FournirRepertoireExport();

            // The error is added only when the provider itself succeeded; a failed provider result
            // is returned with its own errors, and a non-empty folder passes through unchanged.
            if (resultatFournisseurRepertoire.IsSuccess && string.IsNullOrEmpty(resultatFournisseurRepertoire.Value))
            {
                resultatFournisseurRepertoire.AddError(COBusinessErrorKinds.DonneeObligatoire,
                    ApplicationResources.Instance.GetString(
                        $"{ExportFichierFECMessage.ERREURSEXPORTFECRESX}.RepertoireNonRenseigne"));
            }

            return resultatFournisseurRepertoire;
        }
    }
}
