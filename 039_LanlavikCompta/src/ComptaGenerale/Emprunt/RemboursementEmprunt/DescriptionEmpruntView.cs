using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
	/// <summary>
	/// Classe view de la classe
	/// <see cref="DescriptionEmprunt">DescriptionEmprunt</see>.
	/// </summary>

	public class DescriptionEmpruntView : EntityViewBase<DescriptionEmprunt>
	{
		/// <summary>
		/// Référence au descripteur d'instance encapsulé par la classe View.
		/// </summary>
		public new static readonly EntityInstanceProperty<DescriptionEmprunt, DescriptionEmpruntView> DescriptionEmpruntViewInstance = new EntityInstanceProperty<DescriptionEmprunt, DescriptionEmpruntView>();

		/// <summary>
		/// Référence au descripteur de la propriété Libelle (<see cref="DescriptionEmprunt.Libelle">DescriptionEmprunt.Libelle</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String> LibelleProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String>("Libelle");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.Libelle">DescriptionEmprunt.Libelle</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public String Libelle
		{
			// The getter and setter both go through LibelleProperty, whose "Libelle" string has to
			// match the DescriptionEmprunt member name. Renaming the entity member without
			// changing that string splits the two apart, and the compiler will not catch it.
			get
			{
				// The type argument String must stay the same as the third generic argument of
				// LibelleProperty. Changing one without the other makes the accessor and the
				// descriptor disagree on the value type.
				return GetValue<String>(LibelleProperty);
			}
			set
			{
				// Writes only go through SetValue with the descriptor, so the base class stays the
				// single place that holds the value for this field.
				SetValue<String>(LibelleProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété CompteEmpruntId (<see cref="DescriptionEmprunt.CompteEmpruntId">DescriptionEmprunt.CompteEmpruntId</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Guid> CompteEmpruntIdProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Guid>("CompteEmpruntId");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.CompteEmpruntId">DescriptionEmprunt.CompteEmpruntId</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Guid CompteEmpruntId
		{
			// CompteEmpruntId is typed as a plain Guid, not Nullable<Guid> as ObjetId is. This
			// view property therefore has no null state for "no account chosen".
			get
			{
				return GetValue<Guid>(CompteEmpruntIdProperty);
			}
			set
			{
				// The descriptor, the accessor type argument and the property type must all stay
				// Guid. Making the account optional means changing all three together, as ObjetId
				// does.
				SetValue<Guid>(CompteEmpruntIdProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété Numero (<see cref="DescriptionEmprunt.Numero">DescriptionEmprunt.Numero</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String> NumeroProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String>("Numero");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.Numero">DescriptionEmprunt.Numero</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public String Numero
		{
			get
			{
				return GetValue<String>(NumeroProperty);
			}
			set
			{
				SetValue<String>(NumeroProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété Categorie (<see cref="DescriptionEmprunt.Categorie">DescriptionEmprunt.Categorie</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<EnumCategorieEmprunt>> CategorieProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<EnumCategorieEmprunt>>("Categorie");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.Categorie">DescriptionEmprunt.Categorie</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<EnumCategorieEmprunt> Categorie
		{
			// Categorie is Nullable<EnumCategorieEmprunt>, so null can stand for a loan whose
			// category has not been chosen yet.
			get
			{
				return GetValue<Nullable<EnumCategorieEmprunt>>(CategorieProperty);
			}
			set
			{
				// The setter passes a null category through as it is. The getter returns whatever
				// was stored, with no default category put in its place.
				SetValue<Nullable<EnumCategorieEmprunt>>(CategorieProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété Groupe (<see cref="DescriptionEmprunt.Groupe">DescriptionEmprunt.Groupe</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String> GroupeProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String>("Groupe");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.Groupe">DescriptionEmprunt.Groupe</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public String Groupe
		{
			get
			{
				return GetValue<String>(GroupeProperty);
			}
			set
			{
				SetValue<String>(GroupeProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété Commentaire (<see cref="DescriptionEmprunt.Commentaire">DescriptionEmprunt.Commentaire</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String> CommentaireProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String>("Commentaire");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.Commentaire">DescriptionEmprunt.Commentaire</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public String Commentaire
		{
			get
			{
				return GetValue<String>(CommentaireProperty);
			}
			set
			{
				SetValue<String>(CommentaireProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété FraisDossier (<see cref="DescriptionEmprunt.FraisDossier">DescriptionEmprunt.FraisDossier</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Decimal>> FraisDossierProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Decimal>>("FraisDossier");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.FraisDossier">DescriptionEmprunt.FraisDossier</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<Decimal> FraisDossier
		{
			// FraisDossier is a Nullable<Decimal>, so null (no fees entered) stays distinct from 0
			// (fees entered as zero).
			get
			{
				return GetValue<Nullable<Decimal>>(FraisDossierProperty);
			}
			set
			{
				// No range or sign check happens here, so any decimal given reaches SetValue
				// unchanged.
				SetValue<Nullable<Decimal>>(FraisDossierProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété NumeroOrdre (<see cref="DescriptionEmprunt.NumeroOrdre">DescriptionEmprunt.NumeroOrdre</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Int32>> NumeroOrdreProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Int32>>("NumeroOrdre");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.NumeroOrdre">DescriptionEmprunt.NumeroOrdre</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<Int32> NumeroOrdre
		{
			// NumeroOrdre is a Nullable<Int32>. Readers must handle null, because this getter
			// supplies no default order number.
			get
			{
				return GetValue<Nullable<Int32>>(NumeroOrdreProperty);
			}
			set
			{
				SetValue<Nullable<Int32>>(NumeroOrdreProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété OrganismePreteur (<see cref="DescriptionEmprunt.OrganismePreteur">DescriptionEmprunt.OrganismePreteur</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String> OrganismePreteurProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String>("OrganismePreteur");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.OrganismePreteur">DescriptionEmprunt.OrganismePreteur</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public String OrganismePreteur
		{
			get
			{
				return GetValue<String>(OrganismePreteurProperty);
			}
			set
			{
				SetValue<String>(OrganismePreteurProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété GestionEngagements (<see cref="DescriptionEmprunt.GestionEngagements">DescriptionEmprunt.GestionEngagements</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Boolean>> GestionEngagementsProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Boolean>>("GestionEngagements");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.GestionEngagements">DescriptionEmprunt.GestionEngagements</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<Boolean> GestionEngagements
		{
			// GestionEngagements is a three-state flag. Null, true and false each come back
			// exactly as stored, so callers should not treat null as false without deciding that
			// themselves.
			get
			{
				return GetValue<Nullable<Boolean>>(GestionEngagementsProperty);
			}
			set
			{
				SetValue<Nullable<Boolean>>(GestionEngagementsProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété InteretsFiscalementNonDeductibles (<see cref="DescriptionEmprunt.InteretsFiscalementNonDeductibles">DescriptionEmprunt.InteretsFiscalementNonDeductibles</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Boolean>> InteretsFiscalementNonDeductiblesProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Boolean>>("InteretsFiscalementNonDeductibles");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.InteretsFiscalementNonDeductibles">DescriptionEmprunt.InteretsFiscalementNonDeductibles</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<Boolean> InteretsFiscalementNonDeductibles
		{
			// InteretsFiscalementNonDeductibles is another Nullable<Boolean>. Null means the
			// deductibility choice has not been made, which is distinct from either answer.
			get
			{
				return GetValue<Nullable<Boolean>>(InteretsFiscalementNonDeductiblesProperty);
			}
			set
			{
				SetValue<Nullable<Boolean>>(InteretsFiscalementNonDeductiblesProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété ObjetId (<see cref="DescriptionEmprunt.ObjetId">DescriptionEmprunt.ObjetId</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Guid>> ObjetIdProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Guid>>("ObjetId");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.ObjetId">DescriptionEmprunt.ObjetId</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<Guid> ObjetId
		{
			// ObjetId is a Nullable<Guid>, so a loan can carry no purpose reference at all.
			get
			{
				return GetValue<Nullable<Guid>>(ObjetIdProperty);
			}
			set
			{
				SetValue<Nullable<Guid>>(ObjetIdProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété PourcentageDeductibilite (<see cref="DescriptionEmprunt.PourcentageDeductibilite">DescriptionEmprunt.PourcentageDeductibilite</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Decimal>> PourcentageDeductibiliteProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Decimal>>("PourcentageDeductibilite");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.PourcentageDeductibilite">DescriptionEmprunt.PourcentageDeductibilite</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<Decimal> PourcentageDeductibilite
		{
			// PourcentageDeductibilite is a nullable decimal with no bounds applied in this
			// accessor. Whether it holds a fraction such as 0.5 or a percentage such as 50 is left
			// to DescriptionEmprunt.
			get
			{
				return GetValue<Nullable<Decimal>>(PourcentageDeductibiliteProperty);
			}
			set
			{
				// The share is stored as given. It is not cross-checked here against
				// InteretsFiscalementNonDeductibles.
				SetValue<Nullable<Decimal>>(PourcentageDeductibiliteProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété Simulation (<see cref="DescriptionEmprunt.Simulation">DescriptionEmprunt.Simulation</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Boolean>> SimulationProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<Boolean>>("Simulation");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.Simulation">DescriptionEmprunt.Simulation</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<Boolean> Simulation
		{
			// Simulation is a Nullable<Boolean>. A null value comes back as null and is not folded
			// into false by this getter.
			get
			{
				return GetValue<Nullable<Boolean>>(SimulationProperty);
			}
			set
			{
				SetValue<Nullable<Boolean>>(SimulationProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété TypeAutresFrais (<see cref="DescriptionEmprunt.TypeAutresFrais">DescriptionEmprunt.TypeAutresFrais</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String> TypeAutresFraisProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, String>("TypeAutresFrais");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.TypeAutresFrais">DescriptionEmprunt.TypeAutresFrais</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public String TypeAutresFrais
		{
			// TypeAutresFrais is held as a free String rather than an enumeration like Categorie
			// or TypeTaux, so this view does not restrict which values it accepts.
			get
			{
				return GetValue<String>(TypeAutresFraisProperty);
			}
			set
			{
				SetValue<String>(TypeAutresFraisProperty, value);
			}
		}
		/// <summary>
		/// Référence au descripteur de la propriété TypeTaux (<see cref="DescriptionEmprunt.TypeTaux">DescriptionEmprunt.TypeTaux</see>).
		/// </summary>
		public static readonly EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<EnumTypeTauxEmprunt>> TypeTauxProperty = new EntityValueProperty<DescriptionEmprunt, DescriptionEmpruntView, Nullable<EnumTypeTauxEmprunt>>("TypeTaux");
		/// <summary>
		/// Représente la propriété <see cref="DescriptionEmprunt.TypeTaux">DescriptionEmprunt.TypeTaux</see> (documentation issue de DescriptionEmprunt).
		/// </summary>
		public Nullable<EnumTypeTauxEmprunt> TypeTaux
		{
			// TypeTaux is Nullable<EnumTypeTauxEmprunt>, so a rate type that has not been chosen
			// reads back as null.
			get
			{
				return GetValue<Nullable<EnumTypeTauxEmprunt>>(TypeTauxProperty);
			}
			set
			{
				// As with every property of this class, the value goes through the static
				// descriptor, so all instances share one TypeTauxProperty definition.
				SetValue<Nullable<EnumTypeTauxEmprunt>>(TypeTauxProperty, value);
			}
		}
	}
}
