using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
/// <summary>
/// Vue permettant d'afficher les données du montant du relevé à ajouter à l'écriture comptable
/// </summary>
public class MvtUiInfosReleveBancaireView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire> {

	public static readonly ViewValueProperty<MvtUiInfosReleveBancaireView, RightType> LibelleRightTypeProperty = new ViewValueProperty<MvtUiInfosReleveBancaireView, RightType>("LibelleRightType");
	
	public RightType LibelleRightType
	{
		get { return GetValue(LibelleRightTypeProperty); }
		set { SetValue(LibelleRightTypeProperty, value); }
	}

	static MvtUiInfosReleveBancaireView() {
		MvtUiInfosReleveBancaireViewInstance.Initialized += MvtUiInfosReleveBancaireViewInstance_Initialized;
		Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire, MvtUiInfosReleveBancaireView >(MontantTVAProperty);
		Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire, MvtUiInfosReleveBancaireView >(MontantHTProperty);
	}

	private static void MvtUiInfosReleveBancaireViewInstance_Initialized(Object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView> e) {
		// Rien à l'initialisation d'un détail
		if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
			return;
	
		e.EntityView.LibelleRightType = RightType.Update;
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView,System.Nullable<System.Decimal>> MontantHTProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView,System.Nullable<System.Decimal>> ("MontantHT");
	
	
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Nullable<System.Decimal> MontantHT
	{
		get { return GetValue(MontantHTProperty); }
		set { SetValue(MontantHTProperty, value); }
		
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView,System.Nullable<System.Decimal>> MontantTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView,System.Nullable<System.Decimal>> ("MontantTVA");
	
	
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Nullable<System.Decimal> MontantTVA
	{
		get { return GetValue(MontantTVAProperty); }
		set { SetValue(MontantTVAProperty, value); }
		
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView> MvtUiInfosReleveBancaireViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView>();
	

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReconnaissanceReleveBancaire,MvtUiInfosReconnaissanceReleveBancaireView> ElementsReconnusProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaire,MvtUiInfosReleveBancaireView,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReconnaissanceReleveBancaire,MvtUiInfosReconnaissanceReleveBancaireView> ("ElementsReconnus");
	
	
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReconnaissanceReleveBancaireView ElementsReconnus
	{
			get { return GetValue(ElementsReconnusProperty); }
	}

}

}
