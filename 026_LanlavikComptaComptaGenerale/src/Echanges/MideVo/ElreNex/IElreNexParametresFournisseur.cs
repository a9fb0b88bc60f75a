using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
	/// <summary>
	/// Contrat du fournisseur de données au paramétrage d'ami comptabilité (ERP Echange)
	/// </summary>
	public interface IElreNexParametresFournisseur
	{
		/// <summary>
		/// Filtre la liste d'id de dossier pour ne conserver que ceux dont les liaisons / tables de correspondances sont modifiées 
		/// </summary>
		/// <param name="idsDossier">Liste des ids dossier à filtrer</param>
		/// <param name="etatCourant">Etat courant des dossiers (true = actifs vers inactifs, false = dossiers inactifs vers actifs</param>
		/// <returns>réponse metier dont success contient la liste des dossiers modifiés</returns>
		BusinessResult<List<Guid>> FiltrerListeIdDossierLiaisonElreNexModifiee(List<Guid> idsDossier, bool etatCourant);
	}
}
