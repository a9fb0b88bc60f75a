/*
 * Locks or unlocks accounting movements over a range of dates and accounts. InitialiserContexte
 * stores the caller's parameter. It then attaches the defaults handler only for the duration of
 * Manager.Add, so the new item gets the dossier, the exercice, locking mode, the exercice dates
 * and the lowest and highest account. On save, the module checks the date order, then the account
 * order, then that both dates fall inside an exercice. Only then does it call
 * VerrouillerMouvements or DeverrouillerMouvements, and it writes the outcome into the parameter.
 * TestUiFormProxy skips the data loads and accepts a null parameter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.VerrouillageMouvements;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Reflection;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
  //**** Form
  public partial class VerrouillageMouvementsForm
  {
    #region Membres
    #endregion

    #region Constructeur
    public VerrouillageMouvementsForm()
    {
      InitializeComponent();
      InitializeModule();
    }
    #endregion

    #region Proprietes
    public new VerrouillageMouvementsModule Module
    {
      get { return (VerrouillageMouvementsModule)InternalModule; }
      set { InternalModule = value; }
    }
    #endregion

    #region Methodes

    /// <summary>
    /// Marked for the proxy opener; it only switches the module into test mode and returns an empty
    /// BusinessResult. It changes behaviour only if it runs before InitialiserContexte.
    /// </summary>
    [UIFormProxyOpenerInitializeMethodAttribute()]
    public BusinessResult UIFormProxyOpenerTest()
    {
      BusinessResult result = new BusinessResult();

      Module.TestUiFormProxy = true;

      return result;
    }
    #endregion

    #region Evenements

    #endregion

    private void InitializeModule()
    {
      InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<VerrouillageMouvementsModule>();
    }
  }

  //**** Module
  public partial class VerrouillageMouvementsModule : UIItemModule<VerrouillageMouvementsUI, VerrouillageMouvements.VerrouillageMouvementsUIView>, IContexteInitialiseur<ParametreVerrouillageMouvementsEtValidationEcritures>
  {
    private bool _testUiFormProxy;
    /// <summary>
    /// Stays null until InitialiserContexte runs; both handlers dereference it, so a save must not
    /// happen before the context is set.
    /// </summary>
    private ParametreVerrouillageMouvementsEtValidationEcritures _contexte;

    public VerrouillageMouvementsModule()
    {
      // The save check is attached here; the defaults handler is attached by InitialiserContexte
      // only for the duration of its Manager.Add.
      this.Manager.SaveExecuted += new EventHandler<Windows.Data.ExecutedEventArgs>(Manager_SaveExecuted);
    }

    public override void OnInitialized()
    {
      base.OnInitialized();
    }

    public bool TestUiFormProxy
    {
      get { return _testUiFormProxy; }
      set { _testUiFormProxy = value; }
    }

    void VerrouillageMouvementsUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<VerrouillageMouvementsUI, VerrouillageMouvements.VerrouillageMouvementsUIView> e)
    {
      // Marked recordable before any loading, so the item can be saved even when the exercice or
      // account loads fail.
      e.IsRecordable = true;
      e.NewEntity.ExerciceId = _contexte.ExerciceId;
      e.NewEntity.DossierId = _contexte.DossierId;
      // New items default to locking; Manager_SaveExecuted reads this flag to choose between
      // locking and unlocking.
      e.NewEntity.EstVerrouillage = true;

      // In test mode the dates and accounts keep their type defaults and no provider is called.
      if (!TestUiFormProxy)
      {
        BusinessResult<Exercice> resultExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(_contexte.DossierId, _contexte.ExerciceId);
        if (CheckBusinessResult(resultExercice) && resultExercice.Value != null)
        {
          e.NewEntity.DateDebut = resultExercice.Value.DtDeb;
          e.NewEntity.DateFin = resultExercice.Value.DtFin;
        }
        BusinessResult<IEnumerable<Compte>> resultCompte = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(_contexte.DossierId, _contexte.ExerciceId);
        if (CheckBusinessResult(resultCompte) && resultCompte.Value != null)
        {
          // The range spans every loaded account; for example, with 401000, 512000 and 601000 it
          // runs from 401000 to 601000.
          e.NewEntity.CompteDebut = resultCompte.Value.ToList().Min(x => x.CompteInfosBase.Compte);
          e.NewEntity.CompteFin = resultCompte.Value.ToList().Max(x => x.CompteInfosBase.Compte);
        }
      }
    }

    /// <summary>
    /// A null parameter is accepted only in test mode, where an empty one is built; otherwise
    /// ArgumentNullException is thrown.
    /// </summary>
    public void InitialiserContexte(ParametreVerrouillageMouvementsEtValidationEcritures contexte)
    {
      if (contexte == null)
      {
        if (TestUiFormProxy)
        {
          contexte = new ParametreVerrouillageMouvementsEtValidationEcritures();
        }
        else
          throw new ArgumentNullException("contexte", "VerrouillageMouvementsModule.InitialiserContexte");
      }

      // Always true at this point, since a null parameter was either replaced or caused a throw.
      if (contexte != null)
      {
        _contexte = contexte;
        // Subscribed only around Manager.Add, so the defaults apply just to the item created here.
        // The finally block detaches the handler even if Add throws, so the view instance keeps no
        // reference to this module.
        VerrouillageMouvementsUIView.VerrouillageMouvementsUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<VerrouillageMouvementsUI, VerrouillageMouvements.VerrouillageMouvementsUIView>>(VerrouillageMouvementsUIViewInstance_SetDefaultValues);
        try
        {
          this.Manager.Add();
        }
        finally
        {
          VerrouillageMouvementsUIView.VerrouillageMouvementsUIViewInstance.SetDefaultValues -= new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<VerrouillageMouvementsUI, VerrouillageMouvements.VerrouillageMouvementsUIView>>(VerrouillageMouvementsUIViewInstance_SetDefaultValues);
        }
      }
    }

    /// <summary>
    /// Checks run in sequence, and each runs only if every earlier check passed; the service is
    /// called only when all of them succeed.
    /// </summary>
    void Manager_SaveExecuted(object sender, Windows.Data.ExecutedEventArgs e)
    {
      BusinessResult result = new BusinessResult();

      // The error is attached to DateFin when IsGreaterThan reports the start date against the end
      // date.
      if (this.CurrentItem.UpdatingEntity.DateDebut.IsGreaterThan(this.CurrentItem.UpdatingEntity.DateFin))
      {
        result.AddError(() => this.CurrentItem.DateFin, Lanlavik.Compta.Common.COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, Lanlavik.Compta.Common.ExerciceCodes.DateFinInvalide);
      }

      if (result.IsSuccess)
      {
        //verifier que les comptes debut et de fin soient en ordre croissant
        if (!CompteRules.EstCompteDebutInfCompteFin(this.CurrentItem.UpdatingEntity.CompteDebut, this.CurrentItem.UpdatingEntity.CompteFin))
        {
          // The account order is delegated to CompteRules.EstCompteDebutInfCompteFin; a failure is
          // attached to CompteFin.
          result.AddError(() => this.CurrentItem.CompteFin, Lanlavik.Compta.Common.COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CptDebutSupCptFin");
        }

        if (result.IsSuccess)
        {
          FiltreExercice filtre = new FiltreExercice();
          filtre.DossierId = this.CurrentEntity.DossierId;
          filtre.EtatExercice = null;

          // Each date must fall inside some exercice of the dossier; the code does not require
          // both dates to be in the same exercice.
          BusinessResult<Exercice> resultExerciceDeb = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, this.CurrentItem.UpdatingEntity.DateDebut);
          if (resultExerciceDeb.IsSuccess && resultExerciceDeb.Value != null)
          {
            BusinessResult<Exercice> resultExerciceFin = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, this.CurrentItem.UpdatingEntity.DateFin);
            if (resultExerciceFin.IsSuccess && resultExerciceFin.Value != null)
            {
              // The lock mode is read from CurrentEntity, while the dates and accounts are read
              // from the edited UpdatingEntity.
              if (this.CurrentEntity.EstVerrouillage)
              {
                // Merging feeds the service's violations into the same result that
                // CheckBusinessResult reports below.
                result.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<ComptaGenerale.Ecritures.IEcritureService>.Instance.VerrouillerMouvements(this.CurrentEntity.DossierId, this.CurrentItem.UpdatingEntity.DateDebut, this.CurrentItem.UpdatingEntity.DateFin,
                                                    this.CurrentItem.UpdatingEntity.CompteDebut, this.CurrentItem.UpdatingEntity.CompteFin));
              }
              else
              {
                result.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<ComptaGenerale.Ecritures.IEcritureService>.Instance.DeverrouillerMouvements(this.CurrentEntity.DossierId, this.CurrentItem.UpdatingEntity.DateDebut, this.CurrentItem.UpdatingEntity.DateFin,
                                                      this.CurrentItem.UpdatingEntity.CompteDebut, this.CurrentItem.UpdatingEntity.CompteFin));
              }

            }
            else
            {
              result.AddError(() => this.CurrentItem.DateFin, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, Lanlavik.Compta.Common.ExerciceCodes.DatesDansExerciceErronees);
            }
          }
          else
          {
            // When the start date matches no exercice, the end date is not looked up, and only
            // DateDebut gets the error.
            result.AddError(() => this.CurrentItem.DateDebut, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, Lanlavik.Compta.Common.ExerciceCodes.DatesDansExerciceErronees);
          }
        }
      }
      // CheckBusinessResult shows the collected violations and decides the save outcome. That
      // outcome is also stored on the parameter object the caller passed in.
      e.Success = CheckBusinessResult(result);
      _contexte.AfficherSynchroApresValidation = e.Success;
    }
  }
}
