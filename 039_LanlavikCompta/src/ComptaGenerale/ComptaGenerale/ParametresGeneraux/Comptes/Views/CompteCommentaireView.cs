using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>
    /// Vue de la classe <see cref="CompteCommentaire"/>.
    /// </summary>
    public class CompteCommentaireView : EntityViewBase<CompteCommentaire>
    {
        /// <summary>
        /// Propriété d'instance de la vue de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteCommentaire, CompteCommentaireView> CompteCommentaireViewInstance = new EntityInstanceProperty<CompteCommentaire, CompteCommentaireView>();
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteCommentaire.Commentaire"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteCommentaire, CompteCommentaireView, string> CommentaireProperty = new EntityValueProperty<CompteCommentaire, CompteCommentaireView, string>("Commentaire");

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteCommentaire.Commentaire"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return this.GetValue<string>(CommentaireProperty);
            }
            set
            {
                this.SetValue<string>(CommentaireProperty, value);
            }
        }
    }
}
