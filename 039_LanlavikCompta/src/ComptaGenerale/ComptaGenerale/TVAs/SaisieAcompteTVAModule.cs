/*
 * Edits a single VAT down payment for a given declaration. InitialiserContexte supplies the
 * declaration, its date and the down-payment entity. Validation copies the user-entered date into
 * the business field before running the down-payment rules against that declaration. On save the
 * entity is sent alone to the declaration service, and the result decides whether the save
 * succeeded.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieAcompteTVA;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
  public class SaisieAcompteTVAModule : UIItemModule<AcompteTVA, AcompteTVAView>, IContexteInitialiseur<ContexteAcompteTVA>
  {
    #region Constructeur

    /// <summary>
    /// Holds the most recently created module, so that its handler can be detached from the shared
    /// view instance.
    /// </summary>
    private static SaisieAcompteTVAModule _moduleAbonne;

    public SaisieAcompteTVAModule()
    {
      Manager.SaveExecuted += Manager_SaveExecuted;
      // The previous module's Validating handler is removed before this one is added, so only the
      // newest module validates down payments.
      if (_moduleAbonne != null)
      {
        AcompteTVAView.AcompteTVAViewInstance.Validating -= _moduleAbonne.AcompteTVAViewInstance_Validating;
      }
      AcompteTVAView.AcompteTVAViewInstance.Validating += AcompteTVAViewInstance_Validating;
      _moduleAbonne = this;
    }
    #endregion Constructeur

    #region Implémentation de ISaisieAcompteTVAModule

    public DeclarationTVA DeclarationTVA { get; set; }

    public static readonly ViewValueProperty<SaisieAcompteTVAModule, DateTime> DateDeclarationTvaProperty =
            new ViewValueProperty<SaisieAcompteTVAModule, DateTime>("DateDeclarationTva");

    public DateTime DateDeclarationTva
    {
      get
      {
        return this.GetValue(DateDeclarationTvaProperty);
      }
      set
      {
        this.SetValue(DateDeclarationTvaProperty, value);
      }
    }

    #endregion Implémentation de ISaisieAcompteTVAModule

    #region Evenements

    public void AcompteTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AcompteTVA, AcompteTVAView> e)
    {
      // The copy must come before the rule check, because the rules read DtAcompte.
      e.EntityView.DtAcompte = e.EntityView.DtAcompteUi; // Remplir la donnée métier avec la donnée utilisateur
      e.BusinessResult.Merge(AcompteTVAUIRules.EstAcompteTvaValide(e.EntityView, this.DeclarationTVA));
    }

    public void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
      // The current entity is wrapped in a one-item list under its own dossier id, and the save
      // succeeds only if CheckBusinessResult accepts the service result.
      var result = ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerListeAcompteTVA(base.CurrentEntity.DossierId, new List<AcompteTVA>() { base.CurrentEntity });
      e.Success = CheckBusinessResult(result);
    }
    #endregion Evenements

    #region Méthodes publiques et protégées
    #region Initialisation
    public void InitialiserContexte(ContexteAcompteTVA contexte)
    {
      // A null context leaves the module unchanged.
      if (contexte != null)
      {
        // DeclarationTVA is set first because the date is read from it, and validation later
        // checks against it.
        this.DeclarationTVA = contexte.Parametre.DeclarationTVA;
        this.DateDeclarationTva = this.DeclarationTVA.DateDeclaration;

        this.CurrentEntity = contexte.Parametre.AcompteTVA;
      }
    }
    #endregion
    #endregion
  }
}
