namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    using System.CodeDom.Compiler;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>UI container view Entity for the following entity UI class <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI"/> </summary>
    public  class ReferencesBancairesEntrepriseUIView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI>
    {

        public ReferencesBancairesEntrepriseUIView() {
            (IcsProperty as ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, string>).MaxLength = 13;
            (NrNationalEmetteurProperty as ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, string>).MaxLength = 6;
        }


        /// <summary> Declaration of the Property  </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView> ReferencesBancairesEntrepriseUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView>();

        /// <summary>
        /// Gets the <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.CoordonneeBancaire"/> list from current instance
        /// </summary>
        [GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        public Lanlavik.Windows.Data.ListView<CoordonneeBancaireView> ListeCoordonneeBancaire {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<CoordonneeBancaireView>>(ListeCoordonneeBancaireProperty);
            }
        }


        /// <summary> Declaration of the Property  </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.CoordonneeBancaire, CoordonneeBancaireView> ListeCoordonneeBancaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.CoordonneeBancaire, CoordonneeBancaireView>("ListeCoordonneeBancaire");

        /// <summary> Declaration of the Property  </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, string> IcsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, string>("Ics");

        /// <summary> Gets/Sets the <see cref="string"/> value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Ics {
            get {
               return base.GetValue<string>(IcsProperty);
            }
            set {
               base.SetValue(IcsProperty, value);
            }
        }
       /// <summary> Declaration of the Property  </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, string> NrNationalEmetteurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, string>("NrNationalEmetteur");

        /// <summary> Gets/Sets the <see cref="string"/> value of the property from its owner instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrNationalEmetteur {
            get {
               return base.GetValue<string>(NrNationalEmetteurProperty);
            }
            set {
               base.SetValue(NrNationalEmetteurProperty, value);
            }
        }
    }
}
