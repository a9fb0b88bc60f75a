/*
 * Runs one report edition through the rendering engine in three steps: configure the engine,
 * render, then place the file it produced. Executer reserves a random temporary path and passes it
 * to Parametrer, which writes it into the export settings. Editer then makes the engine preview,
 * print or export. Finaliser moves the resulting file to a chosen folder, the e-mail window, an
 * archive path or a GED deposit. Every step returns a BusinessResult that is merged into one, and
 * each later step runs only while that merged result is still a success. Preview modes also get
 * static event handlers on the engine's PreviewSettings.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Ged;
using Lanlavik.Compta.Common.PDF;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Reporting.Data.Behaviors;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Windows.Input;
using Lanlavik.CFGIP.General.Tiers.GED;
using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail;
using Lanlavik.GED.Remoting.V2_01;
using RemotingDocument_v2_20 = Lanlavik.GED.Remoting.V2_20.RemotingDocument;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lanlavik.Reporting.Data
{
    /// <summary>
    /// Classe comportant des compléments aux méthodes par défaut de la classe <see cref="DocumentRender"/>.
    /// </summary>
    public static class DocumentRenderExtensions
    {
        /// <summary>
        /// Used to rename the engine's temporary output when PDF is expected, and appended to
        /// archive or e-mail names that do not already end with it.
        /// </summary>
        private const string EXTENSIONPDF = ".pdf";

        #region Méthodes d'extension

        /// <summary>
        /// Génère une édition basé sur le <paramref name="render"/> fourni.
        /// </summary>
        /// <param name="render">Un gestionnaire concret de génération d'édition</param>
        /// <param name="typeRenduGraphique">Le type de rendu à générer.</param>
        /// <param name="printerSettings">Les paramètres de l'imprimante à utiliser.</param>
        /// <param name="fournisseursEtatEtFormes">Les états / formes à générer.</param>
        /// <param name="parametresRendu">Les paramètres de rendu graphiques (ex : Nombre de copies, si c'est un PDF complet...)</param>
        /// <param name="parametresExportation">Les paramètres d'exportation pour l'édition</param>
        /// <param name="valeursJokers">Valeurs des marqueurs génériques.</param>
        /// <returns>Résultat de la génération d'édition </returns>
        public static BusinessResult Executer(this DocumentRender render,
            TypeRenduGraphique typeRenduGraphique,
            PrinterSettings printerSettings,
            IFournisseurEditionsEtatEtFormes fournisseursEtatEtFormes,
            ParametresRenduEdition parametresRendu,
            ParametresExportationEdition parametresExportation,
            ValeurJokers valeursJokers)
        {
            // Starts empty, so it counts as a success until a merged step adds an error.
            BusinessResult resultats = new BusinessResult();
            // The path is reserved before configuration because the same string goes into the
            // export settings (via Parametrer) and into Finaliser, which looks for the produced
            // file there.
            string nomFichierTemporaire = DetermineNomFichierTemporaireDeGeneration();
            BusinessResult resParametrage = Parametrer(render,
                              typeRenduGraphique,
                              fournisseursEtatEtFormes,
                              printerSettings,
                              parametresRendu,
                              parametresExportation.TypeExportation,
                              nomFichierTemporaire);

            // A printer or export configuration failure stops here: nothing is rendered and the
            // setup errors are returned.
            resultats.Merge(resParametrage);
                
                //Si l'on n'affiche pas de prévisualisation c'est que l'état est généré en tout cas.
                if (resultats.IsSuccess &&!EnumerableHelper.IsNullOrEmpty(fournisseursEtatEtFormes.EtatFormes))
                {
                    // Reached only when setup succeeded and the provider has at least one
                    // EtatForme; with a null or empty list the method returns the setup result
                    // without rendering anything.
                    BusinessResult result = Editer(render, typeRenduGraphique, parametresRendu.CopiePDF, parametresExportation.TypeExportation);
                    resultats.Merge(result);
                    if (resultats.IsSuccess)
                    {
                        // Runs only after a successful render, because it moves the file the
                        // engine has just written. Preview modes produce nothing for it to move.
                        BusinessResult resFinaliser = Finaliser(fournisseursEtatEtFormes,
                                                                typeRenduGraphique,
                                                                parametresExportation,
                                                                nomFichierTemporaire,
                                                                parametresRendu.CopiePDF,
                                                                valeursJokers);
                        resultats.Merge(resFinaliser);
                    }
                }
           
            // Holds every error gathered by the three steps, in the order they were merged.
            return resultats;
        }

        #endregion
        
        /// <summary>
        /// The order matters: AffecterParametresRendu writes the copy count into
        /// settings.PrinterSettings.PrintTicket, so the printer must be assigned first.
        /// </summary>
        private static BusinessResult Parametrer(this DocumentRender render,
            TypeRenduGraphique typeRenduGraphique,
            IFournisseurEditionsEtatEtFormes fournisseursEtatEtFormes,
           PrinterSettings printerSettings,
            ParametresRenduEdition parametresRendu,
            TypeExportationEdition typeExportation,
            string nomFichierTemporaire) 
        {
            BusinessResult resultat = new BusinessResult();
            BusinessResult resImprimante = AffecterImprimante(render.RenderSettings, printerSettings);
            resultat.Merge(resImprimante);
            // If no printer could be obtained, the render, export and preview settings are all
            // left untouched.
            if (resultat.IsSuccess)
            {
                // CTRLTOP-17288 - Passage de l'état dans le parametresRendu
                AffecterParametresRendu(render.RenderSettings, parametresRendu, fournisseursEtatEtFormes.Etat);
                // An export configuration error, for example a failed JPEG quality lookup, is
                // merged. The preview settings below are still applied, but Executer will not
                // render because the merged result is no longer a success.
                resultat.Merge(AffecterParametresExportation(render.ExportSettings,
                                                             parametresRendu.CopiePDF,
                                                             typeExportation,
                                                             typeRenduGraphique,
                                                             nomFichierTemporaire,
                                                             fournisseursEtatEtFormes.Parametrages));
                AffecterParametresPrevisualisation(render.PreviewSettings, typeRenduGraphique, fournisseursEtatEtFormes.EtatFormes, fournisseursEtatEtFormes.Formes);
            }

            return resultat;
        }

        /// <summary>
        /// Maps the render mode to one engine call. For Imprimer and Exporter, it relies on the
        /// export settings that AffecterParametresExportation prepared for the same mode.
        /// </summary>
        private static BusinessResult Editer(this DocumentRender render,
            TypeRenduGraphique typeRenduGraphique,
            bool estCopiePDF,
            TypeExportationEdition typeExportation) 
        {
            BusinessResult result = new BusinessResult();
            // A render mode not listed below leaves result as the fresh empty BusinessResult, so
            // Executer treats it as a success and goes on to Finaliser.
            switch (typeRenduGraphique)
            {
                case TypeRenduGraphique.Prévisualiser:
                    result = render.ShowDialog();
                    break;
                case TypeRenduGraphique.Générer_VisualiserSurDemande:
                    result = render.Show();
                    break;
                case TypeRenduGraphique.Imprimer:
                    // When a PDF copy is wanted, printing goes through ExportToPdf. In that case
                    // the PDF settings were given ExportAndPrint = true, so the export also
                    // prints.
                    if (estCopiePDF) 
                    {
                        result = render.ExportToPdf(); 
                    }
                    else 
                    {
                        result = render.Print();
                    }
                    break;
                case TypeRenduGraphique.Exporter:
                    // Export types other than these four also leave result empty and successful.
                    switch (typeExportation)
                    {
                        case TypeExportationEdition.PDF:
                            {
                                result = render.ExportToPdf();
                                break;
                            }
                        case TypeExportationEdition.RTF:
                            {
                                result = render.ExportToRtf();
                                break;
                            }
                        case TypeExportationEdition.TXT:
                            {
                                result = render.ExportToTxt();
                                break;
                            }
                        case TypeExportationEdition.XML:
                            {
                                result = render.ExportToXml();
                                break;
                            }
                    }
                    break;
            }

            return result;
        }
        /// <summary>
        /// Détermine le nom du fichier temporaire créé par le moteur.
        /// </summary>
        /// <returns>Le nom complet du fichier.</returns>
        private static string DetermineNomFichierTemporaireDeGeneration()
        {
            // Only a path is produced; no file is created. GetRandomFileName yields an 8.3 style
            // name such as "k2j4x9qa.b7m", and Finaliser may later swap its extension for ".pdf".
            string nomFichierGenereParMoteur = SecurePath.SecureCombine(Path.GetTempPath(), Path.GetRandomFileName());

            // Removes any file already at that path, so a leftover file cannot be taken for the
            // engine's output.
            if (File.Exists(nomFichierGenereParMoteur))
            {
                File.Delete(nomFichierGenereParMoteur);
            }
            return nomFichierGenereParMoteur;
        }


         /// <summary>
         /// Decides where the produced file goes, based on the render mode, the export type and the
         /// storage choice. Preview modes fall through and return an empty success.
         /// </summary>
         private static BusinessResult Finaliser(IFournisseurEditionsEtatEtFormes fournisseursEtatEtFormes, 
            TypeRenduGraphique typeRenduGraphique,
            ParametresExportationEdition parametresExportation,
            string nomFichierTemporaire,
            bool estCopiePDF,
            ValeurJokers valeursJokers)
        {
            BusinessResult resultat = new BusinessResult();

            if (typeRenduGraphique == TypeRenduGraphique.Exporter)
            {
                if (parametresExportation.TypeExportation == TypeExportationEdition.PDF)
                {
                    // The file is looked up under the temporary name with its extension replaced,
                    // for example "k2j4x9qa.b7m" becomes "k2j4x9qa.pdf". If nothing exists there,
                    // the move helpers find no source and report success without doing anything.
                    nomFichierTemporaire = Path.ChangeExtension(nomFichierTemporaire, EXTENSIONPDF);
                    if (parametresExportation.Stockage == StockageEdition.AutreEmplacement)
                    {
                        // AutreEmplacement sends the PDF straight to the path the user chose,
                        // replacing any existing file.
                        BusinessResult res = DeplacerFichierGenereAvecSuppressionSiExiste(nomFichierTemporaire, parametresExportation.NomFichierAutreEmplacement);
                        resultat.Merge(res);
                    }
                    else if (parametresExportation.Stockage == StockageEdition.EmailPdf)
                    {
                        // For e-mail, the archive name is built with the joker values, but only
                        // its file name is kept and placed in the temp folder. For example
                        // "D:\Archives\Bilan.pdf" becomes "<temp>\Bilan.pdf", which is the name
                        // the recipient sees on the attachment.
                        BusinessResult<string> resDetermine = fournisseursEtatEtFormes.Parametrages.DetermineNomCompletFichierPDFArchivage(valeursJokers, true);
                        resultat.Merge(resDetermine);
                        if (resDetermine.IsSuccess)
                        {
                            string nomFichierEmail = SecurePath.SecureCombine(Path.GetTempPath(), Path.GetFileName(resDetermine.Value));
                            nomFichierEmail = AjouterExtensionPDFSiNecessaire(nomFichierEmail);
                            BusinessResult res = DeplacerFichierGenereAvecSuppressionSiExiste(nomFichierTemporaire, nomFichierEmail);
                            resultat.Merge(res);
                            if (resultat.IsSuccess)
                            {
                                // The mail window opens only if the rename succeeded, so the
                                // attachment exists on disk.
                                BusinessResult envoiMailResult = EnvoyerParMail(nomFichierEmail, parametresExportation.EstDestinataireParDefautVide);
                                resultat.Merge(envoiMailResult);
                            }
                        }
                    }
                    else
                    {
                        // The remaining storage modes (archive, application publication, GED
                        // publication, or an error for anything else) go through
                        // DeplacerFichierEnFonctionParametrage.
                        resultat.Merge(DeplacerFichierEnFonctionParametrage(fournisseursEtatEtFormes, parametresExportation.Stockage, nomFichierTemporaire, valeursJokers));
                    }
                }
                else
                {
                    // RTF, TXT and XML exports keep the temporary name unchanged and always go to
                    // NomFichierAutreEmplacement, whatever Stockage holds.
                    BusinessResult res = DeplacerFichierGenereAvecSuppressionSiExiste(nomFichierTemporaire, parametresExportation.NomFichierAutreEmplacement);
                    resultat.Merge(res);
                }
            }
            else if (typeRenduGraphique == TypeRenduGraphique.Imprimer)
            {
                // A printed run with a PDF copy always stores that copy with PublierAppli,
                // regardless of any export storage setting.
                if (estCopiePDF)
                {
                    nomFichierTemporaire = Path.ChangeExtension(nomFichierTemporaire, EXTENSIONPDF);
                    resultat.Merge(DeplacerFichierEnFonctionParametrage(fournisseursEtatEtFormes, StockageEdition.PublierAppli, nomFichierTemporaire, valeursJokers));
                }
            }
            return resultat;
        }
        
        /// <summary>
        /// Creation de l'imprimante associée au moteur.
        /// </summary>
        /// <param name="settings">RenderSetting du moteur.</param>
        /// <param name="printerSettings">Les paramètres de l'imprimante à utiliser.</param>
        /// <returns>Résultat d'opération.</returns>
        private static BusinessResult AffecterImprimante(RenderSettings settings, PrinterSettings printerSettings)
        {
            // An explicit PrinterSettings value wins. Otherwise the accounting printer is
            // requested, and if that request fails, settings.PrinterSettings is left as it was and
            // the error is returned.
            BusinessResult resultat = new BusinessResult();

            if (printerSettings != null)
            {
                settings.PrinterSettings = printerSettings;
            }
            else
            {
                BusinessResult<PrinterSettings> resImprimante = ImprimanteHelper.ObtenirImprimanteCompta();
                resultat.Merge(resImprimante);
                if (resultat.IsSuccess)
                {
                    settings.PrinterSettings = resImprimante.Value;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Only the two modes that show a preview window need the toolbar, the refresh handler and
        /// the report names.
        /// </summary>
        private static void AffecterParametresPrevisualisation(PreviewSettings settings, TypeRenduGraphique typeRenduGraphique, List<EtatForme> etatFormes, List<Forme> formes)
        {
            if (typeRenduGraphique == TypeRenduGraphique.Générer_VisualiserSurDemande || typeRenduGraphique == TypeRenduGraphique.Prévisualiser)
            {
                // Each call adds another subscription on the given settings object; the handlers
                // are static and hold no state.
                settings.ContextualToolBarInitializing += settings_ContextualToolBarInitializing;
                settings.RenderRefreshShow += settings_RenderRefreshShow;

                // When no EtatForme list is given, the names come from formes, which must then be
                // non-null. For example Libelle "Grand livre" with Code "GL01" is shown as "Grand
                // livre (GL01)".
                if (etatFormes == null)
                {
                    settings.ReportNames.AddRange(formes.Select(ef => ef.Libelle + " (" + ef.Code + ")"));
                }
                else
                {
                    settings.ReportNames.AddRange(etatFormes.Select(eft => eft.LibelleTitre + " (" + eft.CodeForme + ")"));
                }
            }
        }

        private static void settings_ContextualToolBarInitializing(object sender, ContextualToolBarEventArgs e)
        {
            // Supplies the edition-specific contextual tab each time the preview builds its
            // toolbar.
            e.ContextualTab = new ApercuEditionContextualToolBar();
        }

        private static void settings_RenderRefreshShow(object sender, RenderRefreshShowEventArgs e)
        {
            // Always lets the preview refresh go ahead.
            e.CancelRefresh = false;
        }

        /// <summary>
        /// A null parametresRendu leaves the render settings untouched. A null etat keeps the
        /// engine's own document title.
        /// </summary>
        private static void AffecterParametresRendu(RenderSettings settings, ParametresRenduEdition parametresRendu, Etat etat)
        {
            if (parametresRendu != null)
            {
                if (etat != null)
                {
                    settings.DocumentRenderTitle = etat.Libelle;
                }
                // Relies on AffecterImprimante having already set settings.PrinterSettings.
                settings.PrinterSettings.PrintTicket.CopyCount = parametresRendu.NbCopie;
                settings.InternalCollate = true;

                // Currency fields get Euro formatting only when the context's default currency
                // identifier equals "EUR"; any other currency gets no currency formatting.
                if (EntreeComptaUIContext.DefaultContext.DeviseParDefautId.Equals("EUR"))
                {
                    settings.FieldCurrencyType = FieldCurrencyType.Euro;
                }
                else
                {
                    settings.FieldCurrencyType = FieldCurrencyType.None;
                }

                settings.CanRenderDetail = true;
            }
        }

        /// <summary>
        /// Only Exporter, and Imprimer with a PDF copy, write export settings; every other mode
        /// returns an empty success. The temporary path is written into the export settings for the
        /// chosen format.
        /// </summary>
        private static BusinessResult AffecterParametresExportation(ExportSettings settings,
            bool estCopiePDF,
            TypeExportationEdition typeExportation,
            TypeRenduGraphique typeRenduGraphique,
            string nomFichierTemporaire,
            IFournisseurEditionsParametrages fournisseurParametrage) 
        {
            BusinessResult resultat = new BusinessResult();
            if (typeRenduGraphique == TypeRenduGraphique.Exporter)
            {
                switch (typeExportation)
                {
                    case TypeExportationEdition.PDF:
                        {
                            // PDF export writes silently to the temporary path, with no save
                            // dialog and no printing.
                            ParametrerExportBaseSettings(settings.ExportPdfSettings, nomFichierTemporaire);
                            settings.ExportPdfSettings.MustShowFileSaveDialogInPreview = false;
                            settings.ExportPdfSettings.ExportAndPrint = false;

                            // Lit et renvoi le bon QualiteJPeg selon le niveau de qualité passé en paramètres du magda
                            BusinessResult<JpegQuality> resQualite = fournisseurParametrage.DeterminerQualiteJPegPDF();

                            // If the JPEG quality cannot be determined, the error is merged and
                            // the engine keeps its current JpegQuality. The norm and font settings
                            // below are applied either way.
                            resultat.Merge(resQualite);
                            if (resultat.IsSuccess)
                            {
                                settings.ExportPdfSettings.JpegQuality = resQualite.Value;
                            }

                            settings.ExportPdfSettings.PdfNorme = Lanlavik.Reporting.Rendering.PdfNorme.PdfNorme_1_7;
                            settings.ExportPdfSettings.PdfFontMode = Lanlavik.Reporting.Rendering.PdfFontMode.PdfFontMode_EmbedAllFonts;
                            break;
                        }
                    case TypeExportationEdition.RTF:
                        {
                            ParametrerExportBaseSettings(settings.ExportRtfSettings, nomFichierTemporaire);
                            break;
                        }
                    case TypeExportationEdition.TXT:
                        {
                            ParametrerExportBaseSettings(settings.ExportTxtSettings, nomFichierTemporaire);
                            settings.ExportTxtSettings.AutorizedRichFormat = true;
                            break;
                        }
                    case TypeExportationEdition.XML:
                        {
                            ParametrerExportBaseSettings(settings.ExportXmlSettings, nomFichierTemporaire);
                            settings.ExportXmlSettings.CanExportMultiFile = false;
                            break;
                        }
                }
            }
            else if ((typeRenduGraphique == TypeRenduGraphique.Imprimer) && (estCopiePDF))
            {
                // The PDF copy of a print job is exported and printed in one pass. No JPEG quality
                // is read for this case.
                ParametrerExportBaseSettings(settings.ExportPdfSettings, nomFichierTemporaire);
                settings.ExportPdfSettings.MustShowFileSaveDialogInPreview = false;
                settings.ExportPdfSettings.ExportAndPrint = true;
            }
            return resultat;
        }

        /// <summary>
        /// Affecte les paramètres communs à tous les types d'exportations.
        /// </summary>
        /// <param name="exportBaseSettings">Paramètres d'exportation des états et forme sur le moteur graphique, peut prendre la valeur ExportPdfSettings, ExportRtfSettings, ExportTxtSettings, ExportXmlSettings.</param>
        private static void ParametrerExportBaseSettings(ExportBaseSettings exportBaseSettings, string nomFichierTemporaire)
        {
            // Exports always start numbering at page 1 and write a single file, so Finaliser has
            // exactly one file to move.
            exportBaseSettings.StartPageNumber = 1;
            exportBaseSettings.ExportFilePath = nomFichierTemporaire;
            exportBaseSettings.CanExportMultiFile = false;
        }

        /// <summary>
        /// Permet de déplacer un fichier vers un autre emplacement.
        /// Suppression de l'éventuel fichier exitant au nouvel emplacement.
        /// </summary>
        /// <param name="nomFichierSource">Le fichier à déplacer.</param>
        /// <param name="nomFichierDestination">Le fichier à supprimer s'il existe.</param>
        /// <returns>Le résultat d'exécution.</returns>
        private static BusinessResult DeplacerFichierGenereAvecSuppressionSiExiste(string nomFichierSource, string nomFichierDestination)
        {
            // Moves by copying and then deleting, after removing any file at the destination. A
            // missing source is not an error: nothing happens and an empty success is returned.
            BusinessResult resultat = new BusinessResult();

            // Chemins souhaités à générer vérifiés dans leur structure.
            string nomFichierSourceVerifie = SecurePath.CheckPath(nomFichierSource);
            // Both paths are passed through CheckPath first, and every later file operation uses
            // the checked values.
            string nomFichierDestinationVerifie = SecurePath.CheckPath(nomFichierDestination);

            if (File.Exists(nomFichierSourceVerifie))
            {
                // File.Copy without its overwrite flag throws when the target exists, so an
                // existing destination is deleted first.
                if (File.Exists(nomFichierDestinationVerifie))
                {
                    File.Delete(nomFichierDestinationVerifie);
                }

                try
                {
                    // The source is deleted only after the copy succeeds. If the copy fails, the
                    // temporary file stays where it was.
                    File.Copy(nomFichierSourceVerifie, nomFichierDestinationVerifie);
                    File.Delete(nomFichierSourceVerifie);
                }
                catch (DirectoryNotFoundException)
                {
                    // The three handled exception types all produce the same incorrect-data error,
                    // carrying the destination path so the message names the file that could not
                    // be written.
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.FichierImpossibleAGenerer"), nomFichierDestinationVerifie);
                }
                catch (UnauthorizedAccessException)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.FichierImpossibleAGenerer"), nomFichierDestinationVerifie);
                }
                catch (IOException)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.FichierImpossibleAGenerer"), nomFichierDestinationVerifie);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Déplace le fichier temporaire en fonction des paramètres dans le chemin souhaité.
        /// </summary>
        /// <param name="fournisseurEtatEtFormes">Le fournisseur d'état et formes.</param>
        /// <param name="stockageEdition">Le type de stockage souhaité.</param>
        /// <param name="nomFichierTemporaire">Le nom du fichier temporaire créé par le moteur graphique.</param>
        /// <param name="valeursJokers">Valeurs des marqueurs génériques.</param>
        /// <returns>Résultat de l'opération.</returns>
        private static BusinessResult DeplacerFichierEnFonctionParametrage(IFournisseurEditionsEtatEtFormes fournisseurEtatEtFormes, StockageEdition stockageEdition, string nomFichierTemporaire, ValeurJokers valeursJokers)
        {
            // Picks the final PDF name for a storage mode, then either deposits the file in the
            // GED or moves it to that name on disk.
            BusinessResult resultat = new BusinessResult();

            // The GED provider is created here and used both for the activation check and for the
            // deposit below.
            JalneNorBusinessDataProvider provider = new Lanlavik.ComponentModel.ObjectContext(null).InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description);

            BusinessResult<bool> resVerifJalnenorActive = provider.VerifierJalneNorActiveEtParametree();
            // A failed check is not merged into the result; it simply counts as GED mode being
            // off.
            bool estModeGedActive = ((resVerifJalnenorActive.IsSuccess) && (resVerifJalnenorActive.Value));

            BusinessResult<string> resDetermine = null;

            bool estPublication = false;

            switch (stockageEdition)
            {
                // Stockage des états dans les classements plateforme
                case StockageEdition.Archiver:
                    // Archiving always writes a plain file, even when GED mode is on.
                    estModeGedActive = false;
                    resDetermine = fournisseurEtatEtFormes.Parametrages.DetermineNomCompletFichierPDFArchivage(valeursJokers, true);
                    break;

                // Stockage des états dans les classements plateforme ou dans les classement JalneNor (selon la version)
                case StockageEdition.PublierAppli:
                    // The name comes from the GED folder and file settings on the report's
                    // version, and the GED flag is passed so the path can follow the active mode.
                    resDetermine = fournisseurEtatEtFormes.Parametrages.DetermineNomCompletFichierPDFAncienneGED(valeursJokers, fournisseurEtatEtFormes.Etat.Version.RepertoirePdfGed, fournisseurEtatEtFormes.Etat.Version.FichierPdfGed, estModeGedActive);
                    break;

                // Stockage des états directement dans les classements JalneNor
                case StockageEdition.Publier:
                    // Marks the deposit as a publication for the GED calls below.
                    estPublication = true;
                    resDetermine = fournisseurEtatEtFormes.Parametrages.DetermineNomCompletFichierPDFPublication(valeursJokers, true);
                    break;
                default:
                    resDetermine = new BusinessResult<string>();
                    // Any other storage mode yields this error, and no file is touched.
                    resDetermine.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.ModeStockageNonPrisEnCharge");
                    break;
            }

            resultat.Merge(resDetermine);
            if (resultat.IsSuccess)
            {
                // For example, "Bilan" becomes "Bilan.pdf", while "Bilan.PDF" is kept as it is.
                string nomFichierPDFArchivage = AjouterExtensionPDFSiNecessaire(resDetermine.Value);

                if (estModeGedActive)
                {
                    FileInfo fiTemp = new FileInfo(nomFichierTemporaire);
                    FileInfo fiPdfArchivage = new FileInfo(nomFichierPDFArchivage);
                    // The GED receives a copy named like the archive file, placed next to the
                    // temporary file. For example, temp "C:\Temp\k2j4x9qa.pdf" with archive
                    // "D:\Etats\Bilan.pdf" gives "C:\Temp\Bilan.pdf".
                    FileInfo fiPdfArchivageTemp = new FileInfo(SecurePath.SecureCombine(fiTemp.Directory.FullName, fiPdfArchivage.Name));

                    // Overwrite is on, so a copy left by an earlier run with the same name is
                    // replaced. Neither the temporary file nor this copy is deleted here.
                    File.Copy(nomFichierTemporaire, fiPdfArchivageTemp.FullName, true);

                    // Publication de l'état dans une GED
                    BusinessResult<VersionGed> resVersionGed = provider.VersionGedCourante;
                    resultat.Merge(resVersionGed);

                    if (resultat.IsSuccess)
                    {
                        // V2_01 uses the 2.01 deposit call; any other current version goes to the
                        // 2.20 call.
                        if (resVersionGed.Value == VersionGed.V2_01)
                        {
                            BusinessResult<RemotingDocument> resAjout = provider.AjouterDocumentEditionEtatV201(fournisseurEtatEtFormes.Etat, estPublication, fiPdfArchivageTemp.FullName, false, valeursJokers);
                            resultat.Merge(resAjout);
                        }
                        else
                        {
                            BusinessResult<RemotingDocument_v2_20> resAjout = provider.AjouterDocumentEditionEtatV220(fournisseurEtatEtFormes.Etat, estPublication, fiPdfArchivageTemp.FullName, false, valeursJokers);
                            resultat.Merge(resAjout);
                        }
                    }
                }
                else
                {
                    // Without GED, the temporary file is moved to the archive or publication path,
                    // replacing any file already there.
                    BusinessResult res = DeplacerFichierGenereAvecSuppressionSiExiste(nomFichierTemporaire, nomFichierPDFArchivage);
                    resultat.Merge(res);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Opens the mail window with the file attached. The file is deleted only when that
        /// operation succeeds; otherwise it stays in the temp folder.
        /// </summary>
        private static BusinessResult EnvoyerParMail(string nomFichier, bool estDestinataireParDefautVide)
        {
            BusinessResult resultat = new BusinessResult();
            EnvoiMailManager mailManager = new EnvoiMailManager();
            BusinessResult<Message> envoiMailOperation = mailManager.OuvrirFenetreEnvoiMail(new List<string>() { nomFichier }, estDestinataireParDefautVide);
            resultat.Merge(envoiMailOperation);
            if (envoiMailOperation.IsSuccess)
            {
                File.Delete(nomFichier);
            }
            return resultat;
        }

        /// <summary>
        /// The check ignores case using the current culture. A name with another extension gets
        /// ".pdf" appended, for example "Bilan.txt" becomes "Bilan.txt.pdf".
        /// </summary>
        private static string AjouterExtensionPDFSiNecessaire(string nomFichier)
        {
            if (!(nomFichier.EndsWith(EXTENSIONPDF, StringComparison.CurrentCultureIgnoreCase)))
            {
                return nomFichier + EXTENSIONPDF;
            }
            return nomFichier;
        }
    }
}
