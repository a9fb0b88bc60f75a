/*
 * Describes the view of one closing-process node: its Etape, its Libelle, its child nodes and a
 * validation flag set by the user. Etape, Libelle and ListeNoeudEnfant are entity properties bound
 * by name to NoeudProcessusClotureExercice. EstValideParUtilisateur is declared with a
 * ViewValueProperty instead. IconeNoeud turns that flag into a theme image.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Data= Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArbreClotureExercice
{
	public class NoeudProcessusClotureExerciceView : EntityViewBase<NoeudProcessusClotureExercice>
	{
        #region public property

        /// <summary>
        /// ArbreClotureExerciceModule.EstArbreValide reads this flag, so a single node left at
        /// false makes the whole tree invalid.
        /// </summary>
        public bool EstValideParUtilisateur 
        {
            get { return GetValue(EstValideParUtilisateurProperty); }
            set { SetValue(EstValideParUtilisateurProperty, value); }
        }

        // Le dépendOn sur ce value permet le rafraichissement de l'ICone
        public static readonly ViewBase<NoeudProcessusClotureExercice>.ViewValueProperty<NoeudProcessusClotureExerciceView, bool> EstValideParUtilisateurProperty
           = new ViewBase<NoeudProcessusClotureExercice>.ViewValueProperty<NoeudProcessusClotureExerciceView, bool>("EstValideParUtilisateur");

        /// <summary>
        /// The attribute names the flag by string, so renaming EstValideParUtilisateur means
        /// updating this string too, since the compiler does not check it.
        /// </summary>
        [DependOn("EstValideParUtilisateur")]
        public System.Windows.Media.ImageSource IconeNoeud
        {
            get
            {
                string url = string.Empty;
                // For example, true gives the key IconeValiderVert and false gives
                // IconeValiderRouge. The string.Empty start value is overwritten on both branches.
                if (EstValideParUtilisateur)
                {
                    url = "IconeValiderVert";
                }
                else
                {
                    url = "IconeValiderRouge";
                }
                // The resource is looked up by key in the current theme, and the result is cast
                // directly to ImageSource.
                return (System.Windows.Media.ImageSource)Lanlavik.Windows.Themes.ThemeHelper.FindResource(url);
            }
        }
        #endregion

        #region Entity properties

        /// <summary>
        /// ArbreClotureExerciceModule subscribes to this descriptor's Initialized event.
        /// </summary>
        public static readonly EntityInstanceProperty<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView> NoeudProcessusClotureExerciceViewInstance
           = new EntityInstanceProperty<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView>();

        public static readonly EntityValueProperty<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView, EtapeProcessusCloture> EtapeProperty
           = new EntityValueProperty<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView, EtapeProcessusCloture>("Etape");

        public static readonly EntityValueProperty<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView, string> LibelleProperty
           = new EntityValueProperty<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView, string>("Libelle");

        /// <summary>
        /// Both the owner and item types are the node's own types, so each node can hold child
        /// nodes of the same kind, which is what makes the structure a tree.
        /// </summary>
        public static readonly EntityListProperty<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView, NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView> ListeNoeudEnfantProperty
           = new EntityListProperty<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView, NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView>("ListeNoeudEnfant");

        public EtapeProcessusCloture Etape
        {
            get { return GetValue<EtapeProcessusCloture>(EtapeProperty); }
            set { SetValue<EtapeProcessusCloture>(EtapeProperty, value); }
        }

        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        /// <summary>
        /// The property has no setter, so the child list is only reached through the descriptor and
        /// never replaced through this property.
        /// </summary>
        public Lanlavik.Windows.Data.ListView<NoeudProcessusClotureExerciceView> ListeNoeudEnfant
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<NoeudProcessusClotureExerciceView>>(ListeNoeudEnfantProperty); }
        }

        #endregion

        #region Constructors

        public NoeudProcessusClotureExerciceView()
        {
        }

        #endregion
    }
}
