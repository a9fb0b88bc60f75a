#region

using System;
using System.CodeDom.Compiler;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;


public class JournalView : EntityViewBase<Journal>
	{
	#region PROPRIETES STATIQUES

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityInstanceProperty<Journal, JournalView> JournalViewInstance = new EntityInstanceProperty<Journal, JournalView>();

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, ClasseEcriture> ClasseEcritureProperty = new EntityValueProperty<Journal, JournalView, ClasseEcriture>("ClasseEcriture");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, string> CodeProperty = new EntityValueProperty<Journal, JournalView, string>("Code");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, Guid?> CptContrepartieIdProperty = new EntityValueProperty<Journal, JournalView, Guid?>("CptContrepartieId");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, DateTime?> DateClotureProperty = new EntityValueProperty<Journal, JournalView, DateTime?>("DateCloture");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, string> DernierNoPieceProperty = new EntityValueProperty<Journal, JournalView, string>("DernierNoPiece");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, Guid> DossierIdProperty = new EntityValueProperty<Journal, JournalView, Guid>("DossierId");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, bool?> EstArretDateEcheanceProperty = new EntityValueProperty<Journal, JournalView, bool?>("EstArretDateEcheance");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, bool?> EstArretDateFactureProperty = new EntityValueProperty<Journal, JournalView, bool?>("EstArretDateFacture");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, bool?> EstArretNoPieceProperty = new EntityValueProperty<Journal, JournalView, bool?>("EstArretNoPiece");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, bool?> EstIncrementNoPieceProperty = new EntityValueProperty<Journal, JournalView, bool?>("EstIncrementNoPiece");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, bool?> EstMensuelProperty = new EntityValueProperty<Journal, JournalView, bool?>("EstMensuel");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, Guid> ExerciceIdProperty = new EntityValueProperty<Journal, JournalView, Guid>("ExerciceId");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, Guid> IdProperty = new EntityValueProperty<Journal, JournalView, Guid>("Id");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, string> LibelleProperty = new EntityValueProperty<Journal, JournalView, string>("Libelle");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, TypeExtourne?> TypeExtourneProperty = new EntityValueProperty<Journal, JournalView, TypeExtourne?>("TypeExtourne");

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty<Journal, JournalView, TypeJournal> TypeJournalProperty = new EntityValueProperty<Journal, JournalView, TypeJournal>("TypeJournal");

	#endregion

	#region ACCESSEURS

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public ClasseEcriture ClasseEcriture
		{
		get { return GetValue<ClasseEcriture>(ClasseEcritureProperty); }
		set { SetValue<ClasseEcriture>(ClasseEcritureProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string Code
		{
		get { return GetValue<string>(CodeProperty); }
		set { SetValue<string>(CodeProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Guid? CptContrepartieId
		{
		get { return GetValue<Guid?>(CptContrepartieIdProperty); }
		set { SetValue<Guid?>(CptContrepartieIdProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public DateTime? DateCloture
		{
		get { return GetValue<DateTime?>(DateClotureProperty); }
		set { SetValue<DateTime?>(DateClotureProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string DernierNoPiece
		{
		get { return GetValue<string>(DernierNoPieceProperty); }
		set { SetValue<string>(DernierNoPieceProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Guid DossierId
		{
		get { return GetValue<Guid>(DossierIdProperty); }
		set { SetValue<Guid>(DossierIdProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public bool? EstArretDateEcheance
		{
		get { return GetValue<bool?>(EstArretDateEcheanceProperty); }
		set { SetValue<bool?>(EstArretDateEcheanceProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public bool? EstArretDateFacture
		{
		get { return GetValue<bool?>(EstArretDateFactureProperty); }
		set { SetValue<bool?>(EstArretDateFactureProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public bool? EstArretNoPiece
		{
		get { return GetValue<bool?>(EstArretNoPieceProperty); }
		set { SetValue<bool?>(EstArretNoPieceProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public bool? EstIncrementNoPiece
		{
		get { return GetValue<bool?>(EstIncrementNoPieceProperty); }
		set { SetValue<bool?>(EstIncrementNoPieceProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public bool? EstMensuel
		{
		get { return GetValue<bool?>(EstMensuelProperty); }
		set { SetValue<bool?>(EstMensuelProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Guid ExerciceId
		{
		get { return GetValue<Guid>(ExerciceIdProperty); }
		set { SetValue<Guid>(ExerciceIdProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Guid Id
		{
		get { return GetValue<Guid>(IdProperty); }
		set { SetValue<Guid>(IdProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string Libelle
		{
		get { return GetValue<string>(LibelleProperty); }
		set { SetValue<string>(LibelleProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public TypeExtourne? TypeExtourne
		{
		get { return GetValue<TypeExtourne?>(TypeExtourneProperty); }
		set { SetValue<TypeExtourne?>(TypeExtourneProperty, value); }
		}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public TypeJournal TypeJournal
		{
		get { return GetValue<TypeJournal>(TypeJournalProperty); }
		set { SetValue<TypeJournal>(TypeJournalProperty, value); }
		}

	#endregion
	}
