using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System.CodeDom.Compiler;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class UIClasseMetierAdministrerView : EntityViewBase<UIClasseMetierAdministrer>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView, ClasseMetier, ClasseMetierView>
            ListeClasseMetierProperty =
            new EntityListProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView, ClasseMetier, ClasseMetierView>(
                "ListeClasseMetier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ClasseMetierView>
            ListeClasseMetier
        {
            get
            {
                return this.GetValue(ListeClasseMetierProperty);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView, RelationClasseMetier, RelationClasseMetierView>
            ListeRelationClasseMetierProperty =
            new EntityListProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView, RelationClasseMetier, RelationClasseMetierView>(
                "ListeRelationClasseMetier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RelationClasseMetierView>
            ListeRelationClasseMetier
        {
            get
            {
                return this.GetValue(ListeRelationClasseMetierProperty);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView, RelationClasseMetierFiltree, RelationClasseMetierFiltreeView>
            ListeRelationClasseMetierFiltreeProperty =
            new EntityListProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView, RelationClasseMetierFiltree, RelationClasseMetierFiltreeView>(
                "ListeRelationClasseMetierFiltree");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RelationClasseMetierFiltreeView>
            ListeRelationClasseMetierFiltree
        {
            get
            {
                return this.GetValue(ListeRelationClasseMetierFiltreeProperty);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView, RelationNuple, RelationNupleView>
            ListeRelationNupleProperty =
            new EntityListProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView, RelationNuple, RelationNupleView>(
                "ListeRelationNuple");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RelationNupleView>
            ListeRelationNuple
        {
            get
            {
                return this.GetValue(ListeRelationNupleProperty);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
            UIClasseMetierAdministrerViewInstance =
            new EntityInstanceProperty<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>();
    }
}
