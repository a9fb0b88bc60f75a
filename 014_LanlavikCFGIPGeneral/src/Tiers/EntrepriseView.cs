using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Text;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class EntrepriseView : TiersView<Entreprise>
    {


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Entreprise, EntrepriseView> EntrepriseViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> SirenProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?> CreationDateProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?> CessationDateProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Entreprise, EntrepriseView, EntrepriseDescription, EntrepriseDescriptionView> DescriptionProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> NrTvaIntracommunautaireProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> NrFiscalProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> NrNationalEmetteurProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> NrRCSProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?> DateInscriptionRCSProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> LieuInscriptionRCSProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> NrRMProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?> DateInscriptionRMProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> LieuInscriptionRMProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> IcsProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, Guid?> AssocieSignataireIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string> MotifCreationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?> DateLiquidationProperty;
        
        static EntrepriseView()
        {
            EntrepriseViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Entreprise, EntrepriseView>();
            SirenProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("Siren");
            CreationDateProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("CreationDate");
            CessationDateProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("CessationDate");
            DescriptionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Entreprise, EntrepriseView, EntrepriseDescription, EntrepriseDescriptionView>("Description");
            NrTvaIntracommunautaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("NrTvaIntracommunautaire");
            NrFiscalProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("NrFiscal");
            NrNationalEmetteurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("NrNationalEmetteur");
            NrRCSProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("NrRCS");
            DateInscriptionRCSProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("DateInscriptionRCS");
            LieuInscriptionRCSProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("LieuInscriptionRCS");
            NrRMProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("NrRM");
            DateInscriptionRMProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("DateInscriptionRM");
            LieuInscriptionRMProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("LieuInscriptionRM");
            IcsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("Ics");
            AssocieSignataireIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, Guid?>("AssocieSignataireId");
            MotifCreationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, string>("MotifCreation");
            DateLiquidationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Entreprise, EntrepriseView, DateTime?>("DateLiquidation");
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Entreprise, EntrepriseView, string>)(NrTvaIntracommunautaireProperty)).MaxLength = 20;
        }

        /// <summary>
        /// Vérifier que le numero de TVA est valide.
        /// </summary>
        public void VerifierNumeroTva()
        {
            Wait.EnableWaitStatus();
            var result = Lanlavik.CFGIP.General.Rules.Tiers.EntrepriseRules.VerifierNumeroTVA(this.NrTvaIntracommunautaire, null);
            Wait.DisableWaitStatus();
            if (this.CheckBusinessResult(result))
            {
                if (result.Value)
                {
                    Lanlavik.Windows.DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.NumeroDeTvaValide"), System.Windows.MessageBoxButton.OK);
                }
                else
                {
                    Lanlavik.Windows.DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.NumeroDeTvaNonValide"), System.Windows.MessageBoxButton.OK);
                }
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Siren
        {
            get
            {
                return this.GetValue(SirenProperty);
            }
            set
            {
                this.SetValue(SirenProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public DateTime? CreationDate
        {
            get
            {
                return this.GetValue(CreationDateProperty);
            }
            set
            {
                this.SetValue(CreationDateProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public DateTime? CessationDate
        {
            get
            {
                return this.GetValue(CessationDateProperty);
            }
            set
            {
                this.SetValue(CessationDateProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public EntrepriseDescriptionView Description
        {
            get
            {
                return this.GetValue(DescriptionProperty);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NrTvaIntracommunautaire
        {
            get
            {
                return this.GetValue(NrTvaIntracommunautaireProperty);
            }
            set
            {
                this.SetValue(NrTvaIntracommunautaireProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NrFiscal
        {
            get
            {
                return this.GetValue(NrFiscalProperty);
            }
            set
            {
                this.SetValue(NrFiscalProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NrNationalEmetteur
        {
            get
            {
                return this.GetValue(NrNationalEmetteurProperty);
            }
            set
            {
                this.SetValue(NrNationalEmetteurProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NrRCS
        {
            get
            {
                return this.GetValue(NrRCSProperty);
            }
            set
            {
                this.SetValue(NrRCSProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public DateTime? DateInscriptionRCS
        {
            get
            {
                return this.GetValue(DateInscriptionRCSProperty);
            }
            set
            {
                this.SetValue(DateInscriptionRCSProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string LieuInscriptionRCS
        {
            get
            {
                return this.GetValue(LieuInscriptionRCSProperty);
            }
            set
            {
                this.SetValue(LieuInscriptionRCSProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NrRM
        {
            get
            {
                return this.GetValue(NrRMProperty);
            }
            set
            {
                this.SetValue(NrRMProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public DateTime? DateInscriptionRM
        {
            get
            {
                return this.GetValue(DateInscriptionRMProperty);
            }
            set
            {
                this.SetValue(DateInscriptionRMProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string LieuInscriptionRM
        {
            get
            {
                return this.GetValue(LieuInscriptionRMProperty);
            }
            set
            {
                this.SetValue(LieuInscriptionRMProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Ics
        {
            get
            {
                return this.GetValue(IcsProperty);
            }
            set
            {
                this.SetValue(IcsProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid? AssocieSignataireId
        {
            get
            {
                return this.GetValue(AssocieSignataireIdProperty);
            }
            set
            {
                this.SetValue(AssocieSignataireIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string MotifCreation
        {
            get
            {
                return this.GetValue(MotifCreationProperty);
            }
            set
            {
                this.SetValue(MotifCreationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public DateTime? DateLiquidation
        {
            get
            {
                return this.GetValue(DateLiquidationProperty);
            }
            set
            {
                this.SetValue(DateLiquidationProperty, value);
            }
        }
    }
}
