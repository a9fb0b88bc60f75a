/*
 * Commands that act on the partner list of the enterprise being edited, each exposed as a
 * ViewCommand property with static handlers that receive this module as EntityView. The two print
 * commands raise an event so the view can hand back the grid to print, then open a report dialog
 * on it. Adding a partner commits the row being edited, opens a single-choice lookup, rejects a
 * partner already linked, reads the partner and builds its list of active conventions, then
 * converts it and appends it to ListePartenaire. Removing partners asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.CFGIP.General.Tiers.Partenaires.Lookup;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Client;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
  /// <summary>
  /// Module d'UI de la saisie/modification des fiches entreprise.
  /// </summary>
  public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
  {

    /// <summary>
    /// These dependencies re-evaluate the command when the current partner's website changes or the
    /// current row moves.
    /// </summary>
    [DependOn("CurrentItem.ListePartenaire.CurrentItem.Complements.SiteWeb")]
    [DependOn("CurrentItem.ListePartenaire.CurrentPosition")]
    public ViewCommand OuvrirSiteWebCommand => this.GetValue(OuvrirSiteWebCommandProperty);

    /// <summary>
    /// CanExecute is set only when the enterprise has partners and the current partner has a
    /// non-empty website; it then takes the result of UriHelper.EstUri, so a text that is not a
    /// valid URI keeps the command disabled.
    /// </summary>
    private static void OuvrirSiteWebCommandProperty_CanExecute(
            object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
    {
      if (e.EntityView?.CurrentItem != null && !e.EntityView.CurrentItem.ListePartenaire.IsNullOrEmpty())
      {
        if (e.EntityView.CurrentItem.ListePartenaire.CurrentItem?.Complements != null
            && !string.IsNullOrEmpty(e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.SiteWeb))
        {
          e.CanExecute = UriHelper.EstUri(e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.SiteWeb);
        }
      }
    }

    /// <summary>
    /// No null checks here: execution relies on CanExecute having already walked the whole chain
    /// down to SiteWeb.
    /// </summary>
    private static void OuvrirSiteWebCommandProperty_Executed(
            object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
    {
      UriHelper.OuvrirNavigateur(e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.SiteWeb);
    }
    #region OuvrirSaisiePartenairesCommand

    public ViewCommand OuvrirSaisiePartenairesCommand => this.GetValue(OuvrirSaisiePartenairesCommandProperty);

    private static void OuvrirSaisiePartenairesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
    {
      // Ouverture de la fenêtre d'édition en non-modal
      UIFormProxy<SaisiePartenaireFormProxy>.Instance.Show();
    }
    #endregion

    #region ImprimerAssociesCommand

    /// <summary>
    /// Subscribers are expected to put the grid to print into the event args' DataGrid.
    /// </summary>
    public event EventHandler<ImprimerGridEventArgs> ImprimerAssociesEvent;

    public ViewCommand ImprimerAssociesCommand => this.GetValue(ImprimerAssociesCommandProperty);

    /// <summary>
    /// Nothing happens if no handler is attached, and no dialog opens if the handlers leave
    /// DataGrid null.
    /// </summary>
    private static void ImprimerAssociesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
    {
      if (e.EntityView.ImprimerAssociesEvent != null)
      {
        var args = new ImprimerGridEventArgs();
        e.EntityView.ImprimerAssociesEvent(e.EntityView, args);

        if (args.DataGrid != null)
        {
          var gridManager = new ExtendedDataGridReportManager(args.DataGrid);
          gridManager.ShowDialog();
        }
      }
    }
    
    #endregion

    #region ImprimerInterlocuteursCommand

    /// <summary>
    /// Event used by the contacts print command, with the same DataGrid hand-back as
    /// ImprimerAssociesEvent.
    /// </summary>
    public event EventHandler<ImprimerGridEventArgs> ImprimerEvent;

    public ViewCommand ImprimerInterlocuteursCommand => this.GetValue(ImprimerInterlocuteursCommandProperty);

    private static void ImprimerInterlocuteursCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
    {
      if (e.EntityView.ImprimerEvent != null)
      {
        var args = new ImprimerGridEventArgs();
        e.EntityView.ImprimerEvent(e.EntityView, args);

        if (args.DataGrid != null)
        {
          var gridManager = new ExtendedDataGridReportManager(args.DataGrid);
          gridManager.ShowDialog();
        }
      }
    }


    #endregion

    #region SupprimerLienPartenaireCommand

    /// <summary>
    /// Re-evaluated whenever the number of linked partners changes.
    /// </summary>
    [DependOn("CurrentItem.ListePartenaire.Count")]
    public ViewCommand SupprimerLienPartenaireCommand => this.GetValue(SupprimerLienPartenaireCommandProperty);

    /// <summary>
    /// Enabled only when the current enterprise has at least one linked partner.
    /// </summary>
    private static void SupprimerLienPartenaireCommand_CanExecute(
            object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
    {
      e.CanExecute = false;
      if (e.EntityView.CurrentItem?.ListePartenaire != null && e.EntityView.CurrentItem.ListePartenaire.Count > 0)
      {
        e.CanExecute = true;
      }
    }

    private static void SupprimerLienPartenaireCommandProperty_Execute(
            object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
    {
      // Partners to remove are chosen by priority: all selected rows, otherwise the current row,
      // otherwise the first row. For example, three selected rows give three removals, while no
      // selection but a current row gives just that row.
      List<PartenaireEntrepriseUIView> partenaireASupprimer = new List<PartenaireEntrepriseUIView>();

      if (e.EntityView.CurrentItem.ListePartenaire.SelectedItems != null && e.EntityView.CurrentItem.ListePartenaire.SelectedItems.Count > 0)
      {
        partenaireASupprimer.AddRange(e.EntityView.CurrentItem.ListePartenaire.SelectedItems);
      }
      else if (e.EntityView.CurrentItem.ListePartenaire.CurrentItem != null)
      {
        partenaireASupprimer.Add(e.EntityView.CurrentItem.ListePartenaire.CurrentItem);
      }
      else if (e.EntityView.CurrentItem.ListePartenaire.Count > 0)
      {
        partenaireASupprimer.Add(e.EntityView.CurrentItem.ListePartenaire[0]);
      }
      // The message is built from the chosen partners, and removal happens only when the user
      // answers OK.
      string messageSuppression = ObtenirMessageSuppressionPartenaires(partenaireASupprimer, "");
      var resultat = DialogBox.Confirm(messageSuppression);
      if (resultat == System.Windows.MessageBoxResult.OK)
      {
        // Iterating over the separate list rather than over SelectedItems keeps the loop
        // independent of the selection changing as rows are removed.
        foreach (var partenaire in partenaireASupprimer)
        {
          e.EntityView.CurrentItem.ListePartenaire.Remove(partenaire);
        }
      }
    }
    #endregion

    #region AjoutLienPartenaireCommand

    public ViewCommand AjoutLienPartenaireCommand => this.GetValue(AjoutLienPartenaireCommandProperty);

    /// <summary>
    /// Raised for some partner types after the partner is read and before it is added to the list,
    /// so the view can move focus.
    /// </summary>
    public event EventHandler<EventArgs> SetFocusApresAjoutPartenaire;

    private static void AjoutLienPartenaireCommandProperty_Execute(
            object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
    {
      // The row being edited is committed first; a validation error aborts the whole add and
      // leaves that row in editing.
      try
      {
        e.EntityView.CurrentItem?.ListePartenaire?.CurrentItem?.EndEdit();
      }
      catch (ValidationViewException)
      {
        return;
      }

      // The lookup allows a single choice, and its Initialize handler restricts the partner types
      // offered; only the first returned id is used.
      LookupHelper helper = LookupHelper.CreateHelper(e.EntityView);
      helper.KindId = "id=CFGIP.General.Partenaire;assembly=CFGIP.General.UI";
      helper.IsMultiSelection = false;
      PartenairesLookupModule.LookupEvents[helper].Initialize += LookupPartenaire_Initialize;
      List<Guid> partenairesId = (List<Guid>)helper.Show();
      if (!partenairesId.IsNullOrEmpty())
      {
        Guid partenaireId = partenairesId[0];
        // Duplicates are detected by Id; an already linked partner produces a
        // PartenaireDejaAssocie error in the else branch.
        if (!e.EntityView.CurrentItem.ListePartenaire.Where(partenaire => Equals(partenaire.Id, partenaireId)).Any())
        {
          BusinessResult<PartenaireCFGIP> resultat =
                  ServiceProviderHelper<IPartenaireService>.Instance.LirePartenaire(partenaireId);
        
          if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value != null)
          {
            // on initialise aussi l'opérateur à saisir .
            // Cette variable sert à empêcher la sélection d'un même opérateur pour le client même et pour tiers
            if (resultat.Value.TypePartenaire is TypePartenaire.ClientComptable or TypePartenaire.SansObjet)
            {
              resultat.Value.InformationsClient = new InformationsClient();
            }

            // Operators are added without reading any conventions.
            if (resultat.Value.TypePartenaire != TypePartenaire.Operateur)
            {
              BusinessResult<List<PartenaireTypeConvention>> conventions = 
                      ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaireTypeConvention(resultat.Value.Id);
              if (e.EntityView.CheckBusinessResult(conventions) && conventions.Value != null)
              {
                // For a collaborator, the conventions of every accounting firm shown in lists are
                // appended to the collaborator's own conventions.
                if (resultat.Value.TypePartenaire.Value == TypePartenaire.Collaborateur)
                {
                  var criteresTarif = new CriteresPartenaire { TypePartenaire = TypePartenaire.CabinetComptable, MontrerDansListes = true };
                  BusinessResult<List<PartenaireCFGIP>> tarifs = ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaires(criteresTarif);
                  if (e.EntityView.CheckBusinessResult(tarifs))
                  {
                    foreach (PartenaireCFGIP tarif in tarifs.Value)
                    {
                      var tarifsConvention = ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaireTypeConvention(tarif.Id);
                      if (e.EntityView.CheckBusinessResult(tarifsConvention))
                      {
                        foreach (PartenaireTypeConvention typeConvention in tarifsConvention.Value)
                        {
                          conventions.Value.Add(typeConvention);
                        }
                      }
                    }
                  }
                }

                // Conventions are rebuilt from scratch, keeping only the types whose period covers
                // the context date DateJour. A missing start or end date counts as open, so a
                // convention with neither date is always kept.
                resultat.Value.Conventions = new List<Convention>();
                foreach (PartenaireTypeConvention typeConvention in conventions.Value)
                {
                  if ((typeConvention.DateDebut == null || DateHelper.IsLessThanOrEqualTo(typeConvention.DateDebut.Value, EntreeComptaUIContext.DefaultContext.DateJour.Date))
                      && (typeConvention.DateFin == null || DateHelper.IsGreaterThanOrEqualTo(typeConvention.DateFin.Value, EntreeComptaUIContext.DefaultContext.DateJour.Date)))
                  {
                    var typeConventionResult = e.EntityView.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(typeConvention.TypeConventionId);
                    // Merging carries any error from reading the type into resultat, and those
                    // errors are reported by the CheckBusinessResult call after the loop.
                    resultat.Merge(typeConventionResult);
                    if (typeConventionResult.IsSuccess && typeConventionResult.Value is not null)
                    {
                      // A type with no EDI format is added unconditionally.
                      if (typeConventionResult.Value.ListeFormatEDI is null || typeConventionResult.Value.ListeFormatEDI.Count == 0)
                      {
                        resultat.Value.Conventions.Add(new Convention { TypeConventionId = typeConvention.TypeConventionId });
                      }
                      else
                      {
                        // A type with EDI formats is added only if no convention already kept has
                        // a type sharing one of those format values and an end date that is null
                        // or after DateTime.Today. For example, if type A with format X is kept,
                        // then type B listing X is skipped and type C listing only Y is added.
                        // This check uses the system date, while the period filter above uses
                        // DateJour.
                        bool formatDejaExistant = false;
                        foreach (TypeConventionFormatEDI formatEDI in typeConventionResult.Value.ListeFormatEDI)
                        {
                          foreach (Convention convention in resultat.Value.Conventions)
                          {
                            var conventionResult = e.EntityView.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(convention.TypeConventionId);
                            resultat.Merge(conventionResult);
                            if (conventionResult.IsSuccess && conventionResult.Value?.ListeFormatEDI != null)
                            {
                              foreach (TypeConventionFormatEDI c in conventionResult.Value?.ListeFormatEDI)
                              {
                                if (((c.FormatEDI.HasValue) && (formatEDI.FormatEDI.HasValue)) && (c.FormatEDI.Value == formatEDI.FormatEDI.Value))
                                {
                                  if ((convention.DateFin == null) || (Lanlavik.DateHelper.IsGreaterThan(convention.DateFin.Value, DateTime.Today)))
                                  {
                                    formatDejaExistant = true;
                                    break;
                                  }
                                }
                              }

                              // The flag is tested at each loop level so that the first match
                              // leaves all three loops.
                              if (formatDejaExistant)
                                break;
                            }
                          }

                          if (formatDejaExistant)
                            break;
                        }

                        if (!formatDejaExistant)
                        {
                          resultat.Value.Conventions.Add(new Convention { TypeConventionId = typeConvention.TypeConventionId });
                        }
                      }
                    }
                  }
                }

                // Reports the violations merged from every convention-type read.
                e.EntityView.CheckBusinessResult(resultat);
              }
            }

            // The focus event fires only for these five types and before the entity is added to
            // the list.
            if ((e.EntityView.SetFocusApresAjoutPartenaire != null) &&
                (
                    resultat.Value.TypePartenaire.Value == TypePartenaire.ClientComptable ||
                    resultat.Value.TypePartenaire.Value == TypePartenaire.AutreTiersExterne ||
                    resultat.Value.TypePartenaire.Value == TypePartenaire.Collaborateur ||
                    resultat.Value.TypePartenaire.Value == TypePartenaire.CabinetComptable ||
                    resultat.Value.TypePartenaire.Value == TypePartenaire.Tarif))
            {
              e.EntityView.SetFocusApresAjoutPartenaire(e.EntityView, new EventArgs());
            }

            // Refresh after AddEntity updates the displayed partner list to include the new row.
            e.EntityView.CurrentItem.ListePartenaire.AddEntity(EntrepriseTransformationHelper.ConvertirPartenaireVersPartenaireEntrepiseUi(resultat.Value));
            e.EntityView.CurrentItem.ListePartenaire.Refresh();
          }
        }
        else
        {
          // Builds an error-level result by hand so the duplicate is reported through the same
          // CheckBusinessResult path as service errors.
          BusinessResult businessResult = new BusinessResult();
          businessResult.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.PartenaireDejaAssocie"));
          e.EntityView.CheckBusinessResult(businessResult);
        }
      }
    }
    /// <summary>
    /// Limits the lookup to client, prescriber, tariff and other external third-party partners.
    /// </summary>
    private static void LookupPartenaire_Initialize(object sender, InitializeLookupModuleEventArgs<PartenairesParams> e)
    {
      e.Params.TypesPartenairesAccessibles = TypesPartenairesAutorises.ClientComptable | TypesPartenairesAutorises.Prescripteur | TypesPartenairesAutorises.Tarif | TypesPartenairesAutorises.AutreTiersExterne;
    }

    #endregion

    #region AjoutConventionCommand

    /// <summary>
    /// Re-evaluated when the current partner row changes, although the result depends only on the
    /// user's SaisiePartenaires right.
    /// </summary>
    [DependOn("CurrentItem.ListePartenaire.CurrentPosition")]
    public ViewCommand AjoutConventionCommand => this.GetValue(AjoutConventionCommandProperty);

    private static void AjoutConventionCommandProperty_CanExecute(
            object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
    {
      e.CanExecute = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.SaisiePartenaires);
    }

    /// <summary>
    /// Opening the modal is handed to OuvreModale on the module itself.
    /// </summary>
    private static void AjoutConventionCommandProperty_Execute(
            object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
    {
      e.EntityView.OuvreModale();
    }
    #endregion
  }
}
