namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	///<summary>
	/// Classe récupérant les paramétrages concernant les éditions.
	///</summary>
	public class FournisseurEditionsParametragesAncien : IFournisseurEditionsParametrages
	{
		/// <summary>
		/// Déterminer le nom de fichier PDF d'archivage.
		/// </summary>
		/// <param name="valeursJokers">Les valeurs des jokers utilisés dans les noms des fichiers générés.</param>
		/// <param name="estParametragePDFObligatoire">Permet de savoir si le paramétrage du domaine de l'édition est obligatoire pour cette édition</param>
		/// <returns>Le nom de fichier PDF d'archivage.</returns>
		public Lanlavik.Data.BusinessResult<string> DetermineNomCompletFichierPDFArchivage(Compta.Common.PDF.ValeurJokers valeursJokers, bool estParametragePDFObligatoire)
		{
			// Each call opens its own interop sender and disposes it before returning. The same
			// pattern is used in the other interop methods.
			using (Compta.Common.PDF.Interop.ParamPDFInteropServiceSender interop = new Compta.Common.PDF.Interop.ParamPDFInteropServiceSender())
			{
				return interop.DetermineNomCompletFichierPDFArchivage(ConvertirPDFValeurJokersEnInterop(valeursJokers));
			}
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
			using (Compta.Common.PDF.Interop.ParamPDFInteropServiceSender interop = new Compta.Common.PDF.Interop.ParamPDFInteropServiceSender())
			{
				// Only the joker values are forwarded. The state folder, the state name and the
				// document management flag are not sent over interop.
				return interop.DetermineNomCompletFichierPDFAncienneGED(ConvertirPDFValeurJokersEnInterop(valeursJokers));
			}
		}

		///<summary>
		/// Déterminer le nom de fichier PDF de publication.
		///</summary>
		///<param name="valeursJokers">Les valeurs des jokers utilisés dans les noms des fichiers générés.</param>
		///<param name="estParametragePDFObligatoire">Permet de savoir si le paramétrage du domaine de l'édition est obligatoire pour cette édition</param>
		///<returns>Le nom de fichier PDF de l'édition.</returns>
		public Lanlavik.Data.BusinessResult<string> DetermineNomCompletFichierPDFPublication(Compta.Common.PDF.ValeurJokers valeursJokers, bool estParametragePDFObligatoire)
		{
			using (Compta.Common.PDF.Interop.ParamPDFInteropServiceSender interop = new Compta.Common.PDF.Interop.ParamPDFInteropServiceSender())
			{
				// The mandatory flag is not forwarded, so the remote side alone decides whether a
				// missing setting is an error.
				return interop.DetermineNomCompletFichierPDFPublication(ConvertirPDFValeurJokersEnInterop(valeursJokers));
			}
		}

		///<summary>
		/// Déterminer le nom image d'une imaqe à ajouter dans un état.
		///</summary>
		///<param name="valeursJokers">Les valeurs des jokers utilisés dans les noms des fichiers générés.</param>
		///<param name="nomImageParametree">Le nom de l'image paramétrée dans l'étude du devis ou la mise en page</param>
		///<returns>Le nom de l'image.</returns>
		public Data.BusinessResult<string> DetermineNomImage(Compta.Common.PDF.ValeurJokers valeursJokers, string nomImageParametree)
		{
			// Returned as given with no joker substitution, and a null or empty name comes back
			// unchanged as the value.
			return new Data.BusinessResult<string>() { Value = nomImageParametree };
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
			Data.BusinessResult<Common.CParac> resultCParac = ServiceModel.ServiceProviderHelper<Common.ICParacService>.Instance.ChargerEnregistrementCparacParCode("TAUXQUALITEPDF");
			result.Merge(resultCParac);

			// Si les préférences ont été récupérées correctement
			if(resultCParac.IsSuccess && resultCParac.Value != null)
			{
				if(resultCParac.Value.Vn1 != null)
				{
					// The stored numbers 0 to 5 map to the qualities in this order. Any other
					// number keeps the uncompressed default set above, and so does a null value.
					switch(resultCParac.Value.Vn1)
					{
						case 0:
							result.Value = Reporting.Rendering.JpegQuality.JpegWithoutCompression;
							break;

						case 1:
							result.Value = Reporting.Rendering.JpegQuality.JpegWithMinCompression;
							break;

						case 2:
							result.Value = Reporting.Rendering.JpegQuality.JpegWithMediumCompression;
							break;

						case 3:
							result.Value = Reporting.Rendering.JpegQuality.JpegWithMaxCompression;
							break;

						case 4:
							result.Value = Reporting.Rendering.JpegQuality.Flate;
							break;

						case 5:
							result.Value = Reporting.Rendering.JpegQuality.JpegWithMaxQuality;
							break;
					}
				}
			}

			return result;
		}

		///<summary>
		/// Déterminer les formats d'affichages utilisateurs.
		///</summary>
		///<returns>Les formats d'affichages.</returns>
		public Data.BusinessResult<System.Collections.ObjectModel.Collection<Reporting.Data.ReportDescription.Graphic.DisplayFormatStyle>> DeterminerFormatsAffichages()
		{
			var result = new Data.BusinessResult<System.Collections.ObjectModel.Collection<Reporting.Data.ReportDescription.Graphic.DisplayFormatStyle>>();
			using (Editions.Interop.EditionInteropServiceSender interop = new Interop.EditionInteropServiceSender())
			{
				// The result created above is replaced entirely by the interop answer, so whatever
				// the remote side returns, including null, is what callers see.
				result = interop.RecupererFormatAffichages();
			}

			return result;
		}

		///<summary>
		/// Déterminer les styles graphiques. Liste des styles pour le dossier.
		///</summary>
		///<returns>Les styles graphiques.</returns>
		public Data.BusinessResult<System.Collections.ObjectModel.Collection<Reporting.Data.ReportDescription.Graphic.GraphicStyle>> DeterminerStylesGraphiques()
		{
			var result = new Data.BusinessResult<System.Collections.ObjectModel.Collection<Reporting.Data.ReportDescription.Graphic.GraphicStyle>>();
			using (Editions.Interop.EditionInteropServiceSender interop = new Interop.EditionInteropServiceSender())
			{
				result = interop.RecupererFormatGraphiques();
			}

			return result;
		}

		///<summary>
		/// Convertir les valeurs des jokers en interop.
		///</summary>
		///<param name="valeursJokers">Valeurs à convertir.</param>
		///<returns>Les valeurs interop.</returns>
		private static Compta.Common.PDF.Interop.PDFValeurJokersInterop ConvertirPDFValeurJokersEnInterop(Compta.Common.PDF.ValeurJokers valeursJokers)
		{
			// Only these ten joker fields are carried across. Any other field of ValeurJokers is
			// dropped. valeursJokers must not be null, since its members are read directly.
			return new Compta.Common.PDF.Interop.PDFValeurJokersInterop()
			{
				AnneeMois = valeursJokers.AnneeMois,
				CheminGedEtat = valeursJokers.CheminGedEtat,
				CodeDossier = valeursJokers.CodeDossier,
				CodeEtat = valeursJokers.CodeEtat,
				CodeExoFinN = valeursJokers.CodeExoFinN,
				DateDebutEditionN = valeursJokers.DateDebutEditionN,
				DateFinEditionN = valeursJokers.DateFinEditionN,
				LibEtat = valeursJokers.LibEtat,
				NomDossier = valeursJokers.NomDossier,
				NumSiret = valeursJokers.NumSiret,
			};
		}
	}
}
