/*
 * Holds the rest of the export view: the command that picks the export directory and read-only
 * values loaded through the module's providers. ExerciceCourant reloads the fiscal year containing
 * DtFin on every read. EntrepriseCourante loads the dossier's company once and keeps it.
 * NomFichier combines the two to build the file name and is marked as dependent on DtFin.
 * DonnerIdUtilisateur meets IFournisseurUtilisateur by reading the user id from the module's UI
 * context.
 */
using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using GC = System.Diagnostics.CodeAnalysis;
using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.UIRules;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.SaisieExportFichierFEC
{
    public partial class ExportFichierFECUIView : EntityViewBase<ExportFichierFECUI>, IFournisseurUtilisateur
    {
        #region Commands
        /// <summary>
        /// The command property is static and its handler is static too, so the handler reaches the
        /// view only through e.EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<ExportFichierFECUIView> OuvrirRepertoireCommandProperty = new ViewCommandProperty<ExportFichierFECUIView>("OuvrirRepertoireCommand", OuvrirRepertoireCommandProperty_Execute);
        public ViewCommand OuvrirRepertoireCommand { get { return GetValue<ViewCommand>(OuvrirRepertoireCommandProperty); } }
        private static void OuvrirRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ExportFichierFECUIView> e)
        {
            string node;
            // The folder dialog opens on the current Repertoire. The chosen path is copied only
            // when Show returns true; otherwise Repertoire is left as it was.
            if (Compta.Common.ApplicationParametree.Commun.OpenFolderDialogBox.Show(Lanlavik.ApplicationResources.Instance.GetString("//ComptaGenerale.Echanges.FichierEcrituresComptables.SaisieExportFichierFECForm.Title"), e.EntityView.Repertoire, out node))
            {
                // An edit session is started only if none is open, so an edit already in progress
                // is reused rather than restarted.
                if (!e.EntityView.IsEditing)
                    e.EntityView.BeginEdit();
                e.EntityView.Repertoire = node;
            }
        }
        #endregion

        #region Exercice Courant
        /// <summary>
        /// Retourner l'exercice courant
        /// </summary>
        public Exercice ExerciceCourant
        {
            get
            {
                // Each read queries the provider again. The cast throws InvalidOperationException
                // when DtFin is null, so callers test DtFin before reading.
                var businessResult = ((IObjectProvider)Module).InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(DossierId, (DateTime)DtFin);
                this.CheckBusinessResult(businessResult);
                // Value is returned whatever CheckBusinessResult returns, so callers such as
                // NomFichier must handle a null year.
                return businessResult.Value;
            }
        }

        #endregion ExerciceCourant

        #region EntrepriseCourante
        /// <summary>
        /// Cache for EntrepriseCourante, null until a company has been loaded.
        /// </summary>
        private Entreprise _entrepriseCourante;

        /// <summary>
        /// Entreprise courante
        /// </summary>
        private Entreprise EntrepriseCourante
        {
            get
            {
                // The cache is filled only on success, so a failed load, or a dossier that is not
                // a company, is tried again on the next read.
                if (_entrepriseCourante == null)
                {
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> dossierResult = ((IObjectProvider)Module).InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(DossierId);
                    // A company lookup happens only for dossiers flagged EstEntreprise, and the
                    // company id comes from DossierEntreprise.
                    if (this.CheckBusinessResult(dossierResult) && dossierResult.Value != null && dossierResult.Value.EstEntreprise)
                    {
						BusinessResult<Entreprise> entrepriseResult = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(dossierResult.Value.DossierEntreprise.EntrepriseId);
						if (this.CheckBusinessResult(entrepriseResult))
						{
							_entrepriseCourante = entrepriseResult.Value;
						}
                    }
                }                

                // Null for a dossier that is not a company; NomFichier passes this value on as it
                // is.
                return _entrepriseCourante;
            }
        }
        #endregion EntrepriseCourante

        /// <summary>
        /// Générer le nom de fichier
        /// </summary>
        [DependOn(nameof(DtFin))]
        public string NomFichier
        {
            get
            {
                // The name follows the end of the fiscal year that contains DtFin, not DtFin
                // itself, and is recomputed whenever DtFin changes. No name without such a year.
                if (DtFin == null)
                    return null;
                // Kept in a local so the fiscal year is loaded once per read instead of twice.
                var exercice = ExerciceCourant;
                return exercice == null ? null : ExportFichierFECUIRules.DonnerNomFichierFEC(EntrepriseCourante, exercice.DtFin);
            }
        }

        #region Code Formateur

        /// <summary>
        /// Retourner l'id de l'utilisateur courant
        /// </summary>
        /// <param name="codeUtilisateur">Code de l'utilisateur</param>
        /// <returns>Id de l'utilisateur courant</returns>
        public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur)
        {
            // The id comes from UtilisateurId in the module's UI context and is wrapped in a new
            // BusinessResult.
            return new BusinessResult<Guid?> { Value = UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).UtilisateurId };
        }
        #endregion Code Formateur
    }
}
