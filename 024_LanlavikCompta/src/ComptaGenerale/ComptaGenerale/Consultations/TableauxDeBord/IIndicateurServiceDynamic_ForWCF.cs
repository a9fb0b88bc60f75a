/*
 * Exposes indicator operations as IIndicateurService, each returned in a BusinessResult. They add,
 * modify, delete, load, validate and duplicate Indicateur objects, and read or save
 * ValeurIndicateurMois values. An indicator is addressed either by domain id and Guid or by code
 * and perimeter Guid. Each load operation also takes a NiveauContenuIndicateur.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord {
    using System;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;
    using Lanlavik.Data;

    [ServiceContract(Name = "IIndicateurService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IIndicateurServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterIndicateur(Indicateur indicateur);

        [OperationContract]
        Lanlavik.Data.BusinessResult ModifierIndicateur(Indicateur indicateur);

        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerIndicateur(Int32 domaineId, Guid indicateurId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Indicateur> ChargerIndicateurParId(Int32 domaineId, Guid indicateurId, NiveauContenuIndicateur niveauContenu);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Indicateur> ChargerIndicateurParCodePerimetre(String code, Guid perimetreId, NiveauContenuIndicateur niveauContenu);

        [OperationContract]
        Lanlavik.Data.BusinessResult<List<Indicateur>> ChargerListeIndicateur(FiltreIndicateur filtre, NiveauContenuIndicateur niveauContenu);

        [OperationContract]
        Lanlavik.Data.BusinessResult ValiderIndicateur(Indicateur indicateur, TypeValidation modeValidation, Guid dossierId, int domaineCourant);

        /// <summary>
        /// Takes all its inputs in one ParamDuplicationIndicateur and returns a Guid in the
        /// BusinessResult.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Guid> DupliquerIndicateur(ParamDuplicationIndicateur paramDuplication);
        
        /// <summary>
        /// Values are read by indicator code and perimeter id for a dossier, its domain id and the
        /// range dateDebut to dateFin. Saving them takes only the list.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<ValeurIndicateurMois>> ObtenirListeValeursIndicateurSaisie(string codeIndicateur, Guid perimetreIdIndicateur, Guid dossierId, Int32 domaineIdDossier, DateTime dateDebut, DateTime dateFin);
        
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerListeValeurIndicateurMois(List<ValeurIndicateurMois> listeValeurIndMois);
    }
}
