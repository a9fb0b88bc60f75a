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
    /// Classe représentant le view associé à la classe ParticipationComplementsUI.
    /// </summary>
    public class ParticipationComplementsUIView : EntityViewBase<ParticipationComplementsUI>
    {
        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier ParticipationComplementsUIViewInstance.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParticipationComplementsUI, ParticipationComplementsUIView> ParticipationComplementsUIViewInstance;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier Coordonnees.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParticipationComplementsUI, ParticipationComplementsUIView, ParticipationCoordonneesUI, ParticipationCoordonneesUIView> CoordonneesProperty;

        /// <summary>
        /// Initialise la classe ParticipationComplementsUIView.
        /// </summary>
        static ParticipationComplementsUIView()
        {
            // Initialisation de la propriété ParticipationComplementsUIViewInstance
            ParticipationComplementsUIViewInstance = new EntityInstanceProperty<ParticipationComplementsUI, ParticipationComplementsUIView>();
            // Initialisation de la propriété Coordonnees
            CoordonneesProperty = new EntityReferenceProperty<ParticipationComplementsUI, ParticipationComplementsUIView, ParticipationCoordonneesUI, ParticipationCoordonneesUIView>("Coordonnees");
        }

        /// <summary>
        /// Accesseur permettant d'accéder à la valeur de la propriété Coordonnees.
        /// Obtient ou définit les coordonnées présente dans les compléments tiers entreprise
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParticipationCoordonneesUIView Coordonnees
        {
            get
            {
                return this.GetValue(CoordonneesProperty);
            }
        }
    }
}
