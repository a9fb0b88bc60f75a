using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>Entity view class for entity named CompteLibelleMouvement.</summary>
    public class CompteLibelleMouvementView : EntityViewBase<CompteLibelleMouvement>
    {
        /// <summary>The entity instance property entity view instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteLibelleMouvement, CompteLibelleMouvementView> CompteLibelleMouvementViewInstance = new EntityInstanceProperty<CompteLibelleMouvement, CompteLibelleMouvementView>();

        /// <summary>The property that represents the Id property of the CompteLibelleMouvement instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteLibelleMouvement, CompteLibelleMouvementView, System.Guid> IdProperty
            = new EntityValueProperty<CompteLibelleMouvement, CompteLibelleMouvementView, System.Guid>("Id");

        /// <summary>The property that represents the Libelle property of the CompteLibelleMouvement instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteLibelleMouvement, CompteLibelleMouvementView, string> LibelleProperty
            = new EntityValueProperty<CompteLibelleMouvement, CompteLibelleMouvementView, string>("Libelle");

        ///<summary>Gets or sets the id value of the CompteLibelleMouvement instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        ///<summary>Gets or sets the libelle value of the CompteLibelleMouvement instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
    }
}
