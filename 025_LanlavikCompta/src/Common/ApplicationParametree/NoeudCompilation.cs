namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe permettant de remplacer une chaine par un noeud
    /// </summary>
    public class NoeudCompilation
    {
        /// <summary>
        /// Constructeur de la classe <see cref="NoeudCompilation"/>.
        /// </summary>
        /// <param name="noeud">Noeud de calcul</param>
        public NoeudCompilation(Noeud noeud)
        {
            // Texte stays null here; an instance carries either a node or a text, depending on the
            // constructor used.
            Noeud = noeud;
        }

        /// <summary>
        /// Constructeur de la classe <see cref="NoeudCompilation"/>.
        /// </summary>
        /// <param name="texte">Texte à utiliser</param>
        public NoeudCompilation(string texte)
        {
            // Text variant: there is no node yet, and TexteSurcharge stays null until the caller
            // sets a replacement.
            Noeud = null;
            Texte = texte;
        }

        /// <summary>
        /// Noeud de calcul
        /// </summary>
        public Noeud Noeud { get; set; }

        /// <summary>
        /// Chaine à remplacer
        /// </summary>
        public string Texte { get; set; }

        /// <summary>
        /// Chaine de remplacement
        /// </summary>
        public string TexteSurcharge { get; set; }
    }
}
