using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
    /// <summary>
    /// Interface permettant d'accéder aux paramétres ElreNex.
    /// </summary>
    public interface IElreNexParametresFournisseur
    {
        /// <summary>
        /// Filtrer une liéste d'identifiants de dossiers ayant leurs liaisons ElreNex récemment modifiées.
        /// </summary>
        /// <param name="idsDossier">Liste d'identifiants de dossiers à filtrer pour obtenir la liste d'id à mettre à jour chez ElreNex.</param>
        /// <param name="etatCourant">Correspond à l'état courant du dossier.</param>
        /// <returns>Liste d'identifiants de dossiers à mettre à jour chez ElreNex.</returns>
        BusinessResult<List<Guid>> FiltrerListeIdDossierLiaisonElreNexModifiee(List<Guid> idsDossier, bool etatCourant);
    }
}
