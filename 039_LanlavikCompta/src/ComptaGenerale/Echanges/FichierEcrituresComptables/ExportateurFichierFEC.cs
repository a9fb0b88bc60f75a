using System;
using System.ComponentModel;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Jokers;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.UIRules;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    internal class ExportateurFichierFEC :
        IExportateurFichierFEC
    {
        #region cache

        private IManagerExportFEC _managerExportFEC;
        private Guid _dossierId;
        private Guid _exerciceId;

        #endregion

        #region IExportateurFichierFEC Membres

        ///<summary>Exporte le fichier FEC.</summary>
        ///<param name="param">paramètres de l'export.</param>
        ///<param name="estAutoriseQuestionEnRetour">indique si les question en retour sont autorisée.</param>
        ///<returns>Message retour opération.</returns>
        public BusinessResult<ExportFichierFECQuestion> ExporterFichierFEC(ExportFichierFECParam param, bool estAutoriseQuestionEnRetour)
        {
            var resExportFEC = new BusinessResult<ExportFichierFECQuestion>();

            // Passing null as the collaborator makes the lookup use the collaborator of the
            // default UI context.
            BusinessResult<IManagerExportFEC> managerExportFECResult = ObtenirManagerExportFEC(param.DossierId, param.ExerciceId, null);
            resExportFEC.Merge(managerExportFECResult);

            // The export runs only if the lookup succeeded and actually returned a manager. A
            // successful result with a null value returns the merged messages without exporting.
            if (resExportFEC.IsSuccess
                && managerExportFECResult.Value != null)
            {
                // This assigns the rules' result in place of the current one, so only the messages
                // produced by the export itself are returned.
                resExportFEC = ExportFichierFECUIRules.ExporterFichierFEC(param, estAutoriseQuestionEnRetour, managerExportFECResult.Value);
            }
            return resExportFEC;
        }

        /// <summary>
        /// Obtient le manager d'export du fichier FEC.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="codeCollaborateur">
        /// Code du collaborateur pour l'export,
        /// si null ou vide le collaborateur du contexte sera utilisé.
        /// </param>
        /// <returns>Manager d'export du fichier FEC.</returns>
        public BusinessResult<IManagerExportFEC> ObtenirManagerExportFEC(System.Guid dossierId, System.Guid exerciceId, string codeCollaborateur)
        {
            BusinessResult<IManagerExportFEC> managerResult;

            // The cached manager is reused only while the folder and fiscal-year identifiers match
            // the last successful call. The collaborator code is not part of this check, so a call
            // with a different collaborator but the same identifiers gets the cached manager. A
            // failed lookup is not cached, so the next call tries again.
            if (_managerExportFEC == null
                || !dossierId.IsEqual(_dossierId)
                || !exerciceId.IsEqual(_exerciceId))
            {
                // modif modes de fonctionnement 36832, 2014/08/13.
                managerResult = new FabriqueManagerExportFECAutomatiqueClotureExercice()
                    .DonnerManagerExport(dossierId, exerciceId, string.IsNullOrEmpty(codeCollaborateur) ?
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur : codeCollaborateur);

                // The cache fields are updated together and only on success, so the identifiers
                // always describe the manager that is stored.
                if (managerResult.IsSuccess)
                {
                    _managerExportFEC = managerResult.Value;
                    _dossierId = dossierId;
                    _exerciceId = exerciceId;
                }
            }
            else
            {

                // On a cache hit, the result holds the cached manager and carries no messages from
                // the earlier lookup.
                managerResult = new BusinessResult<IManagerExportFEC>
                {
                    Value = _managerExportFEC,
                };
            }
            return managerResult;
        }
        #endregion IExportateurFichierFEC Membres
    }

    /// <summary>
    /// Fabrique de manager d'export de fichier FEC,
    /// dédiée à la procédure de clôture d'exercice.
    /// </summary>
    public class FabriqueManagerExportFECAutomatiqueClotureExercice :
        FabriqueManagerExportFECAutomatique
    {
        /// <summary>
        /// Obtient le fournisseur de répertoire d'export de fichier FEC.
        /// </summary>
        /// <param name="interpreteurJoker">Interpréteur de joker.</param>
        /// <returns>Fournisseur de répertoire d'export de fichier FEC.</returns>
        protected override IFournisseurRepertoireExportFEC ObtenirFournisseurRepertoireExportFEC(IInterpreteurJoker interpreteurJoker)
        {
            // For year-end closing, the folder and the document-store choices use the
            // closing-specific preference classes, whatever the operating mode. The register is
            // still chosen by the base class's mode check.
            return new FournisseurRepertoireExportFECPreferenceClientClotureExercice(interpreteurJoker);
        }

        /// <summary>
        /// Obtient le fournisseur de copie vers une Ged.
        /// </summary>
        /// <returns>Fournisseur de copie vers une Ged.</returns>
        protected override IFournisseurCopieVersGedExportFEC ObtenirFournisseurCopieVersGedExportFEC()
        {
            return new FournisseurCopieVersGedExportFECPreferenceClientClotureExercice();
        }

        /// <summary>
        /// Obtient le copieur vers la Ged pour l'export du fichier FEC.
        /// </summary>
        /// <param name="interpreteurJoker">Interpréteur de joker.</param>
        /// <returns>Copieur vers la Ged pour l'export du fichier FEC.</returns>
        protected override BusinessResult<ICopieurVersGedExportFEC> ObtenirCopieurVersGedExportFEC(IInterpreteurJoker interpreteurJoker)
        {
            // Pour une clôture d'exercice, la ged est imposée à jalneNor si disponible.
            return ObtenirCopieurVersGedExportFECEnFonctionJalneNor(interpreteurJoker);
        }
    }

    /// <summary>
    /// Copieur vers la Ged jalneNor pour l'export du fichier FEC.
    /// </summary>
    public class CopieurVersJalneNorExportFEC :
        ICopieurVersGedExportFEC
    {
        #region méthodes privées

        /// <summary>
        /// Obtient le code de la section paramétrée pour le stockage des fichiers pdf dans jalneNor.
        /// </summary>
        /// <returns>Code de la section paramétrée pour le stockage des fichiers pdf dans jalneNor.</returns>
        private BusinessResult<string> ObtenirCodeSectionPdf()
        {
            // Recherche la section de stockage des fichiers pdf pour l'origine Dossier
            BusinessResult<string> codeSectionResult = ObtenirCodeSectionPdfParOrigine(EnumOrigineParametrage.Personnalise);
            // Le résultat obtenu est en succès avec une valeur non nulle,
            // pas besoin d'aller chercher sur l'origine cabinet.
            if (codeSectionResult.IsSuccess
                && codeSectionResult.Value.IsNullOrEmpty())
            {
                // La section n'a pas pu être obtenue depuis le dossier, on va la chercher depuis le cabinet.
                codeSectionResult = ObtenirCodeSectionPdfParOrigine(EnumOrigineParametrage.Standard);
            }

            // The cabinet origin is queried only when the folder query succeeded with a null or
            // empty code. If the folder query fails, its error is returned without falling back.
            return codeSectionResult;
        }

        /// <summary>
        /// Obtient le code de la section paramétrée pour le stockage des fichiers pdf dans jalneNor
        /// dont l'origine est demandée.
        /// </summary>
        /// <param name="enumOrigineParametrage"> Origine de laSection, Cabinet ou Dossier.</param>
        /// <returns>Code de la section paramétrée pour le stockage des fichiers pdf dans jalneNor.</returns>
        private static BusinessResult<string> ObtenirCodeSectionPdfParOrigine(EnumOrigineParametrage enumOrigineParametrage)
        {
            var codeSectionResult = new BusinessResult<string>();

            BusinessResult messageResult;
            var paramGedEtat = ServiceProviderHelper<IParamGedService>.Instance.ChargerParamGedEtatParOrigine(enumOrigineParametrage, true, out messageResult);
            // Messages from loading the settings go into the result, so a loading error stops the
            // search for a section.
            codeSectionResult.Merge(messageResult);

            if (codeSectionResult.IsSuccess
                && paramGedEtat != null)
            {
                // Recherche les données sur le type d'état ciblé.
                ParamGedTypeEtatDetail typeEtatGedData = paramGedEtat.TypeEtatDetails
                    .FirstOrDefault(t => string.Equals(
                        t.CodeTypeEtat,
                        TypeEtatRules.DonnerCodeEnumTypeEtat(TypeEtat.FichierEcrituresComptables)));
                // If no entry matches the accounting-entries file type, Value keeps its default.
                // That default is treated as empty, which triggers the fallback to the cabinet
                // origin.
                if (typeEtatGedData != null)
                {
                    // Mise à jour de l'état GED
                    codeSectionResult.Value = typeEtatGedData.Donnees.CodeSectionPdf;
                }
            }

            return codeSectionResult;
        }

        #endregion méthodes privées

        #region ICopieurVersGedExportFEC Membres

        /// <summary>
        /// Copie le fichier dans la ged.
        /// </summary>
        /// <param name="cheminFichier">Chemin du fichier à copier.</param>
        /// <param name="dicProprietes">Dictionnaire de propriétés à reporter.</param>
        /// <returns>Message de retour de la copie.</returns>
        public BusinessResult CopierFichierDansGed(string cheminFichier, System.Collections.Generic.Dictionary<string, object> dicProprietes)
        {

            var resultat = new BusinessResult();
            var jalneNorPro = new ObjectContext(null).InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description);

            // Vérifie que le paramétrage ged est en place.
            BusinessResult<bool> paramGedRes = jalneNorPro.VerifierJalneNorActiveEtParametree();
            resultat.Merge(paramGedRes);

            // If the document store is not active or not set up, the method returns success and
            // copies nothing.
            if (resultat.IsSuccess
                && paramGedRes.Value)
            {
                BusinessResult<CFGIP.General.Tiers.GED.VersionGed> versionGedResult = jalneNorPro.VersionGedCourante;
                resultat.Merge(versionGedResult);
                if (resultat.IsSuccess)
                {
                    BusinessResult<string> codeSectionPdfResult = this.ObtenirCodeSectionPdf();
                    resultat.Merge(codeSectionPdfResult);
                    // If no PDF section is configured for either origin, the method also returns
                    // success without copying.
                    if (resultat.IsSuccess
                        && !codeSectionPdfResult.Value.IsNullOrEmpty())
                    {
                        // Only the two listed store versions are handled. Any other version leaves
                        // the file uncopied and the result still in success.
                        switch (versionGedResult.Value)
                        {
                            case CFGIP.General.Tiers.GED.VersionGed.V2_01:
                                // Errors from adding the document are written into the result
                                // passed as the last argument, not returned.
                                jalneNorPro.AjouterDocumentModeleV201(
                                    codeSectionPdfResult.Value,
                                    cheminFichier,
                                    dicProprietes,
                                    true,
                                    resultat);
                                break;

                            case CFGIP.General.Tiers.GED.VersionGed.V2_20:
                                jalneNorPro.AjouterDocumentModeleV220(
                                    codeSectionPdfResult.Value,
                                    cheminFichier,
                                    dicProprietes,
                                    true,
                                    resultat);
                                break;
                        }
                    }
                }
            }

            return resultat;
        }

        #endregion ICopieurVersGedExportFEC Membres
    }

    /// <summary>
    /// Enregistreur du répertoire d'export du fichier fec via paramètres.
    /// </summary>
    public class EnregistreurRepertoireExportFECParams :
        IEnregistreurRepertoireExportFEC
    {
        /// <summary>
        /// Enregistre le répertoire d'export des fichiers FEC.
        /// </summary>
        /// <param name="repertoire">Répertoire d'export des fichier FEC.</param>
        /// <returns>Résultat de l'enregistrement.</returns>
        public BusinessResult EnregistrerRepertoireExport(string repertoire)
        {
            // This setting is kept only in memory until Save is called.
            Lanlavik.Compta.Common.ApplicationParametree.Commun.PreferencesFEC.Default.Export.CheminExport = repertoire;
            // enregistre le chemin du fichier dans les préférences user pour les prochaines initialisations
            Lanlavik.Compta.Common.ApplicationParametree.Commun.PreferencesFEC.Default.Save();
            return new BusinessResult();
        }
    }

    /// <summary>
    /// Fabrique de manager d'export de fichier FEC automatique.
    /// </summary>
    public class FabriqueManagerExportFECAutomatique : FabriqueManagerExportFECBase
    {
        /// <summary>
        /// Obtient l'enregistreur de répertoire d'export de fichier FEC.
        /// </summary>
        /// <returns>Enregistreur de répertoire d'export de fichier FEC.</returns>
        protected override IEnregistreurRepertoireExportFEC ObtenirEnregistreurRepertoireExportFEC()
        {
            // modif modes de fonctionnement 36832, 2014/08/13.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ECHP1EN2
                || ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ECHF1EN2)
            {
                // The same two operating modes switch both the register and the provider to the
                // settings-based classes. Keep the two conditions in sync so the saved folder is
                // read back by the matching provider.
                return new EnregistreurRepertoireExportFECParams();
            }
            // fin modif modes de fonctionnement 36832, 2014/08/13.
            return base.ObtenirEnregistreurRepertoireExportFEC();
        }

        /// <summary>
        /// Obtient le fournisseur de répertoire d'export de fichier FEC.
        /// </summary>
        /// <param name="interpreteurJoker">Interpréteur de joker.</param>
        /// <returns>Fournisseur de répertoire d'export de fichier FEC.</returns>
        protected override IFournisseurRepertoireExportFEC ObtenirFournisseurRepertoireExportFEC(IInterpreteurJoker interpreteurJoker)
        {
            // modif modes de fonctionnement 36832, 2014/08/13.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ECHP1EN2
                || ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ECHF1EN2)
            {
                // In every other mode, the folder comes from the client preference, resolved
                // through the joker interpreter.
                return new FournisseurRepertoireExportFECParams();
            }
            // fin modif modes de fonctionnement 36832, 2014/08/13.
            return new FournisseurRepertoireExportFECPreferenceClient(interpreteurJoker);
        }
    }
}
