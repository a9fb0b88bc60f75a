using System;
using System.Collections.Generic;

using Lanlavik.CFGIP.Common;

using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    /// <summary>
    /// Contrat du fourniseur de données de la définition d'une sauvegarde 
    /// </summary>
    public interface IFournisseurDefinitionSauvegardeRemonter
    {
        #region PROPRIETES

        /// <summary>
        /// Information de définition d'une sauvegarde d'un dossier
        /// </summary>
        InfoDefinitionSauvegardeDossier InfoDefinitionSauvegardeDossier { get; set; }

        /// <summary>
        /// ID dossier compta
        /// </summary>
        Nullable<Guid> DossierId { get; set; }

        /// <summary>
        /// Identifiant Entreprise
        /// </summary>
        Nullable<Guid> EntrepriseId { get; set; }

        /// <summary>
        /// Répertoire de sauvegarde HTTP
        /// </summary>
        String RepertoireSauvegarde { get; set; }

        #endregion PROPRIETES

        #region METHODES

        /// <summary>
        /// Obtenir la liste des versions de schemas pour chaque schema 
        /// </summary>
        /// <returns>Dictionnaire des schemas et le numéro des versions de chaque schemas ( Key = nom base, Value = Version)</returns>
        Dictionary<String, Version> DonneVersionSchemas(String dataBaseName);

        /// <summary>
        /// Lecture du périmètre d'un dossier
        /// </summary>
        /// <param name="domaineId">domaine id</param>
        /// <param name="dossierId">id dossier</param>
        BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId);

        /// <summary>
        /// Charger la liste des dossiers étalons par liste d'étalon
        /// </summary>
        /// <param name="listeACharger">liste étalons</param>
        BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalonParListe(List<Guid> listeACharger);

        /// <summary>
        /// Obtenir le périmètre par domaine Id
        /// </summary>
        /// <param name="domaineId">id domaine</param>
        BusinessResult<Perimetre> DonnerPerimetreParDomaineId(int domaineId);

        /// <summary>
        /// Obtenir l'Id du domaine où se trouve l'étalon
        /// </summary>
        /// <param name="dossierEtalonId">id/guid étalon</param>
        BusinessResult<int> ObtenirIdDomaineProprietairePourEtalon(Guid dossierEtalonId);

        #endregion METHODES
    }
}
