using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>Entity view class for entity named LibelleTraduit.</summary>
    public class LibelleTraduitView : EntityViewBase<LibelleTraduit>
    {
        /// <summary>The entity instance property entity view instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LibelleTraduit, LibelleTraduitView> LibelleTraduitViewInstance = new EntityInstanceProperty<LibelleTraduit, LibelleTraduitView>();

        /// <summary>The property that represents the Id property of the LibelleTraduit instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, System.Guid> IdProperty
            = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, System.Guid>("Id");

        /// <summary>The property that represents the LangueId property of the LibelleTraduit instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, Langue?> LangueIdProperty
            = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, Langue?>("LangueId");

        /// <summary>The property that represents the LibTraduit property of the LibelleTraduit instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleTraduit, LibelleTraduitView, string> LibTraduitProperty
            = new EntityValueProperty<LibelleTraduit, LibelleTraduitView, string>("LibTraduit");

        ///<summary>Gets or sets the id value of the LibelleTraduit instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        ///<summary>Gets or sets the langue id value of the LibelleTraduit instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Langue? LangueId
        {
            get { return GetValue(LangueIdProperty); }
            set { SetValue(LangueIdProperty, value); }
        }

        ///<summary>Gets or sets the lib traduit value of the LibelleTraduit instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibTraduit
        {
            get { return GetValue(LibTraduitProperty); }
            set { SetValue(LibTraduitProperty, value); }
        }
    }
}
