using System;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{
	/// <summary>
    /// Cette classe fournit une vue de <see cref="DeclarationTVATiers" /> permettant d'accéder à ses valeurs via des propriétés typées.
    /// </summary>
    /// <remarks>
    /// <para><strong>Attention :</strong> Ce code est généré automatiquement. Ne pas le modifier ou votre code serait sûrement écrasé. Pour ajouter un comportement, ajoutez un fichier partial en le faisant dériver de cette classe, ou une méthode de type static en déclarant "this DeclarationTVATiersView" en première entrée.</para>
    /// <para>Cette classe fait partie d'un jeu de classes permettant d'accéder plus simplement aux propriétés d'une instance de <see cref="DeclarationTVATiersView"/>.</para>
    /// <para>Une DeclarationTVATiersView est une vue de DeclarationTVATiers. Il s'agit d'une classe permettant de n'accéder qu'aux propriétés des instances de <see cref="DeclarationTVATiers"/> qu'on désire. On peut donc utiliser une DeclarationTVATiersView au lieu d'une instance de <see cref="DeclarationTVATiers"/> partout où on souhaite n'avoir accès qu'à une partie des propriétés.</para>
    /// <para>Elle dérive d'une structure de base donnée par la classe <see cref="EntityViewBase&lt;TEntity&gt;"/>.</para>
    /// <para>C'est notamment grâce au <see cref="IEntityView{TEntity}">principe des vues</see> nativement géré dans les contrôles du framework que les instances de cette classe peuvent être bindées.</para>
    /// </remarks>
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public class DeclarationTVATiersView : EntityViewBase<DeclarationTVATiers>
	{
	
		#region Déclarations des propriétés statiques

		/// <summary>
		/// Pointeur sur la propriété de binding de l'instance d'entité
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView> DeclarationTVATiersViewInstance;
		
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut CodeLettrage de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.String> CodeLettrageProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut CompteId de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> CompteIdProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut DeclTVACodeId de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVACodeIdProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut DeclTVAId de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVAIdProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut DossierId de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DossierIdProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut Id de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> IdProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantHTAffecteCredit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantHTAffecteCreditProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantHTAffecteDebit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantHTAffecteDebitProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantHTRegulCredit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantHTRegulCreditProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantHTRegulDebit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantHTRegulDebitProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantHTRepartiCredit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantHTRepartiCreditProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantHTRepartiDebit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantHTRepartiDebitProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTTCAffecteCredit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTTCAffecteCreditProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTTCAffecteDebit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTTCAffecteDebitProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTTCARepartirCredit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTTCARepartirCreditProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTTCARepartirDebit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTTCARepartirDebitProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTVAAffecteCredit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTVAAffecteCreditProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTVAAffecteDebit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTVAAffecteDebitProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTVARegulCredit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTVARegulCreditProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTVARegulDebit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTVARegulDebitProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTVARepartiCredit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTVARepartiCreditProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut MontantTVARepartiDebit de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> MontantTVARepartiDebitProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut PourcentageHTAffecte de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> PourcentageHTAffecteProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut PourcentageTVAAffecte de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>> PourcentageTVAAffecteProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut DeclTVASyntheseId de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVASyntheseIdProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut DateValeurLettrage de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.DateTime>> DateValeurLettrageProperty;
	
		/// <summary>
		/// Pointeur sur la propriété DependencyProperty de l'attribut EstIgnore de l'entité de type DeclarationTVATiers
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]		
		public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Boolean>> EstIgnoreProperty;

		static DeclarationTVATiersView()
		{
			DeclarationTVATiersViewInstance = new EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView>();
			CodeLettrageProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.String>("CodeLettrage");
			CompteIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("CompteId");
			DeclTVACodeIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("DeclTVACodeId");
			DeclTVAIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("DeclTVAId");
			DossierIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("DossierId");
			IdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("Id");
			MontantHTAffecteCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantHTAffecteCredit");
			MontantHTAffecteDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantHTAffecteDebit");
			MontantHTRegulCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantHTRegulCredit");
			MontantHTRegulDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantHTRegulDebit");
			MontantHTRepartiCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantHTRepartiCredit");
			MontantHTRepartiDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantHTRepartiDebit");
			MontantTTCAffecteCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTTCAffecteCredit");
			MontantTTCAffecteDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTTCAffecteDebit");
			MontantTTCARepartirCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTTCARepartirCredit");
			MontantTTCARepartirDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTTCARepartirDebit");
			MontantTVAAffecteCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTVAAffecteCredit");
			MontantTVAAffecteDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTVAAffecteDebit");
			MontantTVARegulCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTVARegulCredit");
			MontantTVARegulDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTVARegulDebit");
			MontantTVARepartiCreditProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTVARepartiCredit");
			MontantTVARepartiDebitProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("MontantTVARepartiDebit");
			PourcentageHTAffecteProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("PourcentageHTAffecte");
			PourcentageTVAAffecteProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Decimal>>("PourcentageTVAAffecte");
			DeclTVASyntheseIdProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("DeclTVASyntheseId");
			DateValeurLettrageProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.DateTime>>("DateValeurLettrage");
			EstIgnoreProperty = new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Nullable<System.Boolean>>("EstIgnore");
		}

		#endregion

		/// <summary>
		/// L'attribut <c>CodeLettrage</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeLettrage
		{
			get { return GetValue(CodeLettrageProperty); }
			set { SetValue(CodeLettrageProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>CompteId</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid CompteId
		{
			get { return GetValue(CompteIdProperty); }
			set { SetValue(CompteIdProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>DeclTVACodeId</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DeclTVACodeId
		{
			get { return GetValue(DeclTVACodeIdProperty); }
			set { SetValue(DeclTVACodeIdProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>DeclTVAId</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DeclTVAId
		{
			get { return GetValue(DeclTVAIdProperty); }
			set { SetValue(DeclTVAIdProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>DossierId</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>Id</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantHTAffecteCredit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantHTAffecteCredit
		{
			get { return GetValue(MontantHTAffecteCreditProperty); }
			set { SetValue(MontantHTAffecteCreditProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantHTAffecteDebit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantHTAffecteDebit
		{
			get { return GetValue(MontantHTAffecteDebitProperty); }
			set { SetValue(MontantHTAffecteDebitProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantHTRegulCredit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantHTRegulCredit
		{
			get { return GetValue(MontantHTRegulCreditProperty); }
			set { SetValue(MontantHTRegulCreditProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantHTRegulDebit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantHTRegulDebit
		{
			get { return GetValue(MontantHTRegulDebitProperty); }
			set { SetValue(MontantHTRegulDebitProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantHTRepartiCredit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantHTRepartiCredit
		{
			get { return GetValue(MontantHTRepartiCreditProperty); }
			set { SetValue(MontantHTRepartiCreditProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantHTRepartiDebit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantHTRepartiDebit
		{
			get { return GetValue(MontantHTRepartiDebitProperty); }
			set { SetValue(MontantHTRepartiDebitProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTTCAffecteCredit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTTCAffecteCredit
		{
			get { return GetValue(MontantTTCAffecteCreditProperty); }
			set { SetValue(MontantTTCAffecteCreditProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTTCAffecteDebit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTTCAffecteDebit
		{
			get { return GetValue(MontantTTCAffecteDebitProperty); }
			set { SetValue(MontantTTCAffecteDebitProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTTCARepartirCredit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTTCARepartirCredit
		{
			get { return GetValue(MontantTTCARepartirCreditProperty); }
			set { SetValue(MontantTTCARepartirCreditProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTTCARepartirDebit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTTCARepartirDebit
		{
			get { return GetValue(MontantTTCARepartirDebitProperty); }
			set { SetValue(MontantTTCARepartirDebitProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTVAAffecteCredit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTVAAffecteCredit
		{
			get { return GetValue(MontantTVAAffecteCreditProperty); }
			set { SetValue(MontantTVAAffecteCreditProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTVAAffecteDebit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTVAAffecteDebit
		{
			get { return GetValue(MontantTVAAffecteDebitProperty); }
			set { SetValue(MontantTVAAffecteDebitProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTVARegulCredit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTVARegulCredit
		{
			get { return GetValue(MontantTVARegulCreditProperty); }
			set { SetValue(MontantTVARegulCreditProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTVARegulDebit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTVARegulDebit
		{
			get { return GetValue(MontantTVARegulDebitProperty); }
			set { SetValue(MontantTVARegulDebitProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTVARepartiCredit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTVARepartiCredit
		{
			get { return GetValue(MontantTVARepartiCreditProperty); }
			set { SetValue(MontantTVARepartiCreditProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>MontantTVARepartiDebit</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTVARepartiDebit
		{
			get { return GetValue(MontantTVARepartiDebitProperty); }
			set { SetValue(MontantTVARepartiDebitProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>PourcentageHTAffecte</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> PourcentageHTAffecte
		{
			get { return GetValue(PourcentageHTAffecteProperty); }
			set { SetValue(PourcentageHTAffecteProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>PourcentageTVAAffecte</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> PourcentageTVAAffecte
		{
			get { return GetValue(PourcentageTVAAffecteProperty); }
			set { SetValue(PourcentageTVAAffecteProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>DeclTVASyntheseId</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DeclTVASyntheseId
		{
			get { return GetValue(DeclTVASyntheseIdProperty); }
			set { SetValue(DeclTVASyntheseIdProperty, value); }
		}
		
		/// <summary>
		/// L'attribut <c>DateValeurLettrage</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateValeurLettrage
		{
			get { return GetValue(DateValeurLettrageProperty); }
			set { SetValue(DateValeurLettrageProperty, value); }
		}

			/// <summary>
		/// L'attribut <c>EstIgnore</c> de l'entité de type <c>DeclarationTVATiers</c>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstIgnore
		{
			get { return GetValue(EstIgnoreProperty); }
			set { SetValue(EstIgnoreProperty, value); }
		}

	}
}
