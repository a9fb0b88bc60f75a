using IW = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIControls
{
    /// <summary>
    /// Page des commentaires de l'assistant de réception d'un échange prestataire : elle affiche
    /// le commentaire joint au fichier reçu (<see cref="EchangesPrestUIView.Commentaires"/> de
    /// l'élément courant du module de l'assistant).
    /// </summary>
    public partial class ReceptionEtapeCommentaireControl : IW.UIControl
    {
        /// <summary>
        /// Constructeur de la classe <see cref="ReceptionEtapeCommentaireControl" />.
        /// </summary>
        public ReceptionEtapeCommentaireControl()
        {
            InitializeComponent();
        }
    }
}
