#region

using System.Linq.Expressions;
using Lanlavik.CFGIP.Common;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace 
Lanlavik
.CFGIP.General
.Tiers.Utilisateurs.ChangementMotDePasse;

/// <summary>
/// Informations saisies lors du changement de mot de passe d'un utilisateur
/// </summary>
public class InfosChangementMotDePasseView : EntityViewBase<InfosChangementMotDePasse>
{
    #region Références précompilées des attributs de la classes

	///{DESIGNERINTERFACE}
	public static readonly ViewValueProperty<InfosChangementMotDePasseView, string>																ConfirmationNouveauMotDePasseProperty	= new ("ConfirmationNouveauMotDePasse", ViewPropertyOptions.None)					;																	
	///{DESIGNERINTERFACE}
	public static readonly ViewValueProperty<InfosChangementMotDePasseView, RightType>															AncienMotDePasseRightTypeProperty		= new ("AncienMotDePasseRightType")							;																	
	///{DESIGNERINTERFACE}
	public static readonly ViewValueProperty<InfosChangementMotDePasseView, bool>																GestionMotPasseFortProperty				= new ("GestionMotPasseFort", ViewPropertyOptions.None)		;	
	
	static InfosChangementMotDePasseView()
	{
		NouveauMotDePasseProperty						.MaxLength										= Constantes.TailleMotDePasseMax					;
		ConfirmationNouveauMotDePasseProperty			.MaxLength										= Constantes.TailleMotDePasseMax					;
		AncienMotDePasseProperty						.MaxLength										= Constantes.TailleMotDePasseMax					;

        InfosChangementMotDePasseViewInstance.Validating += InfosChangementMotDePasseViewInstance_Validating;
        InfosChangementMotDePasseViewInstance.Initialized += InfosChangementMotDePasseViewInstance_Initialized;
	}
	#endregion
	#region Instance properties
    
	/// <summary>
    /// Gets the view instance property.
    /// </summary>
    /// <value>The view instance.</value>
    /// {DESIGNERINTERFACE}
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly EntityInstanceProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView> InfosChangementMotDePasseViewInstance
		            = new ();


    /// <summary>
    /// Gets or sets the value of AncienMotDePasse.AncienMotDePasse
    /// </summary>
    /// <value>The value.</value>
    /// {DESIGNERINTERFACE}
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, string> AncienMotDePasseProperty = new("AncienMotDePasse");
    
    /// <summary>
    /// Gets or sets the value of NouveauMotDePasse.NouveauMotDePasse
    /// </summary>
    /// <value>The value.</value>
    /// {DESIGNERINTERFACE}
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, string> NouveauMotDePasseProperty = new("NouveauMotDePasse");

    private static void InfosChangementMotDePasseViewInstance_Initialized(object? sender, EntityInstancePropertyInitializedEventArgs<InfosChangementMotDePasse, InfosChangementMotDePasseView> e)
    {
        if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
        {
            return;
        }

        e.EntityView.AncienMotDePasseRightType = RightType.Update;		
    }

    private static void InfosChangementMotDePasseViewInstance_Validating(object? sender, EntityInstancePropertyValidatingEventArgs<InfosChangementMotDePasse, InfosChangementMotDePasseView> e)
    {
        if (!e.EntityView.AutoriseMotDePasseVide && string.IsNullOrEmpty(e.EntityView.NouveauMotDePasse) )
        {
            e.BusinessResult.AddError(
																() => e.EntityView.NouveauMotDePasse,
			                                                    BusinessErrorKindsCFGIP.ErreurValidation, 
			                                                    "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurMotDePasseVide");
			return;
        }
        if (!string.IsNullOrEmpty(e.EntityView.NouveauMotDePasse) && string.IsNullOrEmpty(e.EntityView.ConfirmationNouveauMotDePasse)) 
        {
            e.BusinessResult.AddError(
																() => e.EntityView.ConfirmationNouveauMotDePasse,
			                                                    BusinessErrorKindsCFGIP.ErreurValidation, 
			                                                    "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurConfirmationAbsente");
			return;
        }
        if (!string.Equals(e.EntityView.NouveauMotDePasse, e.EntityView.ConfirmationNouveauMotDePasse)) 
        {
            e.BusinessResult.AddError(
			                                                    () => e.EntityView.ConfirmationNouveauMotDePasse,
			                                                    BusinessErrorKindsCFGIP.ErreurValidation, 
			                                                    "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurConfirmationMotDePasse");
            return;
        }

        if (e.EntityView.GestionMotPasseFort && !MotDePasseRules.EstMotPasseFort(e.EntityView.NouveauMotDePasse))
        {
            e.BusinessResult.AddError(
																() => e.EntityView.NouveauMotDePasse,
                                                                BusinessErrorKindsCFGIP.ErreurValidation,
                                                                "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurMotDePasseFaible");
            return;
        }
    } 
    #endregion

    #region Methodes

    public void ModifierTailleMaxMotDePasse(int tailleMax)
    {
		AncienMotDePasseProperty.MaxLength = tailleMax;
        NouveauMotDePasseProperty.MaxLength = tailleMax;
        ConfirmationNouveauMotDePasseProperty.MaxLength = tailleMax;
    }

    #endregion
    #region Instance field properties

    /// <summary>
    /// Gets or sets the value of ConfirmationNouveauMotDePasse.
    /// </summary>
    /// <value>The value.</value>
    /// {DESIGNERINTERFACE}
    public string ConfirmationNouveauMotDePasse
    {
        set => SetValue(ConfirmationNouveauMotDePasseProperty, value);
        get => GetValue(ConfirmationNouveauMotDePasseProperty);
    }

    /// <summary>
    /// Gets or sets the Droit de l'ancien mot de passe en fonction du paramétrage du profil.
    /// </summary>
    /// <value>The value.</value>
    /// {DESIGNERINTERFACE}
    public Lanlavik.Rights.RightType AncienMotDePasseRightType
    {
        set => SetValue(AncienMotDePasseRightTypeProperty, value);
        get => GetValue(AncienMotDePasseRightTypeProperty);
    }

    /// <summary>
    /// Gets or sets the value True or False
    /// </summary>
    /// <value>The value.</value>
    /// {DESIGNERINTERFACE}
    /// <remarks>Stockage local uniquement</remarks>
    public bool GestionMotPasseFort
    {
        set => SetValue(GestionMotPasseFortProperty, value);
        get => GetValue(GestionMotPasseFortProperty);
    }

    /// <summary>
    /// Gets or sets the value True or False
    /// </summary>
    /// <value>The value.</value>
    /// {DESIGNERINTERFACE}
    /// <remarks>Stockage local uniquement</remarks>
    public bool AutoriseMotDePasseVide { get; set; }

    /// <summary>
    /// Gets or sets the value of AncienMotDePasse.AncienMotDePasse
    /// </summary>
    /// <value>The value.</value>
    /// {DESIGNERINTERFACE}
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public string AncienMotDePasse
    {
        get { return GetValue(AncienMotDePasseProperty); }
        set { SetValue(AncienMotDePasseProperty, value); }
    }

    /// <summary>
    /// Gets or sets the value of NouveauMotDePasse.NouveauMotDePasse
    /// </summary>
    /// <value>The value.</value>
    /// {DESIGNERINTERFACE}
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public string NouveauMotDePasse
    {
        get { return GetValue(NouveauMotDePasseProperty); }
        set { SetValue(NouveauMotDePasseProperty, value); }
    } 
    #endregion
}
