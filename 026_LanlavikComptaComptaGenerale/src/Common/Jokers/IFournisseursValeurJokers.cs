using System;
using Lanlavik.Compta.Common.PDF;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Jokers
{
	/// <summary>
	/// Fournisseur des valeurs des jokers (éditions, paramétrages et télétransmissions EDI-TDFC)
	/// </summary>
	public interface IFournisseursValeurJokers
	{
		/// <summary>
		/// Renvoyer les valeurs des jokers pour les éditions et le paramétrages en général
		/// </summary>
		/// <param name="idDossier">Dossier en cours</param>
		/// <param name="idExercice">Exercice en cours</param>
		/// <param name="codeCollaborateur">Identifiant du collaborateur loggué</param>
		/// <param name="etat">Etat sélectionné</param>
		/// <param name="filtresEdition">Filtres choisis pour l'édition</param>
		/// <param name="destinataireEdition">Type de destinataire de l'édition</param>
		/// <returns>Objet encapsulant les valeurs de jokers</returns>
		BusinessResult<ValeurJokers> FournirValeurJokers(Guid idDossier, Guid idExercice, string codeCollaborateur, Etat etat, FiltresEdition filtresEdition, DestinataireEdition? destinataireEdition);

		/// <summary>
		/// Renvoyer les valeurs des jokers pour la télétransmission EDI-TDFC
		/// </summary>
		/// <param name="idDossier">Dossier en cours</param>
		/// <param name="idExercice">Exercice en cours</param>
		/// <param name="codeDestinataire">Code du destinataire de la télétransmission</param>
		/// <param name="millesimeLiasse">Millésime de la liasse</param>
		/// <returns>Objet encapsulant les valeurs de jokers</returns>
		BusinessResult<ValeurJokersEDITDFC> FournirValeurJokersEDITDFC(Guid idDossier, Guid idExercice, string codeDestinataire, string millesimeLiasse);
	}
}
