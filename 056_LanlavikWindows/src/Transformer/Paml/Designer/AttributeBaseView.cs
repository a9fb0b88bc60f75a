#if CLIENT
using System;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Représentation de base des vues d'attributs d'éléments de paml utilisés par le designer
    /// </summary>
    /// <typeparam name="TAttributeBase">Type concret de l'attribut</typeparam>
    public abstract class AttributeBaseView<TAttributeBase> : EntityViewBase<TAttributeBase>, IAttributeBaseView
        where TAttributeBase : AttributeBase
    {
        #region Viewer informative properties
        /// <summary>
        /// Ressource système censée contenir la documentation du champ
        /// </summary>
        public virtual string DocumentationResourceId
        {
            get { return "PamlSchema.Element_" + ParentElementName + "_Attribute_" + Name + "_Name_Documentation"; }
        }

        /// <summary>
        /// Label informatif pour le champ en cours
        /// </summary>
        public virtual string Label
        {
            get
            {
                if(_label == null)
                {
                    string fwkLabel = FrameworkResources.Instance.GetString(LabelResourceId);
                    if(!String.IsNullOrEmpty(fwkLabel) && (LabelResourceId != fwkLabel))
                    {
                        _label = fwkLabel.Trim();
                    }
                    else
                    {
                        _label = Name;
                    }
                }
                return _label;
            }
        }
        
        /// <summary>
        /// Documentation du field si elle existe, NULL sinon
        /// </summary>
        public string Documentation
        {
            get
            {
                if((_documentation == null) && !_documentationSearched)
                {
                    string fwkLabel = FrameworkResources.Instance.GetString(DocumentationResourceId);
                    if(!String.IsNullOrEmpty(fwkLabel) && (DocumentationResourceId != fwkLabel))
                    {
                        _documentation = fwkLabel.Trim();
                    }
                    else
                    {
                        _documentation = null;
                    }
                    _documentationSearched = true;
                }
                
                return _documentation;
            }
        }
        private string _documentation = null;
        private bool _documentationSearched = false;
        
        private string _label = null;

        /// <summary>
        /// Visibilité de l'attribut dans l'éditeur
        /// </summary>
        public static readonly ViewValueProperty<AttributeBaseView<TAttributeBase>, bool> IsVisibleInEditorProperty =
            new ViewValueProperty<AttributeBaseView<TAttributeBase>, bool>("IsVisibleInEditor", /* defaultValue */true);

        /// <summary>
        /// Visiblité de l'attribut dans l'éditeur
        /// </summary>
        public bool IsVisibleInEditor
        {
            get
            {
                return GetValue(IsVisibleInEditorProperty);
            }
            set
            {
                SetValue(IsVisibleInEditorProperty, value);
            }
        }
        #endregion

        #region Propriétés rendues par la classe de base AttributBase
        /// <summary>
        ///	Librairie dont fait partie le champ
        /// <para/>Library le dont le champ fait partie
        /// </summary>
        public static readonly EntityValueProperty<AttributeBaseView<TAttributeBase>, string> ParentElementNameProperty =
            new EntityValueProperty<AttributeBaseView<TAttributeBase>, string>("ParentElementName");

        /// <summary>
        ///	<para>FR : Nom de l'attribut pour le designer</para>
        ///	<para>EN : Attribute name for designer</para>
        /// </summary>
        public static readonly EntityValueProperty<AttributeBaseView<TAttributeBase>, string> NameProperty =
            new EntityValueProperty<AttributeBaseView<TAttributeBase>, string>("Name");

        /// <summary>
        ///	<para>FR : Catégorie informative de l'attribut</para>
        ///	<para>EN : Attribute categorie information</para>
        /// </summary>
        public static readonly EntityValueProperty<AttributeBaseView<TAttributeBase>, string> CategoryProperty =
            new EntityValueProperty<AttributeBaseView<TAttributeBase>, string>("Category");

        /// <summary>
        ///	<para>FR : Vrai si l'attribut est en lecture seule, pas modifiable dans sa valeur</para>
        ///	<para>EN : True if the attribute is readonly</para>
        /// </summary>
        public static readonly EntityValueProperty<AttributeBaseView<TAttributeBase>, bool> IsAttributeReadOnlyProperty =
            new EntityValueProperty<AttributeBaseView<TAttributeBase>, bool>("IsAttributeReadOnly");

        /// <summary>
        ///	<para>FR : Vrai si l'attribut est configuré pour récupérer une valeur par défaut</para>
        ///	<para>EN : True if the attribute is cetstup to get a default value</para>
        /// </summary>
        public static readonly EntityValueProperty<AttributeBaseView<TAttributeBase>, bool> IsDefaultValueProperty =
            new EntityValueProperty<AttributeBaseView<TAttributeBase>, bool>("IsDefaultValue");

        /// <summary>
        ///	<para>FR : Vrai si le champ est binder</para>
        ///	<para>EN : True if the field is binded</para>
        /// </summary>
        public static readonly EntityValueProperty<AttributeBaseView<TAttributeBase>, bool> IsBindedProperty =
            new EntityValueProperty<AttributeBaseView<TAttributeBase>, bool>("IsBinded");

        /// <summary>
        ///	<para>FR : Clef du champ binder (mot cleff pour récupérer la valeur d'un champ dans un binding report)</para>
        ///	<para>EN : Binded field key</para>
        /// </summary>
        public static readonly EntityValueProperty<AttributeBaseView<TAttributeBase>, string> ValueIdProperty =
            new EntityValueProperty<AttributeBaseView<TAttributeBase>, string>("ValueId");

        /// <summary>
        ///	Librairie dont fait partie le champ
        /// <para/>Library le dont le champ fait partie
        /// </summary>
        public string ParentElementName
        {
            get
            {
                return GetValue(ParentElementNameProperty);
            }
            set
            {
                SetValue(ParentElementNameProperty, value);
            }
        }

        /// <summary>
        ///	<para>FR : Nom de l'attribut pour le designer</para>
        ///	<para>EN : Attribute name for designer</para>
        /// </summary>
        [Key]
        public string Name
        {
            get
            {
                return GetValue(NameProperty);
            }
            set
            {
                SetValue(NameProperty, value);
            }
        }

        /// <summary>
        ///	<para>FR : Catégorie informative de l'attribut</para>
        ///	<para>EN : Attribute categorie information</para>
        /// </summary>
        public string Category
        {
            get
            {
                return GetValue(CategoryProperty);
            }
            set
            {
                SetValue(CategoryProperty, value);
            }
        }

        /// <summary>
        ///	Catégorie informative d'affichage
        /// </summary>
        [DependOn("Category")]
        public string DisplayCategory
        {
            get { return String.IsNullOrEmpty(Category) ? "Catégorie par défaut..." : Category; }
        }

        /// <summary>
        ///	<para>FR : Vrai si l'attribut est en lecture seule, pas modifiable dans sa valeur</para>
        ///	<para>EN : True if the attribute is readonly</para>
        /// </summary>
        public bool IsAttributeReadOnly
        {
            get
            {
                return GetValue(IsAttributeReadOnlyProperty);
            }
            set
            {
                SetValue(IsAttributeReadOnlyProperty, value);
            }
        }

        /// <summary>
        ///	<para>FR : Vrai si l'attribut est configuré pour récupérer une valeur par défaut</para>
        ///	<para>EN : True if the attribute is cetstup to get a default value</para>
        /// </summary>
        public bool IsDefaultValue
        {
            get
            {
                return GetValue(IsDefaultValueProperty);
            }
            set
            {
                SetValue(IsDefaultValueProperty, value);
            }
        }

        /// <summary>
        ///	<para>FR : Vrai si le champ est binder</para>
        ///	<para>EN : True if the field is binded</para>
        /// </summary>
        public bool IsBinded
        {
            get
            {
                return GetValue(IsBindedProperty);
            }
            set
            {
                SetValue(IsBindedProperty, value);
            }
        }

        private static void IsBindedProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TAttributeBase, AttributeBaseView<TAttributeBase>, bool> e)
        {
            AttributeBaseView<TAttributeBase> viewSender = (AttributeBaseView<TAttributeBase>)sender;
            viewSender.IsDefaultValue = !e.CurrentValue;

            RaisePropertyLabelIfNecessary(e);
        }

        private static void RaisePropertyLabelIfNecessary(UpdatablePropertyChangedEventArgs<TAttributeBase, AttributeBaseView<TAttributeBase>, bool> e)
        {
            if (e.EntityView.Label == "Value" || e.EntityView.Label == "Label")
            {
                var elementBaseView = (BindableObjectBase)e.EntityView.ParentView;
                elementBaseView.RaisePropertyChanged("Label");
            }
        }

        /// <summary>
        ///	<para>FR : Clef du champ binder (mot cleff pour récupérer la valeur d'un champ dans un binding report)</para>
        ///	<para>EN : Binded field key</para>
        /// </summary>
        public string ValueId
        {
            get
            {
                return GetValue(ValueIdProperty);
            }
            set
            {
                SetValue(ValueIdProperty, value);
            }
        }

        /// <summary>
        /// Ressource système censée contenir le label du champ
        /// </summary>
        public virtual string LabelResourceId
        {
            get { return "PamlSchema.Element_" + ParentElementName + "_Attribute_" + Name + "_Name"; }
        }
        #endregion
        /// <summary>
        /// Indique si l'attribut est la propriété qui a actuellement le focus
        /// </summary>
        public static readonly ViewValueProperty<AttributeBaseView<TAttributeBase>, bool> HasPropertyGridFocusProperty =
        new ViewValueProperty<AttributeBaseView<TAttributeBase>, bool>("HasPropertyGridFocus", false);

        /// <summary>
        /// Indique si l'attribut est la propriété qui a actuellement le focus
        /// </summary>
        public bool HasPropertyGridFocus
        {
            get
            {
                return GetValue(HasPropertyGridFocusProperty);
            }
            set
            {
                SetValue(HasPropertyGridFocusProperty, value);
            }
        }
        /// <summary>
        /// Assigne une valeur de clé à l'attribut en cours (binding)
        /// </summary>
        /// <param name="dataValueId">Clé de la donnée liée du module de données</param>
        public void SetDataValue(string dataValueId)
        {
            ValueId = dataValueId;
            IsBinded = true;
        }

        static AttributeBaseView()
        {
            IsBindedProperty.Changed += IsBindedProperty_Changed;
        }

        protected AttributeBaseView()
        {
        }
    }
}
#endif
