using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    public class SaisieCompteInfosTiersView : EntityViewBase<SaisieCompteInfosTiers>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView> SaisieCompteInfosTiersViewInstance = new EntityInstanceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Adresse, AdresseView> AdresseProperty = new EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Adresse, AdresseView>("Adresse");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView Adresse
        {
            get
            {
                return GetValue<AdresseView>(AdresseProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, string> CodeProperty = new EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, string>("Code");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return GetValue<string>(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Coordonnees, CoordonneesView> CoordonneesProperty = new EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Coordonnees, CoordonneesView>("Coordonnees");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CoordonneesView Coordonnees
        {
            get
            {
                return GetValue<CoordonneesView>(CoordonneesProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Guid> IdProperty = new EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Guid>("Id");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue<Guid>(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView> InfosIdentificationProperty = new EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView>("InfosIdentification");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SaisieCompteInfosTiersIdentificationView InfosIdentification
        {
            get
            {
                return GetValue<SaisieCompteInfosTiersIdentificationView>(InfosIdentificationProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Guid> PerimetreIdProperty = new EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Guid>("PerimetreId");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get
            {
                return GetValue<Guid>(PerimetreIdProperty);
            }
            set
            {
                SetValue(PerimetreIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, EnumRoleTiers> RoleTiersIdProperty = new EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, EnumRoleTiers>("RoleTiersId");
     
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumRoleTiers RoleTiersId
        {
            get
            {
                return GetValue<EnumRoleTiers>(RoleTiersIdProperty);
            }
            set
            {
                SetValue(RoleTiersIdProperty, value);
            }
        }
    }
}
