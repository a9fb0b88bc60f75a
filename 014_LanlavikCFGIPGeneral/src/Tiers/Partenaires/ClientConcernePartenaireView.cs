using System;

using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// <!-- GENERAL -->
    /// Cette classe est un "Adapter" de <see cref="ClientConcernePartenaire"/>
    /// </summary>
    public class ClientConcernePartenaireView : EntityViewBase<ClientConcernePartenaire>
    {
        #region Instance of active object

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<ClientConcernePartenaire, ClientConcernePartenaireView> ClientConcernePartenaireViewInstance =
            new EntityInstanceProperty<ClientConcernePartenaire, ClientConcernePartenaireView>();

        #endregion


        #region Input Properties

        #region Id

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Guid> IdProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue<System.Guid>(IdProperty);
            }
            set
            {
                SetValue<System.Guid>(IdProperty, value);
            }
        }


        #endregion


        #region Code

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String> CodeProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String>("Code");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.String Code
        {
            get
            {
                return GetValue<System.String>(CodeProperty);
            }
            set
            {
                SetValue<System.String>(CodeProperty, value);
            }
        }


        #endregion


        #region CodePostal

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String> CodePostalProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String>("CodePostal");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.String CodePostal
        {
            get
            {
                return GetValue<System.String>(CodePostalProperty);
            }
            set
            {
                SetValue<System.String>(CodePostalProperty, value);
            }
        }


        #endregion


        #region Ville

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String> VilleProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String>("Ville");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.String Ville
        {
            get
            {
                return GetValue<System.String>(VilleProperty);
            }
            set
            {
                SetValue<System.String>(VilleProperty, value);
            }
        }


        #endregion


        #region Email

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String> EmailProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String>("Email");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.String Email
        {
            get
            {
                return GetValue<System.String>(EmailProperty);
            }
            set
            {
                SetValue<System.String>(EmailProperty, value);
            }
        }


        #endregion


        #region TelephoneFixe

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String> TelephoneFixeProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String>("TelephoneFixe");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.String TelephoneFixe
        {
            get
            {
                return GetValue<System.String>(TelephoneFixeProperty);
            }
            set
            {
                SetValue<System.String>(TelephoneFixeProperty, value);
            }
        }


        #endregion


        #region TelephonePortable

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String> TelephonePortableProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String>("TelephonePortable");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.String TelephonePortable
        {
            get
            {
                return GetValue<System.String>(TelephonePortableProperty);
            }
            set
            {
                SetValue<System.String>(TelephonePortableProperty, value);
            }
        }


        #endregion


        #region NomComplet

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String> NomCompletProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String>("NomComplet");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.String NomComplet
        {
            get
            {
                return GetValue<System.String>(NomCompletProperty);
            }
            set
            {
                SetValue<System.String>(NomCompletProperty, value);
            }
        }


        #endregion


        #region NumeroAdherent

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String> NumeroAdherentProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.String>("NumeroAdherent");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.String NumeroAdherent
        {
            get
            {
                return GetValue<System.String>(NumeroAdherentProperty);
            }
            set
            {
                SetValue<System.String>(NumeroAdherentProperty, value);
            }
        }


        #endregion


        #region DateDebutAdhesion

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>> DateDebutAdhesionProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>>("DateDebutAdhesion");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateDebutAdhesion
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateDebutAdhesionProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateDebutAdhesionProperty, value);
            }
        }


        #endregion


        #region DateFinAdhesion

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>> DateFinAdhesionProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>>("DateFinAdhesion");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateFinAdhesion
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateFinAdhesionProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateFinAdhesionProperty, value);
            }
        }


        #endregion


        #region NumeroRegistre

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.Int32>> NumeroRegistreProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.Int32>>("NumeroRegistre");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.Int32> NumeroRegistre
        {
            get
            {
                return GetValue<System.Nullable<System.Int32>>(NumeroRegistreProperty);
            }
            set
            {
                SetValue<System.Nullable<System.Int32>>(NumeroRegistreProperty, value);
            }
        }


        #endregion


        #region DateSignature

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>> DateSignatureProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>>("DateSignature");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateSignature
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateSignatureProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateSignatureProperty, value);
            }
        }


        #endregion


        #region DateResiliation

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>> DateResiliationProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>>("DateResiliation");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateResiliation
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateResiliationProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateResiliationProperty, value);
            }
        }


        #endregion


        #region DateEffetSignature

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>> DateEffetSignatureProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>>("DateEffetSignature");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateEffetSignature
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateEffetSignatureProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateEffetSignatureProperty, value);
            }
        }


        #endregion


        #region DateEffetResiliation

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>> DateEffetResiliationProperty =
            new EntityValueProperty<ClientConcernePartenaire, ClientConcernePartenaireView, System.Nullable<System.DateTime>>("DateEffetResiliation");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateEffetResiliation
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateEffetResiliationProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateEffetResiliationProperty, value);
            }
        }


        #endregion


        #endregion
        #region Other Methods

        /// <summary>
        /// Never remove this constructor hence it's useful for Data Binding &amp; XAML parser
        /// </summary>
        public ClientConcernePartenaireView()
        {
        }

        #endregion
    }
}
