/*
 * Turns raw import file content into structured accounting lines according to an interface's
 * parameters. Bytes or streams are decoded with the configured character set and split into lines.
 * A window of lines is selected, and lines starting with an ignored prefix are skipped. Each kept
 * line is matched to a segment, its columns are identified and controlled, and correspondences are
 * applied before journal entries are built. For segmented files, the instance remembers the latest
 * master lines and the previous segment type between calls, so master lines must be processed
 * before the detail lines they feed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Exceptions;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class SelectionnerLigneRules : IImportParametrable.ISelectionnerLigneRules
    {
        #region Attribute
        /// <summary>
        /// Splits a raw line into its column values; used both for the segment lines and for the
        /// preview data.
        /// </summary>
        private readonly IIdentifierColonnesRules _identifierColonnesRules;
        /// <summary>
        /// Rebuilds a detail line's columns from the stored master lines in segmented files.
        /// </summary>
        private readonly IReconstituerLignesRules _reconstituerLignesRules;
        private readonly IControlerColonnesRules _controlerColonnes;
        /// <summary>
        /// Applies correspondence tables to each structured line before entries are built.
        /// </summary>
        private readonly IImportParametrable.IApplicationCorrespondancesRules _applicationCorrespondancesRule;
        private readonly IImportParametrable.IConstituerEcritureComptableJournalRules _constituerEcritureComptableJournalRules;
        /// <summary>
        /// Master lines of the current group, at most one per segment. Shared across successive
        /// RattacherLigneDetailALigneMaitre calls, so one instance must see the file's lines in
        /// order.
        /// </summary>
        private List<ImportLigne> listeLigneMaitrePrecedente = new List<ImportLigne>();
        /// <summary>
        /// Segment type of the last line handled in a segmented file. A master line that follows a
        /// detail line starts a new group.
        /// </summary>
        private TypeSegment typeSegmentPrecedent;
        #endregion

        #region Constructors

        /// <summary>
        /// Dependencies are injected so each processing step can be replaced independently.
        /// </summary>
        public SelectionnerLigneRules(IIdentifierColonnesRules identifierColonnesRules, IReconstituerLignesRules reconstituerLignesRules, IControlerColonnesRules controlerColonnes, IImportParametrable.IApplicationCorrespondancesRules applicationCorrespondancesRule, IImportParametrable.IConstituerEcritureComptableJournalRules constituerEcritureComptableJournalRules)
        {
            _identifierColonnesRules = identifierColonnesRules;
            _reconstituerLignesRules = reconstituerLignesRules;
            _controlerColonnes = controlerColonnes;
            _applicationCorrespondancesRule = applicationCorrespondancesRule;
            _constituerEcritureComptableJournalRules = constituerEcritureComptableJournalRules;
        }

        /// <summary>
        /// Wires the concrete rule implementations for ordinary use.
        /// </summary>
        public SelectionnerLigneRules() : this(new IdentifierColonnesRules(),
            new ReconstituerLignesRules(), new ControlerColonnesRules(),
            new ApplicationCorrespondancesRules(),
            new ConstituerEcritureComptableJournalRules())
        {
        }
        #endregion

        #region Constructeur de la classe en charge du découpage des fichiers segmentés
        /// <summary>
        /// Seeds the master-line state and the previous segment type from an earlier pass, so that
        /// detail lines keep attaching to masters read before.
        /// </summary>
        public SelectionnerLigneRules(List<ImportLigne> listeLigneMaitrePrecedente, TypeSegment typeSegmentPrecedent, IIdentifierColonnesRules identifierColonnesRules, IReconstituerLignesRules reconstituerLignesRules, IControlerColonnesRules controlerColonnes)
        {
            this.listeLigneMaitrePrecedente = listeLigneMaitrePrecedente;
            this.typeSegmentPrecedent = typeSegmentPrecedent;
            _identifierColonnesRules = identifierColonnesRules;
            _reconstituerLignesRules = reconstituerLignesRules;
            _controlerColonnes = controlerColonnes;
        }
        #endregion

        #region IImportParametrable.ISelectionnerLigneRules

        /// <summary>
        /// For standard and automatic-lettering imports, an error is returned when the dossier has
        /// no contra account. Other interface types always succeed.
        /// </summary>
        public BusinessResult VerfierCptContrePartie(InterfaceDossier interfaceDossier)
        {
            BusinessResult result = new BusinessResult();
            if (interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId == TypeInterface.ImportStandard || interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId == TypeInterface.ImportLettrageAuto)
            {
                if (interfaceDossier.NoCptContrepartie.IsNullOrEmpty())
                {
                    result.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.ImportParametrable.Traitement.ErrCptContrepartieIntrouvable");
                }
            }
            return result;
        }

        /// <summary>
        /// Checks run in a fixed order and each one runs only while no error has been recorded, so
        /// at most one missing-column error is reported. Example: for ImportStandard with no amount
        /// columns, the account and date checks are skipped.
        /// </summary>
        public BusinessResult VerifierColonnesObligatoires(InterfaceDossier interfaceDossier,List<TypeCol> listeTypeColonne)
        {
            TypeInterface typeInterface = interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId;              //permet de récupérer le type de l'interface
            List<Collaboratif.Segment> lstSegment = interfaceDossier.InterfaceParametrage.ListeSegment;                      //permet de récupérer les segments du fichier
            List<InterfaceDossierColonne> lstColPfarame = interfaceDossier.ListeInterfaceDossierColonne;        //permet de récupérer les colonnes modifiées
            List<Collaboratif.Colonne> listeColonne = new List<Collaboratif.Colonne>();                                                   //liste des colonnes de l'ensemble des segments

            // Columns of every segment are pooled, so a required column may sit in any segment.
            foreach (Collaboratif.Segment segment in lstSegment)
            {
                listeColonne.AddRange(segment.ListeColonne); 
            } 

            BusinessResult resutlat = new BusinessResult();

            // Export of progressive letterings only needs the account-type column. The amount,
            // account and date checks below are restricted to import types.
            if (typeInterface == TypeInterface.ImportStandard || typeInterface == TypeInterface.ImportLettrageAuto || typeInterface == TypeInterface.ExportLettragesProgresssifs)
            {
                if (!VerifierPresenceColonneObligatoire(listeColonne, lstColPfarame, EnumTypeColonne.TypeCptOuCptCorrespondance, interfaceDossier.InterfaceParametrage.EstTypageColPossibleEnExec))
                {
                    String msgcolObligatoireIntrouvable = ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.Traitement.ErrTypeColObligatoireIntrouvable", ControlerColonnesRules.ObtenirLibelleColonne(EnumTypeColonne.TypeCptOuCptCorrespondance, listeTypeColonne));
                    resutlat.AddError(COBusinessErrorKinds.DonneeIntrouvable, msgcolObligatoireIntrouvable);
                }
            }

            if (resutlat.IsSuccess)
            {
                if (typeInterface == TypeInterface.ImportStandard || typeInterface == TypeInterface.ImportLettrageAuto)
                {
                    if (!VerifierPresenceMontants(listeColonne, lstColPfarame, interfaceDossier.InterfaceParametrage.EstTypageColPossibleEnExec))
                    {
                        resutlat.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.Traitement.ErrColonnesMontant"));
                    }
                }
            }
            if (resutlat.IsSuccess && typeInterface == TypeInterface.ImportStandard)
            {
                if (!VerifierPresenceColonneObligatoire(listeColonne, lstColPfarame, EnumTypeColonne.CptOuCptCorrespondance, interfaceDossier.InterfaceParametrage.EstTypageColPossibleEnExec))
                {
                    String msgcolObligatoireIntrouvable = ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.Traitement.ErrTypeColObligatoireIntrouvable", ControlerColonnesRules.ObtenirLibelleColonne(EnumTypeColonne.CptOuCptCorrespondance, listeTypeColonne));
                    resutlat.AddError(COBusinessErrorKinds.DonneeIntrouvable, msgcolObligatoireIntrouvable);
                }
                if (resutlat.IsSuccess)
                {
                    if (!VerifierPresenceDatePiece(listeColonne, lstColPfarame, interfaceDossier.InterfaceParametrage.EstTypageColPossibleEnExec))
                    {
                        String msgcolObligatoireIntrouvable = ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.Traitement.ErrTypeColObligatoireIntrouvable", ControlerColonnesRules.ObtenirLibelleColonne(EnumTypeColonne.DatePiece, listeTypeColonne));
                        resutlat.AddError(COBusinessErrorKinds.DonneeIntrouvable, msgcolObligatoireIntrouvable);
                    }
                }
            }
            return resutlat;
        }

        /// <summary>
        /// Returns true only when some segment column has the given type and is flagged mandatory.
        /// When column typing may change at execution, the dossier's own column settings must
        /// confirm it too.
        /// </summary>
        private static bool VerifierPresenceColonneObligatoire(List<Collaboratif.Colonne> listeColonne, List<InterfaceDossierColonne> listeColonneInterfaceDossier, EnumTypeColonne typeColonne, bool estModifTypeCol)
        {
            bool retour = false;
            foreach (Collaboratif.Colonne colonne in listeColonne)
            {
                if (colonne.TypeCol.EnumColonne == typeColonne && colonne.TypeCol.EstColonneObligatoire)
                {
                    retour = true;
                }
            }
            // Example: the segment defines the column as mandatory but the dossier columns do not;
            // with estModifTypeCol true the result becomes false.
            if (retour && estModifTypeCol)
            {
                retour = false;
                foreach (InterfaceDossierColonne colonneInterfaceDossier in listeColonneInterfaceDossier)
                {
                    if (colonneInterfaceDossier.TypeCol.EnumColonne == typeColonne && colonneInterfaceDossier.TypeCol.EstColonneObligatoire)
                    {
                        retour = true;
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Same two-stage lookup as the mandatory check, but without the mandatory flag: any column
        /// of the type is enough.
        /// </summary>
        private static bool VerifierPresenceColonne(List<Collaboratif.Colonne> listeColonne, List<InterfaceDossierColonne> listeColonneInterfaceDossier, EnumTypeColonne typeColonne, bool estModifTypeCol)
        {
            bool retour = false;
            foreach (Collaboratif.Colonne colonne in listeColonne)
            {
                if (colonne.TypeCol.EnumColonne == typeColonne)
                {
                    retour = true;
                }
            }
            if (retour && estModifTypeCol)
            {
                retour = false;
                foreach (InterfaceDossierColonne colonneInterfaceDossier in listeColonneInterfaceDossier)
                {
                    if (colonneInterfaceDossier.TypeCol.EnumColonne == typeColonne)
                    {
                        retour = true;
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// A piece date is present either as one full-date column, or as both a day column and a
        /// month column.
        /// </summary>
        private static bool VerifierPresenceDatePiece(List<Collaboratif.Colonne> listeColonne, List<InterfaceDossierColonne> listeColonneInterfaceDossier, bool estModifTypeCol)
        {
            return VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.DatePiece, estModifTypeCol) ||
                (VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.DatePieceJour, estModifTypeCol) &&
                VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.DatePieceMois, estModifTypeCol));
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the result is true for: debit and credit in
        /// currency 1, debit and credit in currency 2, a currency-1 sign column alone, or a
        /// currency-2 sign column alone.
        /// </summary>
        private static bool VerifierPresenceMontants(List<Collaboratif.Colonne> listeColonne, List<InterfaceDossierColonne> listeColonneInterfaceDossier, bool estModifTypeCol)
        {
            return VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.MtDevise1Debit, estModifTypeCol)
                    && VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.MtDevise1Credit, estModifTypeCol) ||

                    (VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.MtDevise2Debit, estModifTypeCol)
                    && VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.MtDevise2Credit, estModifTypeCol)) ||

                    (VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.SensDevise1Debit, estModifTypeCol)) ||

                    (VerifierPresenceColonne(listeColonne, listeColonneInterfaceDossier, EnumTypeColonne.SensDevise2Debit, estModifTypeCol));
        }

        /// <summary>
        /// Decodes the whole stream with the encoding derived from the character set. The
        /// StreamReader constructor used here also honours a byte order mark when one is present.
        /// </summary>
        public String ConvertirStreamToString(Stream stream, TypeJeuCaractere typeJeuCaractere, Boolean? estPressePapier)
        {
            var encoding = ObtenirEncoding(typeJeuCaractere, estPressePapier);
            var texte = new StreamReader(stream, encoding);
            return texte.ReadToEnd();
        }

        #region SegmentationFichierImport
        /// <summary>
        /// Main per-line pipeline. It selects the configured line window, skips blank and ignored
        /// lines, and gives each remaining line to the first segment that claims it. It then
        /// identifies and controls the columns, applies correspondences, records accounts to
        /// control and builds the entry. Messages from every line are merged into one result whose
        /// value holds the structured lines.
        /// </summary>
        public BusinessResult<List<ImportLigneInfoStructurees>> SegmentationFichierImport(InterfaceDossier interfaceDossier, List<String> listeLignes, ImportDossier importDossier, bool estDecoupeRecuperee, ParamConstituerEtControlerEcriture paramConstituerEtControlerEcr, List<TypeCol> listeTypeColonne)
        {
            var tailleComtpe = paramConstituerEtControlerEcr.TailleCompte;
            Collaboratif.InterfaceParametrage interfaceParam = interfaceDossier.InterfaceParametrage;
            List<Collaboratif.Segment> listeSegment = interfaceParam.ListeSegment;
            StructureFichier? structureFichier = interfaceParam.IpaStructureFichier;
            Boolean estFichierSegmente = IdentifierColonnesRules.EstFichierSegmente(interfaceDossier);

            BusinessResult<List<ImportLigneInfoStructurees>> result = new BusinessResult<List<ImportLigneInfoStructurees>>();
            var liste = new List<ImportLigneInfoStructurees>();

            // Correspondence data is prepared once and reused for every line.
            ParamListeCorrespondanceCommunes paramListeCors = _applicationCorrespondancesRule.InitialiserCorrespondanceCommune(interfaceDossier);

            listeLignes = LesPremieresLignesVidesSontSupprimees(listeLignes);

            int noLigneFin = ObtenirLigneFin(interfaceParam.NoLigneFin, listeLignes.Count);
            int noLigneDebut = ObtenirLigneDebut(interfaceParam.NoLigneDebut);
            ImportLigne importLigne;

            for (int numLigne = noLigneDebut; numLigne <= noLigneFin; numLigne++)
            {
                // Line numbers are 1-based, hence the index minus one.
                importLigne = new ImportLigne { NumeroLigneOrigine = numLigne, Ligne = listeLignes[numLigne - 1] };
                bool estIgnorerLigne = CommenceParRadical(importLigne.Ligne, interfaceParam.ListeIgnorerLigneSelonRadical);

                // Without segments no line can be attributed, so every line is skipped.
                if (String.IsNullOrWhiteSpace(importLigne.Ligne) || estIgnorerLigne || listeSegment == null)
                {
                    continue;
                }

                foreach (Collaboratif.Segment segment in listeSegment)
                {
                    // Segments are tried in list order and the first match wins. The order of
                    // ListeSegment therefore decides which segment takes a line that several could
                    // match.
                    if (!AttribuerSegment(segment, (StructureFichier)structureFichier, importLigne))
                    {
                        continue;
                    }
                    var listeResult = IdentifierEtAttribuerColonnesALigneDetail(interfaceDossier, importLigne, segment,
                        estFichierSegmente, listeSegment, importDossier, listeTypeColonne);

                    // Messages are merged even when no structured line comes back.
                    result.Merge(listeResult);
                    var ligne = listeResult.Value;

                    // When no structured line comes back, no further segment is tried and nothing
                    // is added for this source line.
                    if (ligne is null)
                    {
                        break;
                    }

                    _applicationCorrespondancesRule.AppliquerCorrespondances(ligne, paramListeCors, tailleComtpe, estDecoupeRecuperee, paramConstituerEtControlerEcr.ListeJournaux);
                    // Accounts are collected here so that they can later be checked against the
                    // account control service.
                    StockeLesComptePourFaireAppelAuServiceDeControleDesComptes(ligne, paramConstituerEtControlerEcr);
                    _constituerEcritureComptableJournalRules.TraitementConstitutionEcritureLigneParLigne(interfaceDossier, importDossier, ligne, paramConstituerEtControlerEcr, listeTypeColonne);
                    liste.Add(ligne);
                    break;
                }
               
            }
            result.Value = liste;
            return result;
        }
       
        /// <summary>
        /// Builds preview data: for each line, the raw value of every identified column. Every line
        /// is treated as belonging to the first segment. Numbering starts at the configured start
        /// line plus the line's index. A null or empty list gives an empty result.
        /// </summary>
        public List<List<string>> ChargerListeDonneePretraiteSegmente(List<string> listeLigne, InterfaceDossier interfaceDossier)
        {
            List<List<string>> retourListeDonnees = new List<List<string>>();

            if (listeLigne.IsNotNullOrEmpty())
            {
                List<Collaboratif.Segment> listeSegment = interfaceDossier.InterfaceParametrage.ListeSegment;
                Boolean estFichierSegmente = IdentifierColonnesRules.EstFichierSegmente(interfaceDossier);
                var nbLigne = ObtenirLigneDebut(interfaceDossier.InterfaceParametrage.NoLigneDebut);
                ImportLigne importLigne;

                for (int index = 0; index < listeLigne.Count; index++)
                {
                    importLigne = new ImportLigne
                    {
                        NumeroLigneOrigine = nbLigne + index,
                        Ligne = listeLigne[index],
                        Segment = listeSegment[0]
                    };

                    List<ImportValeurChamps> donneesColonnes = _identifierColonnesRules.IdentifierColonne(interfaceDossier, importLigne, estFichierSegmente);

                    List<string> donneeLigne = new List<string>();
                    foreach (ImportValeurChamps colonne in donneesColonnes)
                    {
                        donneeLigne.Add(colonne.ValeurBrute);
                    }
                    retourListeDonnees.Add(donneeLigne);
                } 
            }

            return retourListeDonnees; 
        }

        /// <summary>
        /// Decides whether a line belongs to the segment and, on a match only, stores the segment
        /// on the line. A segment without a start marker matches every line. Structures other than
        /// delimited and fixed-position never match.
        /// </summary>
        public Boolean AttribuerSegment(Collaboratif.Segment segment, StructureFichier structureFichier, ImportLigne importLigne)
        {
            string ligne = importLigne.Ligne;
            bool estSegmentAttribue = false;

            if (structureFichier == StructureFichier.Delimite)
            {
                // Delimited files: the line must start with the segment's marker, compared
                // ordinally.
                estSegmentAttribue = segment.CaractereDebut == null || ligne.StartsWith(segment.CaractereDebut, StringComparison.Ordinal);
            }
            else if (structureFichier == StructureFichier.PositionFixe)
            {
                // Fixed-position files: Position is 1-based, and null or 0 means the first
                // character.
                int positionDebut = 0;
                if (segment.Position.HasValue && segment.Position.Value != 0)
                {
                    positionDebut = segment.Position.Value - 1;
                }
                // Example: Position 3 and marker "AB" need a line of at least 4 characters whose
                // characters at indexes 2 and 3 are "AB". The length check lets IndexOf search
                // within the line's bounds.
                estSegmentAttribue = segment.CaractereDebut == null
                    || (ligne.Length >= positionDebut + segment.CaractereDebut.Length
                        && ligne.IndexOf(segment.CaractereDebut, positionDebut, segment.CaractereDebut.Length, StringComparison.Ordinal) == positionDebut);
            }

            if (estSegmentAttribue)
            {
                importLigne.Segment = segment;
            }
            return estSegmentAttribue;
        }

        /// <summary>
        /// Stores the identified column values on the line. In segmented files the line is then
        /// routed through master/detail handling. Otherwise the specific values are stored and the
        /// columns controlled directly.
        /// </summary>
        public BusinessResult<ImportLigneInfoStructurees> IdentifierEtAttribuerColonnesALigneDetail(InterfaceDossier interfaceDossier, ImportLigne importLigne, Collaboratif.Segment segmentAssocie, bool estFichierSegmente, List<Collaboratif.Segment> listeSegment,
                                                                                                     ImportDossier importDossier, List<TypeCol> listeTypeColonne)
        {
            List<ImportValeurChamps> colonnesValeurChamps = _identifierColonnesRules.IdentifierColonne(interfaceDossier, importLigne,
                                                                                                         estFichierSegmente);

            importLigne.ListeColonneValeurChamps = colonnesValeurChamps;

            if (estFichierSegmente)
            {
                return RattacherLigneDetailALigneMaitre(segmentAssocie, importLigne, listeSegment, interfaceDossier,
                    importDossier, listeTypeColonne);
            }
            
            _controlerColonnes.StockerImportValeurChampsSpecifiques(importLigne.ListeColonneValeurChamps);
            return _controlerColonnes.ControlerColonnes(importLigne, interfaceDossier, importDossier, listeTypeColonne);
        }

        /// <summary>
        /// Only detail lines produce a controlled structured line. A master line only updates the
        /// stored master group and gets the result as first created. Segment types other than
        /// master and detail change nothing but the previous type.
        /// </summary>
        public BusinessResult<ImportLigneInfoStructurees> RattacherLigneDetailALigneMaitre(Collaboratif.Segment segmentAssocie, ImportLigne importLigne, List<Collaboratif.Segment> listeSegment,
                                                                                            InterfaceDossier interfaceDossier, ImportDossier importDossier, List<TypeCol> listeTypeColonne)
        {
            BusinessResult<ImportLigneInfoStructurees> result = new BusinessResult<ImportLigneInfoStructurees>();
            if (TypeSegment.Detail == segmentAssocie.TypeSegment)
            {
                // The detail's columns are rebuilt from the current master lines, so a detail
                // arriving before any master gets only what the empty group supplies.
                importLigne.ListeColonneValeurChamps = _reconstituerLignesRules.ReconstituerLigne(listeLigneMaitrePrecedente, importLigne, listeSegment);
                // Every field gets a fresh anomaly list before control.
                importLigne.ListeColonneValeurChamps.ForEach(champ => champ.ListeImportAnomalie = new List<ImportDossierLigneAnomalie>());

                _controlerColonnes.StockerImportValeurChampsSpecifiques(importLigne.ListeColonneValeurChamps);
                result = _controlerColonnes.ControlerColonnes(importLigne, interfaceDossier, importDossier, listeTypeColonne);
            }
            else if (TypeSegment.Maitre == segmentAssocie.TypeSegment)
            {
                // A master after a detail opens a new group. Example: M1, M2, D, M1', D leaves
                // only M1' for the last detail.
                if (TypeSegment.Detail == typeSegmentPrecedent)
                {
                    listeLigneMaitrePrecedente = new List<ImportLigne>();
                }
                // Segments are compared by reference. A second master of the same segment within a
                // group is passed to Replace with the existing entry; otherwise the line is
                // appended.
                var ligneMaitrePresente = listeLigneMaitrePrecedente.FirstOrDefault(ligne => ligne.Segment == importLigne.Segment);
                if (ligneMaitrePresente != null)
                {
                    listeLigneMaitrePrecedente.Replace(ligneMaitrePresente, importLigne);
                }
                else
                {
                    listeLigneMaitrePrecedente.Add(importLigne);
                }
            }

            // Updated for every segment type so the next call knows whether a new group starts.
            typeSegmentPrecedent = segmentAssocie.TypeSegment;
            return result;
        }

        /// <summary>
        /// Returns the configured 1-based start line, or 1 when it is missing, zero or negative.
        /// </summary>
        public int ObtenirLigneDebut(int? ignorerLignePositionDebut)
        {
            int ligneDebut = 1;
            if (ignorerLignePositionDebut.HasValue && ignorerLignePositionDebut > 0)
            {
                ligneDebut = ignorerLignePositionDebut.Value;
            }
            return ligneDebut;
        }

        /// <summary>
        /// Returns the configured end line when it is below the line count, otherwise the line
        /// count. Example: 10 lines with NoLigneFin 12 gives 10.
        /// </summary>
        public int ObtenirLigneFin(int? ignorerLignePositionFin, int tailleListeLignes)
        {
            int ligneFin = tailleListeLignes;
            if (ignorerLignePositionFin.HasValue && ignorerLignePositionFin < tailleListeLignes)
            {
                ligneFin = ignorerLignePositionFin.Value;
            }
            return ligneFin;
        }

        /// <summary>
        /// A line is ignored when it starts with any configured prefix, compared ordinally. A null
        /// prefix list ignores nothing.
        /// </summary>
        public Boolean CommenceParRadical(string ligne, List<Collaboratif.IgnorerLigneSelonRadical> radicaux)
        {
            if (radicaux != null)
            {
                foreach (Collaboratif.IgnorerLigneSelonRadical unRadical in radicaux)
                {
                    if (ligne.StartsWith(unRadical.Radical, StringComparison.Ordinal))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public String ConvertirCaracteresDonnees(Byte[] contenu, TypeJeuCaractere typeJeuCaractere, Boolean? estPressePapier)
        {
            return ObtenirEncoding(typeJeuCaractere, estPressePapier).GetString(contenu);
        }

        /// <summary>
        /// ANSI maps to code page 1252, except for clipboard content, which is read as UTF-8. A
        /// null clipboard flag counts as false. An unknown character set raises an EnumException.
        /// </summary>
        private Encoding ObtenirEncoding(TypeJeuCaractere typeJeuCaractere, Boolean? estPressPapier)
        {
            Encoding encoding;
            switch (typeJeuCaractere)
            {
                case TypeJeuCaractere.UTF_8:
                    encoding = Encoding.UTF8;
                    break;
                case TypeJeuCaractere.Ascii:
                    encoding = Encoding.ASCII;
                    break;
                case TypeJeuCaractere.ANSI:
                    if (estPressPapier ?? false)
                    {
                        encoding = Encoding.UTF8;
                    }
                    else
                    {
                        encoding = Encoding.GetEncoding(1252);
                    }
                    break;
                default:
                    throw new EnumException(typeJeuCaractere);
            }
            return encoding;
        }

        /// <summary>
        /// The standard separators come first in the array, with "\r\n" and "\n\r" ahead of "\r"
        /// and "\n". A CRLF pair is therefore split once, so "a\r\nb" gives ["a", "b"]. Configured
        /// separators are appended after them.
        /// </summary>
        public List<String> SeparerLignes(String contenu, List<Collaboratif.SeparateurLigne> listeSeparateurParametrage)
        {
            List<string> listeSeparateurStandard = new List<String>();
            listeSeparateurStandard.AddRange(new[] { "\r\n", "\n\r", "\r", "\n" });

            if (!listeSeparateurParametrage.IsNullOrEmpty())
            {
                listeSeparateurStandard.AddRange(listeSeparateurParametrage.Select(separateur => separateur.Separateur));
            }
            // Empty entries are kept, so "a\n\nb" gives ["a", "", "b"], and a trailing line break
            // yields a final empty line.
            return contenu.Split(listeSeparateurStandard.ToArray(), StringSplitOptions.None).ToList();
        }
        #endregion

        /// <summary>
        /// Builds the preview window. The bounds are computed first: the end is taken against the
        /// count before any removal. Leading empty lines and lines with ignored prefixes are then
        /// removed, and both bounds are clamped to what remains. Example: 5 kept lines with
        /// NoLigneDebut 2 and no end give indexes 1 to 4, then at most nbLignes of them.
        /// </summary>
        private IEnumerable<String> IgnorerLignes(List<String> lignesOrigen, InterfaceDossier interfaceDossier, int nbLignes)
        {
            var listeLignesDocument = new List<string>();
            Collaboratif.InterfaceParametrage interfaceParametrage = interfaceDossier.InterfaceParametrage;

            // Converted to a 0-based index for the loop below.
            int positionDebut = ObtenirLigneDebut(interfaceDossier.InterfaceParametrage.NoLigneDebut) - 1;
            int positionFin = ObtenirLigneFin(interfaceParametrage.NoLigneFin, lignesOrigen.Count);
            lignesOrigen = LesPremieresLignesVidesSontSupprimees(lignesOrigen);

            // Unlike the import pipeline, ignored lines are removed before the window is applied,
            // so the bounds count only the lines that remain.
            lignesOrigen = lignesOrigen.Where(ligne => !CommenceParRadical(ligne, interfaceParametrage.ListeIgnorerLigneSelonRadical)).ToList();

            positionDebut = positionDebut > lignesOrigen.Count ? lignesOrigen.Count : positionDebut;
            positionFin = positionFin > lignesOrigen.Count ? lignesOrigen.Count : positionFin;

            for (int i = positionDebut; i < positionFin; i++)
            {
                listeLignesDocument.Add(lignesOrigen[i]);
            }

            return listeLignesDocument.Take(nbLignes);
        }

        /// <summary>
        /// Only zero-length lines at the start are removed. Lines holding spaces, and empty lines
        /// after the first non-empty one, are kept.
        /// </summary>
        private static List<String> LesPremieresLignesVidesSontSupprimees(List<String> lignesOrigen)
        {
            return lignesOrigen.SkipWhile(w => w.Length == 0).ToList();
        }

        /// <summary>
        /// Decodes the bytes with the interface's character set, then delegates to the string
        /// overload.
        /// </summary>
        public IEnumerable<string> ObtenirNPremieresLignesFormatees(byte[] contenu, InterfaceDossier interfaceDossier, int nbLignes, bool? estPressePapier)
        {
            string chaineFichier = ConvertirCaracteresDonnees(contenu, interfaceDossier.InterfaceParametrage.IpaTypeJeuCaractere, estPressePapier);
            return ObtenirNPremieresLignesFormatees(chaineFichier, interfaceDossier, nbLignes);
        }

        /// <summary>
        /// Splits the content with the configured separators, then returns at most nbLignes lines
        /// of the window.
        /// </summary>
        public IEnumerable<string> ObtenirNPremieresLignesFormatees(String chaineFichier, InterfaceDossier interfaceDossier, int nbLignes)
        {
            List<string> lignes = SeparerLignes(chaineFichier, interfaceDossier.InterfaceParametrage.ListeSeparateurLigne);
            return IgnorerLignes(lignes, interfaceDossier, nbLignes);
        }

        /// <summary>
        /// Counts the lines in the configured window, without removing leading empty or ignored
        /// lines. Example: 10 lines with start 3 and end 8 give 6. A negative difference becomes 1,
        /// while zero is kept.
        /// </summary>
        public int EstimerNombreLignes(string chaineFichier, Collaboratif.InterfaceParametrage interfaceParametrage)
        {
            List<String> lignes = SeparerLignes(chaineFichier, interfaceParametrage.ListeSeparateurLigne);
            int posFin = ObtenirLigneFin(interfaceParametrage.NoLigneFin, lignes.Count);
            int posDebut = ObtenirLigneDebut(interfaceParametrage.NoLigneDebut);
            int estimationNbLignes = posFin - posDebut + 1;
            if (estimationNbLignes < 0)
            {
                estimationNbLignes = 1;
            }
            return estimationNbLignes;
        }

        /// <summary>
        /// Records each account only when the line has a corresponding account. Entries are keyed
        /// by account number, so a later line with the same number overwrites the earlier entry.
        /// The contra account is recorded only alongside a main account, and only with its number.
        /// </summary>
        public void StockeLesComptePourFaireAppelAuServiceDeControleDesComptes(ImportLigneInfoStructurees ligne,
            ParamConstituerEtControlerEcriture paramConstituerEtControlerEcriture)
        {
            if (!string.IsNullOrWhiteSpace(ligne.CptCorrespondance))
            {
                paramConstituerEtControlerEcriture.ListeCompteAControler[ligne.CptCorrespondance] = CreerEntiteCompteAControler(ligne);
                if (!string.IsNullOrWhiteSpace(ligne.CptContrepartieCorrespondance))
                {
                    paramConstituerEtControlerEcriture.ListeCompteAControler[ligne.CptContrepartieCorrespondance] = new CompteAControlerV1()
                    {
                        Numero = ligne.CptContrepartieCorrespondance
                    };
                }
            }
        }

        /// <summary>
        /// Maps the line's account type to the control service's type. Types outside general,
        /// auxiliary and other third parties leave TypeCompte at its default. A missing
        /// centralising account becomes an empty string.
        /// </summary>
        public CompteAControlerV1 CreerEntiteCompteAControler(ImportLigneInfoStructurees ligne)
        {
            var compte = new CompteAControlerV1
            {
                Numero = ligne.CptCorrespondance,
                NumeroCentralisateur = ligne.CptCentralisateur ?? string.Empty
            };

            switch (ligne.TypeCptCorrespondanceId)
            {
                case TypeCompte.General:
                    compte.TypeCompte = TypeCompteV1.Generaux;
                    break;
                case TypeCompte.Auxiliaire:
                    compte.TypeCompte = TypeCompteV1.Auxiliaires;
                    break;
                case TypeCompte.AutresTiers:
                    compte.TypeCompte = TypeCompteV1.Divers;
                    break;
            }

            return compte;
        }

        #endregion
    }
}
