using Lanlavik.Data;
using Lanlavik.Reporting.Data.ReportDescription.Graphic;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	///<summary>
	/// Classe récupérant les paramétrages concernant les éditions.
	///</summary>
	public class FournisseurEditionsParametrages : IFournisseurEditionsParametrages
	{
		/// <summary>
		/// Created lazily and kept for the life of this instance, so every preference load by this
		/// instance goes through one context.
		/// </summary>
		private Lanlavik.ComponentModel.ObjectContext _contexte;

		private Lanlavik.ComponentModel.ObjectContext Contexte
		{
			get
			{
				if (_contexte == null)
				{
					_contexte = new Lanlavik.ComponentModel.ObjectContext();
				}

				return _contexte;
			}
		}

		///<summary>
		/// Charger les préférences générales du dossier courant.
		///</summary>
		///<returns>Les préférences générales du dossier courant.</returns>
		private Lanlavik.Data.BusinessResult<ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> ChargerPreferencesGeneralesDossierCourant()
		{
			// The folder comes from the default UI context, so the preferences loaded are those of
			// the file currently open, not one chosen by the caller.
			return Contexte.InstanceFor<ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider>(ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider.Description).ChargerSynthese(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId);
		}

		///<summary>
		/// Charger les préférences éditions.
		///</summary>
		///<returns>Les préférences édition.</returns>
		private Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.Preferences.CO_PrefDomaineEdition> ChargerPreferencesEditionsDomaine()
		{
			return Contexte.InstanceFor<EditionPrefDataProvider>(EditionPrefDataProvider.Description).ChargerSynthese();
		}

		///<summary>
		/// Calculer le chemin complet du fichier PDF à partir du chemin et du nom de fichier
		///</summary>
		///<param name="cheminRepertoire">Le chemin du répertoire</param>
		///<param name="nomFichier">Le nom du fichier</param>
		///<param name="valeursJokers">Les valeurs des jokers utilisés dans les noms des fichiers générés.</param>
		///<param name="idMsgErreur">L'identifiant du message d'erreur à afficher si le nom complet n'est pas renseigné</param>
		///<param name="estParametragePDFObligatoire">Permet de savoir si le paramétrage du domaine de l'édition est obligatoire pour cette édition</param>
		///<returns>Le chemin complet du fichier PDF</returns>
		private static Lanlavik.Data.BusinessResult<string> CalculerNomCompletPDF(string cheminRepertoire, string nomFichier, Compta.Common.PDF.ValeurJokers valeursJokers, string idMsgErreur, bool estParametragePDFObligatoire)
		{
			var resultatNomCompletFichierPdf = new Lanlavik.Data.BusinessResult<string>();
			// Both the folder and the file name must be set before anything is resolved. If either
			// is missing, the result is an error only when the setting is mandatory; otherwise
			// success comes back with no value, and callers must handle that null.
			if(!cheminRepertoire.IsNullOrEmpty() && !nomFichier.IsNullOrEmpty())
			{
				// mettre la valeur de l'environnement
				string currentDirectory = System.IO.Directory.GetCurrentDirectory();
				// Interpreting jokers runs with the program folder as current directory, so any
				// relative path left after substitution is taken from there and not from wherever
				// the caller happened to be; the finally block puts the caller's directory back
				// even if interpretation throws.
				System.IO.Directory.SetCurrentDirectory(Compta.Common.ApplicationHelper.ProgramPath);

				try
				{
					var resultInterpretationJokerRepertoire = Lanlavik.Compta.ComptaGenerale.Common.Jokers.InterpretationJokerRules.InterpreterJokers(cheminRepertoire, valeursJokers);
					resultatNomCompletFichierPdf.Merge(resultInterpretationJokerRepertoire);
					// The folder is interpreted on its own first so that it can be created before
					// the full path is built. If the folder resolves to an empty string, nothing
					// is created and the result keeps no value.
					if(resultatNomCompletFichierPdf.IsSuccess && !resultInterpretationJokerRepertoire.Value.IsNullOrEmpty())
					{
						// Si le répertoire n'existe pas, le crée
						if(!System.IO.Directory.Exists(resultInterpretationJokerRepertoire.Value))
						{
							resultatNomCompletFichierPdf.Merge(Compta.Common.DirectoryHelper.CreateDirectory(resultInterpretationJokerRepertoire.Value));
						}

						if(resultatNomCompletFichierPdf.IsSuccess)
						{
							// The full path is interpreted again from the raw folder and name
							// combined, not from the already resolved folder, so a joker in the
							// file name is substituted too. The result's value is taken from this
							// second pass.
							resultInterpretationJokerRepertoire = Lanlavik.Compta.ComptaGenerale.Common.Jokers.InterpretationJokerRules.InterpreterJokers(System.IO.Path.Combine(cheminRepertoire, nomFichier), valeursJokers);
							resultatNomCompletFichierPdf.MergeAll(resultInterpretationJokerRepertoire);
						}
					}
				}
				finally
				{
					// remettre la valeur d'origine
					System.IO.Directory.SetCurrentDirectory(currentDirectory);
				}
			}
			else if(estParametragePDFObligatoire)
			{
				// The error message key is passed in by the caller, so each storage kind (archive,
				// publication) reports its own missing setting.
				resultatNomCompletFichierPdf.AddError(Compta.Common.COBusinessErrorKinds.DonneeIntrouvable, idMsgErreur);
			}

			return resultatNomCompletFichierPdf;
		}

		/// <summary>
		/// Déterminer le nom de fichier PDF d'archivage.
		/// </summary>
		/// <param name="valeursJokers">Les valeurs des jokers utilisés dans les noms des fichiers générés.</param>
		/// <param name="estParametragePDFObligatoire">Permet de savoir si le paramétrage du domaine de l'édition est obligatoire pour cette édition</param>
		/// <returns>Le nom de fichier PDF d'archivage.</returns>
		public Lanlavik.Data.BusinessResult<string> DetermineNomCompletFichierPDFArchivage(Compta.Common.PDF.ValeurJokers valeursJokers, bool estParametragePDFObligatoire)
		{
			// Charger les paramètres
			var resultatNomCompletFichierPdf = new Lanlavik.Data.BusinessResult<string>();
			var resultPreferences = ChargerPreferencesEditionsDomaine();
			resultatNomCompletFichierPdf.Merge(resultPreferences);
			// Si les préférences ont été récupérées correctement
			if(resultatNomCompletFichierPdf.IsSuccess && resultPreferences.Value != null)
			{
				// Déterminer le répertoire de stockage de l'édition.
				var cheminRepertoire = EditionsRules.DeterminerRepertoireGenerationEdition(resultPreferences.Value.RepertoireArchivPDF, Compta.Common.ApplicationHelper.ModeFonctionnement, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.StockageEdition.Archivages, Compta.Common.ApplicationHelper.EstTortaliaLive());

				// Déterminer le nom du fichier PDF de l'édition.
				string nomFichier = EditionsRules.DeterminerNomFichierPDF(resultPreferences.Value.NomFichierArchivPDF, Compta.Common.ApplicationHelper.EstTortaliaLive());

				// This replaces the result built above. The preference load succeeded here, so
				// only the outcome of the path calculation is returned.
				resultatNomCompletFichierPdf = CalculerNomCompletPDF(cheminRepertoire, nomFichier, valeursJokers, "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.RepertoireFichierArchivagePDFNonDefini", estParametragePDFObligatoire);
			}

			return resultatNomCompletFichierPdf;
		}

		///<summary>
		/// Déterminer le nom de fichier PDF d'ancienne GED.
		///</summary>
		///<param name="valeursJokers">Les valeurs des jokers utilisés dans les noms des fichiers générés.</param>
		///<param name="cheminRepertoireEtat">Le chemin du répertoire de l'état</param>
		///<param name="nomFichierEtat">Le nom du fichier de l'état</param>
		///<param name="estNouvelleGEDActivee">Indique si la nouvelle GED est activé</param>
		///<returns>Le nom de fichier PDF de l'édition.</returns>
		public Lanlavik.Data.BusinessResult<string> DetermineNomCompletFichierPDFAncienneGED(Compta.Common.PDF.ValeurJokers valeursJokers, string cheminRepertoireEtat, string nomFichierEtat, bool estNouvelleGEDActivee)
		{
			// Charger les paramètres
			var resultatNomCompletFichierPdf = new Lanlavik.Data.BusinessResult<string>();

			// Si le chemin du répertoire GED et le nom du fichier GED sont vides, on prend le paramétrage général, sinon on prend le chemin et le nom passé en entrée
			if(cheminRepertoireEtat.IsNullOrEmpty() || nomFichierEtat.IsNullOrEmpty())
			{
				var resultPreferences = ChargerPreferencesEditionsDomaine();
				resultatNomCompletFichierPdf.Merge(resultPreferences);
				// Si les préférences ont été récupérées correctement
				if(resultatNomCompletFichierPdf.IsSuccess && resultPreferences.Value != null)
				{
					if(cheminRepertoireEtat.IsNullOrEmpty())
					{
						// Déterminer le répertoire de stockage de l'édition.
						cheminRepertoireEtat = EditionsRules.DeterminerRepertoireGenerationEdition(resultPreferences.Value.RepertoirePDFGED, Compta.Common.ApplicationHelper.ModeFonctionnement, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.StockageEdition.GED, Compta.Common.ApplicationHelper.EstTortaliaLive());
					}

					if(nomFichierEtat.IsNullOrEmpty())
					{
						nomFichierEtat = resultPreferences.Value.NomFichierPDFGED;
					}
				}
			}

			// Si le chemin et le nom de fichier PDF ont bien été récupéré, on calcul le chemin complet
			if(resultatNomCompletFichierPdf.IsSuccess)
			{
				// Calcul du chemin complet
				if(!nomFichierEtat.IsNullOrEmpty() && (estNouvelleGEDActivee || !cheminRepertoireEtat.IsNullOrEmpty()))
				{
					string currentDirectory = System.IO.Directory.GetCurrentDirectory();
					System.IO.Directory.SetCurrentDirectory(Compta.Common.ApplicationHelper.ProgramPath);
					try
					{
						Lanlavik.Data.BusinessResult<string> resultatNomComplet;

						// Seul le nom de fichier PDF est obligatoire si la nouvelle GED est activée.
						if(estNouvelleGEDActivee)
						{
							// The new document management path interprets the name alone. No
							// folder is checked or created, so the returned value is just the
							// interpreted name.
							resultatNomComplet = Lanlavik.Compta.ComptaGenerale.Common.Jokers.InterpretationJokerRules.InterpreterJokers(nomFichierEtat, valeursJokers);
							resultatNomCompletFichierPdf.MergeAll(resultatNomComplet);
						}
						else
						{
							var resultInterpretationJokerRepertoire = Lanlavik.Compta.ComptaGenerale.Common.Jokers.InterpretationJokerRules.InterpreterJokers(cheminRepertoireEtat, valeursJokers);
							resultatNomCompletFichierPdf.Merge(resultInterpretationJokerRepertoire);
							if(resultatNomCompletFichierPdf.IsSuccess && !resultInterpretationJokerRepertoire.Value.IsNullOrEmpty())
							{
								// Si le répertoire n'existe pas, le crée
								if(!System.IO.Directory.Exists(resultInterpretationJokerRepertoire.Value))
								{
									resultatNomCompletFichierPdf.Merge(Compta.Common.DirectoryHelper.CreateDirectory(resultInterpretationJokerRepertoire.Value));
								}

								if(resultatNomCompletFichierPdf.IsSuccess)
								{
									resultInterpretationJokerRepertoire = Lanlavik.Compta.ComptaGenerale.Common.Jokers.InterpretationJokerRules.InterpreterJokers(System.IO.Path.Combine(cheminRepertoireEtat, nomFichierEtat), valeursJokers);
									resultatNomCompletFichierPdf.MergeAll(resultInterpretationJokerRepertoire);
								}
							}
						}
					}
					finally
					{
						// remettre la valeur d'origine
						System.IO.Directory.SetCurrentDirectory(currentDirectory);
					}
				}
				else
				{
					// A missing file name is reported first. The folder error is raised only when
					// the name is present and the new document management is off.
					if(nomFichierEtat.IsNullOrEmpty())
					{
						resultatNomCompletFichierPdf.AddError(Compta.Common.COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.FichierPDFGEDNonDefini");
					}
					else
					{
						resultatNomCompletFichierPdf.AddError(Compta.Common.COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.RepertoirePDFGEDNonDefini");
					}
				}
			}

			return resultatNomCompletFichierPdf;
		}

		///<summary>
		/// Déterminer le nom de fichier PDF de publication.
		///</summary>
		///<param name="valeursJokers">Les valeurs des jokers utilisés dans les noms des fichiers générés.</param>
		///<param name="estParametragePDFObligatoire">Permet de savoir si le paramétrage du domaine de l'édition est obligatoire pour cette édition</param>
		///<returns>Le nom de fichier PDF de l'édition.</returns>
		public Lanlavik.Data.BusinessResult<string> DetermineNomCompletFichierPDFPublication(Compta.Common.PDF.ValeurJokers valeursJokers, bool estParametragePDFObligatoire)
		{
			// Charger les paramètres
			var resultatNomCompletFichierPdf = new Lanlavik.Data.BusinessResult<string>();
			var resultPreferences = ChargerPreferencesEditionsDomaine();
			resultatNomCompletFichierPdf.Merge(resultPreferences);
			// Si les préférences ont été récupérées correctement
			if(resultatNomCompletFichierPdf.IsSuccess && resultPreferences.Value != null)
			{
				// Déterminer le répertoire de stockage.
				var cheminRepertoire = EditionsRules.DeterminerRepertoireGenerationEdition(resultPreferences.Value.RepertoirePublicationPDF, Compta.Common.ApplicationHelper.ModeFonctionnement, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.StockageEdition.Publications, Compta.Common.ApplicationHelper.EstTortaliaLive());

				// Unlike archiving, the publication name is taken from the preferences as is and
				// not passed through DeterminerNomFichierPDF.
				var nomFichier = resultPreferences.Value.NomFichierPublicationPDF;

				resultatNomCompletFichierPdf = CalculerNomCompletPDF(cheminRepertoire, nomFichier, valeursJokers, "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.RepertoireFichierPublicationPDFNonDefini", estParametragePDFObligatoire);
			}

			return resultatNomCompletFichierPdf;
		}

		///<summary>
		/// Déterminer le nom image d'une imaqe à ajouter dans un état.
		///</summary>
		///<param name="valeursJokers">Les valeurs des jokers utilisés dans les noms des fichiers générés.</param>
		///<param name="nomImageParametree">Le nom de l'image paramétrée dans l'étude du devis ou la mise en page</param>
		///<returns>Le nom de l'image.</returns>
		public Lanlavik.Data.BusinessResult<string> DetermineNomImage(Compta.Common.PDF.ValeurJokers valeursJokers, string nomImageParametree)
		{
			var resultNomImage = new Data.BusinessResult<string>();
			// An empty image name returns success with no value, and no preferences are loaded.
			// The preferences are loaded only as a gate: none of their fields are used in the
			// name.
			if(!nomImageParametree.IsNullOrEmpty())
			{
				// Charger les paramètres
				Data.BusinessResult<Editions.Preferences.CO_PrefDomaineEdition> resultPreferences = ChargerPreferencesEditionsDomaine();
				resultNomImage.Merge(resultPreferences);

				// Si les préférences ont été récupérées correctement
				if(resultNomImage.IsSuccess && resultPreferences.Value != null)
				{
					string repertoireCourant = System.IO.Directory.GetCurrentDirectory();
					System.IO.Directory.SetCurrentDirectory(Compta.Common.ApplicationHelper.ProgramPath);

					try
					{
						Data.BusinessResult<string> result = Lanlavik.Compta.ComptaGenerale.Common.Jokers.InterpretationJokerRules.InterpreterJokers(nomImageParametree, valeursJokers);
						resultNomImage.Merge(result);
						if(resultNomImage.IsSuccess)
						{
							// The value is copied only on success. On failure the result carries
							// the errors with a null value.
							resultNomImage.Value = result.Value;
						}
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(repertoireCourant);
					}
				}
			}

			return resultNomImage;
		}

		///<summary>
		/// Déterminer la qualité JPeg du PDF
		///</summary>
		///<returns>La qualité détermine</returns>
		public Data.BusinessResult<Reporting.Rendering.JpegQuality> DeterminerQualiteJPegPDF()
		{
			Data.BusinessResult<Reporting.Rendering.JpegQuality> result = new Data.BusinessResult<Reporting.Rendering.JpegQuality>();

			// Valeur par défaut
			result.Value = Reporting.Rendering.JpegQuality.JpegWithoutCompression;

			// Charger les paramètres
			Data.BusinessResult<Editions.Preferences.CO_PrefDomaineEdition> resultPreferences = ChargerPreferencesEditionsDomaine();
			result.Merge(resultPreferences);

			// Si les préférences ont été récupérées correctement
			if(result.IsSuccess && resultPreferences.Value != null)
			{
				// Si les infos de la compression du PDF existent
				if(resultPreferences.Value.CompressionPDF != null)
				{
					// Si la case 'compression du fichier PDF' est coché
					if(resultPreferences.Value.CompressionPDF.GetValueOrDefault())
					{
						switch(resultPreferences.Value.QualiteFichierPDFId)
						{
						case (int)MoteurImpression.Enumerations.QualiteFichierPDF.JpegMinCompression :
							result.Value = Reporting.Rendering.JpegQuality.JpegWithMinCompression;
							break;

						case (int)MoteurImpression.Enumerations.QualiteFichierPDF.JpegMediumCompression :
							result.Value = Reporting.Rendering.JpegQuality.JpegWithMediumCompression;
							break;

						case (int)MoteurImpression.Enumerations.QualiteFichierPDF.JpegMaxCompression :
							result.Value = Reporting.Rendering.JpegQuality.JpegWithMaxCompression;
							break;

						case (int)MoteurImpression.Enumerations.QualiteFichierPDF.Flate :
							result.Value = Reporting.Rendering.JpegQuality.Flate;
							break;

						case (int)MoteurImpression.Enumerations.QualiteFichierPDF.JpegMaxQuality :
							result.Value = Reporting.Rendering.JpegQuality.JpegWithMaxQuality;
							break;

						default :
							result.Value = Reporting.Rendering.JpegQuality.JpegWithoutCompression;
							break;
						}
					}
				}
			}

			return result;
		}

		///<summary>
		/// Convertir un format d'affichage comptabilité en format d'affichage Outils.
		///</summary>
		///<param name="libelle">Le libellé avec l'unité du format</param>
		///<param name="format">Le format</param>
		///<returns>Le format convertit pour les outils.</returns>
		private static DisplayFormatStyle ConvertirFormatAffichageLibelleComptaVersOutils(string libelle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypePrefGeneraleLibelleFormat? format)
		{
			DisplayFormatStyle displayFormatStyle;
			// A missing label format falls back to the Unknown enum value, so a display style is
			// always produced for each label kind.
			if(format==null)
			{
				displayFormatStyle = new DisplayFormatStyle(libelle, Reporting.ReportDescription.FieldType.Text, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PreferenceFormatRules.ObtenirFormatLibelleDepuisPref(Lanlavik.Data.EnumHelper.GetNumericValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypePrefGeneraleLibelleFormat>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypePrefGeneraleLibelleFormat.Unknown)));
			}
			else
			{
				displayFormatStyle = new DisplayFormatStyle(libelle, Reporting.ReportDescription.FieldType.Text, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PreferenceFormatRules.ObtenirFormatLibelleDepuisPref(Lanlavik.Data.EnumHelper.GetNumericValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypePrefGeneraleLibelleFormat?>(format)));
			}

			return displayFormatStyle;
		}

		///<summary>
		/// Convertir un format d'affichage comptabilité en format d'affichage Outils.
		///</summary>
		///<param name="libelle">Le libellé avec l'unité du format</param>
		///<param name="format">Le format</param>
		///<returns>Le format convertit pour les outils.</returns>
		private static DisplayFormatStyle ConvertirFormatAffichageNombreComptaVersOutils(string libelle, string format)
		{
			DisplayFormatStyle displayFormatStyle;
			// An empty or null number format becomes string.Empty, so the style is never built
			// with a null format string.
			if(!format.IsNullOrEmpty())
			{
				displayFormatStyle = new DisplayFormatStyle(libelle, Reporting.ReportDescription.FieldType.Number, format);
			}
			else
			{
				displayFormatStyle = new DisplayFormatStyle(libelle, Reporting.ReportDescription.FieldType.Number, string.Empty);
			}

			return displayFormatStyle;
		}

		///<summary>
		/// Déterminer les formats d'affichages.
		///</summary>
		///<returns>Les formats d'affichages.</returns>
		public Lanlavik.Data.BusinessResult<System.Collections.ObjectModel.Collection<Lanlavik.Reporting.Data.ReportDescription.Graphic.DisplayFormatStyle>> DeterminerFormatsAffichages()
		{
			var result = new Lanlavik.Data.BusinessResult<System.Collections.ObjectModel.Collection<Lanlavik.Reporting.Data.ReportDescription.Graphic.DisplayFormatStyle>>();
			// The collection is created before loading, so on failure callers get an empty
			// collection alongside the errors, never a null one.
			result.Value = new System.Collections.ObjectModel.Collection<DisplayFormatStyle>();
			Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> resultatPref = ChargerPreferencesGeneralesDossierCourant();
			result.Merge(resultatPref);
			// The order of the eight entries (four label formats, then four number formats) is the
			// order in which they are added to the collection.
			if(result.IsSuccess && resultatPref.Value != null)
			{
				// Libellés de compte
				result.Value.Add(ConvertirFormatAffichageLibelleComptaVersOutils(MoteurImpression.Constantes.CstFormatAffichage.LibelleCompte, resultatPref.Value.FormatAffichageLibCpte));
				// Libellés d'en-tête
				result.Value.Add(ConvertirFormatAffichageLibelleComptaVersOutils(MoteurImpression.Constantes.CstFormatAffichage.LibelleEntete, resultatPref.Value.FormatAffichageLibEntete));
				// Libellés de mouvements
				result.Value.Add(ConvertirFormatAffichageLibelleComptaVersOutils(MoteurImpression.Constantes.CstFormatAffichage.LibelleMvt, resultatPref.Value.FormatAffichageLibMvt));
				// Libellés en autre
				result.Value.Add(ConvertirFormatAffichageLibelleComptaVersOutils(MoteurImpression.Constantes.CstFormatAffichage.LibelleAutre, resultatPref.Value.FormatAffichageAutreLib));

				// Nombre format monétaire
				result.Value.Add(ConvertirFormatAffichageNombreComptaVersOutils(MoteurImpression.Constantes.CstFormatAffichage.Monetaire, resultatPref.Value.FormatMonetaire));
				// Nombre format ratio
				result.Value.Add(ConvertirFormatAffichageNombreComptaVersOutils(MoteurImpression.Constantes.CstFormatAffichage.Ratio, resultatPref.Value.FormatRatio));
				// Nombre format quantité
				result.Value.Add(ConvertirFormatAffichageNombreComptaVersOutils(MoteurImpression.Constantes.CstFormatAffichage.Quantite, resultatPref.Value.FormatQte));
				// Nombre format nombre
				result.Value.Add(ConvertirFormatAffichageNombreComptaVersOutils(MoteurImpression.Constantes.CstFormatAffichage.Nombre, resultatPref.Value.FormatNombre));
			}

			return result;
		}

		///<summary>
		/// Déterminer les styles graphiques. Liste des styles pour le dossier.
		///</summary>
		///<returns>Les styles graphiques.</returns>
		public Lanlavik.Data.BusinessResult<System.Collections.ObjectModel.Collection<Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle>> DeterminerStylesGraphiques()
		{
			var result = new Lanlavik.Data.BusinessResult<System.Collections.ObjectModel.Collection<Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle>>();

			Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> resultatPref = ChargerPreferencesGeneralesDossierCourant();
			result.Merge(resultatPref);
			
			if(result.IsSuccess && resultatPref.Value != null)
			{
				// With no style code, or with a code that finds no style in this file, the default
				// chart styles are used. A failed lookup leaves the value null and keeps the
				// errors.
				if(resultatPref.Value.StyleImpression.IsNullOrEmpty())
				{
					result.Value = Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpressionUIRules.DonnerStylesGraphiquesParDefaut();
				}
				else
				{
					Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpression> resultStyle = Contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpressionDataProvider>(Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpressionDataProvider.DefaultDescription).ObtenirStyleParCode(resultatPref.Value.StyleImpression, Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
					result.Merge(resultStyle);
					if(resultStyle.IsSuccess)
					{
						if(resultStyle.Value == null)
						{
							result.Value = Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpressionUIRules.DonnerStylesGraphiquesParDefaut();
						}
						else
						{
							result.Value = Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.StyleImpressionUIRules.ConvertirStyleImpressionComptaVersOutils(resultStyle.Value);
						}
					}
				}
			}

			return result;
		}
	}
}
