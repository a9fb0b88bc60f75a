namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views
{
	using System;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

	/// <summary>
	/// Vue de <see cref="ParamJournalUI"/>.
	/// </summary>
	public class ParamJournalUIView : EntityViewBase<ParamJournalUI>
	{
		#region Valeurs statiques
		/// <summary>
		/// Descripteur de l'instance de la vue.
		/// </summary>
		public static readonly EntityInstanceProperty<ParamJournalUI, ParamJournalUIView> ParamJournalUIViewInstance;

		/// <summary>
		/// Descripteur de la propriété <see cref="Key"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid> KeyProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="ClasseEcriture"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, ClasseEcriture> ClasseEcritureProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="Code"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, string> CodeProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="CompteContrepartieId"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Guid>> CompteContrepartieIdProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="DateCloture"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<DateTime>> DateClotureProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="DateDerniereEcriture"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<DateTime>> DateDerniereEcritureProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="DernierNoPiece"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, string> DernierNoPieceProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="EstArretDateEcheance"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>> EstArretDateEcheanceProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="EstArretDateFacture"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>> EstArretDateFactureProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="EstArretNoPiece"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>> EstArretNoPieceProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="EstIncrementNoPiece"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>> EstIncrementNoPieceProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="EstMensuel"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>> EstMensuelProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="EstSaisieClientAutorisee"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>> EstSaisieClientAutoriseeProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="JournalId"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid> JournalIdProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="Libelle"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, string> LibelleProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="NombreEcritures"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<int>> NombreEcrituresProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="NombreMouvements"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<int>> NombreMouvementsProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="TypeExtourne"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<TypeExtourne>> TypeExtourneProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="TypeJournal"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, TypeJournal> TypeJournalProperty;

		/// <summary>
		/// Descripteur de la propriété <see cref="DroitModificationLibelle"/>.
		/// </summary>
		public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, global::Lanlavik.Rights.RightType> DroitModificationLibelleProperty;

		/// <summary>
		/// Initialise les valeurs statiques de la classe <see cref="ParamJournalUIView"/>.
		/// </summary>
		static ParamJournalUIView()
		{
			// The instance descriptor is created first, alongside the value descriptors, so
			// bindings to the view as a whole are available once the type is initialized.
			ParamJournalUIViewInstance = new EntityInstanceProperty<ParamJournalUI, ParamJournalUIView>();
			// Each descriptor is registered under a string that must match the property name
			// exactly; renaming a property without changing this string breaks the link between
			// the two.
			KeyProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid>("Key");
			ClasseEcritureProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, ClasseEcriture>("ClasseEcriture");
			CodeProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, string>("Code");
			// The counterpart account is nullable: null means no counterpart account is set for
			// the journal.
			CompteContrepartieIdProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Guid>>("CompteContrepartieId");
			// A null closing date means the journal has no closing date recorded.
			DateClotureProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<DateTime>>("DateCloture");
			DateDerniereEcritureProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<DateTime>>("DateDerniereEcriture");
			// Unlike the dedicated last-piece-number entry view, this descriptor sets no length
			// limit or character filter, so this field accepts any string.
			DernierNoPieceProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, string>("DernierNoPiece");
			// The stop and increment flags are nullable booleans, so each can be true, false or
			// null, and a binding must handle all three states.
			EstArretDateEcheanceProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>>("EstArretDateEcheance");
			EstArretDateFactureProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>>("EstArretDateFacture");
			EstArretNoPieceProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>>("EstArretNoPiece");
			EstIncrementNoPieceProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>>("EstIncrementNoPiece");
			EstMensuelProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>>("EstMensuel");
			EstSaisieClientAutoriseeProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<bool>>("EstSaisieClientAutorisee");
			// The journal identifier is a plain Guid, not nullable, so an unset value is
			// Guid.Empty rather than null.
			JournalIdProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid>("JournalId");
			LibelleProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, string>("Libelle");
			// The entry and movement counts are nullable; null means no count is set, which is
			// distinct from a count of zero.
			NombreEcrituresProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<int>>("NombreEcritures");
			NombreMouvementsProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<int>>("NombreMouvements");
			// The reversal type is nullable while the journal type below is not, so only the
			// reversal type can be left without a value.
			TypeExtourneProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<TypeExtourne>>("TypeExtourne");
			TypeJournalProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, TypeJournal>("TypeJournal");
			// The right type comes from the rights namespace and is fully qualified with global::
			// so that no nearby name can shadow it.
			DroitModificationLibelleProperty = new EntityValueProperty<ParamJournalUI, ParamJournalUIView, global::Lanlavik.Rights.RightType>("DroitModificationLibelle");
		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Obtient ou définit la clé.
		/// </summary>
		public Guid Key
		{
			// Every accessor in this class goes through GetValue and SetValue with its own
			// descriptor; the type argument must match the one the descriptor was declared with.
			get { return GetValue<Guid>(KeyProperty); }
			set { SetValue<Guid>(KeyProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la classe d'écriture.
		/// </summary>
		public ClasseEcriture ClasseEcriture
		{
			get { return GetValue<ClasseEcriture>(ClasseEcritureProperty); }
			set { SetValue<ClasseEcriture>(ClasseEcritureProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le code.
		/// </summary>
		public string Code
		{
			get { return GetValue<string>(CodeProperty); }
			set { SetValue<string>(CodeProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit l'identifiant du compte de contrepartie.
		/// </summary>
		public Nullable<Guid> CompteContrepartieId
		{
			get { return GetValue<Nullable<Guid>>(CompteContrepartieIdProperty); }
			set { SetValue<Nullable<Guid>>(CompteContrepartieIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la date de clôture.
		/// </summary>
		public Nullable<DateTime> DateCloture
		{
			get { return GetValue<Nullable<DateTime>>(DateClotureProperty); }
			set { SetValue<Nullable<DateTime>>(DateClotureProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la date de la dernière écriture.
		/// </summary>
		public Nullable<DateTime> DateDerniereEcriture
		{
			get { return GetValue<Nullable<DateTime>>(DateDerniereEcritureProperty); }
			set { SetValue<Nullable<DateTime>>(DateDerniereEcritureProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le dernier numéro de pièce.
		/// </summary>
		public string DernierNoPiece
		{
			// The string returned here has no length or character check of its own; those rules
			// exist only on the separate last-piece-number entry view.
			get { return GetValue<string>(DernierNoPieceProperty); }
			set { SetValue<string>(DernierNoPieceProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit l'arrêt sur la date d'échéance.
		/// </summary>
		public Nullable<bool> EstArretDateEcheance
		{
			get { return GetValue<Nullable<bool>>(EstArretDateEcheanceProperty); }
			set { SetValue<Nullable<bool>>(EstArretDateEcheanceProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit l'arrêt sur la date de facture.
		/// </summary>
		public Nullable<bool> EstArretDateFacture
		{
			get { return GetValue<Nullable<bool>>(EstArretDateFactureProperty); }
			set { SetValue<Nullable<bool>>(EstArretDateFactureProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit l'arrêt sur le numéro de pièce.
		/// </summary>
		public Nullable<bool> EstArretNoPiece
		{
			get { return GetValue<Nullable<bool>>(EstArretNoPieceProperty); }
			set { SetValue<Nullable<bool>>(EstArretNoPieceProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit l'incrémentation du numéro de pièce.
		/// </summary>
		public Nullable<bool> EstIncrementNoPiece
		{
			get { return GetValue<Nullable<bool>>(EstIncrementNoPieceProperty); }
			set { SetValue<Nullable<bool>>(EstIncrementNoPieceProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit si le journal est mensuel.
		/// </summary>
		public Nullable<bool> EstMensuel
		{
			// A null monthly flag is returned as null, not as false.
			get { return GetValue<Nullable<bool>>(EstMensuelProperty); }
			set { SetValue<Nullable<bool>>(EstMensuelProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit si la saisie client est autorisée.
		/// </summary>
		public Nullable<bool> EstSaisieClientAutorisee
		{
			get { return GetValue<Nullable<bool>>(EstSaisieClientAutoriseeProperty); }
			set { SetValue<Nullable<bool>>(EstSaisieClientAutoriseeProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit l'identifiant du journal.
		/// </summary>
		public Guid JournalId
		{
			get { return GetValue<Guid>(JournalIdProperty); }
			set { SetValue<Guid>(JournalIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le libellé.
		/// </summary>
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le nombre d'écritures.
		/// </summary>
		public Nullable<int> NombreEcritures
		{
			get { return GetValue<Nullable<int>>(NombreEcrituresProperty); }
			set { SetValue<Nullable<int>>(NombreEcrituresProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le nombre de mouvements.
		/// </summary>
		public Nullable<int> NombreMouvements
		{
			get { return GetValue<Nullable<int>>(NombreMouvementsProperty); }
			set { SetValue<Nullable<int>>(NombreMouvementsProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le type d'extourne.
		/// </summary>
		public Nullable<TypeExtourne> TypeExtourne
		{
			get { return GetValue<Nullable<TypeExtourne>>(TypeExtourneProperty); }
			set { SetValue<Nullable<TypeExtourne>>(TypeExtourneProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le type de journal.
		/// </summary>
		public TypeJournal TypeJournal
		{
			get { return GetValue<TypeJournal>(TypeJournalProperty); }
			set { SetValue<TypeJournal>(TypeJournalProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit le droit de modification du libellé.
		/// </summary>
		public global::Lanlavik.Rights.RightType DroitModificationLibelle
		{
			// This value holds the right to edit the label and can be bound to decide whether the
			// label field is editable.
			get { return GetValue<global::Lanlavik.Rights.RightType>(DroitModificationLibelleProperty); }
			set { SetValue<global::Lanlavik.Rights.RightType>(DroitModificationLibelleProperty, value); }
		}
		#endregion
	}
}
