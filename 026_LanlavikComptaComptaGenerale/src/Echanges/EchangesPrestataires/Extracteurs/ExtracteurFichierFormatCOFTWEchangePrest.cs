/*
 * Turns the lines of a COFTW exchange file into a cached, section-ordered line list and serves
 * slices of it by line type to concrete extractors. Extract is the sealed entry point: it
 * delegates to the subclass's Extraire, then publishes a notification on Notifiable.
 * DonnerListeLigneAExtraire calls DonnerListeLigneFichier, which reads the file once and records
 * the line indices of each section in a DispositionFichierCOFTW. It keeps the original order when
 * every section is contiguous, or else rebuilds the list section by section. The result is stored
 * in EntrepotDonnees.ListeLignesFichierCOFTW, which later calls reuse as a cache.
 */
using Lanlavik.Notify;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using System.Collections.Generic;
using System.Linq;
using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    ///<summary>
    /// Classe abstraite permettant l'extraction d'informations d'un fichier d'import COFTW
    ///</summary>
    public abstract class ExtracteurFichierFormatCOFTWEchangePrest : ExtracteurFichierEchangePrestBase<DefinitionFormatCOFTWEchangePrest>
    {
        /// <summary>
        /// Source of the raw file lines; it is read only when the cached list in EntrepotDonnees is
        /// null or empty.
        /// </summary>
        private readonly IFournisseurLignes _fournisseurLignes;

        /// <summary>
        /// Builds a line provider over the source's work directory and forwards the source's
        /// Version, so both constructors end up with the same base setup.
        /// </summary>
        protected ExtracteurFichierFormatCOFTWEchangePrest(FournisseurSupportFichierDonneesEchangePrest source, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : this(new FournisseurLignes(source.WorkDirectory), source.Version, definition, entrepotDonnees) { }

        /// <summary>
        /// The base receives a new support object built from the version and the provider's
        /// DirectoryInfo, not the caller's own support object; this overload lets any
        /// IFournisseurLignes be supplied.
        /// </summary>
        protected ExtracteurFichierFormatCOFTWEchangePrest(IFournisseurLignes fournisseurLignes, Version version, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(new FournisseurSupportFichierDonneesEchangePrest(version, fournisseurLignes.DirectoryInfo), definition)
        {
            this._fournisseurLignes = fournisseurLignes;
            this.EntrepotDonnees = entrepotDonnees;
        }

        /// <summary>
        /// Holds the cache of processed lines. Whatever list is stored here is returned as-is by
        /// DonnerListeLigneFichier on later calls, so clearing it is what makes the file be reread
        /// and reclassified.
        /// </summary>
        public EntrepotDonneesEchangePrest EntrepotDonnees { get; private set; }

        /// <summary>
        /// True until the first Extract call completes; it decides whether Extraire runs
        /// unconditionally.
        /// </summary>
        private bool _premierPassage = true;
        /// <summary>
        /// Every call emits exactly one notification through Notifiable, even when nothing is
        /// extracted and false is returned.
        /// </summary>
        public sealed override bool Extract(IDataTransferContainer container)
        {
            NotificationEchangesPrest notificationEchangesPrest = new NotificationEchangesPrest();

            notificationEchangesPrest.BusinessResult = new BusinessResult();
            var result = true;
            // The first call always delegates to Extraire, whatever NextKey holds.
            if (this._premierPassage)
            {
                notificationEchangesPrest.BusinessResult.Merge(this.Extraire(container));
            }
            else
            {
                // On later calls, a NextKey of zero or less is taken as an empty file: Extraire is
                // skipped and false is returned, which is the only path that returns false.
                if (this.NextKey > 0)
                {
                    notificationEchangesPrest.BusinessResult.Merge(this.Extraire(container));
                }
                else
                {
                    // on ne fait rien, il s'agit du cas où le fichier est vide 
                    result = false;
                }
            }
            // Cleared after the first call whichever branch ran, so only one call ever takes the
            // unconditional path.
            this._premierPassage = false;

            // When extraction ran but left the container unfed, an Information detail is attached;
            // with a null container or a false result the notification goes out carrying only its
            // BusinessResult.
            if (result && container != null && !this.EstConteneurAlimente(container))
            {
                notificationEchangesPrest.DetailRapportConcept = new DetailRapportConcept();
                notificationEchangesPrest.DetailRapportConcept.TypeNotification = Enumerations.TypeNotification.Information;
            }

            this.Notifiable.OnNext(notificationEchangesPrest);

            return result;
        }

        /// <summary>
        /// Subclass hook that does the actual reading into the container; its BusinessResult is
        /// merged into the notification sent by Extract.
        /// </summary>
        protected abstract BusinessResult Extraire(IDataTransferContainer container);

        ///<summary>
        /// Obtenir les lignes du fichier
        ///</summary>
        private List<string> DonnerListeLigneFichier()
        {
            // Classification runs only when no list is cached yet. If the provider also returns
            // nothing, nothing is stored and the stored null or empty value is returned.
            if (this.EntrepotDonnees.ListeLignesFichierCOFTW.IsNullOrEmpty())
            {
                List<string> listeLigne = this._fournisseurLignes.ObtenirLignes();
                if (!listeLigne.IsNullOrEmpty())
                {
                    TypeLigneCOFTW? typeLigneCOFTWCourant;
                    TypeLigneCOFTW? typeLigneCOFTWPrecedent;
                    TypeTraitementEchangesPrest typeTraitementCourant = TypeTraitementEchangesPrest.Inconnu;
                    TypeTraitementEchangesPrest typeTraitementPrecedent = TypeTraitementEchangesPrest.Inconnu;

                    typeLigneCOFTWPrecedent = null;
                    var dispositionFichier = new DispositionFichierCOFTW();
                    // Pending index lists for the four action blocks (modification, account VAT, G
                    // and I); each is non-null only between its opening Debut line and its closing
                    // Fin line.
                    List<int> listeIndexLigneLieeTypeActI = null;
                    List<int> listeIndexLigneLieeTypeActG = null;
                    List<int> listeIndexLigneLieeTypeActM = null;
                    List<int> listeIndexLigneLieeTypeTva = null;
                    // Set by a deleted Ecriture line so that the sub-lines and modification blocks
                    // following it are also recorded as deleted; every section-start line
                    // (Exercice, Analytique, DebutCompte, TVA, CompteJournal, Ecriture, Lettrage,
                    // Pointage) clears it.
                    var enModeSuppression = false;
                    for (var indexLigne = 0; indexLigne < listeLigne.Count(); indexLigne++)
                    {
                        var ligne = listeLigne[indexLigne];
                        typeLigneCOFTWCourant = InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(ligne);

                        // obtenir type de traitement
                        typeTraitementCourant = InterpreteurFormatCOFTWHelper.DonnerTypeTraitement(ligne);

                        // dans le cas d'une ligne renvoyant un type de ligne (donc detectée comme appartenant à un bloc) mais suivant
                        // un commentaire, on considère cette ligne comme faisant partie inhérente du commentaire 
                        if (indexLigne > 0 && EstLigneConsidereeCommeCommentaire(typeLigneCOFTWCourant, typeLigneCOFTWPrecedent))
                        {
                            typeLigneCOFTWCourant = null;
                            typeTraitementCourant = TypeTraitementEchangesPrest.Inconnu;
                            // The space prefix is written back into listeLigne, so the altered
                            // text is what gets cached and what DonnerListeLigneAExtraire later
                            // classifies and returns as Contenu.
                            listeLigne[indexLigne] = " " + ligne;
                        }

                        if (typeLigneCOFTWCourant != null)
                        {
                            switch (typeLigneCOFTWCourant)
                            {
                                case TypeLigneCOFTW.Exercice:
                                    enModeSuppression = false;
                                    dispositionFichier.ListeIndexExercice.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.Analytique:
                                    enModeSuppression = false;                                    
                                    dispositionFichier.ListeIndexAnalytique.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.DebutCompte:
                                    enModeSuppression = false;
                                    dispositionFichier.ListeIndexCompte.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.ActionGene:
                                case TypeLigneCOFTW.CompteTVA:
                                case TypeLigneCOFTW.CompteRepEcr:
                                case TypeLigneCOFTW.CompteRapFinPeriode:
                                    // These lines join the account section only when the last
                                    // known treatment is account management; otherwise their index
                                    // is recorded nowhere, and they are left out if the list is
                                    // rebuilt.
                                    if (typeTraitementPrecedent == TypeTraitementEchangesPrest.GestionCompte && dispositionFichier.ListeIndexCompte != null) // initcompil + modif + creatcompil + modif + modif ==> doit être intégré au import des comptes (cas compta Vraie)
                                    {
                                        dispositionFichier.ListeIndexCompte.Add(indexLigne);
                                    }
                                    break;
                                // A block opens only after account management. The Debut line
                                // index is the first entry of the pending list, and indices of
                                // untyped lines up to the matching Fin are appended to it.
                                case TypeLigneCOFTW.DebutActionCompte:                                    
                                    if (typeTraitementPrecedent != TypeTraitementEchangesPrest.GestionCompte)
                                    {
                                        break;
                                    }
                                    listeIndexLigneLieeTypeActI = new List<int>();
                                    listeIndexLigneLieeTypeActI.Add(indexLigne);
                                    break;                               
                                // A Fin with no open block is ignored. Otherwise the whole block,
                                // Debut to Fin, is appended to the account section, and the
                                // treatment is set to account management so the next lines still
                                // see that context.
                                case TypeLigneCOFTW.FinActionCompte:                                    
                                    if (listeIndexLigneLieeTypeActI == null)
                                    {
                                        break;
                                    }
                                    listeIndexLigneLieeTypeActI.Add(indexLigne);
                                    dispositionFichier.ListeIndexCompte.AddRange(listeIndexLigneLieeTypeActI);
                                    typeTraitementCourant = TypeTraitementEchangesPrest.GestionCompte;                                    
                                    listeIndexLigneLieeTypeActI = null;
                                    break;
                                case TypeLigneCOFTW.DebutActionTva:
                                    if (typeTraitementPrecedent != TypeTraitementEchangesPrest.GestionCompte)
                                    {
                                        break;
                                    }
                                    listeIndexLigneLieeTypeActG = new List<int>();
                                    listeIndexLigneLieeTypeActG.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.FinActionTva:
                                    if (listeIndexLigneLieeTypeActG == null)
                                    {
                                        break;
                                    }
                                    listeIndexLigneLieeTypeActG.Add(indexLigne);
                                    dispositionFichier.ListeIndexCompte.AddRange(listeIndexLigneLieeTypeActG);
                                    typeTraitementCourant = TypeTraitementEchangesPrest.GestionCompte;
                                    listeIndexLigneLieeTypeActG = null;
                                    break;

                                // Modification blocks may follow either account or entry
                                // management; the closing Fin line decides which section receives
                                // them.
                                case TypeLigneCOFTW.DebutActionModification:
                                    if (typeTraitementPrecedent != TypeTraitementEchangesPrest.GestionCompte && typeTraitementPrecedent != TypeTraitementEchangesPrest.GestionEcriture)
                                    {
                                        break;
                                    }
                                    listeIndexLigneLieeTypeActM = new List<int>();
                                    listeIndexLigneLieeTypeActM.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.FinActionModification:
                                    if (listeIndexLigneLieeTypeActM == null)
                                    {
                                        break;
                                    }
                                    listeIndexLigneLieeTypeActM.Add(indexLigne);
                                    // The block goes to the account list after account management
                                    // and to the entry list after entry management; with any other
                                    // last known treatment its indices are recorded nowhere.
                                    if (typeTraitementPrecedent == TypeTraitementEchangesPrest.GestionCompte && dispositionFichier.ListeIndexCompte != null)
                                    {
                                        dispositionFichier.ListeIndexCompte.AddRange(listeIndexLigneLieeTypeActM);
                                        typeTraitementCourant = TypeTraitementEchangesPrest.GestionCompte;
                                    }
                                    if (typeTraitementPrecedent == TypeTraitementEchangesPrest.GestionEcriture && dispositionFichier.ListeIndexEcriture != null)
                                    {
                                        dispositionFichier.ListeIndexEcriture.AddRange(listeIndexLigneLieeTypeActM);
                                        typeTraitementCourant = TypeTraitementEchangesPrest.GestionEcriture;
                                        // When the block follows a deleted entry, it is also
                                        // copied to the deleted list, so it stays next to its
                                        // entry when deleted entries are moved first.
                                        if (enModeSuppression && dispositionFichier.ListeIndexEcriSupprimee != null)
                                        {
                                            dispositionFichier.ListeIndexEcriSupprimee.AddRange(listeIndexLigneLieeTypeActM);
                                        }
                                    }
                                    listeIndexLigneLieeTypeActM = null;
                                    break;

                                case TypeLigneCOFTW.TVA:
                                    enModeSuppression = false;
                                    dispositionFichier.ListeIndexTVA.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.CompteJournal:
                                    enModeSuppression = false;
                                    dispositionFichier.ListeIndexJournal.Add(indexLigne);
                                    break;
                                // EstEcritureSupprimee decides from the line text whether this
                                // entry is a deletion. A deleted entry's index then sits in both
                                // the entry list and the deleted list, which
                                // ConstruireListeOrdonnee separates with Except.
                                case TypeLigneCOFTW.Ecriture:
                                    enModeSuppression = false;
                                    dispositionFichier.ListeIndexEcriture.Add(indexLigne);
                                    if (InterpreteurFormatCOFTWHelper.EstEcritureSupprimee(typeLigneCOFTWCourant.GetValueOrDefault(), listeLigne[indexLigne]))
                                    {
                                        dispositionFichier.ListeIndexEcriSupprimee.Add(indexLigne);
                                        enModeSuppression = true;
                                    }
                                    break;
                                // Entry sub-lines are kept only after entry management, and are
                                // mirrored into the deleted list while the current entry is a
                                // deletion.
                                case TypeLigneCOFTW.ActionMvt:
                                case TypeLigneCOFTW.ActionRegl:
                                case TypeLigneCOFTW.principal:                                                                    
                                case TypeLigneCOFTW.AssiettesTVA:
                                case TypeLigneCOFTW.TypeSection:
                                    if (typeTraitementPrecedent != TypeTraitementEchangesPrest.GestionEcriture || dispositionFichier.ListeIndexEcriture == null)
                                    {
                                        break;
                                    }
                                    dispositionFichier.ListeIndexEcriture.Add(indexLigne);
                                    if (!enModeSuppression || dispositionFichier.ListeIndexEcriSupprimee == null)
                                    {
                                        break;
                                    }
                                    dispositionFichier.ListeIndexEcriSupprimee.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.Lettrage:
                                    enModeSuppression = false;
                                    dispositionFichier.ListeIndexLettrage.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.Pointage:
                                    enModeSuppression = false;
                                    dispositionFichier.ListeIndexPointage.Add(indexLigne);
                                    break;                                
                                case TypeLigneCOFTW.DebutActionTvaCompte:
                                    if (typeTraitementPrecedent != TypeTraitementEchangesPrest.GestionCompte)
                                    {
                                        break;
                                    }
                                    listeIndexLigneLieeTypeTva = new List<int>();
                                    listeIndexLigneLieeTypeTva.Add(indexLigne);
                                    break;
                                case TypeLigneCOFTW.FinActionTvaCompte:
                                    if (listeIndexLigneLieeTypeTva == null)
                                    {
                                        break;
                                    }
                                    listeIndexLigneLieeTypeTva.Add(indexLigne);
                                    dispositionFichier.ListeIndexCompte.AddRange(listeIndexLigneLieeTypeTva);                             
                                    typeTraitementCourant = TypeTraitementEchangesPrest.GestionCompte;
                                    listeIndexLigneLieeTypeTva = null;
                                    break;

                                // Typed lines with no dedicated case go, like untyped ones, to the
                                // first open block in AjouterIndexBlocEnCours order, or are not
                                // indexed when no block is open.
                                default:
                                    AjouterIndexBlocEnCours(indexLigne, listeIndexLigneLieeTypeActM, listeIndexLigneLieeTypeTva, listeIndexLigneLieeTypeActG, listeIndexLigneLieeTypeActI);
                                    break;
                            }
                        }
                        else
                        {
                            AjouterIndexBlocEnCours(indexLigne, listeIndexLigneLieeTypeActM, listeIndexLigneLieeTypeTva, listeIndexLigneLieeTypeActG, listeIndexLigneLieeTypeActI);
                        }

                        
                        // Inconnu never overwrites the last known treatment, so context survives
                        // untyped and downgraded lines. For example, if one line yields
                        // GestionEcriture and the next two yield Inconnu, the third line still
                        // sees GestionEcriture.
                        if (typeTraitementCourant != TypeTraitementEchangesPrest.Inconnu)
                        {
                            typeTraitementPrecedent = typeTraitementCourant;
                        }

                        // The previous type stored here is the type after any downgrade, which is
                        // what lets the comment rule cascade.
                        typeLigneCOFTWPrecedent = typeLigneCOFTWCourant;
                    }

                    // Contiguous sections mean the file already follows the expected layout, so
                    // the original list is cached unchanged apart from space-prefixed lines.
                    if (EstFichierCoherent(dispositionFichier))
                    {
                        this.EntrepotDonnees.ListeLignesFichierCOFTW = listeLigne;
                    }
                    else // le fichier n'est pas conforme à la structure cout
                    {
                        // Otherwise a rebuilt list is cached; lines whose index went into no
                        // section list are left out of it.
                        this.EntrepotDonnees.ListeLignesFichierCOFTW = ConstruireListeOrdonnee(listeLigne, dispositionFichier);
                    }                    
                }
            }

            return this.EntrepotDonnees.ListeLignesFichierCOFTW;
        }

        ///<summary>
        /// Ajouter l'index de la ligne au premier bloc en cours de lecture
        ///</summary>
        private static void AjouterIndexBlocEnCours(int indexLigne, List<int> listeIndexLigneLieeTypeActM, List<int> listeIndexLigneLieeTypeTva, List<int> listeIndexLigneLieeTypeActG, List<int> listeIndexLigneLieeTypeActI)
        {
            // Only the first non-null list receives the index, checked in the order modification,
            // account VAT, G, I; with none open, the index is recorded nowhere.
            if (listeIndexLigneLieeTypeActM != null)
            {
                listeIndexLigneLieeTypeActM.Add(indexLigne);
            }
            else if (listeIndexLigneLieeTypeTva != null)
            {
                listeIndexLigneLieeTypeTva.Add(indexLigne);
            }
            else if (listeIndexLigneLieeTypeActG != null)
            {
                listeIndexLigneLieeTypeActG.Add(indexLigne);
            }
            else if (listeIndexLigneLieeTypeActI != null)
            {
                listeIndexLigneLieeTypeActI.Add(indexLigne);
            }
        }

        ///<summary>
        /// Déterminer si la lgine courante doit être traitée comme appartenant à une ligne de commentaire
        ///</summary>
        private static bool EstLigneConsidereeCommeCommentaire(TypeLigneCOFTW? typeLigneCourant, TypeLigneCOFTW? typeLignePrecedent)
        {
            // Returns true only for a typed line whose predecessor is untyped or a Debut action
            // line and which is not itself a Fin line. Fin lines are never downgraded, so a block
            // can still close after its body was absorbed.
            if (typeLigneCourant != null)
            {
                if ((typeLignePrecedent == null || typeLignePrecedent == TypeLigneCOFTW.DebutActionModification || typeLignePrecedent == TypeLigneCOFTW.DebutActionTvaCompte || typeLignePrecedent == TypeLigneCOFTW.DebutActionCompte || typeLignePrecedent == TypeLigneCOFTW.DebutActionTva)
                    && (typeLigneCourant != TypeLigneCOFTW.FinActionModification && typeLigneCourant != TypeLigneCOFTW.FinActionTvaCompte && typeLigneCourant != TypeLigneCOFTW.FinActionCompte && typeLigneCourant != TypeLigneCOFTW.FinActionTva))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the file in a fixed section order; each section keeps the relative order its
        /// indices were recorded in.
        /// </summary>
        private List<string> ConstruireListeOrdonnee(List<string> listeTravail, DispositionFichierCOFTW dispositionFichier)
        {
            var listeDestination = new List<string>();

            // When the definition expects no Exercice line, the exercice, analytique, account, VAT
            // and journal sections are not copied at all.
            if (this.Definition.ExisteLigneExerciceDansFichier)
            {
                listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, dispositionFichier.ListeIndexExercice));
                listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, dispositionFichier.ListeIndexAnalytique));
                listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, dispositionFichier.ListeIndexCompte));
                listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, dispositionFichier.ListeIndexTVA));
                listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, dispositionFichier.ListeIndexJournal));
            }

            listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, dispositionFichier.ListeIndexEcriSupprimee));

            // The remaining entries are added only when the deleted list is not null; with a null
            // deleted list, no entry lines reach the rebuilt list.
            if (!dispositionFichier.ListeIndexEcriture.IsNullOrEmpty() && dispositionFichier.ListeIndexEcriSupprimee != null)
            {
                // Except keeps the order of the first sequence and also drops repeated indices.
                var listeDifference = dispositionFichier.ListeIndexEcriture.Except(dispositionFichier.ListeIndexEcriSupprimee);
                if (!listeDifference.IsNullOrEmpty())
                {
                    listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, listeDifference.ToList()));
                }
            }

            // Lettrage and pointage sections always close the list, whatever the definition says.
            listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, dispositionFichier.ListeIndexLettrage));
            listeDestination.AddRange(AlimenterListeOrdonnee(listeTravail, dispositionFichier.ListeIndexPointage));

            return listeDestination;
        }

        /// <summary>
        /// Alimente une liste ordonnée à partir d'une liste d'index
        /// </summary>        
        private static List<string> AlimenterListeOrdonnee(List<string> listeTravail, List<int> listeIndex)
        {
            var listeDestination = new List<string>();
            // A null or empty index list yields an empty list; each index must lie within
            // listeTravail's bounds.
            if (!listeIndex.IsNullOrEmpty())
            {
                foreach (var index in listeIndex)
                {
                    listeDestination.Add(listeTravail[index]);
                }
            }

            return listeDestination;
        }

        /// <summary>
        /// S'assurer que le fichier est cohérent
        /// </summary>
        private bool EstFichierCoherent(DispositionFichierCOFTW dispositionFichier)
        {
            // ok2 covers the setup sections, and ok covers the whole file.
            var ok = false;
            var ok2 = false;


            // tester le cas de l'absence de la ligne D'exercice
            if (Definition.ExisteLigneExerciceDansFichier)
            {
                // The Exercice list itself is not checked. The analytique, account, VAT and
                // journal lists must be contiguous, but only when the definition expects an
                // Exercice line.
                if (EstListeCoherente(dispositionFichier.ListeIndexAnalytique)
                    && EstListeCoherente(dispositionFichier.ListeIndexCompte)
                    && EstListeCoherente(dispositionFichier.ListeIndexTVA)
                    && EstListeCoherente(dispositionFichier.ListeIndexJournal)
                   )
                {
                    ok2 = true;
                }
            }
            else
            {
                ok2 = true;
            }

            // Entries and deleted entries must each be contiguous, and then the deleted entries
            // must come first.
            if (ok2
                && EstListeCoherente(dispositionFichier.ListeIndexEcriture)
                && EstListeCoherente(dispositionFichier.ListeIndexEcriSupprimee)
                && EstStructureEcritureCoherente(dispositionFichier.ListeIndexEcriture, dispositionFichier.ListeIndexEcriSupprimee)
                && EstListeCoherente(dispositionFichier.ListeIndexLettrage)
                && EstListeCoherente(dispositionFichier.ListeIndexPointage)
               )
            {
                ok = true;
            }

            return ok;
        }

        private static bool EstStructureEcritureCoherente(List<int> listeEcriture, List<int> listeEcriSupprimee)
        {
            bool ok = true;

            // With more entries than deleted entries, the deleted block must start at the first
            // entry. Example: entries 20 to 25 with 20 and 21 deleted pass, while 23 and 24
            // deleted fail and cause a rebuild. Equal counts or an empty side pass.
            if (!listeEcriture.IsNullOrEmpty() && !listeEcriSupprimee.IsNullOrEmpty() && listeEcriture.Count > listeEcriSupprimee.Count)
            {
                ok = listeEcriture.First() == listeEcriSupprimee.First();
            }

            return ok;
        }

        /// <summary>
        /// Tester si une liste est cohérente
        /// </summary>        
        private static bool EstListeCoherente(List<int> liste)
        {
            var ok = true;

            // Null or empty lists, and lists rejected by HasMoreOneElement, count as coherent.
            if (!liste.IsNullOrEmpty() && liste.HasMoreOneElement())
            {
                var valeurPremierElement = liste[0];
                var valeurSommeRepere = liste.Count();
                // Compares endpoints only: [5, 6, 7] gives 5 + 3 - 1 = 7, equal to the last value,
                // so true; [5, 6, 9] gives 7 against 9, so false.
                var valeurSomme = valeurPremierElement + valeurSommeRepere - 1;
                var valeurDernierElementliste = liste.Last();

                ok = valeurSomme == valeurDernierElementliste;
            }

            return ok;
        }

        /// <summary>
        /// Extraire la liste des lignes concernées selon le type de ligne COFTW souhaité à partir du fichier d'import de données COFTW
        /// </summary>
        public List<LigneFichierCOFTW> DonnerListeLigneAExtraire(TypeLigneCOFTW typeLigne)
        {
            // Returns a slice of the cached list: the first line of the requested section type and
            // every line after it, up to the next section line of another type. The result is
            // empty if typeLigne never shows up among the section types.
            List<LigneFichierCOFTW> listeLignes = new List<LigneFichierCOFTW>();
            bool premiereLigneTrouvee = false;
            bool finTraitementLigne = false;

            // Runs the one-time classification and any reordering first, so each Index is a
            // position in the cached list, not in the raw file.
            List<string> listeLigne = this.DonnerListeLigneFichier();

            if (listeLigne != null)
            {
                for (Int32 indexLigne = 0; indexLigne < listeLigne.Count; indexLigne++)
                {
                    string ligne = listeLigne[indexLigne];
                    LigneFichierCOFTW ligneFichierCOFTW = new LigneFichierCOFTW();
                    ligneFichierCOFTW.Index = indexLigne;

                    TypeLigneCOFTW? typeLigneCOFTW = InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(ligne);

                    switch (typeLigneCOFTW)
                    {
                        // These header lines are never collected and do not end a slice.
                        case TypeLigneCOFTW.EntreeInfoSectionPlan:
                        case TypeLigneCOFTW.DebutListeTypeJournal:
                        case TypeLigneCOFTW.DebutPlanAnalytique:
                        case TypeLigneCOFTW.CompteRapFinPeriode:
                            break;

                        case TypeLigneCOFTW.CompteJournal:
                        case TypeLigneCOFTW.TVA:
                        case TypeLigneCOFTW.DebutCompte:
                        case TypeLigneCOFTW.Ecriture:
                        case TypeLigneCOFTW.Analytique:
                        case TypeLigneCOFTW.Lettrage:
                        case TypeLigneCOFTW.Exercice:
                        case TypeLigneCOFTW.Pointage:
                            // A repeat of the requested type keeps the slice going; a different
                            // section type after the slice has started ends the whole scan.
                            if (typeLigneCOFTW == typeLigne)
                            {
                                premiereLigneTrouvee = true;
                            }
                            else if (premiereLigneTrouvee == true)
                            {
                                // This break leaves only the switch. The flag stops the loop
                                // below, so the line that ends the slice is not added.
                                finTraitementLigne = true;
                                break;
                            }


                            if (premiereLigneTrouvee)
                            {
                                ligneFichierCOFTW.Contenu = ligne;
                                listeLignes.Add(ligneFichierCOFTW);
                            }

                            break;

                        // Lines of any other type, and untyped lines, are collected only inside
                        // the slice.
                        default:
                            if (premiereLigneTrouvee)
                            {
                                ligneFichierCOFTW.Contenu = ligne;
                                listeLignes.Add(ligneFichierCOFTW);
                            }
                            break;
                    }

                    if (finTraitementLigne == true)
                    {
                        break;
                    }
                }
            }
            return listeLignes;
        }

        public string DonnercheminRepertoireTravail()
        {
            // Applies Path.GetDirectoryName to the work directory's full name; for a name without
            // a trailing separator, this yields the path of its parent directory.
            return Path.GetDirectoryName(this.Source.WorkDirectory.FullName);
        }
    }
}
