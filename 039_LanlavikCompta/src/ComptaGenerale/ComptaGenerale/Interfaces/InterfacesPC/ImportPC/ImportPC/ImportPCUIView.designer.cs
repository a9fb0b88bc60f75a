using System;
using System.CodeDom.Compiler;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPC.ImportPC
{
  [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
  public class ImportPCUIView : EntityViewBase<ImportPCUI>
  {
    #region Defined properties
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<ImportPCUI, ImportPC.ImportPCUIView> ImportPCUIViewInstance = new EntityInstanceProperty<ImportPCUI, ImportPC.ImportPCUIView>();

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ImportPCUI, ImportPC.ImportPCUIView, string> NomCompletFichierProperty = new EntityValueProperty<ImportPCUI, ImportPC.ImportPCUIView, string>("NomCompletFichier");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ImportPCUI, ImportPC.ImportPCUIView, Guid> DossierIdProperty = new EntityValueProperty<ImportPCUI, ImportPC.ImportPCUIView, Guid>("DossierId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ImportPCUI, ImportPC.ImportPCUIView, Guid> ExerciceIdProperty = new EntityValueProperty<ImportPCUI, ImportPC.ImportPCUIView, Guid>("ExerciceId");
    #endregion

    #region Defined shortcuts
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string NomCompletFichier
    {
      get { return GetValue(NomCompletFichierProperty); }
      set { SetValue(NomCompletFichierProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid DossierId
    {
      get { return GetValue(DossierIdProperty); }
      set { SetValue(DossierIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid ExerciceId
    {
      get { return GetValue(ExerciceIdProperty); }
      set { SetValue(ExerciceIdProperty, value); }
    }
    #endregion

    #region Events

    static ImportPCUIView()
    {
      ImportPCUIViewInstance.SetDefaultValues += delegate (object sender, EntityInstancePropertySetDefaultValuesEventArgs<ImportPCUI, ImportPCUIView> e)
      {
        e.NewEntity.DossierId = ((IObjectProvider)e.EntityView.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
        e.NewEntity.ExerciceId = ((IObjectProvider)e.EntityView.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

        e.NewEntity.NomCompletFichier = "C:\\";
        if (!String.IsNullOrWhiteSpace(ParametresInterfacesPC.Default.DernierCheminUtilise))
        {
          if (System.IO.Directory.Exists(ParametresInterfacesPC.Default.DernierCheminUtilise))
          {
            e.NewEntity.NomCompletFichier = ParametresInterfacesPC.Default.DernierCheminUtilise;
          }
        }
      };
      ((ValuePropertyDescriptor<ImportPCUI, ImportPCUIView, string>)NomCompletFichierProperty).MaxLength = 260;
    }

    #endregion
  }
}
