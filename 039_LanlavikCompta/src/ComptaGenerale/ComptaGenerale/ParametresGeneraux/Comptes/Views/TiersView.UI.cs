using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>Entity view class for entity named Tiers.</summary>
    public class TiersView<T> : EntityViewBase<T>
        where T : Tiers
    {
        /// <summary>The entity instance property entity view instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, TiersView<T>> TiersViewInstance = new EntityInstanceProperty<T, TiersView<T>>();

        /// <summary>The property that represents the Id property of the Tiers instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, TiersView<T>, System.Guid> IdProperty
            = new EntityValueProperty<T, TiersView<T>, System.Guid>("Id");

        /// <summary>The property that represents the Coordonnees property of the Tiers instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<T, TiersView<T>, Coordonnees, CoordonneesView> CoordonneesProperty
            = new EntityReferenceProperty<T, TiersView<T>, Coordonnees, CoordonneesView>("Coordonnees");

        /// <summary>The property that represents the ComptesBancaires property of the Tiers instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<T, TiersView<T>, CompteBancaire, CompteBancaireView> ComptesBancairesProperty
            = new EntityListProperty<T, TiersView<T>, CompteBancaire, CompteBancaireView>("ComptesBancaires");

        /// <summary>The property that represents the TiersExport property of the Tiers instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<T, TiersView<T>, TiersExport, TiersExportView> TiersExportProperty
            = new EntityReferenceProperty<T, TiersView<T>, TiersExport, TiersExportView>("TiersExport");

        ///<summary>Gets or sets the id value of the Tiers instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        ///<summary>Gets the coordonnees value of the Tiers instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CoordonneesView Coordonnees
        {
            get { return GetValue(CoordonneesProperty); }
        }

        ///<summary>Gets the comptes bancaires value of the Tiers instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<CompteBancaireView> ComptesBancaires
        {
            get { return GetValue(ComptesBancairesProperty); }
        }

        ///<summary>Gets the tiers export value of the Tiers instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TiersExportView TiersExport
        {
            get { return GetValue(TiersExportProperty); }
        }
    }
}
