using Lanlavik.CFGIP.General.Tiers;
using System;
using Lanlavik.Windows.Data;
using System.ComponentModel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using System.Xaml;
using Lanlavik.Windows.Controls;
using System.Windows.Controls;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public class EntrepriseView : TiersView<Entreprise>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Entreprise, EntrepriseView> EntrepriseViewInstance = new EntityInstanceProperty<Entreprise, EntrepriseView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> SirenProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("Siren");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, DateTime?> CreationDateProperty = new EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("CreationDate");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, DateTime?> CessationDateProperty = new EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("CessationDate");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Entreprise, EntrepriseView, EntrepriseDescription, EntrepriseDescriptionView> DescriptionProperty = new EntityReferenceProperty<Entreprise, EntrepriseView, EntrepriseDescription, EntrepriseDescriptionView>("Description");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrTvaIntracommunautaireProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrTvaIntracommunautaire");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrFiscalProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrFiscal");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrNationalEmetteurProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrNationalEmetteur");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrRCSProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrRCS");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, DateTime?> DateInscriptionRCSProperty = new EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("DateInscriptionRCS");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> LieuInscriptionRCSProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("LieuInscriptionRCS");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrRM");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, DateTime?> DateInscriptionRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("DateInscriptionRM");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> LieuInscriptionRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("LieuInscriptionRM");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> IcsProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("Ics");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, Guid?> AssocieSignataireIdProperty = new EntityValueProperty<Entreprise, EntrepriseView, Guid?>("AssocieSignataireId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> MotifCreationProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("MotifCreation");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, DateTime?> DateLiquidationProperty = new EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("DateLiquidation");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Siren
        {
            get
            {
                return base.GetValue<string>(SirenProperty);
            }
            set
            {
                base.SetValue<string>(SirenProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? CreationDate
        {
            get
            {
                return base.GetValue<DateTime?>(CreationDateProperty);
            }
            set
            {
                base.SetValue<DateTime?>(CreationDateProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? CessationDate
        {
            get
            {
                return base.GetValue<DateTime?>(CessationDateProperty);
            }
            set
            {
                base.SetValue<DateTime?>(CessationDateProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionView Description
        {
            get
            {
                return base.GetValue<EntrepriseDescriptionView>(DescriptionProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrTvaIntracommunautaire
        {
            get
            {
                return base.GetValue<string>(NrTvaIntracommunautaireProperty);
            }
            set
            {
                base.SetValue<string>(NrTvaIntracommunautaireProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrFiscal
        {
            get
            {
                return base.GetValue<string>(NrFiscalProperty);
            }
            set
            {
                base.SetValue<string>(NrFiscalProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrNationalEmetteur
        {
            get
            {
                return base.GetValue<string>(NrNationalEmetteurProperty);
            }
            set
            {
                base.SetValue<string>(NrNationalEmetteurProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrRCS
        {
            get
            {
                return base.GetValue<string>(NrRCSProperty);
            }
            set
            {
                base.SetValue<string>(NrRCSProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateInscriptionRCS
        {
            get
            {
                return base.GetValue<DateTime?>(DateInscriptionRCSProperty);
            }
            set
            {
                base.SetValue<DateTime?>(DateInscriptionRCSProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LieuInscriptionRCS
        {
            get
            {
                return base.GetValue<string>(LieuInscriptionRCSProperty);
            }
            set
            {
                base.SetValue<string>(LieuInscriptionRCSProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrRM
        {
            get
            {
                return base.GetValue<string>(NrRMProperty);
            }
            set
            {
                base.SetValue<string>(NrRMProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateInscriptionRM
        {
            get
            {
                return base.GetValue<DateTime?>(DateInscriptionRMProperty);
            }
            set
            {
                base.SetValue<DateTime?>(DateInscriptionRMProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LieuInscriptionRM
        {
            get
            {
                return base.GetValue<string>(LieuInscriptionRMProperty);
            }
            set
            {
                base.SetValue<string>(LieuInscriptionRMProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Ics
        {
            get
            {
                return base.GetValue<string>(IcsProperty);
            }
            set
            {
                base.SetValue<string>(IcsProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? AssocieSignataireId
        {
            get
            {
                return base.GetValue<Guid?>(AssocieSignataireIdProperty);
            }
            set
            {
                base.SetValue<Guid?>(AssocieSignataireIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MotifCreation
        {
            get
            {
                return base.GetValue<string>(MotifCreationProperty);
            }
            set
            {
                base.SetValue<string>(MotifCreationProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateLiquidation
        {
            get
            {
                return base.GetValue<DateTime?>(DateLiquidationProperty);
            }
            set
            {
                base.SetValue<DateTime?>(DateLiquidationProperty, value);
            }
        }
    }
}
