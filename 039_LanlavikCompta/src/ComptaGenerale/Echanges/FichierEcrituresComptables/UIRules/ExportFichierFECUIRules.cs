using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.UIRules
{
    /// <summary>
    /// Règles d'interface de l'export du fichier des écritures comptables (FEC).
    /// </summary>
    public static class ExportFichierFECUIRules
    {
        #region Constantes

        /// <summary>
        /// Préfixe des ressources de l'écran de saisie de l'export FEC.
        /// </summary>
        private const string SAISIEEXPORTFICHIERFECFORM_RESX = "ComptaGenerale.Echanges.FichierEcrituresComptables.SaisieExportFichierFECForm";

        /// <summary>
        /// Extension du fichier FEC (fichier texte à plat).
        /// </summary>
        private const string EXTENSION_FICHIER_FEC = ".txt";

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Donne l'identifiant complet d'une ressource de l'écran de saisie de l'export FEC.
        /// </summary>
        /// <param name="nomRessourceCourt">Nom court de la ressource.</param>
        /// <returns>Identifiant de la ressource.</returns>
        public static string ObtenirResourceSaisieExportFichierFECForm(string nomRessourceCourt)
        {
            return SAISIEEXPORTFICHIERFECFORM_RESX + "." + nomRessourceCourt;
        }

        /// <summary>
        /// Donne le nom du fichier FEC : le SIREN de l'entreprise, « FEC », puis la date de clôture
        /// de l'exercice au format AAAAMMJJ.
        /// </summary>
        /// <param name="entreprise">Entreprise du dossier (null si le dossier n'est pas une entreprise).</param>
        /// <param name="dateClotureExercice">Date de clôture de l'exercice.</param>
        /// <returns>Nom du fichier, sans extension.</returns>
        public static string DonnerNomFichierFEC(Entreprise entreprise, DateTime dateClotureExercice)
        {
            string siren = entreprise == null ? null : entreprise.Siren;
            return string.Concat(siren ?? string.Empty, "FEC", dateClotureExercice.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Lance l'export du fichier FEC. Quand le traitement renvoie des questions, elles sont rendues
        /// à l'appelant (une erreur s'y ajoute si les questions en retour ne sont pas autorisées) ;
        /// sinon le répertoire d'export est enregistré et le fichier copié dans la Ged si le manager le demande.
        /// </summary>
        /// <param name="param">Paramètres de l'export.</param>
        /// <param name="estAutoriseQuestionEnRetour">Indique si les questions en retour sont autorisées.</param>
        /// <param name="managerExportFEC">Manager de l'export (répertoire, copie Ged).</param>
        /// <returns>Les questions à poser, null quand l'export est fait.</returns>
        public static BusinessResult<ExportFichierFECQuestion> ExporterFichierFEC(ExportFichierFECParam param, bool estAutoriseQuestionEnRetour, IManagerExportFEC managerExportFEC)
        {
            Requires.NotNull(param, nameof(param));
            Requires.NotNull(managerExportFEC, nameof(managerExportFEC));

            var resultat = new BusinessResult<ExportFichierFECQuestion>();

            BusinessResult<ExportFichierFECQuestion> resultatTraitement = ServiceProviderHelper<IExportFichierFECService>.Instance.TraitementExportFEC(param);
            resultat.Merge(resultatTraitement);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            if (resultatTraitement.Value != null)
            {
                // Le fichier n'est pas écrit tant qu'une question reste sans réponse.
                resultat.Value = resultatTraitement.Value;
                if (!estAutoriseQuestionEnRetour)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ObtenirResourceSaisieExportFichierFECForm("ErreurTraitement"));
                }
                return resultat;
            }

            resultat.Merge(managerExportFEC.EnregistrerRepertoireExport(param.RepertoireExport));

            BusinessResult<bool> copieVersGedResult = managerExportFEC.EstCopieVersGedAFaire();
            resultat.Merge(copieVersGedResult);
            if (resultat.IsSuccess && copieVersGedResult.Value)
            {
                BusinessResult<string> cheminResult = DonnerCheminFichierFEC(param);
                resultat.Merge(cheminResult);
                if (resultat.IsSuccess)
                {
                    resultat.Merge(managerExportFEC.CopierFichierVersGed(cheminResult.Value, new Dictionary<string, object>()));
                }
            }

            return resultat;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Donne le chemin du fichier FEC écrit dans le répertoire d'export : son nom suit l'entreprise
        /// du dossier et la date de clôture de l'exercice exporté.
        /// </summary>
        private static BusinessResult<string> DonnerCheminFichierFEC(ExportFichierFECParam param)
        {
            var resultat = new BusinessResult<string>();

            BusinessResult<Exercice> exerciceResult = ServiceProviderHelper<IExerciceService>.Instance.ChargerExercice(param.DossierId, param.ExerciceId);
            resultat.Merge(exerciceResult);
            if (!resultat.IsSuccess || exerciceResult.Value == null)
            {
                return resultat;
            }

            Entreprise entreprise = null;
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> dossierResult = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParId(param.DossierId, DossierRules.NiveauContenuMaximum);
            resultat.Merge(dossierResult);
            if (resultat.IsSuccess && dossierResult.Value != null && dossierResult.Value.EstEntreprise)
            {
                BusinessResult<Entreprise> entrepriseResult = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(dossierResult.Value.DossierEntreprise.EntrepriseId);
                resultat.Merge(entrepriseResult);
                entreprise = entrepriseResult.Value;
            }

            if (resultat.IsSuccess)
            {
                resultat.Value = Path.Combine(param.RepertoireExport, DonnerNomFichierFEC(entreprise, exerciceResult.Value.DtFin) + EXTENSION_FICHIER_FEC);
            }
            return resultat;
        }

        #endregion
    }
}
