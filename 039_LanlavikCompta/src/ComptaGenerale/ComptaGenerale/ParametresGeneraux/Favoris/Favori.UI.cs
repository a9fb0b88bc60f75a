using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    public class FavoriView : Lanlavik.Windows.Data.EntityViewBase<Favori>
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Favori, FavoriView> FavoriViewInstance;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Guid> DossierIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Nullable<bool>> EstComparaisonProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Guid> IdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Favori, FavoriView, LienProvenanceFavori, LienProvenanceFavoriView> LienProvenanceFavoriProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Nullable<int>> NoOrdreProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, ProvenanceFavoris> ProvenanceFavoriProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Nullable<bool>> EstActifProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Nullable<StatutReglementEcheance>> StatutReglementProperty;
        static FavoriView()
        {
            FavoriViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Favori, FavoriView>();
            DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Guid>("DossierId");
            EstComparaisonProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Nullable<bool>>("EstComparaison");
            IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Guid>("Id");
            LienProvenanceFavoriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Favori, FavoriView, LienProvenanceFavori, LienProvenanceFavoriView>("LienProvenanceFavori");
            NoOrdreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Nullable<int>>("NoOrdre");
            ProvenanceFavoriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, ProvenanceFavoris>("ProvenanceFavori");
            EstActifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Nullable<bool>>("EstActif");
            StatutReglementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Favori, FavoriView, System.Nullable<StatutReglementEcheance>>("StatutReglement");
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Favori, FavoriView, System.Nullable<int>>)(NoOrdreProperty)).FixedInteger = true;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Favori, FavoriView, System.Nullable<int>>)(NoOrdreProperty)).MinValue = 1;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Favori, FavoriView, System.Nullable<int>>)(NoOrdreProperty)).MaxValue = 999;
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(DossierIdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstComparaison
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstComparaisonProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstComparaisonProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public LienProvenanceFavoriView LienProvenanceFavori
        {
            get
            {
                return this.GetValue<LienProvenanceFavoriView>(LienProvenanceFavoriProperty);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NoOrdre
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(NoOrdreProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(NoOrdreProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProvenanceFavoris ProvenanceFavori
        {
            get
            {
                return this.GetValue<ProvenanceFavoris>(ProvenanceFavoriProperty);
            }
            set
            {
                this.SetValue<ProvenanceFavoris>(ProvenanceFavoriProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActif
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<StatutReglementEcheance> StatutReglement
        {
            get
            {
                return this.GetValue<System.Nullable<StatutReglementEcheance>>(StatutReglementProperty);
            }
            set
            {
                this.SetValue<System.Nullable<StatutReglementEcheance>>(StatutReglementProperty, value);
            }
        }
    }
}
