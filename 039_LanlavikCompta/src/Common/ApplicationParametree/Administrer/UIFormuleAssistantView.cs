using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Définit les propriétés d'un objet temporaire utilisé dans la fenêtre d'assistant des formules.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Microsoft")]
  public class UIFormuleAssistantView : EntityViewBase<UIFormuleAssistant>
	{
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<UIFormuleAssistant, UIFormuleAssistantView> UIFormuleAssistantViewInstance = new EntityInstanceProperty<UIFormuleAssistant, UIFormuleAssistantView>();

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<UIFormuleAssistant, UIFormuleAssistantView, DonneeFormule, DonneeFormuleView> DonneeFormuleProperty = new EntityReferenceProperty<UIFormuleAssistant, UIFormuleAssistantView, DonneeFormule, DonneeFormuleView>("DonneeFormule");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<UIFormuleAssistant, UIFormuleAssistantView, Fonction, FonctionView> ListeFonctionProperty = new EntityListProperty<UIFormuleAssistant, UIFormuleAssistantView, Fonction, FonctionView>("ListeFonction");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<UIFormuleAssistant, UIFormuleAssistantView, DonneeDefinition, DonneeDefinitionView> ListeDonneeDefinitionProperty = new EntityListProperty<UIFormuleAssistant, UIFormuleAssistantView, DonneeDefinition, DonneeDefinitionView>("ListeDonneeDefinition");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<UIFormuleAssistant, UIFormuleAssistantView, UIRelationAssistant, UIRelationAssistantView> ListeRelationAssistantProperty = new EntityListProperty<UIFormuleAssistant, UIFormuleAssistantView, UIRelationAssistant, UIRelationAssistantView>("ListeRelationAssistant");

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="UIFormuleAssistantView"/>.
    /// </summary>
    public UIFormuleAssistantView()
    {
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DonneeFormuleView DonneeFormule
    {
      get { return GetValue(DonneeFormuleProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<FonctionView> ListeFonction
    {
      get { return GetValue(ListeFonctionProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<DonneeDefinitionView> ListeDonneeDefinition
    {
      get { return GetValue(ListeDonneeDefinitionProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<UIRelationAssistantView> ListeRelationAssistant
    {
      get { return GetValue(ListeRelationAssistantProperty); }
    }
  }
}
