namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;

    /// <summary>
    /// Extracteur de lignes entrées constatées (ECR, DOC, EMV, AMV) présentes dans un fichier au format COFTW
    /// </summary>
    [CheckNotNull(Prefix = StringCheckFacility.PrefixTypeASerialiser)]
    public class ExtracteurFichierFormatCOFTWEcriture : ExtracteurFichierFormatCOFTWEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExtracteurFichierFormatCOFTWEcriture"/>
        /// </summary>
        /// <param name="fournisseurLignes">L'instance du fournisseur de lignes à lire</param>
        /// <param name="version">La version du fichier</param>
        /// <param name="definition">La définition du format COFTW</param>
        /// <param name="entrepotDonnees">L'entrepot où stocker les données</param>
        public ExtracteurFichierFormatCOFTWEcriture(IFournisseurLignes fournisseurLignes, Version version, [CheckNotNull(ElementName = "définition")] [ParameterToSerialize] DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseurLignes, version, definition, entrepotDonnees)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExtracteurFichierFormatCOFTWEcriture"/> 
        /// </summary>
        /// <param name="source">Les données sources qui doivent être lue. La source sera <see cref="IDisposable.Dispose"/> à la fin de l'extraction</param>
        /// <param name="definition">La définition du format COFTW</param>
        /// <param name="entrepotDonnees">L'entrepot où stocker les données</param>
        public ExtracteurFichierFormatCOFTWEcriture([CheckNotNull(ElementName = "paramètres de la source")] [ParameterToSerialize]  FournisseurSupportFichierDonneesEchangePrest source, [CheckNotNull(ElementName = "définition")] [ParameterToSerialize] DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees): base(source, definition, entrepotDonnees)
        {
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Extrait les données du fichier et les rempli dans le container
        /// </summary>
        /// <param name="container">Le container à remplir</param>
        /// <returns>Un <see cref="BusinessResult"/> contenant le résultat de la méthode</returns>
        protected override BusinessResult Extraire(IDataTransferContainer container)
        {
            BusinessResult brGlobal = new BusinessResult();

            // Rempli les lignes écritures
            var brEcri = this.ExtraireEcriture(container, this.NextKey);
            // NextKey is the start of this page on entry and becomes the start of the next page on
            // return. ExtraireEcriture returns 0 when the file fits in one page or when the last
            // page has been read.
            brGlobal.Merge(brEcri);
            this.NextKey = brEcri.Value;

            return brGlobal;
        }

        /// <summary>
        /// Extraie les lignes écritures (ECR, DOC, EMV, AMV) du fichier et les ajoute dans le container
        /// et paginant le résultat
        /// </summary>
        /// <param name="container">Le container où extraire les données</param>
        /// <param name="clePrecedente">Clé à l'iteration précédente</param>
        /// <returns>Un <see cref="BusinessResult{Int32}"/> contenant le résultat de la méthode et la clé prochaine à utiliser</returns>
        private BusinessResult<int> ExtraireEcriture(IDataTransferContainer container, int clePrecedente)
        {
            // Value stays 0 unless pagination sets it, and 0 marks that no further page follows.
            // The same object also gathers the results of every line parsed on the page.
            var brCleSuivante = new BusinessResult<int> { Value = 0 };
            var ecriture = new EchangeCOFTWEcriture();
            var documentURL = new EchangeCOFTWDocumentURL();
            var mouvement = new EchangeCOFTWMouvement();
            var echeanceMvt = new EchangeCOFTWEcheanceMvt();
            var anaMvt = new EchangeCOFTWAnaMvt();
            // State carried across lines: the open comment text, whether a comment block is open,
            // the keys of the current entry and movement, and the number of the next analytic
            // split of that movement.
            var commentaire = string.Empty;
            var commentaireEnCours = false;
            Guid ecritureId = Guid.Empty;
            Guid mouvementId = Guid.Empty;
            int indexAnaMouv = 0;

            List<LigneFichierCOFTW> listeLigneFichier = DonnerListeLigneAExtraire(TypeLigneCOFTW.Ecriture);
            if (listeLigneFichier != null && listeLigneFichier.Count > 0)
            {
                // Pagination happens before parsing, so only the lines of the current page are
                // read. A page ends just before an entry line, so an entry's child lines are never
                // split across two pages.
                listeLigneFichier = PaginerListeLigneFichier(listeLigneFichier, clePrecedente, brCleSuivante);

                // Descriptions are sorted by start column and looked up once per page rather than
                // once per line.
                IEnumerable<DescriptionChampCOFTW> listeDescriptionDataRow = RecupererDescription(TypeLigneCOFTW.Ecriture);
                IEnumerable<DescriptionChampCOFTW> listeDescriptionDocumentURL = RecupererDescription(TypeLigneCOFTW.Document);
                IEnumerable<DescriptionChampCOFTW> listeDescriptionMouvement = RecupererDescription(TypeLigneCOFTW.Mouvement);
                IEnumerable<DescriptionChampCOFTW> listeDescriptionEcheance = RecupererDescription(TypeLigneCOFTW.EchMovement);
                IEnumerable<DescriptionChampCOFTW> listeDescriptionAnaMovement = RecupererDescription(TypeLigneCOFTW.AnalMovement);

                // Result of the current entry only. It is replaced at every entry line, so a
                // faulty entry does not stop the following ones from being parsed.
                BusinessResult brEcri = new BusinessResult();
                PositionElementDansFichierCOFTW positionEcriture = null;
                // Positions of the entries whose result failed. They are added to the data store
                // once the whole page is done.
                List<PositionElementDansFichierCOFTW> listeEcritureEnErreur = new List<PositionElementDansFichierCOFTW>();

                foreach (var ligneCOFTW in listeLigneFichier)
                {
                    // A line with no known type is not skipped. It is handled as possible comment
                    // text.
                    var typeLigne = InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(ligneCOFTW.Contenu);
                    if (typeLigne != null)
                    {
                        switch (typeLigne.GetValueOrDefault())
                        {
                            case TypeLigneCOFTW.Ecriture:
                                // The previous entry is closed only when the next one starts,
                                // because until then any following line may still move its end
                                // index.
                                if (positionEcriture != null)
                                {
                                    // on met à jour l'index de l'écriture précédente dans l'entrepot et on sauvegarde ses index si elle est en erreur
                                    MettreAJourEcriture(ecriture, ecritureId, container, positionEcriture, brEcri, listeEcritureEnErreur);
                                }

                                // on démarre une nouvelle écriture
                                positionEcriture = RetournerPositionEcriture(ligneCOFTW);
                                brEcri = new BusinessResult();
                                // Technical key of the entry. Child lines receive it as their
                                // first key so they can be tied back to it.
                                ecritureId = Guid.NewGuid();
                                // The entry line's own index is passed as both start and end index
                                // of the row.
                                brEcri.Merge(InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisLigneCOFTW(container, ecriture.NomTable, ligneCOFTW.Contenu, ligneCOFTW.Index, ligneCOFTW.Index, listeDescriptionDataRow, new List<object> { ecritureId }));
                                brCleSuivante.Merge(brEcri);
                                break;
                            case TypeLigneCOFTW.Document:
                                // Document lines get a new key of their own next to the entry key.
                                TraiterLigneBase(positionEcriture, brEcri, brCleSuivante, container, documentURL.NomTable, ligneCOFTW, listeDescriptionDocumentURL, new List<object> { ecritureId, Guid.NewGuid() });
                                break;
                            case TypeLigneCOFTW.DocumentLie:
                                var documentRef = new EchangeCOFTWDocumentREF();
                                TraiterLigneBase(positionEcriture, brEcri, brCleSuivante, container, documentRef.NomTable, ligneCOFTW, documentRef.ListeDescription, new List<object> { ecritureId, Guid.NewGuid() });
                                break;
                            case TypeLigneCOFTW.Mouvement:
                                // A movement gets a new key and restarts analytic numbering, so
                                // its splits are numbered 0, 1, 2 and so on.
                                mouvementId = Guid.NewGuid();
                                indexAnaMouv = 0;
                                TraiterLigneBase(positionEcriture, brEcri, brCleSuivante, container, mouvement.NomTable, ligneCOFTW, listeDescriptionMouvement, new List<object> { ecritureId, mouvementId });
                                break;
                            case TypeLigneCOFTW.EchMovement:
                                // Due-date and analytic lines are tied to the last movement read,
                                // not directly to the entry.
                                TraiterLigneBase(positionEcriture, brEcri, brCleSuivante, container, echeanceMvt.NomTable, ligneCOFTW, listeDescriptionEcheance, new List<object> { mouvementId, Guid.NewGuid() });
                                break;
                            case TypeLigneCOFTW.AnalMovement:
                                // Post-increment: the first split of a movement gets 0, the second
                                // gets 1.
                                TraiterLigneBase(positionEcriture, brEcri, brCleSuivante, container, anaMvt.NomTable, ligneCOFTW, listeDescriptionAnaMovement, new List<object> { mouvementId, indexAnaMouv++ });
                                break;
                            // This only opens the block. The text lines between the markers are
                            // collected by TraiterCommentaire.
                            case TypeLigneCOFTW.DebutCommentaire:
                                commentaireEnCours = true;
                                break;
                            case TypeLigneCOFTW.FinCommentaire:
                                {
                                    commentaireEnCours = false;
                                    // The accumulated text goes to the row of the current entry.
                                    // If no row carries ecritureId, the text is dropped.
                                    var entiteEcriture = container.Find(ecriture.NomTable, new object[] { ecritureId });
                                    if (entiteEcriture != null)
                                    {
                                        entiteEcriture.SetField<string>(ecriture.Commentaire.InfosChamp.ColumnName, commentaire);
                                    }

                                    // Reset so the next block starts empty. The closing marker
                                    // also counts as part of the entry's span.
                                    commentaire = string.Empty;
                                    positionEcriture.IndexFin = ligneCOFTW.Index;
                                }

                                break;
                            default:
                                // Line types not handled above land here, the same as untyped
                                // lines.
                                commentaire = TraiterCommentaire(commentaireEnCours, commentaire, ligneCOFTW);
                                break;
                        }
                    }
                    else
                    {
                        commentaire = TraiterCommentaire(commentaireEnCours, commentaire, ligneCOFTW);
                    }
                }

                //On met à jour l'index de l'écriture précédente dans l'entrepot et on sauvegarde ses index si elle est en erreur
                if (brEcri != null && positionEcriture != null)
                {
                    MettreAJourEcriture(ecriture, ecritureId, container, positionEcriture, brEcri, listeEcritureEnErreur);
                }

                // Only the error positions of this page are added; each call adds its own.
                if (listeEcritureEnErreur.HasElement())
                {
                    this.EntrepotDonnees.ListePositionElements.AddRange(listeEcritureEnErreur);
                }
            }

            return brCleSuivante;
        }

        /// <summary>
        /// Writes the final end index onto the entry row. Nothing is written if the row was not
        /// created.
        /// </summary>
        private static void MettreAJourIndexFinEcriturePrecedente(EchangeCOFTWEcriture ecriture, Guid ecritureId, IDataTransferContainer container, PositionElementDansFichierCOFTW positionEcriture)
        {
            var entiteEcriture = container.Find(ecriture.NomTable, new object[] { ecritureId });
            if (entiteEcriture != null)
            {
                entiteEcriture.SetField(ecriture.IndexFinEntiteMaitre.ColumnName, positionEcriture.IndexFin);
            }
        }

        /// <summary>
        /// Met à jour le conteneur  <paramref name="container"/> pour l'écriture 
        /// correspondant à l'id <paramref name="ecritureId"/> avec les informations
        /// de position en provenance de <paramref name="positionEcriture"/> et la liste des écritures en erreur
        /// </summary>
        /// <param name="ecriture">Echange COFTW écriture</param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <param name="container">Conteneur à mettre à jour</param>
        /// <param name="positionEcriture">Position de l'écriture</param>
        /// <param name="brEcri">Résultat de la création des entités écrtiures</param>
        /// <param name="listeEcritureEnErreur">liste des écritures en erreur</param>
        private static void MettreAJourEcriture(
            EchangeCOFTWEcriture ecriture,
            Guid ecritureId,
            IDataTransferContainer container,
            PositionElementDansFichierCOFTW positionEcriture,
            BusinessResult brEcri,
            List<PositionElementDansFichierCOFTW> listeEcritureEnErreur)
        {
            // The end index is written even for a failed entry, so the whole span of lines it
            // covered is known.
            MettreAJourIndexFinEcriturePrecedente(ecriture, ecritureId, container, positionEcriture);
            if (!brEcri.IsSuccess)
            {
                listeEcritureEnErreur.Add(positionEcriture);
            }
        }

        /// <summary>
        /// Retourne un élement dans le fichier de position
        /// </summary>
        /// <param name="ligneCOFTW">La ligne du fichier</param>
        private static PositionElementDansFichierCOFTW RetournerPositionEcriture(LigneFichierCOFTW ligneCOFTW)
        {
            // An entry starts as a one-line span. Its child lines then move IndexFin forward.
            return new PositionElementDansFichierCOFTW { IndexDebut = ligneCOFTW.Index, IndexFin = ligneCOFTW.Index };
        }

        /// <summary>
        /// Traite la ligne du fichier pour tout type de ligne et rempli le container.
        /// </summary>
        /// <param name="positionEcriture">L'élement qui contient la position de l'écriture dans le fichier</param>
        /// <param name="brEcri">Le résultat</param>
        /// <param name="brCleSuivante">Le résultat qui contient la clé pour le prochain lot</param>
        /// <param name="container">Le container dans lequel remplir les entité</param>
        /// <param name="nomTable">Le nom de la table dans laquelle remplir l'entité.</param>
        /// <param name="ligneCOFTW">La ligne que l'on souhaite traiter</param>
        /// <param name="listeDescriptionDataRow">La liste de description de l'entité</param>
        /// <param name="listeIdTechnique">La liste des clé-étrangère</param>
        private static void TraiterLigneBase(PositionElementDansFichierCOFTW positionEcriture, BusinessResult brEcri, BusinessResult<int> brCleSuivante, IDataTransferContainer container, string nomTable, LigneFichierCOFTW ligneCOFTW, IEnumerable<DescriptionChampCOFTW> listeDescriptionDataRow, List<object> listeIdTechnique)
        {
            // Used only for its table name, to recognise movement lines.
            var mouvement = new EchangeCOFTWMouvement();
            // Once a line of the entry has failed, its remaining child lines are not parsed. They
            // still extend the entry's span, so the error position covers them.
            if (brEcri.IsSuccess)
            {
                // A movement line exactly 220 characters long is cut to its first 219 characters
                // before parsing; other lengths are left unchanged. The change is made on the line
                // object itself.
                if (mouvement.NomTable.Equals(nomTable) && ligneCOFTW.Contenu.Length == 220)
                {
                    ligneCOFTW.Contenu = ligneCOFTW.Contenu.Substring(0, 219);
                }

                brEcri.Merge(InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisLigneCOFTW(container, nomTable, ligneCOFTW.Contenu, listeIdTechnique: listeIdTechnique, listeDescription: listeDescriptionDataRow));
                brCleSuivante.Merge(brEcri);
            }

            positionEcriture.IndexFin = ligneCOFTW.Index;
        }

        /// <summary>
        /// Traite les commentaires et renvoie le commentaire pour la ligne de COFTW traitée.
        /// </summary>
        /// <param name="commentaireEnCours">Le flag qui indique l'encours de commentaire</param>
        /// <param name="commentaire">Le commentaire à cumuler</param>
        /// <param name="ligneCOFTW">La ligne du fichier qui contient le commentaire</param>
        /// <returns>Le commentaire cumulé jusqu'à maintenant</returns>
        private static string TraiterCommentaire(bool commentaireEnCours, string commentaire, LigneFichierCOFTW ligneCOFTW)
        {
            // Outside a comment block, a stray line clears the text, so only lines between the
            // markers are kept. Lines are joined with CRLF: a block holding A then B gives A,
            // CRLF, B.
            if (commentaireEnCours)
            {
                if (!string.IsNullOrEmpty(commentaire))
                {
                    commentaire += "\r\n" + ligneCOFTW.Contenu;
                }
                else
                {
                    commentaire = ligneCOFTW.Contenu;
                }
            }
            else
            {
                commentaire = string.Empty;
            }

            return commentaire;
        }

        /// <summary>
        /// Pagine la liste des lignes de fichier de comptabilisation des écritures 
        /// </summary>
        /// <param name="listeLigneFichier">Liste des lignes des fichier</param>
        /// <param name="clePrecedente">La clef du lot précédement paginé</param>
        /// <param name="brCleSuivante">L'objet métier de retour contenant la clef du lot à paginer suivant</param>
        /// <returns>
        /// La liste des lignes du fichier paginée
        /// </returns>
        private static List<LigneFichierCOFTW> PaginerListeLigneFichier(List<LigneFichierCOFTW> listeLigneFichier, int clePrecedente, BusinessResult<int> brCleSuivante)
        {
            // Page size counts lines, not entries. The actual page runs on to the next entry line.
            int nombreEcrituresMaximumEnMemoire = 2000;
            int nombreLignesRestantesDuFichier = listeLigneFichier.Count;

            // A file of 2000 lines or fewer is returned whole, and the key stays 0.
            if (nombreLignesRestantesDuFichier > nombreEcrituresMaximumEnMemoire)
            {
                // si l'index precedent + le nombre d'ecritures maximale est superieur ou égal au nombre de lignes total
                if (nombreEcrituresMaximumEnMemoire + clePrecedente >= nombreLignesRestantesDuFichier)
                {   // on fait passer la liste entiere
                    brCleSuivante.Value = nombreLignesRestantesDuFichier;
                }
                else
                {
                    int indexDernierParcouru = nombreEcrituresMaximumEnMemoire + clePrecedente;

                    // Moves forward to the next entry line so that an entry is not split. If none
                    // remains, the page runs to the end of the file.
                    while (indexDernierParcouru < nombreLignesRestantesDuFichier && InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(listeLigneFichier[indexDernierParcouru].Contenu) != TypeLigneCOFTW.Ecriture)
                    {
                        indexDernierParcouru++;
                    }

                    brCleSuivante.Value = indexDernierParcouru;
                }

                if (brCleSuivante.Value > 0)
                {
                    // Takes the lines from the previous key up to, but not including, the new key.
                    listeLigneFichier = listeLigneFichier.GetRange(clePrecedente, brCleSuivante.Value - clePrecedente);
                    if (brCleSuivante.Value == nombreLignesRestantesDuFichier)
                    {
                        // 0 marks that this is the last page.
                        brCleSuivante.Value = 0;
                    }
                }
            }

            return listeLigneFichier;
        }

        /// <summary>
        /// Récupére la description de l'entité associée au type de ligne du <see cref="TypeLigneCOFTW" />
        /// </summary>
        /// <param name="typeLigneCOFTW">Le type de ligne COFTW</param>
        /// <returns>
        /// La description de l'entité associée au type de ligne du
        ///   <see cref="TypeLigneCOFTW" />
        /// </returns>
        private static IEnumerable<DescriptionChampCOFTW> RecupererDescription(TypeLigneCOFTW typeLigneCOFTW)
        {
            // Sorted by start column, so fields are listed in the order they appear in the line.
            return InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(typeLigneCOFTW).OrderBy(description => description.IndiceDeDepart);
        }

        #endregion
    }
}
