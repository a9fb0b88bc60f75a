/*
 * Presents a tree node entity, NoeudSelectionElementParametrable, to a WPF view layer, for example
 * a tree list. Each static descriptor names one entity attribute and its value type, and the
 * instance property of the same name reads and writes through GetValue and SetValue with that
 * descriptor. NoeudsEnfants and Parent use this same view type, so the nodes form a tree that can
 * be walked both ways. Three properties feed the display: IconeType is an icon key chosen from
 * TypeElement, and CellFontWeight is a font weight taken from EstNoeudSelectionnable.
 * CouleurPolice is a font colour held by a view-level descriptor rather than an entity attribute.
 */
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Implements the EntityView named "NoeudSelectionElementParametrableView"
    /// </summary>
    public class NoeudSelectionElementParametrableView : EntityViewBase<NoeudSelectionElementParametrable>
    {
        /// <summary>
        /// View value property to access the "CouleurPolice" attribute.
        /// </summary>
        public static readonly ViewBase<NoeudSelectionElementParametrable>.ViewValueProperty<NoeudSelectionElementParametrableView, System.Windows.Media.SolidColorBrush> CouleurPoliceProperty = new ViewBase<NoeudSelectionElementParametrable>.ViewValueProperty<NoeudSelectionElementParametrableView, System.Windows.Media.SolidColorBrush>("CouleurPolice", System.Windows.Media.Brushes.Black);

        /// <summary>
        /// Instance descriptor linking this view type to its entity type; unlike the value
        /// descriptors below, it is built without an attribute name.
        /// </summary>
        public static readonly EntityInstanceProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView> NoeudSelectionElementParametrableViewInstance = new EntityInstanceProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView>();

        /// <summary>
        /// Each EntityValueProperty below is built from an attribute name string and a value type,
        /// and the matching instance property passes it to GetValue and SetValue with that same
        /// type argument.
        /// </summary>
        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, System.Guid> IdProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, System.Guid>("Id");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, System.Guid> PerimetreIdProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, System.Guid>("PerimetreId");

        /// <summary>
        /// TypeElement is non-nullable, unlike TypeClasseMappage and TypeDeDonne, and it is the
        /// value IconeType switches on.
        /// </summary>
        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, EnumTypeElement> TypeElementProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, EnumTypeElement>("TypeElement");

        /// <summary>
        /// The bool? flags here and below have a third, unset state besides true and false;
        /// CellFontWeight treats an unset EstNoeudSelectionnable the same as false.
        /// </summary>
        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, bool?> EstSingletonProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, bool?>("EstSingleton");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, EnumTypeClasseMappage?> TypeClasseMappageProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, EnumTypeClasseMappage?>("TypeClasseMappage");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string> CodeProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string>("Code");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string> LibelleProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string>("Libelle");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, System.Guid> ProcessusIdProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, System.Guid>("ProcessusId");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, EnumTypeDonnee?> TypeDeDonneProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, EnumTypeDonnee?>("TypeDeDonne");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string> FiltreProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string>("Filtre");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, bool?> EstNoeudSelectionnableProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, bool?>("EstNoeudSelectionnable");

        /// <summary>
        /// The owner and element types of this list are both this node and this view, so each child
        /// is itself a NoeudSelectionElementParametrableView with its own NoeudsEnfants, to any
        /// depth.
        /// </summary>
        public static readonly EntityListProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView> NoeudsEnfantsProperty = new EntityListProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView>("NoeudsEnfants");

        /// <summary>
        /// Reference from a node back to its parent, of the same type, so code can climb the tree
        /// as well as descend it through NoeudsEnfants.
        /// </summary>
        public static readonly EntityReferenceProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView> ParentProperty = new EntityReferenceProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView>("Parent");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string> RacineProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string>("Racine");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, bool?> EstIssuRelationMultipleProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, bool?>("EstIssuRelationMultiple");

        public static readonly EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string> FormuleProperty = new EntityValueProperty<NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string>("Formule");

        /// <summary>
        /// Get the associated icon depending on the type of select element node
        /// </summary>
        public string IconeType
        {
            get
            {
                // Only three element kinds have an icon; ClasseMetier, for example, yields
                // IconeClasseurSimpleHover.
                switch (TypeElement)
                {
                    case EnumTypeElement.ClasseMetier:
                        return "IconeClasseurSimpleHover";
                    case EnumTypeElement.SOURCE_DONNEE:
                        return "IconeBaseDeDonnees";
                    case EnumTypeElement.TYPE_DONNEE:
                        return "IconeSaisieTexteNumeros";
                    // Any other EnumTypeElement value returns null, so those nodes give a bound
                    // consumer no icon key.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Propriété permettant de définir la font-weight à utiliser pour une cellule du treeList en fonction du type de noeud sélectionné et du fait que le noeud soit sélectionnable
        /// </summary>
        [DependOn(nameof(EstNoeudSelectionnable))]
        public System.Windows.FontWeight CellFontWeight
        {
            get
            {
                // The null test comes first, so .Value is only read when the flag is set; null and
                // false both fall through to Normal.
                if (EstNoeudSelectionnable == null || !EstNoeudSelectionnable.Value)
                {
                    return System.Windows.FontWeights.Normal;
                }
                else
                {
                    // Example: EstNoeudSelectionnable = true gives DemiBold, so selectable nodes
                    // show in heavier text than the rest.
                    return System.Windows.FontWeights.DemiBold;
                }
            }
        }

        /// <summary>
        /// Couleur de la police de la ligne dans l'arbre
        /// </summary>
        public System.Windows.Media.SolidColorBrush CouleurPolice
        {
            // The descriptor is declared with Brushes.Black as its default value, and the setter
            // accepts any SolidColorBrush, null included.
            get { return GetValue(CouleurPoliceProperty); }
            set { SetValue(CouleurPoliceProperty, value); }
        }

        /// <summary>
        /// Id, PerimetreId and ProcessusId are non-nullable Guids and can never be null, so they
        /// have no unset state like the bool? flags.
        /// </summary>
        public System.Guid Id
        {
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue<System.Guid>(IdProperty, value); }
        }

        public System.Guid PerimetreId
        {
            get { return GetValue<System.Guid>(PerimetreIdProperty); }
            set { SetValue<System.Guid>(PerimetreIdProperty, value); }
        }

        public EnumTypeElement TypeElement
        {
            get { return GetValue<EnumTypeElement>(TypeElementProperty); }
            set { SetValue<EnumTypeElement>(TypeElementProperty, value); }
        }

        public bool? EstSingleton
        {
            get { return GetValue<bool?>(EstSingletonProperty); }
            set { SetValue<bool?>(EstSingletonProperty, value); }
        }

        public EnumTypeClasseMappage? TypeClasseMappage
        {
            get { return GetValue<EnumTypeClasseMappage?>(TypeClasseMappageProperty); }
            set { SetValue<EnumTypeClasseMappage?>(TypeClasseMappageProperty, value); }
        }

        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        public System.Guid ProcessusId
        {
            get { return GetValue<System.Guid>(ProcessusIdProperty); }
            set { SetValue<System.Guid>(ProcessusIdProperty, value); }
        }

        public EnumTypeDonnee? TypeDeDonne
        {
            get { return GetValue<EnumTypeDonnee?>(TypeDeDonneProperty); }
            set { SetValue<EnumTypeDonnee?>(TypeDeDonneProperty, value); }
        }

        public string Filtre
        {
            get { return GetValue<string>(FiltreProperty); }
            set { SetValue<string>(FiltreProperty, value); }
        }

        public bool? EstNoeudSelectionnable
        {
            get { return GetValue<bool?>(EstNoeudSelectionnableProperty); }
            set { SetValue<bool?>(EstNoeudSelectionnableProperty, value); }
        }

        /// <summary>
        /// Getter only: callers cannot assign a new children list through this view.
        /// </summary>
        public ListView<NoeudSelectionElementParametrableView> NoeudsEnfants
        {
            get { return GetValue<ListView<NoeudSelectionElementParametrableView>>(NoeudsEnfantsProperty); }
        }

        /// <summary>
        /// Also getter only; because the parent is exposed as a view, a child can read the parent's
        /// IconeType or CellFontWeight directly.
        /// </summary>
        public NoeudSelectionElementParametrableView Parent
        {
            get { return GetValue<NoeudSelectionElementParametrableView>(ParentProperty); }
        }

        /// <summary>
        /// Racine and Formule are plain strings with no checks in this view; any value, null
        /// included, goes straight to SetValue.
        /// </summary>
        public string Racine
        {
            get { return GetValue<string>(RacineProperty); }
            set { SetValue<string>(RacineProperty, value); }
        }

        public bool? EstIssuRelationMultiple
        {
            get { return GetValue<bool?>(EstIssuRelationMultipleProperty); }
            set { SetValue<bool?>(EstIssuRelationMultipleProperty, value); }
        }

        public string Formule
        {
            get { return GetValue<string>(FormuleProperty); }
            set { SetValue<string>(FormuleProperty, value); }
        }

    }
}
