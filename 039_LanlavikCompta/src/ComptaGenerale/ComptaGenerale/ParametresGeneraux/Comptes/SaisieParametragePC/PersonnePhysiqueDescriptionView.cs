#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// Définition de l'entité PersonnePhysiqueDescriptionView.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class PersonnePhysiqueDescriptionView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription>
    {
        
        /// <summary>
        /// Descripteur de la propriété contenant l'instance réelle.
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView> PersonnePhysiqueDescriptionViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView>();
        
        /// <summary>
        /// Descripteur de la propriété : PersonnePhysiqueId
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Guid> PersonnePhysiqueIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Guid>(nameof(PersonnePhysiqueId));
        
        /// <summary>
        /// Descripteur de la propriété : DateDescription
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::System.DateTime>> DateDescriptionProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::System.DateTime>>(nameof(DateDescription));
        
        /// <summary>
        /// Descripteur de la propriété : PaysNationalite
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView> PaysNationaliteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView>(nameof(PaysNationalite));
        
        /// <summary>
        /// Descripteur de la propriété : Titre
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::System.Guid>> TitreProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::System.Guid>>(nameof(Titre));
        
        /// <summary>
        /// Descripteur de la propriété : NomUsage
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.String> NomUsageProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.String>(nameof(NomUsage));
        
        /// <summary>
        /// Descripteur de la propriété : SituationFamiliale
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>> SituationFamilialeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>(nameof(SituationFamiliale));
        
        /// <summary>
        /// Descripteur de la propriété : Adresse
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::Lanlavik.CFGIP.General.Tiers.Adresse, global::Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::Lanlavik.CFGIP.General.Tiers.Adresse, global::Lanlavik.CFGIP.General.Tiers.AdresseView>(nameof(Adresse));
        
        /// <summary>
        /// Descripteur de la propriété : EstTenuSurIsapaye
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::System.Boolean>> EstTenuSurIsapayeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::System.Boolean>>(nameof(EstTenuSurIsapaye));
        
        /// <summary>
        /// Descripteur de la propriété : StatutConjoint
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>> StatutConjointProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>(nameof(StatutConjoint));
        
        /// <summary>
        /// Descripteur de la propriété : RegimeMatrimonial
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>> RegimeMatrimonialProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>(nameof(RegimeMatrimonial));
        
        /// <summary>
        /// Obtient ou définit la propriété PersonnePhysiqueId.
        /// </summary>
        public global::System.Guid PersonnePhysiqueId
        {
            // PersonnePhysiqueIdProperty was built with nameof(PersonnePhysiqueId), so renaming
            // this property also updates the name the descriptor carries.
            get
            {
                // The type argument Guid must match the third type parameter of
                // PersonnePhysiqueIdProperty. Guid is not nullable, so unlike the other value
                // properties here, this getter cannot return null.
                return this.GetValue<global::System.Guid>(PersonnePhysiqueIdProperty);
            }
            set
            {
                // The value goes to the base class through the descriptor rather than into a
                // field, because this class declares no instance fields of its own.
                this.SetValue<global::System.Guid>(PersonnePhysiqueIdProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la propriété DateDescription.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> DateDescription
        {
            // DateDescription is a nullable DateTime, so both reading and writing accept null as
            // well as a date.
            get
            {
                // The generic argument repeats the Nullable wrapper, which matches how
                // DateDescriptionProperty was declared.
                return this.GetValue<global::System.Nullable<global::System.DateTime>>(DateDescriptionProperty);
            }
            set
            {
                // The setter follows the same pattern as the identifier, passing the descriptor
                // and the value unchanged to SetValue.
                this.SetValue<global::System.Nullable<global::System.DateTime>>(DateDescriptionProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient la propriété PaysNationalite.
        /// </summary>
        public PaysView PaysNationalite
        {
            // There is only a getter. PaysNationaliteProperty is an EntityReferenceProperty
            // pairing the Pays entity with PaysView, so callers cannot assign a country through
            // this property.
            get
            {
                // The type requested is PaysView, the descriptor's fourth type parameter, so
                // callers receive a view over the country rather than the Pays entity itself.
                return this.GetValue<PaysView>(PaysNationaliteProperty);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la propriété Titre.
        /// </summary>
        public global::System.Nullable<global::System.Guid> Titre
        {
            // Titre is stored as a nullable Guid rather than as a reference with its own view, so
            // only an identifier is read here.
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Guid>>(TitreProperty);
            }
            // Writing null is allowed by the type and is passed as is to SetValue.
            set
            {
                this.SetValue<global::System.Nullable<global::System.Guid>>(TitreProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la propriété NomUsage.
        /// </summary>
        public global::System.String NomUsage
        {
            // NomUsage is a string, so both null and an empty string can be read. This class
            // treats them no differently.
            get
            {
                return this.GetValue<global::System.String>(NomUsageProperty);
            }
            set
            {
                // The setter forwards the value untouched, with no trimming or length check in
                // this class.
                this.SetValue<global::System.String>(NomUsageProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la propriété SituationFamiliale.
        /// </summary>
        public global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale> SituationFamiliale
        {
            // SituationFamiliale uses the nullable form of a type from Parametres.Tiers, so the
            // getter can yield null when no situation is held.
            get
            {
                return this.GetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>(SituationFamilialeProperty);
            }
            set
            {
                // The type argument keeps the Nullable wrapper so it lines up with
                // SituationFamilialeProperty. A mismatch here would not match the descriptor's
                // declared value type.
                this.SetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>(SituationFamilialeProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient la propriété Adresse.
        /// </summary>
        public global::Lanlavik.CFGIP.General.Tiers.AdresseView Adresse
        {
            // Like PaysNationalite, Adresse is read-only. AdresseProperty pairs the Adresse entity
            // with AdresseView, so this class offers no way to replace the address.
            get
            {
                // The view type is spelled with its full namespace, Tiers rather than
                // Parametres.Tiers, which matches the fourth type parameter of AdresseProperty.
                return this.GetValue<global::Lanlavik.CFGIP.General.Tiers.AdresseView>(AdresseProperty);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la propriété EstTenuSurIsapaye.
        /// </summary>
        public global::System.Nullable<global::System.Boolean> EstTenuSurIsapaye
        {
            // EstTenuSurIsapaye is a nullable Boolean, so it has three readable states: true,
            // false and null.
            get
            {
                return this.GetValue<global::System.Nullable<global::System.Boolean>>(EstTenuSurIsapayeProperty);
            }
            set
            {
                // Setting false and setting null pass different values to SetValue. Code that
                // reads the flag should test for HasValue before Value.
                this.SetValue<global::System.Nullable<global::System.Boolean>>(EstTenuSurIsapayeProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la propriété StatutConjoint.
        /// </summary>
        public global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint> StatutConjoint
        {
            // StatutConjoint uses the same nullable value pattern as SituationFamiliale, keyed by
            // StatutConjointProperty.
            get
            {
                return this.GetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>(StatutConjointProperty);
            }
            set
            {
                // The value is forwarded unchanged; nothing here links it to SituationFamiliale or
                // RegimeMatrimonial.
                this.SetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>(StatutConjointProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la propriété RegimeMatrimonial.
        /// </summary>
        public global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial> RegimeMatrimonial
        {
            // RegimeMatrimonial is the last wrapper and uses the same nullable value pattern,
            // keyed by RegimeMatrimonialProperty.
            get
            {
                // Adding a property to this view takes two steps. First, declare a static
                // descriptor built with nameof of the new property. Then add a wrapper whose
                // GetValue and SetValue type arguments exactly repeat the descriptor's value type.
                return this.GetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>(RegimeMatrimonialProperty);
            }
            set
            {
                // For a reference to another entity, declare an EntityReferenceProperty with the
                // entity and view types and expose a getter only, as Adresse and PaysNationalite
                // do.
                this.SetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>(RegimeMatrimonialProperty, value);
            }
        }
    }
}
#pragma warning restore 1591
