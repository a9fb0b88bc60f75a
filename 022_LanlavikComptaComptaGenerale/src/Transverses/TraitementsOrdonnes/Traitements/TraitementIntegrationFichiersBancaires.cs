using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using TreatmentState = Lanlavik.Progiciel.Data.Treatment.TreatmentState;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Traitement d'intégration des fichiers bancaires (P+F4) des relevés bancaires
	/// </summary>
	/// <remarks>
    /// Pour ce traitement seule l'intégration des relevés bancaires est disponible
    /// D'autre fichiers peuvent se trouver déposés: banques, pnl*, relmens*, prtime*, relqus*, prqu*.journal*, prqu*.compte*, j***.m******.r***, b*****.plan, pgdbanq*, vir*
    /// Ces fichiers sont ignorés pour le moment
	/// </remarks>
	public class TraitementIntegrationFichiersBancaires : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneApresChoixDossier>
	{
        /// <summary>
        /// Vrai pour prendre en compte le repertoire dossier
        /// </summary>
        private readonly bool avecRepDossier;
        /// <summary>
        /// Le message explicatif du traitement
        /// </summary>
        private readonly string libelleMessageTraitement;

		/// <summary></summary>
		/// <param name="definition">La définition de traitement</param>
		/// <param name="notifiable">Le notifiable de traitement ordonnés</param>
		/// <param name="comportementEnCasErreur">Le comportement à appliquer en cas d'erreur</param>
		/// <param name="donneesPartagees">Les données partagées entre les traitements</param>
		/// <param name="searchPattern">Le filtre de recherche des fichiers</param>
        /// <param name="avecRepertoireDossier">Vrai pour prendre en compte le repertoire dossier</param>
        /// <param name="libelleMessage">Le message explicatif du traitement</param>
        public TraitementIntegrationFichiersBancaires(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees, string searchPattern, bool avecRepertoireDossier, string libelleMessage)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees, searchPattern)
		{
            // Kept for the constructor's lifetime; InitialiserListeRepertoiresCibles only adds the
            // dossier folder when this flag is true.
            this.avecRepDossier = avecRepertoireDossier;            
            this.libelleMessageTraitement = libelleMessage;
		}
        /// <summary>
        /// Le message explicatif du traitement
        /// </summary>
        protected override string MessageTraitement
        {
            get { return this.libelleMessageTraitement; }
        }
        /// <summary>
        /// Charge le dossier courant depuis le dataprovider
        /// </summary>
        /// <returns>Le dossier courant</returns>
        private BusinessResult<Dossier> ChargerDossierCourant()
        {
            var objContext = new ObjectContext(null);
            return objContext.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(this.Definition.DossierId);
        }
        /// <summary>
        /// Initialise la liste des répertoires cible (Maj, MajBase, DossierMaj)
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            this.AjouterRepertoireMAJ();
            this.AjouterRepertoireMAJBase();
            if (avecRepDossier)
            {
                //Si la propriété RepertoireDossier n'est pas renseigné on va la charger depuis le service
                if (this.Definition.RepertoireDossier.IsNullOrEmpty())
                {
                    // The folder is looked up only when the definition has none, and the result is
                    // written back into the definition so later calls reuse it instead of asking
                    // the service again.
                    var repDossierResult = ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(this.Definition.DossierId, this.Definition.DomaineId);
                    if (repDossierResult.IsSuccess)
                    {
                        this.Definition.RepertoireDossier = repDossierResult.Value;
                    }
                }
                // When the lookup fails or returns nothing, the dossier folder is skipped without
                // error and only Maj and MajBase are scanned.
                if (!this.Definition.RepertoireDossier.IsNullOrEmpty())
                {
                    this.AjouterRepertoireDossier(this.Definition.RepertoireDossier);
                } 
            } 
        }
        /// <summary>
        /// Indique si le traitement doit s'executer ou pas
        /// </summary>
        /// <remarks>Le traitement ne doit pas s'executer si il n'y a pas de fichier dossier à traiter et si nous sommes dans une base de type pilote.</remarks>
        public override bool NeedExecute
        {
            // Unlike the other file steps, base.NeedExecute and the presence of files are not
            // checked here, so only the definition and the application mode decide whether this
            // step runs.
            get { return TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(this.Definition) && !((Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication)ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.BasePilote); }
        }
        /// <summary>
        /// Importe les fichiers bancaires d'extensions .BAN .OFX, OFC, OFT, OFZ, OFE, FTZ trouvés au niveau de chaque répertoire cible 
        /// </summary>
        /// <returns>Le résultat du traitement.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Les exceptions sont propagées au niveau du busniessresult.")]
        protected sealed override BusinessResult ExecuteInterne()
        {
            var result = new BusinessResult();

            var lstFichiersATraiter = this.FichiersATraiter;
            // With no files, the dossier is never loaded and an empty successful result is
            // returned.
            if (lstFichiersATraiter != null && lstFichiersATraiter.Count > 0)
            {
                //Charge le dossier courant
                var dossierCourantResult = this.ChargerDossierCourant();
                result.Merge(dossierCourantResult);
                // Si le dossier est chargé on execute le traitement
                if (result.IsSuccess && dossierCourantResult.Value != null)
                {
                    // Only the dossier load feeds the returned result; failures inside the import
                    // are not merged here.
                    this.ExecuteImportReleveBancaire(dossierCourantResult.Value, lstFichiersATraiter);
                }
            }
            return result;
        }
        /// <summary>
        /// Execute l'import des relevés bancaires
        /// </summary>
        /// <param name="dossier">Le dossier </param>
        /// <param name="fichiersATraiter">Les fichiers à traiter</param>
        protected virtual void ExecuteImportReleveBancaire(Dossier dossier, List<string> fichiersATraiter)
        {
            ImporterReleveBancaire(dossier, fichiersATraiter, null);
        }
         /// <summary>
        /// Traite l'intégration des fichiers bancaires récupérés au niveau du répertoire du dossier au niveau de la base.
        /// </summary>
         /// <param name="dossier">Le dossier dont on integre les fichiers</param>
        /// <param name="fichiersATraiter">Les fichiers à traiter</param>
        /// <param name="idRapportStr">L'identifiant du rapport de traitement</param>
        /// <returns>Le compte rendu.</returns>
        protected static TreatmentReport ImporterReleveBancaire(Dossier dossier, List<string> fichiersATraiter, string idRapportStr)
        {
            TreatmentReport rapport = null;
            if (dossier != null && dossier.EstEntreprise && dossier.DossierEntreprise != null)
            {
                // Only company dossiers in the EnTransfert state are imported; any other state
                // returns null and leaves the files in place.
                if (dossier.DossierEntreprise.EtatDossierTransfPS != TypeDossierTransfert.EnTransfert)
                {
                    return rapport;
                }
                if (!fichiersATraiter.IsNullOrEmpty())
                {
                    if (String.IsNullOrWhiteSpace(idRapportStr))
                    {
                        // A single report id is made for the whole batch, so every file's report
                        // shares the same FunctionalId and ChargerRapport can find them together.
                        idRapportStr = Guid.NewGuid().ToString();
                    }

                    BusinessResult<Guid> returnValue = ImporterReleveBancaire(fichiersATraiter, idRapportStr, dossier.Id);
                    // idRapportStr is never empty at this point, so it always wins over the id
                    // returned by the import.
                    Guid idFonctionnel = !StringHelper.IsNullOrEmpty(idRapportStr) ? new Guid(idRapportStr) : returnValue.Value;

                    //Récupère le rapport pour ajouter le bon commentaire.
                    if (!GuidHelper.IsNullOrEmpty(idFonctionnel))
                    {
                        // Reloading by functional id brings back every report saved under that id,
                        // merged into one by ChargerRapport.
                        BusinessResult<TreatmentReport> br = ChargerRapport(EnumTreatmentType.ImportReleveBancaire, idFonctionnel);
                        if (br.IsSuccess && br.Value != null)
        	            {
                            rapport = br.Value;
						}
                    }   
                }
            }
            return rapport;
        }


       
        /// <summary>
        /// Importe les relevés bancaires des fichiers spécifiés
        /// </summary>
        /// <param name="fichiersATraiter">Les fichiers à traiter</param>
        /// <param name="idFonctionnel">L'identifiant du rapport de traitement</param>
        /// <param name="dossierId">L'identifiant du dossier de travail</param>
        /// <returns>Le guid de rapport</returns>
        private static BusinessResult<Guid> ImporterReleveBancaire(List<string> fichiersATraiter, string idFonctionnel, Guid dossierId)
        {
            Guid guidIdFonctionnel=Guid.Empty;
            if (!StringHelper.IsNullOrEmpty(idFonctionnel))
            {
                // Throws FormatException when the string is not a valid Guid; an empty string maps
                // to Guid.Empty.
                guidIdFonctionnel = new Guid(idFonctionnel);
            } 
            return ImporterReleveBancaire(fichiersATraiter, guidIdFonctionnel, dossierId);
        }

        /// <summary>
        /// Importe les relevés bancaires des fichiers spécifiés
        /// </summary>
        /// <param name="fichiersATraiter">Les fichiers à traiter</param>
        /// <param name="idFonctionnel">L'identifiant du rapport de traitement</param>
        /// <param name="dossierId">L'identifiant du dossier de travail</param>
        /// <returns>Le guid de rapport</returns>
        [SuppressMessage("Lanlavik.RulesExma", "CC0004", Justification="Parse non courant")]
        private static BusinessResult<Guid> ImporterReleveBancaire(List<string> fichiersATraiter, Guid idFonctionnel, Guid dossierId)
        {
            BusinessResult<TreatmentReport> result;
            BusinessResult<List<ReleveBancaire>> returnValue = new BusinessResult<List<ReleveBancaire>>();
            BusinessResult<Guid> templateIdFonctionnel = new BusinessResult<Guid>();
            if (fichiersATraiter != null && fichiersATraiter.Count > 0)
            {
                Wait wlStateGeneration = new Wait();
                string waitMsg = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieImportManuelReleveBancaireForm.MajTitreJauge");
                wlStateGeneration.Start(WaitDialogMode.Jauge, WaitOptions.None, fichiersATraiter.Count, waitMsg, waitMsg);
                Wait.EnableWaitStatus();
                try
                {
                    string msgFormat = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieImportManuelReleveBancaireForm.MajMessageJauge");
                    foreach (string fichier in fichiersATraiter)
	                {
                        // Takes the text after the last backslash, i.e. the file name, e.g.
                        // "C:\\Maj\\rel01.ban" gives "rel01.ban".
                        var idFic = Regex.Match(fichier, @"([^\\]*)$", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                        wlStateGeneration.Status = string.Format(CultureInfo.CurrentUICulture, msgFormat, idFic);
                        wlStateGeneration.Title = wlStateGeneration.Status as string;
                        result = ImporterReleveBancaire(idFonctionnel, fichier, prefixerParDate: true, dossierId: dossierId);
                        templateIdFonctionnel.Merge(result);
                        // returnValue holds the results of the earlier report saves, so once a
                        // save fails no later file is deleted, even if its own import succeeds.
                        if (result.IsSuccess && returnValue.IsSuccess)
                        {
                            // .ofx files are never deleted here, whatever the import result, so
                            // they stay in the folder.
                            if (!string.Equals(Path.GetExtension(fichier), ".ofx", StringComparison.CurrentCultureIgnoreCase))
                            {
                                File.Delete(fichier);
                            }
                        }

                        if (result.Value != null)
                        {
                            TreatmentReportParameters parameters = new TreatmentReportParameters();
                            parameters.TreatmentReports = new List<TreatmentReport>();
                            parameters.TreatmentReports.Add(result.Value);
                            using (var br = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parameters))
                            {
                                returnValue.Merge(br.Br);
                            }
                            // The batch result ends up carrying the FunctionalId of the last file
                            // that produced a report.
                            templateIdFonctionnel.Value = result.Value.FunctionalId.Value;
                        }
                        wlStateGeneration.ProgressOne();
	                }    
                }
                finally
                {
                    // Runs even when an import throws, so the wait dialog and wait status are
                    // always closed.
                    Wait.DisableWaitStatus();
                    wlStateGeneration.Stop();
                }
                
            }
            templateIdFonctionnel.Merge(returnValue);
            return templateIdFonctionnel;
        }

        /// <summary>
        /// Importe les relevés bancaires présents dans les fichiers fournis 
        /// </summary>
        /// <param name="idFonctionnel">L'identifiant du rapport de traitement</param>
        /// <param name="fichier">Le fichier externe au format du parametre d'entrée fournie servant à l'intégration</param>
        /// <param name="prefixerParDate">Vrai s'il faut prefixer par date (Si faux, on garde dans ce cas le nom du fichier)</param>
        /// <param name="dossierId">L'idenfiant du dossier de traitement</param>
        /// <returns>Le compte rendu</returns>
        [SuppressMessage("Lanlavik.RulesExma", "CC0004", Justification = "Parse non courant")]
        public static BusinessResult<TreatmentReport> ImporterReleveBancaire(Guid idFonctionnel, string fichier, bool prefixerParDate, Guid dossierId)
        {
            MoteurImportReleveBancaire moteurImport;
            FournisseurImportReleveBancaire fournisseur = new FournisseurImportReleveBancaire();
            if (!GuidHelper.IsNullOrEmpty(idFonctionnel))
            {
                // With an id, every file's report goes under that id; with Guid.Empty the engine
                // is built with the other constructor.
                moteurImport = new MoteurImportReleveBancaire(idFonctionnel);
            }
            else
            {
                moteurImport = new MoteurImportReleveBancaire(true);
            }
            BusinessResult<List<ReleveBancaire>> returnValue;
            BusinessResult<TreatmentReport> templateReport = new BusinessResult<TreatmentReport>();
            TypeFormatReleveBancaire typeFormat = TypeFormatReleveBancaire.AucunFormat;
            var encoding = Encoding.Default;
            //En bancaire on est en ANSI (L'encodage le plus vraisemblabme ici).
            if (fichier.EndsWith(".BAN", StringComparison.OrdinalIgnoreCase))
            {
                // .BAN files are read with code page 850; all other extensions use the system
                // default ANSI code page.
                encoding = Encoding.GetEncoding(850);
            }

            var fileInfo = new FileInfo(fichier);
            if (fileInfo.Exists && fileInfo.Length > 0)
            {
                using (var streamReader = new StreamReader(fichier, encoding))
                {
                    // Formats are tried in enum order on the same reader and the first match wins;
                    // formats with no interpreter throw NotSupportedException and are skipped.
                    foreach (TypeFormatReleveBancaire format in Enum.GetValues(typeof(TypeFormatReleveBancaire)))
                    {
                        try
                        {
                            if (InterpreteurReleveBancaireFactory.DonnerInterpreteur(format).EstDuFormat(streamReader))
                            {
                                typeFormat = format;
                                break;
                            }
                        }
                        catch (NotSupportedException)
                        {
                            //Format non supporté
                        }
                    }
                    // If no format matched, typeFormat stays AucunFormat and the import engine is
                    // still called with it.
                    returnValue = moteurImport.ImporterReleveBancaire(streamReader, fournisseur, typeFormat, dossierId, Path.GetFileName(fichier), prefixerParDate: prefixerParDate);
                    templateReport.Merge(returnValue);
                    // The engine's report is kept even when the import fails, so the caller can
                    // still save it.
                    templateReport.Value = moteurImport.Rapport;
                    if (templateReport.IsSuccess)
                    {
                        // The statements are saved only after a successful import; a failed save
                        // marks the report as stopped in error.
                        templateReport.Merge(ReleveBancaireServiceManager.AjouterListeReleveBancaire(returnValue.Value));    
                        if (!templateReport.IsSuccess)
                        {
                            CompleterRapportTraitementErreur(templateReport.Value);
                        }
                    }
                }
            }
            else if (fileInfo.Exists)
            {
                // Empty files are deleted without an import and without a report; a missing file
                // is ignored and the result stays empty.
                File.Delete(fichier);
            }

            return templateReport;
        }
        /// <summary>
        /// Complète le rapport avec le libelle d'erreur
        /// </summary>
        /// <param name="rapport">Le rapport</param>
        private static void CompleterRapportTraitementErreur(TreatmentReport rapport)
        {
            // The report is switched to StoppedInError even though the import itself succeeded,
            // because the statements could not be saved.
            rapport.TreatmentState = TreatmentState.Error;
            RapportTraitementHelper.CompleterCommentaireRapport(rapport, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.RapportErreur", CultureInfo.CurrentUICulture), true);
        }

        /// <summary>
        /// Charge le rapport associé au traitement et à l'identifiant fonctionnel
        /// </summary>
        /// <param name="typeTraitement">Le type de traitement</param>
        /// <param name="idFonctionnel">L'identifiant du compte rendu</param>
        /// <returns>Le CR issu du service de rapport</returns>
        private static BusinessResult<TreatmentReport> ChargerRapport(EnumTreatmentType typeTraitement, Guid idFonctionnel)
        {
            BusinessResult<TreatmentReport> br = new BusinessResult<TreatmentReport>();
            var filter = new Progiciel.Data.Treatment.TreatmentReportFilter();
            filter.FiltersValues.Add(TreatmentReportProperty.IdFonctionnel, idFonctionnel);
            filter.DomainId = ClientContext.Current.DomainId;
            filter.FiltersValues.Add(TreatmentReportProperty.TreatmentTypeId, (short)Data.EnumHelper.GetNumericValue(typeTraitement));
            var parameters = new Progiciel.Treatment.TreatmentReportParameters();
            parameters.TreatmentReportFilter = filter;
            using (var resultat = ServiceProviderHelper<ITreatmentReportService>.Instance.LoadByQuery(parameters))
            {

                DataContractSerializer serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                // The stream is deserialized before the service result is checked, so a failed
                // call with an unreadable stream throws here.
                var response = (TreatmentReportResponse)serializer.ReadObject(resultat.Stream);
                br.Merge(resultat.Br);
                if (resultat.Br.IsSuccess && !response.TreatmentReports.IsNullOrEmpty())
                {
                    foreach (var treatmentReport in response.TreatmentReports)
                    {
                        // The first report becomes the result and the comments of the others are
                        // appended to it, separated by a new line when it already has a comment.
                        if (br.Value == null)
                        {
                            br.Value = treatmentReport;
	                    }
	                    else
	                    {
                            if (!br.Value.Comment.IsNullOrEmpty())
                            {
                                RapportTraitementHelper.CompleterCommentaireRapport(br.Value, Environment.NewLine);
                            }
                            RapportTraitementHelper.CompleterCommentaireRapport(br.Value, RapportTraitementHelper.DonnerCommentaireRapport(treatmentReport));
	                    }
                    }
                }
                return br;
            }
        }
	}
}
