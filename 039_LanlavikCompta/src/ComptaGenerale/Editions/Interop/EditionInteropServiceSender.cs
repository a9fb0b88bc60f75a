using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Interop;
using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Reporting.Data.ReportDescription.Graphic;
using LineStyle = Lanlavik.Windows.Media.LineStyle;
using Lanlavik.Reporting.ReportDescription;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
	/// <inheritdoc />
	/// <summary>
	/// Classe d'envoi de service d'édition vers le monde natif.
	/// </summary>
	public class EditionInteropServiceSender : Common.Interop.CONativeObjectBase
	{
		#region Constructeur

		/// <inheritdoc />
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="T:Lanlavik.Compta.ComptaGenerale.Editions.Interop.EditionInteropServiceSender" />.
		/// </summary>
		public EditionInteropServiceSender() : base("TEditionInteropServiceReceiver")
		{
		}

		#endregion Constructeur

		#region Interfaces publiques

		/// <summary>
		/// Appel le moteur d'impression pour lancer l'impression de l'état dont le code est passé en paramètre.
		/// </summary>
		/// <param name="codeEtat">Code de l'état à éditer.</param>
		/// <param name="typeEtat">Type d'état à éditer.</param>
		/// <param name="proprieteEtat">Propriété de l'état</param>
		/// <param name="dateDebut">Date début de l'état</param>
		/// <param name="dateFin">Date fin de l'état</param>
		/// <param name="typeQualiteEdition">Type de qualité d'impression de l'état</param>
		/// <param name="typeRenduGraphique">Type de graphique généré</param>
		/// <returns>Résultat du lancement de l'édition.</returns>
		public BusinessResult LancerEditionEtat(string codeEtat,
			TypeEtat typeEtat,
			TypePropriete proprieteEtat,
			DateTime dateDebut,
			DateTime dateFin,
			TypeQualiteEdition typeQualiteEdition,
			TypeRenduGraphique typeRenduGraphique)
		{
			var result = new BusinessResult();
			BusinessResult communicationResult = null;
			var parametresEditionInterop = new ParametresEditionInterop
			{
				CodeEtat = codeEtat,
				TypeEtat = typeEtat,
				PropEtat = EditionRules.ObtientCodeChaineTypePropriete(proprieteEtat),
				DtDeb = dateDebut,
				DtFin = dateFin,
				TypeQualiteEdition = (int)typeQualiteEdition,
				TypeRenduGraphique = (int)typeRenduGraphique
			};
			var commande = SoapFormater.Serialize(parametresEditionInterop);
			// The serialized parameters go to the native print engine; only the communication
			// result is returned, and there is no report output.
			ExecuteToNativeWorld(AppelInteropLancerEditionEtat, commande, out communicationResult);
			result.Merge(communicationResult);
			return result;
		}

		/// <summary>
		/// Récupère le paramétrage de l'imprimante du poste
		/// </summary>
		/// <returns>Le paramétrage de l'imprimante.</returns>
		public BusinessResult<SelectionImprimanteInterop> RecupererParametrageImprimante()
		{
			var businessResult = new BusinessResult<SelectionImprimanteInterop>();
			businessResult.Value = new SelectionImprimanteInterop();
			BusinessResult communicationResult;

			var flux = ExecuteToNativeWorld(AppelInteropRecupererParametrageImprimante, "", out communicationResult);
			businessResult.Merge(communicationResult);
			if (businessResult.IsSuccess)
			{
				// The native reply is expected as "settings;printer name"; with fewer than two
				// parts both fields stay at their default values.
				if (!string.IsNullOrEmpty(flux) && flux.Split(';').Length >= 2)
				{
					businessResult.Value.FluxParametrage = flux.Split(';')[0];
					businessResult.Value.NomImprimante = flux.Split(';')[1];
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Appel le moteur d'impression pour lancer l'édition du grand livre.
		/// </summary>
		/// <param name="imprimerGrandLivreInterop">Représente les paramètres d'impression du grand livre pour l'interop.</param>
		/// <returns>Résultat du lancement de l'édition du grand livre.</returns>
		public BusinessResult LancerEditionGrandLivre(ImprimerGrandLivreInterop imprimerGrandLivreInterop)
		{
			var result = new BusinessResult();
			BusinessResult communicationResult = null;
			var commande = SoapFormater.Serialize(imprimerGrandLivreInterop);
			ExecuteToNativeWorld(AppelInteropLancerEditionGrandLivre, commande, out communicationResult);
			result.Merge(communicationResult);
			return result;
		}

		/// <summary>
		/// Récupérer les formats d'affichages dans le monde managé.
		/// </summary>
		/// <returns>Les formats d'affichage.</returns>
		public BusinessResult<Collection<DisplayFormatStyle>> RecupererFormatAffichages()
		{
			var businessResult = new BusinessResult<Collection<DisplayFormatStyle>>();
			businessResult.Value = new Collection<DisplayFormatStyle>();
			BusinessResult communicationResult;

			var formatsAffichageInterop = ExecuteToNativeWorld(AppelInteropRecupererFormatsAffichage, "", out communicationResult);
			businessResult.Merge(communicationResult);
			if (businessResult.IsSuccess)
			{
				FormatAffichageInteropEntityCollectionContainer formats;
				// Any field type other than Date or Number is treated as Text, so new native types
				// fall back to text formatting.
				SoapFormater.DeserializeString(formatsAffichageInterop, out formats);

				// Items is enumerated without a null check, so the native reply must always
				// contain a list, even if it is empty.
				foreach (var formatAffichage in formats.Items)
				{
					FieldType fieldType;
					switch (formatAffichage.FieldType)
					{
						case (int)FieldType.Date:
							fieldType = FieldType.Date;
							break;
						case (int)FieldType.Number:
							fieldType = FieldType.Number;
							break;
						default:
							fieldType = FieldType.Text;
							break;
					}

					var style = new DisplayFormatStyle(formatAffichage.Libelle, fieldType, formatAffichage.Value);

					businessResult.Value.Add(style);
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Récupérer les formats de graphique dans le monde managé.
		/// </summary>
		/// <returns>Les styles graphiques.</returns>
		public BusinessResult<Collection<GraphicStyle>> RecupererFormatGraphiques()
		{
			var businessResult = new BusinessResult<Collection<GraphicStyle>>();
			businessResult.Value = new Collection<GraphicStyle>();
			BusinessResult communicationResult;

			var styleGraphiqueInterop = ExecuteToNativeWorld(AppelInteropRecupererStyleGraphiques, "", out communicationResult);
			businessResult.Merge(communicationResult);
			if (businessResult.IsSuccess)
			{
				StyleGraphiqueInteropEntityCollectionContainer stylesGraphiques;
				SoapFormater.DeserializeString(styleGraphiqueInterop, out stylesGraphiques);

				foreach (var styleGraphiqueInteropEntity in stylesGraphiques.Items)
				{
					var traitStyle = new Line();
					// Line and fill styles are cast directly from native integers, so the
					// enumerations must keep the same numeric values as the native side.
					traitStyle.Style = (LineStyle)styleGraphiqueInteropEntity.StyleTrait;
					traitStyle.Color = ColorHelper.GetColorFromNativeWorld(styleGraphiqueInteropEntity.CouleurTrait);

					var fondStyle = new Shape();
					fondStyle.Color = ColorHelper.GetColorFromNativeWorld(styleGraphiqueInteropEntity.CouleurFond);
					fondStyle.Style = (ShapeStyle)styleGraphiqueInteropEntity.StyleFond;
					fondStyle.Curve = styleGraphiqueInteropEntity.ArrondiAngle;

					var style = new GraphicStyle(styleGraphiqueInteropEntity.Id, styleGraphiqueInteropEntity.Libelle, traitStyle, fondStyle);

					businessResult.Value.Add(style);
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Permet de récupérer les critères prioritaires de la forme des états dans le monde managé.
		/// </summary>
		/// <param name="paramCriteres">Paramètres pour le lancement de la forme.</param>
		/// <returns>Les critères prioritaires de la forme.</returns>
		public BusinessResult<string> RecupererCriteresPrioritairesForme(ParametresPilotageInteropEditionCriteres paramCriteres)
		{
			var businessResult = new BusinessResult<string>();
			var param = SoapFormater.Serialize(paramCriteres);

			// This overload returns no communication result, so a communication failure still
			// gives a successful business result.
			businessResult.Value = ExecuteToNativeWorld(AppelInteropRecupererCriteresPrioritairesForme, param);

			return businessResult;
		}

		/// <summary>
		/// Permet de récupérer les valeurs des variables du dictionnaire.
		/// </summary>
		/// <param name="expressions">Expressions des variables.</param>
		/// <returns>Les valeurs des variables du dictionnaire.</returns>
		public BusinessResult<ParametresRecuperationValeursDictionnaireInterop> RecupererVariablesDictionnaires(IEnumerable<string> expressions)
		{
			var businessResult = new BusinessResult<ParametresRecuperationValeursDictionnaireInterop>();
			var demandeVariables = new ParametresRecuperationValeursDictionnaireInterop();
			demandeVariables.Items = new List<VariableDictionnaireInterop>();

			// Each expression is sent with an empty value; the native side returns the same
			// structure with the values filled in.
			expressions.ForEach(item => demandeVariables.Items.Add(new VariableDictionnaireInterop { Expression = item, Valeur = "" }));

			var param = SoapFormater.Serialize(demandeVariables);
			var resultatInterop = ExecuteToNativeWorld(AppelInteropRecupererVariablesDictionnaires, param);

			ParametresRecuperationValeursDictionnaireInterop reponseVariables;
			// Deserialized without checking the communication result; the value may be whatever
			// the native reply yields.
			SoapFormater.DeserializeString(resultatInterop, out reponseVariables);
			businessResult.Value = reponseVariables;

			return businessResult;
		}

		/// <summary>
		/// Indique au monde natif l'action de réinitialiser les dates des calculs.
		/// </summary>
		/// <returns>Résultat de la communication avec le monde natif.</returns>
		public BusinessResult ReinitialiserDtCalc()
		{
			BusinessResult communicationResult;
			ExecuteToNativeWorld(AppelInteropRazDtCalc, "", out communicationResult);
			return communicationResult;
		}

		/// <summary>
		/// Transmet au monde natif les données pour le package provideFielData.dll.
		/// </summary>
		/// <param name="typeForme">Type de forme.</param>
		/// <param name="parametresRetour">Paramètres de retour de la forme.</param>
		public void TransmettreDonneesPourProvide(TypeForme typeForme, string parametresRetour)
		{
			// The form type and return parameters are joined with "#", so the native side splits
			// on the first "#".
			ExecuteToNativeWorld(MettreAJourParametresPourProvideFieldData, typeForme + "#" + parametresRetour);
		}

		/// <summary>
		/// Transmet si il y a un lot mère dans le lot pour le contexte dossier
		/// </summary>
		/// <param name="iterationMerePresente">Indique si une itération mère est présente.</param>
		public void TransmettrePresenceIterationMere(bool iterationMerePresente)
		{
			// The boolean goes over the wire as "1" or "0".
			var valeurBool = "0";
			if (iterationMerePresente)
			{
				valeurBool = "1";
			}
			ExecuteToNativeWorld(AppelInteropMajPresenceIterationMere, valeurBool);
		}

		#endregion Interfaces publiques

		#region Constantes locales

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropLancerEditionEtat = "LancerEditionEtat";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropRecupererParametrageImprimante = "RecupererParametrageImprimante";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropRecupererFormatsAffichage = "RecupererFormatsAffichage";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropRecupererStyleGraphiques = "RecupererStylesGraphique";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropRecupererCriteresPrioritairesForme = "RecupererCriteresPrioritairesForme";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropRecupererVariablesDictionnaires = "RecupererVariablesDictionnaires";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string MettreAJourParametresPourProvideFieldData = "MettreAJourParametresPourProvideFieldData";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropRazDtCalc = "RazDtCalc";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropLancerEditionGrandLivre = "LancerEditionGrandLivre";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropMajPresenceIterationMere = "MajPresenceIterationMere";

		#endregion Constantes locales
	}
}
