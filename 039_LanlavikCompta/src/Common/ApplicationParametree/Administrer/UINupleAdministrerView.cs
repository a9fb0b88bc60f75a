using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Définit les propriétés d'un objet de relation de nuple.
    /// </summary>
    public class UINupleAdministrerView : EntityViewBase<UINupleAdministrer>
	{
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UINupleAdministrer, UINupleAdministrerView> UINupleAdministrerViewInstance = new EntityInstanceProperty<UINupleAdministrer, UINupleAdministrerView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UINupleAdministrer, UINupleAdministrerView, Nuple, NupleView> ListeNupleProperty = new EntityListProperty<UINupleAdministrer, UINupleAdministrerView, Nuple, NupleView>("ListeNuple");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UINupleAdministrer, UINupleAdministrerView, RelationNuple, RelationNupleView> ListeRelationNupleProperty = new EntityListProperty<UINupleAdministrer, UINupleAdministrerView, RelationNuple, RelationNupleView>("ListeRelationNuple");

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="UINupleAdministrerView"/>.
        /// </summary>
        public UINupleAdministrerView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<NupleView> ListeNuple
        {
            get { return GetValue(ListeNupleProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RelationNupleView> ListeRelationNuple
        {
            get { return GetValue(ListeRelationNupleProperty); }
        }
    }
}
