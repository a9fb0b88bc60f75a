using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Wire name is IGEEtatService; keep it stable so existing clients keep binding.
    /// </summary>
    [ServiceContract(Name = "IGEEtatService")]
    [StandardFaults]
    public interface IGEEtatServiceDynamic_ForWCF
    {
        /// <summary>
        /// Charge une liste de ParamEtat simple, c'est à dire sans arborescence
        /// de la forme et de la liaison forme état.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ParamEtat>> ChargerListeParamEtatSimple(ParamEtatQuery parametres, Boolean chargerInfosBaseVersions);

        /// <summary>
        /// Ajoute une version sur état en sélectionnant un mode faisant
        /// référence à la version précedente
        /// </summary>
        /// <param name="perimetreId">Périmètre</param>
        /// <param name="typeEtat">Type de l'état</param>
        /// <param name="codeEtat">Code de l'état</param>
        /// <param name="numeroVersionModele">Version à prendre pour la sélection sur mode</param>
        /// <param name="numeroVersion">Numéro de la version à ajouter</param>
        /// <param name="libelleVersion">Libellé de la version à ajouter</param>
        [OperationContract]
        BusinessResult<DateTime> AjouterVersionEtatSelonModele(Guid perimetreId, TypeEtat typeEtat, String codeEtat, String numeroVersion, String libelleVersion, String numeroVersionModele);

        /// <summary>
        /// Returns a DateTime, unlike the batch variant, which returns no value.
        /// </summary>
        [OperationContract]
        BusinessResult<DateTime> ModifierStatutVersionEtat(Guid perimetreId, TypeEtat typeEtat, String codeEtat, Dictionary<String, StatutVersion> dicoVersionStatut, Boolean modifierDateEtat);

        /// <summary>
        /// Service de sauvegarde des statuts des versions d'états
        /// </summary>
        /// <param name="dicoEtat">Dictionnaire état + dictionnaire version, statut</param>
        /// <param name="modifierDateEtat">si true, alors également <c>Normalisations</c>, sauvegarde statut + sauvegarde et recalcul de la date de dernière modGen des états - false : uniquement état</param>
        [OperationContract]
        BusinessResult ModifierStatutListeVersionEtatEnLot(Dictionary<IdentifiantEtat, Dictionary<String, StatutVersion>> dicoEtat, Boolean modifierDateEtat);

        /// <summary>
        /// Unlike SupprimerEtat, this removes one version and also takes a characteristic id.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerVersionEtat(Guid perimetreId, TypeEtat typeEtat, String codeEtat, String numeroVersion, Guid caracteristiqueId);

        [OperationContract]
        BusinessResult SupprimerEtat(Guid perimetreId, TypeEtat typeEtat, String codeEtat);

        /// <summary>
        /// Supprime une liste d'état
        /// </summary>
        /// <param name="listeIdEtat">liste d'identifiant d'état <see cref="IdentifiantEtat"/> à supprimer</param>
        [OperationContract]
        BusinessResult SupprimerListeEtat(List<IdentifiantEtat> listeIdEtat);

    }
}
