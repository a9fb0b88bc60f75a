namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    #region Using Directives
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    #endregion

    /// <summary>
    /// Décrit l'objet utilisé pour représenter l'entité InfosJuridiquesExoUI (capital de l'exercice).
    /// </summary>
    public class InfosJuridiquesExoUIView : EntityViewBase<InfosJuridiquesExoUI>
    {
        /// <summary>
        /// Instance du descripteur de ce type.
        /// </summary>
        public static readonly EntityInstanceProperty<InfosJuridiquesExoUI, InfosJuridiquesExoUIView> InfosJuridiquesExoUIViewInstance;

        /// <summary>
        /// Décrit la propriété 'CapitalFinExoNbParts'.
        /// </summary>
        public static readonly EntityValueProperty<InfosJuridiquesExoUI, InfosJuridiquesExoUIView, System.Nullable<decimal>> CapitalFinExoNbPartsProperty;

        /// <summary>
        /// Décrit la propriété 'CapitalFinExoNbVotes'.
        /// </summary>
        public static readonly EntityValueProperty<InfosJuridiquesExoUI, InfosJuridiquesExoUIView, System.Nullable<decimal>> CapitalFinExoNbVotesProperty;

        /// <summary>
        /// Initialise les membres statiques de la classe <see cref="InfosJuridiquesExoUIView" />.
        /// </summary>
        static InfosJuridiquesExoUIView()
        {
            InfosJuridiquesExoUIViewInstance = new EntityInstanceProperty<InfosJuridiquesExoUI, InfosJuridiquesExoUIView>();
            CapitalFinExoNbPartsProperty = new EntityValueProperty<InfosJuridiquesExoUI, InfosJuridiquesExoUIView, System.Nullable<decimal>>("CapitalFinExoNbParts");
            CapitalFinExoNbVotesProperty = new EntityValueProperty<InfosJuridiquesExoUI, InfosJuridiquesExoUIView, System.Nullable<decimal>>("CapitalFinExoNbVotes");
        }

        /// <summary>
        /// Obtient ou définit le nombre de parts du capital en fin d'exercice.
        /// </summary>
        public System.Nullable<decimal> CapitalFinExoNbParts
        {
            get
            {
                return GetValue(CapitalFinExoNbPartsProperty);
            }

            set
            {
                SetValue(CapitalFinExoNbPartsProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de droits de vote du capital en fin d'exercice.
        /// </summary>
        public System.Nullable<decimal> CapitalFinExoNbVotes
        {
            get
            {
                return GetValue(CapitalFinExoNbVotesProperty);
            }

            set
            {
                SetValue(CapitalFinExoNbVotesProperty, value);
            }
        }
    }
}
