using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
	/// <summary>
	/// Classe <see cref="MvtUiInfosReconnaissanceReleveBancaireView"/> d'accès aux données pour l'entité <c>MvtUiInfosReconnaissanceReleveBancaire</c> (Code Entité : <b>CO0072IS</b>).
	/// </summary>
	public class MvtUiInfosReconnaissanceReleveBancaireView : EntityViewBase<MvtUiInfosReconnaissanceReleveBancaire>
	{
		#region Champs

		#region Propriétés d'instance

		/// <summary>
		/// Représente l'instance de l'entité courante (<b>MvtUiInfosReconnaissanceReleveBancaire</b>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView> MvtUiInfosReconnaissanceReleveBancaireViewInstance
		= new EntityInstanceProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView>();
		
		#endregion

		#region Propriétés de valeur

		/// <summary>
		/// Représente la propriété <c>EstCompteAlimente</c> (<c>Est compte alimenté</c>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?> EstCompteAlimenteProperty
		= new EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?>("EstCompteAlimente");

		/// <summary>
		/// Représente la propriété <c>EstLibelleAlimente</c> (<c>Est libelle alimenté</c>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?> EstLibelleAlimenteProperty
		= new EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?>("EstLibelleAlimente");

		/// <summary>
		/// Représente la propriété <c>EstNumeroAlimente</c> (<c>Est numero alimenté</c>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?> EstNumeroAlimenteProperty
		= new EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?>("EstNumeroAlimente");

		/// <summary>
		/// Représente la propriété <c>EstTvaAlimentee</c> (<c>Est TVA alimentée</c>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?> EstTvaAlimenteeProperty
		= new EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?>("EstTvaAlimentee");

		/// <summary>
		/// Représente la propriété <c>EstTauxTvaAlimente</c> (<c>Est taux TVA alimenté</c>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?> EstTauxTvaAlimenteProperty
		= new EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?>("EstTauxTvaAlimente");

		/// <summary>
		/// Représente la propriété <c>EstMontantTvaAlimente</c> (<c>Est montant TVA alimenté</c>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?> EstMontantTvaAlimenteProperty
		= new EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?>("EstMontantTvaAlimente");

		/// <summary>
		/// Représente la propriété <c>EstQuantite1Alimentee</c> (<c>Est quantité 1 alimentée</c>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?> EstQuantite1AlimenteeProperty
		= new EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?>("EstQuantite1Alimentee");

		/// <summary>
		/// Représente la propriété <c>EstQuantite2Alimentee</c> (<c>Est quantité 2 alimentée</c>).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?> EstQuantite2AlimenteeProperty
		= new EntityValueProperty<MvtUiInfosReconnaissanceReleveBancaire, MvtUiInfosReconnaissanceReleveBancaireView, bool?>("EstQuantite2Alimentee");
		
		#endregion

		#endregion

		#region Propriétés

		/// <summary>
		/// Obtient ou définit la valeur de la propriété <c>EstCompteAlimente</c> (<c>Est compte alimenté</c>).
		/// </summary>
		/// <value>Valeur de la propriété <c>EstCompteAlimente</c> (<c>Est compte alimenté</c>).</value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCompteAlimente
		{
			get { return GetValue(EstCompteAlimenteProperty); }
			set { SetValue(EstCompteAlimenteProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété <c>EstLibelleAlimente</c> (<c>Est libelle alimenté</c>).
		/// </summary>
		/// <value>Valeur de la propriété <c>EstLibelleAlimente</c> (<c>Est libelle alimenté</c>).</value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstLibelleAlimente
		{
			get { return GetValue(EstLibelleAlimenteProperty); }
			set { SetValue(EstLibelleAlimenteProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété <c>EstNumeroAlimente</c> (<c>Est numero alimenté</c>).
		/// </summary>
		/// <value>Valeur de la propriété <c>EstNumeroAlimente</c> (<c>Est numero alimenté</c>).</value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstNumeroAlimente
		{
			get { return GetValue(EstNumeroAlimenteProperty); }
			set { SetValue(EstNumeroAlimenteProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété <c>EstTvaAlimentee</c> (<c>Est TVA alimentée</c>).
		/// </summary>
		/// <value>Valeur de la propriété <c>EstTvaAlimentee</c> (<c>Est TVA alimentée</c>).</value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstTvaAlimentee
		{
			get { return GetValue(EstTvaAlimenteeProperty); }
			set { SetValue(EstTvaAlimenteeProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété <c>EstTauxTvaAlimente</c> (<c>Est taux TVA alimenté</c>).
		/// </summary>
		/// <value>Valeur de la propriété <c>EstTauxTvaAlimente</c> (<c>Est taux TVA alimenté</c>).</value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstTauxTvaAlimente
		{
			get { return GetValue(EstTauxTvaAlimenteProperty); }
			set { SetValue(EstTauxTvaAlimenteProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété <c>EstMontantTvaAlimente</c> (<c>Est montant TVA alimenté</c>).
		/// </summary>
		/// <value>Valeur de la propriété <c>EstMontantTvaAlimente</c> (<c>Est montant TVA alimenté</c>).</value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstMontantTvaAlimente
		{
			get { return GetValue(EstMontantTvaAlimenteProperty); }
			set { SetValue(EstMontantTvaAlimenteProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété <c>EstQuantite1Alimentee</c> (<c>Est quantité 1 alimentée</c>).
		/// </summary>
		/// <value>Valeur de la propriété <c>EstQuantite1Alimentee</c> (<c>Est quantité 1 alimentée</c>).</value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstQuantite1Alimentee
		{
			get { return GetValue(EstQuantite1AlimenteeProperty); }
			set { SetValue(EstQuantite1AlimenteeProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété <c>EstQuantite2Alimentee</c> (<c>Est quantité 2 alimentée</c>).
		/// </summary>
		/// <value>Valeur de la propriété <c>EstQuantite2Alimentee</c> (<c>Est quantité 2 alimentée</c>).</value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstQuantite2Alimentee
		{
			get { return GetValue(EstQuantite2AlimenteeProperty); }
			set { SetValue(EstQuantite2AlimenteeProperty, value); }
		}
		#endregion
	}
}
