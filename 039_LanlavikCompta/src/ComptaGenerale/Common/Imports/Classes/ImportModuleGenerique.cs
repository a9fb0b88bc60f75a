namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Import;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.IO;
    using Lanlavik.Windows;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Classe générique d'import de modules
    /// </summary>
    /// <typeparam name="TKey">Type de la clé</typeparam>
    public abstract class ImportModuleGenerique<TKey> : ImportModule
    {
        #region Constantes
        /// <summary>
        /// Field separator, text delimiter and escape character used to set up the parser; the
        /// separator and delimiter also appear in the message for a badly delimited line.
        /// </summary>
        protected static readonly Char SeparateurChamp = ';';
        protected static readonly String AxeDefaut = "ACTIVITES";
        protected static readonly Char DelimiteurChamp = '¤';
        protected static readonly Char DelimiteurListe = ',';
        protected static readonly Char CaractereEchappement = '\\';
        #endregion Constantes

        #region Varaibles Membre
        private ImportDataProvider _importDataProvider; //Cf Méthode ImportDataProvider()
        private Int32 _nbEntiteInValide = 0;
        #endregion Variables Membre

        /// <summary>
        /// Gets or sets the exercice.
        /// </summary>
        /// <value>Exercice</value>
        protected ExerciceImport Exercice { get; set; }

        /// <summary>
        /// Message de résumé relatif au module d'import en cours
        /// </summary>
        protected abstract String MessageResumeImportModule { get; }

        /// <summary>
        /// Gets the import data provider.
        /// </summary>
        protected ImportDataProvider ImportDataProvider
        {
            get
            {
                // The provider is created lazily on first access and then reused for the life of
                // the module. Every data provider exposed below comes from this single instance.
                if (_importDataProvider == null)
                    _importDataProvider = new ImportDataProvider();
                return _importDataProvider;
            }
        }

        /// <summary>
        /// Gets the periode data provider.
        /// </summary>
        /// <value>
        /// Le fournisseur de données des périodes
        /// </value>
        public PeriodeDataProvider PeriodeDataProvider
        {
            get { return this.ImportDataProvider.PeriodeDataProvider; }
        }

        /// <summary>
        /// Gets the exercice data provider.
        /// </summary>
        /// <value>Fournisseur de données des exercices</value>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.ImportDataProvider.ExerciceDataProvider; }
        }

        /// <summary>
        /// Gets the activite data provider.
        /// </summary>
        /// <value>Le fournisseur de données</value>
        public ActiviteDataProvider ActiviteDataProvider
        {
            get { return this.ImportDataProvider.ActiviteDataProvider; }
        }

        /// <summary>
        /// Gets the axe data provider.
        /// </summary>
        /// <value>Le fournisseur de données</value>
        public AxeDataProvider AxeDataProvider
        {
            get { return this.ImportDataProvider.AxeDataProvider; }
        }

        /// <summary>
        /// Gets the quantite data provider.
        /// </summary>
        /// <value>Le fournisseur de données</value>
        public QuantiteDataProvider QuantiteDataProvider
        {
            get { return this.ImportDataProvider.QuantiteDataProvider; }
        }

        /// <summary>
        /// Gets or sets the nb entite in valide.
        /// </summary>
        /// <value>Nombre d'entités invalides</value>
        protected Int32 NbEntiteInValide
        {
            get { return _nbEntiteInValide; }
            set { _nbEntiteInValide = value; }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la <see cref="ImportModuleGenerique{TKey}"/> class.
        /// </summary>
        /// <param name="sFichier">Fichier à importer.</param>
        /// <param name="isSupprimerModuleAvantImport">if set to <c>true</c> va supprimer le(s) module(s) avant l' import.</param>
        protected ImportModuleGenerique(String sFichier, Boolean isSupprimerModuleAvantImport)
        {
            this.Fichier = sFichier;
            this.IsSupprimerModuleAvantImport = isSupprimerModuleAvantImport; // On précise la suppression du module
            // On initialise les compteurs
            this.NbEntiteValide = 0;
            _nbEntiteInValide = 0;
        }

        /// <summary>
        /// Returns true when a visa is set on the module for the fiscal year that ends on the given
        /// date; VerifierExercice then rejects that fiscal year.
        /// </summary>
        protected abstract Boolean VerifierVisaModulePose(DateTime dateFinExo, BusinessResult br);

        /// <summary>
        /// Gère les ruptures sur les objets non traités
        /// </summary>
        private void GererRuptureSurLesObjetsNonTraites()
        {
            // On cherche les entités qui n'ont pas été traitées
            foreach (var kvp in this.TypeLignes)
            {
                var type = kvp.Value;
                // Uniquement objet racine
                if (String.IsNullOrEmpty(type.CleParent) &&
                    type.NombreEntiteParLot > 0 &&
                    type.NombreEntiteStockee > 0)
                {
                    // Used for roots that still hold entities below the batch size when reading
                    // ends. The root key must be a member name of TKey.
                    var cleEntiteCourante = ConvertirCle(type.Cle);
                    // Si aucun lot, on les sauvegarde.
                    this.ControlerEtEnregistrerLot(cleEntiteCourante);
                    // On s'assure d'initialiser ces entités
                    InitialiserObjet(cleEntiteCourante);
                }
            }
        }

        /// <summary>
        /// Si nécessaire, gère les lignes rejetées
        /// </summary>
        /// <param name="ligneRejet">Ligne à rejeter</param>
        /// <param name="lignesRestantes">Liste des lignes restantes à rejeter</param>
        private void GererRejetSiArretTraitement(string ligneRejet, IEnumerable<string> lignesRestantes)
        {
            // Nothing is rejected when there is no rejected line, so a normal end of file or a
            // cancel never sends the remaining lines to the rejects.
            if (!String.IsNullOrEmpty(ligneRejet))
            {
                Rejeter(ligneRejet);
                Rejeter(lignesRestantes);
            }
        }

        /// <summary>
        /// Ajoute le message de résumé de l'import dans le rapport
        /// </summary>
        /// <param name="numLigneRejetFichier">Numéro de ligne du rejet du traitement à l'import</param>
        private void AjouterMessageResumeImportModule(Int32? numLigneRejetFichier)
        {
            // The module summary and the stop notice are joined with " - "; if both are empty,
            // nothing is added to the report.
            String sMessageResume = this.MessageResumeImportModule;

            // on signal le numéro de la ligne de rejet du traitement (même s'il est dû à la demande d'annulation de l'utilisateur)
            if (numLigneRejetFichier.HasValue)
            {
                String sMessageRejetTraitement = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.RapportArretTraitement", numLigneRejetFichier.Value);

                if (!String.IsNullOrEmpty(sMessageResume))
                    sMessageResume += " - ";
                sMessageResume += sMessageRejetTraitement;
            }

            if (!String.IsNullOrEmpty(sMessageResume))
                this.Rapport.Add(EnumAnomalie.None, sMessageResume);
        }

        /// <summary>
        /// Reads the file line by line, checks the order of record types, groups lines under their
        /// root record and saves a batch whenever a break is detected.
        /// </summary>
        private void Analyser(StreamReader streamCsv, DelimitedStringReader readerCsv)
        {
            // Variables de contrôle des lignes
            ImportTypeLigne typePrecedent = null;
            ImportTypeLigne typeCourant = null;

            ImportGroupeLignes grappe = null;

            // Compteur de lignes
            int numLigneCourante = 0;

            // Variables de contrôle de l'état du traitement
            Boolean? isTraitementEnErreur = true;
            // Ligne de rejet du traitement
            String ligneRejetTraitement = null;

            // Variables pour les progressions
            Int64 longueurFichier = new FileInfo(this.Fichier).Length;
            Int64 tailleTraitee = 0;
            Int32 progression = 0;

            // lecture ligne complète du csv
            foreach (String ligne in streamCsv.Lignes())
            {
                // Ligne de rejet du traitement
                ligneRejetTraitement = null;

                // On stocke le numéro de ligne
                numLigneCourante++;

                // Test de la demande d'annulation
                if (this.IsCancel)
                {
                    // Cancellation is recorded as an error on the current group, or on the global
                    // report when no group exists yet, and the loop stops; lines not yet read are
                    // not passed to the reject handling because no rejected line is set on this
                    // path.
                    this.GererErreur(grappe, numLigneCourante, "ImportAbandonUtilisateur", true);
                    break;
                }

                // Tests sur la longueur et calcul de la progression
                tailleTraitee += ligne.Length;
                // Progress is the share of characters read so far over the file size in bytes;
                // line breaks are not counted and multi-byte characters differ, so the value is
                // approximate and reaches 100 only through the final call after the loop. For
                // example, 5,000 characters read in a 20,000-byte file gives 25.
                progression = (Int32)(tailleTraitee * 100 / longueurFichier);

                // CActualisation de la progression
                this.DoProgression(this, new ImportProgressionEventArgs(this, progression));

                // On ne traite pas les lignes perdues et les lignes de commentaires (reconnues à leur premier caractère
                if (!(String.IsNullOrEmpty(ligne) || ligne.StartsWith("//", StringComparison.Ordinal)))
                {
                    // Parsing de la ligne
                    List<string> valeursChamp = null;
                    try
                    {
                        // A FormatException from the parser stops the whole import. The faulty
                        // line becomes the rejected line, so it and every line after it go to the
                        // rejects.
                        valeursChamp = readerCsv.Parse(ligne).ToList();
                    }
                    catch (FormatException exception)
                    {
                        this.GererErreurIncoherenceCSV(numLigneCourante, exception);
                        ligneRejetTraitement = ligne;
                        break;
                    }

                    // On récupère le premier élément pour déterminer le type
                    var cleObjet = valeursChamp[0].ToLowerInvariant().Trim();

                    // On détermine le type de ligne courant du parcours
                    typeCourant = this.TypeLignes.Find(cleObjet);

                    // On teste la vérification de la cohérence des lignes
                    isTraitementEnErreur = this.TraiterIncoherence(numLigneCourante, grappe, typePrecedent, typeCourant, cleObjet);

                    // En fonction du retour de la vérification de la cohérence
                    if (isTraitementEnErreur.HasValue)
                    {
                        // Si le type de la ligne courant et cohérent
                        if (isTraitementEnErreur.Value)
                        {
                            // Si la ligne n'est pas la première du fichier
                            if (this.DetecterRupture(typePrecedent, typeCourant))
                            {
                                // on récupère l'objet parent du premier niveau
                                ImportTypeLigne objetPremierNiveau = typePrecedent.ObjetParentPremierNiveau;

                                // The key of the first-level parent must parse as a TKey enum
                                // member, ignoring case; otherwise Enum.Parse throws and the
                                // import is interrupted.
                                TKey cleEntiteCourante = this.ConvertirCle(objetPremierNiveau.Cle);
                                // Tentative d'enregistrement du Lot
                                isTraitementEnErreur = this.ControlerEtEnregistrerLot(cleEntiteCourante);

                                // Si l'enregistrement du lot a échoué
                                if (!isTraitementEnErreur.Value)
                                {
                                    ligneRejetTraitement = ligne;
                                    break;
                                }

                                // Comptabilisation des entités valides
                                this.InitialiserObjet(cleEntiteCourante);
                            }

                            // On teste l'appartenance de la ligne (on vérifie uniquement s'il n'y a pas de parent
                            if (String.IsNullOrEmpty(typeCourant.CleParent))
                            {
                                grappe = new ImportGroupeLignes();
                            }

                            // On stocke la ligne brute
                            grappe.Csv.Add(ligne);

                            // on décode la ligne et on la stocke
                            typeCourant.DecoderLigne(grappe, numLigneCourante, valeursChamp);

                            // On stocke l'objet pour le comparer à celui du prochain tour
                            typePrecedent = typeCourant;
                            // Clearing the current type leaves typePrecedent as the only reference
                            // to the last accepted line for the next iteration.
                            typeCourant = null;
                        }
                        else
                        {
                            // On rejète la ligne
                            ligneRejetTraitement = ligne;
                            break;
                        }
                    }
                }
            }

            // After the loop, roots that still hold stored entities below their batch size are
            // saved. This also runs after an interruption, so the batch already read before the
            // error is still saved.
            this.GererRuptureSurLesObjetsNonTraites();

            // The reader continues from its current position, so only the lines not yet read are
            // rejected after the rejected line.
            this.GererRejetSiArretTraitement(ligneRejetTraitement, streamCsv.Lignes());

            // The line number is only reported when a line was rejected; after a cancel,
            // ligneRejetTraitement stays null.
            this.AjouterMessageResumeImportModule(ligneRejetTraitement != null ? (Int32?)numLigneCourante : null);

            //Indique que l'on en est à 100% du fichier
            this.DoProgression(this, new ImportProgressionEventArgs(this, ImportProgressionsEventArgs.PourcentageTotal));
        }

        /// <summary>
        /// Gère des erreur dans le CSV à l'import
        /// </summary>
        /// <param name="grappe">Groupe de ligne</param>
        /// <param name="numLigneCourante">Numéro de ligne courante</param>
        /// <param name="codeErreur">Code de l'erreur</param>
        /// <param name="isObjetEnErreur">Indique si l'objet est en erreur</param>
        private void GererErreur(ImportGroupeLignes grappe, Int32 numLigneCourante, String codeErreur, Boolean isObjetEnErreur)
        {
            var message = ApplicationResources.Instance
                .GetString("ComptaGenerale.Common.ImportService." + codeErreur, numLigneCourante);

            this.GererErreur(grappe, isObjetEnErreur, message);
        }


        private void GererErreur(ImportGroupeLignes grappe, Int32 numLigneCourante, String codeErreur, Boolean isObjetEnErreur, Object complementMessage1)
        {
            var message = ApplicationResources.Instance
                .GetString("ComptaGenerale.Common.ImportService." + codeErreur, numLigneCourante, complementMessage1);

            this.GererErreur(grappe, isObjetEnErreur, message);
        }

        /// <summary>
        /// Gère les erreurs à l'import
        /// </summary>
        /// <param name="grappe">Groupe de ligne</param>
        /// <param name="isObjetEnErreur">Indique si l'objet est en erreur</param>
        /// <param name="message">Message d'erreur</param>
        private void GererErreur(ImportGroupeLignes grappe, Boolean isObjetEnErreur, String message)
        {
            // Without an object error, the message is only a warning and the group's error flag is
            // left as it was, so a later warning never clears an earlier error.
            var anomalie = EnumAnomalie.Avertissement;
            if (isObjetEnErreur)
            {
                anomalie = EnumAnomalie.Erreur;
            }

            if (grappe != null)
            {
                grappe.Rapport.Add(anomalie, message);
                grappe.IsObjetEnErreur = grappe.IsObjetEnErreur || isObjetEnErreur;
            }
            else
            {
                Rapport.Add(anomalie, message);
            }
        }

        public abstract void SupprimerModule(BusinessResult br);

        private void VerifierInitialiserImporter(BusinessResult br)
        {
            if (br == null)
            {
                throw new ArgumentNullException("br");
            }
            // If the path is invalid the folder is left empty, and VerifierRepertoireDestination
            // reports the problem instead of an exception being raised here.
            this.Repertoire = GetRepertoireDepuisFichierCSV(br);

            ImportRules.VerifierRepertoireDestination(this.Repertoire, br);

            ImportRules.VerifierFichierImport(this.Fichier, br);

            if (br.HasViolations())
            {
                return;
            }

            // Initialisation only runs when neither the folder nor the file check added a
            // violation.
            Initialiser();
        }

        private String GetRepertoireDepuisFichierCSV(BusinessResult br)
        {
            String result = String.Empty;

            try
            {
                result = Path.GetDirectoryName(Fichier);
            }
            catch
            {
            }

            return result;
        }

        public abstract Boolean InternalDetecterRupture(ImportTypeLigne objetPrec, ImportTypeLigne objetCourant);

        private TKey ConvertirCle(String cle)
        {
            // The enum parse ignores case, so line type keys may be written in any case as long as
            // they name a member of TKey.
            return (TKey)Enum.Parse(typeof(TKey), cle, true);
        }

        public abstract Boolean ControlerEtEnregistrerLot(TKey cleRupture);

        private Boolean OuvrirReaderCSVImport(out StreamReader reader)
        {
            Boolean result = true;
            reader = null;
            try
            {
                // The file is read with the system default code page, not UTF-8; a file saved in
                // another encoding will have its accented characters misread. A failure to open
                // the file is added to the report and the import stops without an exception.
                reader = new StreamReader(Fichier, System.Text.Encoding.Default);
            }
            catch (Exception ex)
            {
                this.Rapport.Add(EnumAnomalie.Erreur, ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Recupère le complément des informations d'un compte comptable à l'import du CSV
        /// </summary>
        /// <param name="contexte">Le contexte</param>
        /// <param name="compte">Le compte</param>
        /// <returns>Le compte complété</returns>
        protected String FormateCompteComptable(String compte, IObjectProvider contexte)
        {
            // The account length comes from the current case context and is cast to Int32 before
            // truncation.
            return FormateCompteComptable(compte, (Int32)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
        }

        protected String FormateCompteComptable(String compte, Int32 longueurCompte)
        {
            var compteFormate = compte;

            if (!String.IsNullOrEmpty(compte))
            {
                compteFormate = compte.Trim();
                // The account number is trimmed, then cut to the case's account length; shorter
                // accounts are not padded. For example, "4110000123" with a length of 8 becomes
                // "41100001". Null or empty values are returned unchanged.
                if (compteFormate.Length > longueurCompte)
                {
                    compteFormate = compteFormate.Substring(0, longueurCompte);
                }
            }

            return compteFormate;

        }
        public abstract Boolean InternalTraiterInCoherence(Int32 numLigneCourante, ImportGroupeLignes grappe, ImportTypeLigne objetPrec, ImportTypeLigne objetSuivant, String cleSuivante);

        protected void StockerExercice(ImportGroupeLignes grappe, ExerciceImport exercice)
        {
            this.Exercice = exercice;
        }

        protected Boolean ControlerEtEnregistrerLotExerciceImport(BusinessResult br)
        {
            var isOk = false;
            // Exercice must have been set through StockerExercice before this call, otherwise
            // reading its dates fails.
            isOk = VerifierExercice(Exercice.DateDebut, Exercice.DateFin, br);
            if (isOk)
            {
                //Dans certains contextes de certains modules d'import on souhaite également vérifier 
                //les exercices renseignés dans les données importées que l'utilisateur a renseignées 
                //dans les données csv lors de l'import, pas seulement l'exercice choisi dans l'IHM du module.
                isOk = ControlerEtEnregistrerLotExerciceModuleImport(br);
            }
            return isOk;
        }

        /// <summary>
        /// /Vérifie la validité d'un exercice (les dates renseignées correspondentelle à un exercice existant) / /Contrôle du statut de l'exercice (Non clos/archivé)
        /// </summary>
        /// <param name="dateDebut">The date debut.</param>
        /// <param name="dateFin">The date fin.</param>
        /// <param name="br">L'objet réponse</param>
        /// <returns>
        /// true si les exercices renseignés correspondent à un exercice valide, false sinon
        /// </returns>
        protected Boolean VerifierExercice(DateTime dateDebut, DateTime dateFin, BusinessResult br)
        {
            Boolean returnValue = false;
            var filtreExercice = new FiltreExercice();
            filtreExercice.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            //Controle existance
            var exercice = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, dateFin);
            br.Merge(exercice);
            if (br.IsSuccess)
            {
                if (exercice.Value == null)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsExerciceInvalide, BusinessViolationLevel.Error, ImportErrorsCodes.ImportsExerciceInvalide, dateDebut.ToShortDateString(), dateFin.ToShortDateString());
                }
                else
                {
                    if (!DateHelper.IsEqualTo(exercice.Value.DtDeb, dateDebut) || !DateHelper.IsEqualTo(exercice.Value.DtFin, dateFin))
                    {
                        //Plage de dates invalide
                        br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsExerciceInvalide, BusinessViolationLevel.Error, ImportErrorsCodes.ImportsExerciceInvalide, dateDebut.ToShortDateString(), dateFin.ToShortDateString());
                    }
                    else
                    {
                        //Si vise -> on recupère le perioVisa pour connaitre la date de vise
                        var perio = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exercice.Value.Id);
                        br.Merge(perio);

                        // When no period is found, the visa is treated as missing and only the
                        // closure check and the module visa check apply.
                        returnValue = VerifierExercice(exercice.Value, perio.Value != null ? perio.Value.PerioVisa : null, br);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Vérifie la validité d'un exercice (les dates renseignées correspondent elle à un exercice existant) Contrôle du statut de l'exercice (Non clos/archivé)
        /// </summary>
        /// <param name="exercice">L'exercice</param>
        /// <param name="perioVisa">Périodeto d'exercice visa</param>
        /// <param name="br">L'objet réponse</param>
        /// <returns>
        /// True si les exercices renseignés correspondent à un exercice valide, false sinon
        /// </returns>
        protected Boolean VerifierExercice(Exercice exercice, PerioVisa perioVisa, BusinessResult br)
        {
            Boolean returnValue = false;

            // The checks run in order and stop at the first violation: missing fiscal year, then
            // closed or archived, then full visa, then module visa. Only one violation is added.
            if (exercice == null)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsExerciceIncompatible, BusinessViolationLevel.Error, ImportErrorsCodes.ImportsExerciceIncompatible);
            }
            else if (ExerciceRules.EstExerciceClosOuArchive(exercice))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsExerciceCloture, BusinessViolationLevel.Error, ImportErrorsCodes.ImportsExerciceCloture, exercice.DtDeb.ToShortDateString(), exercice.DtFin.ToShortDateString());
            }
            else if (perioVisa != null && perioVisa.EtatVisaId == EtatVisa.Vise)
            {
                //Vise
                br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsExerciceVise, BusinessViolationLevel.Error, ImportErrorsCodes.ImportsExerciceVise, exercice.DtDeb.ToShortDateString(), exercice.DtFin.ToShortDateString());
            }
            else if (VerifierVisaModulePose(exercice.DtFin, br))
            {
                //Vise(Poste)
                br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsExerciceModuleVise, BusinessViolationLevel.Error, ImportErrorsCodes.ImportsExerciceModuleVise, exercice.DtDeb.ToShortDateString(), exercice.DtFin.ToShortDateString());
            }
            else
            {
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Controle l'exercice global de l'import puis par module d'import
        /// </summary>
        /// <param name="br">L'objet réponse</param>
        /// <returns>
        /// true si ces contrôles passent
        /// </returns>
        protected virtual Boolean ControlerEtEnregistrerLotExerciceModuleImport(BusinessResult br)
        {
            return true;
        }

        /// <summary>
        /// /Recupère l'exercice à partir  : La date d'enregistrement -> Car dans ce module on n'a pas besoin de verifier que la date d'écriture soit valide / le type d'exercice importé (certains modules d'import sont dpendants de cette informations) / La date d'écriture comprise dans l'exercice / la date de visa supérieure à la date de l'exercice
        /// </summary>
        /// <param name="dateFin">The date fin.</param>
        /// <param name="dateRealisation">The date realisation.</param>
        /// <param name="br">The br.</param>
        /// <returns></returns>
        protected Exercice GetExercicePourEntite(DateTime? dateFin, DateTime dateRealisation, BusinessResult br)
        {
            Exercice returnValue = null;

            var filtreExercice = new FiltreExercice();
            filtreExercice.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

            //On recupère le premier exercice disponible 
            if (Exercice != null)
            {
                var exercice = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, Exercice.DateFin);
                br.Merge(exercice);
                returnValue = exercice.Value;
            }
            //Si la date fin est renseignée on regarde si l'exercice correspondant repond aux critères
            else if (dateFin != null)
            {
                var exercice = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, dateFin.Value);
                br.Merge(exercice);
                returnValue = exercice.Value;
            }
            else //Si il n'y a pas de date renseignée on doit prendre l'exercice le 1er ouvert
            {
                var result = ExerciceDataProvider.ObtenirListeExercicesApresPremierExerciceOuvert(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                br.Merge(result);

                if (br.IsSuccess)
                {
                    //On prend le premier exercice à la date d'enregistrement
                    result.Value = result.Value.Where(e => DateHelper.IsGreaterThanOrEqualTo(e.DtFin, dateRealisation)).OrderBy(e => e.DtDeb).ToList();

                    foreach (var item in result.Value)
                    {
                        var perio = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, item.Id);
                        br.Merge(perio);

                        // Each candidate is checked against a separate result so that rejected
                        // fiscal years do not add violations to br.
                        var brTest = new BusinessResult();
                        if (VerifierExercice(item, perio.Value != null ? perio.Value.PerioVisa : null, brTest))
                        {
                            returnValue = item;
                            break;
                        }
                    }
                }
            }

            var perioVisa = new BusinessResult<Periode>();
            //Si on a trouvé un exercice valide
            if (br.IsSuccess && returnValue != null)
            {
                //On vérifie qu'il est vable
                perioVisa = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, returnValue.Id);
                br.Merge(perioVisa);
            }

            // The chosen fiscal year is checked again against br. If none was found,
            // VerifierExercice adds the "incompatible" violation and null is returned.
            if (!br.IsSuccess || !VerifierExercice(returnValue, perioVisa.Value != null ?  perioVisa.Value.PerioVisa : null, br))
            {
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Gère une erreur d'incohérence entre deux types de ligne avec numéro de ligne
        /// </summary>
        /// <param name="numLigneCourante">Numéro de ligne courrante</param>
        /// <param name="grappe">Groupe de ligne concerné par l'erreur</param>
        /// <param name="objetPrec">Type de ligne</param>
        /// <param name="objetSuivant">Type de ligne suivant</param>
        private void GererErreurIncoherenceCSV(Int32 numLigneCourante, ImportGroupeLignes grappe, ImportTypeLigne objetPrec, ImportTypeLigne objetSuivant)
        {
            var message = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportLigneNonAutorisee", numLigneCourante, objetSuivant.Cle, objetPrec.CalculerListeCleSuivantePourMessage());

            if (grappe != null)
            {
                grappe.Rapport.AddError(message);
                grappe.IsObjetEnErreur = true;
            }
            else
            {
                this.Rapport.AddError(message);
            }
        }

        /// <summary>
        /// Gère une erreur d'incohérence avec numéro de ligne
        /// </summary>
        /// <param name="numLigneCourante">Numéro de ligne courante</param>
        /// <param name="e">Exception</param>
        private void GererErreurIncoherenceCSV(Int32 numLigneCourante, Exception e)
        {
            String message = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportLigneDelimitationErreur", numLigneCourante, ImportModuleGenerique<TKey>.SeparateurChamp, ImportModuleGenerique<TKey>.DelimiteurChamp);
            Rapport.AddError(message);
        }

        protected List<LigneAffectationAnalytique> CopierAnalytiqueImportVersEntiteAnalytique(Guid dossierId, Guid exerciceId, List<AnalytiqueImport> analytiqueImport, BusinessResult br)
        {
            List<String> axeNonTrouve = new List<String>();
            List<String> radicalNonTrouve = new List<String>();
            List<String> quantiteNonTrouve = new List<String>();

            var listLigneAffectationAnalytique = new List<LigneAffectationAnalytique>();
            foreach (var item in analytiqueImport)
            {
                // An axis, activity or quantity that cannot be found is recorded only once per
                // code and reported as a warning at the end. The line concerned is left out,
                // except when only the quantity is missing on an ordinary code, in which case the
                // line is kept without a quantity.
                var axe = AxeDataProvider.ChargerAxe(dossierId, exerciceId, item.Axe);
                if (axe.IsSuccess && axe.Value != null)
                {
                    Guid? idActivite = null;
                    bool isOk = true;
                    //radical
                    var ligne = new LigneAffectationAnalytique { AxeAnalytiqueId = axe.Value.Id };
                    var codeActivite = new CodeActivite { Code = item.Activite, Decoupe = item.Decoupe };
                    bool estCodeMasque = CodeActiviteRules.EstCodeMasque(codeActivite);
                    // A masked code has no activity of its own; it is kept with its split cleared
                    // and only stays valid if it has a quantity.
                    if (estCodeMasque)
                    {
                        codeActivite.Decoupe = null;
                    }
                    else
                    {
                        // The activity is loaded, or created if it does not exist, for this case
                        // and fiscal year.
                        var actConcerne = ActiviteDataProvider.ChargerCreerActiviteParCode(dossierId, exerciceId, codeActivite);
                        if (actConcerne.IsSuccess && actConcerne.Value != null)
                        {
                            idActivite = actConcerne.Value.Id;
                        }
                        else
                        {
                            isOk = false;
                        }
                    }


                    if (isOk)
                    {
                        //quantite 
                        if (!item.Quantite.IsNullOrEmpty())
                        {
                            var qte = QuantiteDataProvider.ChargerCreerQuantiteParCode(dossierId, exerciceId, item.Quantite);
                            if (qte.IsSuccess && qte.Value != null)
                            {
                                ligne.QteAnalytiqueId = qte.Value.Id;
                            }
                            else if (!quantiteNonTrouve.Contains(item.Quantite))
                            {
                                quantiteNonTrouve.Add(item.Quantite);
                            }
                        }
                        // Gestion du code activité masqué du système
                        if (estCodeMasque && ligne.QteAnalytiqueId == null)
                        {
                            br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsQuantiteRadicalInexistant, BusinessViolationLevel.Warning, ImportErrorsCodes.ImportsQuantiteRadicalInexistant, item.Activite);
                            // A masked code without a quantity gets an immediate warning and is
                            // skipped without being added to the list of missing radicals.
                            continue;
                        }


                        ligne.RadicalCodeActivite = codeActivite;
                        ligne.ActiviteId = idActivite;
                        ligne.EstRepartitionProrata = item.RepartitionProrata;
                        ligne.Pourcentage = item.Taux;
                        ligne.Ordre = item.Ordre.GetValueOrDefault();
                        listLigneAffectationAnalytique.Add(ligne);
                    }
                    else if (!radicalNonTrouve.Contains(item.Activite))
                    {
                        radicalNonTrouve.Add(item.Activite);
                    }

                }
                else
                {
                    if (!axeNonTrouve.Contains(item.Axe))
                    {
                        axeNonTrouve.Add(item.Axe);
                    }
                }
            }

            // The order is recalculated over the kept lines only, after the excluded lines have
            // been removed.
            RepartitionAnalytiqueRules.DefinirOrdreListeAffectationAnalytique(listLigneAffectationAnalytique);

            AjouterAvertissementDansRapport(br, BusinessErrorKindsCompta.Common.ImportsAxeInexistant, BusinessViolationLevel.Warning, ImportErrorsCodes.ImportsAxeInexistant, axeNonTrouve);
            AjouterAvertissementDansRapport(br, BusinessErrorKindsCompta.Common.ImportsActiviteInexistant, BusinessViolationLevel.Warning, ImportErrorsCodes.ImportsActiviteInexistant, radicalNonTrouve);
            AjouterAvertissementDansRapport(br, BusinessErrorKindsCompta.Common.ImportsQuantiteInexistant, BusinessViolationLevel.Warning, ImportErrorsCodes.ImportsQuantiteInexistant, quantiteNonTrouve);
 
            return listLigneAffectationAnalytique;
        }

        private static void AjouterAvertissementDansRapport(BusinessResult br, int businessErrorKindsCompta, BusinessViolationLevel businessViolationLevel, string importErrorsCodes, List<string> listErreur)
        {
            foreach (var item in listErreur)
            {
                br.Violations.Add(businessErrorKindsCompta, businessViolationLevel, importErrorsCodes, item);
            }
        }

        /// <summary>
        /// Called after each saved batch to reset the entities of the given root; it does nothing
        /// by default.
        /// </summary>
        public virtual void InitialiserObjet(TKey cleRupture)
        {            
            
        }

        #region ImportModule

        /// <summary>
        /// Importé le fichier CSV.
        /// </summary>
        /// <param name="br">Objet contenant les messages d'information et/ou d'erreur.</param>
        /// <exception cref="System.ArgumentNullException"/>
        public override void Importer(BusinessResult br)
        {
            if (br == null)
            {
                throw new ArgumentNullException("br");
            }

            DelimitedStringReader readerCsv;
            StreamReader streamCsv;

            // si on supprime la base sans poser souci
            if (IsSupprimerModuleAvantImport)
            {
                var messageSuppression = ApplicationResources.Instance
                    .GetString("ComptaGenerale.Common.ImportService.ImportSuppressionModule");
                this.Rapport.Add(EnumAnomalie.None, messageSuppression);

                this.SupprimerModule(br);

                if (!br.IsSuccess)
                {
                    return;
                }
            }

            VerifierInitialiserImporter(br);

            if (!br.IsSuccess)
            {
                return;
            }

            readerCsv = new DelimitedStringReader { FieldSeparator = ImportModuleGenerique<TKey>.SeparateurChamp, TextFieldDelimitor = ImportModuleGenerique<TKey>.DelimiteurChamp, EscapeChar = ImportModuleGenerique<TKey>.CaractereEchappement, SubstituteSpecialChars = true };

            // The dependency tree between line types must be built before reading, because the
            // order checks and the first-level parent lookups rely on it.
            this.TypeLignes.RemplirArbreDeDependanceTypeDeLigne();

            streamCsv = null;
            try
            {
                if (OuvrirReaderCSVImport(out streamCsv))
                {
                    Analyser(streamCsv, readerCsv);
                }
            }
            finally
            {
                if (streamCsv != null)
                {
                    streamCsv.Dispose();
                }
            }
        }

        #endregion ImportModule

        /// <summary>
        /// Vide le dictionnaire dont le type est placé en paramètre
        /// </summary>
        /// <typeparam name="T">Type d'objet stocké dans le dictionnaire à vider</typeparam>
        /// <param name="dicoGrappe">Dictionnaire à vider</param>
        public void ViderDictionnaire<T>(System.Collections.Generic.Dictionary<ImportGroupeLignes, T> dicoGrappe)
        {
            // Each group counts as one entity, valid or invalid according to its error flag, and
            // its messages are moved to the global report before the dictionary is emptied.
            foreach (ImportGroupeLignes grappe in dicoGrappe.Keys)
            {
                // On comptabilise l'entité invalide
                if (grappe.IsObjetEnErreur)
                {
                    this.NbEntiteInValide++;
                }
                else
                {
                    this.NbEntiteValide++;
                }

                this.Rapport.AddRange(grappe.Rapport);
            }
            dicoGrappe.Clear();
        }

        /// <summary>
        /// Rejete les lignes du dictionnaire placé en paramètre
        /// </summary>
        /// <typeparam name="T">type d'objet stocké dans le dictionnaire a rejeter</typeparam>
        /// <param name="dicoGrappe">Dictionnaire à rejeter</param>
        public void Rejeter<T>(Dictionary<ImportGroupeLignes, T> dicoGrappe)
        {
            if (dicoGrappe != null)
            {
                foreach (var grappe in dicoGrappe.Keys)
                {
                    // Only the raw lines of groups in error are rejected; valid groups are not.
                    if (grappe.IsObjetEnErreur)
                    {
                        this.Rejeter(grappe.Csv);
                    }
                }
            }
        }

        private Boolean DetecterRupture(ImportTypeLigne objetPrec, ImportTypeLigne objetCourant)
        {
            Boolean retour = false;


            if (objetPrec != null)
            {
                // Si le prochain élément est vide, on est en fin de fichier, on printe donc le dernier lot
                if (objetCourant == null)
                {
                    retour = this.InternalDetecterRupture(objetPrec, objetCourant);
                }
                else
                {
                    // Si NULL on est sur un root, on vérifie la cassure divers conditions associés au lot
                    if (String.IsNullOrEmpty(objetCourant.CleParent))
                    {
                        // on récupère l'objet parent du premier niveau
                        ImportTypeLigne objetPremierNiveau = objetPrec.ObjetParentPremierNiveau;

                        // A break is only looked for when the current line is a root and the
                        // first-level parent has reached its batch size. The counter is reset only
                        // if the derived class confirms the break.
                        if (objetPremierNiveau.NombreEntiteStockee >= objetPremierNiveau.NombreEntiteParLot)
                        {
                            retour = this.InternalDetecterRupture(objetPrec, objetCourant);

                            // On remet à 0 le compteur
                            if (retour)
                            {
                                objetPremierNiveau.NombreEntiteStockee = 0;
                            }
                        }

                    }
                }
            }

            return retour;
        }

        private Boolean? TraiterIncoherence(Int32 numLigneCourante, ImportGroupeLignes grappe, ImportTypeLigne objetPrec, ImportTypeLigne objetCourant, String cleCourante)
        {
            Boolean? isOk = false;

            // Si l'objet est vide, on a rencontré un prefix inconnu
            if (objetCourant == null)
            {
                this.GererErreur(grappe, numLigneCourante, "ImportEnregistrementInconnu", false, cleCourante);
                isOk = null;
            }
            else
            {
                // On consigne la premiere ligne du fichier si il n'y a pas eu d'erreurs lors du décodage.
                if (objetPrec == null)
                {
                    isOk = this.TraiterIncoherencePremiereLigne(numLigneCourante, grappe, objetCourant, cleCourante);
                }
                else
                {
                    // Si l'élément est autorisé en suivant, on continue le décodage
                    if (objetPrec.ClesSuivantesAutoriseesTousNiveaux.Contains(cleCourante))
                    {
                        isOk = true;
                    }
                    else
                    {
                        // On gère une incohérence dans le CSV
                        this.GererErreurIncoherenceCSV(numLigneCourante, grappe, objetPrec, objetCourant);
                    }
                }
            }

            // The derived class only checks lines the generic control has accepted; its result
            // replaces the generic one.
            if (isOk.HasValue && isOk.Value)
            {
                isOk = this.InternalTraiterInCoherence(numLigneCourante, grappe, objetPrec, objetCourant, cleCourante);
            }

            return isOk;
        }

        private Boolean TraiterIncoherencePremiereLigne(Int32 numLigneCourante, ImportGroupeLignes grappe, ImportTypeLigne objetPremiereLigne, String cleSuivante)
        {
            // Pour vérifier la première ligne on fait un test de cohérence entre l'objet précédent qui correspond à la ligne header et l'objet courant
            Boolean estPremiereColonne = false;
            // The reference is the first registered line type, taken as the header. It is compared
            // with the key of the type found, not with the raw key read.
            var objetPrec = this.TypeLignes.ElementAt(0).Value;

            // Si le type de la ligne du header et de la première colonne lue correspondent
            if (String.Equals(objetPrec.Cle, objetPremiereLigne.Cle))
            {
                estPremiereColonne = true;
            }
            else if (objetPrec.Obligatoire)
            {
                this.GererErreurIncoherenceCSV(numLigneCourante, grappe, objetPrec, objetPremiereLigne);
            }
            else
            {                
                // On vérifie si il s'agit de la première ligne de l'action
                // Si l'élément est autorisé en tant que premiere colonne, on continue le décodage
                if (objetPrec.ClesSuivantesAutoriseesTousNiveaux.Contains(cleSuivante))
                {
                    estPremiereColonne = true;
                }
                else
                {
                    // On gère une incohérence dans le CSV
                    this.GererErreurIncoherenceCSV(numLigneCourante, grappe, objetPrec, objetPremiereLigne);
                }
            }
            return estPremiereColonne;
        }
    }
}
