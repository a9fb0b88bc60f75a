namespace Lanlavik.Windows.Transformer.Paml.Designer
{
  using Lanlavik.Transformer.Paml.Designer.Model;

  /// <summary>
  /// Attribute base view interface
  /// </summary>
  public interface IAttributeBaseView
  {
    #region properties

    /// <summary>
    /// Texte de la categorie d'appartenance de l'attribut dans la propertiesGrid
    /// </summary>
    /// <value>The category.</value>
    string Category
    {
      // Category under which the attribute appears in the property grid.
      get;
      set;
    }

    /// <summary>
    /// Positionné si l'attribut est en lecture seule ou non
    /// </summary>
    /// <value>true si attribut en lecture seule</value>
    bool IsAttributeReadOnly
    {
      // True when the attribute is read-only in the editor.
      get;
      set;
    }

    /// <summary>
    /// Positionne la valeur par defaut
    /// </summary>
    /// <value>true si attribut est initialisé par sa valeur par defaut</value>
    bool IsDefaultValue
    {
      // True when the attribute holds its default value.
      get;
      set;
    }

    /// <summary>
    /// Positionne si la valeur d'attribut est binder
    /// </summary>
    /// <value>true si valeur d'attribut est binder</value>
    bool IsBinded
    {
      // True when the attribute value is bound.
      get;
      set;
    }

    /// <summary>
    /// Positionné si l'attribut est visible dans la propertyGrid
    /// </summary>
    /// <value>true si attribut visible dans la propertyGrid</value>
    bool IsVisibleInEditor
    {
      // True when the attribute is shown in the property grid.
      get;
      set;
    }

    /// <summary>
    /// Positionne le focus dans la propertyGrid
    /// </summary>
    /// <value>true si attribut a le focus</value>
    bool HasPropertyGridFocus
    {
      // True when the attribute has the focus in the property grid.
      get;
      set;
    }

    /// <summary>
    /// Id de la valeur
    /// </summary>
    /// <value>Id de la valeur</value>
    string ValueId
    {
      // Identifier of the value currently set on the attribute.
      get;
      set;
    }

    /// <summary>
    /// Name of this attribute
    /// </summary>
    /// <value>The name.</value>
    string Name
    {
      // Attribute name, used by GetAttributeByName to find the attribute.
      get;
    }

    /// <summary>
    /// Gets the parent element view.
    /// </summary>
    /// <value>The parent element view.</value>
    object ParentView
    {
      // View of the element that owns this attribute.
      get;
    }

    /// <summary>
    /// Name of the parent element
    /// </summary>
    /// <value>The parent element name.</value>
    string ParentElementName
    {
      // Name of the element that owns this attribute.
      get;
    }

    #endregion properties

    #region methods

    /// <summary>
    /// Permet de renseigner la valeur d'un attribut sans passer par le proprety grid
    /// </summary>
    /// <param name="dataValueId">The data value id.</param>
    void SetDataValue(string dataValueId);

    #endregion methods
  }
}
