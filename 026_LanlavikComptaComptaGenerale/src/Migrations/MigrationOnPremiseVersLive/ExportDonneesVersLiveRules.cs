/*
 * Static rules for the export wizard. They check that the user confirmed each prerequisite, detect
 * whether any selected dossier uses the treasury forecast, and list the selected dossiers whose
 * data version is older than the current client. Each rule returns a BusinessResult, so errors can
 * be merged and shown by the caller.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    public static class ExportDonneesVersLiveRules
    {
        /// <summary>
        /// Loads each dossier at Niveau0 to get its code, then asks the audit client whether the
        /// treasury forecast is used. It stops at the first dossier that uses it and returns true.
        /// If none do, Value stays false, which is the bool default, and this includes an empty
        /// list.
        /// </summary>
        public static BusinessResult<bool> EstPresencePrevisionTresorerie(List<Guid> listeIdentifiantDossier, IAuditeurClientManager fournisseurAuditClient, IContexteParametreProvider fournisseurInformationContexte)
        {
            var br = new BusinessResult<bool>();
            foreach (var dossierId in listeIdentifiantDossier)
            {
                var brDossierNiv0 = fournisseurInformationContexte.ChargerDossierParId(dossierId, NiveauContenuDossier.Niveau0);
                br.Merge(brDossierNiv0);
                // The check runs only while the merged result is still successful and the dossier
                // was found.
                if (br.IsSuccess && brDossierNiv0.Value != null)
                {
                    var brEstPrevisionTreso = fournisseurAuditClient.EstPrevisionTresorerieUtilisee(brDossierNiv0.Value.Code);
                    br.Merge(brEstPrevisionTreso);
                    if (br.IsSuccess && brEstPrevisionTreso.Value)
                    {
                        br.Value = true;
                        break;
                    }
                }
            }
            return br;
        }
        /// <summary>
        /// A null or false answer counts as not confirmed, so only an explicit true passes. The
        /// error message is the resource key itself.
        /// </summary>
        public static BusinessResult ControlerEstMailRecu(bool? estMailRecu)
        {
            var br = new BusinessResult();
            if (!estMailRecu.HasValue || !estMailRecu.Value)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.IntroductionExportDonnees.AvertissementReceptionMail");
            }            
            return br;
        }

        /// <summary>
        /// Same rule as ControlerEstMailRecu: null or false gives an error that carries the
        /// prerequisite resource key.
        /// </summary>
        public static BusinessResult ControlerEstPrerequisLu(bool? estprerequisLu)
        {
            var br = new BusinessResult();
            if (!estprerequisLu.HasValue || !estprerequisLu.Value)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.IntroductionExportDonnees.AvertissementPrerequis");
            }
            return br;

        }

        /// <summary>
        /// Only an explicit true acceptance of the switch to consultation mode passes.
        /// </summary>
        public static BusinessResult ControlerEstPassageEnConsultationAccepte(bool? estPassageEnConsultationAccepte)
        {
            var br = new BusinessResult();
            if (!estPassageEnConsultationAccepte.HasValue || !estPassageEnConsultationAccepte.Value)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.IntroductionExportDonnees.AvertissementPassageEnConsultation");
            }
            return br;
        }

        /// <summary>
        /// Only an explicit true passes. Null and false both add the DonneeIncorrecte error.
        /// </summary>
        public static BusinessResult ControlerEstPrestataireInforme(bool? estPrestataireInforme)
        {
            var br = new BusinessResult();
            if (!estPrestataireInforme.HasValue || !estPrestataireInforme.Value)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.IntroductionExportDonnees.AvertissementPrestataireInforme");
            }
            return br;
        }

        /// <summary>
        /// Returns the IDs of the selected dossiers whose version is behind. It adds a
        /// TraitementEntreeDossier error that lists their codes, taken from listeDossiersEnBase.
        /// Value is never null. It stays empty when the selection is empty or every dossier is up
        /// to date.
        /// </summary>
        public static BusinessResult<IList<Guid>> ControlerListeDossierIdSelectionnes(IList<Guid> listeDossierIdSelectionnes, IFournisseurPiloteCoMigrationDonnees fournisseurPiloteCoMigrationDonnees, IDossierService dossierService, List<Dossier> listeDossiersEnBase)
        {
            var br = new BusinessResult<IList<Guid>>();
            br.Value = new List<Guid>();

            // An empty or null selection fails right away, before the current version is read.
            if (listeDossierIdSelectionnes.IsNullOrEmpty())
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ChoixDossierExport.AvertissementSelectionDossier");
                return br;
            }

            // The current client version is read once and compared with each dossier.
            var versionCoLourd = fournisseurPiloteCoMigrationDonnees.DonnerVersionCourante();
            foreach (var dossierId in listeDossierIdSelectionnes)
            {
                var brVersionDossier = dossierService.DonnerVersionsDossier(null, dossierId);
                br.Merge(brVersionDossier);
                // A dossier whose version lookup fails is not listed; only its error is merged. It
                // is listed only when VersionUtils.Compare of its last manipulation version
                // against the current version returns exactly -1.
                if (brVersionDossier.IsSuccess && VersionUtils.Compare(brVersionDossier.Value.DerniereManipulation, versionCoLourd) == -1)
                {
                    br.Value.Add(dossierId);
                }
            }

            if (br.Value?.Count > 0)
            {
                var messageErreur = string.Empty;
                if (br.Value?.Count == 1)
                {
                    // If the ID is not in listeDossiersEnBase, the code passed to the message is
                    // null.
                    var dossierCodePasMAJ = listeDossiersEnBase.FirstOrDefault(d => d.Id.IsEqual(br.Value.First()))?.Code;
                    messageErreur = ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ChoixDossierExport.MessageUnDossierPasAJour", dossierCodePasMAJ);
                }
                else
                {
                    // Codes are joined one per line, each prefixed with " - ". For example,
                    // dossiers A and B give " - A", a newline, then " - B". Here the order follows
                    // listeDossiersEnBase, and IDs missing from it are left out.
                    var listeCodesDossierPasMAJ = string.Join(Environment.NewLine, listeDossiersEnBase.Where(d => br.Value.Contains(d.Id)).Select(d => " - " + d.Code).ToList());
                    messageErreur = ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ChoixDossierExport.MessagePlusieursDossiersPasAJour", listeCodesDossierPasMAJ);
                }
                br.AddError(COBusinessErrorKinds.TraitementEntreeDossier, messageErreur);
            }

            return br;
        }
    }
}
