/*
 * Sets up a new export entity and validates its date range. The constructor hooks two handlers
 * onto the static ExportFichierFECUIViewInstance property. The defaults handler takes the dossier
 * from the module's UI context and loads that dossier's first open fiscal year. That year's dates
 * seed DtDebut and DtFin, and an export manager supplies the target directory. The validation
 * handler sends the dates and ExerciceCourant to ControlerExport and merges the outcome.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.UIRules;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using Lanlavik.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.SaisieExportFichierFEC
{
    /// <summary>
    /// Entité de l'écran de l'export du fichier d'écritures FEC
    /// </summary>
    public partial class ExportFichierFECUIView
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public ExportFichierFECUIView()
        {
            // Both handlers are instance methods, so they read this view's Module and properties
            // when they run.
            ExportFichierFECUIViewInstance.SetDefaultValues += ExportFichierFECUIViewInstance_SetDefaultValues;
            ExportFichierFECUIViewInstance.Validating += ExportFichierFECUIViewInstance_Validating;
        }
        #endregion
        
        #region ExportFichierFECUIViewInstance_Validating

        /// <summary>
        /// Instance de l'entité sur la validation
        /// </summary>
        private void ExportFichierFECUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ExportFichierFECUI, ExportFichierFECUIView> e)
        {
            // Both dates are required; once set, they are checked against the fiscal year
            // containing DtFin.
            if (DtDebut != null && DtFin != null)
            {
                // ExerciceCourant is read only inside this branch because its getter casts DtFin
                // to DateTime. Merging keeps any results already held in e.BusinessResult.
                e.BusinessResult.Merge(ExportFichierFECRules.ControlerExport(((DateTime)DtDebut),(DateTime)DtFin, ExerciceCourant));
            }
            else
            {
                // If either date is missing, one mandatory-data error is added and the range check
                // is skipped.
                e.BusinessResult.AddError(Compta.Common.ApplicationParametree.Commun.BusinessErrorKindsApplicationParametree.DonneeObligatoire, Compta.Common.ApplicationParametree.Commun.BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            
        }
        #endregion
        
        #region SetDefaultValues


        /// <summary>
        /// Fills the fields of e.NewEntity rather than the view's own properties.
        /// </summary>
        private void ExportFichierFECUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ExportFichierFECUI, ExportFichierFECUIView> e)
        {
            // DossierId is assigned first because both the fiscal-year lookup and the export
            // manager take it.
            e.NewEntity.DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).DossierId;

            // Initialiser les dates avec les dates du premier exercice ouvert
            BusinessResult<Exercice> monExerciceResult = ((IObjectProvider)Module).InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(e.NewEntity.DossierId);
            // A failed load and a load that finds no open year both fall through to the else
            // branch.
            if (this.CheckBusinessResult(monExerciceResult) && monExerciceResult.Value != null)
            {
                e.NewEntity.DtDebut = monExerciceResult.Value.DtDeb;
                e.NewEntity.DtFin = monExerciceResult.Value.DtFin;

                // ExerciceCourant is resolved through the view's own DossierId and DtFin, not
                // through the fields just set on e.NewEntity.
                BusinessResult<IManagerExportFEC> nouveauManagerExportFecResult = new FabriqueManagerExportFECManuel().DonnerManagerExport(e.NewEntity.DossierId, ExerciceCourant.Id,UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);
                if (this.CheckBusinessResult(nouveauManagerExportFecResult))
                {
                    BusinessResult<string> repertoireResult = nouveauManagerExportFecResult.Value.FournirRepertoireExport();
                    if (this.CheckBusinessResult(repertoireResult))
                    {
                        // If either the manager call or the directory call fails, Repertoire stays
                        // unset while the dates keep the fiscal-year values.
                        e.NewEntity.Repertoire = repertoireResult.Value;
                    }
                }
            }
            else
            {
                // Without an open year, both dates get the current date and time, so start equals
                // end, and Repertoire is not set.
                e.NewEntity.DtDebut = DateTime.Now;
                e.NewEntity.DtFin = DateTime.Now;
            }
         }

        #endregion SetDefaultValues
    }
}
