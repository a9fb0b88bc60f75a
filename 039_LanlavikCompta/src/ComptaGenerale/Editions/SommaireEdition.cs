namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
	using Lanlavik.Data;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Sommaire de l'édition.
	/// </summary>
	public class SommaireEdition
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public SommaireEdition()
		{
			// The table of contents starts empty and not yet generated.
			this.estGenerationFaite = false;
			this.listeDetailSommaire = new List<DetailSommaireEdition>();
		}

		/// <summary>
		/// Définit si la génération du sommaire a été faite
		/// </summary>
		public bool estGenerationFaite { get; set; }

		/// <summary>
		/// liste des lignes du sommaire
		/// </summary>
		public List<DetailSommaireEdition> listeDetailSommaire { get; set; }

		/// <summary>
		/// MettreAJourLigneSommaire
		/// </summary>
		/// <param name="etatFormes">List des etatFormes</param>
		/// <param name="indexFormeCourante">Index forme courante</param>
		/// <param name="startPageNumber">Page début</param>
		/// <param name="codeForme">Code forme courante</param>
		/// <param name="typeForme">Type forme courante</param>
		/// <param name="propForme">Proprieté forme courante</param>
		public void MettreAJourLigneSommaire(List<EtatForme> etatFormes, int indexFormeCourante, int startPageNumber, string codeForme, TypeForme typeForme, TypePropriete propForme)
		{
			//// traite la ligne sommaire de la forme courante
			this.estGenerationFaite = true;
			// The form is matched by its Ordre against the index; when none matches no line is
			// added, but the generation flag is still set.
			EtatForme formeEnCours = etatFormes.Where(et => et.Ordre == indexFormeCourante).FirstOrDefault();
			if (formeEnCours != null)
			{
				if (formeEnCours.MdeAffichageSommaire != null)
				{
					// A null display mode or Aucun adds no line for this form.
					if (formeEnCours.MdeAffichageSommaire.Value != ModeAffichageSommaire.Aucun)
					{
						DetailSommaireEdition detailsommaire = new DetailSommaireEdition();

						detailsommaire.CODEFORME = codeForme;
						detailsommaire.TYPEFORME = (string)TypeForme.GetName(typeof(TypeForme), typeForme);
						detailsommaire.PROPFORME = (string)TypePropriete.GetName(typeof(TypePropriete), propForme);
						detailsommaire.LIBLISTE = formeEnCours.LibelleTitre;
						detailsommaire.LIBTITRE = formeEnCours.LibelleTitre;
						detailsommaire.LIBSOMMAIRE = formeEnCours.LibelleSommaire;
						// Page 0 is stored as 1 so the first entry never points to page zero.
						detailsommaire.PAGEDEBUT = (startPageNumber == 0) ? 1 : startPageNumber;
						detailsommaire.PAGEFIN = 0; // le num de page de fin sera mis à jour s'il s'agit d'un état.
						// The display mode's numeric value is used as the entry's level.
						detailsommaire.NIVEAU = formeEnCours.MdeAffichageSommaire.Value.GetNumericValue();
						detailsommaire.IndexForme = indexFormeCourante;

						this.listeDetailSommaire.Add(detailsommaire);
					}
				}
			}
		}

		/// <summary>
		/// Mettre à jour une ligne du sommaire
		/// </summary>
		/// <param name="etatFormes">List des etatFormes</param>
		/// <param name="indexFormeCourante">Index forme courante</param>
		/// <param name="pageNumber">Num pages</param>
		/// <param name="totalPageCount">Total pages</param>
		/// <param name="reportNumber">Report number</param>
		public void MettreAJourNoPages(List<EtatForme> etatFormes, int indexFormeCourante, int pageNumber, int totalPageCount, int reportNumber)
		{
			// traite la ligne sommaire de la forme courante
			DetailSommaireEdition detailsommaire = (from det in this.listeDetailSommaire where det.IndexForme == indexFormeCourante select det).FirstOrDefault();
			if (detailsommaire != null)
			{
				// Replaces the start page recorded at creation with the actual page number.
				detailsommaire.PAGEDEBUT = pageNumber;
			}

			// traite la ligne de la forme précédente
			DetailSommaireEdition detailsommaireFormerePrecedente = (from det in this.listeDetailSommaire where det.IndexForme == reportNumber select det).FirstOrDefault();
			if (detailsommaireFormerePrecedente != null)
			{
				// The previous form ends on the page just before this one; with page 0 it is set
				// to 1.
				detailsommaireFormerePrecedente.PAGEFIN = (pageNumber == 0) ? 1 : pageNumber - 1;
			}

			// traite la ligne sommaire du TOTAL
			if (etatFormes.Count == reportNumber + 1)
			{
				detailsommaire = (from det in this.listeDetailSommaire where det.IndexForme == indexFormeCourante select det).FirstOrDefault();
				if (detailsommaire != null)
				{
					// The last line ends one page past the total count.
					detailsommaire.PAGEFIN = totalPageCount + 1;
				}
			}
		}
	}
}
