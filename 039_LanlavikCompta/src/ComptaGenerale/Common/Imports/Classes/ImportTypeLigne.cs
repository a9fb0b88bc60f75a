using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes
{
    /// <summary>
    /// Objet qui décrit une ligne du CSV correspondant à un UnitType
    /// </summary>
    public abstract class ImportTypeLigne
    {
        /// <summary>
        /// Clé permettant d'identifier la ligne
        /// </summary>
        private string _cle;

        /// <summary>
        /// Clé de la ligne parent
        /// </summary>
        private string _cleParent;

        /// <summary>
        /// Lignes filles de la ligne courante
        /// </summary>
        private List<ImportTypeLigne> _lignesEnfant;

        /// <summary>
        /// Objet parent de premier niveau, calculé au premier accès.
        /// </summary>
        private ImportTypeLigne _objetParentPremierNiveau;

        /// <summary>
        /// Ensemble des clés suivantes possibles en dessous de ce niveau
        /// </summary>
        private List<string> _clesSuivantesAutoriseesTousNiveaux;

        /// <summary>
        /// Liste des champs appartenant à de la ligne.
        /// </summary>
        private List<ImportChamps> _champs;

        /// <summary>
        /// Décode une ligne du CSV
        /// </summary>
        /// <param name="grappe"></param>
        /// <param name="numLigneCourante"></param>
        /// <param name="champsCSV"></param>
        public abstract void DecoderLigne(ImportGroupeLignes grappe, int numLigneCourante, List<string> champsCSV);

        #region Propriétés

        /// <summary>
        /// Clé permettant d'identifier la ligne
        /// </summary>
        public string Cle
        {
            get { return _cle; }
            // Keys are stored lower-case with the invariant culture so lookups in ImportTypeLignes
            // match regardless of input casing; a null value throws here.
            set { _cle = value.ToLowerInvariant(); }
        }

        /// <summary>
        /// La ligne est-elle obligatoire pour tous le jeu de données ?
        /// </summary>
        public bool Obligatoire { get; set; }

        /// <summary>
        /// Clé de la ligne parent
        /// </summary>
        public string CleParent
        {
            get { return _cleParent; }
            set
            {
                // Null or empty is ignored rather than stored, so a line with no parent keeps
                // whatever parent key it already had; an empty value never clears it.
                if (!string.IsNullOrEmpty(value))
                {
                    _cleParent = value.ToLowerInvariant();
                }
            }
        }

        /// <summary>
        /// Récupère l'objet T parent de ce type de ligne.
        /// </summary>
        public ImportTypeLigne ObjetParent { get; set; }

        /// <summary>
        /// Pointeur vers la ligne suivante de même niveau.  NULL si cette ligne est la dernière du même niveau hiérarchique.<para />
        /// Permet de parcourir l'ensemble des lignes de même niveau.
        /// </summary>
        public ImportTypeLigne LigneSuivanteMemeNiveau { get; set; }

        /// <summary>
        /// Récupère la liste des enfants de cette ligne
        /// </summary>
        public List<ImportTypeLigne> LignesEnfant
        {
            get { return _lignesEnfant; }
        }

        /// <summary>
        /// Récupère l'objet T parent de premier niveau de ce type de ligne.
        /// </summary>
        public ImportTypeLigne ObjetParentPremierNiveau
        {
            get
            {
                ImportTypeLigne objetParentPremierNiveau = _objetParentPremierNiveau;
                // The top-level parent is computed once and cached; if ObjetParent is changed
                // later, this cache is not reset and keeps the old ancestor.
                if (objetParentPremierNiveau == null)
                {
                    objetParentPremierNiveau = this;
                    // Walks up ObjetParent until a line with no parent; a cycle in the parent
                    // links would loop forever.
                    while (objetParentPremierNiveau.ObjetParent != null)
                    {
                        objetParentPremierNiveau = objetParentPremierNiveau.ObjetParent;
                    }

                    _objetParentPremierNiveau = objetParentPremierNiveau;
                }

                return objetParentPremierNiveau;
            }
        }

        /// <summary>
        /// La ligne peut-elle être répétée à l'infini?
        /// </summary>
        public bool IsRepetable { get; set; }

        /// <summary>
        /// Ensemble des clés suivantes possibles en dessous de ce niveau
        /// </summary>
        public List<string> ClesSuivantesAutoriseesTousNiveaux
        {
            get { return _clesSuivantesAutoriseesTousNiveaux; }
        }

        /// <summary>
        /// Liste des champs appartenant à de la ligne.
        /// </summary>
        public List<ImportChamps> Champs
        {
            get { return _champs; }
        }

        /// <summary>
        /// Indique à partir de combien d'objets en mémoire il faut déclencher l'insertion en base.
        /// </summary>
        /// <remarks>Anciennement appelé "Lot SQL".</remarks>
        /// <value>La valeur par défaut est "int.MaxValue".</value>
        public int NombreEntiteParLot { get; set; }

        /// <summary>
        /// Nombre d'entité stockées, pour toutes les grappes confondues. Attention, il n'y a aucun lien avec les lots SQL.
        /// </summary>
        /// <value>La valeur par défaut est "0".</value>
        public int NombreEntiteStockee { get; set; }

        #endregion Propriétés

        /// <summary>
        /// Phrase formant la liste des clés autorisées à la suite du mot "ou " ou pour jamais finir de message le tout étant ajouté à la fin du message :
        ///  Ligne incorrecte ligne n°5 colonne 1.
        /// </summary>
        /// <returns></returns>
        public string CalculerListeCleSuivantePourMessage()
        {
            string messageClefsSuivantesPossibles = string.Empty;
            // Empty keys, such as the end-of-file marker, are skipped, so with keys "a", "", "b"
            // the result is "<a>, <b>"; an empty list gives an empty string.
            foreach (string cleSuivante in ClesSuivantesAutoriseesTousNiveaux)
            {
                if (!string.IsNullOrEmpty(cleSuivante))
                {
                    if (!string.IsNullOrEmpty(messageClefsSuivantesPossibles))
                    {
                        messageClefsSuivantesPossibles += ", ";
                    }

                    messageClefsSuivantesPossibles += "<" + cleSuivante + ">";
                }
            }

            return messageClefsSuivantesPossibles;
        }

        /// <summary>
        /// Constructeur de la classe abstraite <see cref="ImportTypeLigne"/>.
        /// </summary>
        protected ImportTypeLigne()
        {
            // The lists are created once and only cleared afterwards, so the read-only properties
            // never return null.
            _clesSuivantesAutoriseesTousNiveaux = new List<string>();
            _lignesEnfant = new List<ImportTypeLigne>();
            _champs = new List<ImportChamps>();
        }

        /// <summary>
        /// Formatteur d'heure courte sous forme de chaine de caractères (hhmmss).
        /// </summary>
        public static readonly string HeureCourte = "HHmmss";

        /// <summary>
        /// Formatteur d'heure longue sous forme de chaine de caractères (hhmmssfff).
        /// </summary>
        public static readonly string HeureMilliSeconde = "HHmmssfff";

        /// <summary>
        /// Formatteur de date-heure longue sous forme de chaine de caractères (ddMMyyyyhhmmssfff).
        /// </summary>
        public static readonly string DateTimeMilliSeconde = "ddMMyyyyHHmmssfff";
    }
}
