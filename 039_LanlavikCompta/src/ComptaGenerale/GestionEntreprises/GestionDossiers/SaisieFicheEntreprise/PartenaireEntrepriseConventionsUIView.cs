using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
  public class PartenaireEntrepriseConventionsUIView : EntityViewBase<PartenaireEntrepriseConventionsUI>
  {
    static PartenaireEntrepriseConventionsUIView()
    {
      PartenaireEntrepriseConventionsUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView>>(PartenaireEntrepriseConventionsUIViewInstance_Validating);
    }

    public PartenaireEntrepriseConventionsUIView()
    {
    }

    private static void PartenaireEntrepriseConventionsUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView> e)
    {
      if (e.EntityView.ListeConventions.IsNullOrEmpty())
        return;
      foreach (ConventionView convention in (IEnumerable<ConventionView>)e.EntityView.ListeConventions)
      {
        if (!convention.DateDebut.HasValue)
          e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.AjoutConventionDateDebutVide", new object[0]);
        ParametresTiersBusinessDataProvider businessDataProvider = e.EntityView.Module.InstanceFor<ParametresTiersBusinessDataProvider>((IObjectDescription<ParametresTiersBusinessDataProvider>) ParametresTiersBusinessDataProvider.DefaultDescription);
        BusinessResult<TypeConvention> businessResult = businessDataProvider.LireTypeConvention(convention.TypeConventionId);
        e.BusinessResult.Merge((BusinessResult) businessResult);
        if (businessResult.IsSuccess)
        {
          HashSet<FormatEDI> listeFormat = new HashSet<FormatEDI>();
          foreach (TypeConventionFormatEDI convMemTyp in businessResult.Value.ListeFormatEDI)
          {
            FormatEDI? formatEDI = convMemTyp.FormatEDI;
            if (formatEDI.HasValue && !listeFormat.Contains((FormatEDI) formatEDI))
              listeFormat.Add((FormatEDI) formatEDI);
          }
          BusinessResult businessResult1 = e.EntityView.ComparerConvention(e.EntityView.ListeConventions, convention, businessResult.Value, listeFormat);
          e.BusinessResult.Merge(businessResult1);
          if (!businessResult1.IsSuccess)
            break;
        }
      }
    }

    private BusinessResult ComparerConvention(ListView<ConventionView> listeConventions, ConventionView convention, TypeConvention typeConvention, HashSet<FormatEDI> listeFormat)
    {
      BusinessResult businessResult1 = new BusinessResult();
      foreach (ConventionView listeConvention in (IEnumerable<ConventionView>) listeConventions)
      {
        if ((object) convention != (object) listeConvention)
        {
          if (GuidHelper.IsEqual(convention.TypeConventionId, listeConvention.TypeConventionId))
          {
            if (!convention.DateFin.HasValue)
            {
              if (listeConvention.DateFin.HasValue && !DateHelper.IsGreaterThan(listeConvention.DateFin.Value, convention.DateDebut, DateComparisonType.DateOnly))
                continue;
              businessResult1.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.AjoutConventionImpossiblePasDtFin", new object[0]);
            }
            else if (!listeConvention.DateFin.HasValue)
            {
              if (DateHelper.IsGreaterThan(convention.DateFin.Value, listeConvention.DateDebut, DateComparisonType.DateOnly))
                businessResult1.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.AjoutConventionImpossible", new object[0]);
            }
            else
            {
              bool debutDansPeriode = DateHelper.IsGreaterThan(convention.DateDebut, listeConvention.DateDebut, DateComparisonType.DateOnly) && DateHelper.IsLessThan(convention.DateDebut, listeConvention.DateFin, DateComparisonType.DateOnly);
              bool finDansPeriode = DateHelper.IsGreaterThan(convention.DateFin.Value, listeConvention.DateDebut, DateComparisonType.DateOnly) && DateHelper.IsLessThan(convention.DateFin.Value, listeConvention.DateFin, DateComparisonType.DateOnly);
              if (!debutDansPeriode && !finDansPeriode)
                continue;
              businessResult1.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.AjoutConventionImpossible", new object[0]);
            }
          }
          else
          {
            BusinessResult businessResult2 = this.VerifierFormatsConventions(typeConvention, listeConvention, listeFormat);
            businessResult1.Merge(businessResult2);
            if (!businessResult2.IsSuccess)
              break;
          }
        }
      }
      return businessResult1;
    }

    private BusinessResult VerifierFormatsConventions(TypeConvention typeConvention, ConventionView conventionAComparer, HashSet<FormatEDI> listeFormat)
    {
      BusinessResult businessResult1 = new BusinessResult();
      if (typeConvention != null)
      {
        ParametresTiersBusinessDataProvider businessDataProvider = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>((IObjectDescription<ParametresTiersBusinessDataProvider>) ParametresTiersBusinessDataProvider.DefaultDescription);
        BusinessResult<TypeConvention> businessResult2 = businessDataProvider.LireTypeConvention(conventionAComparer.TypeConventionId);
        businessResult1.Merge((BusinessResult) businessResult2);
        if (businessResult2.IsSuccess && businessResult2.Value != null)
        {
          foreach (TypeConventionFormatEDI convMemTyp in businessResult2.Value.ListeFormatEDI)
          {
            FormatEDI? formatEDI = convMemTyp.FormatEDI;
            if (formatEDI.HasValue && listeFormat.Contains(formatEDI.Value))
            {
              businessResult1.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.AjoutConvMemTypImpossible", new object[0]);
              break;
            }
          }
        }
      }
      return businessResult1;
    }

    internal void AjoutConvention(Convention convention)
    {
      if (this.ListeConventions == null)
      {
        this.SetValueWithoutEdit<PartenaireEntrepriseConventionsUIView, Convention, ConventionView, ListView<ConventionView>>(ListeConventionsProperty, new List<Convention>());
        this.ListeConventions.AddEntity((object) convention);
      }
      else
      {
        BusinessResult<TypeConvention> businessResult1 = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>((IObjectDescription<ParametresTiersBusinessDataProvider>) ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(convention.TypeConventionId);
        if (!this.CheckBusinessResult((BusinessResult) businessResult1) || businessResult1.Value == null)
          return;
        if (businessResult1.Value.ListeFormatEDI == null || businessResult1.Value.ListeFormatEDI.Count == 0)
        {
          this.ListeConventions.AddEntity((object) convention);
        }
        else
        {
          bool flag = false;
          foreach (TypeConventionFormatEDI convMemTyp1 in businessResult1.Value.ListeFormatEDI)
          {
            foreach (ConventionView listeConvention in (IEnumerable<ConventionView>) this.ListeConventions)
            {
              BusinessResult<TypeConvention> businessResult2 = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>((IObjectDescription<ParametresTiersBusinessDataProvider>) ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(listeConvention.TypeConventionId);
              if (this.CheckBusinessResult((BusinessResult) businessResult2) && businessResult2.Value != null && businessResult2.Value.ListeFormatEDI != null)
              {
                foreach (TypeConventionFormatEDI convMemTyp2 in businessResult2.Value.ListeFormatEDI)
                {
                  if (convMemTyp2.FormatEDI.HasValue && convMemTyp1.FormatEDI.HasValue && convMemTyp2.FormatEDI.Value == convMemTyp1.FormatEDI.Value && !listeConvention.DateFin.HasValue)
                  {
                    flag = true;
                    break;
                  }
                }
                if (flag)
                  break;
              }
            }
            if (flag)
              break;
          }
          if (flag)
          {
            DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.AjoutConventionImpossiblePasDtFin", MessageBoxButton.OK);
          }
          else
          {
            this.ListeConventions.BeginEdit();
            this.ListeConventions.AddEntity((object) convention, ListViewAddState.AddRange);
          }
        }
      }
    }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtDebutAdhesion
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.PartenaireEntrepriseConventionsUIView.DtDebutAdhesionProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.PartenaireEntrepriseConventionsUIView.DtDebutAdhesionProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtFinAdhesion
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.PartenaireEntrepriseConventionsUIView.DtFinAdhesionProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.PartenaireEntrepriseConventionsUIView.DtFinAdhesionProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.Partenaires.ConventionView> ListeConventions
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.Partenaires.ConventionView>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.PartenaireEntrepriseConventionsUIView.ListeConventionsProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrAdherent
        {
            get
            {
                return this.GetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.PartenaireEntrepriseConventionsUIView.NrAdherentProperty);
            }
            set
            {
                this.SetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.PartenaireEntrepriseConventionsUIView.NrAdherentProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView> PartenaireEntrepriseConventionsUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView>();
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, System.Nullable<System.DateTime>> DtDebutAdhesionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, System.Nullable<System.DateTime>>("DtDebutAdhesion");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, System.Nullable<System.DateTime>> DtFinAdhesionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, System.Nullable<System.DateTime>>("DtFinAdhesion");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, Lanlavik.CFGIP.General.Tiers.Partenaires.Convention, Lanlavik.CFGIP.General.Tiers.Partenaires.ConventionView> ListeConventionsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, Lanlavik.CFGIP.General.Tiers.Partenaires.Convention, Lanlavik.CFGIP.General.Tiers.Partenaires.ConventionView>("ListeConventions");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, string> NrAdherentProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities.PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, string>("NrAdherent");
    }
}
