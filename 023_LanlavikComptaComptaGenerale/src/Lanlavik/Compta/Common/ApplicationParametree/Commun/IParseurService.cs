/*
 * Declares the WCF contract for formulas. It offers full compilation into a ResultatCompilation,
 * simplified compilation of a raw string into a Noeud, and a listing of the available Fonction
 * items.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat du service IParseurService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParseurService : IServiceBase
    {
        /// <summary>
        /// The expected EnumTypeDonnee, the business class, the data definition and the version are
        /// all nullable. verifierReferencementCirculaire is a separate flag for the
        /// circular-reference check.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.ResultatCompilation> CompilerFormule(Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule formule, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee> typeAttendu, bool verifierReferencementCirculaire, System.Nullable<System.Guid> classeMetierId, System.Nullable<System.Guid> donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool estPourAdministration, bool utiliserVersionTest);

        /// <summary>
        /// Takes the formula as a plain string instead of a DonneeFormule, and has no expected
        /// type, class or circular-check options.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Noeud> CompilerFormuleSimplifie(string formule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool estPourAdministration, bool utiliserVersionTest);

        /// <summary>
        /// Takes no perimeter or version, unlike the two compile operations.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.Fonction>> ObtenirListeFonction();
    }
}
