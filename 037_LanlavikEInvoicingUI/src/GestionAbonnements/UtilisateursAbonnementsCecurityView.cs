/*
 * Wraps a UtilisateursAbonnementsCecurity entity for the UI, exposing a purchase subscription id
 * and a sales subscription id, each paired with a list of subscription users. The static
 * descriptor fields name each property, and every accessor reads or writes through GetValue or
 * SetValue with its descriptor rather than through a field of this class.
 * SupprimerUtilisateurListeAbonnement picks the list or lists whose subscription id matches the
 * given one and removes the user with the given id from each. It edits the list views in place,
 * since neither list property has a setter.
 */
using System;
using System.Linq;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;

namespace Lanlavik.EInvoicing.UI.GestionAbonnements
{
  public class UtilisateursAbonnementsCecurityView : EntityViewBase<UtilisateursAbonnementsCecurity>
  {

	/// <summary>
	/// Nothing happens when neither subscription id matches, and no error reports it. Example:
	/// abonnementId A, with AbonnementAchatId A and AbonnementVenteId B, searches only
	/// UtilisateursAchat.
	/// </summary>
	public void SupprimerUtilisateurListeAbonnement(Guid abonnementId, Guid userId)
	{
		// The two checks are separate ifs, not if/else, so when both subscription ids equal
		// abonnementId the user is looked for and removed in both lists.
		if (GuidHelper.IsEqual(abonnementId, AbonnementAchatId))
		{
			// FirstOrDefault stops at the first user whose Id matches, so only one entry is
			// removed even if the list holds the same user id twice; it yields null when none
			// matches.
			var userToDelete = UtilisateursAchat.FirstOrDefault(user => GuidHelper.IsEqual(user.Id, userId));
			// The null check makes a missing user a no-op instead of passing null to Remove.
			if(userToDelete != null)
				UtilisateursAchat.Remove(userToDelete);
		}
		// This check runs even after a purchase-side removal, with the same matching rules applied
		// to the sales subscription id.
		if (GuidHelper.IsEqual(abonnementId, AbonnementVenteId))
		{
			// This is the same single-entry search as for the purchase list, over the sales users.
			var userToDelete = UtilisateursVente.FirstOrDefault(user => GuidHelper.IsEqual(user.Id, userId));
			if (userToDelete != null)
				UtilisateursVente.Remove(userToDelete);
		}


	}

    ///<summary>
    /// property for UtilisateursAbonnementsCecurityViewInstance entity instance.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly EntityInstanceProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView> UtilisateursAbonnementsCecurityViewInstance = new EntityInstanceProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView>();
    /// <summary>
    /// Value property for AbonnementAchatId property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly EntityValueProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView, global::System.Guid> AbonnementAchatIdProperty = new EntityValueProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView, global::System.Guid>("AbonnementAchatId");
    /// <summary>
    /// Value property for AbonnementVenteId property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly EntityValueProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView, global::System.Guid> AbonnementVenteIdProperty = new EntityValueProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView, global::System.Guid>("AbonnementVenteId");
    /// <summary>
    /// List property for UtilisateursAchat property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly EntityListProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView, global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto, global::Lanlavik.EInvoicing.UI.GestionAbonnements.GetSubscriptionUsersDtoView> UtilisateursAchatProperty = new EntityListProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView, global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto, global::Lanlavik.EInvoicing.UI.GestionAbonnements.GetSubscriptionUsersDtoView>("UtilisateursAchat");
    /// <summary>
    /// List property for UtilisateursVente property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly EntityListProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView, global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto, global::Lanlavik.EInvoicing.UI.GestionAbonnements.GetSubscriptionUsersDtoView> UtilisateursVenteProperty = new EntityListProperty<global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity, global::Lanlavik.EInvoicing.UI.GestionAbonnements.UtilisateursAbonnementsCecurityView, global::Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto, global::Lanlavik.EInvoicing.UI.GestionAbonnements.GetSubscriptionUsersDtoView>("UtilisateursVente");

    ///<summary>
    /// property for AbonnementAchatId property value
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public global::System.Guid AbonnementAchatId
    {
      get
      {
        // No field backs this value; it is read through AbonnementAchatIdProperty, the same
        // descriptor the setter writes.
        return this.GetValue<global::System.Guid>(AbonnementAchatIdProperty);
      }
      set
      {
        // The id set here is what SupprimerUtilisateurListeAbonnement compares against to decide
        // whether to touch UtilisateursAchat.
        this.SetValue<global::System.Guid>(AbonnementAchatIdProperty, value);
      }

    }
    ///<summary>
    /// property for AbonnementVenteId property value
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public global::System.Guid AbonnementVenteId
    {
      get
      {
        // Read through AbonnementVenteIdProperty; this mirrors AbonnementAchatId for the sales
        // subscription.
        return this.GetValue<global::System.Guid>(AbonnementVenteIdProperty);
      }
      set
      {
        // The id stored here selects UtilisateursVente in SupprimerUtilisateurListeAbonnement; if
        // it equals AbonnementAchatId, a removal hits both lists.
        this.SetValue<global::System.Guid>(AbonnementVenteIdProperty, value);
      }

    }
    ///<summary>
    /// property for UtilisateursAchat property value
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.EInvoicing.UI.GestionAbonnements.GetSubscriptionUsersDtoView> UtilisateursAchat
    {
      // Only a getter exists, so callers cannot replace the list; they change its contents, as
      // SupprimerUtilisateurListeAbonnement does with Remove.
      get
      {
        // The list view is fetched through UtilisateursAchatProperty, which pairs
        // GetSubscriptionUsersDto entities with GetSubscriptionUsersDtoView items; those view
        // items are what the removal search compares by Id.
        return this.GetValue<global::Lanlavik.Windows.Data.ListView<global::Lanlavik.EInvoicing.UI.GestionAbonnements.GetSubscriptionUsersDtoView>>(UtilisateursAchatProperty);
      }
    }
    ///<summary>
    /// property for UtilisateursVente property value
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.EInvoicing.UI.GestionAbonnements.GetSubscriptionUsersDtoView> UtilisateursVente
    {
      get
      {
        // Fetched through UtilisateursVenteProperty; like UtilisateursAchat it has no setter, so
        // it is edited only in place.
        return this.GetValue<global::Lanlavik.Windows.Data.ListView<global::Lanlavik.EInvoicing.UI.GestionAbonnements.GetSubscriptionUsersDtoView>>(UtilisateursVenteProperty);
      }
    }
  }
}
