/*
 * Exposes a CompteEmprunt entity to the UI and data-binding layer through a view derived from
 * EntityViewBase<CompteEmprunt>. Each field has a static descriptor built with the field's name,
 * and an instance property that reads or writes through the inherited GetValue/SetValue by passing
 * that descriptor. The class declares no instance fields, so values live wherever the base class
 * keeps them. Identity values (Id, IdDomaine, DossierId) come first, then string account codes for
 * capital, interest, insurance, fees, waiting and bank, each paired with a Guid identifier. A
 * read-only reference to CaracteristiqueCompteEmpruntView and a read-only list of
 * ParamSaisieAffectationView close the class, and the attributes supply localization keys and
 * binding names.
 */
using Lanlavik.Windows.Data;
using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Classe  CompteEmpruntView
    /// </summary>
    public class CompteEmpruntView
        : EntityViewBase<CompteEmprunt>
    {
		#region Static properties

        /// <summary>Instance property. Designes the main view instance</summary>
        public static readonly EntityInstanceProperty<CompteEmprunt, CompteEmpruntView> CompteEmpruntViewInstance
            = new EntityInstanceProperty<CompteEmprunt, CompteEmpruntView>();

        /// <summary>property IdProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("Id");
        /// <summary>
        /// Identifiant
        /// </summary>
        [LocalizedDescription("ID_IDPROPERTY")]
        [LocalizedDisplayName("ID_IDPROPERTY")]
        [EntityPropertyBinding("Id")]
        public Guid Id
        {
            // Reads the Guid stored under IdProperty from the inherited store. The type argument
            // here must match the Guid declared on IdProperty, so a change to one needs the same
            // change to the other.
            get { return GetValue<System.Guid>(IdProperty); }
            // Writes through SetValue with the same descriptor the getter uses. The value is kept
            // by the base class, not in a field of this view.
            set { SetValue<System.Guid>(IdProperty, value); }
        }

        /// <summary>property IdDomaineProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, int> IdDomaineProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, int>("IdDomaine");
        /// <summary>
        /// Domaine
        /// </summary>
        [LocalizedDescription("ID_IDDOMAINEPROPERTY")]
        [LocalizedDisplayName("ID_IDDOMAINEPROPERTY")]
        [EntityPropertyBinding("IdDomaine")]
        public int IdDomaine
        {
            // The Int32 type argument mirrors the int value type declared on IdDomaineProperty.
            // Keep the two aligned if the domain type ever changes.
            get { return GetValue<System.Int32>(IdDomaineProperty); }
            // Stores the domain number by descriptor. Like every setter here, it adds no range or
            // sign check of its own, so zero or negative values reach the base class unchanged.
            set { SetValue<System.Int32>(IdDomaineProperty, value); }
        }

        /// <summary>property DossierIdProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> DossierIdProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("DossierId");
        /// <summary>
        /// Dossier
        /// </summary>
        [LocalizedDescription("ID_DOSSIERIDPROPERTY")]
        [LocalizedDisplayName("ID_DOSSIERIDPROPERTY")]
        [EntityPropertyBinding("DossierId")]
        public Guid DossierId
        {
            // Returns the folder identifier by descriptor. It is a Guid like Id, but it is a
            // separate entry, so the two never share a value through this class.
            get { return GetValue<System.Guid>(DossierIdProperty); }
            // Passes the folder Guid straight to SetValue. Nothing here links it to Id or to any
            // of the account identifiers.
            set { SetValue<System.Guid>(DossierIdProperty, value); }
        }

        /// <summary>property CompteCapitalProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteCapitalProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteCapital");
        /// <summary>
        /// Compte capital
        /// </summary>
        [LocalizedDescription("ID_COMPTECAPITALPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECAPITALPROPERTY")]
        [EntityPropertyBinding("CompteCapital")]
        public string CompteCapital
        {
            // Account codes are handled as plain strings in this view. Nothing here checks their
            // format, length or emptiness before returning them.
            get { return GetValue<System.String>(CompteCapitalProperty); }
            // Any string, including null or empty, goes straight to SetValue. The paired
            // IdCompteCapital is not touched, so callers must set both if they need them to agree.
            set { SetValue<System.String>(CompteCapitalProperty, value); }
        }

        /// <summary>property CompteChgeAPInteretProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeAPInteretProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeAPInteret");
        /// <summary>
        /// Compte charge à payer des Intérêts
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGEAPINTERETPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGEAPINTERETPROPERTY")]
        [EntityPropertyBinding("CompteChgeAPInteret")]
        public string CompteChgeAPInteret
        {
            // Reads the accrued-interest account code. The descriptor name "CompteChgeAPInteret"
            // matches both the property name and the binding attribute.
            get { return GetValue<System.String>(CompteChgeAPInteretProperty); }
            // Sets only the string code. IdCompteChgeAPInteret keeps its previous Guid unless it
            // is written separately.
            set { SetValue<System.String>(CompteChgeAPInteretProperty, value); }
        }

        /// <summary>property CompteChgeInteretProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeInteretProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeInteret");
        /// <summary>
        /// Compte charge intérêts
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGEINTERETPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGEINTERETPROPERTY")]
        [EntityPropertyBinding("CompteChgeInteret")]
        public string CompteChgeInteret
        {
            // Reads the interest charge account code from the base-class store by its descriptor.
            get { return GetValue<System.String>(CompteChgeInteretProperty); }
            // Writes the interest charge code with no validation in this class. The matching
            // IdCompteChgeInteret is independent.
            set { SetValue<System.String>(CompteChgeInteretProperty, value); }
        }

        /// <summary>property CompteChgeCAInteretProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeCAInteretProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeCAInteret");
        /// <summary>
        /// This property is paired with IdCompteChgeCAInteret further down. It binds by the name
        /// "CompteChgeCAInteret", which appears identically in the descriptor, the binding
        /// attribute and the property name, so a rename has to change all three together to keep
        /// them matching.
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGECAINTERETPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGECAINTERETPROPERTY")]
        [EntityPropertyBinding("CompteChgeCAInteret")]
        public string CompteChgeCAInteret
        {
            // Same read pattern as the other string accounts: the String type argument matches the
            // string value type of CompteChgeCAInteretProperty.
            get { return GetValue<System.String>(CompteChgeCAInteretProperty); }
            // Stores the code without touching IdCompteChgeCAInteret.
            set { SetValue<System.String>(CompteChgeCAInteretProperty, value); }
        }

        /// <summary>property CompteChgeAPAssuranceProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeAPAssuranceProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeAPAssurance");
        /// <summary>
        /// Compte charge à payer assurance
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGEAPASSURANCEPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGEAPASSURANCEPROPERTY")]
        [EntityPropertyBinding("CompteChgeAPAssurance")]
        public string CompteChgeAPAssurance
        {
            // Reads the accrued-insurance account code through its descriptor.
            get { return GetValue<System.String>(CompteChgeAPAssuranceProperty); }
            // Writes only the string code. The Guid counterpart IdCompteChgeAPAssurance is set
            // through its own property.
            set { SetValue<System.String>(CompteChgeAPAssuranceProperty, value); }
        }

        /// <summary>property CompteChgeAssuranceProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeAssuranceProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeAssurance");
        /// <summary>
        /// Compte charge assurance
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGEASSURANCEPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGEASSURANCEPROPERTY")]
        [EntityPropertyBinding("CompteChgeAssurance")]
        public string CompteChgeAssurance
        {
            // Reads the insurance charge account code. Like the other strings, it may come back
            // null if nothing was stored, depending on the base class.
            get { return GetValue<System.String>(CompteChgeAssuranceProperty); }
            // Passes the value straight through. There is no check that it differs from the
            // accrued-insurance code.
            set { SetValue<System.String>(CompteChgeAssuranceProperty, value); }
        }

        /// <summary>property CompteChgeFraisProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeFraisProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeFrais");
        /// <summary>
        /// Compte charge frais
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGEFRAISPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGEFRAISPROPERTY")]
        [EntityPropertyBinding("CompteChgeFrais")]
        public string CompteChgeFrais
        {
            // Reads the fees charge account code by descriptor.
            get { return GetValue<System.String>(CompteChgeFraisProperty); }
            // Writes the fees charge code. IdCompteChgeFrais stays unchanged unless it is assigned
            // too.
            set { SetValue<System.String>(CompteChgeFraisProperty, value); }
        }

        /// <summary>property CompteChgeCAAssuranceProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeCAAssuranceProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeCAAssurance");
        /// <summary>
        /// Insurance counterpart of CompteChgeCAInteret, paired with IdCompteChgeCAAssurance. Its
        /// descriptor name, binding attribute and property name are the same string.
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGECAASSURANCEPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGECAASSURANCEPROPERTY")]
        [EntityPropertyBinding("CompteChgeCAAssurance")]
        public string CompteChgeCAAssurance
        {
            // Reads the code stored under CompteChgeCAAssuranceProperty.
            get { return GetValue<System.String>(CompteChgeCAAssuranceProperty); }
            // Stores the code only. No Guid is derived from it here.
            set { SetValue<System.String>(CompteChgeCAAssuranceProperty, value); }
        }

        /// <summary>property CompteChgeCAFraisProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeCAFraisProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeCAFrais");
        /// <summary>
        /// Fees counterpart of the two "CA" properties above, paired with IdCompteChgeCAFrais. It
        /// binds under the name "CompteChgeCAFrais".
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGECAFRAISPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGECAFRAISPROPERTY")]
        [EntityPropertyBinding("CompteChgeCAFrais")]
        public string CompteChgeCAFrais
        {
            // Reads the code stored under CompteChgeCAFraisProperty.
            get { return GetValue<System.String>(CompteChgeCAFraisProperty); }
            // Writes the code without validation or any link to the Guid identifier.
            set { SetValue<System.String>(CompteChgeCAFraisProperty, value); }
        }

        /// <summary>property CompteChgeAPFraisProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteChgeAPFraisProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteChgeAPFrais");
        /// <summary>
        /// Compte charge à payer des Frais
        /// </summary>
        [LocalizedDescription("ID_COMPTECHGEAPFRAISPROPERTY")]
        [LocalizedDisplayName("ID_COMPTECHGEAPFRAISPROPERTY")]
        [EntityPropertyBinding("CompteChgeAPFrais")]
        public string CompteChgeAPFrais
        {
            // Reads the accrued-fees account code, the third of the AP variants after interest and
            // insurance.
            get { return GetValue<System.String>(CompteChgeAPFraisProperty); }
            // Sets only the string. IdCompteChgeAPFrais is written separately.
            set { SetValue<System.String>(CompteChgeAPFraisProperty, value); }
        }

        /// <summary>property CompteAttenteProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteAttenteProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteAttente");
        /// <summary>
        /// Compte attente
        /// </summary>
        [LocalizedDescription("ID_COMPTEATTENTEPROPERTY")]
        [LocalizedDisplayName("ID_COMPTEATTENTEPROPERTY")]
        [EntityPropertyBinding("CompteAttente")]
        public string CompteAttente
        {
            // Reads the waiting account code through its descriptor.
            get { return GetValue<System.String>(CompteAttenteProperty); }
            // Writes the waiting account code. Empty or null values are accepted as they are.
            set { SetValue<System.String>(CompteAttenteProperty, value); }
        }

        /// <summary>property CompteBanqueProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, string> CompteBanqueProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, string>("CompteBanque");
        /// <summary>
        /// Compte Banque
        /// </summary>
        [LocalizedDescription("ID_COMPTEBANQUEPROPERTY")]
        [LocalizedDisplayName("ID_COMPTEBANQUEPROPERTY")]
        [EntityPropertyBinding("CompteBanque")]
        public string CompteBanque
        {
            // Reads the bank account code. It is paired with IdCompteBanque, but nothing in this
            // class keeps the two consistent.
            get { return GetValue<System.String>(CompteBanqueProperty); }
            // Stores the bank account code by descriptor.
            set { SetValue<System.String>(CompteBanqueProperty, value); }
        }

        /// <summary>property IdCompteCapitalProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteCapitalProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteCapital");
        /// <summary>
        /// Identifiant du compte capital
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECAPITALPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECAPITALPROPERTY")]
        [EntityPropertyBinding("IdCompteCapital")]
        public Guid IdCompteCapital
        {
            // Each string account above has a Guid counterpart whose name adds "Id" in front, for
            // example CompteCapital and IdCompteCapital. This getter reads the capital one.
            get { return GetValue<System.Guid>(IdCompteCapitalProperty); }
            // Writing the Guid does not update CompteCapital, because the two setters are
            // independent in this class.
            set { SetValue<System.Guid>(IdCompteCapitalProperty, value); }
        }

        /// <summary>property IdCompteChgeAPInteretProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeAPInteretProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeAPInteret");
        /// <summary>
        /// Identifiant du compte charge à payer des Intérêts
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGEAPINTERETPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGEAPINTERETPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeAPInteret")]
        public Guid IdCompteChgeAPInteret
        {
            // Reads the Guid for the accrued-interest account.
            get { return GetValue<System.Guid>(IdCompteChgeAPInteretProperty); }
            // Stores the Guid only. The string CompteChgeAPInteret is left as it was.
            set { SetValue<System.Guid>(IdCompteChgeAPInteretProperty, value); }
        }

        /// <summary>property IdCompteChgeInteretProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeInteretProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeInteret");
        /// <summary>
        /// Identifiant du compte charge intérêts
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGEINTERETPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGEINTERETPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeInteret")]
        public Guid IdCompteChgeInteret
        {
            // Reads the Guid for the interest charge account.
            get { return GetValue<System.Guid>(IdCompteChgeInteretProperty); }
            // Independent of CompteChgeInteret: setting one never changes the other here.
            set { SetValue<System.Guid>(IdCompteChgeInteretProperty, value); }
        }

        /// <summary>property IdCompteChgeCAInteretProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeCAInteretProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeCAInteret");
        /// <summary>
        /// Guid counterpart of CompteChgeCAInteret. The descriptor name, binding attribute and
        /// property name all read "IdCompteChgeCAInteret".
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGECAINTERETPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGECAINTERETPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeCAInteret")]
        public Guid IdCompteChgeCAInteret
        {
            // Reads the Guid stored under IdCompteChgeCAInteretProperty.
            get { return GetValue<System.Guid>(IdCompteChgeCAInteretProperty); }
            // Stores the Guid without touching the string code.
            set { SetValue<System.Guid>(IdCompteChgeCAInteretProperty, value); }
        }

        /// <summary>property IdCompteChgeAPAssuranceProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeAPAssuranceProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeAPAssurance");
        /// <summary>
        /// Identifiant du compte charge à payer assurance
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGEAPASSURANCEPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGEAPASSURANCEPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeAPAssurance")]
        public Guid IdCompteChgeAPAssurance
        {
            // Reads the Guid for the accrued-insurance account.
            get { return GetValue<System.Guid>(IdCompteChgeAPAssuranceProperty); }
            // Writes only the Guid value.
            set { SetValue<System.Guid>(IdCompteChgeAPAssuranceProperty, value); }
        }

        /// <summary>property IdCompteChgeAssuranceProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeAssuranceProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeAssurance");
        /// <summary>
        /// Identifiant du compte charge assurance
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGEASSURANCEPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGEASSURANCEPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeAssurance")]
        public Guid IdCompteChgeAssurance
        {
            // Reads the Guid for the insurance charge account.
            get { return GetValue<System.Guid>(IdCompteChgeAssuranceProperty); }
            // Stores the Guid. CompteChgeAssurance is not updated.
            set { SetValue<System.Guid>(IdCompteChgeAssuranceProperty, value); }
        }

        /// <summary>property IdCompteChgeFraisProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeFraisProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeFrais");
        /// <summary>
        /// Identifiant du compte charge frais
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGEFRAISPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGEFRAISPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeFrais")]
        public Guid IdCompteChgeFrais
        {
            // Reads the Guid for the fees charge account.
            get { return GetValue<System.Guid>(IdCompteChgeFraisProperty); }
            // Writes the Guid independently of CompteChgeFrais.
            set { SetValue<System.Guid>(IdCompteChgeFraisProperty, value); }
        }

        /// <summary>property IdCompteChgeCAAssuranceProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeCAAssuranceProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeCAAssurance");
        /// <summary>
        /// Guid counterpart of CompteChgeCAAssurance. It binds by the name
        /// "IdCompteChgeCAAssurance".
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGECAASSURANCEPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGECAASSURANCEPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeCAAssurance")]
        public Guid IdCompteChgeCAAssurance
        {
            // Reads the Guid stored under IdCompteChgeCAAssuranceProperty.
            get { return GetValue<System.Guid>(IdCompteChgeCAAssuranceProperty); }
            // Writes the Guid only.
            set { SetValue<System.Guid>(IdCompteChgeCAAssuranceProperty, value); }
        }

        /// <summary>property IdCompteChgeCAFraisProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeCAFraisProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeCAFrais");
        /// <summary>
        /// Guid counterpart of CompteChgeCAFrais. Its descriptor, binding attribute and property
        /// name share the name "IdCompteChgeCAFrais".
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGECAFRAISPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGECAFRAISPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeCAFrais")]
        public Guid IdCompteChgeCAFrais
        {
            // Reads the Guid stored under IdCompteChgeCAFraisProperty.
            get { return GetValue<System.Guid>(IdCompteChgeCAFraisProperty); }
            // Writes the Guid only.
            set { SetValue<System.Guid>(IdCompteChgeCAFraisProperty, value); }
        }

        /// <summary>property IdCompteChgeAPFraisProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteChgeAPFraisProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteChgeAPFrais");
        /// <summary>
        /// Identifiant du compte charge à payer des Frais
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTECHGEAPFRAISPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTECHGEAPFRAISPROPERTY")]
        [EntityPropertyBinding("IdCompteChgeAPFrais")]
        public Guid IdCompteChgeAPFrais
        {
            // Reads the Guid for the accrued-fees account.
            get { return GetValue<System.Guid>(IdCompteChgeAPFraisProperty); }
            // Stores the Guid without changing CompteChgeAPFrais.
            set { SetValue<System.Guid>(IdCompteChgeAPFraisProperty, value); }
        }

        /// <summary>property IdCompteAttenteProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteAttenteProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteAttente");
        /// <summary>
        /// Identifiant du compte attente
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTEATTENTEPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTEATTENTEPROPERTY")]
        [EntityPropertyBinding("IdCompteAttente")]
        public Guid IdCompteAttente
        {
            // Reads the Guid for the waiting account.
            get { return GetValue<System.Guid>(IdCompteAttenteProperty); }
            // Writes the waiting-account Guid independently of CompteAttente.
            set { SetValue<System.Guid>(IdCompteAttenteProperty, value); }
        }

        /// <summary>property IdCompteBanqueProperty</summary>
        public static readonly EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid> IdCompteBanqueProperty =
            new EntityValueProperty<CompteEmprunt, CompteEmpruntView, Guid>("IdCompteBanque");
        /// <summary>
        /// Identifiant du compte Banque
        /// </summary>
        [LocalizedDescription("ID_IDCOMPTEBANQUEPROPERTY")]
        [LocalizedDisplayName("ID_IDCOMPTEBANQUEPROPERTY")]
        [EntityPropertyBinding("IdCompteBanque")]
        public Guid IdCompteBanque
        {
            // Reads the Guid for the bank account, the last of the eleven string/Guid account
            // pairs in this view.
            get { return GetValue<System.Guid>(IdCompteBanqueProperty); }
            // Stores the bank Guid. CompteBanque keeps its own value.
            set { SetValue<System.Guid>(IdCompteBanqueProperty, value); }
        }

        /// <summary>property CaracteristiqueCompteEmpruntProperty</summary>
        public static readonly EntityReferenceProperty<CompteEmprunt, CompteEmpruntView, CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView> CaracteristiqueCompteEmpruntProperty =
            new EntityReferenceProperty<CompteEmprunt, CompteEmpruntView, CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView>("CaracteristiqueCompteEmprunt");
        /// <summary>
        /// Emprunt du compte emprunt
        /// </summary>
        [LocalizedDescription("ID_CARACTERISTIQUECOMPTEEMPRUNTPROPERTY")]
        [LocalizedDisplayName("ID_CARACTERISTIQUECOMPTEEMPRUNTPROPERTY")]
        [EntityPropertyBinding("CaracteristiqueCompteEmprunt")]
        public CaracteristiqueCompteEmpruntView CaracteristiqueCompteEmprunt
        {
            // This property has only a getter, so callers cannot assign a different reference
            // through this view. The value is typed as CaracteristiqueCompteEmpruntView, the
            // fourth type argument of the EntityReferenceProperty descriptor, which also carries
            // the entity type CaracteristiqueCompteEmprunt.
            get { return GetValue<CaracteristiqueCompteEmpruntView>(CaracteristiqueCompteEmpruntProperty); }
        }

        /// <summary>property AnalytiqueCompteEmpruntProperty</summary>
        public static readonly EntityListProperty<CompteEmprunt, CompteEmpruntView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ParamSaisieAffectation, ParamSaisieAffectationView> AnalytiqueCompteEmpruntProperty =
            new EntityListProperty<CompteEmprunt, CompteEmpruntView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ParamSaisieAffectation, ParamSaisieAffectationView>("AnalytiqueCompteEmprunt");
        /// <summary>
        /// Comptes pour la ventilation analytique
        /// </summary>
        [LocalizedDescription("ID_ANALYTIQUECOMPTEEMPRUNTPROPERTY")]
        [LocalizedDisplayName("ID_ANALYTIQUECOMPTEEMPRUNTPROPERTY")]
        [EntityPropertyBinding("AnalytiqueCompteEmprunt")]
        public ListView<ParamSaisieAffectationView> AnalytiqueCompteEmprunt
        {
            // This property has only a getter and returns the list typed by the EntityListProperty
            // descriptor, whose element view is ParamSaisieAffectationView over the fully
            // qualified ParamSaisieAffectation entity. Callers cannot assign a new list through
            // this property.
            get { return GetValue<ListView<ParamSaisieAffectationView>>(AnalytiqueCompteEmpruntProperty); }
        }

		#endregion

    }
}
