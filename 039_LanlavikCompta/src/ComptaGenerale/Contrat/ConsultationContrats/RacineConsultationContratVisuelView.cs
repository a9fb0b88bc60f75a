/*
 * Exposes a RacineConsultationContratVisuel entity as typed view properties: four child lists, one
 * filter reference, and five editable values about a module visa and a comment. Each accessor
 * passes a static descriptor from the end of the class to the base class's GetValue or SetValue.
 * The instance declares no fields of its own. The list and filter properties have only getters,
 * while the five value properties can also be set.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
#region RacineConsultationContratVisuelView
/// <summary>
/// RacineConsultationContratVisuelView class for RacineConsultationContratVisuelView business entity.
/// </summary>
public class RacineConsultationContratVisuelView : EntityViewBase<RacineConsultationContratVisuel>
{
    #region Constructors

    #endregion

    #region Fields

    #endregion

    #region Properties
	
    /// <summary>
    /// Property access for Contrats
    /// </summary>
    public ListView<ContratConsultationContratVisuelView> Contrats
    {
        // Has no setter, so callers can work on the returned list view but cannot replace it
        // through this property. The element type, ContratConsultationContratVisuelView, must
        // match the fourth type argument of ContratsProperty.
        get { return GetValue<ListView<ContratConsultationContratVisuelView>>( ContratsProperty); }
    }
    
    /// <summary>
    /// Property access for SituationsCharges
    /// </summary>
    public ListView<SituationChargesConsultationContratVisuelView> SituationsCharges
    {
        // Read-only like Contrats. The requested type must stay the same as the view type declared
        // on SituationsChargesProperty.
        get { return GetValue<ListView<SituationChargesConsultationContratVisuelView>>( SituationsChargesProperty); }
    }
    
    /// <summary>
    /// Property access for Filtre
    /// </summary>
    public FiltresConsultationContratView Filtre
    {
        // Unlike the list properties, this is a single reference resolved through an
        // EntityReferenceProperty descriptor. It yields one FiltresConsultationContratView, not a
        // ListView.
        get { return GetValue<FiltresConsultationContratView>( FiltreProperty); }
    }
    
    /// <summary>
    /// Property access for LignesCloture
    /// </summary>
    public ListView<LigneClotureConsultationContratVisuelView> LignesCloture
    {
        // Another getter-only list. Its element view type is fixed by the fourth type argument of
        // LignesClotureProperty.
        get { return GetValue<ListView<LigneClotureConsultationContratVisuelView>>( LignesClotureProperty); }
    }
    
    /// <summary>
    /// Property access for Radicaux
    /// </summary>
    public ListView<RadicalConsultationContratVisuelView> Radicaux
    {
        // Another getter-only list, this time backed by RadicauxProperty.
        get { return GetValue<ListView<RadicalConsultationContratVisuelView>>( RadicauxProperty); }
    }
    
	    /// <summary>
    /// Property access for CollaborateurPoseVisaModule
    /// </summary>
    public string CollaborateurPoseVisaModule
    {
        // String value read through its descriptor. Its stored contents come from the base class,
        // not from a field here.
        get { return GetValue<string>( CollaborateurPoseVisaModuleProperty); }
        // Writes go through SetValue with the same descriptor the getter reads, so the getter sees
        // what was set.
        set { SetValue<string>( CollaborateurPoseVisaModuleProperty, value); }
    }	
    	    /// <summary>
    /// Property access for CollaborateurRetraitVisaModule
    /// </summary>
    public string CollaborateurRetraitVisaModule
    {
        // Same get and set pairing as CollaborateurPoseVisaModule, but on a separate descriptor,
        // so the two values never share storage.
        get { return GetValue<string>( CollaborateurRetraitVisaModuleProperty); }
        set { SetValue<string>( CollaborateurRetraitVisaModuleProperty, value); }
    }	
    	    /// <summary>
    /// Property access for Commentaire
    /// </summary>
    public string Commentaire
    {
        // Free-text comment for the entity, read and written through CommentaireProperty.
        get { return GetValue<string>( CommentaireProperty); }
        set { SetValue<string>( CommentaireProperty, value); }
    }	
    	    /// <summary>
    /// Property access for DatePoseVisaModule
    /// </summary>
    public DateTime DatePoseVisaModule
    {
        // DateTime is a value type, so this getter always returns a date and never null, even when
        // no visa has been recorded.
        get { return GetValue<DateTime>( DatePoseVisaModuleProperty); }
        set { SetValue<DateTime>( DatePoseVisaModuleProperty, value); }
    }	
    	    /// <summary>
    /// Property access for DateRetraitVisaModule
    /// </summary>
    public DateTime DateRetraitVisaModule
    {
        // Same handling as DatePoseVisaModule, but on its own descriptor for the retraction date.
        get { return GetValue<DateTime>( DateRetraitVisaModuleProperty); }
        set { SetValue<DateTime>( DateRetraitVisaModuleProperty, value); }
    }	
    
    #endregion

    #region Methods

    #endregion

    #region Property Vars

    /// <summary>
    /// Declared with the new modifier, so it hides rather than clashes with any inherited member of
    /// the same name. It pairs the entity type with this view type.
    /// </summary>
    public static readonly new EntityInstanceProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView> RacineConsultationContratVisuelViewInstance = new EntityInstanceProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView>();

    /// <summary>
    /// Each list descriptor takes four type arguments: owning entity, owning view, child entity and
    /// child view. The string argument equals the property name it backs, so keep the two identical
    /// when renaming.
    /// </summary>
    public static readonly EntityListProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, ContratConsultationContratVisuel, ContratConsultationContratVisuelView> ContratsProperty = new EntityListProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, ContratConsultationContratVisuel, ContratConsultationContratVisuelView>("Contrats");
    
    public static readonly EntityListProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView> SituationsChargesProperty = new EntityListProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView>("SituationsCharges");
    
    /// <summary>
    /// A reference descriptor rather than a list descriptor, matching the single-object Filtre
    /// property.
    /// </summary>
    public static readonly EntityReferenceProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, FiltresConsultationContrat, FiltresConsultationContratView> FiltreProperty = new EntityReferenceProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, FiltresConsultationContrat, FiltresConsultationContratView>("Filtre");
    
    public static readonly EntityListProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView> LignesClotureProperty = new EntityListProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView>("LignesCloture");
    
    public static readonly EntityListProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView> RadicauxProperty = new EntityListProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView>("Radicaux");
    
    /// <summary>
    /// Value descriptors carry only the owner pair and the value type. Here that is string, which
    /// must agree with the type used in GetValue and SetValue.
    /// </summary>
    public static readonly EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, string> CollaborateurPoseVisaModuleProperty = new EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, string>("CollaborateurPoseVisaModule");

    public static readonly EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, string> CollaborateurRetraitVisaModuleProperty = new EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, string>("CollaborateurRetraitVisaModule");

    public static readonly EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, string> CommentaireProperty = new EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, string>("Commentaire");

    /// <summary>
    /// Typed DateTime, matching the getter and setter of DatePoseVisaModule. Changing one side
    /// alone would make the generic types disagree.
    /// </summary>
    public static readonly EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, DateTime> DatePoseVisaModuleProperty = new EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, DateTime>("DatePoseVisaModule");

    public static readonly EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, DateTime> DateRetraitVisaModuleProperty = new EntityValueProperty<RacineConsultationContratVisuel, RacineConsultationContratVisuelView, DateTime>("DateRetraitVisaModule");
    #endregion
}
#endregion
}
