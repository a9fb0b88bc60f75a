namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    using System;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Manage View description for entity class ParamNoteEtat
    /// </summary>
    public class ParamNoteEtatView : global::Lanlavik.Windows.Data.EntityViewBase<ParamNoteEtat> {
            
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamNoteEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamNoteEtatView> ParamNoteEtatViewInstance;
        
        /// <summary>
        /// Manage 'Commentaire' view property, of property 'Commentaire'
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamNoteEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamNoteEtatView, string> CommentaireProperty;

        static ParamNoteEtatView() {
            ParamNoteEtatViewInstance = new EntityInstanceProperty<ParamNoteEtat, ParamNoteEtatView>();
            CommentaireProperty = new EntityValueProperty<ParamNoteEtat, ParamNoteEtatView, global::System.String>("Commentaire");
        }

        #region Properties
        /// <summary>
        /// Property 'Commentaire'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire {
            get {
                return this.GetValue<string>(CommentaireProperty);
            }
            set {
                this.SetValue<string>(CommentaireProperty, value);
            }
        }
        #endregion
    }
}
