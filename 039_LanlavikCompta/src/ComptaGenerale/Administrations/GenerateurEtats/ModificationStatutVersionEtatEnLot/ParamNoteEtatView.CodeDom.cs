namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;

    /// <summary>
    /// Cette classe correspond à la vue de GE_NOTE
    /// </summary>
    public class ParamNoteEtatView
        : EntityViewBase<ParamNoteEtat>
    {
        /// <summary>
        /// Commentaire property definition
        /// Longueur maximum des propriété 'Commentaire' est 8000.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamNoteEtat, ParamNoteEtatView, global::System.String> CommentaireProperty = new EntityValueProperty<ParamNoteEtat, ParamNoteEtatView, global::System.String>("Commentaire");

        /// <summary>
        /// ParamNoteEtatViewInstance property definition
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamNoteEtat, ParamNoteEtatView> ParamNoteEtatViewInstance = new EntityInstanceProperty<ParamNoteEtat, ParamNoteEtatView>();

        /// <summary>
        /// Commentaire property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String Commentaire
        {
            get
            {
                return GetValue<global::System.String>(CommentaireProperty);
            }
            set
            {
                SetValue<global::System.String>(CommentaireProperty, value);
            }
        }
    }
}
