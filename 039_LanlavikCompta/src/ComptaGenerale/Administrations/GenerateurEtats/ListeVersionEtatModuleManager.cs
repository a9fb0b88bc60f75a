using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
  /// <summary>
  /// Manager permettant la gestion des actions et l'affichage du module du <see cref="ListeVersionEtatModule"/>.
  /// </summary>
  public class ListeVersionEtatModuleManager : UIListModuleManager
  {
    /// <summary>
    /// Module concerné
    /// </summary>
    public ListeVersionEtatModule Module
    {
      get { return this.UIModule as ListeVersionEtatModule; }
    }

    /// <summary>
    /// Exécution de la création de la version d'état au clic sur le bouton Ajouter.
    /// </summary>
    protected override bool OnAppendExecuted(ExecutedEventArgs e)
    {
      ParamEtat etatId = Module.EtatCourant;

      Tuple<ParamVersionEtat, string> donneesForm =
         SaisieVersionEtatFormProxy.Instance.OuvrirModale(etatId.Code, etatId.Libelle, this.Module.UpdatingEntity.CurrentItems.ToList(), EtatRules.DonnerVersionTravailDefaut(this.Module.UpdatingEntity.CurrentItems.ToList()).NumeroVersion);

      if (donneesForm != null)
      {
        // A new domain characteristic id is generated for every added version, so two versions
        // never share one.
        donneesForm.Item1.CaracteristiqueDomaineId = Guid.NewGuid();
        this.Module.CurrentItems.AddEntity(donneesForm.Item1);

        // Item2 is set on the last entity, which assumes AddEntity appends the new version at the
        // end of CurrentItems.
        this.Module.CurrentItems.Last().NoVersionModele = donneesForm.Item2;

        // Saves right away, so the new version is persisted without a separate Save action.
        this.Module.Manager.SaveExecutedDefault(this.Module);
      }

      // Returns true even when the dialog is cancelled and nothing is added.
      return true;
    }
  }
}
