using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{
	/// <summary>
	/// Vue générée pour l'entité <see cref="EtatForme"/>.
	/// </summary>
	/// <remarks>
	/// Description : Forme d’état (bac ou destination pour l’impression)
	/// </remarks>
	public class EtatFormeView : EntityViewBase<EtatForme>
	{
		/// <summary>
		/// Propriété valeur de la vue.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EtatForme, EtatFormeView> EtatFormeViewInstance = new EntityInstanceProperty<EtatForme, EtatFormeView>();

		/// <summary>
		/// Description : Désignation du bac d’impression à utiliser
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> BacImprimanteProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("BacImprimante");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Désignation du bac d’impression à utiliser
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string BacImprimante
		{
		  [DebuggerStepThrough]
		  get { return GetValue(BacImprimanteProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(BacImprimanteProperty, value); }
		}

		/// <summary>
		/// Description : Code alphanumérique unique de la forme
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeForme");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Code alphanumérique unique de la forme
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeForme
		{
		  [DebuggerStepThrough]
		  get { return GetValue(CodeFormeProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(CodeFormeProperty, value); }
		}

		/// <summary>
		/// Description : Code de l'état option approuvé
		///Permet d'identifier précisément un modèle d'état généré par l'utilisateur et de la retrouver plus facilement à chaque impression
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> CodeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("CodeFormeAncien");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Code de l'état option approuvé
		///Permet d'identifier précisément un modèle d'état généré par l'utilisateur et de la retrouver plus facilement à chaque impression
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeFormeAncien
		{
		  [DebuggerStepThrough]
		  get { return GetValue(CodeFormeAncienProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(CodeFormeAncienProperty, value); }
		}

		/// <summary>
		/// Description : Indique si l’imprimante sélectionnée est obligatoirement utilisée (sans possibilité aux utilisateurs de la remplacer par une autre). Systématique pour toute impression de l’état.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, bool?> EstBacForceProperty = new EntityValueProperty<EtatForme, EtatFormeView, bool?>("EstBacForce");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Indique si l’imprimante sélectionnée est obligatoirement utilisée (sans possibilité aux utilisateurs de la remplacer par une autre). Systématique pour toute impression de l’état.
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstBacForce
		{
		  [DebuggerStepThrough]
		  get { return GetValue(EstBacForceProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(EstBacForceProperty, value); }
		}

		/// <summary>
		/// Description : Indique si le niveau de totalisation détaillée est applicable à cette forme
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, bool?> EstCriterePrioritaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, bool?>("EstCriterePrioritaire");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Indique si le niveau de totalisation détaillée est applicable à cette forme
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCriterePrioritaire
		{
		  [DebuggerStepThrough]
		  get { return GetValue(EstCriterePrioritaireProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(EstCriterePrioritaireProperty, value); }
		}

		/// <summary>
		/// Description : Syntaxe qui décrit le libellé de l'élément de somme pour rédaction / visualisation prioritaires - Si le mode d'affichage de la somme est "avec mentions spéciales", cette propriété
		///est utilisée pour la rédaction du libellé des colonnes "Crédit" et  "Débit" (par exemple, on peut avoir"&lt;Montant> journal &lt;Nature>" ou "&lt;Montant> edité" pour une somme de débits, "&lt;Montant> journal  &lt;Nature>" ou "&lt;Montant> rejeté" pour une somme de crédits).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> ExpressionSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("ExpressionSommaire");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Syntaxe qui décrit le libellé de l'élément de somme pour rédaction / visualisation prioritaires - Si le mode d'affichage de la somme est "avec mentions spéciales", cette propriété
		///est utilisée pour la rédaction du libellé des colonnes "Crédit" et  "Débit" (par exemple, on peut avoir"&lt;Montant> journal &lt;Nature>" ou "&lt;Montant> edité" pour une somme de débits, "&lt;Montant> journal  &lt;Nature>" ou "&lt;Montant> rejeté" pour une somme de crédits).
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExpressionSommaire
		{
		  [DebuggerStepThrough]
		  get { return GetValue(ExpressionSommaireProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(ExpressionSommaireProperty, value); }
		}

		/// <summary>
		/// Description : Syntaxe qui décrit le texte du titre de l'état pour rédaction / visualisation prioritaires (utilise la même logique de syntaxe que pour les libellés de colonnes)
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> ExpressionTitreProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("ExpressionTitre");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Syntaxe qui décrit le texte du titre de l'état pour rédaction / visualisation prioritaires (utilise la même logique de syntaxe que pour les libellés de colonnes)
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExpressionTitre
		{
		  [DebuggerStepThrough]
		  get { return GetValue(ExpressionTitreProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(ExpressionTitreProperty, value); }
		}

		/// <summary>
		/// Identifiant unique de l'objet
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, Guid> IdProperty = new EntityValueProperty<EtatForme, EtatFormeView, Guid>("Id");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Identifiant unique de l'objet
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
		  [DebuggerStepThrough]
		  get { return GetValue(IdProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(IdProperty, value); }
		}

		/// <summary>
		/// Description : Image de l'état pour la première couleur de la typologie de l'état
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> Image1Property = new EntityValueProperty<EtatForme, EtatFormeView, string>("Image1");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Image de l'état pour la première couleur de la typologie de l'état
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Image1
		{
		  [DebuggerStepThrough]
		  get { return GetValue(Image1Property); }
		  [DebuggerStepThrough]
		  set { SetValue(Image1Property, value); }
		}

		/// <summary>
		/// Description : Image de l'état pour la deuxième couleur de la typologie de l'état
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> Image2Property = new EntityValueProperty<EtatForme, EtatFormeView, string>("Image2");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Image de l'état pour la deuxième couleur de la typologie de l'état
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Image2
		{
		  [DebuggerStepThrough]
		  get { return GetValue(Image2Property); }
		  [DebuggerStepThrough]
		  set { SetValue(Image2Property, value); }
		}

		/// <summary>
		/// Description : Libellé associé à la syntaxe de sommation prioritaire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> LibelleSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("LibelleSommaire");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Libellé associé à la syntaxe de sommation prioritaire
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleSommaire
		{
		  [DebuggerStepThrough]
		  get { return GetValue(LibelleSommaireProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(LibelleSommaireProperty, value); }
		}

		/// <summary>
		/// Description : Libellé de la forme
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, string> LibelleTitreProperty = new EntityValueProperty<EtatForme, EtatFormeView, string>("LibelleTitre");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Libellé de la forme
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleTitre
		{
		  [DebuggerStepThrough]
		  get { return GetValue(LibelleTitreProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(LibelleTitreProperty, value); }
		}

		/// <summary>
		/// Description : Définit la façon dont les mentions spéciales doivent être affichées dans l'état - Avec mentions spéciales : chaque somme est assortie d'un libellé (par exemple "Montant journal ", "Montant rejeté", etc.)
		///Sans mention spéciales : les élément de type somme sont supprimés dans l'état. Chaque montant restant est affiché sans libellé lorsque les sommes "purement comptables" ne sont pas utilisées dans les colonnes.
		///Sélectif : tri des "mentions spéciales", les libellés des différents types de somme peuvent être choisis individuellement. Les sommes non spécifiées sont masquées dans l'état
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, ModeAffichageSommaire?> MdeAffichageSommaireProperty = new EntityValueProperty<EtatForme, EtatFormeView, ModeAffichageSommaire?>("MdeAffichageSommaire");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Définit la façon dont les mentions spéciales doivent être affichées dans l'état - Avec mentions spéciales : chaque somme est assortie d'un libellé (par exemple "Montant journal ", "Montant rejeté", etc.)
		///Sans mention spéciales : les élément de type somme sont supprimés dans l'état. Chaque montant restant est affiché sans libellé lorsque les sommes "purement comptables" ne sont pas utilisées dans les colonnes.
		///Sélectif : tri des "mentions spéciales", les libellés des différents types de somme peuvent être choisis individuellement. Les sommes non spécifiées sont masquées dans l'état
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ModeAffichageSommaire? MdeAffichageSommaire
		{
		  [DebuggerStepThrough]
		  get { return GetValue(MdeAffichageSommaireProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(MdeAffichageSommaireProperty, value); }
		}

		/// <summary>
		/// Description : Indique qu'un document imprimé peut être utilisé des 2 côtés. Sur un tel document, toute information ou mention se retrouve systématiquement à la même position relative verticale sur les 2 côtés : un supplément peut apparaître à sa suite, comme pour la première page, et le supplément de la fin du document se trouve toujours sur le second côté physique du document. Cela suppose que les pages attribuées en impression sont impaires exceptés les document ne permettant qu'une utilisation sur 1 côté physique (le nombre de pages attribuées peut alors aussi être impair).
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, ModeRectoVerso?> ModeRectoVersoProperty = new EntityValueProperty<EtatForme, EtatFormeView, ModeRectoVerso?>("ModeRectoVerso");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Indique qu'un document imprimé peut être utilisé des 2 côtés. Sur un tel document, toute information ou mention se retrouve systématiquement à la même position relative verticale sur les 2 côtés : un supplément peut apparaître à sa suite, comme pour la première page, et le supplément de la fin du document se trouve toujours sur le second côté physique du document. Cela suppose que les pages attribuées en impression sont impaires exceptés les document ne permettant qu'une utilisation sur 1 côté physique (le nombre de pages attribuées peut alors aussi être impair).
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ModeRectoVerso? ModeRectoVerso
		{
		  [DebuggerStepThrough]
		  get { return GetValue(ModeRectoVersoProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(ModeRectoVersoProperty, value); }
		}

		/// <summary>
		/// Description : Ordre de saisi ou apparition de la forme
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, int?> OrdreProperty = new EntityValueProperty<EtatForme, EtatFormeView, int?>("Ordre");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Ordre de saisi ou apparition de la forme
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
		{
		  [DebuggerStepThrough]
		  get { return GetValue(OrdreProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(OrdreProperty, value); }
		}

		/// <summary>
		/// Description : Identifiant de la forme à laquelle est rattaché le périmètre
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, Guid?> PerimetreIdFormeProperty = new EntityValueProperty<EtatForme, EtatFormeView, Guid?>("PerimetreIdForme");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Identifiant de la forme à laquelle est rattaché le périmètre
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? PerimetreIdForme
		{
		  [DebuggerStepThrough]
		  get { return GetValue(PerimetreIdFormeProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(PerimetreIdFormeProperty, value); }
		}

		/// <summary>
		/// Description : Indicateur de type de propriété de l'état option approuvé
		///1. Propriétaire
		///2. Structure de type client
		///3.Structure de type Lanlavik
		///
		///Permet de classer les états approuvés en 3 catégories différentes :
		///- Propriétaire : modèle réalisé par le client propriétaire pour les besoins du client.
		///- Structure de type client : modèle créé par Lanlavik ou un clononéditeur, mais dans le but d’être utilisé par un client ou groupe de clients particulier.
		///- Structure de type Lanlavik : modèle créé par Lanlavik ou un clononéditeur, mais qui fait office de standard pour les clients. On distingue Lanlavik du clononéditeur uniquement sur la passe-caisses, et ce afin d’apporter une information supplémentaire à l’utilisateur d’Lanlavik.(Information qui peut par ailleurs lui être utile pour les regroupement d’états**à voir .)
		///N’affecte que les états investis.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypePropriete?> ProprieteFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypePropriete?>("ProprieteFormeAncien");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Indicateur de type de propriété de l'état option approuvé
		///1. Propriétaire
		///2. Structure de type client
		///3.Structure de type Lanlavik
		///
		///Permet de classer les états approuvés en 3 catégories différentes :
		///- Propriétaire : modèle réalisé par le client propriétaire pour les besoins du client.
		///- Structure de type client : modèle créé par Lanlavik ou un clononéditeur, mais dans le but d’être utilisé par un client ou groupe de clients particulier.
		///- Structure de type Lanlavik : modèle créé par Lanlavik ou un clononéditeur, mais qui fait office de standard pour les clients. On distingue Lanlavik du clononéditeur uniquement sur la passe-caisses, et ce afin d’apporter une information supplémentaire à l’utilisateur d’Lanlavik.(Information qui peut par ailleurs lui être utile pour les regroupement d’états**à voir .)
		///N’affecte que les états investis.
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypePropriete? ProprieteFormeAncien
		{
		  [DebuggerStepThrough]
		  get { return GetValue(ProprieteFormeAncienProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(ProprieteFormeAncienProperty, value); }
		}

		/// <summary>
		/// Description : Type de qualité d'imprimation pour les documents productibles sur Imprimante de bureau ou traceur laser
		///Pour le mode &quot;normal&quot;
		///	0-Brouillon
		///	1-Semi-brouillon
		///	2-Semi-lettre
		///	3-Lettre
		///	4-Supérieur
		///Dans le cas d'un état en qualité brouillon il n'y a pas de différence entre la qualité normal/présentation
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?> QualiteBrouillonProperty = new EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?>("QualiteBrouillon");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Type de qualité d'imprimation pour les documents productibles sur Imprimante de bureau ou traceur laser
		///Pour le mode &quot;normal&quot;
		///	0-Brouillon
		///	1-Semi-brouillon
		///	2-Semi-lettre
		///	3-Lettre
		///	4-Supérieur
		///Dans le cas d'un état en qualité brouillon il n'y a pas de différence entre la qualité normal/présentation
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public QualiteImpression? QualiteBrouillon
		{
		  [DebuggerStepThrough]
		  get { return GetValue(QualiteBrouillonProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(QualiteBrouillonProperty, value); }
		}

		/// <summary>
		/// Description : Type de qualité d'imprimation pour les documents productibles sur Imprimante de bureau ou traceur laser
		///Pour le mode &quot;normal&quot;
		///	0-Brouillon
		///	1-Semi-brouillon
		///	2-Semi-lettre
		///	3-Lettre
		///	4-Supérieur
		///Dans le cas d'un état en qualité brouillon il n'y a pas de différence entre la qualité normal/présentation
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?> QualiteNormaleProperty = new EntityValueProperty<EtatForme, EtatFormeView, QualiteImpression?>("QualiteNormale");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Type de qualité d'imprimation pour les documents productibles sur Imprimante de bureau ou traceur laser
		///Pour le mode &quot;normal&quot;
		///	0-Brouillon
		///	1-Semi-brouillon
		///	2-Semi-lettre
		///	3-Lettre
		///	4-Supérieur
		///Dans le cas d'un état en qualité brouillon il n'y a pas de différence entre la qualité normal/présentation
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public QualiteImpression? QualiteNormale
		{
		  [DebuggerStepThrough]
		  get { return GetValue(QualiteNormaleProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(QualiteNormaleProperty, value); }
		}

		/// <summary>
		/// Description : Type de forme de l'état option approuvé :
		///1. Listing
		///2. Passe-caisses
		///3. Chèque
		///4. Titre de paiement
		///5. Papier à lettre
		///6.Solicitation
		///7.version du listing simplifié pour les multi etudes
		///
		///Determine à quoi le modèle de l’approuvé est destiné lors de l’édition : listing, chèque, passe-caisses, titre de paiement, papier à en-tête ou sollicitation.
		///Pour le type listings simplifié lors de l'edit une boite de dialogue apparait pour faire le choix du type de liste qu'on souhaite faire en multi-etudes
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypeForme?> TypeFormeAncienProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypeForme?>("TypeFormeAncien");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Type de forme de l'état option approuvé :
		///1. Listing
		///2. Passe-caisses
		///3. Chèque
		///4. Titre de paiement
		///5. Papier à lettre
		///6.Solicitation
		///7.version du listing simplifié pour les multi etudes
		///
		///Determine à quoi le modèle de l’approuvé est destiné lors de l’édition : listing, chèque, passe-caisses, titre de paiement, papier à en-tête ou sollicitation.
		///Pour le type listings simplifié lors de l'edit une boite de dialogue apparait pour faire le choix du type de liste qu'on souhaite faire en multi-etudes
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeForme? TypeFormeAncien
		{
		  [DebuggerStepThrough]
		  get { return GetValue(TypeFormeAncienProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(TypeFormeAncienProperty, value); }
		}

		/// <summary>
		/// Description : Type de la forme
		///1. Listing
		///2. Passe-caisses
		///3. Chèque
		///4. Titre de paiement
		///5. Papier à lettre
		///6.Solicitation
		///7.version du listing simplifié pour les multi etudes
		///
		///Determine à quoi le modèle de l’approuvé est destiné lors de l’édition : listing, chèque, passe-caisses, titre de paiement, papier à en-tête ou sollicitation.
		///Pour le type listings simplifié lors de l'edit une boite de dialogue apparait pour faire le choix du type de liste qu'on souhaite faire en multi-etudes
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatForme, EtatFormeView, TypeForme?> TypeFormeIdProperty = new EntityValueProperty<EtatForme, EtatFormeView, TypeForme?>("TypeFormeId");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		/// <remarks>
		/// Description : Type de la forme
		///1. Listing
		///2. Passe-caisses
		///3. Chèque
		///4. Titre de paiement
		///5. Papier à lettre
		///6.Solicitation
		///7.version du listing simplifié pour les multi etudes
		///
		///Determine à quoi le modèle de l’approuvé est destiné lors de l’édition : listing, chèque, passe-caisses, titre de paiement, papier à en-tête ou sollicitation.
		///Pour le type listings simplifié lors de l'edit une boite de dialogue apparait pour faire le choix du type de liste qu'on souhaite faire en multi-etudes
		/// 
		/// </remarks>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeForme? TypeFormeId
		{
		  [DebuggerStepThrough]
		  get { return GetValue(TypeFormeIdProperty); }
		  [DebuggerStepThrough]
		  set { SetValue(TypeFormeIdProperty, value); }
		}

		/// <summary>
		/// Propriété valeur de la vue.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView> ListeDestinataireProperty = new EntityListProperty<EtatForme, EtatFormeView, EtatFormeDestinataire, EtatFormeDestinataireView>("ListeDestinataire");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<EtatFormeDestinataireView> ListeDestinataire
		{
		  [DebuggerStepThrough]
		  get 
		  { 
			return GetValue(ListeDestinataireProperty);
		  }
		}

		/// <summary>
		/// Propriété valeur de la vue.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView> ListeConditionVisibiliteProperty = new EntityListProperty<EtatForme, EtatFormeView, FilterElement, FilterElementView>("ListeConditionVisibilite");
		
		/// <summary>
		/// Accesseur de la propriété.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FilterElementView> ListeConditionVisibilite
		{
		  [DebuggerStepThrough]
		  get 
		  { 
			return GetValue(ListeConditionVisibiliteProperty);
		  }
		}
	}
}
