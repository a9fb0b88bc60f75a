using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;

using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Wire name is IGEFormeService; changing it breaks clients already bound to it.
    /// </summary>
    [ServiceContract(Name = "IGEFormeService")]
    [StandardFaults]
    public interface IGEFormeServiceDynamic_ForWCF
    {
        /// <summary>
        /// Recherche la forme par périmètre, type et version du modèle (prendra la version la plus haute)
        /// </summary>
        /// <param name="perimetreId">périmètre</param>
        /// <param name="typeForme">type de la forme</param>
        /// <param name="codeForme">code de la forme</param>
        [OperationContract]
        BusinessResult<ParamForme> ChargerGeParamForme(Guid perimetreId, TypeForme typeForme, String codeForme);

        /// <summary>
        /// Charge une liste de forme selon les filtres
        /// </summary>
        [OperationContract]
        BusinessResult<List<ParamForme>> ChargerListeGEParamForme(FiltreParamForme filtres);

        /// <summary>
        /// Charge le commentaire d'une forme avec version la plus haute.
        /// </summary>
        /// <param name="perimetreId">périmètre</param>
        /// <param name="typeForme">type de la forme</param>
        /// <param name="codeForme">code de la forme</param>
        [OperationContract]
        BusinessResult<String> ChargerFormeCommentaire(Guid perimetreId, TypeForme typeForme, String codeForme);

        /// <summary>
        /// Existence check by scope, type and code, with no version, so it does not depend on a
        /// version number.
        /// </summary>
        [OperationContract]
        BusinessResult<Boolean> ExisteGEForme(Guid perimetreId, TypeForme typeForme, String codeForme);

        [OperationContract]
        BusinessResult<ParamRechercheForme> RechercherFormeUtilisation(ParamRechercheForme param);

        /// <summary>
        /// Retourne la liste des formes, avec le minimum de données liées aux versions 
        /// afin de minimiser la quantité de données transitant sur le réseau
        /// </summary>
        /// <param name="filtreForme">le type de la forme est obligatoire</param>
        [OperationContract]
        BusinessResult<List<Forme>> ChargerListeGeFormeSimple(FormeQuery filtreForme);

        /// <summary>
        /// The test file flag is part of the load key and may change which content comes back.
        /// </summary>
        [OperationContract]
        BusinessResult<Forme> ChargerGeForme(IdentifiantForme identifiant, Boolean estDossierTest);

        [OperationContract]
        BusinessResult AjouteGEParamForme(ParamForme forme);

        /// <summary>
        /// Copies one version description from a source key to a destination key; source and
        /// destination may differ in scope, type and code.
        /// </summary>
        [OperationContract]
        BusinessResult CopierVersionFormeDescription(Guid perimetreIdSource, TypeForme typeFormeSource, String codeFormeSource, String noVersionSource, Guid perimetreIdDestination, TypeForme typeFormeDestination, String codeFormeDestination, String noVersionDestination);

        /// <summary>
        /// Service de modification de la forme
        /// </summary>
        /// <param name="forme">forme à mettre à jour</param>
        /// <param name="noVersionAjoutees">liste des numéros de versions ajoutées</param>
        /// <param name="noVersionModifiees">liste des numéros de versions modifiées</param>
        /// <param name="noVersionSupprimees">liste des numéros de versions supprimées</param>
        /// <param name="idHistoAjoutees">liste des identifiants historique d'éléments ajoutés dans le graphique</param>
        /// <param name="idHistoModifiees">liste des identifiants historique des éléments modifiés</param>
        /// <param name="idHistoSupprimees">liste des identifiants historique des éléments supprimés</param>
        [OperationContract]
        BusinessResult ModifieGEParamForme(ParamForme forme, List<String> noVersionAjoutees, List<String> noVersionModifiees, List<String> noVersionSupprimees, List<Guid> idHistoAjoutees, List<Guid> idHistoModifiees, List<Guid> idHistoSupprimees);

        /// <summary>
        /// Single layout variant of the batch status update; the flag controls whether the layout
        /// date is updated too.
        /// </summary>
        [OperationContract]
        BusinessResult ModifierStatutListeVersionForme(Guid perimetreId, TypeForme typeForme, String codeForme, Dictionary<String, StatutVersion> dicoVersionStatut, Boolean modifierDateForme);

        /// <summary>
        /// Service de sauvegarde des statuts des versions de formes
        /// </summary>
        /// <param name="dicoForme">Dictionnaire forme + dictionnaire version, statut</param>
        /// <param name="modifierDateForme">si true, alors également <c>Normalisations</c>, sauvegarde statut + sauvegarde et recalcul de la date de dernière modGen des états - false : uniquement état</param>
        [OperationContract]
        BusinessResult ModifierStatutListeVersionFormeEnLot(Dictionary<IdentifiantForme, Dictionary<String, StatutVersion>> dicoForme, Boolean modifierDateForme);

        /// <summary>
        /// Deletes the layout found by scope, type and code; use SupprimerListeGEParamForme for
        /// several.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimeGEParamForme(Guid perimetreId, TypeForme typeForme, String formeCode);

        /// <summary>
        /// Supprime une liste de forme
        /// </summary>
        /// <param name="listeIdForme">liste d'identifiant de forme <see cref="IdentifiantForme"/> à supprimer</param>
        [OperationContract]
        BusinessResult SupprimerListeGEParamForme(List<IdentifiantForme> listeIdForme);

        /// <summary>
        /// Deletes only the descriptions of the identified layout; the layout record is not
        /// removed.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimeDescriptionsDeForme(IdentifiantForme identifiantForme);
    }
}
