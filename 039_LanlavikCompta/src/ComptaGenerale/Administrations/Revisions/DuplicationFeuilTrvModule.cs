using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.CFGIP.Common;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv;

using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

using Windows = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
  /// <summary>
  /// Cette classe est le module associé à l'Ui de la duplication de feuille de travail.
  /// </summary>
  public class DuplicationFeuilTrvModule : Windows.Data.UIItemModule<FeuilleTravail, CreationFeuilTrv.FeuilleTravailView>
  {
    #region Fields

    /// <summary>
    /// Propriété contenant le libellé de la feuille à copier.
    /// </summary>
    public static readonly Windows.Data.Internal.ViewBase<Windows.Data.ItemOfEntity<FeuilleTravail>>.ViewValueProperty<DuplicationFeuilTrvModule, string> LibelleFeuilTrvACopierProperty = new Windows.Data.Internal.ViewBase<Windows.Data.ItemOfEntity<FeuilleTravail>>.ViewValueProperty<DuplicationFeuilTrvModule, string>("LibelleFeuilTrvACopier");
    #endregion Fields

    /// <summary>
    /// Initializes a new instance of the DuplicationFeuilTrvModule class.
    /// </summary>
    public DuplicationFeuilTrvModule()
    {
      Manager.SaveExecuted += new EventHandler<Windows.Data.ExecutedEventArgs>(Manager_SaveExecuted);
    }

    /// <summary>
    /// Manager_s the save executed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Lanlavik.Windows.Data.ExecutedEventArgs"/> instance containing the event data.</param>
    private void Manager_SaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
    {
      // The service is obtained outside the try block, but it is always released in the finally
      // block, together with clearing the wait status.
      IParamFeuilTrvStreamingService serviceSerie = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;

      try
      {
        Wait.EnableWaitStatus();
        
        ParamFeuilTrvStreamingParametre parametre =
          new ParamFeuilTrvStreamingParametre()
        {
          Id = this.FeuilleADupliquer.Id,
          DomaineFeuilTrvSourceId = this.FeuilleADupliquer.DomaineId,
          DomaineActivationId = this.FeuilleADupliquer.ListeEtatActivation[0].DomaineActivationId,
          FeuilleTravail = CurrentEntity
        };

        // Appel au service de Dublication
        using (StreamResponse response = serviceSerie.DupliquerFeuilleTravail(parametre))
        {
          // The stream is read only when the business result succeeds, and it is read before the
          // response is disposed at the end of the using block.
          if (CheckBusinessResult(response.Br))
          {
            // Ouvrir le flux entrant du code sérializé
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(FeuilleTravail));

            // Dé-sérialiser le flux entrant avec le XSD approprié afin que la propriété fonctionne utilise les données brutes du service
            this.FeuilleAAjouter = (FeuilleTravail)dataContractSerializer.ReadObject(response.Stream);
          }
          else
          {
            // Le service n'a pas fonctionné : Annuler la duplication et revenir dans l'interface
            e.Success = false;
          }
        }
      }
      finally
      {
        Wait.DisableWaitStatus();
        // This runs even when deserialisation throws, so the streaming service is always released.
        ServiceStreamingHelper.LibererServiceStreaming(serviceSerie);
      }
    }
    
    /// <summary>
    /// Initialises le contexte du module.
    /// </summary>
    /// <param name="feuilTrv">La feuille de travail à dupliquer.</param>
    public void InitialiserContexte(FeuilleTravail feuilTrv)
    {
      this.FeuilleADupliquer = feuilTrv;

      // The copy gets a new Id and IdFonctionnel in the current domain. Only the type is taken
      // from the source sheet.
      FeuilleTravail feuille = new FeuilleTravail()
      {
        DomaineId = ClientContext.Current.DomainId,
        Id = Guid.NewGuid(),
        IdFonctionnel =  Guid.NewGuid(),
        DateModification = DateTime.Now,
        PerimetreId = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId).Value.Id,
        TypeFeuille = feuilTrv.TypeFeuille
      };

      feuille.ListeVersion = new List<VersionFeuilTrv>();

      // The source versions are added by reference into a new list. The list is new, but the
      // version objects themselves are shared with the source sheet.
      feuille.ListeVersion.AddRange(feuilTrv.ListeVersion);

      this.CurrentEntity = feuille;
         
      // The label names the source sheet with the source's own perimeter, which can differ from
      // the copy's perimeter.
      this.LibelleFeuilTrvACopier = FeuilTrvRules.CreerLibelleFeuilTrvACopier(feuilTrv, this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre (feuilTrv.PerimetreId).Value);
    }

    /// <summary>
    /// Sets ou donne seulement la feuille à dupliquer.
    /// </summary>
    public FeuilleTravail FeuilleADupliquer { get; set; }

    /// <summary>
    /// Sets ou donne seulement la feuille duppliquée
    /// </summary>
    public FeuilleTravail FeuilleAAjouter { get; set; }
    
    /// <summary>
    /// Sets ou donne la propriété <see cref="LibelleFeuilTrvACopierProperty"/> du module
    /// </summary>
    public string LibelleFeuilTrvACopier
    {
      get
      {
        return this.GetValue(LibelleFeuilTrvACopierProperty);
      }

      set
      {
        this.SetValue(LibelleFeuilTrvACopierProperty, value);
      }
    }
  }
}
