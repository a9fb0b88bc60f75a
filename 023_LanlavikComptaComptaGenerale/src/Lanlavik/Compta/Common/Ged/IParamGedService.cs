/*
 * Declares the WCF contract for ParamGedEtat and ParamGedPlaquette settings: loading, saving and
 * deleting the setting records, their detail lists and their data, plus two operations that return
 * a setting without taking any input. Every operation reports its business outcome through an out
 * BusinessResult, which WCF sends back in the reply next to any return value. Most save and delete
 * operations also take an EnumOrigineParametrage naming the setting origin they act on. Several
 * detail operations take the id of the setting they belong to as a separate argument rather than
 * reading it from the detail objects.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Contrat du service IParamGedService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParamGedService : IServiceBase
    {
        /// <summary>
        /// No operation in this contract sets an OperationContract Name, so each method name must
        /// stay distinct, since WCF rejects two operations with the same name in one contract. This
        /// one and the plaquette variant below take nothing but the out result and return the
        /// setting object.
        /// </summary>
        [OperationContract]
        Lanlavik.Compta.Common.Ged.ParamGedEtat BasculerParamGedEtatStandardVersParamPerso(out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        Lanlavik.Compta.Common.Ged.ParamGedPlaquette BasculerParamGedPlaquetteStandardVersParamPerso(out Lanlavik.Data.BusinessResult br);

        /// <summary>
        /// The action and confirmationUtilisateur arguments are nullable, so a caller may send null
        /// for either; the two section codes are plain strings and may be null as well.
        /// </summary>
        [OperationContract]
        void EnregistrerDonneesParamGedEtat( System.Guid idParamGedEtat, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, string codeSectionPdf, System.Nullable<Lanlavik.Compta.Common.EnumTypeAction> action, System.Nullable<bool> confirmationUtilisateur, string codeSectionPublication, out Lanlavik.Data.BusinessResult br );

        [OperationContract]
        void EnregistrerDonneesParamGedPlaquette( System.Guid idParamGedPlaquette, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, ParamGedDonneesPlaquette donnees, out Lanlavik.Data.BusinessResult br );

        /// <summary>
        /// Unlike the other detail-list saves, each detail carries its own Guid as the dictionary
        /// value instead of all sharing one id argument. Because details are dictionary keys, one
        /// detail cannot appear twice in a call, using ParamGedEtatDetail's own equality.
        /// </summary>
        [OperationContract]
        void EnregistrerListeParamGedEtatDetail(System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.Ged.ParamGedEtatDetail, System.Guid> dicParamGedEtatDetail, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        void EnregistrerListeParamGedPlaquetteDetail( System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedPlaquetteDetail> listeParamGedPlaquetteDetail, System.Guid idParamGedPlaquette, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br );

        [OperationContract]
        void EnregistrerListeParamGedTypeEtatDetail( System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedTypeEtatDetail> listeParamGedTypeEtatDetail, System.Guid idParamGedEtat, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br );

        [OperationContract]
        void EnregistrerParamGedEtat(Lanlavik.Compta.Common.Ged.ParamGedEtat paramGedEtat, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        void EnregistrerParamGedPlaquette(Lanlavik.Compta.Common.Ged.ParamGedPlaquette paramGedPlaquette, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        void EnregistrerParamGedPlaquetteDetail(Lanlavik.Compta.Common.Ged.ParamGedPlaquetteDetail paramGedPlaquetteDetail, System.Guid idParamGedPlaquette, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        void EnregistrerParamGedTypeEtatDetail( Lanlavik.Compta.Common.Ged.ParamGedTypeEtatDetail paramGedTypeEtatDetail, System.Guid idParamGedEtat, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br);

        /// <summary>
        /// Looks details up by a ParamGedTypeEtatDetail id and an origin, and returns them as a
        /// list rather than inside a setting object.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedEtatDetail> ChargerListeParamGedEtatDetail( Lanlavik.Compta.Common.EnumOrigineParametrage origineParametragre, System.Guid idParamGedTypeEtatDetail, out Lanlavik.Data.BusinessResult br );

        /// <summary>
        /// The chargerEtatDetails flag is passed through with the request;
        /// ChargerParamGedEtatParOrigine below is the same call with an explicit origin added.
        /// </summary>
        [OperationContract]
        Lanlavik.Compta.Common.Ged.ParamGedEtat ChargerParamGedEtat(bool chargerEtatDetails, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        Lanlavik.Compta.Common.Ged.ParamGedEtat ChargerParamGedEtatParOrigine( Lanlavik.Compta.Common.EnumOrigineParametrage origineParametragre, bool chargerEtatDetails, out Lanlavik.Data.BusinessResult br );

        [OperationContract]
        Lanlavik.Compta.Common.Ged.ParamGedPlaquette ChargerParamGedPlaquette(out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        Lanlavik.Compta.Common.Ged.ParamGedPlaquette ChargerParamGedPlaquetteParOrigine( Lanlavik.Compta.Common.EnumOrigineParametrage origineParametragre, out Lanlavik.Data.BusinessResult br );

        /// <summary>
        /// Reads setting data by codes plus an origin rather than by Guid, unlike the save
        /// operations that take an id.
        /// </summary>
        [OperationContract]
        Lanlavik.Compta.Common.Ged.ParamGedDonneesEtat ObtenirDonneesParametrageEtat(string codeEtat, Lanlavik.Compta.Common.EnumOrigineParametrage origineEtat, string codeTypeEtat, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        Lanlavik.Compta.Common.Ged.ParamGedDonneesPlaquette ObtenirDonneesParametragePlaquette(string codePlaquette, Lanlavik.Compta.Common.EnumOrigineParametrage originePlaquette, out Lanlavik.Data.BusinessResult br);

        /// <summary>
        /// Deletions take a list of ids and an origin; an empty list is a valid message, and what
        /// it does is decided by the service.
        /// </summary>
        [OperationContract]
        void SupprimerListeParamGedEtatDetail(System.Collections.Generic.List<System.Guid> listeIdParamGedEtatDetail, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        void SupprimerListeParamGedPlaquetteDetail(System.Collections.Generic.List<System.Guid> listeIdParamGedPlaquetteDetail, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        void SupprimerParamGedEtat(System.Guid idParamGedEtat, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        void SupprimerParamGedPlaquette(System.Guid idParamGedPlaquette, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br);

        [OperationContract]
        void SupprimerListeParamGedTypeEtatDetail(System.Collections.Generic.List<System.Guid> listeIdParamGedTypeEtatDetail, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br);
    }
}
