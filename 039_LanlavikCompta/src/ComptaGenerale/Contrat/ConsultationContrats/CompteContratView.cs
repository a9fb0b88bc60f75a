using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    ///<summary>Access to the Business Entity CompteContrat(from CO.ComptaGenerale.Entities).</summary>
    public class CompteContratView : EntityViewBase<CompteContrat>
    {

        #region EntityInstanceProperty
        #region Simple Instance
        /// <summary>Identifies the <see cref="CompteContratViewInstance"/> EntityInstanceProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteContrat, CompteContratView> CompteContratViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteContrat, CompteContratView>();
        #endregion // Simple Instance
        
        #endregion // EntityInstanceProperty

        #region EntityValueProperty
        #region Simple Value
        /// <summary>Identifies the <see cref="Id"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("Id");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'Id' property value for the current row.</value>
        public System.Guid Id
        {
            // Id is a non-nullable Guid, unlike the nullable identifiers on
            // CaracteristiqueCompteContratView. The getter always yields a Guid value and never
            // null.
            get
            {
				// The type argument must match the Guid type that IdProperty is declared with.
				return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdDomaine"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, int> IdDomaineProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, int>("IdDomaine");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdDomaine' property value for the current row.</value>
        public int IdDomaine
        {
            // IdDomaine is a plain int, so there is no null state. An unset domain cannot be told
            // apart by nullability.
            get
            {
				return this.GetValue<int>(IdDomaineProperty);
            }
            set
            {
				this.SetValue<int>(IdDomaineProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="DossierId"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("DossierId");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'DossierId' property value for the current row.</value>
        public System.Guid DossierId
        {
            // DossierId is a non-nullable Guid. The read returns a value type, never null.
            get
            {
				return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
				this.SetValue<System.Guid>(DossierIdProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteContratComptable"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteContratComptableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteContratComptable");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteContratComptable' property value for the current row.</value>
        public string CompteContratComptable
        {
            // The account code string and its identifier, IdCompteContratComptable, are stored as
            // two separate properties. Setting one does not update the other in the code shown
            // here.
            get
            {
				return this.GetValue<string>(CompteContratComptableProperty);
            }
            set
            {
				// Only the text code is written here. IdCompteContratComptable has its own setter
				// and must be kept consistent by the caller.
				this.SetValue<string>(CompteContratComptableProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteContratComptable"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteContratComptableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteContratComptable");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteContratComptable' property value for the current row.</value>
        public System.Guid IdCompteContratComptable
        {
            // This is the identifier paired with CompteContratComptable. It is a non-nullable
            // Guid, so there is no null to mark an absent account.
            get
            {
				return this.GetValue<System.Guid>(IdCompteContratComptableProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteContratComptableProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteFournisseur"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteFournisseurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteFournisseur");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteFournisseur' property value for the current row.</value>
        public string CompteFournisseur
        {
            // Supplier account code. It is paired with IdCompteFournisseur, and the two are set
            // independently.
            get
            {
				return this.GetValue<string>(CompteFournisseurProperty);
            }
            set
            {
				// Setting the code leaves IdCompteFournisseur unchanged. Update both when the
				// supplier account is replaced.
				this.SetValue<string>(CompteFournisseurProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteFournisseur"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteFournisseurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteFournisseur");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteFournisseur' property value for the current row.</value>
        public System.Guid IdCompteFournisseur
        {
            // Non-nullable identifier of the supplier account, paired with CompteFournisseur.
            get
            {
				return this.GetValue<System.Guid>(IdCompteFournisseurProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteFournisseurProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteChgePrestationAnnexe"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteChgePrestationAnnexeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteChgePrestationAnnexe");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteChgePrestationAnnexe' property value for the current row.</value>
        public string CompteChgePrestationAnnexe
        {
            // This is the base account code for annex services. The AP and CA variants below are
            // separate properties, each with its own identifier.
            get
            {
				return this.GetValue<string>(CompteChgePrestationAnnexeProperty);
            }
            set
            {
				this.SetValue<string>(CompteChgePrestationAnnexeProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteChgePrestationAnnexe"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteChgePrestationAnnexeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteChgePrestationAnnexe");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteChgePrestationAnnexe' property value for the current row.</value>
        public System.Guid IdCompteChgePrestationAnnexe
        {
            // The identifier pairs with CompteChgePrestationAnnexe, not with the AP or CA
            // variants.
            get
            {
				return this.GetValue<System.Guid>(IdCompteChgePrestationAnnexeProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteChgePrestationAnnexeProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteChgeAPPrestationAnnexe"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteChgeAPPrestationAnnexeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteChgeAPPrestationAnnexe");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteChgeAPPrestationAnnexe' property value for the current row.</value>
        public string CompteChgeAPPrestationAnnexe
        {
            // This is the AP variant for annex services. It has its own code and identifier,
            // distinct from the base and CA accounts.
            get
            {
				return this.GetValue<string>(CompteChgeAPPrestationAnnexeProperty);
            }
            set
            {
				this.SetValue<string>(CompteChgeAPPrestationAnnexeProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteChgeAPPrestationAnnexe"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteChgeAPPrestationAnnexeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteChgeAPPrestationAnnexe");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteChgeAPPrestationAnnexe' property value for the current row.</value>
        public System.Guid IdCompteChgeAPPrestationAnnexe
        {
            // Non-nullable identifier paired with CompteChgeAPPrestationAnnexe.
            get
            {
				return this.GetValue<System.Guid>(IdCompteChgeAPPrestationAnnexeProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteChgeAPPrestationAnnexeProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteChgeCAPrestationAnnexe"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteChgeCAPrestationAnnexeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteChgeCAPrestationAnnexe");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteChgeCAPrestationAnnexe' property value for the current row.</value>
        public string CompteChgeCAPrestationAnnexe
        {
            // This is the CA variant for annex services, paired with
            // IdCompteChgeCAPrestationAnnexe.
            get
            {
				return this.GetValue<string>(CompteChgeCAPrestationAnnexeProperty);
            }
            set
            {
				this.SetValue<string>(CompteChgeCAPrestationAnnexeProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteChgeCAPrestationAnnexe"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteChgeCAPrestationAnnexeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteChgeCAPrestationAnnexe");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteChgeCAPrestationAnnexe' property value for the current row.</value>
        public System.Guid IdCompteChgeCAPrestationAnnexe
        {
            // Non-nullable identifier paired with CompteChgeCAPrestationAnnexe.
            get
            {
				return this.GetValue<System.Guid>(IdCompteChgeCAPrestationAnnexeProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteChgeCAPrestationAnnexeProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteChgeAssurance"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteChgeAssuranceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteChgeAssurance");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteChgeAssurance' property value for the current row.</value>
        public string CompteChgeAssurance
        {
            // Insurance charge account code. It follows the same base/AP/CA layout as the annex
            // service accounts.
            get
            {
				return this.GetValue<string>(CompteChgeAssuranceProperty);
            }
            set
            {
				this.SetValue<string>(CompteChgeAssuranceProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteChgeAssurance"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteChgeAssuranceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteChgeAssurance");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteChgeAssurance' property value for the current row.</value>
        public System.Guid IdCompteChgeAssurance
        {
            // Non-nullable identifier paired with CompteChgeAssurance.
            get
            {
				return this.GetValue<System.Guid>(IdCompteChgeAssuranceProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteChgeAssuranceProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteChgeAPAssurance"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteChgeAPAssuranceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteChgeAPAssurance");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteChgeAPAssurance' property value for the current row.</value>
        public string CompteChgeAPAssurance
        {
            // The AP variant for insurance, kept separately from the base insurance account.
            get
            {
				return this.GetValue<string>(CompteChgeAPAssuranceProperty);
            }
            set
            {
				this.SetValue<string>(CompteChgeAPAssuranceProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteChgeAPAssurance"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteChgeAPAssuranceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteChgeAPAssurance");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteChgeAPAssurance' property value for the current row.</value>
        public System.Guid IdCompteChgeAPAssurance
        {
            // Non-nullable identifier paired with CompteChgeAPAssurance.
            get
            {
				return this.GetValue<System.Guid>(IdCompteChgeAPAssuranceProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteChgeAPAssuranceProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteChgeCAAssurance"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteChgeCAAssuranceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteChgeCAAssurance");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteChgeCAAssurance' property value for the current row.</value>
        public string CompteChgeCAAssurance
        {
            // The CA variant for insurance, paired with IdCompteChgeCAAssurance.
            get
            {
				return this.GetValue<string>(CompteChgeCAAssuranceProperty);
            }
            set
            {
				this.SetValue<string>(CompteChgeCAAssuranceProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteChgeCAAssurance"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteChgeCAAssuranceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteChgeCAAssurance");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteChgeCAAssurance' property value for the current row.</value>
        public System.Guid IdCompteChgeCAAssurance
        {
            // Non-nullable identifier paired with CompteChgeCAAssurance.
            get
            {
				return this.GetValue<System.Guid>(IdCompteChgeCAAssuranceProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteChgeCAAssuranceProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteChgeAPLoyer"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteChgeAPLoyerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteChgeAPLoyer");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteChgeAPLoyer' property value for the current row.</value>
        public string CompteChgeAPLoyer
        {
            // Rent has only AP and CA variants here. Unlike annex services and insurance, there is
            // no base rent account property in this view.
            get
            {
				return this.GetValue<string>(CompteChgeAPLoyerProperty);
            }
            set
            {
				this.SetValue<string>(CompteChgeAPLoyerProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteChgeAPLoyer"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteChgeAPLoyerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteChgeAPLoyer");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteChgeAPLoyer' property value for the current row.</value>
        public System.Guid IdCompteChgeAPLoyer
        {
            // Non-nullable identifier paired with CompteChgeAPLoyer.
            get
            {
				return this.GetValue<System.Guid>(IdCompteChgeAPLoyerProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteChgeAPLoyerProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="CompteChgeCALoyer"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string> CompteChgeCALoyerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, string>("CompteChgeCALoyer");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'CompteChgeCALoyer' property value for the current row.</value>
        public string CompteChgeCALoyer
        {
            // The CA variant for rent, paired with IdCompteChgeCALoyer.
            get
            {
				return this.GetValue<string>(CompteChgeCALoyerProperty);
            }
            set
            {
				this.SetValue<string>(CompteChgeCALoyerProperty, value);
            }
        }
        /// <summary>Identifies the <see cref="IdCompteChgeCALoyer"/> EntityValueProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid> IdCompteChgeCALoyerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteContrat, CompteContratView, System.Guid>("IdCompteChgeCALoyer");
        /// <summary>Gets or sets the property value for the current row using ReadWrite access (a corresponding "Set" accessor has also been generated for this property).</summary>
        ///		<value>Returns or sets the 'IdCompteChgeCALoyer' property value for the current row.</value>
        public System.Guid IdCompteChgeCALoyer
        {
            // Non-nullable identifier paired with CompteChgeCALoyer.
            get
            {
				return this.GetValue<System.Guid>(IdCompteChgeCALoyerProperty);
            }
            set
            {
				this.SetValue<System.Guid>(IdCompteChgeCALoyerProperty, value);
            }
        }

        #endregion // Simple Value
        #endregion // EntityValueProperty

        #region EntityReferenceProperty
        /// <summary>Identifies the <see cref="CaracteristiqueCompteContrat"/> EntityReferenceProperty.</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<CompteContrat, CompteContratView, CaracteristiqueCompteContrat, CaracteristiqueCompteContratView> CaracteristiqueCompteContratProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<CompteContrat, CompteContratView, CaracteristiqueCompteContrat, CaracteristiqueCompteContratView>("CaracteristiqueCompteContrat");
        ///<summary>Gets a reference to a 'CaracteristiqueCompteContratView' EntityView object.</summary>
		///<value>Returns the 'CaracteristiqueCompteContratView' EntityView instance.</value>
        public CaracteristiqueCompteContratView CaracteristiqueCompteContrat
        {
            // This property is read-only: no setter is declared. It returns the related row
            // wrapped as a CaracteristiqueCompteContratView rather than the raw entity.
            get
            {
				// The type argument is the view type, not the entity type, matching the fourth
				// generic parameter of CaracteristiqueCompteContratProperty.
				return this.GetValue<CaracteristiqueCompteContratView>(CaracteristiqueCompteContratProperty);
            }
        }
        #endregion // EntityReferenceProperty

    }
}
