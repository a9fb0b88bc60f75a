using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
    /// <summary>
    ///     Class representing a view on {@see Entreprise }.
    /// </summary>
    public class EntrepriseView : TiersView<Entreprise>
    {

        #region Static Instance

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable SA1311 // Le champ statique doit commencer par une majuscule
        public static readonly EntityInstanceProperty<Entreprise, EntrepriseView> EntrepriseViewInstance = new EntityInstanceProperty<Entreprise, EntrepriseView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> SirenProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("Siren");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> CreationDateProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("CreationDate");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> CessationDateProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("CessationDate");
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
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> DateInscriptionRCSProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("DateInscriptionRCS");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> LieuInscriptionRCSProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("LieuInscriptionRCS");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> NrRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("NrRM");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> DateInscriptionRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("DateInscriptionRM");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> LieuInscriptionRMProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("LieuInscriptionRM");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> IcsProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("Ics");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.Guid>> AssocieSignataireIdProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.Guid>>("AssocieSignataireId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, string> MotifCreationProperty = new EntityValueProperty<Entreprise, EntrepriseView, string>("MotifCreation");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>> DateLiquidationProperty = new EntityValueProperty<Entreprise, EntrepriseView, System.Nullable<System.DateTime>>("DateLiquidation");
    #pragma warning restore SA1311 // Le champ statique doit commencer par une majuscule

        #endregion

        #region Constructor
        #endregion

        #region InputProperty

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Siren
        {
            get
            {
                return this.GetValue(EntrepriseView.SirenProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.SirenProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> CreationDate
        {
            get
            {
                return this.GetValue(EntrepriseView.CreationDateProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.CreationDateProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> CessationDate
        {
            get
            {
                return this.GetValue(EntrepriseView.CessationDateProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.CessationDateProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseDescriptionView Description
        {
            get
            {
                return this.GetValue(EntrepriseView.DescriptionProperty);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrTvaIntracommunautaire
        {
            get
            {
                return this.GetValue(EntrepriseView.NrTvaIntracommunautaireProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.NrTvaIntracommunautaireProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrFiscal
        {
            get
            {
                return this.GetValue(EntrepriseView.NrFiscalProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.NrFiscalProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrNationalEmetteur
        {
            get
            {
                return this.GetValue(EntrepriseView.NrNationalEmetteurProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.NrNationalEmetteurProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrRCS
        {
            get
            {
                return this.GetValue(EntrepriseView.NrRCSProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.NrRCSProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateInscriptionRCS
        {
            get
            {
                return this.GetValue(EntrepriseView.DateInscriptionRCSProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.DateInscriptionRCSProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LieuInscriptionRCS
        {
            get
            {
                return this.GetValue(EntrepriseView.LieuInscriptionRCSProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.LieuInscriptionRCSProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrRM
        {
            get
            {
                return this.GetValue(EntrepriseView.NrRMProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.NrRMProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateInscriptionRM
        {
            get
            {
                return this.GetValue(EntrepriseView.DateInscriptionRMProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.DateInscriptionRMProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LieuInscriptionRM
        {
            get
            {
                return this.GetValue(EntrepriseView.LieuInscriptionRMProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.LieuInscriptionRMProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Ics
        {
            get
            {
                return this.GetValue(EntrepriseView.IcsProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.IcsProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> AssocieSignataireId
        {
            get
            {
                return this.GetValue(EntrepriseView.AssocieSignataireIdProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.AssocieSignataireIdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MotifCreation
        {
            get
            {
                return this.GetValue(EntrepriseView.MotifCreationProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.MotifCreationProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateLiquidation
        {
            get
            {
                return this.GetValue(EntrepriseView.DateLiquidationProperty);
            }
            set
            {
                this.SetValue(EntrepriseView.DateLiquidationProperty, value);
            }
        }

        #endregion
    }
}
