using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    public class ContactSaisieTiersView : EntityViewBase<ContactSaisieTiers>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ContactSaisieTiers, ContactSaisieTiersView> ContactSaisieTiersViewInstance = new EntityInstanceProperty<ContactSaisieTiers, ContactSaisieTiersView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, Guid> IdProperty = new EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, string> NomProperty = new EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, string>("Nom");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, string> PrenomProperty = new EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, string>("Prenom");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get
            {
                return GetValue(NomProperty);
            }
            set
            {
                SetValue(NomProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom
        {
            get
            {
                return GetValue(PrenomProperty);
            }
            set
            {
                SetValue(PrenomProperty, value);
            }
        }
    }
}
