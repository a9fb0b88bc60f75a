using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieCarnetAdresses
{
    /// <summary>Une ligne dans la liste des tiers</summary>
    public class TiersCarnetAdressesView : EntityViewBase<TiersCarnetAdresses>
    {
        public TiersCarnetAdressesView()
        {
        }

        /// <summary>L'instance du tiers (<see cref="T:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses" />).</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<TiersCarnetAdresses, TiersCarnetAdressesView> TiersCarnetAdressesViewInstance = new EntityInstanceProperty<TiersCarnetAdresses, TiersCarnetAdressesView>();

        /// <summary>Clé numérique du tiers. (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.Id" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, Guid> IdProperty = new EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, Guid>("Id");

        /// <summary>Nom complet du tiers. (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.NomComplet" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string> NomCompletProperty = new EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string>("NomComplet");

        /// <summary>Email. (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.Email" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string> EmailProperty = new EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string>("Email");

        /// <summary>Telephone fixe (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.TelFixe" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string> TelFixeProperty = new EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string>("TelFixe");

        /// <summary>Telephone portable (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.TelPortable" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string> TelPortableProperty = new EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string>("TelPortable");

        /// <summary>Code Postal (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.CodePostal" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string> CodePostalProperty = new EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string>("CodePostal");

        /// <summary>Ville (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.Ville" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string> VilleProperty = new EntityValueProperty<TiersCarnetAdresses, TiersCarnetAdressesView, string>("Ville");

        /// <summary>Clé numérique du tiers. (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.Id" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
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

        /// <summary>Nom complet du tiers. (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.NomComplet" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NomComplet
        {
            get
            {
                return GetValue(NomCompletProperty);
            }

            set
            {
                SetValue(NomCompletProperty, value);
            }
        }

        /// <summary>Email. (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.Email" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Email
        {
            get
            {
                return GetValue(EmailProperty);
            }

            set
            {
                SetValue(EmailProperty, value);
            }
        }

        /// <summary>Telephone fixe (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.TelFixe" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string TelFixe
        {
            get
            {
                return GetValue(TelFixeProperty);
            }

            set
            {
                SetValue(TelFixeProperty, value);
            }
        }

        /// <summary>Telephone portable (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.TelPortable" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string TelPortable
        {
            get
            {
                return GetValue(TelPortableProperty);
            }

            set
            {
                SetValue(TelPortableProperty, value);
            }
        }

        /// <summary>Code Postal (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.CodePostal" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodePostal
        {
            get
            {
                return GetValue(CodePostalProperty);
            }

            set
            {
                SetValue(CodePostalProperty, value);
            }
        }

        /// <summary>Ville (<see cref="P:Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses.Ville" />)</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Ville
        {
            get
            {
                return GetValue(VilleProperty);
            }

            set
            {
                SetValue(VilleProperty, value);
            }
        }
    }

    public class FiltresCarnetAdressesView : EntityViewBase<FiltresCarnetAdresses>
    {
        /// <summary>L'instance de l'entité (<see cref="T:Lanlavik.CFGIP.General.Parametres.Tiers.FiltresCarnetAdresses" />).</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView> FiltresCarnetAdressesViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, string> NomProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, string> TelephoneProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, string> EmailProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?> VoirClientsProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?> VoirCollaProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?> VoirTiersProperty;

        static FiltresCarnetAdressesView()
        {
            FiltresCarnetAdressesViewInstance = new EntityInstanceProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView>();
            NomProperty = new EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, string>("Nom");
            TelephoneProperty = new EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, string>("Telephone");
            EmailProperty = new EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, string>("Email");
            VoirClientsProperty = new EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?>("VoirClients");
            VoirCollaProperty = new EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?>("VoirColla");
            VoirTiersProperty = new EntityValueProperty<FiltresCarnetAdresses, FiltresCarnetAdressesView, bool?>("VoirTiers");
            TelephoneProperty.FilterChar = "0123456789";
            TelephoneProperty.MaxLength = 10;
            EmailProperty.MaxLength = 90;
            NomProperty.MaxLength = 90;
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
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

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Telephone
        {
            get
            {
                return GetValue(TelephoneProperty);
            }

            set
            {
                SetValue(TelephoneProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Email
        {
            get
            {
                return GetValue(EmailProperty);
            }

            set
            {
                SetValue(EmailProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public bool? VoirClients
        {
            get
            {
                return GetValue(VoirClientsProperty);
            }

            set
            {
                SetValue(VoirClientsProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public bool? VoirColla
        {
            get
            {
                return GetValue(VoirCollaProperty);
            }

            set
            {
                SetValue(VoirCollaProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public bool? VoirTiers
        {
            get
            {
                return GetValue(VoirTiersProperty);
            }

            set
            {
                SetValue(VoirTiersProperty, value);
            }
        }

        public FiltresCarnetAdressesView()
        {
        }
    }
}
