namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.InterfaceScanFactForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
  public class InterfaceScanFactFormProxy : global::Lanlavik.Windows.UIFormProxy<InterfaceScanFactFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="InterfaceScanFactFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public InterfaceScanFactFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.InterfaceScanFactForm")
    {
    }
  }
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJourForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
  public class ConsultationMiseAJourFormProxy : global::Lanlavik.Windows.UIFormProxy<ConsultationMiseAJourFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConsultationMiseAJourFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public ConsultationMiseAJourFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJourForm")
    {
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on InformationDecommissionForm from CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
  public class InformationDecommissionFormProxy : global::Lanlavik.Windows.UIFormProxy<InformationDecommissionFormProxy>
  {

    /// <summary>
    /// Initializes a new instance of the InformationDecommissionFormProxy class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public InformationDecommissionFormProxy() : 
            base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDecommissionForm")
    {
    }
}

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.SaisieChoixDestinataireTransfPSDossierForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SaisieChoixDestinataireTransfPSDossierFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieChoixDestinataireTransfPSDossierFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisieChoixDestinataireTransfPSDossierFormProxy" /> class.
    /// </summary>
    public SaisieChoixDestinataireTransfPSDossierFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.SaisieChoixDestinataireTransfPSDossierForm")
    {
    }

    /// <summary>
    /// Shows the form of type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.SaisieChoixDestinataireTransfPSDossierForm as modal.
    /// </summary>
    /// <param name="choixDestinataire">The form's parameter with type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ChoixDestinataireTransfPSDossierUI.</param>
    /// <returns>The result of the action during the execution of the dialog's form as type <see cref="Lanlavik.Windows.DialogResult"/>.</returns>
    public global::Lanlavik.Windows.DialogResult ShowModal(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ChoixDestinataireTransfPSDossierUI choixDestinataire)
    {
      var parameters = new object[] { choixDestinataire };
      return (global::Lanlavik.Windows.DialogResult)this.InvokeFunction("ShowModal", parameters);
    }
  }
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
  public class TransfPSDossierFormProxy : global::Lanlavik.Windows.UIFormProxy<TransfPSDossierFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TransfPSDossierFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public TransfPSDossierFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm")
    {
    }

    /// <summary>
    /// Shows the form of type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm as modal.
    /// </summary>
    /// <param name="filtre">The form's parameter with type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.FiltreTransfPSDossier.</param>
    /// <param name="estWebTransfertUtilise">The form's parameter with type System.Nullable`1[[System.Boolean]].</param>
    /// <returns>The result of the action during the execution of the dialog's form as type <see cref="Lanlavik.Data.BusinessResult"/>.</returns>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public global::Lanlavik.Data.BusinessResult ShowModal(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.FiltreTransfPSDossier filtre, global::System.Nullable<global::System.Boolean> estWebTransfertUtilise)
    {
      var parameters = new object[] { filtre, estWebTransfertUtilise };
      return (global::Lanlavik.Data.BusinessResult)this.InvokeFunction("ShowModal", parameters);
    }
  }

  namespace UIControls
  {
    /// <summary>
    /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.UIControls.MoniteurTransfPSForm form of CO.ComptaGenerale.UI.
    /// </summary>
    public class MoniteurTransfPSFormProxy : global::Lanlavik.Windows.UIFormProxy<MoniteurTransfPSFormProxy>
    {
      /// <summary>
      /// Initializes a new instance of the <see cref="MoniteurTransfPSFormProxy" /> class.
      /// </summary>
      public MoniteurTransfPSFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.UIControls.MoniteurTransfPSForm")
      {
      }

      /// <summary>
      /// Calls the method Launch.
      /// </summary>
      /// <param name="context">Parameter context of type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs.ContexteMoniteurTransfPS.</param>
      /// <returns>The result of the method of type Lanlavik.Progiciel.Data.Treatment.TreatmentReport.</returns>
      public global::Lanlavik.Progiciel.Data.Treatment.TreatmentReport Launch(global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs.ContexteMoniteurTransfPS context)
      {
        var parameters = new object[] { context };
        return (global::Lanlavik.Progiciel.Data.Treatment.TreatmentReport)this.InvokeFunction("Launch", parameters);
      }

      /// <summary>
      /// Calls the method Update.
      /// </summary>
      public void Update()
      {
        var parameters = new object[] {  };
        this.InvokeFunction("Update", parameters);
      }

      /// <summary>
      /// Calls the method ActualiseAvanceeTraitement.
      /// </summary>
      /// <param name="traitementEnCours">Parameter traitementEnCours of type Lanlavik.Progiciel.Data.Treatment.TreatmentReport.</param>
      public void ActualiseAvanceeTraitement(global::Lanlavik.Progiciel.Data.Treatment.TreatmentReport traitementEnCours)
      {
        var parameters = new object[] { traitementEnCours };
        this.InvokeFunction("ActualiseAvanceeTraitement", parameters);
      }

      /// <summary>
      /// Calls the method ActualiseFinTraitement.
      /// </summary>
      /// <param name="traitementEnCours">Parameter traitementEnCours of type Lanlavik.Progiciel.Data.Treatment.TreatmentReport.</param>
      public void ActualiseFinTraitement(global::Lanlavik.Progiciel.Data.Treatment.TreatmentReport traitementEnCours)
      {
        var parameters = new object[] { traitementEnCours };
        this.InvokeFunction("ActualiseFinTraitement", parameters);
      }
    }
  }
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
  namespace UIControls.Internal
  {
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieChoixConflitEmplacementForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SaisieChoixConflitEmplacementFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieChoixConflitEmplacementFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisieChoixConflitEmplacementFormProxy" /> class.
    /// </summary>
    public SaisieChoixConflitEmplacementFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieChoixConflitEmplacementForm")
    {
    }

    /// <summary>
    /// Calls the method ShowSaisie.
    /// </summary>
    /// <param name="nomPoste">Parameter nomPoste of type System.String.</param>
    /// <param name="nomServeur">Parameter nomServeur of type System.String.</param>
    /// <param name="nomDossier">Parameter nomDossier of type System.String.</param>
    /// <param name="typePosteCourant">Parameter typePosteCourant of type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste.</param>
    /// <returns>The result of the method of type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeResolutionConflit.</returns>
    public global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeResolutionConflit ShowSaisie(global::System.String nomPoste, global::System.String nomServeur, global::System.String nomDossier, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePosteCourant)
    {
      var parameters = new object[] { nomPoste, nomServeur, nomDossier, typePosteCourant };
      return (global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeResolutionConflit)this.InvokeFunction("ShowSaisie", parameters);
    }
  }
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
  using System.CodeDom.Compiler;

  namespace UIControls.Internal
  {
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieInitEmplacementDossierForm form of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
  public class SaisieInitEmplacementDossierFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieInitEmplacementDossierFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisieInitEmplacementDossierFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public SaisieInitEmplacementDossierFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieInitEmpl" +
        "acementDossierForm")
    {
    }

    /// <summary>
    /// Calls the method ShowSaisie.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public void ShowSaisie()
    {
      var parameters = new object[] {  };
      this.InvokeFunction("ShowSaisie", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class ConsultationRapportTransfPSFormProxy : global::Lanlavik.Windows.UIFormProxy<ConsultationRapportTransfPSFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConsultationRapportTransfPSFormProxy" /> class.
    /// </summary>
    public ConsultationRapportTransfPSFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTran" +
        "sfPSForm")
    {
    }

    /// <summary>
    /// Shows the form of type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm as modal.
    /// </summary>
    /// <param name="listeRapportTransfPS">The form's parameter with type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.RapportTransfPSUI]].</param>
    /// <param name="typeRapportTransfPS">The form's parameter with type Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeRapportTransfPS.</param>
    public void ShowModal(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.RapportTransfPSUI> listeRapportTransfPS, global::Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeRapportTransfPS typeRapportTransfPS)
    {
      var parameters = new object[] { listeRapportTransfPS, typeRapportTransfPS };
      this.InvokeFunction("ShowModal", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieMajEtatDossierForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SaisieMajEtatDossierFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieMajEtatDossierFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisieMajEtatDossierFormProxy" /> class.
    /// </summary>
    public SaisieMajEtatDossierFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieMajEtatDossierForm" +
        "")
    {
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefSauvegardeForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SaisiePrefSauvegardeFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisiePrefSauvegardeFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisiePrefSauvegardeFormProxy" /> class.
    /// </summary>
    public SaisiePrefSauvegardeFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefSauvegardeForm" +
        "")
    {
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefTransfertsPosteServeurForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SaisiePrefTransfertsPosteServeurFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisiePrefTransfertsPosteServeurFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisiePrefTransfertsPosteServeurFormProxy" /> class.
    /// </summary>
    public SaisiePrefTransfertsPosteServeurFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefTransfe" +
        "rtsPosteServeurForm")
    {
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefWebTransfertForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SaisiePrefWebTransfertFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisiePrefWebTransfertFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisiePrefWebTransfertFormProxy" /> class.
    /// </summary>
    public SaisiePrefWebTransfertFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefWebTransfer" +
        "tForm")
    {
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SaisieParametrageTransfertServeurFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieParametrageTransfertServeurFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisieParametrageTransfertServeurFormProxy" /> class.
    /// </summary>
    public SaisieParametrageTransfertServeurFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParamet" +
        "rageTransfertServeurForm")
    {
    }
  }
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichierSynchroForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
  public class ConsultationFichierSynchroFormProxy : global::Lanlavik.Windows.UIFormProxy<ConsultationFichierSynchroFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConsultationFichierSynchroFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public ConsultationFichierSynchroFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichierSynchroForm")
    {
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ProgressionEchangesPlateformeForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
  public class ProgressionEchangesPlateformeFormProxy : global::Lanlavik.Windows.UIFormProxy<ProgressionEchangesPlateformeFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressionEchangesPlateformeFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public ProgressionEchangesPlateformeFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ProgressionEchangesPlateformeForm")
    {
    }

    /// <summary>
    /// Calls the method MettreAJourBarreProgressionDetail.
    /// </summary>
    /// <param name="valeur">Parameter valeur of type System.Int32.</param>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public void MettreAJourBarreProgressionDetail(global::System.Int32 valeur)
    {
      var parameters = new object[] { valeur };
      this.InvokeFunction("MettreAJourBarreProgressionDetail", parameters);
    }

    /// <summary>
    /// Calls the method MettreAJourTitre.
    /// </summary>
    /// <param name="valeur">Parameter valeur of type System.String.</param>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public void MettreAJourTitre(global::System.String valeur)
    {
      var parameters = new object[] { valeur };
      this.InvokeFunction("MettreAJourTitre", parameters);
    }

    /// <summary>
    /// Calls the method MettreAJourSousTitre.
    /// </summary>
    /// <param name="valeur">Parameter valeur of type System.String.</param>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public void MettreAJourSousTitre(global::System.String valeur)
    {
      var parameters = new object[] { valeur };
      this.InvokeFunction("MettreAJourSousTitre", parameters);
    }

    /// <summary>
    /// Calls the method OnStart.
    /// </summary>
    /// <param name="valeurAvancement">Parameter valeurAvancement of type System.Int64.</param>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public void OnStart(global::System.Int64 valeurAvancement)
    {
      var parameters = new object[] { valeurAvancement };
      this.InvokeFunction("OnStart", parameters);
    }

    /// <summary>
    /// Calls the method OnProgress.
    /// </summary>
    /// <param name="valeurAvancement">Parameter valeurAvancement of type System.Int32.</param>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public void OnProgress(global::System.Int32 valeurAvancement)
    {
      var parameters = new object[] { valeurAvancement };
      this.InvokeFunction("OnProgress", parameters);
    }
  }
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.IntegrationParametrageDev of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
  public class IntegrationParametrageDevProxy : global::Lanlavik.Windows.UIFormProxy<IntegrationParametrageDevProxy>
  {

    /// <summary>
    /// Initializes a new instance of the IntegrationParametrageDevProxy class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public IntegrationParametrageDevProxy() : 
            base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.IntegrationParametrageDev")
    {
    }
}
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationLiaisonListeEntrepriseForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
  public class CynebexFactConfirmationLiaisonListeEntrepriseFormProxy : global::Lanlavik.Windows.UIFormProxy<CynebexFactConfirmationLiaisonListeEntrepriseFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CynebexFactConfirmationLiaisonListeEntrepriseFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
    public CynebexFactConfirmationLiaisonListeEntrepriseFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationLiaisonListeE" +
        "ntrepriseForm")
    {
    }

    /// <summary>
    /// Calls the method OuvrirModale.
    /// </summary>
    /// <param name="listeEntreprise">Parameter listeEntreprise of type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.EntrepriseCynebexFact]].</param>
    /// <returns>The result of the method of type Lanlavik.Data.BusinessResult`1[[System.String]].</returns>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
    public global::Lanlavik.Data.BusinessResult<global::System.String> OuvrirModale(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.EntrepriseCynebexFact> listeEntreprise)
    {
      var parameters = new object[] { listeEntreprise };
      return (global::Lanlavik.Data.BusinessResult<global::System.String>)this.InvokeFunction("OuvrirModale", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationReceptionExportForm form of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
  public class CynebexFactConfirmationReceptionExportFormProxy : global::Lanlavik.Windows.UIFormProxy<CynebexFactConfirmationReceptionExportFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CynebexFactConfirmationReceptionExportFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public CynebexFactConfirmationReceptionExportFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationReceptionExportF" +
        "orm")
    {
    }

    /// <summary>
    /// Calls the method ConfirmerIntegrationExport.
    /// </summary>
    /// <param name="export">Parameter export of type Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.DescriptionExportCynebexFact.</param>
    /// <returns>The result of the method of type Lanlavik.Data.BusinessResult.</returns>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public global::Lanlavik.Data.BusinessResult ConfirmerIntegrationExport(global::Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.DescriptionExportCynebexFact export)
    {
      var parameters = new object[] { export };
      return (global::Lanlavik.Data.BusinessResult)this.InvokeFunction("ConfirmerIntegrationExport", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.CynebexFactIdentificationForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
  public class CynebexFactIdentificationFormProxy : global::Lanlavik.Windows.UIFormProxy<CynebexFactIdentificationFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CynebexFactIdentificationFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public CynebexFactIdentificationFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.CynebexFactIdentificationForm")
    {
    }

    /// <summary>
    /// Calls the method DemanderIdentifiantsCynebexFact.
    /// </summary>
    /// <param name="loginSaisiPrecedemment">Parameter loginSaisiPrecedemment of type System.String.</param>
    /// <returns>The result of the method of type Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.IdentifiantCynebexFact.</returns>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public global::Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.IdentifiantCynebexFact DemanderIdentifiantsCynebexFact(global::System.String loginSaisiPrecedemment)
    {
      var parameters = new object[] { loginSaisiPrecedemment };
      return (global::Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.IdentifiantCynebexFact)this.InvokeFunction("DemanderIdentifiantsCynebexFact", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.SaisieParametresExportCynebexFactForm form of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
  public class SaisieParametresExportCynebexFactFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieParametresExportCynebexFactFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisieParametresExportCynebexFactFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public SaisieParametresExportCynebexFactFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.SaisieParametresExportCynebexFactForm")
    {
    }

    /// <summary>
    /// Calls the method OuvrirFenetre.
    /// </summary>
    /// <returns>The result of the method of type Lanlavik.Data.BusinessResult`1[[Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.ParametresExportCynebexFact]].</returns>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.ParametresExportCynebexFact> OuvrirFenetre()
    {
      var parameters = new object[] {  };
      return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.ParametresExportCynebexFact>)this.InvokeFunction("OuvrirFenetre", parameters);
    }
  }
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.SaisieExportFichierFECForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SaisieExportFichierFECFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieExportFichierFECFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SaisieExportFichierFECFormProxy" /> class.
    /// </summary>
    public SaisieExportFichierFECFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.SaisieExportFichierFECForm")
    {
    }
  }
}namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.AssistantEnvoiEchangePrestForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
  public class AssistantEnvoiEchangePrestFormProxy : global::Lanlavik.Windows.UIFormProxy<AssistantEnvoiEchangePrestFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AssistantEnvoiEchangePrestFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public AssistantEnvoiEchangePrestFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.AssistantEnvoiEchangePrestForm")
    {
    }

    /// <summary>
    /// Calls the method LancerAssistantEnvoi.
    /// </summary>
    /// <param name="appelant">Parameter appelant of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange.</param>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public void LancerAssistantEnvoi(global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange appelant)
    {
      var parameters = new object[] { appelant };
      this.InvokeFunction("LancerAssistantEnvoi", parameters);
    }

    /// <summary>
    /// Calls the method LancerGenerationEchangePrestWWZAutomatique.
    /// </summary>
    /// <param name="repertoireTravailAssistant">Parameter repertoireTravailAssistant of type System.IO.DirectoryInfo.</param>
    /// <param name="repertoireTravailBrique">Parameter repertoireTravailBrique of type System.IO.DirectoryInfo.</param>
    /// <param name="identifiantRapport">Parameter identifiantRapport of type System.Guid.</param>
    /// <param name="appelantEchange">Parameter appelantEchange of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange.</param>
    /// <param name="definition">Parameter definition of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.DefinitionFormatV13EchangePrest.</param>
    /// <param name="cheminFichierDestination">Parameter cheminFichierDestination of type System.String.</param>
    /// <returns>The result of the method of type Lanlavik.Data.BusinessResult`1[[System.Boolean]].</returns>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public global::Lanlavik.Data.BusinessResult<global::System.Boolean> LancerGenerationEchangePrestWWZAutomatique(global::System.IO.DirectoryInfo repertoireTravailAssistant, global::System.IO.DirectoryInfo repertoireTravailBrique, global::System.Guid identifiantRapport, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange appelantEchange, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.DefinitionFormatV13EchangePrest definition, global::System.String cheminFichierDestination)
    {
      var parameters = new object[] { repertoireTravailAssistant, repertoireTravailBrique, identifiantRapport, appelantEchange, definition, cheminFichierDestination };
      return (global::Lanlavik.Data.BusinessResult<global::System.Boolean>)this.InvokeFunction("LancerGenerationEchangePrestWWZAutomatique", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.AssistantReceptionEchangePrestForm of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
  public class AssistantReceptionEchangePrestFormProxy : global::Lanlavik.Windows.UIFormProxy<AssistantReceptionEchangePrestFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AssistantReceptionEchangePrestFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public AssistantReceptionEchangePrestFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.AssistantReceptionEchangePrestFo" +
        "rm")
    {
    }

    /// <summary>
    /// Calls the method LancerReceptionManuelle.
    /// </summary>
    /// <param name="appelant">Parameter appelant of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange.</param>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public void LancerReceptionManuelle(global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange appelant)
    {
      var parameters = new object[] { appelant };
      this.InvokeFunction("LancerReceptionManuelle", parameters);
    }

    /// <summary>
    /// Calls the method LancerReceptionEchangePrestSuivantFichier.
    /// </summary>
    /// <param name="repertoireTravailAssistant">Parameter repertoireTravailAssistant of type System.IO.DirectoryInfo.</param>
    /// <param name="repertoireTravailBrique">Parameter repertoireTravailBrique of type System.IO.DirectoryInfo.</param>
    /// <param name="identifiantRapport">Parameter identifiantRapport of type System.Guid.</param>
    /// <param name="typeFichierEchangeImporte">Parameter typeFichierEchangeImporte of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeFichierEchangeImporte.</param>
    /// <param name="cheminFichierAImporter">Parameter cheminFichierAImporter of type System.String.</param>
    /// <param name="appelantEchange">Parameter appelantEchange of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange.</param>
    /// <param name="afficherBr">Parameter afficherBr of type System.Boolean.</param>
    /// <param name="receptionWwzAutomatique">Parameter receptionWwzAutomatique of type System.Boolean.</param>
    /// <returns>The result of the method of type Lanlavik.Data.BusinessResult`1[[Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.ModeIntegrationEchangePrest]].</returns>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.ModeIntegrationEchangePrest> LancerReceptionEchangePrestSuivantFichier(global::System.IO.DirectoryInfo repertoireTravailAssistant, global::System.IO.DirectoryInfo repertoireTravailBrique, global::System.Guid identifiantRapport, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeFichierEchangeImporte typeFichierEchangeImporte, global::System.String cheminFichierAImporter, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange appelantEchange, global::System.Boolean afficherBr, global::System.Boolean receptionWwzAutomatique)
    {
      var parameters = new object[] { repertoireTravailAssistant, repertoireTravailBrique, identifiantRapport, typeFichierEchangeImporte, cheminFichierAImporter, appelantEchange, afficherBr, receptionWwzAutomatique };
      return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.ModeIntegrationEchangePrest>)this.InvokeFunction("LancerReceptionEchangePrestSuivantFichier", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class IntegrationInterfaceYoozFormProxy : global::Lanlavik.Windows.UIFormProxy<IntegrationInterfaceYoozFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="IntegrationInterfaceYoozFormProxy" /> class.
    /// </summary>
    public IntegrationInterfaceYoozFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm")
    {
    }

    /// <summary>
    /// Shows the form of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm as modal.
    /// </summary>
    public void ShowModal()
    {
      var parameters = new object[] {  };
      this.InvokeFunction("ShowModal", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ProgressionEchangeBasiqueForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class ProgressionEchangePrestFormProxy : global::Lanlavik.Windows.UIFormProxy<ProgressionEchangePrestFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressionEchangePrestFormProxy" /> class.
    /// </summary>
    public ProgressionEchangePrestFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ProgressionEchangeBasiqueForm")
    {
    }

    /// <summary>
    /// Calls the method MettreAJourBarreProgressionDetail.
    /// </summary>
    /// <param name="valeur">Parameter valeur of type System.Int32.</param>
    public void MettreAJourBarreProgressionDetail(global::System.Int32 valeur)
    {
      var parameters = new object[] { valeur };
      this.InvokeFunction("MettreAJourBarreProgressionDetail", parameters);
    }

    /// <summary>
    /// Calls the method MettreAJourTitre.
    /// </summary>
    /// <param name="valeur">Parameter valeur of type System.String.</param>
    public void MettreAJourTitre(global::System.String valeur)
    {
      var parameters = new object[] { valeur };
      this.InvokeFunction("MettreAJourTitre", parameters);
    }

    /// <summary>
    /// Calls the method MettreAJourSousTitre.
    /// </summary>
    /// <param name="valeur">Parameter valeur of type System.String.</param>
    public void MettreAJourSousTitre(global::System.String valeur)
    {
      var parameters = new object[] { valeur };
      this.InvokeFunction("MettreAJourSousTitre", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.SelectionIntegrationFichierForm form of CO.ComptaGenerale.UI.
  /// </summary>
  [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
  public class SelectionIntegrationFichierFormProxy : global::Lanlavik.Windows.UIFormProxy<SelectionIntegrationFichierFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SelectionIntegrationFichierFormProxy" /> class.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public SelectionIntegrationFichierFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.SelectionIntegrationFichierForm" +
        "")
    {
    }

    /// <summary>
    /// Calls the method AfficherFenetreSelection.
    /// </summary>
    /// <param name="listeFichiers">Parameter listeFichiers of type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest]].</param>
    /// <param name="option">Parameter option of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.OptionReceptionEchange.</param>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public void AfficherFenetreSelection(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.FichierEchangesPrest> listeFichiers, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.OptionReceptionEchange option)
    {
      var parameters = new object[] { listeFichiers, option };
      this.InvokeFunction("AfficherFenetreSelection", parameters);
    }
  }

  /// <summary>
  /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm form of CO.ComptaGenerale.UI.
  /// </summary>
  public class SelectionYOOZFormProxy : global::Lanlavik.Windows.UIFormProxy<SelectionYOOZFormProxy>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SelectionYOOZFormProxy" /> class.
    /// </summary>
    public SelectionYOOZFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm")
    {
    }

    /// <summary>
    /// Shows the form of type Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm as modal.
    /// </summary>
    public void ShowModal()
    {
      var parameters = new object[] {  };
      this.InvokeFunction("ShowModal", parameters);
    }
  }

  namespace UIControls
  {
    /// <summary>
    /// Strongly-typed proxy based on Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIControls.ReceptionEtapeCommentaireControl control of CO.ComptaGenerale.UI.
    /// </summary>
    public class ReceptionEtapeCommentaireControlProxy : global::Lanlavik.Windows.UIFormProxy<ReceptionEtapeCommentaireControlProxy>
    {
      /// <summary>
      /// Initializes a new instance of the <see cref="ReceptionEtapeCommentaireControlProxy" /> class.
      /// </summary>
      public ReceptionEtapeCommentaireControlProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIControls.ReceptionEtapeCommenta" +
          "ireControl")
      {
      }
    }
  }
}
