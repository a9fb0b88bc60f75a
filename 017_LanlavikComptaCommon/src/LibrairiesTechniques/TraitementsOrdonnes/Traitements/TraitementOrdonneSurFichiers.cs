/*
 * Base for ordered update treatments that work on files. A subclass registers target directories
 * through AjouterRepertoire and its helpers, and file patterns come from the constructor or from
 * InitialiseSearchPatterns. FichiersATraiter then lists the matching files at the top level of
 * each directory. That list can be sorted by modification time, saved as name, date and size
 * records, later copied into the results shared through DonneesPartagees, or deleted. Execution is
 * skipped in GC mode and in AF mode started as FAH.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using System.IO;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements
{
    public abstract class TraitementOrdonneSurFichiers<TDefinition> : TraitementOrdonneBase<TDefinition> where TDefinition : DefinitionTraitementOrdonneBase
    {
        /// <summary>
        /// Fichiers sauvegardés avant le traitement
        /// </summary>
        /// <remarks>
        /// Les fichiers sont sauvegardés, pendant le traitement, dans la propriété FichiersATraiter.
        /// Lors de l'historisation, la propriété FichiersATraiter n'est plus accessible.
        /// Cette propriété permet de conserver les informations sur les fichiers déjà traités.
        /// </remarks>
        private List<FichierTraitementMaj> _fichiersAtraiterMemorises;
        /// <summary>
        /// Null until searchPatterns is first read, unless a constructor supplied a list.
        /// </summary>
        private List<string> _searchPatterns;
        /// <summary>
        /// Holds the list produced by the last read of FichiersATraiter; SupprimerFichiers works on
        /// it.
        /// </summary>
        private List<string> _fichiersATraiter;
        /// <summary>
        /// Filled only through AjouterRepertoire, so it stays null while no directory has been
        /// added.
        /// </summary>
        private List<string> _listeRepertoiresCibles;

        #region Proriétés privées

        /// <summary>
        /// When true, the progress gauge counts one step per file instead of the base step count.
        /// Only the last constructor sets it; otherwise it is false.
        /// </summary>
        private bool _avecJaugeEtapeParFichier { get; set; }

        #endregion //Proriétés privées

        #region Propriétés protégés

        /// <summary>
        /// Data shared between the ordered treatments. Its FichiersCorrectementTraites collection
        /// receives the history records, and when it is null, historisation does nothing.
        /// </summary>
        protected TraitementsOrdonnes.DonneesPartageesEntreTraitementsOrdonnes DonneesPartagees { get; set; }

        /// <summary>
        /// Liste des filtres de fichiers a traiter
        /// </summary>
        private List<string> searchPatterns
        {
            get
            {
                // A list given to the constructor takes precedence; otherwise the overridable
                // InitialiseSearchPatterns supplies one, once. An empty list makes every directory
                // scan return nothing.
                if (_searchPatterns == null)
                {
                    _searchPatterns = InitialiseSearchPatterns();
                }
                return _searchPatterns;
            }
        }

        /// <summary>
        /// Fichiers à traiter
        /// </summary>
        protected List<string> FichiersATraiter
        {
            get
            {
                // Every target directory is rescanned on each read, so two reads can differ if
                // files changed in between. Each read also overwrites the list that
                // SupprimerFichiers uses.
                _fichiersATraiter = InitialiserListeFichiersATraiter();

                return _fichiersATraiter;
            }
        }

        /// <summary>
        /// Repertoires à traiter
        /// </summary>
        protected List<string> ListeRepertoiresCibles
        {
            get
            {
                // The abstract initializer is expected to call AjouterRepertoire or its helpers.
                // If it adds nothing, the field stays null, null is returned, and the initializer
                // runs again on the next read.
                if (_listeRepertoiresCibles == null)
                {
                    InitialiserListeRepertoiresCibles();
                }
                return _listeRepertoiresCibles;
            }
        }

        /// <summary>
        /// indique que l'on a des fichiers à traiter
        /// </summary>
        protected bool PossedeFichiersATraiter
        {
            get
            {
                return !EnumerableHelper.IsNullOrEmpty(FichiersATraiter);
            }
        }

        /// <summary>
        /// Donne le nombre d'étapes de traitement
        /// </summary>
        protected override int nbEtapeTraitement
        {
            get
            {
                // Reading FichiersATraiter here triggers a full scan; for example, two matching
                // files in the maj directory give two steps.
                if (_avecJaugeEtapeParFichier)
                    return FichiersATraiter.Count;
                else
                    return base.nbEtapeTraitement;
            }
        }

        #endregion //Propriétés protegés

        #region Constructeurs

        /// <summary>
        /// Passes a null pattern list so that InitialiseSearchPatterns provides the patterns.
        /// </summary>
        protected TraitementOrdonneSurFichiers(TDefinition definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : this(definition, notifiable, comportementEnCasErreur, donneesPartagees, (List<string>)null)
        {

        }
        /// <summary>
        /// Wraps the single pattern, for example "*.xml", in a one-element list that takes the
        /// place of InitialiseSearchPatterns.
        /// </summary>
        protected TraitementOrdonneSurFichiers(TDefinition definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees, string searchPattern)
            : this(definition, notifiable, comportementEnCasErreur, donneesPartagees, new List<string>() { searchPattern })
        {
        }
        protected TraitementOrdonneSurFichiers(TDefinition definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees, List<string> searchPatterns)
            : base(definition, notifiable, comportementEnCasErreur)
        {
            DonneesPartagees = donneesPartagees;
            _searchPatterns = searchPatterns;
        }
        protected TraitementOrdonneSurFichiers(TDefinition definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees, string searchPattern, bool avecJaugeEtapeParFichier)
            : this(definition, notifiable, comportementEnCasErreur, donneesPartagees, searchPattern)
        {
            _avecJaugeEtapeParFichier = avecJaugeEtapeParFichier;
        }
        #endregion //Constructeurs

        #region Methodes protégés

        /// <summary>
        /// Must register the directories to scan, typically through AjouterRepertoireMAJ,
        /// AjouterRepertoireMAJBase or AjouterRepertoireDossier.
        /// </summary>
        protected abstract void InitialiserListeRepertoiresCibles();

        public override bool NeedExecute
        {
            get 
            {
                // Returns false in GC mode and in AF mode started as FAH; otherwise the base
                // decision applies.
                return (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.GC) && !EstIndivFAH() && base.NeedExecute;
            }
        }

        private static bool EstIndivFAH()
        {
            return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AF && ApplicationHelper.EstModeFAH;
        }

        protected void AjouterRepertoireMAJ()
        {
            AjouterRepertoire(ApplicationHelper.CheminRepertoireMaj);
        }

        protected void AjouterRepertoireMAJBase()
        {
            // The path is added without an existence check, so it may be empty when no database is
            // open. The directory scan later skips empty or missing paths.
            if (!ApplicationHelper.EstModeFAH)
            {
                AjouterRepertoire(ApplicationHelper.CheminRepertoireMajBase, false);
            }
        }
        protected void AjouterRepertoireDossier(string codeDossier)
        {
            // Outside FAH and GC mode with an open database, this resolves to the given folder
            // next to the database; otherwise it falls back to ProgramPath.
            AjouterRepertoire(ApplicationHelper.ObtenirRepertoireDossier(codeDossier));   
        }
        protected void AjouterRepertoire(string repertoireAAjouter, bool controlerExistenceRepertoire = true)
        {
            // Directories that do not exist are dropped unless the check is turned off. Duplicates
            // are not filtered, so a directory added twice has its files listed twice.
            if (!controlerExistenceRepertoire || Directory.Exists(repertoireAAjouter))
            {
                if (_listeRepertoiresCibles == null)
                {
                    _listeRepertoiresCibles = new List<string>();
                }
                _listeRepertoiresCibles.Add(repertoireAAjouter);
            }             
        }

        /// <summary>
        /// Retourne les fichier a traiter
        /// </summary>
        /// <returns>Une liste de fichier répondant aux différents filtres</returns>
        protected virtual List<string> InitialiserListeFichiersATraiter()
        {
            List<string> listeFichiersATraiter = new List<string>();
            // Directories are scanned in the order they were added, and their results are
            // concatenated without sorting.
            if (!EnumerableHelper.IsNullOrEmpty(ListeRepertoiresCibles))
            {
                foreach (string repertoireATraiter in ListeRepertoiresCibles)
                {
                    listeFichiersATraiter.AddRange(DonnerListeFichiersATraiterDansRepertoire(repertoireATraiter));
                }
            }
            return listeFichiersATraiter;
        }

        /// <summary>
        /// Donne la liste des fichiers à traiter dans un repertoire
        /// </summary>
        /// <param name="cheminRepertoire"></param>
        /// <returns></returns>
        protected virtual List<string> DonnerListeFichiersATraiterDansRepertoire(string cheminRepertoire)
        {
            List<string> listeFichiersAListerDansRepertoire = new List<string>();
            // Only the top level is searched, once per pattern, so a file matching two patterns
            // appears twice.
            if (!String.IsNullOrEmpty(cheminRepertoire) && Directory.Exists(cheminRepertoire))
            {
                foreach (string searchPattern in searchPatterns)
                {
                    string searchPatternAvecLangue = String.Format(CultureInfo.InvariantCulture, searchPattern);
                    listeFichiersAListerDansRepertoire.AddRange(Directory.GetFiles(cheminRepertoire, searchPatternAvecLangue, SearchOption.TopDirectoryOnly));
                }
            }
            return listeFichiersAListerDansRepertoire;
        }

        /// <summary>
        /// Donne les fichiers à traiter en les classant par ordre de date croissante
        /// </summary>
        /// <returns></returns>
        protected List<string> DonnerFichiersATraiterOrdonnesParDate()
        {
            List<string> listeFichiersAlister = new List<string>();
            if (!EnumerableHelper.IsNullOrEmpty(FichiersATraiter))
            {
                SortedList<string, string> listeDateEtFichier = new SortedList<string, string>();
                foreach (string fichierATrier in FichiersATraiter)
                {
                    DateTime dateFichier = DonnerDateModificationFichier(fichierATrier);
                    // Ticks are padded to 19 digits so that string order matches time order. For
                    // example, 638000000000000000 becomes 0638000000000000000 and sorts before
                    // 1000000000000000000, as it should; the largest DateTime value also has
                    // 19-digit ticks.
                    string dateFichierCle = dateFichier.Ticks.ToString(CultureInfo.InvariantCulture).PadLeft(19,'0');//EN: il faut s'assurer que pour toute date, le nombre de Tick est de 19 cifres alors on ajoute 0 au debut
                    // Appending the path keeps keys distinct for files written at the same tick,
                    // and such ties are then ordered by path. A path listed twice still produces a
                    // duplicate key, and SortedList.Add throws.
                    dateFichierCle += fichierATrier;
                    listeDateEtFichier.Add(dateFichierCle, fichierATrier);
                }
                foreach (KeyValuePair<string, string> dateEtFichier in listeDateEtFichier)
                {
                    listeFichiersAlister.Add(dateEtFichier.Value);
                }
            }
            return listeFichiersAlister;
        }

        /// <summary>
        /// Virtual so that a subclass can sort by another date; the default is the local last write
        /// time.
        /// </summary>
        protected virtual DateTime DonnerDateModificationFichier(string fichier)
        {
            return File.GetLastWriteTime(fichier);
        }


        /// <summary>
        /// Met tous les fichiers d'un répertoire à l'historique.
        /// </summary>
        /// <param name="cheminRepertoire"></param>
        public void HistoriserRepertoireCorrectementTraite(string cheminRepertoire)
        {
            // The directory is scanned again with the current patterns, so only files present at
            // this moment are recorded.
            foreach (string nomFichier in DonnerListeFichiersATraiterDansRepertoire(cheminRepertoire))
            {
                HistoriserFichierCorrectementTraite(nomFichier);
            }
        }


        public void HistoriserFichierCorrectementTraite(string nomFichier)
        {
            // Without shared data or its collection, nothing is recorded.
            if (DonneesPartagees != null && DonneesPartagees.FichiersCorrectementTraites != null)
            {
                FichierTraitementMaj fichierHistorique = DonnerInfosTraitementMajFichier(nomFichier);
                // Null means the file no longer exists, so it is skipped.
                if (fichierHistorique != null)
                {
                    DonneesPartagees.FichiersCorrectementTraites.Add(fichierHistorique);
                }
            }
        }

        public void HistoriserFichiersMemorises()
        {
            // Records are transferred and the memorised list is then cleared, so a second call
            // adds nothing. If the shared data is missing, the list is kept for a later call.
            if (!EnumerableHelper.IsNullOrEmpty(_fichiersAtraiterMemorises) && DonneesPartagees != null && DonneesPartagees.FichiersCorrectementTraites != null)
            {
                DonneesPartagees.FichiersCorrectementTraites.AddRange(_fichiersAtraiterMemorises);
                _fichiersAtraiterMemorises.Clear();
            }
        }

        public void MemoriserFichiersATraiter()
        {
            // Each call appends to earlier records rather than replacing them, so two calls
            // without historisation in between record the same files twice.
            if (_fichiersAtraiterMemorises == null)
            {
                _fichiersAtraiterMemorises = new List<FichierTraitementMaj>();
            }
            // PossedeFichiersATraiter and the loop each read FichiersATraiter, so the directories
            // are scanned twice here.
            if (PossedeFichiersATraiter)
            {
                foreach (string fichier in FichiersATraiter)
                {
                    MemoriserFichierATraiter(fichier);                
                }
            }
        }

        public void MemoriserFichierATraiter(string nomFichier)
        {
            if (_fichiersAtraiterMemorises == null)
            {
                _fichiersAtraiterMemorises = new List<FichierTraitementMaj>();
            }
            FichierTraitementMaj fichierHistorique = DonnerInfosTraitementMajFichier(nomFichier);
            if (fichierHistorique != null)
            {
                _fichiersAtraiterMemorises.Add(fichierHistorique);
            }
        }

        /// <summary>
        /// Memorise les fichiers d'un répertoire
        /// </summary>
        /// <param name="cheminRepertoire"></param>
        public void MemoriserFichiersATraiterDansRepertoire(string cheminRepertoire)
        {
            // The list is created even when the directory yields no file, so
            // HistoriserFichiersMemorises later finds it empty.
            if (_fichiersAtraiterMemorises == null)
            {
                _fichiersAtraiterMemorises = new List<FichierTraitementMaj>();
            }
            foreach (string nomFichier in DonnerListeFichiersATraiterDansRepertoire(cheminRepertoire))
            {
                MemoriserFichierATraiter(nomFichier);
            }
        }

        private FichierTraitementMaj DonnerInfosTraitementMajFichier(string nomFichier)
        {
            // A missing file gives null. Otherwise the record captures the last write time, the
            // path as given, and the length cast to int.
            if (File.Exists(nomFichier))
            {
                FileInfo file = new FileInfo(nomFichier);
                FichierTraitementMaj fichierHistorique = new FichierTraitementMaj { DateFichier = file.LastWriteTime, NomFichier = nomFichier, TailleFichier = (int)file.Length };
                return fichierHistorique;
            }
            return null;
        }

        protected virtual List<string> InitialiseSearchPatterns()
        {
            // The default is empty, so subclasses that pass no pattern to the constructor must
            // override this to find any file.
            return new List<string>();
        }

        protected void SupprimerFichiers()
        {
            // Deletes from the list of the last FichiersATraiter read, so that property must have
            // been read first. Files already gone are skipped.
            foreach (string fichierATraiter in _fichiersATraiter)
            {
                if (File.Exists(fichierATraiter))
                {
                    File.Delete(fichierATraiter);
                }
            }
        }

        #endregion //Methodes protégés
    }
}
