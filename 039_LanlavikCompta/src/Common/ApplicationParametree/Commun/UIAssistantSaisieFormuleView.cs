using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class UIAssistantSaisieFormuleView : EntityViewBase<UIAssistantSaisieFormule>
    {
        #region Ressources Locales

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIAssistantSaisieFormule, UIAssistantSaisieFormuleView> UIAssistantSaisieFormuleViewInstance =
            new EntityInstanceProperty<UIAssistantSaisieFormule, UIAssistantSaisieFormuleView>();

        #endregion Ressources Locales

        #region Propriétés

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIAssistantSaisieFormule, UIAssistantSaisieFormuleView, DonneeFormule, DonneeFormuleView> DonneeFormuleProperty =
            new EntityReferenceProperty<UIAssistantSaisieFormule, UIAssistantSaisieFormuleView, DonneeFormule, DonneeFormuleView>("DonneeFormule");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeFormuleView DonneeFormule
        {
            get { return GetValue(DonneeFormuleProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIAssistantSaisieFormule, UIAssistantSaisieFormuleView, Fonction, FonctionView> ListeFonctionProperty =
            new EntityListProperty<UIAssistantSaisieFormule, UIAssistantSaisieFormuleView, Fonction, FonctionView>("ListeFonction");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FonctionView> ListeFonction
        {
            get { return GetValue(ListeFonctionProperty); }
        }

        #endregion Propriétés
    }
}
