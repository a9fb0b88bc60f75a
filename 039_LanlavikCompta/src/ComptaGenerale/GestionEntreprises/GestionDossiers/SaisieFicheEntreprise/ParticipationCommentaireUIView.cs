namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    #region Using directives

    using System.CodeDom.Compiler;
    
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;

    #endregion Using directives

    /// <summary>
    /// Classe représentant le view associé à la classe ParticipationCommentaireUI.
    /// </summary>
    public class ParticipationCommentaireUIView : EntityViewBase<ParticipationCommentaireUI>
    {
        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier ParticipationCommentaireUIViewInstance.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParticipationCommentaireUI, ParticipationCommentaireUIView> ParticipationCommentaireUIViewInstance;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier Commentaire.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationCommentaireUI, ParticipationCommentaireUIView, string> CommentaireProperty;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier CommentaireAAjouter.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationCommentaireUI, ParticipationCommentaireUIView, string> CommentaireAAjouterProperty;

        /// <summary>
        /// Initialise la classe ParticipationCommentaireUIView.
        /// </summary>
        static ParticipationCommentaireUIView()
        {
            // Initialisation de la propriété ParticipationCommentaireUIViewInstance
            ParticipationCommentaireUIViewInstance = new EntityInstanceProperty<ParticipationCommentaireUI, ParticipationCommentaireUIView>();
            // Initialisation de la propriété Commentaire
            CommentaireProperty = new EntityValueProperty<ParticipationCommentaireUI, ParticipationCommentaireUIView, string>("Commentaire");
            // Initialisation de la propriété CommentaireAAjouter
            CommentaireAAjouterProperty = new EntityValueProperty<ParticipationCommentaireUI, ParticipationCommentaireUIView, string>("CommentaireAAjouter");
        }

        /// <summary>
        /// Accesseur permettant d'accéder à la valeur de la propriété Commentaire.
        /// Obtient ou définit le commentaire correspondant à une participation.
        /// </summary>
        /// <remarks>
        /// Cette propriété peut être utilisée pour lire la valeur de Commentaire
        /// ou pour la définir (meilleur contrôle).
        /// Dans les deux cas, Commentaire peut être utilisé dans une liaison de données.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return this.GetValue(CommentaireProperty);
            }
            set
            {
                this.SetValue(CommentaireProperty, value);
            }
        }

        /// <summary>
        /// Accesseur permettant d'accéder à la valeur de la propriété CommentaireAAjouter.
        /// Obtient ou définit le futur commentaire à ajouter à la liste des commentaires.
        /// </summary>
        /// <remarks>
        /// Cette propriété peut être utilisée pour lire la valeur de CommentaireAAjouter
        /// ou pour la définir (meilleur contrôle).
        /// Dans les deux cas, CommentaireAAjouter peut être utilisé dans une liaison de données.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CommentaireAAjouter
        {
            get
            {
                return this.GetValue(CommentaireAAjouterProperty);
            }
            set
            {
                this.SetValue(CommentaireAAjouterProperty, value);
            }
        }
    }
}
