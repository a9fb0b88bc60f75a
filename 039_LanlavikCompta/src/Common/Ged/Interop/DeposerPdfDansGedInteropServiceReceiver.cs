/*
 * Handles calls from the native (non-managed) side that ask for PDF files to be deposited in the
 * GED. The call arguments are a SOAP string that becomes a DeposePdfParametreInterop. Before any
 * file is sent, the code loads the fiscal year (exercice) that matches the edition end date and
 * reads the current GED version. It then builds a DocumentEditionGed for each file and sends it
 * through the V2.01 or V2.20 provider calls, chosen by the deposit mode. Each file entry gets back
 * its GED path and Id, and the local file may be deleted. The updated parameter object is
 * serialized back as the result, together with one BusinessResult shared by all steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.CFGIP.General.Tiers.GED;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.Ged;
using Lanlavik.Data;
using Lanlavik.Platform;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    /// <summary>
    /// Service interop qui se charge de valider et déposer des PDFs dans la GED.
    /// </summary>
    public class DeposerPdfDansGedInteropServiceReceiver : CONativeObjectBase
    {
        #region Private Fields

        /// <summary>
        /// Objet metier
        /// </summary>
        private JalneNorBusinessDataProvider JalneNorBusinessDataProvider
        {
            // The provider is resolved from _contexte on every access. _contexte is declared at
            // the end of the class, but its initializer runs at construction, so it is ready
            // before any call arrives.
            get { return _contexte.InstanceFor(JalneNorBusinessDataProvider.Description); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Délégué à substituer pour recevoir des appels venant du monde non-managé.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Command names are compared ignoring case, so "deposerpdfdansgedselonparametrage"
            // also matches. Any other command is ignored, and e.Result and e.BusinessResult are
            // left untouched.
            if (string.Equals(e.Command, "DeposerPdfDansGedSelonParametrage", StringComparison.OrdinalIgnoreCase))
            {
                Execute(e, EnumModeDepose.ParametrageGed);
            }
            else if (string.Equals(e.Command, "DeposerOriginalSelonId", StringComparison.OrdinalIgnoreCase))
            {
                Execute(e, EnumModeDepose.OriginalId);
            }
            else if (string.Equals(e.Command, "DeposerOriginalSelonCheminCompletGed", StringComparison.OrdinalIgnoreCase))
            {
                Execute(e, EnumModeDepose.OriginalCheminCompletGed);
            }
        }

        private void Execute(CallBackEventArgs e, EnumModeDepose enumModeDepose)
        {
            DeposePdfParametreInterop deposePdfParametreInterop = new DeposePdfParametreInterop();
            // The out parameter replaces the instance created on the line above, so that instance
            // is never used.
            SoapFormater.DeserializeString(e.Arguments, out deposePdfParametreInterop);
            // One result gathers the violations from the fiscal year lookup, the version lookup,
            // every file deposit and every deletion.
            BusinessResult bRetour = new BusinessResult();
            Deposer(deposePdfParametreInterop, enumModeDepose, bRetour);
            // The list of error kinds given to ChangeLevelForDelphi depends on whether a
            // DeposeImpossible violation is present. With that violation the list is empty.
            // Without it the list holds the section kinds: invalid section path, missing section,
            // and incoherent section for both GED versions.
            var bizRussite = bRetour.HasViolations((int)BusinessErrorKindsCompta.Ged.DeposeImpossible)
                ? bRetour.ChangeLevelForDelphi(BusinessViolationLevel.Error, new List<int>())
                : bRetour.ChangeLevelForDelphi(BusinessViolationLevel.Error, new List<int> { BusinessErrorKindsCompta.Ged.CheminSectionNonValide, BusinessErrorKindsCompta.Ged.SectionExistePas, Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Production.SectionIncoherent, Lanlavik.GED.Remoting.V2_20.RemotingBusinessErrorKindsGED.Production.SectionIncoherent });
            // The parameter object is serialized back even when the deposit failed. The caller
            // therefore receives every Id, CheminCompletGED and IsPublicationPDF value that was
            // set before the failure.
            e.Result = SoapFormater.Serialize(deposePdfParametreInterop);
            e.BusinessResult = bizRussite;
        }

        /// <summary>
        /// Works through fixed steps: argument checks, then fiscal year, then GED version, then the
        /// files one by one. The first two lookups stop the whole deposit on failure, but a failure
        /// on one file does not stop the loop.
        /// </summary>
        private void Deposer(DeposePdfParametreInterop deposePdfParametreInterop, EnumModeDepose enumModeDepose, BusinessResult br)
        {
            // Patch Cerfa avec écran flou
            if (OSHelper.OS == OSEnum.Windows10)
            {
                // This call is made before the arguments are checked, so it runs even when the
                // call later throws.
                OSHelper.SetProcessDpiAwareness(OSHelper.PROCESS_DPI_AWARENESS.PROCESS_DPI_UNAWARE);
            }

            if (deposePdfParametreInterop == null)
            { throw new ArgumentNullException("deposePdfParametreInterop"); }
            if (br == null)
            { throw new ArgumentNullException("br"); }

            // The fiscal year is loaded by the edition end date. Its Value is used later when each
            // document is built, and a null Value is allowed there.
            var brbExercice = ObtenirExercice(deposePdfParametreInterop);
            br.Merge(brbExercice);
            if (!br.IsSuccess)
                return;

            // Any version other than V2_01 takes the V2.20 path below.
            var brbVersion = JalneNorBusinessDataProvider.VersionGedCourante;
            br.Merge(brbVersion);
            if (!br.IsSuccess)
                return;

            //on traite les fichiers un par un tant que ca ne sera pas pris en charge par la GED.
            foreach (var fichierPdfInterop in deposePdfParametreInterop.Fichiers)
            {
                //on pourra ensuite le supprimer

                var docEditionGed = ValoriserEntitePourGED(deposePdfParametreInterop, fichierPdfInterop, brbExercice.Value);
                // br is shared by every iteration, so violations recorded for an earlier file are
                // still present when later files are tested with HasViolations or IsSuccess.
                if (brbVersion.Value == VersionGed.V2_01)
                {
                    DeposerV201(deposePdfParametreInterop, enumModeDepose, br, fichierPdfInterop, docEditionGed);
                }
                else
                {
                    DeposerV220(deposePdfParametreInterop, enumModeDepose, br, fichierPdfInterop, docEditionGed);
                }

                // Cleanup runs after each file's deposit, whichever version path was used.
                NettoyerDocument(deposePdfParametreInterop, fichierPdfInterop, br);
            }
        }

        /// <summary>
        /// The mode chooses the provider call. ParametrageGed goes through the plaquette or état
        /// logic. OriginalId passes the file's Id, and Id.Value requires Id to be set.
        /// OriginalCheminCompletGED passes the file's full GED path. Both of the last two modes
        /// send the local PDF path taken from the built document.
        /// </summary>
        private void DeposerV201(DeposePdfParametreInterop deposePdfParametreInterop, EnumModeDepose enumModeDepose, BusinessResult br, FichierPdfInterop fichierPdfInterop, DocumentEditionGed docEditionGed)
        {
            GED.Remoting.V2_01.RemotingDocument remotingDocument = null;
            switch (enumModeDepose)
            {
                case EnumModeDepose.ParametrageGed:
                    remotingDocument = AjouterDocumentV201(deposePdfParametreInterop, docEditionGed, br);
                    break;
                case EnumModeDepose.OriginalId:
                    remotingDocument = JalneNorBusinessDataProvider.AjouterDocumentModeleV201(fichierPdfInterop.Id.Value, docEditionGed.Infos.CheminLocal,
                                deposePdfParametreInterop.IsModeAutomatique, br);
                    break;
                case EnumModeDepose.OriginalCheminCompletGed:
                    remotingDocument = JalneNorBusinessDataProvider.AjouterDocumentModeleSelonCheminCompletV201(fichierPdfInterop.CheminCompletGED, docEditionGed.Infos.CheminLocal,
                                deposePdfParametreInterop.IsModeAutomatique, br);
                    break;
            }

            // The GED path and Id are written back only when br holds no violation at Warning
            // level. This includes a warning left by an earlier file or by an earlier deletion.
            if (!br.HasViolations(BusinessViolationLevel.Warning))
            {
                ValoriserRetourV201(fichierPdfInterop, remotingDocument);
            }
        }

        /// <summary>
        /// Same flow as the V2.01 method, but it uses the V2.20 provider calls and remoting
        /// document type.
        /// </summary>
        private void DeposerV220(DeposePdfParametreInterop deposePdfParametreInterop, EnumModeDepose enumModeDepose, BusinessResult br, FichierPdfInterop fichierPdfInterop, DocumentEditionGed docEditionGed)
        {
            GED.Remoting.V2_20.RemotingDocument remotingDocument = null;
            switch (enumModeDepose)
            {
                case EnumModeDepose.ParametrageGed:
                    remotingDocument = AjouterDocumentV220(deposePdfParametreInterop, docEditionGed, br);
                    break;
                case EnumModeDepose.OriginalId:
                    remotingDocument = JalneNorBusinessDataProvider.AjouterDocumentModeleV220(fichierPdfInterop.Id.Value, docEditionGed.Infos.CheminLocal,
                                deposePdfParametreInterop.IsModeAutomatique, br);
                    break;
                case EnumModeDepose.OriginalCheminCompletGed:
                    remotingDocument = JalneNorBusinessDataProvider.AjouterDocumentModeleSelonCheminCompletV220(fichierPdfInterop.CheminCompletGED, docEditionGed.Infos.CheminLocal,
                                deposePdfParametreInterop.IsModeAutomatique, br);
                    break;
            }

            // Same rule as in V2.01: any warning already in the shared br blocks writing back the
            // GED path and Id.
            if (!br.HasViolations(BusinessViolationLevel.Warning))
            {
                ValoriserRetourV220(fichierPdfInterop, remotingDocument);
            }
        }

        /// <summary>
        /// The plaquette flag selects the provider call, and the provider's contract result is
        /// merged into br. Only the état branch sends CodeTypeEtat, the publication flag and the
        /// Office link flag.
        /// </summary>
        private GED.Remoting.V2_01.RemotingDocument AjouterDocumentV201(DeposePdfParametreInterop deposePdfParametreInterop, DocumentEditionGed docEditionGed, BusinessResult br)
        {
            GED.Remoting.V2_01.RemotingDocument remotingDocument = null;
            BusinessResult brContrat;
            if (deposePdfParametreInterop.IsPlaquette)
            {
                remotingDocument = JalneNorBusinessDataProvider.AjouterDocumentEditionPlaquetteV201(deposePdfParametreInterop.CodePlaquetteOuEtat,
                                    deposePdfParametreInterop.Origine, docEditionGed, deposePdfParametreInterop.IsModeAutomatique, out brContrat);
                br.Merge(brContrat);
            }
            else
            {
                remotingDocument = JalneNorBusinessDataProvider.AjouterDocumentEditionEtatV201(deposePdfParametreInterop.CodePlaquetteOuEtat,
                                    deposePdfParametreInterop.Origine, deposePdfParametreInterop.CodeTypeEtat,
                                    docEditionGed, deposePdfParametreInterop.IsPublicationPDF, deposePdfParametreInterop.IsLienBellatroOffice, deposePdfParametreInterop.IsModeAutomatique, out brContrat);
                br.Merge(brContrat);

                // A requested publication is reset to false when br contains
                // DepotSectionPublicationNonTraite, and kept true when br succeeds. In any other
                // failure the flag is left as it is. The flag lives on the shared parameter
                // object, so a reset also sends false for every later file and is returned to the
                // caller.
                if (deposePdfParametreInterop.IsPublicationPDF)
                {
                    if (br.HasViolations(BusinessErrorKindsCompta.Ged.DepotSectionPublicationNonTraite))
                    {
                        deposePdfParametreInterop.IsPublicationPDF = false;
                    }
                    else if (br.IsSuccess)
                    {
                        deposePdfParametreInterop.IsPublicationPDF = true;
                    }
                }
            }

            return remotingDocument;
        }

        /// <summary>
        /// Mirrors the V2.01 method: plaquette or état call, merge of the contract result, then the
        /// same publication-flag rule.
        /// </summary>
        private GED.Remoting.V2_20.RemotingDocument AjouterDocumentV220(DeposePdfParametreInterop deposePdfParametreInterop, DocumentEditionGed docEditionGed, BusinessResult br)
        {
            GED.Remoting.V2_20.RemotingDocument remotingDocument = null;
            BusinessResult brContrat;
            if (deposePdfParametreInterop.IsPlaquette)
            {
                remotingDocument = JalneNorBusinessDataProvider.AjouterDocumentEditionPlaquetteV220(deposePdfParametreInterop.CodePlaquetteOuEtat,
                                    deposePdfParametreInterop.Origine, docEditionGed, deposePdfParametreInterop.IsModeAutomatique, out brContrat);
                br.Merge(brContrat);
            }
            else
            {
                remotingDocument = JalneNorBusinessDataProvider.AjouterDocumentEditionEtatV220(deposePdfParametreInterop.CodePlaquetteOuEtat,
                                    deposePdfParametreInterop.Origine, deposePdfParametreInterop.CodeTypeEtat,
                                    docEditionGed, deposePdfParametreInterop.IsPublicationPDF, deposePdfParametreInterop.IsLienBellatroOffice, deposePdfParametreInterop.IsModeAutomatique, out brContrat);
                br.Merge(brContrat);

                // As in V2.01, this flag change carries over to the later files and to the
                // serialized result.
                if (deposePdfParametreInterop.IsPublicationPDF)
                {
                    if (br.HasViolations(BusinessErrorKindsCompta.Ged.DepotSectionPublicationNonTraite))
                    {
                        deposePdfParametreInterop.IsPublicationPDF = false;
                    }
                    else if (br.IsSuccess)
                    {
                        deposePdfParametreInterop.IsPublicationPDF = true;
                    }
                }
            }

            return remotingDocument;
        }

        /// <summary>
        /// The local file is deleted only when br is fully successful and the caller asked for
        /// deletion. Because br is shared, a failure on an earlier file stops the deletion of every
        /// later file.
        /// </summary>
        private static void NettoyerDocument(DeposePdfParametreInterop deposePdfParametreInterop, FichierPdfInterop fichierPdfInterop, BusinessResult br)
        {
            if (br.IsSuccess && deposePdfParametreInterop.IsDoitSupprimerFichierOrigine)
            {
                try
                {
                    // File.Delete does not throw when the file is already missing.
                    File.Delete(fichierPdfInterop.CheminComplet);
                }
                catch (IOException ex)
                {
                    // Only IOException is turned into a Warning violation carrying the path and
                    // the message; any other exception from File.Delete propagates to the caller.
                    // This warning then blocks the write-back of the GED path and Id for the
                    // following files.
                    br.Violations.Add(BusinessErrorKindsCompta.Ged.SuppressionFichierImpossible, BusinessViolationLevel.Warning, BusinessErrorResCompta.Ged.SuppressionFichierImpossible, fichierPdfInterop.CheminComplet, ex.Message);
                }
            }
        }

        private static void ValoriserRetourV201(FichierPdfInterop fichierPdfInterop, GED.Remoting.V2_01.RemotingDocument remotingDocument)
        {
            // A null remoting document leaves the file entry's CheminCompletGED and Id unchanged.
            if (remotingDocument != null)
            {
                fichierPdfInterop.CheminCompletGED = remotingDocument.CheminComplet();
                fichierPdfInterop.Id = remotingDocument.Id;
            }
        }

        private static void ValoriserRetourV220(FichierPdfInterop fichierPdfInterop, GED.Remoting.V2_20.RemotingDocument remotingDocument)
        {
            if (remotingDocument != null)
            {
                fichierPdfInterop.CheminCompletGED = remotingDocument.CheminComplet();
                fichierPdfInterop.Id = remotingDocument.Id;
            }
        }

        private static BusinessResult<Exercice> ObtenirExercice(DeposePdfParametreInterop deposePdfParametreInterop)
        {
            // Uses a new ObjectContext rather than _contexte. The dossier id comes from the
            // EntreeCompta UI context attached to it.
            var oc = new ObjectContext(null);
            var filtreExo = new FiltreExercice();
            filtreExo.DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(oc).DossierId;
            var exoDataProvider = oc.InstanceFor(ExerciceDataProvider.Description);
            // The date used to find the fiscal year is the end date of the edition, not its start
            // date.
            return exoDataProvider.ChargerExerciceParDate(filtreExo, deposePdfParametreInterop.DateFinEdition);
        }

        /// <summary>
        /// Valoriser l'entite a envoyer ver la GED.
        /// </summary>
        /// <param name="fichierPdfInterop">Entite interop du document a deposer.</param>
        /// <returns>Entite pour la GED.</returns>
        private static DocumentEditionGed ValoriserEntitePourGED(DeposePdfParametreInterop deposePdfParametreInterop, FichierPdfInterop fichierPdfInterop, Exercice exercice)
        {
            // Valoriser DataSet Document
            var docEditionGed = new DocumentEditionGed
            {
                Libelle = Path.GetFileNameWithoutExtension(fichierPdfInterop.CheminComplet),
                CodeEtat = deposePdfParametreInterop.CodePlaquetteOuEtat,
                DateDebut = deposePdfParametreInterop.DateDebutEdition,
                DateFin = deposePdfParametreInterop.DateFinEdition,
                Emetteur = deposePdfParametreInterop.Emetteur,
                Annee = deposePdfParametreInterop.DateFinEdition.Year,
                AnneeMois = SectionGedRules.FormatAnneeMois(deposePdfParametreInterop.DateFinEdition),
                Mois = SectionGedRules.FormatMois(deposePdfParametreInterop.DateFinEdition),
                TypeDocument = deposePdfParametreInterop.CodeTypeEtat,
                Infos = new InfosDocumentGed()
                {
                    CheminLocal = fichierPdfInterop.CheminComplet,
                    Nom = Path.GetFileNameWithoutExtension(fichierPdfInterop.CheminComplet),
                    Extension = Path.GetExtension(fichierPdfInterop.CheminComplet)
                },
                Destinataire = fichierPdfInterop.DestinatairePlaquette
            };
            // With no fiscal year, the three ExoComptable fields keep their default values.
            if (exercice != null)
            {
                docEditionGed.ExoComptableDebut = exercice.DtDeb;
                docEditionGed.ExoComptableFin = exercice.DtFin;
                docEditionGed.ExoComptableCode = exercice.CodeAlpha;
            }

            // The file name is used twice. For C:\Editions\Bilan.pdf, Libelle and Infos.Nom are
            // both Bilan, Extension is .pdf with the dot, and CheminLocal keeps the full path that
            // the original modes send to the provider. Annee is the year part of DateFinEdition.
            return docEditionGed;
        }

        #endregion Methods

        #region Private Fields

        /// <summary>
        /// Contexte local du composant
        /// </summary>
        private ObjectContext _contexte = new ObjectContext(null);

        #endregion Private Fields

        /// <summary>
        /// Each value is chosen by exactly one command name in CallFromNativeWorld and selects the
        /// provider call in DeposerV201 and DeposerV220.
        /// </summary>
        private enum EnumModeDepose
        {
            /// <summary>
            /// Deposit through the plaquette or état settings.
            /// </summary>
            ParametrageGed,
            /// <summary>
            /// Deposit using the file entry's Id, which must be set.
            /// </summary>
            OriginalId,
            /// <summary>
            /// Deposit using the file entry's CheminCompletGED.
            /// </summary>
            OriginalCheminCompletGed
        }
    }
}
