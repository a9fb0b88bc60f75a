using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
	/// <summary>
	/// Vue Prototype (MVP) du filtre de recherche d'une écriture.
	/// </summary>
	public class FiltresConsultationMvtRechEcriView : EntityViewBase<FiltresConsultationMvtRechEcri>
	{
		/// <summary>Commande de recopie des zones de début dans les zones de fin.</summary>
		public static readonly ViewCommandProperty<FiltresConsultationMvtRechEcriView> RecopieZoneFiltresRechercheEcritureCommandProperty = new ViewCommandProperty<FiltresConsultationMvtRechEcriView>("RecopieZoneFiltresRechercheEcritureCommand", RecopieZoneFiltresRechercheEcritureCommandProperty_Execute);

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView> FiltresConsultationMvtRechEcriViewInstance = new EntityInstanceProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> CodeTVADebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("CodeTVADebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> CodeTVAFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("CodeTVAFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> CollaborateurProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("Collaborateur");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> CompteDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("CompteDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> CompteFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("CompteFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, Guid?> CptContrepartieProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, Guid?>("CptContrepartie");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?> DateCreationDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>("DateCreationDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?> DateCreationFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>("DateCreationFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?> DateModificationDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>("DateModificationDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?> DateModificationFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>("DateModificationFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?> DateMouvementDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>("DateMouvementDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?> DateMouvementFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>("DateMouvementFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?> EstCodeTVAVideProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>("EstCodeTVAVide");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?> EstLettrageVideProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>("EstLettrageVide");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?> EstNoFactureVideProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>("EstNoFactureVide");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?> EstNoPieceVideProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>("EstNoPieceVide");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> JournalDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("JournalDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> JournalFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("JournalFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> LettrageDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("LettrageDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> LettrageFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("LettrageFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> LibelleMouvementProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("LibelleMouvement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> LibellePieceProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("LibellePiece");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, decimal?> MontantDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, decimal?>("MontantDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, decimal?> MontantFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, decimal?>("MontantFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> NoFactureDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("NoFactureDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> NoFactureFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("NoFactureFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> NoPieceDebutProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("NoPieceDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> NoPieceFinProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>("NoPieceFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?> PossedeCommentaireEcriProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>("PossedeCommentaireEcri");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?> EnDoublonEcriProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>("EnDoublonEcri");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?> IsZoneLibelleUniqueProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>("IsZoneLibelleUnique");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, EtatSoldeMontant> SoldeMontantProperty = new EntityValueProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, EtatSoldeMontant>("SoldeMontant");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, TypeReglement> TypeReglementProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, TypeReglement>("TypeReglement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, TypeJournal> TypeJournalProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, TypeJournal>("TypeJournal");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, TypeDocument> TypeDocumentProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, TypeDocument>("TypeDocument");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, QualifiantMouvement> QualifiantMouvementProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, QualifiantMouvement>("QualifiantMouvement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, ClasseEcriture> TypeEcritureProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, ClasseEcriture>("TypeEcriture");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, ProvenanceEcriture> EmetteurProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, ProvenanceEcriture>("Emetteur");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, StatutEcriture> StatutEcritureProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, StatutEcriture>("StatutEcriture");

		static FiltresConsultationMvtRechEcriView()
		{
			((ValuePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)NoPieceDebutProperty).MaxLength = CstEcritures.NoPieceTailleAutorisee;
			((ValuePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)NoPieceFinProperty).MaxLength = CstEcritures.NoPieceTailleAutorisee;
			((ValuePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)NoFactureDebutProperty).MaxLength = CstEcritures.NoFactureTailleAutorisee;
			((ValuePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)NoFactureFinProperty).MaxLength = CstEcritures.NoFactureTailleAutorisee;

			Montant.ParametrerPropertyMontantPositif(MontantDebutProperty);
			Montant.ParametrerPropertyMontantPositif(MontantFinProperty);

			FiltresConsultationMvtRechEcriViewInstance.Validating += FiltresConsultationMvtRechEcriViewInstance_Validating;
		}

		/// <summary>
		/// Permet de valider les données choisies par l'utilisateur
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void FiltresConsultationMvtRechEcriViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView> e)
		{
			Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

			result = FiltreConsultationRechEcriUIRules.VerifierFiltreGlobal(e.EntityView);

			if (!result.IsSuccess)
			{
				e.BusinessResult.Merge(result);
				e.Handled = true;
			}
		}

		/// <summary>
		///     Recopie les valeurs des champs de début (valeur 1) dans les champs de fin (valeur 2).
		/// </summary>
		public ViewCommand RecopieZoneFiltresRechercheEcritureCommand
		{
			get
			{
				return GetValue(RecopieZoneFiltresRechercheEcritureCommandProperty);
			}
		}

		/// <summary>
		///     Recopie la valeur de début dans la valeur de fin de la zone désignée par le paramètre.
		/// </summary>
		private static void RecopieZoneFiltresRechercheEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltresConsultationMvtRechEcriView> e)
		{
			if (e.EntityView.EditState == EditState.None)
			{
				e.EntityView.BeginEdit();
			}

			if (object.Equals(e.Parameter, "Compte"))
			{
				e.EntityView.CompteFin = e.EntityView.CompteDebut;
			}

			if (object.Equals(e.Parameter, "Montant"))
			{
				e.EntityView.MontantFin = e.EntityView.MontantDebut;
			}

			if (object.Equals(e.Parameter, "NoPiece"))
			{
				e.EntityView.NoPieceFin = e.EntityView.NoPieceDebut;
			}

			if (object.Equals(e.Parameter, "NoFacture"))
			{
				e.EntityView.NoFactureFin = e.EntityView.NoFactureDebut;
			}

			if (object.Equals(e.Parameter, "Lettrage"))
			{
				e.EntityView.LettrageFin = e.EntityView.LettrageDebut;
			}

			if (object.Equals(e.Parameter, "Journal"))
			{
				e.EntityView.JournalFin = e.EntityView.JournalDebut;
			}

			if (object.Equals(e.Parameter, "CodeTVA"))
			{
				e.EntityView.CodeTVAFin = e.EntityView.CodeTVADebut;
			}

			if (object.Equals(e.Parameter, "DateModification"))
			{
				e.EntityView.DateModificationFin = e.EntityView.DateModificationDebut;
			}

			if (object.Equals(e.Parameter, "DateCreation"))
			{
				e.EntityView.DateCreationFin = e.EntityView.DateCreationDebut;
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTVADebut
		{
			get { return GetValue(CodeTVADebutProperty); }
			set { SetValue(CodeTVADebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTVAFin
		{
			get { return GetValue(CodeTVAFinProperty); }
			set { SetValue(CodeTVAFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Collaborateur
		{
			get { return GetValue(CollaborateurProperty); }
			set { SetValue(CollaborateurProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CompteDebut
		{
			get { return GetValue(CompteDebutProperty); }
			set { SetValue(CompteDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CompteFin
		{
			get { return GetValue(CompteFinProperty); }
			set { SetValue(CompteFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? CptContrepartie
		{
			get { return GetValue(CptContrepartieProperty); }
			set { SetValue(CptContrepartieProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateCreationDebut
		{
			get { return GetValue(DateCreationDebutProperty); }
			set { SetValue(DateCreationDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateCreationFin
		{
			get { return GetValue(DateCreationFinProperty); }
			set { SetValue(DateCreationFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateModificationDebut
		{
			get { return GetValue(DateModificationDebutProperty); }
			set { SetValue(DateModificationDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateModificationFin
		{
			get { return GetValue(DateModificationFinProperty); }
			set { SetValue(DateModificationFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateMouvementDebut
		{
			get { return GetValue(DateMouvementDebutProperty); }
			set { SetValue(DateMouvementDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateMouvementFin
		{
			get { return GetValue(DateMouvementFinProperty); }
			set { SetValue(DateMouvementFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCodeTVAVide
		{
			get { return GetValue(EstCodeTVAVideProperty); }
			set { SetValue(EstCodeTVAVideProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstLettrageVide
		{
			get { return GetValue(EstLettrageVideProperty); }
			set { SetValue(EstLettrageVideProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstNoFactureVide
		{
			get { return GetValue(EstNoFactureVideProperty); }
			set { SetValue(EstNoFactureVideProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstNoPieceVide
		{
			get { return GetValue(EstNoPieceVideProperty); }
			set { SetValue(EstNoPieceVideProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string JournalDebut
		{
			get { return GetValue(JournalDebutProperty); }
			set { SetValue(JournalDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string JournalFin
		{
			get { return GetValue(JournalFinProperty); }
			set { SetValue(JournalFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LettrageDebut
		{
			get { return GetValue(LettrageDebutProperty); }
			set { SetValue(LettrageDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LettrageFin
		{
			get { return GetValue(LettrageFinProperty); }
			set { SetValue(LettrageFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleMouvement
		{
			get { return GetValue(LibelleMouvementProperty); }
			set { SetValue(LibelleMouvementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibellePiece
		{
			get { return GetValue(LibellePieceProperty); }
			set { SetValue(LibellePieceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantDebut
		{
			get { return GetValue(MontantDebutProperty); }
			set { SetValue(MontantDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantFin
		{
			get { return GetValue(MontantFinProperty); }
			set { SetValue(MontantFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NoFactureDebut
		{
			get { return GetValue(NoFactureDebutProperty); }
			set { SetValue(NoFactureDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NoFactureFin
		{
			get { return GetValue(NoFactureFinProperty); }
			set { SetValue(NoFactureFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NoPieceDebut
		{
			get { return GetValue(NoPieceDebutProperty); }
			set { SetValue(NoPieceDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NoPieceFin
		{
			get { return GetValue(NoPieceFinProperty); }
			set { SetValue(NoPieceFinProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeCommentaireEcri
		{
			get { return GetValue(PossedeCommentaireEcriProperty); }
			set { SetValue(PossedeCommentaireEcriProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EnDoublonEcri
		{
			get { return GetValue(EnDoublonEcriProperty); }
			set { SetValue(EnDoublonEcriProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? IsZoneLibelleUnique
		{
			get { return GetValue(IsZoneLibelleUniqueProperty); }
			set { SetValue(IsZoneLibelleUniqueProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatSoldeMontant SoldeMontant
		{
			get { return GetValue(SoldeMontantProperty); }
			set { SetValue(SoldeMontantProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<TypeReglement> TypeReglement
		{
			get { return GetValue(TypeReglementProperty); }
			set { SetValue(TypeReglementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<TypeJournal> TypeJournal
		{
			get { return GetValue(TypeJournalProperty); }
			set { SetValue(TypeJournalProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<TypeDocument> TypeDocument
		{
			get { return GetValue(TypeDocumentProperty); }
			set { SetValue(TypeDocumentProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<QualifiantMouvement> QualifiantMouvement
		{
			get { return GetValue(QualifiantMouvementProperty); }
			set { SetValue(QualifiantMouvementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<ClasseEcriture> TypeEcriture
		{
			get { return GetValue(TypeEcritureProperty); }
			set { SetValue(TypeEcritureProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<ProvenanceEcriture> Emetteur
		{
			get { return GetValue(EmetteurProperty); }
			set { SetValue(EmetteurProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<StatutEcriture> StatutEcriture
		{
			get { return GetValue(StatutEcritureProperty); }
			set { SetValue(StatutEcritureProperty, value); }
		}
	}
}
