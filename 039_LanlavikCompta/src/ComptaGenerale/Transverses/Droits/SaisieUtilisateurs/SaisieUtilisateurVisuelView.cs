namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.SaisieUtilisateurs
{
using Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using SaisieUtilisateurVisuel = Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateurCfgipVisuel;

    /// <summary>
    /// Classe representant la vue des données de <see cref="SaisieUtilisateurVisuel"/>
    /// </summary>
    public class SaisieUtilisateurVisuelView : EntityViewBase<SaisieUtilisateurVisuel>
    {
        /// <summary>
        /// Gets la description de la bonne valeur du champ Utilisateur
        /// </summary>
        public UtilisateurVisuelView UtilisateurVisuel
        {
            // Returns the view wrapped around the referenced user, which is not null on a new
            // instance because of the default value set below.
            get { return GetValue(UtilisateurVisuelProperty); }
        }

        /// <summary>
        /// Déclaration de la reference de l'objet UtilisateurVisuel pour la classe <see cref="SaisieUtilisateurVisuel"/>
        /// </summary>
        public static readonly EntityReferenceProperty<SaisieUtilisateurVisuel, SaisieUtilisateurVisuelView, Lanlavik.CFGIP.General.Tiers.Utilisateurs.UtilisateurVisuel, UtilisateurVisuelView> UtilisateurVisuelProperty = new EntityReferenceProperty<SaisieUtilisateurVisuel, SaisieUtilisateurVisuelView, Lanlavik.CFGIP.General.Tiers.Utilisateurs.UtilisateurVisuel, UtilisateurVisuelView>("UtilisateurVisuel");

        /// <summary>
        /// Declaration de la propriété définissant l'instance de <see cref="SaisieUtilisateurVisuel"/> référencée dans cette instance de vue.
        /// </summary>
        /// <returns>Une PropertyDescription pour la propriéte d'instance</returns>
        public static readonly EntityInstanceProperty<SaisieUtilisateurVisuel, SaisieUtilisateurVisuelView> SaisieUtilisateurVisuelViewInstance = new EntityInstanceProperty<SaisieUtilisateurVisuel, SaisieUtilisateurVisuelView>();

        /// <summary>
        /// Initializes static members of the <see cref="SaisieUtilisateurVisuelView" /> class.
        /// </summary>
        // ReSharper disable RedundantTypeArgumentsOfMethod
        static SaisieUtilisateurVisuelView()
        {
            // Registered once in the static constructor, so every view instance created through
            // this property gets the same default values.
            SaisieUtilisateurVisuelViewInstance.SetDefaultValues += SaisieUtilisateurVisuelViewInstance_SetDefaultValues;
        }

        /// <summary>
        /// Cette méthode est appelée lorsque cette instance de vue est créée
        /// et permet d'initialiser les propriétés qui peuvent l'être. ATTENTION à ne pas mettre de valeur null ici, car ça remplirait
        /// IsModified à True
        /// </summary>
        /// <param name="sender">Objet qui émet l'événement</param>
        /// <param name="e">Un objet qui contient les paramètres pour l'instance d'entité à créer</param>
        private static void SaisieUtilisateurVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<SaisieUtilisateurVisuel, SaisieUtilisateurVisuelView> e)
        {
            // A new empty instance rather than null, because setting null here would mark the new
            // view as modified.
            e.NewEntity.UtilisateurVisuel = new Lanlavik.CFGIP.General.Tiers.Utilisateurs.UtilisateurVisuel();
        }
    }
}
