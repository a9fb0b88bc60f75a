using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>Entity view class for entity named SaisieCompteInfosTiersIdentification.</summary>
    public class SaisieCompteInfosTiersIdentificationView : EntityViewBase<SaisieCompteInfosTiersIdentification>
    {
        /// <summary>The entity instance property entity view instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView> SaisieCompteInfosTiersIdentificationViewInstance = new EntityInstanceProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView>();

        /// <summary>The property that represents the CategorieJuridiqueCodeInsee property of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, string> CategorieJuridiqueCodeInseeProperty
            = new EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, string>("CategorieJuridiqueCodeInsee");

        /// <summary>The property that represents the NomCommercial property of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, string> NomCommercialProperty
            = new EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, string>("NomCommercial");

        /// <summary>The property that represents the NomDenomination property of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, string> NomDenominationProperty
            = new EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, string>("NomDenomination");

        /// <summary>The property that represents the Prenom property of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, string> PrenomProperty
            = new EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, string>("Prenom");

        /// <summary>The property that represents the Titre property of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, System.Guid?> TitreProperty
            = new EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, System.Guid?>("Titre");

        /// <summary>The property that represents the TypeDenominationTiersId property of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, TypeDenomination> TypeDenominationTiersIdProperty
            = new EntityValueProperty<SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView, TypeDenomination>("TypeDenominationTiersId");

        ///<summary>Gets or sets the categorie juridique code insee value of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieJuridiqueCodeInsee
        {
            get { return GetValue(CategorieJuridiqueCodeInseeProperty); }
            set { SetValue(CategorieJuridiqueCodeInseeProperty, value); }
        }

        ///<summary>Gets or sets the nom commercial value of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomCommercial
        {
            get { return GetValue(NomCommercialProperty); }
            set { SetValue(NomCommercialProperty, value); }
        }

        ///<summary>Gets or sets the nom denomination value of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomDenomination
        {
            get { return GetValue(NomDenominationProperty); }
            set { SetValue(NomDenominationProperty, value); }
        }

        ///<summary>Gets or sets the prenom value of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom
        {
            get { return GetValue(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }

        ///<summary>Gets or sets the titre value of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? Titre
        {
            get { return GetValue(TitreProperty); }
            set { SetValue(TitreProperty, value); }
        }

        ///<summary>Gets or sets the type denomination tiers id value of the SaisieCompteInfosTiersIdentification instance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDenomination TypeDenominationTiersId
        {
            get { return GetValue(TypeDenominationTiersIdProperty); }
            set { SetValue(TypeDenominationTiersIdProperty, value); }
        }
    }
}
