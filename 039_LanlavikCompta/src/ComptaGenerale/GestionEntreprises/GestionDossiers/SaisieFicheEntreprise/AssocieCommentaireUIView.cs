using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise {
    #region Views
    public class AssocieCommentaireUIView : EntityViewBase<AssocieCommentaireUI> {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AssocieCommentaireUI, AssocieCommentaireUIView> AssocieCommentaireUIViewInstance = new EntityInstanceProperty<AssocieCommentaireUI, AssocieCommentaireUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieCommentaireUI, AssocieCommentaireUIView, string> CommentaireProperty = new EntityValueProperty<AssocieCommentaireUI, AssocieCommentaireUIView, string>("Commentaire");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieCommentaireUI, AssocieCommentaireUIView, string> CommentaireAAjouterProperty = new EntityValueProperty<AssocieCommentaireUI, AssocieCommentaireUIView, string>("CommentaireAAjouter");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire {
            get { return GetValue<string>(CommentaireProperty); }
            set { SetValue<string>(CommentaireProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CommentaireAAjouter {
            get { return GetValue<string>(CommentaireAAjouterProperty); }
            set { SetValue<string>(CommentaireAAjouterProperty, value); }
        }
    }
    #endregion
}
